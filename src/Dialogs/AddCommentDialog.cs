using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ANB_CaseManagement.Dialogs
{
	/// <summary>
	/// Asks for the text of a new work item comment. The form lays itself out in code.
	/// </summary>
	public class AddCommentDialog : System.Windows.Forms.Form
	{
		private TextBox mCommentEditText;
		private Button mOKButton;
		private Button mCancelButton;

		public AddCommentDialog()
		{
			this.Text = "Add Comment";
			this.ClientSize = new Size(360, 200);
			this.MinimumSize = new Size(240, 160);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;

			mCommentEditText = new TextBox();
			mCommentEditText.Name = "mCommentEditText";
			mCommentEditText.Multiline = true;
			mCommentEditText.ScrollBars = ScrollBars.Vertical;
			mCommentEditText.Location = new Point(12, 12);
			mCommentEditText.Size = new Size(336, 140);
			mCommentEditText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			mOKButton = new Button();
			mOKButton.Name = "mOKButton";
			mOKButton.Text = "OK";
			mOKButton.DialogResult = DialogResult.OK;
			mOKButton.Location = new Point(192, 165);
			mOKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			mCancelButton = new Button();
			mCancelButton.Name = "mCancelButton";
			mCancelButton.Text = Properties.Resources.dlgCancelButton;
			mCancelButton.DialogResult = DialogResult.Cancel;
			mCancelButton.Location = new Point(273, 165);
			mCancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			this.Controls.Add(mCommentEditText);
			this.Controls.Add(mOKButton);
			this.Controls.Add(mCancelButton);
			// Enter starts a new line in the comment; only Esc is a shortcut.
			this.CancelButton = mCancelButton;

			if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				this.RightToLeft = RightToLeft.Yes;
				this.RightToLeftLayout = true;
			}

			Localizer.TranslateForm(this);
		}

		/// <summary>
		/// Returns the comment and its length; 0 means an empty comment.
		/// </summary>
		public int GetCommentText(out string sComment)
		{
			sComment = mCommentEditText.Text;
			return sComment.Length;
		}
	}
}
