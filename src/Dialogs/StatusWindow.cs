/*
 * Shows a status form with a single label whose text callers replace through SetStatusText. Layout
 * and default text come from the form's resources, and it has no control box or taskbar entry.
 * Right-to-left layout follows the current UI culture, and translation is applied in the
 * constructor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;

using ANB_CaseManagement;
using ANB_CaseManagement.Properties;

namespace ANB_CaseManagement.Dialogs
{
    public class StatusWindow : System.Windows.Forms.Form
    {
        public StatusWindow()
        {
            InitializeComponent();
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.RightToLeftLayout = true;
            }
            Localizer.TranslateForm(this);
        }

        /// <summary>
        /// This sets a control property, so it must be called on the thread that created the form.
        /// </summary>
        public void SetStatusText(string sStatusText)
        {
            this.lblStatusText.Text = sStatusText;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusWindow));
            this.lblStatusText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStatusText
            // 
            resources.ApplyResources(this.lblStatusText, "lblStatusText");
            this.lblStatusText.Name = "lblStatusText";
            // 
            // StatusWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblStatusText);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatusWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblStatusText;
        private System.ComponentModel.IContainer components;
    }
}
