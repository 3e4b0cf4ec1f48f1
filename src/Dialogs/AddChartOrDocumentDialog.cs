using System;
using System.Windows.Forms;

using i2.Notebook;
using i2.Notebook.ChartBase;
using i2.Notebook.Data;
using System.Threading;

namespace ANB_CaseManagement.Dialogs
{
	public partial class AddChartOrDocumentDialog : Form
	{
		// ********** Variables
		MessageBoxDefaultButton mbGlobalDefaultButton = MessageBoxDefaultButton.Button1;
		/// <summary>
		/// Left at 0, meaning no options, unless the UI culture reads right to left.
		/// </summary>
		MessageBoxOptions mbGlobalOptions;
		private String sCurrentChartName = "";
		private String sDocumentFolder = "";

		// ********** Constructors
		public AddChartOrDocumentDialog(String sChartName, String sDefaultDocumentFolder)
		{
			// Constructor
			InitializeComponent();

			sDocumentFolder = sDefaultDocumentFolder;

			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;

			sCurrentChartName = sChartName;

			// An empty chart name means no chart is open, so the file option is preselected.
			if (sChartName.Length > 0)
			{
				radioAddCurrentChart.Checked = true;
				radioAddSavedChart.Checked = false;
			}
			else
			{
				radioAddCurrentChart.Checked = false;
				radioAddSavedChart.Checked = true;
			}

			buttonCancel.Enabled = true;
			this.FormClosing += AddChartOrDocumentDialog_FormClosing;

			if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				this.RightToLeft = RightToLeft.Yes;
				this.RightToLeftLayout = true;
				mbGlobalOptions =
						(MessageBoxOptions.RightAlign |
						MessageBoxOptions.RtlReading);
			}

			// Translation runs after InitializeComponent and the radio settings, so it replaces
			// the designer text that was just applied.
			Localizer.TranslateForm(this);
		}

		// ********** Methods
		public int GetSelectedRadioButton()
		{
			if (radioAddCurrentChart.Checked)
			{
				return 0;
			}
			else if (radioAddSavedChart.Checked)
			{
				return 1;
			}

			return -1;
		}

		/// <summary>
		/// Returns the path length, so 0 means an empty path. Returns -1 with "" when the file
		/// option is not selected.
		/// </summary>
		public int GetDocumentPath(out String sDocumentPath)
		{
			if (radioAddSavedChart.Checked)
			{
				sDocumentPath = textBoxDocumentPath.Text;
				return sDocumentPath.Length;
			}

			sDocumentPath = "";
			return -1;
		}

		private void ValidateUI()
		{
			if (sCurrentChartName.Length > 0)
			{
				// Add the current chart - update label with chart name
				radioAddCurrentChart.Text = Localizer.TranslateString(ANB_CaseManagement.Properties.Resources.radioAddCurrentChart) + " (" + sCurrentChartName.Replace("&", "&&") + ")";
				radioAddCurrentChart.Enabled = true;
			}
			else
			{
				// Add chart from file
				radioAddCurrentChart.Checked = false;
				radioAddCurrentChart.Enabled = false;
				radioAddSavedChart.Checked = true;
			}

			if (radioAddCurrentChart.Checked)
			{
				// Add the current chart

				this.textBoxDocumentPath.Enabled = false;
				this.buttonBrowse.Enabled = false;
			}

			if (radioAddSavedChart.Checked)
			{
				// Add chart from file

				this.textBoxDocumentPath.Enabled = true;
				this.buttonBrowse.Enabled = true;
			}

			if (radioAddCurrentChart.Checked)
			{
				// Add the current chart
				buttonOK.Enabled = true;
			}

			// OK stays disabled while the path box is empty. Whether the file exists is checked
			// only in buttonOK_Click.
			if (radioAddSavedChart.Checked)
			{
				// Add chart from file
				String sDocumentPath = this.textBoxDocumentPath.Text;
				if (sDocumentPath.Length == 0)
				{
					buttonOK.Enabled = false;
				}
				else
				{
					buttonOK.Enabled = true;
				}
			}
		}

		private void radioAddCurrentChart_CheckedChanged(object sender, EventArgs e)
		{
			ValidateUI();
		}

		private void radioAddSavedChart_CheckedChanged(object sender, EventArgs e)
		{
			ValidateUI();
		}

		private void textBoxDocumentPath_TextChanged(object sender, EventArgs e)
		{
			ValidateUI();
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			// Set dialog box options
			String sFileFilterList = Localizer.TranslateString(ANB_CaseManagement.Properties.Resources.sFileTypeAll) + " (*.*)|*.*";
			String sDelimiter = "|";

			// Fetch the list of File Filters from data and sort it
			System.Collections.ArrayList arrReturn = ANB_CaseManagementMain.FetchFileFilterArray();
			// Each entry follows a "|" after the All-files pair. The filter string must keep
			// alternating description|pattern, so each entry must itself be a complete pair.
			arrReturn.Sort();

			// Cycle thru the array list to populate the complete filter list string
			foreach (String sEntry in arrReturn)
			{
				sFileFilterList += sDelimiter + sEntry;
			}

			OpenFileDialog dlgOpen = new OpenFileDialog();
			dlgOpen.Filter = sFileFilterList;
			dlgOpen.InitialDirectory = sDocumentFolder;
			dlgOpen.Title = Localizer.TranslateString(ANB_CaseManagement.Properties.Resources.dialogSelectDocument);

			if (dlgOpen.ShowDialog() == DialogResult.Cancel)
			{
				// Cancelled - no change; exit; do nothing
				dlgOpen.Dispose();
				return;
			}

			textBoxDocumentPath.Text = dlgOpen.FileName;
			dlgOpen.Dispose();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (radioAddSavedChart.Checked)
			{
				// Add Chart from file
				String sDocumentPath = "";
				GetDocumentPath(out sDocumentPath);
				if (!System.IO.File.Exists(sDocumentPath))
				{
					MessageBox.Show(Localizer.TranslateString(ANB_CaseManagement.Properties.Resources.errorFileNotFound) + " " + sDocumentPath, Localizer.TranslateString(ANB_CaseManagement.Properties.Resources.dialogAddChartOrDocument), MessageBoxButtons.OK, MessageBoxIcon.None, mbGlobalDefaultButton, mbGlobalOptions);
					// buttonOK has DialogResult.OK. Resetting to None keeps the dialog open so the
					// user can correct the path.
					this.DialogResult = DialogResult.None;
				}
			}
		}

		private void AddChartOrDocumentDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Mono closes the dialog as soon as buttonOK sets DialogResult.OK, before buttonOK_Click
			// can reset it to keep the dialog open, so that close is refused here.
			String sDocumentPath;
			if (this.DialogResult == DialogResult.OK && GetDocumentPath(out sDocumentPath) >= 0 && !System.IO.File.Exists(sDocumentPath))
			{
				e.Cancel = true;
			}
		}

		private void AddChartOrDocumentDialog_Load(object sender, EventArgs e)
		{
			// Fire a <Space> key message into the queue
			SendKeys.Send(" ");
		}
	}
}
