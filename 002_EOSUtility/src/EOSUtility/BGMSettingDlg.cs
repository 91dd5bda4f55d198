/*
 * Lets the user build an ordered list of WAV files, preview them, and write that list to the
 * connected camera's music folder, replacing the tracks the camera holds there. Each row of
 * listMusicView is tagged with a BGMdata, which may be linked to an ObjectItemInfo in
 * musicHandleList, the camera-side items that GetDirectoryTree gathers and directoryItemChanged
 * keeps current. requestCtg asks for the camera's order and title data, and CtgInfoChanged reads
 * it back, sorts the camera items and links rows whose size and title match. Registration runs
 * registThread on a background thread, which deletes unlinked camera items, converts and uploads
 * new files, writes order and titles, and hands results back to the UI thread through BeginInvoke
 * helpers. SetCameraController must run before the form loads; the list is saved to AppSettings on
 * close and reloaded by the next Load.
 */
namespace EOSUtility
{
    using EDSDKLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Both Load and initRequest dereference cameraController without a null check, so
    /// SetCameraController has to be called before the dialog is shown.
    /// </summary>
    public class BGMSettingDlg : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button buttonReference;
        private ListView listMusicView;
        private Button buttonRemove;
        private Button buttonPlay;
        private Button buttonRegist;
        /// <summary>
        /// Recreated by each requestCtg call; CtgInfoChanged reads the order and title properties
        /// of the camera items from it. Holds IntPtr.Zero when creation failed.
        /// </summary>
        private IntPtr ctgInfoRef = IntPtr.Zero;
        private CameraController cameraController;
        private const int columnIndexIndex = 0;
        private const int columnIndexTitle = 1;
        private const int columnIndexSize = 2;
        private const int columnIndexFolder = 3;
        private const int columnIndexFile = 4;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label label1;
        /// <summary>
        /// Filled by EdsGetMusicInfo; its registFileNum caps how many rows musicFileAdd accepts and
        /// when updateButton enables the file browse button.
        /// </summary>
        private EDSDK.DS_MusicInfo_DataSet musicInfo;
        /// <summary>
        /// Camera music folder, fetched and retained once by SetCameraController or initRequest;
        /// GetDirectoryTree walks it and directoryItemChanged compares folder events against it.
        /// </summary>
        private IntPtr musicDirRef = IntPtr.Zero;
        /// <summary>
        /// Camera-side items in the music folder. Rows link to them through BGMdata.item, and
        /// calucRemain adds their sizes to the free space because registration replaces them.
        /// </summary>
        private List<ObjectItemInfo> musicHandleList = new List<ObjectItemInfo>();
        private PictureBox pictRemain;
        private Button buttonSample;
        private Button buttonTitle;
        private System.Windows.Forms.Timer timer1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private TextBox textBoxCameraList;
        /// <summary>
        /// Set in Load; when it is empty the Sample button stays disabled.
        /// </summary>
        private string sampleFolderPath = string.Empty;
        /// <summary>
        /// Extra amount, 0x177000 or 1,536,000, added once to the upload estimate whenever the list
        /// has at least one row.
        /// </summary>
        private ulong uploadMargin = (ulong)0x177000L;
        private Button buttonUp;
        private Button buttonDown;
        /// <summary>
        /// Non-null while registThread runs; buttonRegist_Click refuses to start a second run until
        /// endRegist clears it.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Set by musicDataUpdate when the progress dialog reports a cancel; registThread stops
        /// taking new entries once it is true.
        /// </summary>
        private bool registCancel;
        /// <summary>
        /// Both lists are filled on the UI thread in buttonRegist_Click, so registThread works from
        /// them instead of reading listMusicView.
        /// </summary>
        private List<ObjectItemInfo> removeList;
        private List<BGMdata> registList;
        private PictureBox pictureBox1;
        /// <summary>
        /// Created on the UI thread by showProgress and disposed by disposeProgress; the worker can
        /// report progress before it exists, so users check for null.
        /// </summary>
        private UploadProgress progressDlg;
        /// <summary>
        /// Last value passed to ProgressFunc, copied into the dialog by Inv on the UI thread.
        /// </summary>
        private int percent;
        /// <summary>
        /// Non-null while a preview is playing; updateButton uses it to switch the form into a
        /// state where only the Play/Stop button stays usable.
        /// </summary>
        private DirectShowNet.SoundTools sound;
        /// <summary>
        /// Both are recomputed by calucRemain; registration and adding files are enabled only while
        /// remainCapacity is greater than uploadCapacity.
        /// </summary>
        private ulong remainCapacity;
        private ulong uploadCapacity;
        private ColumnHeader columnHeader5;

        public BGMSettingDlg()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called from musicDataUpdate on the worker thread. There InvokeRequired is true, so the
        /// value and the cancel flag go straight to the progress dialog if it exists, and Inv is
        /// posted to show the percentage on the UI thread. A call made on the UI thread does
        /// nothing. The method returns 0 in both cases.
        /// </summary>
        private uint ProgressFunc(int inPercent, IntPtr inContext, ref bool outCancel)
        {
            if (base.InvokeRequired)
            {
                if (this.progressDlg != null)
                {
                    this.progressDlg.ProgressCallback(inPercent, inContext, ref outCancel);
                }
                this.percent = inPercent;
                base.BeginInvoke(new EventHandler(this.Inv), new object[] { this, EventArgs.Empty });
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Unhooks the camera model events, then stores the list as three parallel strings: paths
        /// and titles joined by newlines, sizes joined by commas. Rows a.wav titled A with size 100
        /// and b.wav titled B with size 200 give the paths a.wav and b.wav on two lines, A and B on
        /// two lines, and 100,200. Load splits the three strings apart again and matches them by
        /// index.
        /// </summary>
        private void BGMSettingDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.cameraController != null)
            {
                this.cameraController.CameraModel.PropertyChanged -= new PropertyChangedEventHandler(this.updateValue);
                this.cameraController.CameraModel.CtgInfoChanged -= new CtgInfoEventHandler(this.CtgInfoChanged);
                this.cameraController.CameraModel.DirectoryItemChange -= new ObjectItemInfoListHandler(this.directoryItemChanged);
            }
            string text = string.Empty;
            string text2 = string.Empty;
            string text3 = string.Empty;
            for (int i = 0; i < this.listMusicView.Items.Count; i++)
            {
                BGMdata tag = (BGMdata)this.listMusicView.Items[i].Tag;
                if (tag != null)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        text = text + "\n";
                        text2 = text2 + "\n";
                        text3 = text3 + ",";
                    }
                    text = text + tag.pathname;
                    // The title is taken from the column text, not from tag.title, so renames made
                    // through buttonTitle are the ones saved.
                    text2 = text2 + this.listMusicView.Items[i].SubItems[1].Text;
                    text3 = text3 + tag.size.ToString();
                }
            }
            AppSettings.Default.MusicListPath = text;
            AppSettings.Default.MusicListTitle = text2;
            AppSettings.Default.MusicListSize = text3;
            AppSettings.Default.Save();
        }

        /// <summary>
        /// Removing a handler that is not attached has no effect, so the same removal in FormClosed
        /// is harmless after this one has run.
        /// </summary>
        private void BGMSettingDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (base.DialogResult == DialogResult.OK && this.cameraController != null)
            {
                this.cameraController.CameraModel.PropertyChanged -= new PropertyChangedEventHandler(this.updateValue);
                this.cameraController.CameraModel.CtgInfoChanged -= new CtgInfoEventHandler(this.CtgInfoChanged);
                this.cameraController.CameraModel.DirectoryItemChange -= new ObjectItemInfoListHandler(this.directoryItemChanged);
            }
        }

        /// <summary>
        /// Hooks the camera model events, sets the button images and column captions, rebuilds the
        /// list from the saved settings, then reads the camera's music folder through initRequest.
        /// </summary>
        private void BGMSettingDlg_Load(object sender, EventArgs e)
        {
            if (this.cameraController != null)
            {
                this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(this.updateValue);
                this.cameraController.CameraModel.CtgInfoChanged += new CtgInfoEventHandler(this.CtgInfoChanged);
                this.cameraController.CameraModel.DirectoryItemChange += new ObjectItemInfoListHandler(this.directoryItemChanged);
            }
            this.sampleFolderPath = MainMenu.GetInstallPath("SampleMusic");
            Bitmap bitmap = CameraSettingResource.BGM_ListUp_N;
            bitmap.MakeTransparent(Color.Magenta);
            this.buttonUp.Image = bitmap;
            bitmap = CameraSettingResource.BGM_ListDown_N;
            bitmap.MakeTransparent(Color.Magenta);
            this.buttonDown.Image = bitmap;
            bitmap = CameraSettingResource.BGM_ListCamera;
            bitmap.MakeTransparent(Color.Magenta);
            this.pictureBox1.Image = bitmap;
            this.listMusicView.Columns[0].Text = string.Empty;
            this.listMusicView.Columns[1].Text = StringTable.STR_TRACKNAME;
            this.listMusicView.Columns[2].Text = StringTable.STR_SIZE;
            this.listMusicView.Columns[3].Text = StringTable.STR_FOLDER;
            this.listMusicView.Columns[4].Text = StringTable.STR_FILENAME;
            // The value "non" marks settings that have never been saved; in that case the sample
            // tracks are added at the end of Load instead.
            if (AppSettings.Default.MusicListPath != "non")
            {
                string[] strArray = AppSettings.Default.MusicListPath.Split(new char[] { '\n' });
                string[] strArray2 = AppSettings.Default.MusicListTitle.Split(new char[] { '\n' });
                string[] strArray3 = AppSettings.Default.MusicListSize.Split(new char[] { ',' });
                for (int i = 0; i < strArray.Length; i++)
                {
                    // Paths that no longer exist are skipped. Titles and sizes are still read with
                    // the same index as their path.
                    if (File.Exists(strArray[i]))
                    {
                        BGMdata data = new BGMdata();
                        ListViewItem item = new ListViewItem();
                        data.title = strArray2[i];
                        data.pathname = strArray[i];
                        // A missing or empty size entry leaves size at 0, and the next step then
                        // uses the file's length on disk.
                        if ((i < strArray3.Length) && (strArray3[i].Length != 0))
                        {
                            data.size = long.Parse(strArray3[i]);
                        }
                        if (data.size == 0L)
                        {
                            data.size = new FileInfo(data.pathname).Length;
                        }
                        item.Tag = data;
                        item.SubItems.Add(data.title);
                        item.SubItems.Add(this.capacityString(data.size));
                        item.SubItems.Add(Path.GetDirectoryName(data.pathname));
                        item.SubItems.Add(Path.GetFileName(data.pathname));
                        this.listMusicView.Items.Add(item);
                    }
                }
            }
            // initRequest fills musicHandleList before updateButton computes capacity from it.
            this.initRequest(this, EventArgs.Empty);
            this.updateButton();
            if (AppSettings.Default.MusicListPath == "non")
            {
                this.buttonSample.PerformClick();
            }
        }

        /// <summary>
        /// Formats a byte count with at most four characters of digits plus a unit. Example:
        /// 5,500,000 bytes is 5371 after the division by 1024. Shifting right by 10 gives 5, so
        /// unitShift is 10 (MB). The fraction is (5371 &amp; 1023) * 1000 / 1024 = 251 * 1000 /
        /// 1024 = 245, which gives 5.245, and that is cut to "5.24 MB".
        /// </summary>
        private string capacityString(long capacity)
        {
            int unitShift = 0;
            // The input is in bytes. After this division every test below works in KB, so
            // unitShift 0 means KB, 10 MB, 20 GB and 30 TB.
            capacity = capacity/1024;
            // Picks the largest unit whose whole part is at least 1.
            if ((capacity >> 30) != 0L)
            {
                unitShift = 30;
            }
            else if ((capacity >> 20) != 0L)
            {
                unitShift = 20;
            }
            else if ((capacity >> 10) != 0L)
            {
                unitShift = 10;
            }
            else if (capacity != 0L)
            {
                unitShift = 0;
            }
            string text = ((long)(capacity >> unitShift)).ToString();
            // Takes the 10 bits just below the chosen unit and scales them from 0..1023 to
            // thousandths, 0..999.
            long thousandths = (long)((((capacity >> (unitShift - 10)) & 0x3ffL)*0x3e8L)/0x400);
            text = text + "." + thousandths.ToString().PadLeft(3, '0');
            // Four characters are kept, or three when the dot would be the last of them. So 5.245
            // becomes 5.24 and 123.456 becomes 123.
            int shownLength = 4;
            if (text.IndexOf('.') == (shownLength - 1))
            {
                shownLength--;
            }
            text = text.Substring(0, shownLength);
            string unit = "";
            switch (unitShift)
            {
                case 0:
                    unit = StringTable.STR_KB;
                    break;

                case 10:
                    unit = StringTable.STR_MB;
                    break;

                case 20:
                    unit = StringTable.STR_GB;
                    break;

                case 30:
                    unit = StringTable.STR_TB;
                    break;
            }
            return (text + " " + unit);
        }

        /// <summary>
        /// Moves the single selected row one place down by removing it and inserting it again, and
        /// keeps it selected. The control that had focus gets it back only if updateButton left it
        /// enabled; on the last row, for example, Down is disabled.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            Control activeControl = base.ActiveControl;
            if (this.listMusicView.SelectedIndices.Count == 1)
            {
                int item = this.listMusicView.SelectedIndices[0];
                if ((item < (this.listMusicView.Items.Count - 1)) && (this.listMusicView.Items.Count >= 2))
                {
                    int index = item + 1;
                    ListViewItem itemx = this.listMusicView.Items[item];
                    this.listMusicView.Items.Remove(itemx);
                    this.listMusicView.Items.Insert(index, itemx).Selected = true;
                }
            }
            this.updateButton();
            if (activeControl.Enabled)
            {
                activeControl.Focus();
            }
        }

        private void buttonPlay_Click(object sender, EventArgs e)
        {
            // A second click while a preview is playing stops it. timer1_Tick also uses this path
            // when playback reaches the end.
            if (this.sound != null)
            {
                this.sound.Stop();
                this.sound = null;
                this.timer1.Stop();
            }
            else
            {
                // listMusicView is single-select, so at most one file is played. A missing file
                // shows a warning, but the timer is started anyway.
                foreach (ListViewItem item in this.listMusicView.SelectedItems)
                {
                    BGMdata tag = (BGMdata)item.Tag;
                    if (!File.Exists(tag.pathname))
                    {
                        MessageBox.Show(this, StringTable.MSG_MUSIC_NOT_FOUND, "EOS Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    }
                    this.sound = new DirectShowNet.SoundTools();
                    this.sound.Play(tag.pathname);
                }
                this.timer1.Start();
            }
            this.updateButton();
        }

        /// <summary>
        /// Only .wav files can be chosen; musicFileAdd performs the checks and shows warnings
        /// because the warning flag is true.
        /// </summary>
        private void buttonReference_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "WAV (*.wav)|*.wav";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.musicFileAdd(dialog.FileName, true);
            }
        }

        /// <summary>
        /// Runs only after the user confirms and only when no registration is already running.
        /// </summary>
        private void buttonRegist_Click(object sender, EventArgs e)
        {
            string text = StringTable.MSG_MUSIC_REGIST + "\n\n" + StringTable.MSG_CONFORM_COPYRIGHT;
            // The default button is Cancel. The string table stores line breaks as backslash-n
            // sequences, which are turned into real newlines here.
            if ((MessageBox.Show(this, text.Replace("\\n", "\n"), "EOS Utility", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK) && (this.thread == null))
            {
                // The delete list and the upload list are built here on the UI thread. Titles are
                // refreshed from column 1 so that renames reach the camera.
                this.removeList = this.GetRemoveItemList();
                this.registList = new List<BGMdata>();
                foreach (ListViewItem item in this.listMusicView.Items)
                {
                    BGMdata tag = (BGMdata)item.Tag;
                    tag.title = item.SubItems[1].Text;
                    this.registList.Add(tag);
                }
                this.thread = new Thread(new ThreadStart(this.registThread));
                this.thread.IsBackground = true;
                // The whole form stays disabled until endRegist runs on the UI thread.
                base.Enabled = false;
                this.thread.Start();
            }
        }

        /// <summary>
        /// Removes the selected rows and then selects the row that moved into the first removed
        /// position, or the new last row. With four rows, removing index 3 selects index 2;
        /// removing index 1 selects the row that used to be at index 2.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            Control activeControl = base.ActiveControl;
            int num = -1;
            if (this.listMusicView.SelectedIndices.Count > 0)
            {
                num = this.listMusicView.SelectedIndices[0];
            }
            foreach (ListViewItem item in this.listMusicView.SelectedItems)
            {
                this.listMusicView.Items.Remove(item);
            }
            if (num >= this.listMusicView.Items.Count)
            {
                num--;
            }
            if (num >= 0)
            {
                this.listMusicView.Items[num].Selected = true;
            }
            this.updateButton();
            if (activeControl.Enabled)
            {
                activeControl.Focus();
            }
        }

        /// <summary>
        /// Adds every .WAV file in the sample folder without warnings, so duplicates and rejected
        /// files are skipped silently. The not-found message appears only when the folder is
        /// missing or has no such files.
        /// </summary>
        private void buttonSample_Click(object sender, EventArgs e)
        {
            bool flag = false;
            if (Directory.Exists(this.sampleFolderPath))
            {
                foreach (string str in Directory.GetFiles(this.sampleFolderPath, "*.WAV"))
                {
                    this.musicFileAdd(str, false);
                    flag = true;
                }
            }
            if (!flag)
            {
                MessageBox.Show(this, StringTable.MSG_MUSIC_NOT_FOUND, "EOS Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void buttonTitle_Click(object sender, EventArgs e)
        {
            // The edit dialog gets the current title both as its file name text and as its
            // starting title; only OK writes the new title back.
            foreach (ListViewItem item in this.listMusicView.SelectedItems)
            {
                MusicTitleEditDlg dlg = new MusicTitleEditDlg();
                dlg.Filename = item.SubItems[1].Text;
                dlg.MusicTitle = item.SubItems[1].Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    item.SubItems[1].Text = dlg.MusicTitle;
                }
            }
            this.updateButton();
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            Control activeControl = base.ActiveControl;
            if (this.listMusicView.SelectedIndices.Count == 1)
            {
                int item = this.listMusicView.SelectedIndices[0];
                if ((item > 0) && (this.listMusicView.Items.Count >= 2))
                {
                    int index = item - 1;
                    ListViewItem itemx = this.listMusicView.Items[item];
                    this.listMusicView.Items.Remove(itemx);
                    this.listMusicView.Items.Insert(index, itemx).Selected = true;
                }
            }
            this.updateButton();
            if (activeControl.Enabled)
            {
                activeControl.Focus();
            }
        }

        /// <summary>
        /// Runs on the UI thread, posting itself there when raised from another thread. It reads
        /// each camera item's sequence number and title from ctgInfoRef, sorts the items by that
        /// number, lists their titles in textBoxCameraList, and links unlinked rows to camera
        /// items.
        /// </summary>
        private void CtgInfoChanged(object sender, CtgInfoEventArgs e)
        {
            uint num;
            uint num3;
            string str;
            int num5;
            BGMdata data;
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new CtgInfoEventHandler(this.CtgInfoChanged), new object[] { sender, e });
            }
            else
            {
                foreach (ObjectItemInfo info in this.musicHandleList)
                {
                    num3 = 0;
                    str = string.Empty;
                    // registThread writes the running sequence number under 0x1000222 and the
                    // title under 0x1000221, and these are read back here into Incidental and
                    // DownloadPath.
                    num = EDSDK.EdsGetPropertyData(this.ctgInfoRef, 0x1000222, (int)info.ObjectRef, out num3);
                    if (num == 0)
                    {
                        num = EDSDK.EdsGetPropertyData(this.ctgInfoRef, 0x1000221, (int)info.ObjectRef, out str);
                    }
                    if (num == 0)
                    {
                        info.Incidental = (int)num3;
                        info.DownloadPath = str;
                    }
                    else
                    {
                        // An item whose properties cannot be read gets order 0 and the title ".",
                        // so it sorts to the front and matches no row title.
                        info.Incidental = 0;
                        info.DownloadPath = ".";
                    }
                }
                this.musicHandleList.Sort(new Comparison<ObjectItemInfo>(this.OrderSorter));
                this.textBoxCameraList.Text = string.Empty;
                foreach (ObjectItemInfo info2 in this.musicHandleList)
                {
                    this.textBoxCameraList.Text = this.textBoxCameraList.Text + info2.DownloadPath + "\r\n";
                    // A camera item that is not yet linked is given to the first unlinked row with
                    // an equal size and a title equal to the camera title. convertSize keeps row
                    // sizes equal to the uploaded file length, which lets this match succeed after
                    // a conversion.
                    if (this.findItem(info2) < 0)
                    {
                        for (num5 = 0; num5 < this.listMusicView.Items.Count; num5++)
                        {
                            data = (BGMdata)this.listMusicView.Items[num5].Tag;
                            if ((((data != null) && (data.item == null)) && ((data.size == info2.DirectoryInfo.Size) && (info2.DownloadPath == data.title))) && (data.size == info2.DirectoryInfo.Size))
                            {
                                data.item = info2;
                                break;
                            }
                        }
                    }
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ClassStyle |= 0x200;
                return createParams;
            }
        }

        /// <summary>
        /// Releases the previous reference and creates a new one. If creation fails, ctgInfoRef is
        /// left at IntPtr.Zero and nothing is requested. Otherwise the controller is asked to fill
        /// it for the music folder.
        /// </summary>
        private void requestCtg(object sender, EventArgs e)
        {
            if (this.ctgInfoRef != IntPtr.Zero)
            {
                EDSDK.EdsRelease(this.ctgInfoRef);
            }
            uint errorCode = EDSDK.EdsCreateCtgInfoRef(out this.ctgInfoRef);
            if (errorCode != 0)
            {
                this.ctgInfoRef = IntPtr.Zero;
            }
            if (errorCode == 0)
            {
                this.cameraController.actionPerformed("DownloadMusicCtgInfo", new CtgInfoEventArgs(this.musicDirRef, this.ctgInfoRef));
            }
        }

        /// <summary>
        /// Keeps musicHandleList in step with camera events. For folders, only a content change of
        /// the music folder triggers a refresh, and folder event objects are disposed unless the
        /// event is Update, Created, Removed or InfoChanged. For files other than .MRK (a
        /// case-sensitive comparison), Created adds a new item and Removed drops a known one, and
        /// each change requests fresh order data.
        /// </summary>
        protected void directoryItemChanged(object sender, ObjectItemInfoListArgs e)
        {
            foreach (ObjectItemInfo info in e.ObjectList)
            {
                if (!info.IsVolume)
                {
                    if (info.DirectoryInfo.isFolder != 0)
                    {
                        switch (info.Event)
                        {
                            case ObjectItemEvent.Update:
                            case ObjectItemEvent.Created:
                            case ObjectItemEvent.Removed:
                            case ObjectItemEvent.InfoChanged:
                                // These folder events are skipped without disposing the event
                                // object.
                                continue;
                            case ObjectItemEvent.ContentChanged:
                                if (this.musicDirRef == info.ObjectRef)
                                {
                                    this.requestCtg(this, EventArgs.Empty);
                                }
                                info.Dispose();
                                continue;
                        }
                        info.Dispose();
                    }
                    else if (Path.GetExtension(info.SourcePath) != ".MRK")
                    {
                        int num;
                        switch (info.Event)
                        {
                            // An item whose ObjectRef is already listed is ignored. A new one is
                            // stored itself, so it is not disposed here.
                            case ObjectItemEvent.Created:
                                for (num = 0; num < this.musicHandleList.Count; num++)
                                {
                                    if (info.ObjectRef == this.musicHandleList[num].ObjectRef)
                                    {
                                        break;
                                    }
                                }
                                if (num >= this.musicHandleList.Count)
                                {
                                    this.musicHandleList.Add(info);
                                    this.requestCtg(this, EventArgs.Empty);
                                }
                                break;

                            // The event object is disposed whether or not a matching item was
                            // found.
                            case ObjectItemEvent.Removed:
                                for (num = 0; num < this.musicHandleList.Count; num++)
                                {
                                    if (info.ObjectRef == this.musicHandleList[num].ObjectRef)
                                    {
                                        this.musicHandleList.RemoveAt(num);
                                        this.requestCtg(this, EventArgs.Empty);
                                        break;
                                    }
                                }
                                info.Dispose();
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Posts itself to the UI thread so the dialog is disposed on the thread that created it,
        /// then clears the field so ProgressFunc and Inv stop using it.
        /// </summary>
        private void disposeProgress(object sender, EventArgs e)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new EventHandler(this.disposeProgress), new object[] { sender, e });
            }
            else
            {
                if (this.progressDlg != null)
                {
                    this.progressDlg.Dispose();
                }
                this.progressDlg = null;
            }
        }

        /// <summary>
        /// Called at the end of registThread. On the UI thread it clears thread so a new run can
        /// start, requests the camera's new order data and re-enables the form.
        /// </summary>
        private void endRegist(object sender, EventArgs e)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new EventHandler(this.endRegist), new object[] { sender, e });
            }
            else
            {
                this.thread = null;
                this.requestCtg(this, EventArgs.Empty);
                base.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the index of the row linked to this exact camera object, comparing references,
        /// or -1 when no row is linked to it.
        /// </summary>
        private int findItem(ObjectItemInfo item)
        {
            for (int i = 0; i < this.listMusicView.Items.Count; i++)
            {
                BGMdata tag = (BGMdata)this.listMusicView.Items[i].Tag;
                if ((tag != null) && (tag.item == item))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Collects the camera items that no row links to. registThread deletes these before
        /// uploading, so tracks removed from the list are also removed from the camera.
        /// </summary>
        private List<ObjectItemInfo> GetRemoveItemList()
        {
            List<ObjectItemInfo> list = new List<ObjectItemInfo>();
            foreach (ObjectItemInfo info in this.musicHandleList)
            {
                int num;
                for (num = 0; num < this.listMusicView.Items.Count; num++)
                {
                    BGMdata tag = (BGMdata)this.listMusicView.Items[num].Tag;
                    if ((tag != null) && (tag.item == info))
                    {
                        break;
                    }
                }
                if (num >= this.listMusicView.Items.Count)
                {
                    list.Add(info);
                }
            }
            return list;
        }

        /// <summary>
        /// Walks the folder depth first and appends every child, recursing into subfolders, so a
        /// folder is followed directly by its contents. A failed child is skipped and the loop goes
        /// on; the returned status is that of the last SDK call made.
        /// </summary>
        private uint GetDirectoryTree(IntPtr objRef, List<ObjectItemInfo> list)
        {
            uint num = 0;
            int childCount = 0;
            if (num == 0)
            {
                num = EDSDK.EdsGetChildCount(objRef, out childCount);
            }
            if (num == 0)
            {
                for (int i = 0; i < childCount; i++)
                {
                    IntPtr intPtr = IntPtr.Zero;
                    num = EDSDK.EdsGetChildAtIndex(objRef, i, out intPtr);
                    if (num == 0)
                    {
                        EDSDK.EdsDirectoryItemInfo dirItemInfo;
                        num = EDSDK.EdsGetDirectoryItemInfo(intPtr, out dirItemInfo);
                        if (num == 0)
                        {
                            EDSDK.EdsFileAttribute edsfileStreamAttribute;
                            num = EDSDK.EdsGetAttribute(intPtr, out edsfileStreamAttribute);
                            ObjectItemInfo item = new ObjectItemInfo(ObjectItemEvent.Created, intPtr, dirItemInfo, edsfileStreamAttribute, dirItemInfo.szFileName);
                            list.Add(item);
                            if ((item != null) && (item.DirectoryInfo.isFolder != 0))
                            {
                                num = this.GetDirectoryTree(item.ObjectRef, list);
                            }
                        }
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Rebuilds musicHandleList from the camera. The music folder reference is fetched and
        /// retained only if SetCameraController did not already do so. The order and title request
        /// then follows, so CtgInfoChanged can sort and link the fresh items.
        /// </summary>
        private void initRequest(object sender, EventArgs e)
        {
            this.musicHandleList.Clear();
            if (this.musicDirRef == IntPtr.Zero)
            {
                EDSDK.EdsGetMusicInfo(this.cameraController.CameraModel.Camera, Marshal.SizeOf(this.musicInfo), out this.musicInfo, out this.musicDirRef);
                EDSDK.EdsRetain(this.musicDirRef);
            }
            this.GetDirectoryTree(this.musicDirRef, this.musicHandleList);
            this.requestCtg(this, EventArgs.Empty);
        }

        /// <summary>
        /// Builds the controls and wires every event handler this class responds to. listMusicView
        /// is single-select with full-row selection, which the handlers that read SelectedIndices
        /// and SelectedItems rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BGMSettingDlg));
            this.btnOK = new System.Windows.Forms.Button();
            this.buttonReference = new System.Windows.Forms.Button();
            this.listMusicView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonPlay = new System.Windows.Forms.Button();
            this.buttonRegist = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSample = new System.Windows.Forms.Button();
            this.buttonTitle = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxCameraList = new System.Windows.Forms.TextBox();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.pictRemain = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictRemain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // buttonReference
            // 
            resources.ApplyResources(this.buttonReference, "buttonReference");
            this.buttonReference.Name = "buttonReference";
            this.buttonReference.UseVisualStyleBackColor = true;
            this.buttonReference.Click += new System.EventHandler(this.buttonReference_Click);
            // 
            // listMusicView
            // 
            this.listMusicView.AllowDrop = true;
            this.listMusicView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listMusicView.FullRowSelect = true;
            this.listMusicView.HideSelection = false;
            resources.ApplyResources(this.listMusicView, "listMusicView");
            this.listMusicView.MultiSelect = false;
            this.listMusicView.Name = "listMusicView";
            this.listMusicView.UseCompatibleStateImageBehavior = false;
            this.listMusicView.View = System.Windows.Forms.View.Details;
            this.listMusicView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listMusicView.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
            this.listMusicView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listMusicView_ItemSelectionChanged);
            this.listMusicView.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView1_DragEnter);
            this.listMusicView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView1_ItemDrag);
            this.listMusicView.DragOver += new System.Windows.Forms.DragEventHandler(this.listView1_DragOver);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonPlay
            // 
            resources.ApplyResources(this.buttonPlay, "buttonPlay");
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // buttonRegist
            // 
            resources.ApplyResources(this.buttonRegist, "buttonRegist");
            this.buttonRegist.Name = "buttonRegist";
            this.buttonRegist.UseVisualStyleBackColor = true;
            this.buttonRegist.Click += new System.EventHandler(this.buttonRegist_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonSample
            // 
            resources.ApplyResources(this.buttonSample, "buttonSample");
            this.buttonSample.Name = "buttonSample";
            this.buttonSample.UseVisualStyleBackColor = true;
            this.buttonSample.Click += new System.EventHandler(this.buttonSample_Click);
            // 
            // buttonTitle
            // 
            resources.ApplyResources(this.buttonTitle, "buttonTitle");
            this.buttonTitle.Name = "buttonTitle";
            this.buttonTitle.UseVisualStyleBackColor = true;
            this.buttonTitle.Click += new System.EventHandler(this.buttonTitle_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxCameraList
            // 
            resources.ApplyResources(this.textBoxCameraList, "textBoxCameraList");
            this.textBoxCameraList.Name = "textBoxCameraList";
            this.textBoxCameraList.ReadOnly = true;
            this.textBoxCameraList.TabStop = false;
            // 
            // buttonUp
            // 
            this.buttonUp.Image = global::EOSUtility.CameraSettingResource.BGM_ListUp_N;
            resources.ApplyResources(this.buttonUp, "buttonUp");
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Image = global::EOSUtility.CameraSettingResource.BGM_ListDown_N;
            resources.ApplyResources(this.buttonDown, "buttonDown");
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // pictRemain
            // 
            resources.ApplyResources(this.pictRemain, "pictRemain");
            this.pictRemain.Name = "pictRemain";
            this.pictRemain.TabStop = false;
            this.pictRemain.Paint += new System.Windows.Forms.PaintEventHandler(this.pictRemain_Paint);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EOSUtility.CameraSettingResource.BGM_ListCamera;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // BGMSettingDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.textBoxCameraList);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonTitle);
            this.Controls.Add(this.buttonSample);
            this.Controls.Add(this.pictRemain);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonPlay);
            this.Controls.Add(this.buttonRegist);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.listMusicView);
            this.Controls.Add(this.buttonReference);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BGMSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BGMSettingDlg_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BGMSettingDlg_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictRemain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// This event fires on both select and deselect. updateButton first clears label1 and may
        /// fill it with the capacity warning; the path of the item that changed then replaces it.
        /// </summary>
        private void listMusicView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            this.updateButton();
            BGMdata tag = (BGMdata)e.Item.Tag;
            this.label1.ForeColor = Color.Black;
            this.label1.Text = tag.pathname;
        }

        /// <summary>
        /// Works only while buttonRegist is enabled, that is, when nothing is playing and the list
        /// fits. A row dragged inside the list is moved to the position of the row under the
        /// cursor. Of a file drop, only the first .wav file is added.
        /// </summary>
        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            if (this.buttonRegist.Enabled)
            {
                ListViewItem itemx;
                if (e.Data.GetDataPresent(typeof(ListViewItem)))
                {
                    ListViewItem data = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
                    Point point = this.listMusicView.PointToClient(new Point(e.X, e.Y));
                    // A drop on empty space targets the last index, so the row ends up at the end
                    // of the list.
                    int index = this.listMusicView.Items.IndexOf(this.listMusicView.GetItemAt(point.X, point.Y));
                    if (index == -1)
                    {
                        index = this.listMusicView.Items.Count - 1;
                    }
                    this.listMusicView.Items.Remove(data);
                    itemx = this.listMusicView.Items.Insert(index, data);
                    itemx.Selected = true;
                }
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // The dialog is activated first so that message boxes from musicFileAdd appear
                    // over it.
                    this.Activate();
                    foreach (string str in (string[])e.Data.GetData(DataFormats.FileDrop))
                    {
                        if (Path.GetExtension(str).ToUpper() == ".WAV")
                        {
                            this.musicFileAdd(str, true);
                            break;
                        }
                    }
                }
                this.updateButton();
            }
        }

        /// <summary>
        /// Move is offered for rows dragged inside the list. Copy is offered when the drop has at
        /// least one .wav file and the browse button is enabled, which means the count and capacity
        /// limits allow another file.
        /// </summary>
        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            if (this.buttonRegist.Enabled)
            {
                if (e.Data.GetDataPresent(typeof(ListViewItem)))
                {
                    e.Effect = DragDropEffects.Move;
                }
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    foreach (string str in (string[])e.Data.GetData(DataFormats.FileDrop))
                    {
                        if ((Path.GetExtension(str).ToUpper() == ".WAV") && this.buttonReference.Enabled)
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selects the row under the cursor while a list row is dragged, to show where it will
        /// land.
        /// </summary>
        private void listView1_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                Point point = this.listMusicView.PointToClient(new Point(e.X, e.Y));
                ListViewItem itemAt = this.listMusicView.GetItemAt(point.X, point.Y);
                if (itemAt != null)
                {
                    itemAt.Selected = true;
                }
            }
        }

        /// <summary>
        /// Row dragging is allowed under the same condition that DragDrop checks.
        /// </summary>
        private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (this.buttonRegist.Enabled)
            {
                this.listMusicView.DoDragDrop((ListViewItem)e.Item, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// A double-click renames the selected row, but only when the rename button is enabled.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.buttonTitle.Enabled)
            {
                this.buttonTitle_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adds one WAV file as a new row after several checks: file type, the camera's track
        /// limit, duplicate path, length under 1800 as reported by GetTime, and a usable title.
        /// With warning false, rejections are silent. Returns taken after the extension test skip
        /// the final updateButton call.
        /// </summary>
        private void musicFileAdd(string fileName, bool warning)
        {
            bool flag = false;
            if (Path.GetExtension(fileName).ToUpper() == ".WAV")
            {
                // At the track limit the file is dropped without any message, even when warning is
                // true.
                if (this.listMusicView.Items.Count >= this.musicInfo.registFileNum)
                {
                    return;
                }
                for (int i = 0; i < this.listMusicView.Items.Count; i++)
                {
                    BGMdata tag = (BGMdata)this.listMusicView.Items[i].Tag;
                    if (tag.pathname == fileName)
                    {
                        string text = Path.GetFileName(fileName) + "\n" + StringTable.MSG_ALREADY_ADDED;
                        if (warning)
                        {
                            MessageBox.Show(this, text, "EOS Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        return;
                    }
                }
                DirectShowNet.SoundTools tools = new DirectShowNet.SoundTools();
                // Length is measured with the same sound helper that plays previews; 1800 or more
                // is rejected.
                if (tools.GetTime(fileName) >= 1800.0)
                {
                    string text2 = Path.GetFileName(fileName) + "\n" + StringTable.MSG_MUSIC_LIMIT;
                    if (warning)
                    {
                        MessageBox.Show(this, text2, "EOS Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
                bool flag2 = false;
                // A name with any character outside printable ASCII (space through tilde) is not
                // used as the title, and the user is asked for one.
                if (Regex.IsMatch(fileNameWithoutExtension, "[^ -~]"))
                {
                    fileNameWithoutExtension = string.Empty;
                    flag2 = true;
                }
                // Titles are cut to 0x19, that is 25, characters. A 30-character name keeps its
                // first 25.
                if (fileNameWithoutExtension.Length > 0x19)
                {
                    fileNameWithoutExtension = fileNameWithoutExtension.Substring(0, 0x19);
                }
                // The title dialog is shown with the file name. If the user cancels, the title
                // stays empty and the file is not added.
                if (flag2 || string.IsNullOrEmpty(fileNameWithoutExtension))
                {
                    MusicTitleEditDlg dlg = new MusicTitleEditDlg();
                    dlg.Filename = Path.GetFileNameWithoutExtension(fileName);
                    fileNameWithoutExtension = string.Empty;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        fileNameWithoutExtension = dlg.MusicTitle;
                    }
                }
                if (string.IsNullOrEmpty(fileNameWithoutExtension))
                {
                    return;
                }
                ListViewItem item = new ListViewItem();
                BGMdata data = new BGMdata();
                data.pathname = fileName;
                // The size is predicted for the format that musicDataConvert produces: 48,000
                // (0xbb80) sample rate, 16 bits, 2 channels.
                int sampleRate = 0xbb80;
                int sampleBits = 0x10;
                int channels = 2;
                data.size = AFCLIB.PredictFileSize(fileName, sampleRate, sampleBits, channels);
                // A predicted size of 0 or less means the file is not added; the unsupported-type
                // warning follows when warnings are on.
                if (data.size > 0L)
                {
                    item.Tag = data;
                    item.SubItems.Add(fileNameWithoutExtension);
                    item.SubItems.Add(this.capacityString(data.size));
                    item.SubItems.Add(Path.GetDirectoryName(data.pathname));
                    item.SubItems.Add(Path.GetFileName(data.pathname));
                    this.listMusicView.Items.Add(item);
                    flag = true;
                }
            }
            if (!flag && warning)
            {
                MessageBox.Show(this, StringTable.MSG_NOT_SUPPORT_FILE_TYPE, "EOS Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            this.updateButton();
        }

        /// <summary>
        /// Sorts camera items by ascending sequence number, which is the value registThread wrote
        /// as their order.
        /// </summary>
        private int OrderSorter(ObjectItemInfo x, ObjectItemInfo y)
        {
            return ((int)x.Incidental - (int)y.Incidental);
        }

        /// <summary>
        /// Stores the controller and fetches the music folder once. It returns true only when the
        /// first volume is read-write; otherwise it warns the user, and the caller can decide not
        /// to open the dialog.
        /// </summary>
        public bool SetCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            if (this.musicDirRef == IntPtr.Zero)
            {
                EDSDK.EdsGetMusicInfo(this.cameraController.CameraModel.Camera, Marshal.SizeOf(this.musicInfo), out this.musicInfo, out this.musicDirRef);
                EDSDK.EdsRetain(this.musicDirRef);
            }
            bool flag = this.cameraController.CameraModel.VolumeInfo[0].Access == EDSDK.EdsAccess.ReadWrite;
            if (!flag)
            {
                MessageBox.Show(this, StringTable.MSG_FIRM_NO_CARD.Replace(@"\n", "\n"), "EOS Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return flag;
        }

        /// <summary>
        /// Called from the worker thread and posted to the UI thread. BeginInvoke returns at once,
        /// so the upload goes on while ShowDialog blocks the UI thread. The title arrives as the
        /// sender argument.
        /// </summary>
        private void showProgress(object sender, EventArgs e)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new EventHandler(this.showProgress), new object[] { sender, e });
            }
            else
            {
                this.progressDlg = new UploadProgress();
                this.progressDlg.MusicTitle = (string)sender;
                this.progressDlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// When the two values from GetPosition are equal, playback is treated as finished and the
        /// Play button is clicked to stop it and reset the buttons.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.sound != null)
            {
                double num;
                double num2;
                this.sound.GetPosition(out num, out num2);
                if (num == num2)
                {
                    this.buttonPlay.PerformClick();
                }
            }
        }

        /// <summary>
        /// Copies the stored percent into the progress dialog on the UI thread; it posts itself
        /// there when called from elsewhere.
        /// </summary>
        private void Inv(object sender, EventArgs e)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new EventHandler(this.Inv), new object[] { sender, e });
            }
            else
            {
                if (this.progressDlg != null)
                {
                    this.progressDlg.Percent = this.percent;
                }
            }
        }

        /// <summary>
        /// Called after every change to the list or to playback. It renumbers column 0 from 1,
        /// recomputes capacity, then sets which buttons are enabled. Up and Down need exactly one
        /// selected row and a neighbour in that direction. While a preview plays, everything except
        /// Play is disabled.
        /// </summary>
        private void updateButton()
        {
            this.label1.Text = string.Empty;
            for (int i = 0; i < this.listMusicView.Items.Count; i++)
            {
                this.listMusicView.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
            this.calucRemain();
            if (this.sound == null)
            {
                this.buttonPlay.Text = StringTable.STR_PLAY;
                // Registration and adding files both need the estimate to fit, so a list that is
                // too large can only be shortened.
                this.buttonRegist.Enabled = this.remainCapacity > this.uploadCapacity;
                this.btnOK.Enabled = true;
                this.buttonReference.Enabled = (this.listMusicView.Items.Count < this.musicInfo.registFileNum) && (this.remainCapacity > this.uploadCapacity);
                int index = -1;
                if (this.listMusicView.SelectedIndices.Count == 1)
                {
                    index = this.listMusicView.SelectedIndices[0];
                }
                if (index == -1)
                {
                    this.buttonUp.Enabled = false;
                    this.buttonDown.Enabled = false;
                    this.buttonTitle.Enabled = false;
                    this.buttonRemove.Enabled = false;
                    this.buttonPlay.Enabled = false;
                }
                else
                {
                    bool flag = this.listMusicView.Items.Count >= 2;
                    this.buttonUp.Enabled = (index > 0) && flag;
                    this.buttonDown.Enabled = (index < (this.listMusicView.Items.Count - 1)) && flag;
                    this.buttonTitle.Enabled = true;
                    this.buttonRemove.Enabled = true;
                    this.buttonPlay.Enabled = true;
                }
                this.buttonSample.Enabled = !string.IsNullOrEmpty(this.sampleFolderPath);
            }
            else
            {
                this.buttonPlay.Text = StringTable.STR_STOP;
                this.buttonUp.Enabled = false;
                this.buttonDown.Enabled = false;
                this.buttonTitle.Enabled = false;
                this.buttonRemove.Enabled = false;
                this.buttonRegist.Enabled = false;
                this.btnOK.Enabled = false;
                this.buttonReference.Enabled = false;
                this.buttonSample.Enabled = false;
            }
        }

        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if ((e.PropertyID == 6) && base.InvokeRequired)
            {
                base.BeginInvoke(new PropertyChangedEventHandler(this.updateValue), new object[] { sender, e });
            }
        }

        /// <summary>
        /// Row data: title is the name to register, pathname the local file, size the predicted or
        /// converted byte length, and item the linked camera object, or null if the row is not on
        /// the camera.
        /// </summary>
        private class BGMdata
        {
            public string title;
            public string pathname;
            public long size;
            public ObjectItemInfo item;
        }

        /// <summary>
        /// Lets convertSize post itself to the UI thread with its two arguments.
        /// </summary>
        private delegate void convertSizeHandler(string path, long fileSize);

        /// <summary>
        /// Returns the path of a WAV file in the target format. This is the original path when its
        /// three format properties already match, or a temporary .WAV path after conversion. On
        /// failure it returns an empty string. The caller deletes the temporary file after the
        /// upload.
        /// </summary>
        private string musicDataConvert(string path)
        {
            AFCLIB aflib = new AFCLIB();
            string fileName = path;
            uint errNum = aflib.Create(path);
            if (errNum != 0)
            {
                return string.Empty;
            }
            int sampleRate = 0xbb80;
            int sampleBits = 0x10;
            int channels = 2;
            int value;
            // Each of the three properties read here is compared with the matching target value;
            // any mismatch switches the output to a new temporary .WAV path.
            aflib.GetProperty(0x8000, 0, out value);
            if (value != sampleRate)
            {
                fileName = Path.GetTempFileName() + ".WAV";
            }
            aflib.GetProperty(0x8001, 0, out value);
            if (value != sampleBits)
            {
                fileName = Path.GetTempFileName() + ".WAV";
            }
            aflib.GetProperty(0x8002, 0, out value);
            if (value != channels)
            {
                fileName = Path.GetTempFileName() + ".WAV";
            }
            if (path != fileName)
            {
                errNum = aflib.SetProperty(0x8000, 0, sampleRate);
                errNum = aflib.SetProperty(0x8001, 0, sampleBits);
                errNum = aflib.SetProperty(0x8002, 0, channels);
                if (aflib.Convert(fileName) != 0)
                {
                    return string.Empty;
                }
            }
            return fileName;
        }

        /// <summary>
        /// Uploads one file to a new camera directory item in chunks and returns that item's
        /// reference, or IntPtr.Zero on failure or cancel. Runs on the worker thread and shows the
        /// progress dialog for the duration.
        /// </summary>
        private IntPtr musicDataUpdate(string path, string title)
        {
            this.showProgress(title, EventArgs.Empty);
            EDSDK.EdsDirectoryItemInfo dirItemInfo = new EDSDK.EdsDirectoryItemInfo();
            IntPtr zero = IntPtr.Zero;
            FileInfo info = new FileInfo(path);
            uint num;

            dirItemInfo.format = EDSDK.EdsObjectFormat.Music;
            dirItemInfo.Size = (uint)info.Length;
            num = EDSDK.EdsCreateDirectoryItemRef(this.cameraController.CameraModel.Camera, 0xb401, (int)info.Length, 0, out zero);
            new ObjectItemInfo(zero, dirItemInfo);
            IntPtr readStream = IntPtr.Zero;
            if (num == 0)
            {
                num = EDSDK.EdsCreateFileStreamEx(Marshal.StringToHGlobalUni(path), EDSDK.EdsFileCreateDisposition.OpenExisting, EDSDK.EdsAccess.Read, out readStream);
            }
            uint length = 0;
            if (num == 0)
            {
                EDSDK.EdsGetLength(readStream, out length);
            }
            long num3 = 0;

            while ((num == 0) && (num3 < length))
            {
                uint numberOfBytes;
                // Chunks are at most 0xff000, or 1,044,480, bytes. A 2,500,000-byte file goes up
                // as 1,044,480 + 1,044,480 + 411,040.
                if ((length - num3) > 0xff000)
                {
                    numberOfBytes = 0xff000;
                }
                else
                {
                    numberOfBytes = (uint)(length - num3);
                }
                if (num == 0)
                {
                    num = EDSDK.EdsUpload(readStream, numberOfBytes, zero, null, IntPtr.Zero);
                }
                bool outCancel = false;
                // The percentage counts the bytes sent before this chunk, so the example above
                // reports 0, 41 and 83.
                this.ProgressFunc((int)((((double)num3) / ((double)length)) * 100.0), IntPtr.Zero, ref outCancel);
                // On cancel with data still to send, one more upload call is made and the status
                // is forced to a nonzero value. This ends the loop, and the new camera item is
                // then released, so IntPtr.Zero is returned. A cancel during the last chunk keeps
                // the uploaded item.
                if (outCancel)
                {
                    this.registCancel = true;
                    if ((num3 + numberOfBytes) < length)
                    {
                        EDSDK.EdsUpload(readStream, uint.MaxValue, zero, null, IntPtr.Zero);
                        num = 5;
                    }
                }
                num3 += numberOfBytes;
            }
            this.disposeProgress(this, EventArgs.Empty);
            if (num != 0)
            {
                EDSDK.EdsRelease(zero);
                zero = IntPtr.Zero;
            }
            if (readStream != IntPtr.Zero)
            {
                EDSDK.EdsRelease(readStream);
            }
            return zero;
        }

        /// <summary>
        /// Background part of registration. It deletes camera items no row links to, then goes
        /// through the list in order. Rows already on the camera are reused; other rows are
        /// converted and uploaded. Each row that reaches the camera gets the next sequence number,
        /// starting at 1, and its title. Finally the new order data is sent to the camera and
        /// endRegist is posted.
        /// </summary>
        private void registThread()
        {
            this.registCancel = false;
            foreach (ObjectItemInfo info in this.removeList)
            {
                this.cameraController.actionPerformedSync("deleteDirectoryItem", new ObjectEventArgs(info.ObjectRef));
            }
            int id = 1;
            IntPtr intPtr = IntPtr.Zero;
            // A fresh order and title reference is built from scratch, so only the items written
            // below keep an order.
            EDSDK.EdsCreateCtgInfoRef(out intPtr);
            int i = 0;
            for (; (i < this.registList.Count) && !this.registCancel; i++)
            {
                BGMdata data = this.registList[i];
                IntPtr objectRef = IntPtr.Zero;
                if (data.item != null)
                {
                    objectRef = data.item.ObjectRef;
                }
                // Only rows without a camera item are uploaded; a linked row keeps its existing
                // object.
                if (objectRef == IntPtr.Zero)
                {
                    string path = data.pathname;
                    if (!string.IsNullOrEmpty(path))
                    {
                        if (File.Exists(path))
                        {
                            string fileName = this.musicDataConvert(path);
                            if (!string.IsNullOrEmpty(fileName))
                            {
                                objectRef = this.musicDataUpdate(fileName, data.title);
                                // After converting, the row's size is changed to the converted
                                // length so that CtgInfoChanged can later match the row by size.
                                if (fileName != path)
                                {
                                    FileInfo info2 = new FileInfo(fileName);
                                    this.convertSize(path, info2.Length);
                                    File.Delete(fileName);
                                }
                            }
                            else
                            {
                                // A missing file or a failed conversion stops the loop at this
                                // row. The second loop then still numbers the rows after it that
                                // are already on the camera.
                                MessageBox.Show(null, Path.GetFileName(path) + "\n" + StringTable.MSG_REGIST_ERR, "EOS Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            }
                        }
                        else
                        {
                            MessageBox.Show(null, Path.GetFileName(path) + "\n" + StringTable.MSG_REGIST_ERR, "EOS Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        }
                    }
                }
                if (objectRef != IntPtr.Zero)
                {
                    EDSDK.EdsSetPropertyData(intPtr, 0x1000222, (int)objectRef, 4, id);
                    string s = data.title;
                    EDSDK.EdsSetPropertyData(intPtr, 0x1000221, (int)objectRef, s.Length + 1, s);
                    id++;
                }
                // A failed or cancelled upload also stops the loop. i is not advanced, and the
                // second loop skips this row because it has no camera item.
                if (objectRef == IntPtr.Zero)
                {
                    break;
                }
            }
            // Rows after the stop point are not uploaded, but those already on the camera still
            // get sequence numbers following the ones used above.
            for (; i < this.registList.Count; i++)
            {
                IntPtr propertyRef = IntPtr.Zero;
                if (this.registList[i].item != null)
                {
                    propertyRef = this.registList[i].item.ObjectRef;
                }
                if (propertyRef != IntPtr.Zero)
                {
                    EDSDK.EdsSetPropertyData(intPtr, 0x1000222, (int)propertyRef, 4, id);
                    string str3 = this.registList[i].title;
                    EDSDK.EdsSetPropertyData(intPtr, 0x1000221, (int)propertyRef, str3.Length + 1, str3);
                    id++;
                }
            }
            EDSDK.EdsSendCommand(this.cameraController.CameraModel.Camera, 0x1008, (int)intPtr);
            EDSDK.EdsRelease(intPtr);
            this.endRegist(this, EventArgs.Empty);
        }

        /// <summary>
        /// Draws the estimate as a bar. When it fits, the aqua part is uploadCapacity /
        /// remainCapacity of the width and at least 1 pixel: 3 of 12 on a 200-pixel box gives 50.
        /// When it does not fit, the whole box is red.
        /// </summary>
        private void pictRemain_Paint(object sender, PaintEventArgs e)
        {
            Rectangle clientRectangle = this.pictRemain.ClientRectangle;
            if (this.remainCapacity > this.uploadCapacity)
            {
                if (this.remainCapacity > 0L)
                {
                    e.Graphics.FillRectangle(Brushes.Gray, clientRectangle);
                    clientRectangle.Width = (int)((((float)this.uploadCapacity)/this.remainCapacity) * clientRectangle.Width);
                    if (clientRectangle.Width == 0)
                    {
                        clientRectangle.Width = 1;
                    }
                    e.Graphics.FillRectangle(Brushes.Aqua, clientRectangle);
                }
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.Red, clientRectangle);
            }
        }

        /// <summary>
        /// Computes the space available on the first volume and the space the list needs, updates
        /// label2, and repaints the bar.
        /// </summary>
        private void calucRemain()
        {
            this.remainCapacity = this.cameraController.CameraModel.VolumeInfo[0].FreeSpaceInBytes * 1024;
            // On a volume that is not read-write the free space becomes 0, while uploadCapacity,
            // label2 and the bar keep their previous state.
            if (this.cameraController.CameraModel.VolumeInfo[0].Access != EDSDK.EdsAccess.ReadWrite)
            {
                this.remainCapacity = 0L;
            }
            else
            {
                this.uploadCapacity = 0L;
                foreach (ObjectItemInfo info in this.musicHandleList)
                {
                    // Camera tracks in the music folder are counted as free space because
                    // registration replaces them.
                    this.remainCapacity += info.DirectoryInfo.Size;
                }
                foreach (ListViewItem item in this.listMusicView.Items)
                {
                    BGMdata tag = (BGMdata)item.Tag;
                    this.uploadCapacity += (ulong)tag.size;
                }
                // The margin is added once for the whole list. Rows of 4,000,000 and 2,000,000
                // give 6,000,000 + 1,536,000 = 7,536,000.
                if (this.listMusicView.Items.Count > 0)
                {
                    this.uploadCapacity += this.uploadMargin;
                }
                string str = StringTable.STR_ESTIMATED_CAPA + " : " + this.capacityString((long)this.uploadCapacity) + "/" + this.capacityString((long)this.remainCapacity);
                this.label2.Text = str;
                if (this.remainCapacity <= this.uploadCapacity)
                {
                    this.label1.ForeColor = Color.Red;
                    this.label1.Text = StringTable.MSG_NOT_ENOUGH_CAPA;
                }
                this.pictRemain.Invalidate();
            }
        }

        /// <summary>
        /// Called from registThread and posted to the UI thread. It sets the new size on every row
        /// with this local path.
        /// </summary>
        private void convertSize(string path, long fileSize)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new convertSizeHandler(this.convertSize), new object[] { path, fileSize });
            }
            else
            {
                for (int i = 0; i < this.listMusicView.Items.Count; i++)
                {
                    BGMdata tag = (BGMdata)this.listMusicView.Items[i].Tag;
                    if ((tag != null) && (tag.pathname == path))
                    {
                        tag.size = fileSize;
                    }
                }
            }
        }
    }
}
