/*
 * Downloads one camera directory item, given as the handle in e.Object, into an EDSDK stream and
 * on to a file, either chunk by chunk or in a single call. The constructor picks a memory stream
 * unless the item's name ends in .MOV or .AVI, which go to a file stream instead. On the memory
 * path a DownloadSaveThread shares the stream and is told after each chunk how many bytes have
 * arrived; stopSaveThread then waits for it and takes its final SavePath. Each download method
 * returns false while chunks remain and true once the item is complete or has failed, so callers
 * loop until true and then read LastError.
 */
namespace EOSUtility
{
    using EDSDKLib;
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    internal class DownloadSequence : CameraCommand
    {
        /// <summary>
        /// Event data for the item to fetch. Its Object handle goes to every EDSDK call, and its
        /// PathName decides the stream type.
        /// </summary>
        private ObjectEventArgs e;
        private string savePath;
        [DllImport("kernel32.dll", EntryPoint="GetTempFileName")]
        private static extern uint GetTempFileName(string pathName, string prefix, uint unique, [Out] StringBuilder tempFileName);
        /// <summary>
        /// isPreview sends the finished memory stream to the quick-preview handlers, isMemoryStream
        /// chooses between the memory and file-stream methods, and bPartialEx makes downloadPartial
        /// use the single-call variants.
        /// </summary>
        private bool isPreview;
        private bool isMemoryStream;
        private bool bPartialEx;
        /// <summary>
        /// Bytes written so far. Zero means no chunk has run yet, and that is what triggers the
        /// setup block in the chunked methods.
        /// </summary>
        private uint completeSize;
        private EDSDK.EdsDirectoryItemInfo tgtDirItemInfo;
        private EDSDK.EdsProgressCallback progressCallback;
        private int tickCount;
        /// <summary>
        /// Created only on the memory-stream paths and cleared by stopSaveThread; the file-stream
        /// paths never set it.
        /// </summary>
        private DownloadSaveThread saveThread;

        public bool IsPartialEx
        {
            get
            {
                return this.bPartialEx;
            }
            set
            {
                this.bPartialEx = value;
            }
        }
        /// <summary>
        /// Target file path. On the file-stream paths an empty value is replaced by a generated
        /// temporary name. On the memory path it is handed to the save thread and later overwritten
        /// with the name the thread chose.
        /// </summary>
        public string SavePath
        {
            get
            {
                return this.savePath;
            }
            set
            {
                this.savePath = value;
            }
        }
        /// <summary>
        /// Handle to the EDSDK stream being filled. It is reset to IntPtr.Zero after each release,
        /// so later cleanup skips it.
        /// </summary>
        private IntPtr tgtStream;


        public DownloadSequence(CameraModel model, ObjectEventArgs e) : base(model)
        {
            this.tgtStream = IntPtr.Zero;
            this.isMemoryStream = true;
            this.isPreview = true;
            this.e = e;
            this.bPartialEx = false;
            // The comparison ignores case, so .mov or .Avi also select the file stream; any other
            // extension, or none, keeps the memory stream.
            string extension = Path.GetExtension(this.e.PathName);
            if ((string.Compare(extension, ".MOV", true) == 0) || (string.Compare(extension, ".AVI", true) == 0))
            {
                this.isMemoryStream = false;
            }
        }

        public bool IsPreview
        {
            get
            {
                return this.isPreview;
            }
            set
            {
                this.isPreview = value;
            }
        }

        public override CommandType CommandType
        {
            get
            {
                return CommandType.Download;
            }
        }

        /// <summary>
        /// Makes a single call to downloadPartial, so one execute advances the download by at most
        /// one chunk unless IsPartialEx is set.
        /// </summary>
        public override bool execute()
        {
            bool r = true;
            r = this.downloadPartial();
            return r;
        }

        public EDSDK.EdsProgressCallback ProgressCallback
        {
            set
            {
                this.progressCallback = value;
            }
        }

        /// <summary>
        /// Releases the stream and deletes whatever is at savePath. It does not touch the save
        /// thread or reset completeSize.
        /// </summary>
        public void CancelDL()
        {
            if (this.tgtStream != IntPtr.Zero)
            {
                EDSDK.EdsRelease(this.tgtStream);
                this.tgtStream = IntPtr.Zero;
            }
            if (File.Exists(this.savePath))
            {
                try
                {
                    File.Delete(this.savePath);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The setter ignores its value and records the current tick count; the getter returns the
        /// milliseconds elapsed since then. Because int subtraction wraps, the difference stays
        /// correct across one wrap of Environment.TickCount.
        /// </summary>
        private int TickCount
        {
            get
            {
                return (Environment.TickCount - this.tickCount);
            }
            set
            {
                this.tickCount = Environment.TickCount;
            }
        }
        /// <summary>
        /// Chunked memory-stream download. The first call (completeSize 0) reads the item info,
        /// runs downloadStart, creates a memory stream of the item's full size, attaches the
        /// progress callback and starts the save thread; every call then downloads one chunk. For a
        /// 2,500,000-byte item the calls write 1,044,480, 1,044,480 and 411,040 bytes, and only the
        /// third returns true.
        /// </summary>
        public bool downloadPartial()
        {
            // The IsPartialEx and stream-type dispatch happens before any state is touched, so
            // these checks must stay first.
            if (this.bPartialEx)
            {
                return this.downloadPartialEx();
            }
            if (!this.isMemoryStream)
            {
                return this.downloadFileStreamPartial();
            }
            IntPtr address = this.e.Object;
            uint writeSize = 0;
            uint err = EDSDK.EDS_ERR_OK;
            bool r = false;
            if (this.completeSize == 0)
            {
                this.TickCount = 0;
                this.tgtDirItemInfo = new EDSDK.EdsDirectoryItemInfo();
                err = EDSDK.EdsGetDirectoryItemInfo(address, out this.tgtDirItemInfo);
                if (err == EDSDK.EDS_ERR_OK)
                {
                    err = this.downloadStart();
                }
                if (err == EDSDK.EDS_ERR_OK)
                {
                    err = EDSDK.EdsCreateMemoryStream(this.tgtDirItemInfo.Size, out this.tgtStream);
                }
                if ((err == EDSDK.EDS_ERR_OK) && (this.progressCallback != null))
                {
                    err = EDSDK.EdsSetProgressCallback(this.tgtStream, this.progressCallback, EDSDK.EdsProgressOption.Periodically, IntPtr.Zero);
                }
                if (err == EDSDK.EDS_ERR_OK)
                {
                    this.saveThread = new DownloadSaveThread();
                    // The thread receives the folder and path before start and reads from the same
                    // stream handle. For that reason stopSaveThread runs before every EdsRelease
                    // of this stream below.
                    this.saveThread.SaveFolder = this.model.SaveFolder;
                    this.saveThread.SavePath = this.savePath;
                    this.saveThread.SourceStreamRef = this.tgtStream;
                    this.saveThread.start();
                }
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                // Chunks are capped at 0xff000 bytes. The subtraction cannot underflow, because
                // completeSize only grows by at most what remains.
                if ((this.tgtDirItemInfo.Size - this.completeSize) > ((uint)0xff000))
                {
                    writeSize = 0xff000;
                }
                else
                {
                    writeSize = this.tgtDirItemInfo.Size - this.completeSize;
                }
                err = EDSDK.EdsDownload(address, writeSize, this.tgtStream);
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                this.completeSize += writeSize;
                // Publishing the running total tells the save thread how far it may read from the
                // shared stream.
                this.saveThread.DownLoadSize = this.completeSize;
            }
            // If an earlier step failed, this block is skipped, so downloadEnd never runs on the
            // error path.
            if ((err == EDSDK.EDS_ERR_OK) && (this.completeSize == this.tgtDirItemInfo.Size))
            {
                // With auto-show on, handlers first receive an empty object. This thread then
                // polls every 100 ms until AutoShow is switched off elsewhere, and only after that
                // passes the real stream.
                if (QuickPreview.AutoShow && this.IsPreview)
                {
                    this.model.notifyQuickPreview(new ObjectEventArgs(IntPtr.Zero));
                    while (QuickPreview.AutoShow)
                    {
                        Thread.Sleep(100);
                    }
                }
                r = true;
                if (err == EDSDK.EDS_ERR_OK)
                {
                    if (this.IsPreview)
                    {
                        this.model.notifyQuickPreview(new ObjectEventArgs(this.tgtStream));
                    }
                }
                // The save thread is drained before the stream is released, and downloadEnd runs
                // last, after the handle is cleared.
                this.stopSaveThread();
                if (this.tgtStream != IntPtr.Zero)
                {
                    EDSDK.EdsRelease(this.tgtStream);
                    this.tgtStream = IntPtr.Zero;
                }
                err = this.downloadEnd();
            }
            // Failure cleanup stops the thread only if a stream exists, releases that stream, and
            // deletes any partial file so no truncated output remains.
            if (err != EDSDK.EDS_ERR_OK)
            {
                if (this.tgtStream != IntPtr.Zero)
                {
                    this.stopSaveThread();
                    EDSDK.EdsRelease(this.tgtStream);
                    this.tgtStream = IntPtr.Zero;
                }
                if (File.Exists(this.savePath))
                {
                    try
                    {
                        File.Delete(this.savePath);
                    }
                    catch
                    {
                    }
                }
            }
            if (err != EDSDK.EDS_ERR_OK)
            {
                this.model.notifyError(new ErrorEventArgs(err));
            }
            // An error also ends the download: returning true stops the caller's loop, and
            // LastError carries the code.
            if (err != EDSDK.EDS_ERR_OK)
            {
                r = true;
            }
            this.LastError = err;
            return r;
        }

        /// <summary>
        /// Chunked file-stream download for movie files. Setup chooses a file path, checks free
        /// space and creates the file stream. Chunking and completion then follow downloadPartial,
        /// but with no save thread and no preview.
        /// </summary>
        public bool downloadFileStreamPartial()
        {
            IntPtr address = this.e.Object;
            uint writeSize = 0;
            uint err = EDSDK.EDS_ERR_OK;
            bool r = false;
            if (this.completeSize == 0)
            {
                this.TickCount = 0;
                this.tgtDirItemInfo = new EDSDK.EdsDirectoryItemInfo();
                err = EDSDK.EdsGetDirectoryItemInfo(address, out this.tgtDirItemInfo);
                if (err == EDSDK.EDS_ERR_OK)
                {
                    err = this.downloadStart();
                }
                if (err == EDSDK.EDS_ERR_OK)
                {
                    string folder = this.model.SaveFolder;
                    // Without a preset path, the model's save folder is used if it exists,
                    // otherwise the user's temp folder. The Win32 GetTempFileName with unique 0
                    // creates an empty file with the EU prefix and returns 0 on failure.
                    if (string.IsNullOrEmpty(this.savePath))
                    {
                        if (folder == string.Empty)
                        {
                            folder = Path.GetTempPath();
                        }
                        if (Directory.Exists(folder) == false)
                        {
                            folder = Path.GetTempPath();
                        }
                        StringBuilder dest = new StringBuilder(260);
                        uint error = GetTempFileName(folder, "EU", 0, dest);
                        if (error == 0)
                        {
                            err = EDSDK.EDS_ERR_FILE_OPEN_ERROR;
                        }
                        this.savePath = dest.ToString();
                    }
                    DriveInfo drive = null;
                    try
                    {
                        drive = new DriveInfo(this.savePath);
                    }
                    catch
                    {
                        err = EDSDK.EDS_ERR_FILE_OPEN_ERROR;
                    }
                    // If the name or DriveInfo fails, or the item is larger than the drive's free
                    // space, the method falls back to Path.GetTempFileName in the temp folder and
                    // clears the error; only a failure there stops the download. A null drive
                    // skips the size test.
                    if ((err != EDSDK.EDS_ERR_OK) || ((drive != null) && (this.tgtDirItemInfo.Size > drive.AvailableFreeSpace)))
                    {
                        if (File.Exists(this.savePath))
                        {
                            try
                            {
                                File.Delete(this.savePath);
                            }
                            catch
                            {
                            }
                        }
                        try
                        {
                            this.savePath = Path.GetTempFileName();
                            err = EDSDK.EDS_ERR_OK;
                        }
                        catch
                        {
                            err = EDSDK.EDS_ERR_FILE_OPEN_ERROR;
                        }
                    }
                }
                if (err == EDSDK.EDS_ERR_OK)
                {
                    // CreateAlways truncates the empty placeholder file that GetTempFileName
                    // created.
                    err = EDSDK.EdsCreateFileStream(this.savePath, EDSDK.EdsFileCreateDisposition.CreateAlways, EDSDK.EdsAccess.ReadWrite, out this.tgtStream);
                }
                if ((err == EDSDK.EDS_ERR_OK) && (this.progressCallback != null))
                {
                    err = EDSDK.EdsSetProgressCallback(this.tgtStream, this.progressCallback, EDSDK.EdsProgressOption.Periodically, IntPtr.Zero);
                }
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                if ((this.tgtDirItemInfo.Size - this.completeSize) > ((uint)0xff000))
                {
                    writeSize = 0xff000;
                }
                else
                {
                    writeSize = this.tgtDirItemInfo.Size - this.completeSize;
                }
                err = EDSDK.EdsDownload(address, writeSize, this.tgtStream);
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                this.completeSize += writeSize;
            }
            if ((err == EDSDK.EDS_ERR_OK) && (this.completeSize == this.tgtDirItemInfo.Size))
            {
                // The file stream is released before downloadEnd, so the end hook runs after the
                // stream handle is gone.
                r = true;
                if (this.tgtStream != IntPtr.Zero)
                {
                    EDSDK.EdsRelease(this.tgtStream);
                    this.tgtStream = IntPtr.Zero;
                }
                err = this.downloadEnd();
            }
            if (err != EDSDK.EDS_ERR_OK)
            {
                if (this.tgtStream != IntPtr.Zero)
                {
                    EDSDK.EdsRelease(this.tgtStream);
                    this.tgtStream = IntPtr.Zero;
                }
                if (File.Exists(this.savePath))
                {
                    try
                    {
                        File.Delete(this.savePath);
                    }
                    catch
                    {
                    }
                }
            }
            if (err != EDSDK.EDS_ERR_OK)
            {
                this.model.notifyError(new ErrorEventArgs(err));
            }
            if (err != EDSDK.EDS_ERR_OK)
            {
                r = true;
            }
            this.LastError = err;
            return r;
        }

        /// <summary>
        /// Single-call memory-stream download. Setup runs on every call regardless of completeSize,
        /// and the whole item size is requested in one EdsDownload. The save thread is still
        /// started, but its DownLoadSize is set only by stopSaveThread, which gives it the full
        /// size at the end.
        /// </summary>
        public bool downloadPartialEx()
        {
            if (!this.isMemoryStream)
            {
                return this.downloadFileStreamPartialEx();
            }
            IntPtr address = this.e.Object;
            uint writeSize = 0;
            uint err = EDSDK.EDS_ERR_OK;
            bool r = false;
            this.TickCount = 0;
            this.tgtDirItemInfo = new EDSDK.EdsDirectoryItemInfo();
            err = EDSDK.EdsGetDirectoryItemInfo(address, out this.tgtDirItemInfo);
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = this.downloadStart();
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsCreateMemoryStream(this.tgtDirItemInfo.Size, out this.tgtStream);
            }
            if ((err == EDSDK.EDS_ERR_OK) && (this.progressCallback != null))
            {
                err = EDSDK.EdsSetProgressCallback(this.tgtStream, this.progressCallback, EDSDK.EdsProgressOption.Periodically, IntPtr.Zero);
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                this.saveThread = new DownloadSaveThread();
                this.saveThread.SaveFolder = this.model.SaveFolder;
                this.saveThread.SavePath = this.savePath;
                this.saveThread.SourceStreamRef = this.tgtStream;
                this.saveThread.start();
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                writeSize = this.tgtDirItemInfo.Size;
                err = EDSDK.EdsDownload(address, writeSize, this.tgtStream);
            }
            // Success here means the whole item arrived, so the preview and release steps run at
            // once; completeSize is not updated on this path.
            if (err == EDSDK.EDS_ERR_OK)
            {
                if (QuickPreview.AutoShow && this.IsPreview)
                {
                    this.model.notifyQuickPreview(new ObjectEventArgs(IntPtr.Zero));
                    while (QuickPreview.AutoShow)
                    {
                        Thread.Sleep(100);
                    }
                }
                r = true;
                if (err == EDSDK.EDS_ERR_OK)
                {
                    if (this.IsPreview)
                    {
                        this.model.notifyQuickPreview(new ObjectEventArgs(this.tgtStream));
                    }
                }
                this.stopSaveThread();
                if (this.tgtStream != IntPtr.Zero)
                {
                    EDSDK.EdsRelease(this.tgtStream);
                    this.tgtStream = IntPtr.Zero;
                }
                err = this.downloadEnd();
            }
            if (err != EDSDK.EDS_ERR_OK)
            {
                if (this.tgtStream != IntPtr.Zero)
                {
                    this.stopSaveThread();
                    EDSDK.EdsRelease(this.tgtStream);
                    this.tgtStream = IntPtr.Zero;
                }
                if (File.Exists(this.savePath))
                {
                    try
                    {
                        File.Delete(this.savePath);
                    }
                    catch
                    {
                    }
                }
            }
            if (err != EDSDK.EDS_ERR_OK)
            {
                this.model.notifyError(new ErrorEventArgs(err));
            }
            if (err != EDSDK.EDS_ERR_OK)
            {
                r = true;
            }
            this.LastError = err;
            return r;
        }

        /// <summary>
        /// Single-call file-stream download. Setup matches downloadFileStreamPartial, then the full
        /// size goes in one EdsDownload, so a successful call returns true at once.
        /// </summary>
        public bool downloadFileStreamPartialEx()
        {
            IntPtr address = this.e.Object;
            uint writeSize = 0;
            uint err = EDSDK.EDS_ERR_OK;
            bool r = false;
            if (this.completeSize == 0)
            {
                this.TickCount = 0;
                this.tgtDirItemInfo = new EDSDK.EdsDirectoryItemInfo();
                err = EDSDK.EdsGetDirectoryItemInfo(address, out this.tgtDirItemInfo);
                if (err == EDSDK.EDS_ERR_OK)
                {
                    err = this.downloadStart();
                }
                if (err == EDSDK.EDS_ERR_OK)
                {
                    string folder = this.model.SaveFolder;
                    if (string.IsNullOrEmpty(this.savePath))
                    {
                        if (folder == string.Empty)
                        {
                            folder = Path.GetTempPath();
                        }
                        if (Directory.Exists(folder) == false)
                        {
                            folder = Path.GetTempPath();
                        }
                        StringBuilder dest = new StringBuilder(260);
                        uint error = GetTempFileName(folder, "EU", 0, dest);
                        if (error == 0)
                        {
                            err = EDSDK.EDS_ERR_FILE_OPEN_ERROR;
                        }
                        this.savePath = dest.ToString();
                    }
                    DriveInfo drive = null;
                    try
                    {
                        drive = new DriveInfo(this.savePath);
                    }
                    catch
                    {
                        err = EDSDK.EDS_ERR_FILE_OPEN_ERROR;
                    }
                    if ((err != EDSDK.EDS_ERR_OK) || ((drive != null) && (this.tgtDirItemInfo.Size > drive.AvailableFreeSpace)))
                    {
                        if (File.Exists(this.savePath))
                        {
                            try
                            {
                                File.Delete(this.savePath);
                            }
                            catch
                            {
                            }
                        }
                        try
                        {
                            this.savePath = Path.GetTempFileName();
                            err = EDSDK.EDS_ERR_OK;
                        }
                        catch
                        {
                            err = EDSDK.EDS_ERR_FILE_OPEN_ERROR;
                        }
                    }
                }
                if (err == EDSDK.EDS_ERR_OK)
                {
                    err = EDSDK.EdsCreateFileStream(this.savePath, EDSDK.EdsFileCreateDisposition.CreateAlways, EDSDK.EdsAccess.ReadWrite, out this.tgtStream);
                }
                if ((err == EDSDK.EDS_ERR_OK) && (this.progressCallback != null))
                {
                    err = EDSDK.EdsSetProgressCallback(this.tgtStream, this.progressCallback, EDSDK.EdsProgressOption.Periodically, IntPtr.Zero);
                }
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                writeSize = this.tgtDirItemInfo.Size;
                err = EDSDK.EdsDownload(address, writeSize, this.tgtStream);
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                this.completeSize += writeSize;
            }
            if ((err == EDSDK.EDS_ERR_OK) && (this.completeSize == this.tgtDirItemInfo.Size))
            {
                r = true;
                if (this.tgtStream != IntPtr.Zero)
                {
                    EDSDK.EdsRelease(this.tgtStream);
                    this.tgtStream = IntPtr.Zero;
                }
                err = this.downloadEnd();
            }
            if (err != EDSDK.EDS_ERR_OK)
            {
                if (this.tgtStream != IntPtr.Zero)
                {
                    EDSDK.EdsRelease(this.tgtStream);
                    this.tgtStream = IntPtr.Zero;
                }
                if (File.Exists(this.savePath))
                {
                    try
                    {
                        File.Delete(this.savePath);
                    }
                    catch
                    {
                    }
                }
            }
            if (err != EDSDK.EDS_ERR_OK)
            {
                this.model.notifyError(new ErrorEventArgs(err));
            }
            if (err != EDSDK.EDS_ERR_OK)
            {
                r = true;
            }
            this.LastError = err;
            return r;
        }

        /// <summary>
        /// Hooks for subclasses. downloadStart runs after the item info is read and downloadEnd
        /// after the stream is released, and a non-OK result from either goes through the usual
        /// failure cleanup. The base versions do nothing.
        /// </summary>
        protected virtual uint downloadStart()
        {
            return EDSDK.EDS_ERR_OK;
        }

        protected virtual uint downloadEnd()
        {
            return EDSDK.EDS_ERR_OK;
        }

        /// <summary>
        /// Builds a temp file name in folder. It uses the startup folder when folder is empty and
        /// the temp folder when it does not exist, and returns null when GetTempFileName fails.
        /// </summary>
        private string getTempFileName(string folder)
        {
            if (folder == string.Empty)
            {
                folder = Application.StartupPath;
            }
            if (Directory.Exists(folder) == false)
            {
                folder = Path.GetTempPath();
            }
            StringBuilder dest = new StringBuilder(260);
            uint error = GetTempFileName(folder, "EU", 0, dest);
            if (error == 0)
            {
                return null;
            }
            return dest.ToString();
        }

        /// <summary>
        /// Lets a running save thread finish and waits for it, so the shared stream can be released.
        /// Setting the full size lets the thread finish. Its SavePath is read only after Active
        /// drops, because the thread may choose the final file name itself.
        /// </summary>
        private void stopSaveThread()
        {
            if (this.saveThread == null)
            {
                return;
            }
            this.saveThread.DownLoadSize = this.tgtDirItemInfo.Size;
            while (this.saveThread.Active)
            {
                Thread.Sleep(5);
            }
            this.savePath = this.saveThread.SavePath;
            this.saveThread = null;
        }
    }
}
