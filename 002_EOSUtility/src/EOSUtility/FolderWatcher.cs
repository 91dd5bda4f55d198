/*
 * Lets the user choose a folder to watch, checks it against the save folder, and runs a
 * FolderWatcherService on it. Detected files are marshalled to the UI thread and queued; timer1
 * drains the queue in sorted order, raising Detect for each file (and first for a matching THM
 * file for some movies). A handler that cancels, or a missing THM, stops watching. queueFiles
 * doubles as the running flag: it is non-null only between Start and Stop, and detections that
 * arrive while it is null are dropped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using EDSDKLib;


namespace EOSUtility
{
	public partial class FolderWatcher : Form
	{
		/// <summary>
		/// Raised once per file to transfer; a handler setting Cancel makes the timer stop the
		/// whole watch.
		/// </summary>
		public event DownloadEventHandler Detect;

		//Applicationからのフォルダ監視ウィンドウ起動/終了処理実行要求
		public static event EventHandler StartWatcher;

		private List<string> queueFiles;

		public FolderWatcher()
		{
			this.InitializeComponent();

			try
			{
				// Binds the checkbox and folder text to the user settings; the empty catch lets
				// the form open even if binding fails.
				this.checkSubFolder.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::EOSUtility.Properties.Settings.Default, "WatchSubFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
				this.textBoxFolderNameToWatch.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::EOSUtility.Properties.Settings.Default, "WatchFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
				this.checkSubFolder.Checked = global::EOSUtility.Properties.Settings.Default.WatchSubFolder;
				this.textBoxFolderNameToWatch.Text = global::EOSUtility.Properties.Settings.Default.WatchFolder;
			}
			catch { }

			watcher = new FolderWatcherService();
			// Only files with these extensions are reported by the service.
			watcher.TargetExtensions = new string[] { ".JPG", ".CR2", ".WAV", ".MOV" };
			watcher.Detected += FileDetected;
		}

		private void FolderWatcher_Load(Object sender, System.EventArgs e)
		{
			// Called directly once so that saveFolder and the sample display are filled before
			// FolderWatcher_Shown runs folderCheck; the subscription then refreshes both whenever
			// settings are saved.
			appSettingSavingEventHandler(this, new System.ComponentModel.CancelEventArgs());
			AppSettings.Default.SettingsSaving += appSettingSavingEventHandler;

			// A remembered watch folder that no longer exists is cleared, which makes buttonEnable
			// disable Start.
			if (!Directory.Exists(textBoxFolderNameToWatch.Text)) textBoxFolderNameToWatch.Text = string.Empty;

			if (StartWatcher != null)
			{
				//メインウィンドウに起動を通知してカメラ認識等の後処理を発動
				StartWatcher(this, EventArgs.Empty);
			}

			buttonEnable();
		}

		private void run()
		{
			if (StartWatcher != null)
			{
				//メインウィンドウに起動を通知してカメラ認識等の後処理を発動
				StartWatcher(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Caches the current save folder and redraws the sample destination paths; the cancel
		/// argument is never set, so saving is never blocked.
		/// </summary>
		void appSettingSavingEventHandler(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			saveFolder = AppSettings.Default.SaveFolder;

			//サンプルパスの表示
			folderDisplayPanel1.Clear();
			folderDisplayPanel1.AddRange(RenameCountroller.GetNowFolderSample(AppSettings.Default.SubFolderFolderWatcher));
			folderDisplayPanel1.Invalidate();
		}

		/// <summary>
		/// Does nothing until AppSettingDlg has been assigned; IsFolderWatcher is true only while
		/// the modal dialog is open. Afterwards the watch folder is checked again, because saving
		/// may have changed saveFolder.
		/// </summary>
		void buttonSaveFolder_Click(Object sender, EventArgs e)
		{
			if (null != appSetting)
			{
				appSetting.TabPage = ApplicationSettings.Page.SaveFolder;
				appSetting.IsFolderWatcher = true;
				appSetting.ShowDialog();
				appSetting.IsFolderWatcher = false;
				folderCheck();
			}
		}

		void button1_Click(Object sender, EventArgs e)
		{
			CustomControl.FolderBrowser browser = new CustomControl.FolderBrowser();

			// The save folder, with a trailing "*", is added to the browser's DisablePaths.
			browser.DisablePaths.Add(saveFolder + "*");

			if (textBoxFolderNameToWatch.Text != string.Empty)
				browser.SelectedPath = textBoxFolderNameToWatch.Text;
			else
				browser.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

			if (browser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				textBoxFolderNameToWatch.Text = browser.SelectedPath;
				folderCheck();
			}
			browser.Dispose();

			buttonEnable();
		}

		/// <summary>
		/// A backslash is appended to paths longer than three characters so only whole folder names
		/// match: "C:\AB" becomes "C:\AB\", which does not start with "C:\A\". A three-character
		/// drive root such as "C:\" already ends in one. An empty inc matches every path, since
		/// IndexOf of an empty string returns 0.
		/// </summary>
		private Boolean folderIncluded(String path, String inc)
		{
			if (3 < path.Length) path += "\\";
			if (3 < inc.Length) inc += "\\";
			return path.IndexOf(inc) == 0;
		}
		/// <summary>
		/// Rejects a watch folder inside the save folder, or, when subfolders are watched, one that
		/// contains the save folder. An empty folder is always accepted and unchecks subfolders. On
		/// rejection it shows a message, clears the folder and refreshes the buttons.
		/// </summary>
		private Boolean folderCheck()
		{
			Boolean result = true;
			if (folderIncluded(textBoxFolderNameToWatch.Text, saveFolder)) result = false;
			if (checkSubFolder.Checked && folderIncluded(saveFolder, textBoxFolderNameToWatch.Text)) result = false;

			if (textBoxFolderNameToWatch.Text == string.Empty)
			{
				result = true;
				checkSubFolder.Checked = false;
			}

			if (!result)
			{
				MessageBox.Show(this, StringTable.MSG_FW_INVALID_FOLDER, "EOS Utility");
				textBoxFolderNameToWatch.Text = string.Empty;
				buttonEnable();
			}
			return result;
		}

		/// <summary>
		/// With no folder everything is disabled; otherwise Start and the checkbox are enabled only
		/// while idle, and Stop only while watching.
		/// </summary>
		void buttonEnable()
		{
			if (textBoxFolderNameToWatch.TextLength == 0)
			{
				checkSubFolder.Enabled = false;
				checkSubFolder.Checked = false;

				bitmapButtonStart.Enabled =
				bitmapButtonStop.Enabled = false;
			}
			else
			{
				checkSubFolder.Enabled = !watcher.IsWorking;

				bitmapButtonStart.Enabled = !watcher.IsWorking;
				bitmapButtonStop.Enabled = watcher.IsWorking;
			}
		}


		void bitmapButtonStart_Click(Object sender, EventArgs e)
		{
			// The folder is checked again here because it may have been deleted since it was
			// chosen.
			if (!System.IO.Directory.Exists(textBoxFolderNameToWatch.Text))
			{
				textBoxFolderNameToWatch.Text = string.Empty;
				buttonEnable();
				return;
			}

			if (!folderCheck()) return;

			// A trailing "*" on the published path marks that subfolders are included.
			DppInterface.folderWatcherPath = (this.checkSubFolder.Checked == true) ? textBoxFolderNameToWatch.Text + "*" : textBoxFolderNameToWatch.Text;
			// A fresh list lets FileDetected start accepting files.
			queueFiles = new List<string>();

			watcher.IncludeSubdirectories = checkSubFolder.Checked;
			watcher.Start(textBoxFolderNameToWatch.Text);

			bitmapButtonStart.Checked = true;
			bitmapButtonStop.Checked = false;

			buttonEnable();

			buttonWatchFolder.Enabled = false;
			buttonSaveFolder.Enabled = false;
			button3.Enabled = false;
		}

		void bitmapButtonStop_Click(Object sender, EventArgs e)
		{
			// The timer is disabled first so no tick runs while queueFiles is being set to null.
			timer1.Enabled = false;
			DppInterface.folderWatcherPath = string.Empty;
			watcher.Stop();

			this.bitmapButtonStart.Checked = false;
			this.bitmapButtonStop.Checked = true;

			this.buttonEnable();

			this.buttonWatchFolder.Enabled = true;
			this.buttonSaveFolder.Enabled = true;
			this.button3.Enabled = true;

			// Setting queueFiles to null drops pending files and makes FileDetected ignore later
			// reports.
			queueFiles = null;
		}

		public ApplicationSettings AppSettingDlg
		{
			set { this.appSetting = value; }
		}

		protected void FileDetected(Object sender, FileDetectedEventArgs e)
		{
			//FolderCheckerのイベントが別スレッドで呼び出されることがあり、エラーとなる件を修正
			//さらにInvokeを使って同期的に呼ぶと、Stopのときにデッドロックして処理貯まることがあるのでBeginInvokeで非同期にする。代わりにFileDetectedEventHandlerのイベントに登録するメソッドはThisに非同期可でBeginInvokeするように定義
			if (this.InvokeRequired)
			{
				FileDetectedEventHandler eh = new FileDetectedEventHandler(FileDetected);
				this.BeginInvoke(eh, new object[] { sender, e });
				return;
			}

			// The timer is enabled only when the queue goes from empty to non-empty, so a burst of
			// detections is gathered until the 300 ms interval elapses.
			if (queueFiles != null && File.Exists(e.FullPath))
			{
				Boolean is_empty = queueFiles.Count == 0;
				queueFiles.Add(e.FullPath);
				if (is_empty) timer1.Enabled = true;
			}

		}

		private void checkSubFolder_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only turning subfolders on can create an overlap with the save folder, so unchecking
			// needs no check.
			if (this.checkSubFolder.Checked == true)
			{
				this.folderCheck();
			}
		}

		private void FolderWatcher_Shown(object sender, System.EventArgs e)
		{
			this.folderCheck();
		}

		private void button3_Click(object sender, EventArgs e)
		{
			//フォルダ監視停止
			watcher.Stop();
		}

		/// <summary>
		/// Opens the file through EDSDK and reads one property; only the listed values give true
		/// and any other value read gives false. If the stream or image cannot be created, or the
		/// read fails, the result stays true. The image is released before the stream.
		/// </summary>
		private Boolean IsNeedTransferTHM(String path)
		{
			Boolean result = true;

			IntPtr stream = IntPtr.Zero;
			IntPtr image = IntPtr.Zero;

			EDSDK.EdsCreateFileStream(path, EDSDK.EdsFileCreateDisposition.OpenExisting, EDSDK.EdsAccess.Read, out stream); //MOV

			if (IntPtr.Zero != stream) {
				EDSDK.EdsCreateImageRef(stream, out image);
				if (IntPtr.Zero != image) {
					UInt32 cam = 0;
					if (EDSDK.EDS_ERR_OK == EDSDK.EdsGetPropertyData(image, 0x01000001, 0, out cam)) {
						switch (cam) {
							case 0x80000218:
							case 0x80000250:
							case 0x80000270:
							case 0x80000281:
								result = true;
								break;
							default:
								result = false;
								break;
						}
					}
					EDSDK.EdsRelease(image);
				}
				EDSDK.EdsRelease(stream);
			}

			return result;
		}

		/// <summary>
		/// Returns false when no Detect handler is set, when the THM file is still missing after
		/// one 5-second wait, or when a handler cancels. The THM path replaces the last three
		/// characters, so "MVI_0001.MOV" becomes "MVI_0001.THM", and it is sent before the movie.
		/// </summary>
		Boolean FolderWatcherDownload(string path)
		{
			if (null == Detect)
			{
				//ダウンロードイベントハンドラ未設定
				return false;
			}

			if (Path.GetExtension(path).ToUpper() == ".MOV" && IsNeedTransferTHM(path))
			{//対象が動画
				//転送するサムネイルパス
				string thmpath = path.Substring(0, path.Length - 3) + "THM";

				if (!File.Exists(thmpath)) Thread.Sleep(5000);
				if (!File.Exists(thmpath)) return false;
				DownloadEventArgs e2 = new DownloadEventArgs(thmpath, new ObjectItemInfo(thmpath), DownloadEventArgs.DownloadSource.FolderWatcher);
				Detect(this, e2);
				if (e2.Cancel) return false;
			}

			DownloadEventArgs e = new DownloadEventArgs(path, new ObjectItemInfo(path), DownloadEventArgs.DownloadSource.FolderWatcher);
			Detect(this, e);
			return !e.Cancel;
		}

		private int nameSorter(string a, string b)
		{
			return a.CompareTo(b);
		}

		void timer1_Tick(Object sender, System.EventArgs e)
		{
			// The timer is stopped during the pass so a long download cannot cause a re-entrant
			// tick.
			timer1.Enabled = false;
			List<string> downloaded = new List<string>();
			Boolean wait = false;
			queueFiles.Sort(nameSorter);

			for (int i = 0; i < queueFiles.Count; i++)
			{
				string path = queueFiles[i];
				// Files that have vanished are dropped from the queue without being sent.
				if (!File.Exists(path))
					downloaded.Add(path);	// dump
				else if (accessCheck(path))
				{
					if (!FolderWatcherDownload(path))
					{
						// Stop sets queueFiles to null, so this must return before the removal
						// loop.
						bitmapButtonStop_Click(this, EventArgs.Empty);
						return;
					}
					downloaded.Add(path);

				}
				else
				{
					// A file still locked ends the pass; later files wait for the next tick.
					wait = true;
					break;
				}

				// Breaking after index 6 handles at most seven files per tick.
				if (i > 5) break;
			}

			foreach (string path in downloaded)
			{
				queueFiles.Remove(path);
			}

			// The 5-second pause gives a locked file time to be released before the timer
			// restarts.
			if (wait) Thread.Sleep(5000);
			timer1.Enabled = queueFiles.Count != 0;
		}

		/// <summary>
		/// Opening with FileShare.None fails while any other process holds the file, so success
		/// means the writer has finished; any exception gives false.
		/// </summary>
		Boolean accessCheck(string filename)
		{
			Stream stream = null;
			Boolean result = false;
			try
			{
				if ((stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None)) != null)
				{
					stream.Close();
					result = true;
				}
			}
			catch { }
			return result;
		}

		private void label1_Click(object sender, EventArgs e)
		{

		}

    }
}
