/*
 * A fixed dialog for the camera's date and time. The picker is bounded by the camera model's
 * MinDate and MaxDate and starts at the model's DateTime. OK copies the picked value field by
 * field into an EdsTime and sends it as the DateTime property through setproperty. Both buttons
 * close the dialog through their DialogResult; Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// Sets the camera's date and time: it opens on the camera's time and writes the chosen one
	/// when OK is pressed.
	/// </summary>
	public class DateTimeSettingDlg : Form
	{
		private CameraController cameraController;
		private DateTimePicker picker = new DateTimePicker();
		private Button buttonOK = new Button();
		private Button buttonCancel = new Button();

		public DateTimeSettingDlg(CameraController cameraController)
		{
			this.cameraController = cameraController;
			this.Text = StringTable.STR_DATETIME;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(260, 80);

			CameraModel model = cameraController.CameraModel;
			picker.Format = DateTimePickerFormat.Custom;
			// Shows seconds as well, because all six fields, seconds included, are written back.
			picker.CustomFormat = "yyyy/MM/dd HH:mm:ss";
			picker.MinDate = model.MinDate;
			picker.MaxDate = model.MaxDate;
			picker.Location = new Point(12, 12);
			picker.Size = new Size(236, 20);
			EDSDK.EdsTime time = model.DateTime;
			// The DateTime constructor throws when a field is out of range, for example a month or
			// day of zero.
			try
			{
				picker.Value = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
			}
			catch (ArgumentOutOfRangeException)
			{
				// A time the camera can't have (not set yet) leaves this computer's time.
			}

			buttonOK.Text = StringTable.STR_OK;
			buttonOK.Location = new Point(92, 46);
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.Text = StringTable.STR_CANCEL;
			buttonCancel.Location = new Point(173, 46);
			buttonCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = buttonOK;
			this.CancelButton = buttonCancel;
			this.Controls.AddRange(new Control[] { picker, buttonOK, buttonCancel });
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			DateTime value = picker.Value;
			EDSDK.EdsTime time = new EDSDK.EdsTime
			{
				Year = value.Year, Month = value.Month, Day = value.Day,
				Hour = value.Hour, Minute = value.Minute, Second = value.Second
			};
			// The size passed with the property is the marshalled size of EdsTime.
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(
				EDSDK.PropID_DateTime, 0, Marshal.SizeOf(typeof(EDSDK.EdsTime)), time));
		}
	}
}
