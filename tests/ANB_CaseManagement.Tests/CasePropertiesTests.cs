/*
 * Checks the case-properties dialog and the sortable list view beneath it. Header clicks are
 * raised the way the control raises them, and the results are read back both as row order and as
 * the sort arrows held in the native header. Each column's order is joined into one comma string,
 * so a whole order is checked with a single assertion. The cases cover the default sort by name, a
 * stored direction for each column that reverses on a second click, cells whose DateTime Tag
 * decides their order, and the MaxColumns bound on every per-column setter and getter.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ANB_CaseManagement.Dialogs;
using ANB_CaseManagement.ListViews;
using Xunit;

namespace ANB_CaseManagement.Tests
{
	/// <summary>
	/// The case-properties dialog and the rules of the list view it is built on.
	/// </summary>
	public class CasePropertiesTests
	{
		/// <summary>
		/// OnColumnClick is protected, so it is called through reflection. The list view then runs
		/// its own click handling, exactly as it would for a real header click.
		/// </summary>
		private static void ClickColumn(ListView lv, int nColumn)
		{
			typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(lv, new object[] { new ColumnClickEventArgs(nColumn) });
		}

		private static string Column(ListView lv, int nColumn)
		{
			// SubItems[0] is the item itself, so nColumn 0 yields the item text. Rows are read in
			// their current display order.
			string[] arr = new string[lv.Items.Count];
			for (int i = 0; i < arr.Length; i++)
			{
				arr[i] = lv.Items[i].SubItems[nColumn].Text;
			}
			return String.Join(",", arr);
		}

		/// <summary>
		/// The header format flags of each column, read back through SendMessage.
		/// </summary>
		private static int[] SortFlags(CaseManagementListView lv)
		{
			// Reading lv.Handle creates the window if needed. The arrows live in the header
			// control's item fmt field, not in the ListView columns, so the header handle is
			// fetched first.
			IntPtr header = CaseManagementListView.SendMessage(lv.Handle, CaseManagementListView.LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
			int[] flags = new int[lv.Columns.Count];
			for (int i = 0; i < flags.Length; i++)
			{
				CaseManagementListView.HDITEM item = new CaseManagementListView.HDITEM();
				item.mask = CaseManagementListView.HDI_FORMAT;
				CaseManagementListView.SendMessage(header, CaseManagementListView.HDM_GETITEMW, new IntPtr(i), ref item);
				// Alignment and other format bits are masked off, so each entry is 0, HDF_SORTUP
				// or HDF_SORTDOWN.
				flags[i] = item.fmt & (CaseManagementListView.HDF_SORTUP | CaseManagementListView.HDF_SORTDOWN);
			}
			return flags;
		}

		[Fact]
		public void RowsAreSortedByNameAndResortOnAColumnClick()
		{
			using (ViewCasePropertiesDialog dlg = new ViewCasePropertiesDialog("Harbour Fraud"))
			{
				CaseManagementListView lv = dlg.CasePropertiesListView;
				Assert.EndsWith(": Harbour Fraud", dlg.Text);
				// The dialog title is "…: " plus the case name, and the first added row yields 1.
				Assert.Equal(1, dlg.AddCasePropertyRow("Region", "North"));
				dlg.AddCasePropertyRow("Priority", "High");
				dlg.AddCasePropertyRow("CaseName", "Harbour Fraud");

				// The rows were added as Region, Priority, CaseName and come back ascending by
				// name. Only column 0 carries an arrow.
				Assert.Equal("CaseName,Priority,Region", Column(lv, 0));
				Assert.Equal(new[] { CaseManagementListView.HDF_SORTUP, 0 }, SortFlags(lv));

				// Another column sorts with that column's stored direction; a second click reverses it.
				ClickColumn(lv, 1);
				// Column 1 starts ascending by text: "Harbour Fraud" comes before "High" because
				// 'a' sorts before 'i', and both come before "North".
				Assert.Equal("Harbour Fraud,High,North", Column(lv, 1));
				Assert.Equal(new[] { 0, CaseManagementListView.HDF_SORTUP }, SortFlags(lv));
				ClickColumn(lv, 1);
				Assert.Equal("North,High,Harbour Fraud", Column(lv, 1));
				Assert.Equal(new[] { 0, CaseManagementListView.HDF_SORTDOWN }, SortFlags(lv));

				// Back on the name column its own direction is kept.
				ClickColumn(lv, 0);
				Assert.Equal("CaseName,Priority,Region", Column(lv, 0));
				// Column 1 keeps its Descending direction after the sort has moved back to column
				// 0.
				Assert.Equal(SortOrder.Descending, lv.GetSortColumnDirection(1));
			}
		}

		[Fact]
		public void DateTagsSortAsDatesAndOtherColumnsByText()
		{
			using (CaseManagementListView lv = new CaseManagementListView())
			{
				lv.Columns.Add("Task");
				lv.Columns.Add("Due");
				string[,] rows = { { "b", "9/1/2026" }, { "a", "10/1/2026" }, { "c", "1/5/2027" } };
				for (int i = 0; i < 3; i++)
				{
					ListViewItem item = new ListViewItem(rows[i, 0]);
					// The Tag is parsed with the invariant culture, so "9/1/2026" is September 1.
					// The display text stays the raw string.
					item.SubItems.Add(rows[i, 1]).Tag = DateTime.Parse(rows[i, 1], System.Globalization.CultureInfo.InvariantCulture);
					lv.Items.Add(item);
				}
				lv.SetSortColumnDirection(0, SortOrder.Ascending);
				lv.SetSortColumnDirection(1, SortOrder.Ascending);
				lv.SetSortColumn(0);
				// The rows were added b, a, c and read a, b, c after this call, so it applies the
				// stored sort.
				lv.InitListViewDisplay();
				Assert.Equal("a,b,c", Column(lv, 0));

				// By text "10/1/2026" would come first; by date it is the middle one.
				ClickColumn(lv, 1);
				Assert.Equal("9/1/2026,10/1/2026,1/5/2027", Column(lv, 1));
				ClickColumn(lv, 1);
				Assert.Equal("1/5/2027,10/1/2026,9/1/2026", Column(lv, 1));
			}
		}

		[Fact]
		public void ColumnIndexesFromMaxColumnsOnAreRejected()
		{
			using (CaseManagementListView lv = new CaseManagementListView())
			{
				lv.Columns.Add("Name", 80);
				// nLast is accepted even though only one column exists, so the bound is MaxColumns
				// and not Columns.Count.
				int nLast = CaseManagementListView.MaxColumns - 1;

				Assert.True(lv.SetSortColumn(nLast));
				Assert.False(lv.SetSortColumn(CaseManagementListView.MaxColumns));
				Assert.Equal(nLast, lv.GetSortColumn());
				Assert.True(lv.SetSortColumnDirection(nLast, SortOrder.Descending));
				Assert.Equal(SortOrder.Descending, lv.GetSortColumnDirection(nLast));
				Assert.False(lv.SetSortColumnDirection(CaseManagementListView.MaxColumns, SortOrder.Ascending));
				Assert.Equal(SortOrder.None, lv.GetSortColumnDirection(CaseManagementListView.MaxColumns));
				// An out-of-range width read gives -1, and the out-of-range write below leaves
				// column 0 at its 80 pixels.
				Assert.Equal(-1, lv.GetColumnWidth(CaseManagementListView.MaxColumns));
				lv.SetColumnWidth(CaseManagementListView.MaxColumns, 10);
				Assert.Equal(80, lv.GetColumnWidth(0));

				// A click on a header from MaxColumns on leaves the sort as it was.
				while (lv.Columns.Count <= CaseManagementListView.MaxColumns)
					lv.Columns.Add("Extra");
				ClickColumn(lv, CaseManagementListView.MaxColumns);
				Assert.Equal(nLast, lv.GetSortColumn());
			}
		}
	}
}
