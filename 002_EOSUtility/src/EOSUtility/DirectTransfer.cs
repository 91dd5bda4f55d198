/*
 * Shows download progress for a camera transfer in a progress bar and a label. It subscribes to
 * three of the camera model's events, each of which may fire on a worker thread; every handler
 * re-posts itself to the UI thread with BeginInvoke before touching controls, and the completion
 * event closes the form.
 */
using System;
using System.Windows.Forms;

namespace EOSUtility
{
    public partial class DirectTransfer : Form
    {
		public DirectTransfer()
        {
            InitializeComponent();
        }

		int tick;
		public void setCameraController(CameraController cameraController)
		{
			cameraController.CameraModel.ProgressDT += this.updateProgress;
			cameraController.CameraModel.DownloadStartDT += this.updateFileName;
			cameraController.CameraModel.CompleteDT += this.completeEventHanlder;
        }

        private void updateProgress(object sender, ProgressEventArgs e)
        {
            if (this.InvokeRequired)
            {
				// Progress posts are throttled: one arriving less than 200 ms after the last
				// forwarded post is dropped, except 100 percent, which is always forwarded so the
				// bar ends full.
				int now = Environment.TickCount;
				if (e.PercentDone != 100 && now - tick < 200) return;
                ProgressEventHandler d = new ProgressEventHandler(updateProgress);
                this.BeginInvoke(d, new object[] { sender, e });
				// tick records the time of the last forwarded post; it is only updated here, never
				// on the UI-thread branch.
				tick = now;
                return;
            }

            this.progressBar1.Value = e.PercentDone;
			this.progressBar1.Refresh();
        }

        private void updateFileName(object sender, DownloadEventArgs e)
        {
            if (this.InvokeRequired)
            {
                DownloadEventHandler dc = new DownloadEventHandler(updateFileName);
                this.BeginInvoke(dc, new object[] { sender, e });
                return;
            }
            //リネーム表示
            label1.Text = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(e.ItemInfo.SourcePath)).Substring(0, 3) + "-" + System.IO.Path.GetFileNameWithoutExtension(e.ItemInfo.SourcePath).Substring(4, 4);
        }

		private void completeEventHanlder(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				EventHandler eh = new EventHandler(completeEventHanlder);
				this.BeginInvoke(eh, new object[] { sender, e });
				return;
			}

			if (this.Visible) this.Close();
		}
    }
}
