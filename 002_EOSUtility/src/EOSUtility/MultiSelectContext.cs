using System;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// Asks what to do with a range of images picked in the list: Yes checks them, No unchecks
	/// them, Cancel leaves them. It closes (Cancel) when the camera shuts down.
	/// </summary>
	public class MultiSelectContext : Form
	{
		private CameraController cameraController;

		public MultiSelectContext()
		{
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.ClientSize = new Size(100, 87);
			string[] texts = { "\u2713", "\u2610", StringTable.STR_CANCEL };
			DialogResult[] results = { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
			for (int i = 0; i < 3; i++)
			{
				Button button = new Button();
				button.SetBounds(4, 4 + i * 27, 92, 23);
				button.Text = texts[i];
				button.DialogResult = results[i];
				this.Controls.Add(button);
			}
			this.CancelButton = (Button)this.Controls[2];
		}

		public void SetCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			if (cameraController != null)
			{
				cameraController.CameraModel.ShutDown += new EventHandler(this.shutDownEventHandler);
			}
		}

		private void shutDownEventHandler(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandler(this.shutDownEventHandler), sender, e);
				return;
			}
			this.DialogResult = DialogResult.Cancel;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (this.cameraController != null)
			{
				this.cameraController.CameraModel.ShutDown -= new EventHandler(this.shutDownEventHandler);
			}
			base.OnFormClosed(e);
		}
	}
}
