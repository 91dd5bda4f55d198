/*
 * Downloads one camera object into a file and reports start, progress, completion and errors
 * through the model. For CameraModelRAPI, or when capture is closing before any bytes were read,
 * one call streams the object straight to a temp file. Otherwise each execute reads one chunk into
 * a memory stream that a DownloadSaveThread saves. The chunked path keeps completeSize, tgtStream,
 * tgtDirItemInfo and saveStep between calls and returns false until its last step.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
	internal class DownloadCommand : CameraCommand
	{
        public DownloadCommand(CameraModel model, ObjectEventArgs e)
            : base(model)
        {
            this.e = e;
        }

        public override CommandType CommandType
		{
			get
			{
				return CommandType.Download;
			}
		}
		
		/// <summary>
		/// The closing check only takes effect while completeSize is still 0, so a chunked download
		/// already under way keeps going in chunks.
		/// </summary>
		public override bool execute()
		{
			bool ret = true;
			if( model is CameraModelRAPI)
			{
				ret = downloadWhole();
			}
			else if( model.CaptrueClosing && completeSize == 0 )
			{
				ret = downloadWhole();
			}
			else
			{
				ret = downloadPartial();
			}
			return ret;
		}
        /// <summary>
        /// Does the whole transfer in one call and always returns true; the result is left in
        /// LastError.
        /// </summary>
        private bool downloadWhole()
		{
			IntPtr sourceRef		= e.Object;
			uint	readSize		= 0;
			uint    err				= 0;
			tgtDirItemInfo = new EDSDK.EdsDirectoryItemInfo();
			err = EDSDK.EdsGetDirectoryItemInfo( sourceRef, out tgtDirItemInfo );
            if (err == EDSDK.EDS_ERR_OK)
            {
                model.notifyDownloadStart(new DownloadStartEventArgs(true));
            }

			if( err == EDSDK.EDS_ERR_OK )
			{
				string saveFolder = model.SaveFolder;
				if(saveFolder == String.Empty)
				{
					saveFolder = Path.GetTempPath();
				}
				if(Directory.Exists(saveFolder)==false)
				{
					saveFolder = Path.GetTempPath();
				}
				StringBuilder tempFileName = new StringBuilder( MAX_PATH );
				// With a unique value of 0 the API creates an empty file with the prefix in the
				// folder; a return of 0 means failure.
				uint uRet = GetTempFileName( saveFolder, "EU", 0,  tempFileName );
				if( uRet == 0 )
				{
					err = ERR_TEMP_FILE;
				}
				savePath = tempFileName.ToString();
				DriveInfo driveH = null;
				try
				{
					driveH = new DriveInfo( savePath );
				} 
				catch
				{
					err = ERR_TEMP_FILE;
				}
                // If naming failed, the drive couldn't be read, or the item is bigger than that
                // drive's free space, the named file is removed and a new temp file is made in the
                // user's temp folder. err is reset so the download goes on there.
                if (err != EDSDK.EDS_ERR_OK ||
                    (driveH != null && tgtDirItemInfo.Size > driveH.AvailableFreeSpace))
				{
					if( File.Exists( savePath ) )
					{
						try
						{
							File.Delete( savePath );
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
						err = ERR_TEMP_FILE;
					}

				}
			}
			if( err == EDSDK.EDS_ERR_OK )
			{
				err = EDSDK.EdsCreateFileStream( savePath, EDSDK.EdsFileCreateDisposition.CreateAlways,EDSDK.EdsAccess.ReadWrite, out tgtStream );
			}
			// Reads in pieces of at most 1 MiB: a 2.5 MiB item takes 1, 1 and 0.5 MiB, reporting
			// 40, 80 and 100 percent.
			while( completeSize < tgtDirItemInfo.Size && err == EDSDK.EDS_ERR_OK )
			{
				if(( tgtDirItemInfo.Size - completeSize ) > 1024 * 1024)
				{
					readSize = (uint)1024*1024;
				}
				else
				{
					readSize = (uint)(tgtDirItemInfo.Size - completeSize);
				}
				err = EDSDK.EdsDownload(sourceRef, readSize, tgtStream);
				if( err == EDSDK.EDS_ERR_OK)
				{
					completeSize += readSize;
					model.notifyProgress(new ProgressEventArgs( (int)(completeSize * 100 / tgtDirItemInfo.Size) ));	
				}
			}
			if(err== EDSDK.EDS_ERR_OK)
			{
				err = EDSDK.EdsDownloadComplete(sourceRef);
			}

			// Both references are released whether or not the transfer worked, and capacity is
			// updated with the item size in either case.
			if( sourceRef != IntPtr.Zero )
			{
				EDSDK.EdsRelease(sourceRef);
				sourceRef = IntPtr.Zero;
			}
			if( tgtStream !=  IntPtr.Zero )
			{
				EDSDK.EdsRelease(tgtStream);
				tgtStream = IntPtr.Zero;
			}
			model.UpdateCapacity( tgtDirItemInfo.Size, false );

			if( err == EDSDK.EDS_ERR_OK )
			{
				model.notifyDownloadComplete(new DownloadEventArgs( savePath, tgtDirItemInfo, DownloadEventArgs.DownloadSource.Capture ));
			}
			if( err != EDSDK.EDS_ERR_OK && File.Exists( savePath ) ) 
			{
				try
				{
					File.Delete( savePath );
				}
				catch
				{
				}
			}
			if( err != EDSDK.EDS_ERR_OK) 
			{
				model.notifyError(new ErrorEventArgs( err ));
			}
			LastError = err;
			return true;
		}

        /// <summary>
        /// Milliseconds since the last assignment; the assigned value is ignored and only restarts
        /// the count.
        /// </summary>
        private int TickCount
        {
            get
            {
                return Environment.TickCount - tickCount;
            }
            set
            {
                tickCount = Environment.TickCount;
            }
        }

        /// <summary>
        /// Does one step per call: it returns false while bytes remain or the save thread is busy,
        /// and true after the final step or on any error.
        /// </summary>
        private bool downloadPartial()
		{
			IntPtr sourceRef		= e.Object;
			uint	readSize		= 0;
			uint    err			= 0;
			bool	ret				= false;
			// Only the first call reads the item info, allocates a memory stream of the item's
			// full size and starts the save thread on that stream.
			if( completeSize == 0 )
			{
				TickCount = 0;
				tgtDirItemInfo = new EDSDK.EdsDirectoryItemInfo();
				err = EDSDK.EdsGetDirectoryItemInfo( sourceRef, out tgtDirItemInfo );
				if( err == EDSDK.EDS_ERR_OK )
				{
					model.notifyDownloadStart(new DownloadStartEventArgs(true));
				}
				if( err == EDSDK.EDS_ERR_OK )
				{
					err = EDSDK.EdsCreateMemoryStream( tgtDirItemInfo.Size, out tgtStream );
				}
				saveThread = new DownloadSaveThread();
				saveThread.SaveFolder = model.SaveFolder;
				saveThread.SourceStreamRef = tgtStream;
				saveThread.start();
			}
			if( err == EDSDK.EDS_ERR_OK )
			{
				// Chunks are capped at 1022 KiB, so a 3 MiB item needs three full chunks and a
				// final 6 KiB one, over four calls.
				if(( tgtDirItemInfo.Size - completeSize ) > 1022 * 1024)
				{
					readSize = (uint)1022*1024;
				}
				else
				{
					readSize = (uint)(tgtDirItemInfo.Size - completeSize);
				}
				err = EDSDK.EdsDownload(sourceRef, readSize, tgtStream);
			}
			if( err == EDSDK.EDS_ERR_OK )
			{
				completeSize += readSize;
				saveThread.DownLoadSize = completeSize;
				model.notifyProgress(new ProgressEventArgs( (int)(completeSize * 100 / tgtDirItemInfo.Size) ));
			}

			if( completeSize == tgtDirItemInfo.Size )
			{
				// Once every byte is in, each further call advances saveStep by at most one: step
				// 0 finishes the download, step 1 waits for the save thread, and step 2 releases
				// the references and reports.
				switch(saveStep)
				{
				
				case 0:
					// slow download case wait until finished quickpreview.
					if( QuickPreview.AutoShow )
					{
						// The preview is signalled with a zero object, and this call then blocks,
						// polling every 100 ms, until AutoShow is turned off.
						model.notifyQuickPreview( new ObjectEventArgs( IntPtr.Zero ) );
						while( QuickPreview.AutoShow )
						{
							System.Threading.Thread.Sleep( 100 );
						}
					}
				
					if( err == EDSDK.EDS_ERR_OK )
					{
						err = EDSDK.EdsDownloadComplete( sourceRef );
					}
					// The stream goes to quick preview only when its group ID differs from the
					// last one; groupID is static, so the comparison spans commands.
					if( err == EDSDK.EDS_ERR_OK && groupID != tgtDirItemInfo.GroupID )
					{
						model.notifyQuickPreview(new ObjectEventArgs(tgtStream,ObjectItemEvent.Created ));
					}
				
				groupID = tgtDirItemInfo.GroupID ;
				saveThread.DownLoadSize = tgtDirItemInfo.Size;
				saveStep++;
				break;
				
				case 1:
					if(! saveThread.Active )
					{
						saveStep++;
					}
					break;
				
				case 2:
					ret= true;
					savePath = saveThread.SavePath;
				
					if( sourceRef != IntPtr.Zero )
					{
						EDSDK.EdsRelease(sourceRef);
						sourceRef = IntPtr.Zero;
					}
					if( tgtStream !=  IntPtr.Zero )
					{
						EDSDK.EdsRelease(tgtStream);
						tgtStream = IntPtr.Zero;
					}
					model.UpdateCapacity( tgtDirItemInfo.Size, false );
					if( err == EDSDK.EDS_ERR_OK )
					{
						model.notifyDownloadComplete(new DownloadEventArgs( savePath, tgtDirItemInfo, DownloadEventArgs.DownloadSource.Capture ));
					}
					break;
				}
			}

			// On an error the source reference is released, and any file the save thread wrote is
			// deleted.
			if( err != EDSDK.EDS_ERR_OK )
			{
				if( sourceRef != IntPtr.Zero )
				{
					EDSDK.EdsRelease(sourceRef);
					sourceRef = IntPtr.Zero;
				}
				if( tgtStream !=  IntPtr.Zero )
				{
					// The save thread is let finish before the stream it reads is released.
					saveThread.DownLoadSize = tgtDirItemInfo.Size;
					while( saveThread.Active )
					{
						System.Threading.Thread.Sleep( 5 );
					}
					savePath = saveThread.SavePath;
					EDSDK.EdsRelease(tgtStream);
					tgtStream = IntPtr.Zero;
				}
				if( File.Exists( savePath ) ) 
				{
					try
					{
						File.Delete( savePath );
					}
					catch
					{
					}
				}
			}
			if( err != EDSDK.EDS_ERR_OK )
			{
				model.notifyError(new ErrorEventArgs( err ));
			}
			if( err != EDSDK.EDS_ERR_OK ) 
			{
				ret = true;
			} 
			LastError = err;
			return ret;
		}

		/// <summary>
		/// Unlike downloadWhole, an empty folder falls back to the application's startup folder;
		/// null is returned when no temp file could be made.
		/// </summary>
		private string getTempFileName( string folder )
		{
			if(folder == String.Empty)
			{
				folder = Application.StartupPath;
			}
			if(Directory.Exists(folder)==false)
			{
				folder = Path.GetTempPath();
			}
		
			StringBuilder tempFileName = new StringBuilder( MAX_PATH );
			uint uRet = GetTempFileName( folder, "EU", 0,  tempFileName );
			if( uRet == 0)
			{
				return null;
			}
			return tempFileName.ToString();
		}
	
		[DllImport("kernel32.dll", EntryPoint = "GetTempFileName")]
		static extern uint GetTempFileName(string pathName, string prefix, uint unique, [Out] StringBuilder tempFileName);

		private const int				MAX_PATH		= 260;
		private const uint				ERR_TEMP_FILE	= 35;

		private uint			completeSize	= 0;
		private IntPtr			tgtStream		= IntPtr.Zero;
		private EDSDK.EdsDirectoryItemInfo	tgtDirItemInfo;

		private ObjectEventArgs		e;
		private string					savePath;
		private int						saveStep = 0;

        private int                     tickCount;
		private static uint				groupID = 0xffffffff;
		private DownloadSaveThread saveThread;
	}
}
