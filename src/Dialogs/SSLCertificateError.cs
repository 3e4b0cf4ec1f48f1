/*
 * Shows a warning dialog when a server's security certificate cannot be validated, displaying the
 * server name and offering Yes, No and View Certificate. The constructor copies the incoming
 * certificate into the X509Certificate2 field, which the view button passes to the standard
 * certificate viewer and then, by serial number, to ANB_CaseManagementMain.ConfirmSSLCertificate.
 * The caller reads the form's DialogResult: Yes comes from the Yes button or from a confirmation
 * after viewing, and No comes from the No button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

using System.Globalization;
using System.Resources;
using System.Threading;

using ANB_CaseManagement;
using ANB_CaseManagement.Properties;

using i2.Notebook;
using i2.Notebook.Internal;
using i2.Notebook.Internal.RepositorySupport;
using i2.Notebook.Repository;
using i2.Notebook.Web;
using i2.Notebook.Web.Server;
using i2.Notebook.Web.Server.Configuration;


namespace ANB_CaseManagement.Dialogs
{
    public class SSLCertificateError : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The title is the translated dialog name followed by a space and the server name.
        /// Right-to-left layout is chosen from the current UI culture before TranslateForm runs.
        /// </summary>
        public SSLCertificateError(string sServerName, X509Certificate cert)
        {
            InitializeComponent();
            this.CenterToParent();
            this.iconAlert.Image = SystemIcons.Warning.ToBitmap();
            this.Text = Localizer.TranslateString(Resources.dialogSSLCertificateError) + " " + sServerName;
            this.labelServerName.Text = sServerName;
            // X509Certificate2UI.DisplayCertificate accepts only X509Certificate2, so the plain
            // certificate is wrapped once here.
            this.cert2 = new System.Security.Cryptography.X509Certificates.X509Certificate2(cert);
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.RightToLeftLayout = true;
            }
            Localizer.TranslateForm(this);
        }

        private X509Certificate2 cert2;
        /// <summary>
        /// DisplayCertificate blocks until the viewer is closed. If ConfirmSSLCertificate then
        /// returns false, DialogResult is left unchanged and the dialog stays open.
        /// </summary>
        private void buttonViewCertificate_Click(object sender, EventArgs e)
        {
            X509Certificate2UI.DisplayCertificate(this.cert2);
            if (ANB_CaseManagementMain.ConfirmSSLCertificate(this.cert2.SerialNumber))
            {
                // Setting DialogResult on a modally shown form closes it.
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
        }

        private void buttonYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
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
            this.buttonYes = new System.Windows.Forms.Button();
            this.buttonNo = new System.Windows.Forms.Button();
            this.buttonViewCertificate = new System.Windows.Forms.Button();
            this.labelValidate = new System.Windows.Forms.Label();
            this.labelProceed = new System.Windows.Forms.Label();
            this.labelServerName = new System.Windows.Forms.Label();
            this.iconAlert = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.iconAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonYes
            // 
            this.buttonYes.Location = new System.Drawing.Point(77, 158);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new System.Drawing.Size(75, 23);
            this.buttonYes.TabIndex = 1;
            this.buttonYes.Text = "Yes";
            this.buttonYes.UseVisualStyleBackColor = true;
            this.buttonYes.Click += new System.EventHandler(this.buttonYes_Click);
            // 
            // buttonNo
            // 
            this.buttonNo.Location = new System.Drawing.Point(177, 158);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(75, 23);
            this.buttonNo.TabIndex = 2;
            this.buttonNo.Text = "No";
            this.buttonNo.UseVisualStyleBackColor = true;
            this.buttonNo.Click += new System.EventHandler(this.buttonNo_Click);
            // 
            // buttonViewCertificate
            // 
            this.buttonViewCertificate.Location = new System.Drawing.Point(275, 158);
            this.buttonViewCertificate.Name = "buttonViewCertificate";
            this.buttonViewCertificate.Size = new System.Drawing.Size(140, 23);
            this.buttonViewCertificate.TabIndex = 3;
            this.buttonViewCertificate.Text = "&View Certificate";
            this.buttonViewCertificate.UseVisualStyleBackColor = true;
            this.buttonViewCertificate.Click += new System.EventHandler(this.buttonViewCertificate_Click);
            // 
            // labelValidate
            // 
            this.labelValidate.AutoSize = true;
            this.labelValidate.Location = new System.Drawing.Point(77, 33);
            this.labelValidate.Name = "labelValidate";
            this.labelValidate.Size = new System.Drawing.Size(289, 17);
            this.labelValidate.TabIndex = 4;
            this.labelValidate.Text = "Unable to validate the security certificate for:";
            // 
            // labelProceed
            // 
            this.labelProceed.AutoSize = true;
            this.labelProceed.Location = new System.Drawing.Point(77, 101);
            this.labelProceed.Name = "labelProceed";
            this.labelProceed.Size = new System.Drawing.Size(231, 17);
            this.labelProceed.TabIndex = 5;
            this.labelProceed.Text = "Would you like to proceed anyway?";
            // 
            // labelServerName
            // 
            this.labelServerName.AutoSize = true;
            this.labelServerName.Location = new System.Drawing.Point(111, 69);
            this.labelServerName.Name = "labelServerName";
            this.labelServerName.Size = new System.Drawing.Size(113, 17);
            this.labelServerName.TabIndex = 6;
            this.labelServerName.Text = "servername.com";
            // 
            // iconAlert
            // 
            this.iconAlert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.iconAlert.Location = new System.Drawing.Point(26, 33);
            this.iconAlert.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.iconAlert.Name = "iconAlert";
            this.iconAlert.Size = new System.Drawing.Size(32, 32);
            this.iconAlert.TabIndex = 7;
            this.iconAlert.TabStop = false;
            // 
            // SSLCertificateError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 204);
            this.Controls.Add(this.iconAlert);
            this.Controls.Add(this.labelServerName);
            this.Controls.Add(this.labelProceed);
            this.Controls.Add(this.labelValidate);
            this.Controls.Add(this.buttonViewCertificate);
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.buttonYes);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SSLCertificateError";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SSLCertificateError";
            ((System.ComponentModel.ISupportInitialize)(this.iconAlert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Private Declarations

        private System.Windows.Forms.Button buttonYes;
        private System.Windows.Forms.Button buttonNo;
        private System.Windows.Forms.Button buttonViewCertificate;
        private System.Windows.Forms.Label labelValidate;
        private System.Windows.Forms.Label labelProceed;
        private System.Windows.Forms.Label labelServerName;
        private System.Windows.Forms.PictureBox iconAlert;

        #endregion
    }
}
