namespace ANB_CaseManagement.Dialogs
{
	partial class AddChartOrDocumentDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddChartOrDocumentDialog));
			this.radioAddCurrentChart = new System.Windows.Forms.RadioButton();
			this.radioAddSavedChart = new System.Windows.Forms.RadioButton();
			this.textBoxDocumentPath = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// radioAddCurrentChart
			// 
			resources.ApplyResources(this.radioAddCurrentChart, "radioAddCurrentChart");
			this.radioAddCurrentChart.Name = "radioAddCurrentChart";
			this.radioAddCurrentChart.TabStop = true;
			this.radioAddCurrentChart.UseVisualStyleBackColor = true;
			this.radioAddCurrentChart.CheckedChanged += new System.EventHandler(this.radioAddCurrentChart_CheckedChanged);
			// 
			// radioAddSavedChart
			// 
			resources.ApplyResources(this.radioAddSavedChart, "radioAddSavedChart");
			this.radioAddSavedChart.Name = "radioAddSavedChart";
			this.radioAddSavedChart.TabStop = true;
			this.radioAddSavedChart.UseVisualStyleBackColor = true;
			this.radioAddSavedChart.CheckedChanged += new System.EventHandler(this.radioAddSavedChart_CheckedChanged);
			// 
			// textBoxDocumentPath
			// 
			resources.ApplyResources(this.textBoxDocumentPath, "textBoxDocumentPath");
			this.textBoxDocumentPath.Name = "textBoxDocumentPath";
			this.textBoxDocumentPath.TextChanged += new System.EventHandler(this.textBoxDocumentPath_TextChanged);
			// 
			// buttonBrowse
			// 
			resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// AddChartOrDocumentDialog
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.textBoxDocumentPath);
			this.Controls.Add(this.radioAddSavedChart);
			this.Controls.Add(this.radioAddCurrentChart);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddChartOrDocumentDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.AddChartOrDocumentDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.RadioButton radioAddCurrentChart;
		private System.Windows.Forms.RadioButton radioAddSavedChart;
		private System.Windows.Forms.TextBox textBoxDocumentPath;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
	}
}
