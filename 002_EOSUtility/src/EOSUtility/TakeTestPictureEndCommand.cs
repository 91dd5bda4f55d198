/*
 * Ends a test shot started by TakeTestPictureCommand. From that command's static fields it
 * restores each setting recorded as changed: save mode, image quality, drive mode, UI lock and
 * save folder. It does nothing when no test shot is pending. Otherwise it clears the pending flag
 * and refreshes the available-shot count, and it always returns true without setting LastError.
 */
namespace EOSUtility
{
    using EDSDKLib;
    using System.IO;


    class TakeTestPictureEndCommand : CameraCommand
    {
        public TakeTestPictureEndCommand(CameraModel model)
            : base(model)
        {
        }

        public override bool execute()
        {
            if (TakeTestPictureCommand.IsTakeTestPicture)
            {
                if (TakeTestPictureCommand.IsSaveModeChanged)
                {
                    model.UploadProperty(
                        EDSDK.PropID_SaveTo, 0, 4,
                        TakeTestPictureCommand.SaveMode);
                    model.SaveTo = TakeTestPictureCommand.SaveMode;
                }
                if (TakeTestPictureCommand.IsImageQualityChanged)
                {
                    model.UploadProperty(
                        EDSDK.PropID_ImageQuality, 0, 4,
                        TakeTestPictureCommand.ImageQuality);
                    model.ImageQuality = TakeTestPictureCommand.ImageQuality;
                }
                if (model.TypeOfRelease > 0 && TakeTestPictureCommand.DriveMode != 0)
                {
                    model.UploadProperty(
                        EDSDK.PropID_DriveMode, 0, 4,
                        TakeTestPictureCommand.DriveMode);
                }
                if (TakeTestPictureCommand.IsLocked)
                {
                    model.UIUnLock(false);
                    TakeTestPictureCommand.IsLocked = false;
                }
                bool difdrv = Path.GetPathRoot(TakeTestPictureCommand.FolderPath) != Path.GetPathRoot(AppSettings.Default.SaveFolder);
                if (difdrv)
                {
                    model.SaveFolder = AppSettings.Default.SaveFolder;
                    model.UpdateCapacity(0, true);
                }
                // Cleared only after the restores, so a new test shot cannot start until this
                // point is reached.
                TakeTestPictureCommand.IsTakeTestPicture = false;
                model.DownloadProperty(EDSDK.PropID_AvailableShots, 0);

            }
            return true;
        }

    }

}
