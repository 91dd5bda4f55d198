/*
 * Downloads one object's thumbnail and reports the result through model notifications. Its execute
 * always returns true, so it finishes in a single call. The file name comes from the event args,
 * then the camera's file name, then a numbered IMG_ name whose static counter is shared by all
 * instances and starts at IMG_0001. The chosen name is written back into the event args. The
 * stream is released before either notification is raised.
 */
using System;
using EDSDKLib;
using System.IO;

namespace EOSUtility
{
    class DownloadThumbnailCommand : CameraCommand
    {
        ObjectEventArgs e;
        static int number = 1;

        public DownloadThumbnailCommand(CameraModel model, ObjectEventArgs e) : base(model) { this.e = e;}
        public override CommandType CommandType { get { return CommandType.Download; } }

        public override bool execute()
        {
            IntPtr ptr = e.Object;
            IntPtr refStream = IntPtr.Zero;
            uint err = 0;

            EDSDK.EdsDirectoryItemInfo dirInfo = new EDSDK.EdsDirectoryItemInfo();
            err = EDSDK.EdsGetDirectoryItemInfo(ptr, out dirInfo);

            if (err == EDSDK.EDS_ERR_OK)
            {
                if (e.PathName == null)
                    e.PathName = dirInfo.szFileName;
                if (e.PathName == null)
                    e.PathName = String.Format("IMG_{0:D4}", number++);
                // File.Exists is false for a folder, so a relative name with no folder part skips
                // directory creation.
                string path2 = Path.GetDirectoryName(e.PathName);
                if (!String.IsNullOrEmpty(path2) && !System.IO.File.Exists(path2))
                {
                    Directory.CreateDirectory(path2);
                }

                err = EDSDK.EdsCreateFileStream(e.PathName,
                                                EDSDK.EdsFileCreateDisposition.CreateAlways,
                                                EDSDK.EdsAccess.ReadWrite,
                                                out refStream);
            }

            // Execute download
            if (err == EDSDK.EDS_ERR_OK)
                err = EDSDK.EdsDownloadThumbnail(ptr, refStream);

            // Release stream
            if (refStream != IntPtr.Zero)
            {
                EDSDK.EdsRelease(refStream);
                refStream = IntPtr.Zero;
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
                model.notifyDownloadCompleteThumbnail(new DownloadEventArgs(e.PathName, dirInfo, DownloadEventArgs.DownloadSource.None));
            }

            // Every failure, including the directory-info lookup, is reported as an error
            // notification rather than as a false return.
            if (err != EDSDK.EDS_ERR_OK)
                model.notifyError(new EOSUtility.ErrorEventArgs(err));

            return true;
        }
    }
}
