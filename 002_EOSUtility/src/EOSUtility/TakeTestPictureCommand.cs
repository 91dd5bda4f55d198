/*
 * Takes a test shot by changing camera settings for a while and recording, in static fields shared
 * by every instance, what it changed so that TakeTestPictureEndCommand can put it back. execute
 * locks the camera UI, switches saving to the host, picks a test image quality, creates a temp
 * folder, sets drive mode to 0 when the release type calls for it, and points the save folder at
 * the temp folder when that is on another drive before shooting. Any failure undoes the changes
 * recorded so far. On success the static state stays set until the end command runs.
 */
namespace EOSUtility
{
    using System.Runtime.InteropServices;
    using System.Text;
    using EDSDKLib;
    using System.IO;


    class TakeTestPictureCommand : CameraCommand
    {
        #region フィールド
        /// <summary>
        /// Set while a test shot is pending; execute refuses to start a second one, and DoAfCommand
        /// treats the camera as busy.
        /// </summary>
        private static bool isTakeTestPicture = false;
        private static bool isLocked = false;
        /// <summary>
        /// These flags and saved values record only what execute actually changed, so the restore
        /// paths here and in TakeTestPictureEndCommand touch just those settings.
        /// </summary>
        private static bool isSaveModeChanged = false;
        private static bool isImageQualityChanged = false;
        private static uint saveMode = 0u;
        private static uint imageQuality = 0u;
        private static uint driveMode = 0u;
        private static uint imageQualityTemp = 0u;
        /// <summary>
        /// Path.GetTempPath ends with a separator, so this names an EOS Utility folder inside the
        /// user's temp directory.
        /// </summary>
        private static string tmproot = Path.GetTempPath() + "EOS Utility";
        #endregion


        #region プロパティ

        public override CommandType CommandType
        {
            get { return CommandType.TakePicture; }
        }

        public static bool IsTakeTestPicture
        {
            get { return isTakeTestPicture; }
            set { isTakeTestPicture = value; }
        }

        public static bool IsLocked
        {
            get { return isLocked; }
            set { isLocked = value; }
        }

        public static bool IsSaveModeChanged
        {
            get { return isSaveModeChanged; }
            set { isSaveModeChanged = value; }
        }

        public static bool IsImageQualityChanged
        {
            get { return isImageQualityChanged; }
            set { isImageQualityChanged = value; }
        }

        public static uint SaveMode
        {
            get { return saveMode; }
            set { saveMode = value; }
        }

        public static uint ImageQuality
        {
            get { return imageQuality; }
            set { imageQuality = value; }
        }

        public static uint DriveMode
        {
            get { return driveMode; }
            set { driveMode = value; }
        }

        public static uint ImageQualityTemp
        {
            get { return imageQualityTemp; }
            set { imageQualityTemp = value; }
        }
        #endregion


        public TakeTestPictureCommand(CameraModel model) : base(model) { }

        [DllImport("kernel32.dll")]
        static extern uint GetTempFileName(string pathName, string prefix,
            uint unique, [Out] StringBuilder tempFileName);

        public static string FolderPath
        {
            get { return tmproot; }
        }

        /// <summary>
        /// Deletes the temp folder and everything in it, ignoring any failure to delete.
        /// </summary>
        public static void RemoveTemp()
        {
            if (Directory.Exists(tmproot))
            {
                try
                {
                    Directory.Delete(tmproot, true);
                }
                catch { }
            }
        }

        public override bool execute()
        {
            uint err = 0;
            // A pending test shot makes this call return true at once, with LastError left as it
            // was.
            if (IsTakeTestPicture)
            {
                return true;
            }
            if (model.IsStroboBusy)
            {
                err = EDSDK.EDS_ERR_DEVICE_BUSY;
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = model.UILock();
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                IsLocked = true;
            }
            // Reset before the attempt so that a failure below never restores a setting changed by
            // an earlier run.
            IsSaveModeChanged = false;
            if (err == EDSDK.EDS_ERR_OK)
            {
                SaveMode = model.SaveTo;
                if (model.SaveTo != EDSDK.EdsSaveTo_Host)
                {
                    err = model.UploadProperty(
                        EDSDK.PropID_SaveTo, 0, 4, EDSDK.EdsSaveTo_Host);
                    if (err == EDSDK.EDS_ERR_OK)
                    {
                        IsSaveModeChanged = true;
                    }
                }
            }
            // 0xffffffff means no test quality could be chosen, and it replaces err even when an
            // earlier step has already failed.
            uint tempImageQuality = GetTestImageQuality(model);
            if (tempImageQuality == 0xffffffff)
            {
                err = EDSDK.EDS_ERR_INTERNAL_ERROR;
            }
            else
            {
                ImageQualityTemp = tempImageQuality;
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                string dir = tmproot;
                try
                {
                    System.IO.Directory.CreateDirectory(dir);
                }
                catch
                {
                    err = EDSDK.EDS_ERR_FILE_OPEN_ERROR;
                }

            }
            IsImageQualityChanged = false;
            if (err == EDSDK.EDS_ERR_OK)
            {
                ImageQuality = model.ImageQuality;
                if (model.ImageQuality != tempImageQuality)
                {
                    err = model.UploadProperty(
                        EDSDK.PropID_ImageQuality, 0, 4, tempImageQuality);
                    if (err == EDSDK.EDS_ERR_OK)
                    {
                        IsImageQualityChanged = true;
                    }
                }
            }
            // Cleared first so the restore checks see 0 when drive mode was left alone; drive mode
            // changes only when TypeOfRelease is positive and the current mode is nonzero.
            DriveMode = 0u;
            if (err == EDSDK.EDS_ERR_OK && model.TypeOfRelease > 0)
            {
                DriveMode = model.DriveMode;
                if (DriveMode != 0)
                {
                    err = model.UploadProperty(
                        EDSDK.PropID_DriveMode, 0, 4, 0u);
                }
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                // Only when the temp folder and AppSettings.Default.SaveFolder have different
                // roots, such as C:\ and D:\, is the save folder moved to the temp folder and the
                // capacity recalculated.
                bool difdrv = System.IO.Path.GetPathRoot(tmproot) != System.IO.Path.GetPathRoot(AppSettings.Default.SaveFolder);
                if (difdrv)
                {
                    model.SaveFolder = tmproot;
                    model.UpdateCapacity(0, true);
                }
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                // Set before TakePicture so the flag is already visible while the capture runs,
                // and cleared again if the shot cannot start.
                IsTakeTestPicture = true;
                System.Threading.Thread.Sleep(100);
                err = model.TakePicture();
                if (err != EDSDK.EDS_ERR_OK)
                {
                    IsTakeTestPicture = false;
                }
            }
            // Undoes the changes in order: save mode, image quality, drive mode, UI lock and save
            // folder, then refreshes the available-shot count. Results of the restoring uploads
            // are ignored, and only a busy error is raised as a warning.
            if (err != EDSDK.EDS_ERR_OK)
            {
                if (IsSaveModeChanged)
                {
                    model.UploadProperty(
                        EDSDK.PropID_SaveTo, 0, 4, SaveMode);
                    model.SaveTo = SaveMode;
                }
                if (IsImageQualityChanged)
                {
                    model.UploadProperty(
                        EDSDK.PropID_ImageQuality, 0, 4, ImageQuality);
                    model.ImageQuality = ImageQuality;
                }
                if (model.TypeOfRelease > 0 && DriveMode != 0)
                {
                    model.UploadProperty(
                        EDSDK.PropID_DriveMode, 0, 4, DriveMode);
                }
                if (IsLocked)
                {
                    model.UIUnLock(false);
                    IsLocked = false;
                }
                bool difdrv = System.IO.Path.GetPathRoot(tmproot) != System.IO.Path.GetPathRoot(AppSettings.Default.SaveFolder);
                if (difdrv)
                {
                    model.SaveFolder = AppSettings.Default.SaveFolder;
                    // Only K190 and K176 models wait five seconds before the capacity is
                    // recalculated.
                    if ((model is CameraModelK190) || (model is CameraModelK176))
                    {
                        System.Threading.Thread.Sleep(5000);
                    }
                    model.UpdateCapacity(0, true);
                }
                model.DownloadProperty(EDSDK.PropID_AvailableShots, 0);
                if (err == EDSDK.EDS_ERR_DEVICE_BUSY)
                {
                    model.notifyWarning(new WarningEventArgs(err));
                }
            }
            this.LastError = err;
            return true;
        }
        /// <summary>
        /// Returns the quality code to use for the test shot, or 0xffffffff when none fits; when
        /// ImageMode is on and the current quality is not one of the three special codes, that
        /// quality is kept.
        /// </summary>
        public static uint GetTestImageQuality(CameraModel model)
        {
            uint ret = 0xffffffff;
            int i;
            EDSDK.EdsPropertyDesc desc = model.ImageQualityDesc;
            uint jpeg_size = 0;
            bool f = true;
            int quality_mask = 15;
            bool isJpegOrH264 = model.ImageQuality == 0x0064000f || model.ImageQuality == 0x0164000f || model.ImageQuality == 0x0264000f;

            if (model.ImageMode && !isJpegOrH264)
            {
                ret = model.ImageQuality;
            }
            else
            {
                // f stays true only when every element has 0xf in bits 0-3 or in bits 16-19, and
                // in that case no search is made.
                for (i = 0; i < desc.NumElements; i++)
                {
                    if ((desc.PropDesc[i] & quality_mask) != quality_mask &&
                        (desc.PropDesc[i] >> 16 & quality_mask) != quality_mask)
                    {
                        f = false;
                    }
                }
                if (!f)
                {
                    // The starting size is bits 16 and up when the low nibble is 0xf, and the low
                    // 12 bits otherwise; for the three special codes it is replaced with a size
                    // taken from the description.
                    if ((model.ImageQuality & 0xf) == 0xf)
                    {
                        jpeg_size = model.ImageQuality >> 16;
                    }
                    else
                    {
                        jpeg_size = model.ImageQuality & 0xfff;
                    }
                    switch (model.ImageQuality)
                    {
                        case 0x0064000f:
                            jpeg_size = getJpegSize(desc, 0);
                            break;
                        case 0x0164000f:
                            jpeg_size = getJpegSize(desc, 1);
                            if (jpeg_size == 0)
                            {
                                jpeg_size = getJpegSize(desc, 6);
                            }
                            break;
                        case 0x0264000f:
                            jpeg_size = getJpegSize(desc, 2);
                            if (jpeg_size == 0)
                            {
                                jpeg_size = getJpegSize(desc, 7);
                            }
                            break;
                    }
                    uint quality = (uint)(model.ImageMode ? model.ImageQuality : 0x0064000f);
                    // Looks for an element with the same upper 16 bits as the target and the
                    // chosen low 12 bits. Example: with current quality 0x0164000f and ImageMode
                    // off, getJpegSize type 1 finds element 0x00640113 and gives size 0x113, and
                    // the search against 0x0064000f then returns 0x00640113.
                    for (i = 0; i < desc.NumElements; i++)
                    {
                        if ((desc.PropDesc[i] & 0xffff0000) == (quality & 0xffff0000)
                            && (desc.PropDesc[i] & 0xfff) == jpeg_size)
                        {
                            ret = (uint)desc.PropDesc[i];
                            break;
                        }
                    }
                }
                // With no match, a current quality outside the three special codes is kept, while
                // those three stay at 0xffffffff and make execute fail.
                if (ret == 0xffffffff && !isJpegOrH264)
                {
                    ret = model.ImageQuality;
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns the low 12 bits of the first element whose bits 8-11 equal the low nibble of
        /// jpeg_type, or 0 when none does; type 6, for instance, matches 0x600.
        /// </summary>
        private static uint getJpegSize(EDSDK.EdsPropertyDesc desc, int jpeg_type)
        {
            uint ret = 0;
            for (int i = 0; i < desc.NumElements; i++)
            {
                if ((desc.PropDesc[i] & 0xf00) == (jpeg_type & 0xf) << 8)
                {
                    ret = (uint)(desc.PropDesc[i] & 0xfff);
                    break;
                }
            }
            return ret;
        }
    }
}
