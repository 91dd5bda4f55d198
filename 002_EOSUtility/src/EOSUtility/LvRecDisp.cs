using System;
using System.Drawing;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// 動画の記録時間：記録中だけ、記録を始めてからの時間を示す。
	/// </summary>
	class LvRecDisp : Label
	{
		private Timer timer = new Timer();
		private DateTime start;

		public LvRecDisp()
		{
			ForeColor = Color.Red;
			Visible = false;
			timer.Interval = 1000;
			timer.Tick += delegate { Text = "REC " + (DateTime.Now - start).ToString(@"hh\:mm\:ss"); };
		}

		public void setCameraController(CameraController cameraController)
		{
			cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
		}

		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyID != PropertyID.Record)
				return;
			// Hidden until a recording starts, the label has no window of its own: its parent
			// answers for the window's thread (the timer ticks only there).
			if (Parent.InvokeRequired)
			{
				Parent.BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
				return;
			}
			bool recording = (uint)e.Data == EDSDK.RecordStart;
			if (recording && !timer.Enabled)
			{
				start = DateTime.Now;
				Text = "REC 00:00:00";
			}
			timer.Enabled = Visible = recording;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
