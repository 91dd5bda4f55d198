/*
 * Downloads one camera item to the path carried in the ObjectEventArgs. It reads the item's size,
 * makes sure the destination folder exists, writes the data through an EDSDK file stream, and then
 * notifies either success or the error.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
    class SimpleDownloadObjectCommand : CameraCommand
    {
        private ObjectEventArgs e;

        public SimpleDownloadObjectCommand(CameraModel model, ObjectEventArgs e)
            : base(model)
        {
            this.e = e;
        }

        public override bool execute()
        {
            uint error = 0;

            IntPtr stream = IntPtr.Zero;
            EDSDK.EdsDirectoryItemInfo dirItemInfo = new EDSDK.EdsDirectoryItemInfo();

            error = EDSDK.EdsGetDirectoryItemInfo(e.Object, out dirItemInfo);

            // モニタリング中の保存先フォルダ指定対応
            // CoNoteフォルダがなけれが作成する
            string destDir = Path.GetDirectoryName(e.PathName);
            // This runs even when reading the item info failed. An empty directory part means a
            // bare file name, so nothing is created.
            if (0 < destDir.Length && !File.Exists(destDir))
                Directory.CreateDirectory(destDir);

            //download the images from the camera to the PC
            if (error == EDSDK.EDS_ERR_OK)
            {
                // CreateAlways overwrites an existing file of the same name.
                error = EDSDK.EdsCreateFileStream(e.PathName,
                    EDSDK.EdsFileCreateDisposition.CreateAlways, EDSDK.EdsAccess.ReadWrite, out stream);
            }
            if (error == EDSDK.EDS_ERR_OK)
            {
                error = EDSDK.EdsDownload(e.Object, dirItemInfo.Size, stream);
            }

            // The stream is released on both success and failure. Each earlier step runs only if
            // the one before it succeeded, so the first failing code is the one reported.
            if (stream != IntPtr.Zero)
            {
                EDSDK.EdsRelease(stream);
                stream = IntPtr.Zero;
            }

            if (error == EDSDK.EDS_ERR_OK)
            {
                model.notifyDownloadCompleteSimple(new DownloadEventArgs( e.PathName, new ObjectItemInfo(e.Object, dirItemInfo), DownloadEventArgs.DownloadSource.None));
            }
            if (error != EDSDK.EDS_ERR_OK)
            {
                model.notifyError(new ErrorEventArgs(error));
            }
            return true;
        }
    }
}
