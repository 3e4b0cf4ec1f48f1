/*
 * Shows one notification record (date sent, sender, subject, content) in a top-most dialog. On
 * first view it marks the record as read by handing a kUpdateNotification BG_WorkerInfo to the
 * BackgroundWorker supplied by the caller. The dialog size is restored from
 * ANB_CaseManagementMain.m_nViewNotifDlgWidth/Height at construction and written back there on
 * FormClosing, so each new dialog opens at the last closed size. The constructor restores the size
 * before filling controls, and applies right-to-left layout and translation last. The debug
 * switches passed in gate this form's worker logging.
 */
using ANB_CaseManagement;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;



namespace ANB_CaseManagement.Dialogs
{
    public class ViewNotificationDlg : System.Windows.Forms.Form
    {
        public ViewNotificationDlg(ANB_CaseManagement.CM_NOTIFICATION currentNotifRecord, System.ComponentModel.BackgroundWorker bgwMain, bool bAlreadyRead, ANB_DBG dbg_obj)
        {
            dbg_flags = dbg_obj;
            InitializeComponent();

            // Control styling gets lost after the initialization of the controls.
            // As these controls are not expected to be touched by the user, restyle the controls
            // so that they appear as non-greyed out.
            lblDateSentLabel.ForeColor      = System.Drawing.SystemColors.WindowText;
            mDateSentText.ForeColor         = System.Drawing.SystemColors.WindowText;
            lblSenderLabel.ForeColor        = System.Drawing.SystemColors.WindowText;
            mSenderText.ForeColor           = System.Drawing.SystemColors.WindowText;
            mSubjectLabelText.ForeColor     = System.Drawing.SystemColors.WindowText;
            mSubjectStaticText.ForeColor    = System.Drawing.SystemColors.WindowText;
            mNotContentLabelText.ForeColor  = System.Drawing.SystemColors.WindowText;
            // The read-only borderless content box gets the form's background colour so it blends
            // in with the dialog.
            mNotificationContentText.BackColor = System.Drawing.SystemColors.Control;

            if (!this.DesignMode)
            {
                // Turns on double-buffered painting, with all painting done in WM_PAINT, outside
                // the designer.
                this.SetStyle(ControlStyles.UserPaint |
                              ControlStyles.AllPaintingInWmPaint |
                              ControlStyles.OptimizedDoubleBuffer, true);
            }

            // A stored value of zero or less means no size has been saved yet, and the designer
            // size is kept.
            int nViewNotifDlgWidth = ANB_CaseManagementMain.m_nViewNotifDlgWidth; // saved dialog width
            int nViewNotifDlgHeight = ANB_CaseManagementMain.m_nViewNotifDlgHeight; // saved dialog height
            // set dialog width
            if (nViewNotifDlgWidth > 0)
            {
                // A saved size is used only if it is strictly smaller than the primary screen. For
                // example, a saved width of 2000 on a 1920-pixel screen keeps the designer width.
                if (nViewNotifDlgWidth < Screen.PrimaryScreen.Bounds.Width)
                {
                    this.Width = nViewNotifDlgWidth;
                }
            }

            // set dialog height
            if (nViewNotifDlgHeight > 0)
            {
                if (nViewNotifDlgHeight < Screen.PrimaryScreen.Bounds.Height)
                {
                    this.Height = nViewNotifDlgHeight;
                }
            }

            InitDialogControls(currentNotifRecord, bgwMain, bAlreadyRead);

            // OK_button carries DialogResult.OK, so Enter and Esc both end the dialog as OK.
            this.AcceptButton   = this.OK_button;
            this.CancelButton   = this.OK_button;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.RightToLeftLayout = true;
            }

            Localizer.TranslateForm(this);
        }

        /// <summary>
        /// Fills the labels from the record (the date uses the current culture's short format) and
        /// replaces wBgWorker with the caller's worker. It queues the read-flag update only when
        /// bAlreadyRead is false.
        /// </summary>
        private void InitDialogControls(ANB_CaseManagement.CM_NOTIFICATION currentNotifRecord, BackgroundWorker bgwMain, bool bAlreadyRead)
        {
            // initialize dialog controls with notification record
            this.mDateSentText.Text     = currentNotifRecord.DateSent.ToShortDateString();
            this.mSenderText.Text       = currentNotifRecord.Sender.ToString();
            this.mSubjectStaticText.Text = currentNotifRecord.Subject.ToString();
            this.mNotificationContentText.Text = currentNotifRecord.Content.ToString();
            this.wBgWorker = bgwMain;

            // update unread flag in DB if this notification has not been read before
            if (bAlreadyRead == false)
            {
                BG_WorkerInfo wInfo = new BG_WorkerInfo();
                wInfo.nOpSwitch = BG_WorkerInfo.bwi_cmd.kUpdateNotification;
                wInfo.sElementID = currentNotifRecord.NotificationObjectID;
                wInfo.bUpdateStatus = true;    // to indicate it has been read already

                // If the shared worker is already running, the update is skipped rather than
                // queued, so this dialog does not mark the record as read.
                if (wBgWorker.IsBusy == false)
                {
                    ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteAsyncOutput,
                        "{ASYNC} ViewNotificationDlg - wBgWorker.RunWorkerAsync() [Mark Notification Read]");
                    wBgWorker.RunWorkerAsync(wInfo);
                }
            }
        }
        
        /// <summary>
        /// Hide alone does not raise FormClosing, so the size is saved only when the form actually
        /// closes, for example when a modal ShowDialog ends through OK_button's DialogResult.
        /// </summary>
        private void Dlg_button_click(object sender, EventArgs e)
        {
            if (sender.Equals(this.OK_button))
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Sets a true result and, when debug output is enabled, logs the argument.
        /// </summary>
        private void wBgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            String arg = (String)e.Argument;

            e.Result = true;

            if (dbg_flags.bWriteDebugOutput == true)
                ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput,
                    "ViewNotificationDlg::wBgWorker_DoWork() " + "arg = " + arg);
        }

        /// <summary>
        /// Logs either the error message or the result, and only when both dbg_flags and the main
        /// debug flag allow it.
        /// </summary>
        private void wBgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                string msg = "An error occurred: " + e.Error.Message;

                if (dbg_flags.bWriteDebugOutput == true)
                    ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput,
                        "ViewNotificationDlg::wBgWorker_RunWorkerCompleted() " + "ERROR msg: " + msg);
            }
            else
            {
                string msg = "Result = " + e.Result;

                if (dbg_flags.bWriteDebugOutput == true)
                    ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput,
                        "ViewNotificationDlg::wBgWorker_RunWorkerCompleted() " + "msg: " + msg);
            }
        }

        /// <summary>
        /// The size is stored in static fields, so the next dialog's constructor can restore it.
        /// </summary>
        private void ViewNotificationDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // remember dialog dimensions
            ANB_CaseManagementMain.m_nViewNotifDlgWidth = this.Width;
            ANB_CaseManagementMain.m_nViewNotifDlgHeight = this.Height;
        }

        private void ViewNotificationDlg_Load(object sender, EventArgs e)
        {
            // Places the caret at position 0 with no selection, so the read-only content starts at
            // its first line.
            mNotificationContentText.Focus();
            mNotificationContentText.SelectionStart = 0;
            mNotificationContentText.SelectionLength = 0;

            // Workaround: otherwise the dialog shows only the last line of the notification.
            System.Windows.Forms.SendKeys.Send("\t");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewNotificationDlg));
            this.mNotDlgTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.mNotificationContentText = new System.Windows.Forms.TextBox();
            this.mNotContentLabelText = new System.Windows.Forms.Label();
            this.mSubjectStaticText = new System.Windows.Forms.Label();
            this.mSubjectLabelText = new System.Windows.Forms.Label();
            this.mSenderText = new System.Windows.Forms.Label();
            this.lblSenderLabel = new System.Windows.Forms.Label();
            this.mDateSentText = new System.Windows.Forms.Label();
            this.lblDateSentLabel = new System.Windows.Forms.Label();
            this.OK_button = new System.Windows.Forms.Button();
            this.wBgWorker = new System.ComponentModel.BackgroundWorker();
            this.mNotDlgTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // mNotDlgTableLayout
            // 
            resources.ApplyResources(this.mNotDlgTableLayout, "mNotDlgTableLayout");
            this.mNotDlgTableLayout.Controls.Add(this.mNotificationContentText, 1, 3);
            this.mNotDlgTableLayout.Controls.Add(this.mNotContentLabelText, 0, 3);
            this.mNotDlgTableLayout.Controls.Add(this.mSubjectStaticText, 1, 2);
            this.mNotDlgTableLayout.Controls.Add(this.mSubjectLabelText, 0, 2);
            this.mNotDlgTableLayout.Controls.Add(this.mSenderText, 1, 1);
            this.mNotDlgTableLayout.Controls.Add(this.lblSenderLabel, 0, 1);
            this.mNotDlgTableLayout.Controls.Add(this.mDateSentText, 1, 0);
            this.mNotDlgTableLayout.Controls.Add(this.lblDateSentLabel, 0, 0);
            this.mNotDlgTableLayout.Controls.Add(this.OK_button, 2, 4);
            this.mNotDlgTableLayout.Name = "mNotDlgTableLayout";
            // 
            // mNotificationContentText
            // 
            resources.ApplyResources(this.mNotificationContentText, "mNotificationContentText");
            this.mNotificationContentText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mNotDlgTableLayout.SetColumnSpan(this.mNotificationContentText, 2);
            this.mNotificationContentText.MinimumSize = new System.Drawing.Size(0, 70);
            this.mNotificationContentText.Name = "mNotificationContentText";
            this.mNotificationContentText.ReadOnly = true;
            // 
            // mNotContentLabelText
            // 
            resources.ApplyResources(this.mNotContentLabelText, "mNotContentLabelText");
            this.mNotContentLabelText.Name = "mNotContentLabelText";
            // 
            // mSubjectStaticText
            // 
            resources.ApplyResources(this.mSubjectStaticText, "mSubjectStaticText");
            this.mNotDlgTableLayout.SetColumnSpan(this.mSubjectStaticText, 2);
            this.mSubjectStaticText.Name = "mSubjectStaticText";
            // 
            // mSubjectLabelText
            // 
            resources.ApplyResources(this.mSubjectLabelText, "mSubjectLabelText");
            this.mSubjectLabelText.Name = "mSubjectLabelText";
            // 
            // mSenderText
            // 
            resources.ApplyResources(this.mSenderText, "mSenderText");
            this.mNotDlgTableLayout.SetColumnSpan(this.mSenderText, 2);
            this.mSenderText.Name = "mSenderText";
            // 
            // lblSenderLabel
            // 
            resources.ApplyResources(this.lblSenderLabel, "lblSenderLabel");
            this.lblSenderLabel.Name = "lblSenderLabel";
            // 
            // mDateSentText
            // 
            resources.ApplyResources(this.mDateSentText, "mDateSentText");
            this.mNotDlgTableLayout.SetColumnSpan(this.mDateSentText, 2);
            this.mDateSentText.Name = "mDateSentText";
            // 
            // lblDateSentLabel
            // 
            resources.ApplyResources(this.lblDateSentLabel, "lblDateSentLabel");
            this.lblDateSentLabel.Name = "lblDateSentLabel";
            // 
            // OK_button
            // 
            resources.ApplyResources(this.OK_button, "OK_button");
            this.OK_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_button.Name = "OK_button";
            this.OK_button.UseVisualStyleBackColor = true;
            this.OK_button.Click += new System.EventHandler(this.Dlg_button_click);
            // 
            // wBgWorker
            // 
            this.wBgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(wBgWorker_DoWork);
            this.wBgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.wBgWorker_RunWorkerCompleted);
            // 
            // ViewNotificationDlg
            // 
            this.AcceptButton = this.OK_button;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mNotDlgTableLayout);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewNotificationDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ViewNotificationDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewNotificationDlg_FormClosing);
            this.mNotDlgTableLayout.ResumeLayout(false);
            this.mNotDlgTableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Debug switches supplied by the caller; bWriteDebugOutput gates this form's worker
        /// logging.
        /// </summary>
        private ANB_DBG dbg_flags;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel mNotDlgTableLayout;    
        private Button OK_button;
        private Label lblDateSentLabel;         // Label - Date Sent
        private Label mDateSentText;            // Date sent
        private Label lblSenderLabel;           // Label - Sender
        private Label mSenderText;              // Notification sender
        private Label mSubjectStaticText;       // Notification subject text
        private Label mSubjectLabelText;        // Notification subject label
        private TextBox mNotificationContentText;        // Notification content
        private Label mNotContentLabelText;     // Notification content label
        /// <summary>
        /// Created in InitializeComponent, then replaced by the caller's worker in
        /// InitDialogControls.
        /// </summary>
        private BackgroundWorker wBgWorker;
    }
}
