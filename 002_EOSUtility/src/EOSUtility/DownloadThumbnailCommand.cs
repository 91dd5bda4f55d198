/*
 * Downloads the thumbnail of a camera directory item into a local file and tells the model whether
 * it worked. execute reads the item info, settles the target path, opens an SDK file stream, lets
 * the SDK write the thumbnail into it, releases the stream, then raises either the
 * thumbnail-complete or the error notice.
 */
namespace EOSUtility
{
	#region

	using System;
	using System.IO;

	using EDSDKLib;

	#endregion

	/// <summary>
	/// サムネイルページでドラックされた画像を PCにダウンロードする。
	/// </summary>
	internal class DownloadThumbnailCommand : CameraCommand
	{
		private ObjectEventArgs e;
		/// <summary>
		/// Shared by every instance, this counter names files only when no path is known, e.g. 1
		/// gives IMG_0001 and moves to 2.
		/// </summary>
		private static int number = 1;

		public DownloadThumbnailCommand(CameraModel model, ObjectEventArgs e)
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

		public override bool execute()
		{
			IntPtr dirItem = this.e.Object;
			IntPtr stream = IntPtr.Zero;

			uint err = 0; // SDK error.
			EDSDK.EdsDirectoryItemInfo dirItemInfo = new EDSDK.EdsDirectoryItemInfo();

			err = EDSDK.EdsGetDirectoryItemInfo(dirItem, out dirItemInfo);

			if (err == EDSDK.EDS_ERR_OK)
			{
				if (this.e.PathName == null)
				{
					this.e.PathName = dirItemInfo.szFileName;
				}

				if (this.e.PathName == null)
				{
					this.e.PathName = string.Format("IMG_{0:D4}", number++);
				}

				string imagesPath = Path.GetDirectoryName(this.e.PathName);

				// A bare file name gives an empty directory part, so no folder is created for it.
				if (!string.IsNullOrEmpty(imagesPath) && !Directory.Exists(imagesPath))
				{
					Directory.CreateDirectory(imagesPath);
				}

				// CreateAlways replaces any existing file at the path.
				err = EDSDK.EdsCreateFileStream(this.e.PathName, EDSDK.EdsFileCreateDisposition.CreateAlways, EDSDK.EdsAccess.ReadWrite, out stream);
			}

			if (err == EDSDK.EDS_ERR_OK)
			{
				err = EDSDK.EdsDownloadThumbnail(dirItem, stream);
			}

			if (stream != IntPtr.Zero)
			{
				EDSDK.EdsRelease(stream);
				stream = IntPtr.Zero;
			}
			if (err == EDSDK.EDS_ERR_OK)
			{
				this.model.notifyDownloadCompleteThumbnail(new DownloadEventArgs(this.e.PathName, dirItemInfo, DownloadEventArgs.DownloadSource.None));
			}
			if (err != EDSDK.EDS_ERR_OK)
			{
				this.model.notifyError(new ErrorEventArgs(err));
			}

			return true;
		}
	}
}
