/*
 * A modal dialog that shows a file name and takes a title. The caller sets Filename and
 * MusicTitle, shows the dialog, and on OK reads MusicTitle back. Enter and Escape act as the OK
 * and Cancel buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// Asks for the title a music file gets on the camera (at most 25 characters).
	/// </summary>
	public class MusicTitleEditDlg : Form
	{
		private Label labelFile;
		private TextBox textTitle;

		public MusicTitleEditDlg()
		{
			this.Text = StringTable.STR_TRACKNAME;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(320, 100);
			this.labelFile = new Label();
			this.labelFile.SetBounds(12, 8, 296, 20);
			this.textTitle = new TextBox();
			this.textTitle.SetBounds(12, 32, 296, 20);
			// MaxLength limits only what the user types, so a longer MusicTitle set from code
			// stays as it is.
			this.textTitle.MaxLength = 0x19;
			Button btnOK = new Button();
			btnOK.SetBounds(140, 66, 80, 23);
			btnOK.Text = StringTable.STR_OK;
			btnOK.DialogResult = DialogResult.OK;
			Button btnCancel = new Button();
			btnCancel.SetBounds(228, 66, 80, 23);
			btnCancel.Text = StringTable.STR_CANCEL;
			btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { this.labelFile, this.textTitle, btnOK, btnCancel });
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		public string Filename
		{
			// Write-only: the label only shows which file the title is for.
			set { this.labelFile.Text = value; }
		}

		public string MusicTitle
		{
			get { return this.textTitle.Text; }
			set { this.textTitle.Text = value; }
		}
	}
}
