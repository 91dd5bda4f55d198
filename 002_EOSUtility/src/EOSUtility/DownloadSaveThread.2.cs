/*
 * Copies a camera data stream to a disk file on a background thread. Setting SourceStreamRef
 * retains the source and wraps its memory in a second stream; start then launches run. run picks a
 * save path, opens a file stream and, every few milliseconds, copies whatever DownLoadSize reports
 * beyond what it has already written. DownLoadSize and Active are set from other threads through
 * accessors locked on syncObject. When the loop ends, both stream refs are released and SavePath
 * is emptied if an error occurred.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace EOSUtility {
    
    public class DownloadSaveThread {    	

        readonly object syncObject = new object();
        private volatile bool running;
        private Thread thread;

        private EDSDKLib.EdsStream sourceStream;
        private IntPtr sourceStreamRef;
        private int tickCount;

        private string saveFolder;
        private string savePath = string.Empty;
        private uint length;
        private uint downLoadSize;

        [DllImport("kernel32.dll")]
        static extern uint GetTempFileName(string pathName, string prefix, uint unique, [Out] System.Text.StringBuilder tempFileName);

        public nint SourceStreamRef
        {
            // Reads the total length and rewinds the source. The ref is kept only when a pointer
            // to the source's data is obtained: it is retained until run releases it, and
            // sourceStream is built over that same memory of length bytes. Otherwise sourceStream
            // stays unset.
            set
            {
                EDSDKLib.EDSDK.EdsGetLength(value, out length);
                EDSDKLib.EDSDK.EdsSeek(value, 0, EDSDKLib.EDSDK.EdsSeekOrigin.Begin);

                IntPtr tempAddress;

                if (EDSDKLib.EDSDK.EdsGetPointer(value, out tempAddress) == EDSDKLib.EDSDK.EDS_ERR_OK)
                {
                    this.sourceStreamRef = value;
                    EDSDKLib.EDSDK.EdsRetain(value);

                    IntPtr newStreamRef;

                    EDSDKLib.EDSDK.EdsCreateMemoryStreamFromPointer(tempAddress, length, out newStreamRef);

                    this.sourceStream = new EDSDKLib.EdsStream(newStreamRef);
                }
            }
        }

        /// <summary>
        /// The setter ignores its value and records the current tick, and the getter returns the
        /// milliseconds since then: set at 10000 and read at 10250, it gives 250.
        /// </summary>
        private int TickCount
        {
            get { return (Environment.TickCount - tickCount); }
            set { tickCount = Environment.TickCount; }
        }

        public string SaveFolder
        {
            set { this.saveFolder = value; }
        }

        public string SavePath {
            get { return this.savePath; }
            set { this.savePath = value; }
        }

        /// <summary>
        /// Any assigned value, even true, stops the copy loop.
        /// </summary>
        public bool Terminate
        {
            set { this.Active = false; }
        }

        public Boolean Active
        {
            get 
            {
                Monitor.Enter(this.syncObject);
                bool _active = running;
                Monitor.Exit(this.syncObject);
                return _active;
            }

            // PulseAll wakes any thread waiting on syncObject after the flag changes.
            set 
            {
                Monitor.Enter(this.syncObject);
                try
                {
                    this.running = value;
                    Monitor.PulseAll(this.syncObject);
                }
                catch
                { }
                finally
                {
                    Monitor.Exit(this.syncObject);
                }
            }
        }

        /// <summary>
        /// ダウンロード済みのサイズ
        /// </summary>
        public System.UInt32 DownLoadSize {
            // Bytes of the source known to be available; run copies up to this count.
            get {
                Monitor.Enter(this.syncObject);
                uint _data = this.downLoadSize;
                Monitor.Exit(this.syncObject);
                return _data;
            }
            set {
                Monitor.Enter(this.syncObject);
                this.downLoadSize = value;
                Monitor.Exit(this.syncObject);
            }
        }
        

        public void join(){
            if (this.thread != null)
                this.thread.Join();
        }

        /// <summary>
        /// Creates the thread only when none exists, so a second call during a copy starts nothing.
        /// run clears thread when it finishes, so a later start creates a new thread.
        /// </summary>
        public bool start() {
            if (this.thread == null)
            {
                this.thread = new Thread(new ThreadStart(this.run));
                this.thread.IsBackground = true;
                this.thread.Start();
            }

            return (this.thread != null);
        }

        private void run()
        {
            this.running = true;
            this.TickCount = 0;

            UInt32 err = EDSDKLib.EDSDK.EDS_ERR_OK;

            if (err == EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                if ((err == EDSDKLib.EDSDK.EDS_ERR_OK) && (string.IsNullOrEmpty(savePath)))
                {
                    // A path is chosen only when SavePath wasn't set beforehand. An empty
                    // SaveFolder, or a folder that doesn't exist (null included), falls back to
                    // the system temp folder.
                    var targetFolder = saveFolder;

                    if (targetFolder == string.Empty) //no Pref
                        targetFolder = System.IO.Path.GetTempPath();

                    if (!System.IO.Directory.Exists(targetFolder))
                        targetFolder = System.IO.Path.GetTempPath();

                    var path = new System.Text.StringBuilder(260);

                    // GetTempFileName creates a unique empty file with prefix EU in the folder and
                    // writes its path into the 260-character buffer; 0 means failure.
                    var result = GetTempFileName(targetFolder, "EU", 0, path);
                    if (result == 0)
                    {
                        err = EDSDKLib.EDSDK.EDS_ERR_INTERNAL_ERROR;
                    }

                    savePath = path.ToString();

                }

                System.IO.DriveInfo driveInfo = null;
                try
                {
                    // DriveInfo throws for a path it can't map to a drive, for example an empty
                    // one.
                    driveInfo = new System.IO.DriveInfo(savePath);
                }
                catch
                {
                    err = EDSDKLib.EDSDK.EDS_ERR_INTERNAL_ERROR;
                }

                // On an error, or when the data won't fit (a 50 MB stream with 20 MB free), the
                // created file is deleted and a fresh file in the system temp folder is used,
                // which resets err.
                if ((err != EDSDKLib.EDSDK.EDS_ERR_OK) ||
                    ((driveInfo != null)  && (this.length > driveInfo.AvailableFreeSpace)))
                {
                    if (System.IO.File.Exists(savePath))
                    {
                        try { System.IO.File.Delete(savePath); }
                        catch { }
                    }

                    try
                    {
                        savePath = System.IO.Path.GetTempFileName();
                        err = EDSDKLib.EDSDK.EDS_ERR_OK;
                    }
                    catch
                    {
                        err = EDSDKLib.EDSDK.EDS_ERR_INTERNAL_ERROR;
                    }
                }
            }
                        

            IntPtr targetStreamRef = System.IntPtr.Zero;

            err = EDSDKLib.EDSDK.EdsCreateFileStream(savePath, EDSDKLib.EDSDK.EdsFileCreateDisposition.CreateAlways, EDSDKLib.EDSDK.EdsAccess.ReadWrite, out targetStreamRef);

            int Total = 0;

            UInt32 size = 0;

            // The loop ends when all length bytes are written, when Active is cleared from
            // outside, or when an error sets running to false.
            while (running && Total < this.length) {
                Thread.Sleep(5);

                if (err == EDSDKLib.EDSDK.EDS_ERR_OK)
                {
                    // Only new bytes are copied: with DownLoadSize 8192 and Total 4096, size is
                    // 4096.
                    size = (uint)((int)(this.DownLoadSize) - Total);                    

                    if (size > 0)
                    {
                        if (err == EDSDKLib.EDSDK.EDS_ERR_OK)
                            err = EDSDKLib.EDSDK.EdsCopyData(sourceStream.StreamRef, size, targetStreamRef);

                        if (err == EDSDKLib.EDSDK.EDS_ERR_OK)
                            Total += (int)size;
                    }

                }
                if (err != EDSDKLib.EDSDK.EDS_ERR_OK)
                {
                    this.running = false;
                }
            }

            // Releases the file stream and the source reference retained in the SourceStreamRef
            // setter.
            EDSDKLib.EDSDK.EdsRelease(targetStreamRef);
            EDSDKLib.EDSDK.EdsRelease(this.sourceStreamRef);

            // An empty SavePath tells callers that the copy didn't complete.
            if (err != EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                savePath = string.Empty;
            }

            this.running = false;
            this.thread = null;

        }

    }
}
