/*
 * Lets the user edit the caption a wireless file transmitter attaches to sent pictures. The box is
 * filled from the camera model's special property "TransferCaption". On OK the new text goes back
 * through the camera controller as a "SetSpecialProperty" action. Cancel leaves the camera
 * untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// Edits the caption a wireless file transmitter on the camera adds to the pictures it sends.
	/// The camera model keeps it under its special property "TransferCaption"; OK writes it.
	/// </summary>
	public class WFTCaptionDlg : Form
	{
		private const string TransferCaption = "TransferCaption";

		private CameraController cameraController;
		private TextBox textBox = new TextBox();
		private Button buttonOK = new Button();
		private Button buttonCancel = new Button();

		public WFTCaptionDlg(CameraController cameraController)
		{
			this.cameraController = cameraController;
			this.Text = StringTable.STR_TRANSFER_CAPTION;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(260, 80);

			textBox.Location = new Point(12, 12);
			textBox.Size = new Size(236, 20);
			// If the property is missing or not a string, the box starts empty.
			textBox.Text = cameraController.CameraModel.SpecialProperty(TransferCaption) as string ?? string.Empty;
			buttonOK.Text = StringTable.STR_OK;
			buttonOK.Location = new Point(92, 46);
			// With DialogResult set, the form closes after buttonOK_Click runs, so the write
			// happens before the dialog returns.
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.Text = StringTable.STR_CANCEL;
			buttonCancel.Location = new Point(173, 46);
			buttonCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = buttonOK;
			this.CancelButton = buttonCancel;
			this.Controls.AddRange(new Control[] { textBox, buttonOK, buttonCancel });
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			string caption = textBox.Text;
			// The size passed is the length of the bytes EDSDK.ToBytes makes from the caption, not
			// its character count.
			cameraController.actionPerformed("SetSpecialProperty", new SpecialPropertyChangedEventArgs(
				TransferCaption, EDSDK.ToBytes(caption).Length, caption));
		}
	}
}
