using System.Windows.Forms;
using System.Collections;
using System;
using System.Runtime.InteropServices;     //for sending message to the list view
using System.ComponentModel;

namespace ANB_CaseManagement.ListViews
{
	/// <summary>
	/// Summary description for CaseManagementListView.
	/// </summary>
	public class CaseManagementListView : ListView
	{
		/// <summary>
		/// This class is an implementation of the 'IComparer' interface.
		/// </summary>
		private class ListViewItemComparer : IComparer
		{
			private int col;
			private SortOrder order;

			public ListViewItemComparer()
			{
				col = 0;
				order = SortOrder.Ascending;
			}

			public ListViewItemComparer(int column, SortOrder order)
			{
				col = column;
				this.order = order;
			}

			/// <summary>
			/// DateTime tags are compared as dates, and anything else is compared by its displayed
			/// text. Only x's tag type is checked, so y in the same column must also carry a
			/// DateTime tag, or the cast fails. Descending order is produced by negating the
			/// result.
			/// </summary>
			public int Compare(object x, object y)
			{
				int returnVal = -1;

				if ((((ListViewItem)x).SubItems[col].Tag != null) && (((ListViewItem)x).SubItems[col].Tag.GetType() == typeof(DateTime)))
				{
					returnVal = DateTime.Compare((DateTime)((ListViewItem)x).SubItems[col].Tag, (DateTime)((ListViewItem)y).SubItems[col].Tag);
				}
				else
				{	// string generic tag
					returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
				}


				if (order == SortOrder.Descending)
				{
					returnVal *= -1;
				}

				return returnVal;
			}
		}


		/// <summary>
		/// This is the size of the per-column sort-direction array. Column indexes at or above it
		/// are rejected by the accessors below and ignored by a header click. Negative indexes are
		/// not checked.
		/// </summary>
		public const int MaxColumns = 10;

		// Import SendMessage from Win32
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
		
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, ref HDITEM lParam);

		public const int HDI_FORMAT = 0x0004;
		public const int HDF_SORTUP = 0x0400;
		public const int HDF_SORTDOWN = 0x0200;
		public const int LVM_FIRST = 0x1000;
		public const int LVM_GETHEADER = LVM_FIRST + 31;
		public const int HDM_FIRST = 0x1200;
		public const int HDM_GETITEMW = HDM_FIRST + 11;
		public const int HDM_SETITEMW = HDM_FIRST + 12;

		/// <summary>
		/// The field layout must match the native HDITEM structure, because it is passed by
		/// reference to the header control.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct HDITEM
		{
			public uint mask;
			public int cxy;
			public IntPtr pszText;
			public IntPtr hbm;
			public int cchTextMax;
			public int fmt;
			public IntPtr lParam;
			public int iImage;
			public int iOrder;
			public uint type;
			public IntPtr pvFilter;
			public uint state;
		};

		/// <summary>
		/// -1 means no sort column is set. InitListViewDisplay needs SetSortColumn to be called
		/// first, or it indexes the array with -1.
		/// </summary>
		private int sortColumn = -1;
		private SortOrder[] sortColumnDirection = new SortOrder[MaxColumns];

		public CaseManagementListView()
		{
			this.View = System.Windows.Forms.View.Details;
			this.LabelEdit = false;
			this.MultiSelect = false;
			this.AllowColumnReorder = false;
			this.CheckBoxes = false;
			this.FullRowSelect = true;
			this.GridLines = false;
			// Setting Sorting applies the built-in sort until a custom comparer is assigned.
			this.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.CaseManagementListView_ColumnClick);

		}

		// ***** External Methods *****
		/// <summary>
		/// Get the column header being sorted on
		/// </summary>
		/// <returns>The sort column</returns>
		public int GetSortColumn()
		{
			return sortColumn;
		}

		/// <summary>
		/// Set the column to be sorted on
		/// </summary>
		/// <param name="Column">The column being selected for sorting</param>
		public bool SetSortColumn(int Column)
		{
			if (Column < MaxColumns)
			{
				sortColumn = Column;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Get the column sort direction
		/// </summary>
		/// <param name="Column">The column so query</param>
		/// <returns>The SortOrder for the given column</returns>
		public SortOrder GetSortColumnDirection(int Column)
		{
			if (Column < MaxColumns)
			{
				return sortColumnDirection[Column];
			}

			return SortOrder.None;
		}

		/// <summary>
		/// Set the sort order for a particular column
		/// </summary>
		/// <param name="Column">The column to set</param>
		/// <param name="Direction">The sort order to set</param>
		/// <returns></returns>
		public bool SetSortColumnDirection(int Column, SortOrder Direction)
		{
			if (Column < MaxColumns)
			{
				sortColumnDirection[Column] = Direction;
				return true;
			}

			return false;
		}

		public int GetColumnWidth(int Column)
		{
			if (Column < MaxColumns)
			{
				return Columns[Column].Width;
			}

			return -1;
		}

		public void SetColumnWidth(int Column, int nWidth)
		{
			if (Column < MaxColumns)
			{
				Columns[Column].Width = nWidth;
			}
		}
		
		public void AutoResizeAllColumns()
		{
			for (int nCol = 0; nCol < Columns.Count; nCol++)
			{
				AutoResizeColumn(nCol, ColumnHeaderAutoResizeStyle.ColumnContent);
			}
		}

		/// <summary>
		/// Initialize the list view with the default sorting
		/// </summary>
		public void InitListViewDisplay()
		{
			Sorting = sortColumnDirection[sortColumn];
			this.ListViewItemSorter = new ListViewItemComparer(sortColumn, sortColumnDirection[sortColumn]);
			SetColumnSortIcon(this, sortColumn, this.sortColumnDirection[sortColumn]);
		}



		private void CaseManagementListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Set the sortColumn to reverse sortOrder.
			// Set the sort column to 0th based index of clicked column.
			// Columns from MaxColumns on have no stored direction, so a click on them is ignored.
			if (e.Column >= MaxColumns)
			{
				return;
			}

			if (e.Column != sortColumn)
			{
				// Switching to a different column reuses the direction stored for that column.
				// Only a repeated click on the same column toggles the direction.
				sortColumn = e.Column;
				// resort on the selected column with either the stored sort direction, or the default sort direction
				this.Sorting = this.sortColumnDirection[sortColumn];
			}
			else
			{
				if (sortColumnDirection[sortColumn] == SortOrder.Ascending)
				{
					sortColumnDirection[sortColumn] = SortOrder.Descending;
				}
				else
				{
					sortColumnDirection[sortColumn] = SortOrder.Ascending;
				}
			}

			this.Sorting = this.sortColumnDirection[sortColumn];

			// Call the sort method to manually sort.
			this.ListViewItemSorter = new ListViewItemComparer(e.Column, sortColumnDirection[sortColumn]);

			SetColumnSortIcon(this, this.sortColumn, this.sortColumnDirection[sortColumn]);
		}

		/// <summary>
		/// The header arrows are drawn through the native header control. Sort flags are cleared on
		/// every column, then the arrow for the given order is set on the selected column.
		/// SortOrder.None leaves no arrow. A failed get or set throws Win32Exception.
		/// </summary>
		public static void SetColumnSortIcon(CaseManagementListView listViewControl, int columnIndex, SortOrder order)
		{
			IntPtr columnHeader = SendMessage(listViewControl.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);

			// Set native sort icon of ListView header
			for (int i = 0; i < listViewControl.Columns.Count; i++)
			{
				IntPtr columnPtr = new IntPtr(i);
				HDITEM item = new HDITEM();
				item.mask = HDI_FORMAT;

				if (SendMessage(columnHeader, HDM_GETITEMW, columnPtr, ref item) == IntPtr.Zero)
				{
					throw new Win32Exception();
				}

				// Please see documentation for the flags
				if ((item.fmt & HDF_SORTUP) != 0)
					item.fmt -= HDF_SORTUP;
				if ((item.fmt & HDF_SORTDOWN) != 0)
					item.fmt -= HDF_SORTDOWN;
				
				if (i == columnIndex)
				{
					if (order == SortOrder.Ascending)
						item.fmt += HDF_SORTUP;
					if (order == SortOrder.Descending)
						item.fmt += HDF_SORTDOWN;
				}

				if (SendMessage(columnHeader, HDM_SETITEMW, columnPtr, ref item) == IntPtr.Zero)
				{
					throw new Win32Exception();
				}
			}
		}
	}
}
