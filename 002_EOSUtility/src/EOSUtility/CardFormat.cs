/*
 * Adds a format button and a back button to the card page. After the user confirms, the format
 * button sends a FormatCommand for each card the camera model lists, each with formatted as its
 * callback, and then asks again for the volume information. formatted shows the finished message
 * when the result's state is zero and the failure message otherwise, then raises BackToMenu as the
 * back button does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// 設定メニューのカード初期化のページ（CardInit の上に初期化とメニューに戻るボタン）。 After a
	/// confirmation every card of the camera is formatted; the result is told and the page goes back
	/// to the menu.
	/// </summary>
	public class CardFormat : CardInit
	{
		public event EventHandler BackToMenu;

		private CameraController cameraController;
		private Button buttonFormat = new Button();
		private Button buttonReturn = new Button();

		public CardFormat()
		{
			buttonFormat.Text = StringTable.STR_FORMAT_CARD;
			buttonFormat.BackColor = SystemColors.Control;
			buttonFormat.Location = new Point(120, 10);
			buttonFormat.Size = new Size(110, 23);
			buttonFormat.Click += new EventHandler(buttonFormat_Click);
			buttonReturn.Text = StringTable.STR_CANCEL;
			buttonReturn.BackColor = SystemColors.Control;
			buttonReturn.Location = new Point(120, 40);
			buttonReturn.Size = new Size(110, 23);
			buttonReturn.Click += new EventHandler(buttonReturn_Click);
			this.Controls.AddRange(new Control[] { buttonFormat, buttonReturn });
		}

		public void SetCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			// Also hands the controller to the base page.
			setCameraController(cameraController);
		}

		private void buttonFormat_Click(object sender, EventArgs e)
		{
			// Does nothing until a controller has been set through SetCameraController, or when
			// the user does not answer OK.
			if (cameraController == null || MessageBox.Show(this, StringTable.MSG_WILL_FORMAT, StringTable.STR_FORMAT_CARD, MessageBoxButtons.OKCancel) != DialogResult.OK)
				return;
			foreach (EDSDK.EdsVolumeInfo volume in cameraController.CameraModel.VolumeInfo)
				cameraController.actionPerformed(new FormatCommand(cameraController.CameraModel, new ObjectEventArgs(IntPtr.Zero, volume.szVolumeLabel)), new AsyncCallback(formatted));
			cameraController.actionPerformed("getVolumeInfo");
		}

		private void formatted(IAsyncResult result)
		{
			// The callback can come on another thread, so it is posted to the UI thread before the
			// message box is shown.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new AsyncCallback(formatted), result);
				return;
			}
			MessageBox.Show(this, Convert.ToUInt32(result.AsyncState) == 0 ? StringTable.MSG_FINISH_FORMAT : StringTable.MSG_UNABLE_FORMAT, StringTable.STR_FORMAT_CARD);
			buttonReturn_Click(this, EventArgs.Empty);
		}

		private void buttonReturn_Click(object sender, EventArgs e)
		{
			if (BackToMenu != null)
				BackToMenu(this, EventArgs.Empty);
		}
	}
}
