/*
 * Copies a downloaded image from an EDSDK memory stream into a file on a background thread,
 * keeping pace with a download that is still in progress. The caller sets SourceStreamRef, which
 * records the total length and opens a second stream over the same data, may set SaveFolder or
 * SavePath, calls start, and raises DownLoadSize as bytes arrive. run copies only the newly
 * arrived bytes until length is reached or Active is set false. syncObject guards running and
 * downLoadSize between the threads, and SavePath is emptied when the copy fails.
 */
using System;
using System.Threading;
using System.Text;
using System.IO;
using EDSDKLib;
using System.Runtime.InteropServices;

namespace EOSUtility
{
	/// <summary>
	/// 画像を保存するスレッド
	/// </summary>
	public class DownloadSaveThread
	{
		private const uint SaveFileError = 35;

		readonly object syncObject = new object();
		private volatile bool running;
		private Thread thread;
		private string savePath = string.Empty;
		private EdsStream sourceStream;
		private IntPtr sourceStreamRef;
		private int tickCount;
		private string saveFolder;
		private uint length;
		private uint downLoadSize;

		public IntPtr SourceStreamRef
		{
			set
			{
				// Reads the total size and rewinds the source; the copy loop runs until this many
				// bytes have been written.
				EDSDK.EdsGetLength(value, out length);
				EDSDK.EdsSeek(value, 0, EDSDK.EdsSeekOrigin.Begin);
				IntPtr pointer;
				if (EDSDK.EdsGetPointer(value, out pointer) == EDSDK.EDS_ERR_OK)
				{
					// The retained reference is released at the end of run, while the copy itself
					// reads from sourceStream, a separate stream built over the same data pointer
					// and length.
					sourceStreamRef = value;
					EDSDK.EdsRetain(value);
					IntPtr outstreamRef;
					EDSDK.EdsCreateMemoryStreamFromPointer(pointer, length, out outstreamRef);
					sourceStream = new EdsStream(outstreamRef);
				}
			}
		}

		/// <summary>
		/// The setter ignores its value and records the current tick count, and the getter returns
		/// milliseconds since then, e.g. set at 10000 and read at 10250 gives 250.
		/// </summary>
		private int TickCount
		{
			get { return System.Environment.TickCount - tickCount; }
			set { tickCount = System.Environment.TickCount; }
		}

		public string SaveFolder
		{
			set { saveFolder = value; }
		}

		public string SavePath
		{
			get { return savePath; }
			set { savePath = value; }
		}

		public bool Terminate
		{
			set { Active = false; }
		}

		/// <summary>
		/// スレッドと外部とのやりとりをする。
		/// </summary>
		public bool Active
		{
			get
			{
				Monitor.Enter(syncObject);
				bool ret = running;
				Monitor.Exit(syncObject);
				return ret;
			}
			set
			{
				Monitor.Enter(syncObject);
				try
				{
					running = value;
					Monitor.PulseAll(syncObject);
				}
				catch
				{
				}
				finally
				{
					Monitor.Exit(syncObject);
				}
			}
		}

		public uint DownLoadSize
		{
			get
			{
				Monitor.Enter(syncObject);
				uint size = downLoadSize;
				Monitor.Exit(syncObject);
				return size;
			}
			set
			{
				Monitor.Enter(syncObject);
				downLoadSize = value;
				Monitor.Exit(syncObject);
			}
		}

		[DllImport("kernel32.dll")]
        private static extern uint GetTempFileName(string pathName, string prefix, uint unique, [Out] StringBuilder tempFileName);

    /// <summary>
    /// このスレッドが完了するのを待つ
    /// </summary>
    public void join()
		{
			if (thread != null) thread.Join();
		}

		public bool start()
		{
			if (thread == null)
			{
				thread = new Thread(new ThreadStart(run));
				thread.IsBackground = true;
				// Set before the thread starts, so a caller polling Active does not take the
				// time before the thread runs for its end.
				running = true;
				thread.Start();
			}
			return (thread != null);
		}

		private void run()
		{
			running = true;
			TickCount = 0;

			uint err = EDSDK.EDS_ERR_OK;
			if (err == EDSDK.EDS_ERR_OK)
			{
				string path = this.saveFolder;
				if (string.IsNullOrEmpty(savePath))
				{
					if(path==string.Empty)
						path=System.IO.Path.GetTempPath();
					if (Directory.Exists(path) == false)
					{
						path = System.IO.Path.GetTempPath();
					}
					StringBuilder basename = new StringBuilder(260);
					// With unique set to 0 the API creates a uniquely named file with prefix EU in
					// path and returns 0 on failure.
					uint size = GetTempFileName(path, "EU", 0, basename);
					if (size == 0)
					{
						err = SaveFileError;
					}
					savePath = basename.ToString();
				}
				DriveInfo di = null;
				try
				{
					di = new DriveInfo(savePath);
				}
				catch
				{
					err = SaveFileError;
				}
				// Falls back to a system temp file when no path could be made or the drive has
				// less free space than the image, e.g. a 20 MB image on a drive with 5 MB free;
				// the unused file is deleted first.
				if (err != EDSDK.EDS_ERR_OK || (di != null && length > di.AvailableFreeSpace))
				{
					if (File.Exists(savePath) == true)
					{
						try
						{
							File.Delete(savePath);
						}
						catch
						{
						}
					}
					try
					{
						savePath = Path.GetTempFileName();
						err = EDSDK.EDS_ERR_OK;
					}
					catch
					{
						err = SaveFileError;
					}
				}
			}
			IntPtr outputStreamRef = IntPtr.Zero;
			// This result replaces err, so a failure during path selection alone does not stop the
			// copy once the file stream opens.
			err = EDSDK.EdsCreateFileStream(savePath,
				EDSDK.EdsFileCreateDisposition.CreateAlways,
				EDSDK.EdsAccess.ReadWrite, out outputStreamRef);

			int totalsize = 0;
			while (running && totalsize < length)
			{
				Thread.Sleep(5);
				if (err == EDSDK.EDS_ERR_OK)
				{
					// データ量をチェック
					UInt32 writesize = (UInt32)(DownLoadSize - totalsize);
					// writesize is the count of bytes that arrived since the last pass: with
					// length 1000 and DownLoadSize rising to 300 then 700, the passes write 300
					// and then 400, and 0 means nothing new.
					if (writesize > 0)
					{
						if (err == EDSDK.EDS_ERR_OK)
						{
							err = EDSDK.EdsCopyData(sourceStream.StreamRef, writesize, outputStreamRef);
						}
						if (err == EDSDK.EDS_ERR_OK)
						{
							totalsize += (int)writesize;
						}
					}
				}
				if (err != EDSDK.EDS_ERR_OK)
				{
					// Stopping on an error ends the loop, and the error then empties savePath
					// below.
					running = false;
				}
			}
			EDSDK.EdsRelease(outputStreamRef);
			EDSDK.EdsRelease(sourceStreamRef);
			if (err != EDSDK.EDS_ERR_OK)
			{
				savePath = string.Empty;
			}
			running = false;
			// Clearing thread lets start launch a new copy with this object.
			thread = null;
		}
	}
}
