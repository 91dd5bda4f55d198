/*
 * Starts or ends a bulb exposure on the camera model. When starting, it locks the camera UI,
 * switches saving to the host and forces JPEG Large quality, keeping the old values and flags for
 * each change in inherited fields. It then calls BulbTakePicture with the start flag. Every error
 * except device busy is turned into success after that call, so the rollback of settings and UI
 * lock runs only after a setup failure or a busy camera. The result goes to LastError and execute
 * returns true every time.
 */
using EOSDigital.SDK;

namespace EOSUtility
{
	class BulbTakeTestPictureCommand : TakeTestPictureCommand
	{
		private const uint SaveToHost = 2;
		private const uint PropIdSaveTo = 0x0000000b;
		private const uint PropIdImageQuality = 0x00000100;
		private const uint ImageQualityJpegLarge = 0x0064ff0f;
		private const uint DeviceBusyError = 0x00000081;

		private bool start;

		public BulbTakeTestPictureCommand(CameraModel model, bool start) :
			base(model)
		{
			this.start = start;
		}

		public override bool execute()
		{
			uint err = CommonSDK.EDS_ERR_OK;

			// Only the starting call changes settings; the ending call goes directly to
			// BulbTakePicture(false).
			if (start)
			{
				if (err == CommonSDK.EDS_ERR_OK)
				{
					err = model.UILock();
				}
				if (err == CommonSDK.EDS_ERR_OK)
				{
					IsLocked = true;
				}

				// SaveToをホストに変更する
				if (err == CommonSDK.EDS_ERR_OK)
				{
					SaveMode = model.SaveTo;
					// SaveMode keeps the previous value before any change, so the rollback below
					// can restore it.
					if (model.SaveTo != SaveToHost)
					{
						err = model.UploadProperty(PropIdSaveTo, 0, 4, SaveToHost);
						if (err == CommonSDK.EDS_ERR_OK)
						{
							IsSaveModeChanged = true;
						}
					}
				}

				if (err == CommonSDK.EDS_ERR_OK)
				{
					// 画質がJPEGラージ以外の場合はJPEGラージ固定にする
					if (model.ImageQuality != ImageQualityJpegLarge)
					{
						ImageQuality = model.ImageQuality;
						err = model.UploadProperty(PropIdImageQuality, 0, 4,
							ImageQualityJpegLarge);
						if (err == CommonSDK.EDS_ERR_OK)
						{
							IsImageQualityChanged = true;
						}
					}
				}
			}

			// Remotely Releases the camera
			// This process is the same as when the shutter button on a camera is pressed down
			// halfway to focus the shutter and then pressed down fully to release the physical shutter.

			if (err == CommonSDK.EDS_ERR_OK)
			{
				if (start)
				{
					// Set before the release, so the flag is already true while BulbTakePicture
					// runs; it is cleared again if that call fails.
					IsTakeTestPicture = true;
				}

				err = model.BulbTakePicture(start);
				if (start && err != CommonSDK.EDS_ERR_OK)
				{
					IsTakeTestPicture = false;
				}

				switch (err)
				{
					case CommonSDK.EDS_ERR_OK:
						break;
					case DeviceBusyError:
						break;
					default:
						err = CommonSDK.EDS_ERR_OK;
						break;
				}
			}

			if (err != CommonSDK.EDS_ERR_OK)
			{

				if (IsSaveModeChanged)
				{
					model.UploadProperty(PropIdSaveTo, 0, 4, SaveMode);
				}

				if (IsImageQualityChanged)
				{
					model.UploadProperty(PropIdImageQuality, 0, 4, ImageQuality);
				}

				if (IsLocked)
				{
					model.UIUnLock(false);
				}
			}

			if (err != CommonSDK.EDS_ERR_OK && err == DeviceBusyError)
			{
				model.notifyWarning(new WarningEventArgs(err));
			}

			LastError = err;
			return true;
		}
	}
}
