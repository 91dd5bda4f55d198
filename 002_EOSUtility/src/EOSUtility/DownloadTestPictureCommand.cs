/*
 * Fetches a test picture from the camera into TakeTestPictureCommand.FolderPath under the camera's
 * own file name, deleting any file already there. The transfer is handed to a DownloadSequence
 * with preview off, whose downloadPartial is called in a loop until it reports the item finished.
 * The item is then marked complete with EdsDownloadComplete and its handle released. After that,
 * listeners get a completion event and the model's capacity is updated; on failure the file is
 * deleted and an error is reported. execute always returns true and leaves the outcome in
 * LastError.
 */
namespace EOSUtility
{
    using EDSDKLib;
    using System;
    using System.IO;

    internal class DownloadTestPictureCommand : CameraCommand
    {
        private ObjectEventArgs e;

        public DownloadTestPictureCommand(CameraModel model, ObjectEventArgs e) : base(model)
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

        public override bool execute()
        {
            return this.downloadWhole();
        }

        private bool downloadWhole()
        {
            IntPtr address = this.e.Object;
            IntPtr tmpStream = IntPtr.Zero;
            EDSDK.EdsDirectoryItemInfo tgtDirItemInfo;
            uint err = EDSDK.EDS_ERR_OK;
            string savePath = string.Empty;
            tgtDirItemInfo = new EDSDK.EdsDirectoryItemInfo();
            err = EDSDK.EdsGetDirectoryItemInfo(address, out tgtDirItemInfo);
            if (err == EDSDK.EDS_ERR_OK)
            {
                this.model.notifyDownloadStart(new DownloadStartEventArgs(true));
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                // The camera's file name also decides the sequence's stream type, so a .MOV or
                // .AVI test item goes through a file stream.
                savePath = TakeTestPictureCommand.FolderPath + @"\" + tgtDirItemInfo.szFileName;
                if (File.Exists(savePath))
                {
                    try
                    {
                        File.Delete(savePath);
                    }
                    catch
                    {
                    }
                }
            }
            if (string.IsNullOrEmpty(savePath))
            {
                err = EDSDK.EDS_ERR_FILE_OPEN_ERROR;
            }
            // The sequence runs even when err is already set. Its own errors are stored in
            // seq.LastError and are merged into err when err is not already set.
            DownloadSequence seq = new DownloadSequence(this.model, new ObjectEventArgs(address, tgtDirItemInfo.szFileName));
            seq.IsPreview = false;
            seq.SavePath = savePath;
            seq.ProgressCallback = new EDSDK.EdsProgressCallback(this.ProgressFunc);
            // Loops without pausing. It still ends, because the sequence returns true on
            // completion and on error alike.
            while (!seq.downloadPartial())
            {
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = seq.LastError;
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsDownloadComplete(address);
            }
            // The item handle from the event is released here on success and failure alike, so it
            // must not be used after execute.
            if (address != IntPtr.Zero)
            {
                EDSDK.EdsRelease(address);
                address = IntPtr.Zero;
            }
            if (tmpStream != IntPtr.Zero)
            {
                EDSDK.EdsRelease(tmpStream);
                tmpStream = IntPtr.Zero;
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                this.model.notifyDownloadTestPictureComplete(new DownloadEventArgs(savePath, tgtDirItemInfo, DownloadEventArgs.DownloadSource.Capture));
            }
            if ((err != EDSDK.EDS_ERR_OK) && File.Exists(savePath))
            {
                try
                {
                    File.Delete(savePath);
                }
                catch
                {
                }
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                // If the file landed on a different drive root than the configured save folder,
                // the model's folder is reset to that setting and capacity is recalculated with 0
                // and true. Otherwise the item size is passed with false.
                if (Path.GetPathRoot(savePath) != Path.GetPathRoot(AppSettings.Default.SaveFolder))
                {
                    this.model.SaveFolder = AppSettings.Default.SaveFolder;
                    this.model.UpdateCapacity(0, true);
                }
                else
                {
                    this.model.UpdateCapacity(tgtDirItemInfo.Size, false);
                }
            }
            if (err != EDSDK.EDS_ERR_OK)
            {
                this.model.notifyError(new ErrorEventArgs(err));
            }
            this.LastError = err;
            return true;
        }

        /// <summary>
        /// Forwards each progress percentage to the model and never sets outCancel, so the transfer
        /// is never cancelled from here.
        /// </summary>
        private uint ProgressFunc(int inPercent, IntPtr inContext, ref bool outCancel)
        {
            int percent = inPercent;
            this.model.notifyProgressTS(new ProgressEventArgs(percent));
            return EDSDK.EDS_ERR_OK;
        }
    }
}
