/*
 * Shows a dialog with one work item's details (case name, owner, task, due date, creator,
 * instructions and comments) and lets the user append a comment. The constructor fills the
 * controls through InitDialogControls, which asks LoadWorkItemData for each field from the task
 * and case objects passed in. ScanXML_for_Element reads the same fields from an XML file in the
 * temp folder instead. Adding a comment runs on a BackgroundWorker supplied by the caller:
 * HandleAddComment disables the form and starts the worker, and SetTaskComment undoes that and
 * shows the new comment text. The dialog's size is kept in static fields of the main class between
 * openings.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Xml;
using System.IO;
using ANB_CaseManagement;

namespace ANB_CaseManagement.Dialogs
{

	/// <summary>
	/// Summary description for OpenWorkItemDialog.
	/// </summary>
	public class OpenWorkItemDialog : i2.Windows.Forms.Form
	{
		/// <summary>
		/// Work object number and queue name of the task, copied in InitDialogControls and sent
		/// with each add-comment request so the worker knows which item to update.
		/// </summary>
		private string mWorkObjNum;
		private string mQueueName;
		/// <summary>
		/// Text of the last comment entered in the add-comment dialog, filled through the out
		/// parameter of GetCommentText.
		/// </summary>
		private string mComment;
		/// <summary>
		/// Passed in by the caller and only started here, with a BG_WorkerInfo describing the
		/// add-comment request as its argument.
		/// </summary>
		private BackgroundWorker mDlgBgWorker;
		/// <summary>
		/// Status popup for a pending comment update; null until HandleAddComment creates it and
		/// again after SetTaskComment closes it.
		/// </summary>
		private StatusWindow dlgStatusWindow;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label mCaseOwnerLabelText;
		private System.Windows.Forms.Label mCaseOwnerStaticText;
		private System.Windows.Forms.Label mTaskNameStaticText;
		private System.Windows.Forms.Label mTaskLabelText;
		private System.Windows.Forms.Label mDueDateStaticText;
		private System.Windows.Forms.Label mDueDateLabelText;
		private System.Windows.Forms.Label mCreatedByStaticText;
		private System.Windows.Forms.Label mCreatedByLabelText;
		private System.Windows.Forms.TextBox mInstructionsStaticText;
		private System.Windows.Forms.Label mInstructionsLabelText;
		private System.Windows.Forms.TextBox mCommentsEditText;
		private System.Windows.Forms.Label mCommentsLabelText;
		private System.Windows.Forms.TableLayoutPanel mTableLayoutPanelMain;
		private System.Windows.Forms.Label mCaseNameLabelText;
		private System.Windows.Forms.Label mCaseNameStaticText;
		private System.Windows.Forms.Button mAddCommentButton;
		private System.Windows.Forms.Button mDoneButton;

		/// <summary>
		/// Returns the display text for one field by comparing sElementName case-insensitively
		/// against each localized token. The checks are independent, so if two tokens were equal
		/// the last match would win, and a name matching none returns the initial value of res. The
		/// case supplies owner and creator; the task supplies due date, instructions, comment and
		/// status.
		/// </summary>
		public string LoadWorkItemData(string sCurCasename, string sWorkItemLabel, string sElementName, CM_TASK cmtCurrentTask, CM_CASE cmcCurrentCase)
		{	// This is only called during Init Activity
			// load the work item data
			bool bMasterSwitchDebug = false;

			string res = "Test string";

			// if the Master switch is ON, then just go to the ScanXML code
			// if it's OFF, then collect data manually
			if (bMasterSwitchDebug)
			{
				// With the switch set, the field is read from the XML file instead of from the
				// task and case objects.
				return ScanXML_for_Element(sCurCasename, sWorkItemLabel, sElementName);
			}

			if (string.Equals(sElementName, Localizer.TranslateString(Properties.Resources.icmTokenWorkItemOwner), StringComparison.OrdinalIgnoreCase))
			{
				res = cmcCurrentCase.CaseOwner;
			}

			if (string.Equals(sElementName, Localizer.TranslateString(Properties.Resources.icmTokenWorkItemDueDate), StringComparison.OrdinalIgnoreCase))
			{
				// DateTime.MaxValue marks a task with no due date and is shown as the localized
				// unspecified text; any other date is formatted in the current culture's short
				// date form.
				if (cmtCurrentTask.DueDate != DateTime.MaxValue)
				{
					res = cmtCurrentTask.DueDate.ToShortDateString();
				}
				else
				{
					res = Localizer.TranslateString(Properties.Resources.duedateUnspecified);
				}
			}

			if (string.Equals(sElementName, Localizer.TranslateString(Properties.Resources.icmTokenCreator), StringComparison.OrdinalIgnoreCase))
			{
				res = cmcCurrentCase.Creator;
			}

			if (string.Equals(sElementName, Localizer.TranslateString(Properties.Resources.icmTokenWorkItemInstructions), StringComparison.OrdinalIgnoreCase))
			{
				res = cmtCurrentTask.Instructions;
			}

			if (string.Equals(sElementName, Localizer.TranslateString(Properties.Resources.icmTokenWorkItemComment), StringComparison.OrdinalIgnoreCase))
			{
				res = cmtCurrentTask.Comment;
			}

			if (string.Equals(sElementName, Localizer.TranslateString(Properties.Resources.icmTokenWorkItemStatus), StringComparison.OrdinalIgnoreCase))
			{
				res = cmtCurrentTask.Status.ToString();
			}


			return res;

		}

		/// <summary>
		/// Walks the XML file forward only, reading caseName values until one equals sCurCasename.
		/// For owner or creator it reads the sibling of that name after caseName, so those elements
		/// must follow caseName within the case. For other fields it steps through task elements
		/// until one equals sWorkItemLabel and returns the next element named sElementName, or an
		/// empty string when none is found.
		/// </summary>
		public string ScanXML_for_Element(string sCurCasename, string sWorkItemLabel, string sElementName)
		{
			string tempFolder;
			string sXMLfileName;
			// obtains user's temp folder (C:\User\<username>\AppData\local\temp\)
			tempFolder = System.IO.Path.GetTempPath();
			sXMLfileName = "ICMcases.xml";


			try
			{
				string sPotentialMatch;
				string sLocalCaseName = "";
				string sLocalWorkItemLabel = "";
				XmlReader reader = XmlReader.Create(tempFolder + sXMLfileName);

				reader.MoveToContent();

				while (sCurCasename != sLocalCaseName)
				{
					reader.ReadToFollowing("case");
					reader.ReadToFollowing("caseName");
					sLocalCaseName = reader.ReadElementContentAsString();

					while (sCurCasename == sLocalCaseName)
					{
						// Owner and creator belong to the case itself, so they are read at once
						// without looking for the work item.
						if (sElementName == "owner" || sElementName == "creator")
						{
							reader.ReadToNextSibling(sElementName);
							sPotentialMatch = reader.ReadElementContentAsString();

							return sPotentialMatch;
						}

						reader.ReadToFollowing("workItem");
						reader.ReadToFollowing("task");
						sLocalWorkItemLabel = reader.ReadElementContentAsString();

						if (sWorkItemLabel == sLocalWorkItemLabel)
						{
							// On a hit ReadToFollowing leaves the reader on the start tag; on a
							// miss the reader is at end of file, so IsStartElement tells the two
							// apart.
							reader.ReadToFollowing(sElementName);

							bool bElementFound = reader.IsStartElement();
							if (!bElementFound)
							{
								return ""; // element was not found
							}

							sPotentialMatch = reader.ReadElementContentAsString();
							return sPotentialMatch;
						}
					}
				}
			}
			catch (System.Xml.XmlException)
			{
				// A malformed or truncated file yields an empty field rather than an error.
				return "";
			}
			return "";

		}

		public OpenWorkItemDialog(string sCurCasename, string sWorkItemLabel,
			CM_TASK cmtCurrentTask, CM_CASE cmcCurrentCase,
			BackgroundWorker bwBackgroundWorker, string sTaskComments)
		{

			InitializeComponent();

			// These run after InitializeComponent, so they replace whatever colors the resource
			// file applied.
			mCaseNameLabelText.ForeColor = SystemColors.WindowText;
			mCaseNameStaticText.ForeColor = SystemColors.WindowText;
			mCaseOwnerLabelText.ForeColor = SystemColors.WindowText;
			mCaseOwnerStaticText.ForeColor = SystemColors.WindowText;
			mTaskLabelText.ForeColor = SystemColors.WindowText;
			mTaskNameStaticText.ForeColor = SystemColors.WindowText;
			mDueDateLabelText.ForeColor = SystemColors.WindowText;
			mDueDateStaticText.ForeColor = SystemColors.WindowText;
			mCreatedByLabelText.ForeColor = SystemColors.WindowText;
			mCreatedByStaticText.ForeColor = SystemColors.WindowText;
			mInstructionsLabelText.ForeColor = SystemColors.WindowText;
			mInstructionsStaticText.BackColor = SystemColors.ButtonFace;
			mInstructionsStaticText.ForeColor = SystemColors.WindowText;
			mCommentsLabelText.ForeColor = SystemColors.WindowText;
			mCommentsEditText.BackColor = SystemColors.Window;
			mCommentsEditText.ForeColor = SystemColors.WindowText;

			if (!DesignMode)
			{
				// User paint with optimized double buffering draws the form off-screen first to
				// avoid flicker; this is skipped in the designer.
				SetStyle(
					ControlStyles.UserPaint |
					ControlStyles.AllPaintingInWmPaint |
					ControlStyles.OptimizedDoubleBuffer,
					true);
			}

			mDlgBgWorker = bwBackgroundWorker;

			InitDialogControls(sCurCasename, sWorkItemLabel, cmtCurrentTask, cmcCurrentCase, sTaskComments);

			mDoneButton.Select();
			// Done is both the accept and the cancel button, so Enter and Esc both close the
			// dialog, and since its DialogResult is OK the dialog reports OK either way.
			this.AcceptButton = this.mDoneButton;
			this.CancelButton = this.mDoneButton;

			// Restore the size saved by FormClosing. A stored value is used only if it is positive
			// and smaller than the primary screen, so a saved width of 2000 on a 1920-pixel-wide
			// screen, or a value of 0, keeps the designer size.
			int nWidth = ANB_CaseManagementMain.m_nOpenWorkItemDlgWidth;
			int nHeight = ANB_CaseManagementMain.m_nOpenWorkItemDlgHeight;

			if (nWidth > 0)
			{
				if (nWidth < Screen.PrimaryScreen.Bounds.Width)
				{
					this.Width = nWidth;
				}
			}
			if (nHeight > 0)
			{
				if (nHeight < Screen.PrimaryScreen.Bounds.Height)
				{
					this.Height = nHeight;
				}
			}

			// Mirror the whole layout for right-to-left UI cultures.
			if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft == true)
			{
				this.RightToLeft = RightToLeft.Yes;
				this.RightToLeftLayout = true;
			}

			Localizer.TranslateForm(this);
		}

		/// <summary>
		/// Fills each field from LoadWorkItemData using fixed element names. The comments box is
		/// left read-only and out of the tab order, so comments change only through the Add Comment
		/// button.
		/// </summary>
		private void InitDialogControls(string sCurCasename, string sWorkItemLabel,
			CM_TASK cmtCurrentTask, CM_CASE cmcCurrentCase, string sTaskComment)
		{
			mCaseNameStaticText.Text = sCurCasename;
			mCaseOwnerStaticText.Text = LoadWorkItemData(sCurCasename, sWorkItemLabel, "owner", cmtCurrentTask, cmcCurrentCase);
			mTaskNameStaticText.Text = sWorkItemLabel;
			mDueDateStaticText.Text = LoadWorkItemData(sCurCasename, sWorkItemLabel, "due", cmtCurrentTask, cmcCurrentCase);
			mCreatedByStaticText.Text = LoadWorkItemData(sCurCasename, sWorkItemLabel, "creator", cmtCurrentTask, cmcCurrentCase);
			mInstructionsStaticText.Text = LoadWorkItemData(sCurCasename, sWorkItemLabel, "instructions", cmtCurrentTask, cmcCurrentCase);
			mCommentsEditText.Text = sTaskComment;
			mWorkObjNum = cmtCurrentTask.WorkObjectNumber;
			mQueueName = cmtCurrentTask.QueueName;
			LoadWorkItemData(sCurCasename, sWorkItemLabel, "status", cmtCurrentTask, cmcCurrentCase);

			mAddCommentButton.TabIndex = 0;
			mAddCommentButton.Enabled = true;
			mCommentsEditText.Enabled = true;
			mCommentsEditText.ReadOnly = true;
			mCommentsEditText.TabStop = false;
			mCommentsEditText.BackColor = SystemColors.Window;
		}

		#region Control Event Handlers
		/// <summary>
		/// Asks for comment text in a modal dialog. If GetCommentText returns a value above zero,
		/// it disables this form, shows a status window and starts the shared worker with an
		/// add-comment request. Disabling the form keeps a second request from being started while
		/// this one runs; the form stays disabled until SetTaskComment runs.
		/// </summary>
		private void HandleAddComment(object sender, System.EventArgs e)
		{
			AddCommentDialog dlg = new AddCommentDialog();

			if (dlg.ShowDialog(this) == DialogResult.Cancel)
			{
				dlg.Dispose();
				return;
			}

			// Only a return value above zero starts an update; Cancel has already returned without
			// reading the text.
			int nAddResult = dlg.GetCommentText(out mComment);
			dlg.Dispose();

			if (nAddResult > 0)
			{
				mCommentsEditText.BackColor = SystemColors.Window;
				// Pumps pending messages so the change paints before the form is disabled.
				Application.DoEvents();

				Cursor.Current = Cursors.WaitCursor;
				this.Enabled = false;

				dlgStatusWindow = new StatusWindow();
				// Centre the status window over this dialog. With the dialog at Left 100 and 600
				// wide, and a status window 200 wide, x = 300 - 100 + 100 = 300. The Manual start
				// position makes Location take effect.
				dlgStatusWindow.Location = new Point(this.Width / 2 - dlgStatusWindow.Width / 2 + this.Left,
					this.Height / 2 - dlgStatusWindow.Height / 2 + this.Top);
				dlgStatusWindow.StartPosition = FormStartPosition.Manual;
				dlgStatusWindow.SetStatusText(Localizer.TranslateString(Properties.Resources.statusStringUpdatingWorkItem));
				dlgStatusWindow.Show(null);

				BG_WorkerInfo bwInfo = new BG_WorkerInfo();
				bwInfo.nOpSwitch = BG_WorkerInfo.bwi_cmd.kAddComment;
				bwInfo.sElementID = mWorkObjNum;
				bwInfo.sQueueName = mQueueName;
				bwInfo.sMessageContent = mComment;
				bwInfo.bUpdateStatus = true;

				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteAsyncOutput, "{ASYNC} OpenWorkItemDialog - mDlgBgWorker.RunWorkerAsync() [Add Comment]");
				// RunWorkerAsync returns at once and the worker receives bwInfo as its argument;
				// the wait cursor is set again after the call.
				mDlgBgWorker.RunWorkerAsync(bwInfo);

				Cursor.Current = Cursors.WaitCursor;
			}
		}

		private string GetComment()
		{
			return mComment;
		}

		/// <summary>
		/// Reverses the busy state set by HandleAddComment. It re-enables the form, closes the
		/// status window if one is open, shows the given comment text and restores the cursor, then
		/// returns the length of the text now shown.
		/// </summary>
		public int SetTaskComment(string sTaskComment)
		{
			ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "SetTaskComment()");

			this.Enabled = true;

			if (dlgStatusWindow != null)
			{
				dlgStatusWindow.Close();
				dlgStatusWindow = null;
			}

			mCommentsEditText.BackColor = SystemColors.Window;
			mCommentsEditText.Text = sTaskComment;

			Cursor.Current = Cursors.Default;

			return mCommentsEditText.Text.Length;
		}

		/// <summary>
		/// Saves the current size in the main class's static fields so the next dialog opens at
		/// that size through the constructor.
		/// </summary>
		private void OpenWorkItemDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			ANB_CaseManagementMain.m_nOpenWorkItemDlgWidth = this.Width;
			ANB_CaseManagementMain.m_nOpenWorkItemDlgHeight = this.Height;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OpenWorkItemDialog));
			this.mCaseOwnerLabelText = new System.Windows.Forms.Label();
			this.mCaseOwnerStaticText = new System.Windows.Forms.Label();
			this.mTaskNameStaticText = new System.Windows.Forms.Label();
			this.mTaskLabelText = new System.Windows.Forms.Label();
			this.mDueDateStaticText = new System.Windows.Forms.Label();
			this.mDueDateLabelText = new System.Windows.Forms.Label();
			this.mCreatedByStaticText = new System.Windows.Forms.Label();
			this.mCreatedByLabelText = new System.Windows.Forms.Label();
			this.mInstructionsStaticText = new System.Windows.Forms.TextBox();
			this.mInstructionsLabelText = new System.Windows.Forms.Label();
			this.mCommentsEditText = new System.Windows.Forms.TextBox();
			this.mCommentsLabelText = new System.Windows.Forms.Label();
			this.mTableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.mCaseNameLabelText = new System.Windows.Forms.Label();
			this.mCaseNameStaticText = new System.Windows.Forms.Label();
			this.mAddCommentButton = new System.Windows.Forms.Button();
			this.mDoneButton = new System.Windows.Forms.Button();
			this.mTableLayoutPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// mCaseOwnerLabelText
			// 
			resources.ApplyResources(this.mCaseOwnerLabelText, "mCaseOwnerLabelText");
			this.mCaseOwnerLabelText.Name = "mCaseOwnerLabelText";
			// 
			// mCaseOwnerStaticText
			// 
			this.mTableLayoutPanelMain.SetColumnSpan(this.mCaseOwnerStaticText, 2);
			resources.ApplyResources(this.mCaseOwnerStaticText, "mCaseOwnerStaticText");
			this.mCaseOwnerStaticText.Name = "mCaseOwnerStaticText";
			// 
			// mTaskNameStaticText
			// 
			this.mTableLayoutPanelMain.SetColumnSpan(this.mTaskNameStaticText, 2);
			resources.ApplyResources(this.mTaskNameStaticText, "mTaskNameStaticText");
			this.mTaskNameStaticText.Name = "mTaskNameStaticText";
			// 
			// mTaskLabelText
			// 
			resources.ApplyResources(this.mTaskLabelText, "mTaskLabelText");
			this.mTaskLabelText.Name = "mTaskLabelText";
			// 
			// mDueDateStaticText
			// 
			resources.ApplyResources(this.mDueDateStaticText, "mDueDateStaticText");
			this.mTableLayoutPanelMain.SetColumnSpan(this.mDueDateStaticText, 2);
			this.mDueDateStaticText.Name = "mDueDateStaticText";
			// 
			// mDueDateLabelText
			// 
			resources.ApplyResources(this.mDueDateLabelText, "mDueDateLabelText");
			this.mDueDateLabelText.Name = "mDueDateLabelText";
			// 
			// mCreatedByStaticText
			// 
			resources.ApplyResources(this.mCreatedByStaticText, "mCreatedByStaticText");
			this.mTableLayoutPanelMain.SetColumnSpan(this.mCreatedByStaticText, 2);
			this.mCreatedByStaticText.Name = "mCreatedByStaticText";
			// 
			// mCreatedByLabelText
			// 
			resources.ApplyResources(this.mCreatedByLabelText, "mCreatedByLabelText");
			this.mCreatedByLabelText.Name = "mCreatedByLabelText";
			// 
			// mInstructionsStaticText
			// 
			this.mInstructionsStaticText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mTableLayoutPanelMain.SetColumnSpan(this.mInstructionsStaticText, 2);
			this.mInstructionsStaticText.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.mInstructionsStaticText, "mInstructionsStaticText");
			this.mInstructionsStaticText.MinimumSize = new System.Drawing.Size(240, 55);
			this.mInstructionsStaticText.Name = "mInstructionsStaticText";
			this.mInstructionsStaticText.ReadOnly = true;
			this.mInstructionsStaticText.TabStop = false;
			// 
			// mInstructionsLabelText
			// 
			resources.ApplyResources(this.mInstructionsLabelText, "mInstructionsLabelText");
			this.mInstructionsLabelText.Name = "mInstructionsLabelText";
			// 
			// mCommentsEditText
			// 
			this.mTableLayoutPanelMain.SetColumnSpan(this.mCommentsEditText, 3);
			this.mCommentsEditText.Cursor = System.Windows.Forms.Cursors.IBeam;
			resources.ApplyResources(this.mCommentsEditText, "mCommentsEditText");
			this.mCommentsEditText.MinimumSize = new System.Drawing.Size(241, 50);
			this.mCommentsEditText.Name = "mCommentsEditText";
			this.mCommentsEditText.ReadOnly = true;
			this.mCommentsEditText.TabStop = false;
			// 
			// mCommentsLabelText
			// 
			resources.ApplyResources(this.mCommentsLabelText, "mCommentsLabelText");
			this.mCommentsLabelText.Name = "mCommentsLabelText";
			// 
			// mTableLayoutPanelMain
			// 
			resources.ApplyResources(this.mTableLayoutPanelMain, "mTableLayoutPanelMain");
			this.mTableLayoutPanelMain.Controls.Add(this.mCaseNameLabelText, 0, 0);
			this.mTableLayoutPanelMain.Controls.Add(this.mCaseNameStaticText, 1, 0);
			this.mTableLayoutPanelMain.Controls.Add(this.mCaseOwnerLabelText, 0, 1);
			this.mTableLayoutPanelMain.Controls.Add(this.mCommentsEditText, 1, 6);
			this.mTableLayoutPanelMain.Controls.Add(this.mCaseOwnerStaticText, 1, 1);
			this.mTableLayoutPanelMain.Controls.Add(this.mTaskLabelText, 0, 2);
			this.mTableLayoutPanelMain.Controls.Add(this.mInstructionsStaticText, 1, 5);
			this.mTableLayoutPanelMain.Controls.Add(this.mTaskNameStaticText, 1, 2);
			this.mTableLayoutPanelMain.Controls.Add(this.mInstructionsLabelText, 0, 5);
			this.mTableLayoutPanelMain.Controls.Add(this.mCreatedByStaticText, 1, 4);
			this.mTableLayoutPanelMain.Controls.Add(this.mCreatedByLabelText, 0, 4);
			this.mTableLayoutPanelMain.Controls.Add(this.mDueDateLabelText, 0, 3);
			this.mTableLayoutPanelMain.Controls.Add(this.mDueDateStaticText, 1, 3);
			this.mTableLayoutPanelMain.Controls.Add(this.mCommentsLabelText, 0, 6);
			this.mTableLayoutPanelMain.Controls.Add(this.mAddCommentButton, 1, 7);
			this.mTableLayoutPanelMain.Controls.Add(this.mDoneButton, 2, 7);
			this.mTableLayoutPanelMain.Name = "mTableLayoutPanelMain";
			// 
			// mCaseNameLabelText
			// 
			resources.ApplyResources(this.mCaseNameLabelText, "mCaseNameLabelText");
			this.mCaseNameLabelText.Name = "mCaseNameLabelText";
			// 
			// mCaseNameStaticText
			// 
			resources.ApplyResources(this.mCaseNameStaticText, "mCaseNameStaticText");
			this.mTableLayoutPanelMain.SetColumnSpan(this.mCaseNameStaticText, 2);
			this.mCaseNameStaticText.Name = "mCaseNameStaticText";
			// 
			// mAddCommentButton
			// 
			resources.ApplyResources(this.mAddCommentButton, "mAddCommentButton");
			this.mAddCommentButton.Name = "mAddCommentButton";
			this.mAddCommentButton.UseVisualStyleBackColor = true;
			this.mAddCommentButton.Click += new System.EventHandler(this.HandleAddComment);
			// 
			// mDoneButton
			// 
			this.mDoneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.mDoneButton, "mDoneButton");
			this.mDoneButton.Name = "mDoneButton";
			this.mDoneButton.UseVisualStyleBackColor = true;
			// 
			// OpenWorkItemDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mTableLayoutPanelMain);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpenWorkItemDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OpenWorkItemDialog_FormClosing);
			this.mTableLayoutPanelMain.ResumeLayout(false);
			this.mTableLayoutPanelMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
