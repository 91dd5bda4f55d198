using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// Downloads a list of the camera's items into the save folder: the camera thread writes each
	/// one to a temporary file there (DownloadObjectListCommand), and each file is then moved to
	/// the folder and name the settings give (RenameCountroller). Shows the count and the
	/// progress; Cancel stops after the current shot. The dialog closes when the list is done.
	/// </summary>
	public class DownloadProgress : Form
	{
		private CameraController controller;
		private List<ObjectItemInfo> downloadList = new List<ObjectItemInfo>();
		private ObjectItemInfoListArgs itemListArgs;
		private RenameCountroller renameController;
		private Label labelCount;
		private ProgressBar progressBar;
		private int count;
		private bool cancel;

		/// <summary>
		/// Each file at its place, for the linked application (App hands it on).
		/// </summary>
		public static event DownloadEventHandler Downloaded;

		public DownloadProgress()
		{
			this.Text = StringTable.STR_DOWNLOAD_IMAGES;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(360, 96);
			this.labelCount = new Label();
			this.labelCount.SetBounds(12, 8, 336, 20);
			this.progressBar = new ProgressBar();
			this.progressBar.SetBounds(12, 32, 336, 20);
			Button btnCancel = new Button();
			btnCancel.SetBounds(268, 62, 80, 23);
			btnCancel.Text = StringTable.STR_CANCEL;
			btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.Controls.AddRange(new Control[] { this.labelCount, this.progressBar, btnCancel });
		}

		public List<ObjectItemInfo> DownloadList
		{
			set { this.downloadList = value; }
		}

		public CameraController CameraController
		{
			set { this.controller = value; }
		}

		public ObjectItemInfoListArgs ItemListArgs
		{
			set { this.itemListArgs = value; }
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			CameraModel model = this.controller.CameraModel;
			model.DownloadStartObjectList += new DownloadEventHandler(this.downloadStart);
			model.ProgressObjectList += new ProgressEventHandler(this.progress);
			model.DownloadCompleteObjectList += new DownloadEventHandler(this.downloadComplete);
			model.DownloadFinishObjectList += new EventHandler(this.downloadFinish);
			model.ShutDown += new EventHandler(this.shutDown);
			model.SaveFolder = AppSettings.Default.SaveFolder;
			this.renameController = new RenameCountroller();
			this.updateCount();
			DownloadObjectListCommand.Cancel = false;
			this.controller.actionPerformed(new DownloadObjectListCommand(model, this.itemListArgs));
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			CameraModel model = this.controller.CameraModel;
			model.DownloadStartObjectList -= new DownloadEventHandler(this.downloadStart);
			model.ProgressObjectList -= new ProgressEventHandler(this.progress);
			model.DownloadCompleteObjectList -= new DownloadEventHandler(this.downloadComplete);
			model.DownloadFinishObjectList -= new EventHandler(this.downloadFinish);
			model.ShutDown -= new EventHandler(this.shutDown);
			base.OnFormClosed(e);
		}

		private void updateCount()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(this.updateCount));
				return;
			}
			this.labelCount.Text = this.count + " / " + this.downloadList.Count + " " + StringTable.STR_DL_PROGRESSCOUNT;
		}

		private void downloadStart(object sender, DownloadEventArgs e)
		{
			this.count++;
			this.updateCount();
		}

		private void progress(object sender, ProgressEventArgs e)
		{
			this.BeginInvoke(new MethodInvoker(delegate { this.progressBar.Value = Math.Min(Math.Max(e.PercentDone, 0), 100); }));
		}

		/// <summary>
		/// Runs on the camera thread: the temporary file goes to its place before the next item is
		/// downloaded. A save folder that is gone or full stops the download.
		/// </summary>
		private void downloadComplete(object sender, DownloadEventArgs e)
		{
			bool subFolder = this.itemListArgs.DownloadSource == DownloadEventArgs.DownloadSource.CaptureMovie
				? AppSettings.Default.SubFolderCapture : AppSettings.Default.SubFolderDownload;
			try
			{
				string path = this.renameController.Execute(e.ItemInfo, subFolder);
				if (path.Length != 0)
				{
					e.ItemInfo.DownloadPath = path;
					if (Downloaded != null)
					{
						Downloaded(this, new DownloadEventArgs(path, e.ItemInfo, this.itemListArgs.DownloadSource));
					}
				}
			}
			catch (IOException)
			{
				this.cancel = true;
				DownloadObjectListCommand.Cancel = true;
				this.BeginInvoke(new MethodInvoker(delegate { MessageBox.Show(this, StringTable.MSG_DISK_FULL.Replace("\\n", "\n"), "EOS Utility"); }));
			}
			e.Cancel = this.cancel;
		}

		private void downloadFinish(object sender, EventArgs e)
		{
			this.BeginInvoke(new MethodInvoker(delegate { this.DialogResult = this.cancel ? DialogResult.Cancel : DialogResult.OK; }));
		}

		private void shutDown(object sender, EventArgs e)
		{
			this.cancel = true;
			this.BeginInvoke(new MethodInvoker(delegate
			{
				MessageBox.Show(this, StringTable.MSG_SHUTDOWN_WHILE_DOWNLOADING.Replace("\\n", "\n"), "EOS Utility");
				this.DialogResult = DialogResult.Cancel;
			}));
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.cancel = true;
			DownloadObjectListCommand.Cancel = true;
		}
	}
}
