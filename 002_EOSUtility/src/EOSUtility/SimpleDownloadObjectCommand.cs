/*
 * Command that downloads one camera object to the path in its ObjectEventArgs. It reads the item
 * info for the size, creates the target folder, opens an SDK file stream that overwrites an
 * existing file, downloads into it and releases it. Success raises the simple download-complete
 * notification, failure an error; LastError is not set.
 */
using System;
using EDSDKLib;
using System.IO;
using static EOSUtility.UMessage;
using System.Windows.Forms;
namespace EOSUtility {
	class SimpleDownloadObjectCommand : CameraCommand {
		ObjectEventArgs e;

		public SimpleDownloadObjectCommand(CameraModel model, ObjectEventArgs e)
			: base(model) {
			this.e = e;
		}

		public override bool execute() {
			uint err = (uint)AppError.ERR_OK;
			IntPtr ip = IntPtr.Zero;
			EDSDK.EdsDirectoryItemInfo dirItemInfo = new EDSDK.EdsDirectoryItemInfo();


			err = EDSDK.EdsGetDirectoryItemInfo(e.Object, out dirItemInfo);

			string DirPath = Path.GetDirectoryName(e.PathName);
			if (DirPath.Length > 0 && !File.Exists(DirPath)) {
				Directory.CreateDirectory(DirPath);
			}

			if (err == (uint)AppError.ERR_OK) {
				err = EDSDK.EdsCreateFileStream(e.PathName, EDSDK.EdsFileCreateDisposition.CreateAlways, EDSDK.EdsAccess.ReadWrite, out ip);
			}
			if (err == (uint)AppError.ERR_OK) {
				err = EDSDK.EdsDownload(e.Object, dirItemInfo.Size, ip);
			}
			// The stream is released whether or not the download succeeded, and before any
			// notification is raised.
			if (ip != IntPtr.Zero) {
				EDSDK.EdsRelease(ip);
				ip = IntPtr.Zero;
			}
			if (err == (uint)AppError.ERR_OK) {
				model.notifyDownloadCompleteSimple(new DownloadEventArgs(e.PathName, new ObjectItemInfo(e.Object, dirItemInfo), DownloadEventArgs.DownloadSource.None));
			}
			if (err != (uint)AppError.ERR_OK) {
				model.notifyError(new ErrorEventArgs(err));
			}
			return true;
		}
	}
}
