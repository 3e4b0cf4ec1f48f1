/*
 * Checks the rules beneath the pane. It converts server Entity objects into CM_TASK,
 * CM_NOTIFICATION, CM_CASE and property lists, with defaults for anything missing. It reads the
 * cases XML file through the work-item dialog and through the forward-only XML_DataReader. Small
 * subclasses expose the protected drawing methods of CaseManagementTreeView and
 * NotificationGridView, so that owner drawing and paint-error handling can be checked through
 * bitmap pixels and invalidation counts.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ANB_CaseManagement.Dialogs;
using ANB_CaseManagement.ICMQueryServiceReference;
using ANB_CaseManagement.TreeViews;
using ANB_CaseManagement.XmlScanner;
using Xunit;

namespace ANB_CaseManagement.Tests
{
	/// <summary>
	/// The rules the pane and its dialogs rest on: the conversion of the server's entities, the XML reading, and
	/// the controls' own drawing.
	/// </summary>
	public class RuleTests
	{
		/// <summary>
		/// Pairs alternate name and value inside one "FldrPropGroup_Case" group. Because the count
		/// is halved, a trailing name with no value is dropped.
		/// </summary>
		private static Entity Entity(string sId, params string[] pairs)
		{
			Property[] properties = new Property[pairs.Length / 2];
			for (int i = 0; i < properties.Length; i++)
				properties[i] = new Property { name = pairs[2 * i], values = new[] { new PropertyValue { value = pairs[2 * i + 1] } } };
			return new Entity { id = sId, propertyGroups = new[] { new PropertyGroup { name = "FldrPropGroup_Case", properties = properties } } };
		}

		[Fact]
		public void EntitiesConvertWithDefaultsForMissingPropertiesDatesAndStatus()
		{
			// The lowercase "inprogress" still maps to InProgress. The ISO date "2027-01-15"
			// becomes that date at midnight.
			CM_TASK task = ANB_CaseManagementMain.ToTask(Entity("T1", "Status", "inprogress", "DueDate", "2027-01-15", "CaseFolderID", "C1"));
			Assert.Equal(CaseManagementWorkItemStatus.InProgress, task.Status);
			Assert.Equal(new DateTime(2027, 1, 15), task.DueDate);
			Assert.Equal("C1", task.CaseFolderID);
			// Subject was not supplied, so it defaults to an empty string.
			Assert.Equal("", task.Subject);

			// No due date, or one that is not a date, is the "unspecified" marker; unknown or numeric status is Undefined.
			Assert.Equal(DateTime.MaxValue, ANB_CaseManagementMain.ToTask(Entity("T2")).DueDate);
			Assert.Equal(DateTime.MaxValue, ANB_CaseManagementMain.ToTask(Entity("T2", "DueDate", "soon")).DueDate);
			Assert.Equal(CaseManagementWorkItemStatus.Undefined, ANB_CaseManagementMain.ToTask(Entity("T2", "Status", "Closed")).Status);
			// The text "2" stays Undefined even though it is a number.
			Assert.Equal(CaseManagementWorkItemStatus.Undefined, ANB_CaseManagementMain.ToTask(Entity("T2", "Status", "2")).Status);

			// Missing strings are empty, so the dialogs can show them.
			CM_NOTIFICATION notification = ANB_CaseManagementMain.ToNotification(new Entity { id = "N1" });
			// Concatenating the three strings checks that all of them are empty, and none is null.
			Assert.Equal("", notification.Sender + notification.Subject + notification.Content);
			Assert.False(notification.IsRead);
			// "TRUE" in capitals reads as true. DateSent keeps its time of day, 09:30.
			notification = ANB_CaseManagementMain.ToNotification(Entity("N2", "IsRead", "TRUE", "Priority", "1", "DateSent", "2026-12-10T09:30:00"));
			Assert.True(notification.IsRead);
			Assert.Equal(1, notification.Priority);
			Assert.Equal(new DateTime(2026, 12, 10, 9, 30, 0), notification.DateSent);

			CM_CASE cmCase = ANB_CaseManagementMain.ToCase(Entity("C1", "CaseName", "A"));
			// The missing owner and creator come out empty, giving "C1|A||".
			Assert.Equal("C1|A||", cmCase.ID + "|" + cmCase.CaseName + "|" + cmCase.CaseOwner + "|" + cmCase.Creator);
			// Each property becomes one entry carrying the entity's id as its CaseID.
			Assert.Equal(new[] { "C1:CaseName=A" }, ANB_CaseManagementMain.ToCaseProperties(Entity("C1", "CaseName", "A")).ConvertAll(p => p.CaseID + ":" + p.Name + "=" + p.Value));
			Assert.Equal("", ANB_CaseManagementMain.FormatComments(null));
		}

		[Fact]
		public void ScanXmlFindsCaseAndWorkItemFieldsInTheSeedFile()
		{
			string sCasesFile = Path.Combine(Path.GetTempPath(), "ICMcases.xml");
			// The seed cases.xml from the build output is copied to the temp folder under the name
			// the dialog scans.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cases.xml"), sCasesFile, true);
			try
			{
				// The dialog is built with empty task and case objects. Only its XML scan is used.
				using (OpenWorkItemDialog dlg = new OpenWorkItemDialog("Case", "Task", new CM_TASK(), new CM_CASE(), null, ""))
				{
					Assert.Equal("mlee", dlg.ScanXML_for_Element("Quarry Theft", "Interview the site manager", "owner"));
					Assert.Equal("jsmith", dlg.ScanXML_for_Element("Quarry Theft", "Interview the site manager", "creator"));
					Assert.Equal("2026-12-20", dlg.ScanXML_for_Element("Quarry Theft", "Interview the site manager", "due"));
					Assert.Equal("Complete", dlg.ScanXML_for_Element("Quarry Theft", "Interview the site manager", "status"));
					Assert.Equal("Build a chart of the transfers between the accounts.", dlg.ScanXML_for_Element("Harbour Fraud", "Chart the money flow", "instructions"));
					// A work item with no due element yields an empty string.
					Assert.Equal("", dlg.ScanXML_for_Element("Harbour Fraud", "Chart the money flow", "due"));

					// ScanXML_for_Element leaves its reader open until it is collected.
					GC.Collect();
					GC.WaitForPendingFinalizers();
					// The file is rewritten as cut-off XML. The scan returns empty and does not
					// throw.
					File.WriteAllText(sCasesFile, "<cases><case><caseName>A</caseName>");
					Assert.Equal("", dlg.ScanXML_for_Element("A", "Task", "due"));
				}
			}
			finally
			{
				// Collecting again before the delete releases the reader the scan left open.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				File.Delete(sCasesFile);
			}
		}

		[Fact]
		public void XmlDataReaderReadsForwardOnly()
		{
			// A unique name avoids clashes. The reader is given only the bare name, while the file
			// is written in the temp folder.
			string sFile = "reader" + Guid.NewGuid().ToString("N") + ".xml";
			File.WriteAllText(Path.Combine(Path.GetTempPath(), sFile), "<settings>\n <server>\n  <port>8090</port>\n  <name>cases</name>\n </server>\n</settings>\n");
			try
			{
				XML_DataReader reader = new XML_DataReader(sFile);
				Assert.True(reader.NextNode("server"));
				Assert.Equal("cases", reader.GetElementAsString("name"));
				// Passed elements are not found again, and a missing number reads as 0.
				Assert.Equal(0, reader.GetElementAsInt("port"));
				Assert.False(reader.NextNode("server"));

				// A fresh reader starts from the top of the file, so port is found as 8090.
				reader = new XML_DataReader(sFile);
				Assert.Equal(8090, reader.GetElementAsInt("port"));
			}
			finally
			{
				File.Delete(Path.Combine(Path.GetTempPath(), sFile));
			}
		}

		private class DrawnTree : CaseManagementTreeView
		{
			public void Draw(Graphics g, TreeNode node)
			{
				// Every draw uses bounds of 60×16 at the origin and the Default state. Selection
				// is read from SelectedNode.
				OnDrawNode(new DrawTreeNodeEventArgs(g, node, new Rectangle(0, 0, 60, 16), TreeNodeStates.Default));
			}
		}

		[Fact]
		public void TreeDrawsTheSelectedNodeHighlightedAndOthersOnTheWindowColour()
		{
			using (DrawnTree tree = new DrawnTree())
			using (Bitmap bitmap = new Bitmap(60, 16))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				tree.Nodes.Add("Harbour Fraud");
				tree.Nodes.Add("Quarry Theft");
				tree.SelectedNode = tree.Nodes[0];

				tree.Draw(g, tree.Nodes[0]);
				// Pixel (58, 8) lies near the right edge of the 60-pixel bounds, past the text, so
				// the selected fill covers the whole row.
				Assert.Equal(SystemColors.Highlight.ToArgb(), bitmap.GetPixel(58, 8).ToArgb());
				tree.Draw(g, tree.Nodes[1]);
				// The same bitmap is drawn over. An unselected node repaints the row in the window
				// colour.
				Assert.Equal(SystemColors.Window.ToArgb(), bitmap.GetPixel(58, 8).ToArgb());

				// Right to left, the highlight and the text are both mirrored into the right half.
				CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("ar-SA");
				// With ar-SA the layout is mirrored against the control's width. Bounds 0..60 in a
				// 120-wide tree map to 60..120.
				tree.Width = 120;
				try
				{
					using (Bitmap mirrored = new Bitmap(120, 16))
					using (Graphics gMirrored = Graphics.FromImage(mirrored))
					{
						tree.Draw(gMirrored, tree.Nodes[0]);
						Assert.Equal(SystemColors.Highlight.ToArgb(), mirrored.GetPixel(118, 8).ToArgb());
						for (int x = 0; x < 60; x++)
						{
							for (int y = 0; y < 16; y++)
								Assert.Equal(0, mirrored.GetPixel(x, y).A);
						}
					}
				}
				finally
				{
					Thread.CurrentThread.CurrentUICulture = uiCulture;
				}
			}
		}

		private class FailingGrid : NotificationGridView
		{
			/// <summary>
			/// Counts invalidations so the grid's request to repaint itself can be observed.
			/// </summary>
			public int nInvalidated;

			public void PaintOnce()
			{
				using (Bitmap bitmap = new Bitmap(10, 10))
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					OnPaint(new PaintEventArgs(g, new Rectangle(0, 0, 10, 10)));
				}
			}

			protected override void OnInvalidated(InvalidateEventArgs e)
			{
				nInvalidated++;
				base.OnInvalidated(e);
			}
		}

		[Fact]
		public void GridPaintThatThrowsIsCaughtAndRepaintedWithItsOwnColumns()
		{
			using (FailingGrid grid = new FailingGrid())
			{
				// The grid's constructor creates its three columns itself.
				Assert.Equal(new[] { "Priority", "Message", "Dismiss" }, new[] { grid.Columns[0].HeaderText, grid.Columns[1].HeaderText, grid.Columns[2].HeaderText });
				grid.Paint += delegate { throw new InvalidOperationException("paint"); };
				// The control is created before the counter is reset, so invalidations from
				// creation are not counted.
				grid.CreateControl();
				grid.nInvalidated = 0;
				grid.PaintOnce();
				// PaintOnce returned without throwing, and at least one invalidation followed, so
				// the grid caught the exception and asked to be repainted.
				Assert.True(grid.nInvalidated > 0);
			}
		}
	}
}
