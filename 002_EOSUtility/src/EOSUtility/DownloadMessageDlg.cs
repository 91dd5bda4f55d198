/*
 * A small modal prompt: its download button sets IsDownload and closes, while cancel or Escape
 * closes it with IsDownload left false. SetCameraController ties it to the camera model's ShutDown
 * event so that it closes itself, and OnFormClosed removes that handler again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility.CaptureViewControls
{
	/// <summary>
	/// 動画の取り込み確認：カメラのカードに PC へ取り込んでいない動画があることを知らせ、取り込むか
	/// （IsDownload）を聞く。 It closes by itself when the camera goes away.
	/// </summary>
	public class DownloadMessageDlg : Form
	{
		private CameraController cameraController;

		public DownloadMessageDlg()
		{
			this.Text = "EOS Utility";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(320, 110);
			Label label = new Label { Text = StringTable.MSG_STILL_NOT_DOWNLOADED_FILES, Location = new Point(12, 12), Size = new Size(296, 56) };
			Button download = new Button { Text = StringTable.STR_DOWNLOAD_IMAGES, Location = new Point(112, 76), Size = new Size(110, 23) };
			// IsDownload is set before Close, so a caller that reads it after the dialog returns
			// sees true only for this button.
			download.Click += delegate { IsDownload = true; Close(); };
			Button cancel = new Button { Text = StringTable.STR_CANCEL, Location = new Point(228, 76), Size = new Size(80, 23) };
			cancel.Click += delegate { Close(); };
			this.Controls.AddRange(new Control[] { label, download, cancel });
			this.CancelButton = cancel;
		}

		/// <summary>取り込むが選ばれて閉じたとき true</summary>
		public bool IsDownload { get; private set; }

		public void SetCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			cameraController.CameraModel.ShutDown += new EventHandler(cameraShutDown);
		}

		private void cameraShutDown(object sender, EventArgs e)
		{
			// ShutDown may be raised off the UI thread, so the handler reposts itself to the
			// form's thread before calling Close.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandler(cameraShutDown), sender, e);
				return;
			}
			Close();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (cameraController != null)
				cameraController.CameraModel.ShutDown -= new EventHandler(cameraShutDown);
			base.OnFormClosed(e);
		}
	}
}
