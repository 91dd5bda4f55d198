using System;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// Shows the upload of one music track to the camera: its title and how far it has come.
	/// Cancel asks the upload to stop at its next progress report; the owner disposes the dialog
	/// when the upload ends.
	/// </summary>
	public class UploadProgress : Form
	{
		private Label labelTitle;
		private ProgressBar progressBar;
		private volatile bool cancel;

		public UploadProgress()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(360, 96);
			this.labelTitle = new Label();
			this.labelTitle.SetBounds(12, 8, 336, 20);
			this.progressBar = new ProgressBar();
			this.progressBar.SetBounds(12, 32, 336, 20);
			Button btnCancel = new Button();
			btnCancel.SetBounds(268, 62, 80, 23);
			btnCancel.Text = StringTable.STR_CANCEL;
			btnCancel.Click += delegate { this.cancel = true; };
			this.Controls.AddRange(new Control[] { this.labelTitle, this.progressBar, btnCancel });
		}

		public string MusicTitle
		{
			set { this.labelTitle.Text = value; }
		}

		public int Percent
		{
			set { this.progressBar.Value = Math.Min(Math.Max(value, 0), 100); }
		}

		/// <summary>
		/// The upload's progress callback (on the camera thread): reports a cancel.
		/// </summary>
		public void ProgressCallback(int inPercent, IntPtr inContext, ref bool outCancel)
		{
			outCancel = this.cancel;
		}
	}
}
