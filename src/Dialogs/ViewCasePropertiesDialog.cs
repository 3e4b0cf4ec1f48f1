/*
 * Shows a case's name/value pairs in a two-column, sortable CaseManagementListView. The caller
 * builds the dialog with the case name, adds one row per property through AddCasePropertyRow, and
 * then shows it. Control positions are recomputed from the form size in the constructor and on
 * every Resize. OK is both the accept and the cancel button, so Enter and Esc both end the dialog
 * as OK.
 */
using ANB_CaseManagement.ListViews;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;


namespace ANB_CaseManagement.Dialogs
{
    public class ViewCasePropertiesDialog : System.Windows.Forms.Form
    {
        public ViewCasePropertiesDialog(string sCaseName)
        {
            InitializeComponent();
            // A width of -2 asks the ListView to size each column to fit its header text.
            this.CasePropertiesListView.Columns.Add("Name", -2, HorizontalAlignment.Left);
            this.CasePropertiesListView.Columns.Add("Value", -2, HorizontalAlignment.Left);
            // Both columns start out ascending, and the name column is the initial sort key. These
            // settings are made before InitListViewDisplay.
            this.CasePropertiesListView.SetSortColumnDirection(0, SortOrder.Ascending);
            this.CasePropertiesListView.SetSortColumnDirection(1, SortOrder.Ascending);
            this.CasePropertiesListView.SetSortColumn(0);
            this.CasePropertiesListView.InitListViewDisplay();

            this.UpdateDialogLayout();
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.RightToLeftLayout = true;
                this.CasePropertiesListView.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.CasePropertiesListView.RightToLeftLayout = true;
            }
            Localizer.TranslateForm(this);
            // The case name is appended after TranslateForm, so it is added to the already
            // translated title.
            this.Text += ": " + sCaseName;
        }

        /// <summary>
        /// Returns the total item count after the add, for example 3 after the third call. This is
        /// not the new row's index, because the list is sorted and the row may be inserted
        /// anywhere.
        /// </summary>
        public int AddCasePropertyRow(string sName, string sValue)
        {
            System.Windows.Forms.ListViewItem propertyItem = new System.Windows.Forms.ListViewItem(sName, 0);
            propertyItem.SubItems.Add(sValue);
            this.CasePropertiesListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] { propertyItem });
            return this.CasePropertiesListView.Items.Count;
        }

        /// <summary>
        /// Returns -1 for any index at or beyond the column count.
        /// </summary>
        public int GetColumnWidth(int nColumn)
        {
            if (nColumn < this.CasePropertiesListView.Columns.Count)
            {
                return this.CasePropertiesListView.Columns[nColumn].Width;
            }
            return -1;
        }
        
        private void ViewCasePropertiesDialog_Resize(object sender, EventArgs e)
        {
            this.UpdateDialogLayout();
        }
        
        private void UpdateDialogLayout()
        {
            // Example: with Width 500, list Left 12 and button Height 23, the list width is 500 -
            // (int)39.6 = 461. With list Top 12 and form Height 400, the list height is 400 - 12 -
            // 92 = 296, and the button Top is 296 + 28 = 324. The button's Left centres it across
            // the form width.
            this.CasePropertiesListView.Width = this.Width - (int)(this.CasePropertiesListView.Left * 3.3);
            this.CasePropertiesListView.Height = this.Height - this.CasePropertiesListView.Top - (this.buttonOK.Height * 4);
            this.buttonOK.Left = (this.Width - this.buttonOK.Width) / 2;
            this.buttonOK.Top = this.CasePropertiesListView.Height + 28;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewCasePropertiesDialog));
            this.buttonOK = new System.Windows.Forms.Button();
            this.CasePropertiesListView = new ANB_CaseManagement.ListViews.CaseManagementListView();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // CasePropertiesListView
            // 
            this.CasePropertiesListView.FullRowSelect = true;
            resources.ApplyResources(this.CasePropertiesListView, "CasePropertiesListView");
            this.CasePropertiesListView.MultiSelect = false;
            this.CasePropertiesListView.Name = "CasePropertiesListView";
            this.CasePropertiesListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.CasePropertiesListView.UseCompatibleStateImageBehavior = false;
            this.CasePropertiesListView.View = System.Windows.Forms.View.Details;
            // 
            // ViewCasePropertiesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.CasePropertiesListView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewCasePropertiesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Resize += new System.EventHandler(this.ViewCasePropertiesDialog_Resize);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public so callers can reach the list directly.
        /// </summary>
        public CaseManagementListView CasePropertiesListView;
    }
}
