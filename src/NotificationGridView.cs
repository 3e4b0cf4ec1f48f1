/*
 * Provides a DataGridView that catches exceptions raised while painting, logs them and requests a
 * fresh repaint instead of letting them escape OnPaint. A notification grid is built on it with
 * three columns: a priority icon, a message and a dismiss icon.
 */
using System;
using System.Windows.Forms;

namespace ANB_CaseManagement
{
	public class SafeDataGridView : DataGridView
	{
		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				// Any exception from the base paint is caught; Invalidate queues another paint of
				// the whole control.
				base.OnPaint(e);
			}
			catch (Exception)
			{
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "DataGridView paint event exception (Big Red X prevented).");
				this.Invalidate();
			}
		}
	}

	/// <summary>
	/// Summary description for NotificationGridView.
	/// </summary>
	public class NotificationGridView : SafeDataGridView
	{
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		/// <summary>
		/// Matches the three columns added in InitializeComponent.
		/// </summary>
		public const int kGridColumns = 3;

		private System.Windows.Forms.DataGridViewImageColumn priorityIcon;
		private System.Windows.Forms.DataGridViewTextBoxColumn Msg;
		private System.Windows.Forms.DataGridViewImageColumn Dismiss;

		public NotificationGridView()
		{
			this.Width = 360;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Only this constructor replaces the designer header text with localized strings.
			priorityIcon.HeaderText = Localizer.TranslateString(Properties.Resources.lblPriorityIconHeader);
			Msg.HeaderText = Localizer.TranslateString(Properties.Resources.lblMsgHeader);
			Dismiss.HeaderText = Localizer.TranslateString(Properties.Resources.lblDismissHeader);
		}

		public NotificationGridView(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			priorityIcon = new DataGridViewImageColumn();
			Msg = new DataGridViewTextBoxColumn();
			Dismiss = new DataGridViewImageColumn();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			// 
			// NotificationGridView
			// 
			this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { priorityIcon, Msg, Dismiss });
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "NotificationGridView";
			this.Size = new System.Drawing.Size(240, 150);
			this.TabIndex = 0;
			// 
			// priorityIcon
			// 
			priorityIcon.Frozen = true;
			priorityIcon.HeaderText = "Priority";
			priorityIcon.Name = "priorityIcon";
			priorityIcon.Visible = false;
			// 
			// Msg
			// 
			Msg.HeaderText = "Message";
			Msg.Name = "Msg";
			Msg.Visible = false;
			// 
			// Dismiss
			// 
			Dismiss.Frozen = true;
			Dismiss.HeaderText = "Dismiss";
			Dismiss.Name = "Dismiss";
			Dismiss.Visible = false;
			((System.ComponentModel.ISupportInitialize)this).EndInit();

		}

	}
}
