/*
 * Runs the Case Management pane end to end against a TestServer. StartPlugin followed by the first
 * submenu item opens the pane, and the cases then reach the tree, grid and dialogs through the
 * plug-in's fields. Modal dialogs are handled by a ModalDriver that is given, in order, the dialog
 * type each step expects, an optional check, and the name of the button that ends the step.
 * Answer("OK") handles a message box and Messages collects its text. Outcomes are confirmed by
 * querying the server directly afterwards. Disposing the server partway through makes it
 * unreachable.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ANB_CaseManagement.Dialogs;
using ANB_CaseManagement.ICMQueryServiceReference;
using i2.Notebook;
using Xunit;

namespace ANB_CaseManagement.Tests
{
	/// <summary>
	/// The pane and its dialogs as the host drives them through the menu, with the server's state
	/// checked afterwards.
	/// </summary>
	public class PaneTests
	{
		private static Ii2MenuItem Item(ANB_CaseManagementMain main, int nIndex)
		{
			// Index 0 of this submenu opens the pane and index 2 adds a chart or document to the
			// selected case.
			return main.MenuItems.Item(0).SubMenu.Item(nIndex);
		}

		/// <summary>
		/// The plug-in with its pane open, as after a click on "Case Management".
		/// </summary>
		private static ANB_CaseManagementMain OpenPane(TestServer server)
		{
			ANB_CaseManagementMain main = server.StartPlugin();
			Item(main, 0).Execute();
			return main;
		}

		private static void DoubleClick(TreeNode node)
		{
			// Raises a left-button double-click with clicks set to 2, through the protected
			// handler, on the tree that owns the node.
			typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(node.TreeView, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
		}

		private static string Text(Form form, string sName)
		{
			// Looks a control up by name on the form, so any labelled control's text can be
			// compared.
			return ModalDriver.Find<Control>(form, sName).Text;
		}

		[Fact]
		public void PaneShowsCasesWithTheirWorkItemsAndTheNotifications()
		{
			using (TestServer server = new TestServer())
			{
				ANB_CaseManagementMain main = OpenPane(server);

				Assert.True(main.m_pane.Visible);
				// Top-level nodes are the cases in the server's order, and their children are work
				// items. The third case has none.
				Assert.Equal(new[] { "Harbour Fraud", "Quarry Theft", "Border Smuggling" }, main.m_treeView.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal(new[] { "Review bank records", "Chart the money flow" }, main.m_treeView.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Empty(main.m_treeView.Nodes[2].Nodes.Cast<TreeNode>());

				Assert.Equal(new[] { "New work item: Review bank records", "Case updated: Quarry Theft", "Reminder: Interview the site manager" },
					main.m_gridView.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Msg"].Value));
				Assert.True(main.m_gridView.Columns["Msg"].Visible);
				// Bold rows are unread notifications. Row 0 is unread here, and the notification
				// test later leaves only NOT-3 unread after opening it.
				Assert.Equal(new[] { true, false, true }, main.m_gridView.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.Font.Bold));
				main.m_pane.Close();
			}
		}

		[Fact]
		public void WorkItemOpensWithItsCommentsAndANewCommentReachesTheServer()
		{
			using (TestServer server = new TestServer())
			{
				ANB_CaseManagementMain main = OpenPane(server);
				// sShown is filled inside the first dialog step and checked only after the whole
				// modal sequence has finished.
				string sShown = null;

				using (ModalDriver driver = new ModalDriver(
					ModalDriver.On<OpenWorkItemDialog>(dlg =>
					{
						// Seven fields are joined with "|" so the expected text below covers every
						// one in a single comparison.
						sShown = String.Join("|", new[] { "mCaseNameStaticText", "mCaseOwnerStaticText", "mTaskNameStaticText", "mDueDateStaticText",
							"mCreatedByStaticText", "mInstructionsStaticText", "mCommentsEditText" }.Select(s => Text(dlg, s)));
						return true;
					}, "mAddCommentButton"),
					// An empty comment is not sent.
					ModalDriver.On<AddCommentDialog>("mOKButton"),
					ModalDriver.On<OpenWorkItemDialog>("mAddCommentButton"),
					ModalDriver.On<AddCommentDialog>(dlg => { ModalDriver.Find<TextBox>(dlg, "mCommentEditText").Text = "Statements reviewed."; return true; }, "mOKButton"),
					// The worker's answer enables the dialog again and shows the server's comments.
					ModalDriver.On<OpenWorkItemDialog>(dlg => Text(dlg, "mCommentsEditText").EndsWith("): Statements reviewed."), "mDoneButton")))
				{
					// This double-click starts the whole chain of dialogs. Each step in the driver
					// runs while the previous dialog is still modal.
					DoubleClick(main.m_treeView.Nodes[0].Nodes[0]);
				}

				// Dates are formatted in the current culture, ToShortDateString for the due date
				// and "g" for comments. Each comment is "author (time): text", and comments are
				// joined with \r\n.
				Assert.Equal("Harbour Fraud|jsmith|Review bank records|" + new DateTime(2027, 1, 15).ToShortDateString() + "|adavis|" +
					"Check the bank statements for the period and report anything unusual.|" +
					"jsmith (" + new DateTime(2026, 12, 1, 10, 0, 0).ToString("g") + "): Started on the statements.\r\n" +
					"adavis (" + new DateTime(2026, 12, 2, 15, 30, 0).ToString("g") + "): Please include the savings account.", sShown);
				// The server holds three comments, not four, which confirms that the empty comment
				// sent nothing.
				Assert.Equal(new[] { "Started on the statements.", "Please include the savings account.", "Statements reviewed." },
					server.Query().getAllTaskComments("CASE-1001", "TASK-2001", "WO-5001").Select(c => ANB_CaseManagementMain.GetPropertyValue(c, "CommentText")));
				main.m_pane.Close();
			}
		}

		[Fact]
		public void WorkItemWithoutDueDateShowsUnspecifiedAndAFailedCommentEnablesTheDialogAgain()
		{
			using (TestServer server = new TestServer())
			{
				ANB_CaseManagementMain main = OpenPane(server);
				using (ModalDriver driver = new ModalDriver())
				{
					// The second work item has no due date and no comments, so the dialog shows
					// "Unspecified" and an empty box.
					driver.Add(ModalDriver.On<OpenWorkItemDialog>(dlg => Text(dlg, "mDueDateStaticText") == "Unspecified" && Text(dlg, "mCommentsEditText") == "", "mAddCommentButton"));
					// The server is disposed while the comment dialog is open, so the send that
					// follows OK fails.
					driver.Add(ModalDriver.On<AddCommentDialog>(dlg => { server.Dispose(); ModalDriver.Find<TextBox>(dlg, "mCommentEditText").Text = "Lost"; return true; }, "mOKButton"));
					driver.Add(driver.Answer("OK"));
					driver.Add(ModalDriver.On<OpenWorkItemDialog>(dlg => Text(dlg, "mCommentsEditText") == "", "mDoneButton"));

					DoubleClick(main.m_treeView.Nodes[0].Nodes[1]);
					// The failed send produces exactly one message, the connection error from the
					// resources.
					Assert.Equal(new[] { Properties.Resources.errorConnectingToServer }, driver.Messages);
				}
				main.m_pane.Close();
			}
		}

		[Fact]
		public void NotificationIsShownAndMarkedReadOnTheServerAndInThePane()
		{
			using (TestServer server = new TestServer())
			{
				ANB_CaseManagementMain main = OpenPane(server);
				DataGridViewRow row = main.m_gridView.Rows[0];

				// The check also requires the row to be no longer bold while the dialog is open,
				// so the pane updates its display before the user closes the dialog.
				using (ModalDriver driver = new ModalDriver(ModalDriver.On<ViewNotificationDlg>(dlg =>
					Text(dlg, "mSenderText") == "adavis" && Text(dlg, "mSubjectStaticText") == "New work item: Review bank records" &&
					Text(dlg, "mNotificationContentText").StartsWith("You have been given") && Text(dlg, "mDateSentText") == new DateTime(2026, 12, 10).ToShortDateString() &&
					!row.DefaultCellStyle.Font.Bold, "OK_button")))
				{
					// Double-clicks column 1 of row 0 through the protected handler.
					typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(main.m_gridView, new object[] { new DataGridViewCellEventArgs(1, 0) });
				}

				// Only NOT-3 is still unread on the server, so opening row 0 marked it read there.
				Assert.Equal(new[] { "NOT-3" }, server.Query().GetNotifications("UNREAD").Select(n => n.id));
				main.m_pane.Close();
			}
		}

		[Fact]
		public void CasePropertiesAreListedAndSortedByTheClickedColumn()
		{
			using (TestServer server = new TestServer())
			{
				ANB_CaseManagementMain main = OpenPane(server);
				string sByName = null, sByValue = null;

				using (ModalDriver driver = new ModalDriver(ModalDriver.On<ViewCasePropertiesDialog>(dlg =>
				{
					ListView lv = dlg.CasePropertiesListView;
					sByName = dlg.Text + "|" + String.Join(",", lv.Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text));
					// The header click happens while the dialog is still modal, before "buttonOK"
					// closes it.
					typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lv, new object[] { new ColumnClickEventArgs(1) });
					sByValue = String.Join(",", lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
					return true;
				}, "buttonOK")))
				{
					DoubleClick(main.m_treeView.Nodes[1]);
				}

				// The title is "Case Properties: " plus the case name, and the rows first come
				// sorted by property name.
				Assert.Equal("Case Properties: Quarry Theft|CaseName=Quarry Theft,CaseOwner=mlee,Priority=Medium,Region=South", sByName);
				// After the click the rows are ordered by value text: "Medium" comes before "mlee"
				// because 'e' sorts before 'l'.
				Assert.Equal("Medium,mlee,Quarry Theft,South", sByValue);
				main.m_pane.Close();
			}
		}

		[Fact]
		public void AddToCaseSendsTheCurrentChartOrAChosenFile()
		{
			string sChart = Path.Combine(Path.GetTempPath(), "Harbour chart.anb");
			string sDocument = Path.Combine(Path.GetTempPath(), "notes.txt");
			// Real files are needed: the chart's name appears in the dialog, and the document's
			// bytes are read back from the server.
			File.WriteAllText(sChart, "chart");
			File.WriteAllText(sDocument, "notes");
			try
			{
				using (TestServer server = new TestServer())
				{
					ANB_CaseManagementMain main = OpenPane(server);
					main.CurrentChartFile = sChart;
					// The third case is the target; the server later lists the uploads under
					// CASE-1003.
					main.m_treeView.SelectedNode = main.m_treeView.Nodes[2];

					using (ModalDriver driver = new ModalDriver())
					{
						// With a current chart set, the first option names that file, and
						// accepting the defaults uploads it.
						driver.Add(ModalDriver.On<AddChartOrDocumentDialog>(dlg => Text(dlg, "radioAddCurrentChart") == "Add the current chart (Harbour chart.anb)", "buttonOK"));
						Item(main, 2).Execute();

						// A path that does not exist keeps the dialog open.
						driver.Add(ModalDriver.On<AddChartOrDocumentDialog>(dlg =>
						{
							ModalDriver.Find<RadioButton>(dlg, "radioAddSavedChart").Checked = true;
							ModalDriver.Find<TextBox>(dlg, "textBoxDocumentPath").Text = sDocument + ".missing";
							return true;
						}, "buttonOK"));
						// The missing path raises one message box. Answering OK brings the dialog
						// back for the next step, which gives the real path.
						driver.Add(driver.Answer("OK"));
						driver.Add(ModalDriver.On<AddChartOrDocumentDialog>(dlg => { ModalDriver.Find<TextBox>(dlg, "textBoxDocumentPath").Text = sDocument; return true; }, "buttonOK"));
						Item(main, 2).Execute();
						Assert.Equal(Properties.Resources.errorFileNotFound + " " + sDocument + ".missing", driver.Messages.Single());
					}

					// Both uploads land in the root folder, in the order they were sent.
					Assert.Equal(new[] { "Harbour chart.anb", "notes.txt" }, server.Query().GetAllDocuments("CASE-1003", "root", 0));
					Assert.Equal("notes", System.Text.Encoding.UTF8.GetString(server.Query().RetrieveDocument("CASE-1003", "root", "notes.txt")));

					// A server that cannot be reached.
					server.Dispose();
					using (ModalDriver driver = new ModalDriver(ModalDriver.On<AddChartOrDocumentDialog>("buttonOK")))
					{
						driver.Add(driver.Answer("OK"));
						Item(main, 2).Execute();
						Assert.Equal(new[] { Properties.Resources.errorAddDocument }, driver.Messages);
					}
					main.m_pane.Close();
				}
			}
			finally
			{
				File.Delete(sChart);
				File.Delete(sDocument);
			}
		}
	}
}
