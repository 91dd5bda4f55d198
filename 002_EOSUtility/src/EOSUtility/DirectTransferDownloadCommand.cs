using System;
using System.IO;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// Downloads one image the camera asked for by direct transfer into a new file of the save
    /// folder (the temporary folder when it is gone), raising DownloadStartDT and ProgressDT;
    /// Args then holds the file and the image, with the camera path it stands under.
    /// </summary>
    class DirectTransferDownloadCommand : CameraCommand
    {
        private ObjectEventArgs e;

        public DirectTransferDownloadCommand(CameraModel model, ObjectEventArgs e)
            : base(model)
        {
            this.e = e;
        }

        public DownloadEventArgs Args { get; private set; }

        public override CommandType CommandType
        {
            get { return CommandType.Download; }
        }

        public override bool execute()
        {
            EDSDK.EdsDirectoryItemInfo info;
            IntPtr stream = IntPtr.Zero;
            string folder = Directory.Exists(model.SaveFolder) ? model.SaveFolder : Path.GetTempPath();
            uint err = EDSDK.EdsGetDirectoryItemInfo(e.Object, out info);
            if (err == EDSDK.EDS_ERR_OK)
            {
                Args = new DownloadEventArgs(Path.Combine(folder, Path.GetRandomFileName()),
                    new ObjectItemInfo(ObjectItemEvent.Non, e.Object, info, EDSDK.EdsFileAttribute.Normal, EDSDK.CameraPath(e.Object)),
                    DownloadEventArgs.DownloadSource.DirectTransfer);
                model.notifyDownloadStartDT(Args);
                err = EDSDK.EdsCreateFileStream(Args.FileName, EDSDK.EdsFileCreateDisposition.CreateAlways, EDSDK.EdsAccess.ReadWrite, out stream);
            }
            // Read in chunks of up to 1 MiB, each reported as progress.
            for (uint done = 0, size; err == EDSDK.EDS_ERR_OK && done < info.Size; done += size)
            {
                size = Math.Min(info.Size - done, 1024 * 1024);
                err = EDSDK.EdsDownload(e.Object, size, stream);
                model.notifyProgressDT(new ProgressEventArgs((int)((ulong)(done + size) * 100 / info.Size)));
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsDownloadComplete(e.Object);
            }
            if (stream != IntPtr.Zero)
            {
                EDSDK.EdsRelease(stream);
            }
            EDSDK.EdsRelease(e.Object);
            if (err != EDSDK.EDS_ERR_OK && Args != null)
            {
                File.Delete(Args.FileName);
            }
            LastError = err;
            return true;
        }
    }
}
