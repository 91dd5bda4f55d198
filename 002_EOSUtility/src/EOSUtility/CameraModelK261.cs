/*
 * Describes one camera model to the rest of the program. Fixed capability flags, image sizes, date
 * limits and ISO values come from constant getters, while custom function settings are cached in
 * private cfn_ fields. getProperty and setProperty route PropID_CFn reads and writes to those
 * fields by the CFnEx sub-ID, and pass every other property on to CameraModel.
 * DownloadSpecialProperty reads a value from the camera with EdsGetPropertySize and
 * EdsGetPropertyData, then feeds the buffer back through setProperty. For mirror lockup and
 * highlight tone priority, setProperty then raises a special-property-changed notification, and
 * UploadSpecialProperty writes values back with EdsSetPropertyData.
 */
using System;
using System.Runtime.InteropServices;
using EDSDKLib;
using System.Drawing;

namespace EOSUtility
{
    class CameraModelK261 : CameraModel
    {
        public override bool IsMirrorUp
        {
            get
            {
                // The mirror counts as up only when the cached mirror lockup value is non-zero and
                // the live view output device is zero. For example, cfn_MirrorLockup 1 with
                // EvfOutputDevice 0 gives true, but any non-zero output device gives false. The
                // cached value changes only through setProperty, so this result is only as fresh
                // as the last CFn read.
                return (cfn_MirrorLockup != 0) && (EvfOutputDevice == 0) ;
            }
        }
        public override Point FocusCenterPoint
        {
            get { return new Point(1904, 1268); }
        }
        public override int TypeOfWFT
        {
            get { return 3; }
        }
        public override int TypeOfRelease
        {
            get { return 1; }
        }
        public override int EvfZoomStepX
        {
            get { return 68; }
        }
        public override int EvfZoomStepY
        {
            get { return 70; }
        }
        public override bool IsSupportDirectTransder
        {
            get { return true; }
        }
        public override bool IsSupportAspect
        {
            // Unlike most flags here, this one is not a constant: it follows the PhotoStudioMode
            // value, so it changes whenever that value changes.
            get { return (PhotoStudioMode != 0);}
        }
        public override bool IsSupportBulb
        {
            get { return true; }
        }
        public override bool IsSupportEU1
        {
            get { return false; }
        }
        public override int TypeOfCopyright
        {
            get { return 1; }
        }
        public override bool IsSupportMeteringTvAv
        {
            get { return true; }
        }
        public override bool IsExposureComp2Step
        {
            get { return true; }
        }
        public override bool IsSupportMyMenu
        {
            get { return true; }
        }
        public override bool IsSupportDevelopParam
        {
            get { return false; }
        }
        public override bool IsSupportPictureStyle
        {
            get { return true; }
        }
        public override bool IsSupportCustomWB
        {
            get { return false; }
        }
        public override bool IsSupportColorMatrix
        {
            get { return false; }
        }
        public override bool IsSupportJpegQuality
        {
            get { return false; }
        }
        public override bool IsSupportWhiteBalanceShift
        {
            get { return true; }
        }
        public override bool IsSupportManualWhiteBalance
        {
            get { return true; }
        }
        
        public override bool IsDriveModeLowIcon
        {
            get { return false; }
        }
        public override int selfTimerIconIndex
        {
            get { return 0; }
        }
        public override bool IsSupportOwnerName
        {
            get { return true; }
        }
        public override bool IsSupportDateTime
        {
            get { return true; }
        }
        public override bool IsSupportFormatCard
        {
            get { return false; }
        }
        public override bool IsSupportPersonalFunction
        {
            get { return false; }
        }
        public override bool IsSupportLiveView
        {
            get { return true; }
        }
        public override bool IsSupportLensAdjust
        {
            get { return true; }
        }
        public override bool IsSupportFirmwareVersion
        {
            get { return true; }
        }
        public override bool IsSupportTransferCaption
        {
            get { return true; }
        }
        public override bool IsSupportAEB
        {
            get { return true; }
        }
        public override uint MaxBracketValue
        {
            get { return 2; }
        }
        public override DateTime MaxDate
        {
            get { return new DateTime(2050, 12, 31, 23, 59, 59); }
        }
        public override DateTime MinDate
        {
            get { return new DateTime(2008, 1, 1, 0, 0, 0); }
        }
        public override int BatterySegment
        {
            get { return 2; }
        }
        public override Size LargeJpegSize
        {
            get { return new Size(4752, 3168); }
        }
        public override Size MiddleJpegSize
        {
            get { return new Size(3456, 2304); }
        }
        public override Size Middle1JpegSize
        {
            // This model reports no Middle1 or Middle2 JPEG size, so both are 0 by 0.
            get { return new Size(0, 0);  }
        }
        public override Size Middle2JpegSize
        {
            get { return new Size(0, 0); }
        }
        public override Size SmallJpegSize
        {
            get { return new Size(2352, 1568); }
        }
        public override Size RawSize
        {
            get { return new Size(4752, 3168); }
        }
        public override Size SmallRawSize
        {
            get { return new Size(2376, 1584); }
        }
        public override Size MiddleRawSize
        {
            get { return new Size(3267, 2178); }
        }
        /// <summary>
        /// Three names are answered here by exact, case-sensitive string match, and any other name
        /// falls through to the base class.
        /// </summary>
        public override object SpecialProperty(string specialProperty)
        {
            switch (specialProperty)
            {
                case "aspect":
                    // Aspect is always reported as 0 here, whatever IsSupportAspect returns.
                    return 0;
                case "highlight tone priority":
                    return cfn_HighlightTonePriority;
                case "Live view exposure simulation":
                    // Collapses EvfViewType to a flag: the value 1 gives 1, and every other value,
                    // such as 0 or 2, gives 0.
                    return (EvfViewType == 1) ? 1 : 0;
            }
            return base.SpecialProperty(specialProperty);
        }
        public override uint IsoValueL
        {
            get
            {
                return 64;
            }
        }
        public override uint IsoValueH
        {
            get
            {
                return 0;
            }
        }
        public override uint IsoValueH1
        {
            get
            {
                return 120;
            }
        }
        public override uint IsoValueH2
        {
            get
            {
                return 128;
            }
        }
        // cfn
        int cfn_ExposureLevelIncrements = 0;
        int cfn_IsospeedSettingIncrements = 0;
        int cfn_SetIsoSpeedRange = 0;
        int cfn_BracketingAutoCancel = 0;
        int cfn_BracketingSequence = 0;
        int cfn_SafetyShift = 0;
        int cfn_FlashSyncSpeedInAvMode = 0;
        int cfn_LongExpNoiseReduction = 0;
        int cfn_HighIsoSpeedNoiseReduction = 0;
        int cfn_HighlightTonePriority = 0;
        int cfn_Image_Brightness_Auto_Corr = 0;
        int cfn_LensDriveWhenAfImpossible = 0;
        int cfn_LensAfStopButtonFunction = 0;
        int cfn_AfAssistBeamFiring =0;
        int cfn_AfFlameSelectMethod = 0;
        int cfn_DisplaySuperimpose = 0;
        int cfn_MirrorLockup = 0;
        /// <summary>
        /// Holds five ints for AF microadjustment. setProperty fills it by raw copy rather than by
        /// a single marshalled int.
        /// </summary>
        int[] cfn_AfMicroadjustment = new int[5];
        int cfn_ShutterButtonAfOnButton = 0;
        int cfn_AfOnAeLockButtonSwitch = 0;
        int cfn_SetButtonWhenShooting = 0;
        int cfn_DialDirectionDuringTvAv = 0;
        int cfn_FocusingScreen = 0;
        int cfn_AddOriginalDecisionData = 0;
        int cfn_Function_Button_Setting = 0;

        /// <summary>
        /// Exposes the cached mirror lockup value, which stays 0 until a MIRROR_LOCKUP write
        /// reaches setProperty.
        /// </summary>
        public int CFn_MirrorLockup
        {
            get
            {
                return this.cfn_MirrorLockup;
            }
        }

        public int CFn_HighIsoSpeedNoiseReduction
        {
            get
            {
                return this.cfn_HighIsoSpeedNoiseReduction;
            }
        }

        /// <summary>
        /// For PropID_CFn, param is cast to CFnEx and the matching cached field is returned boxed.
        /// A sub-ID with no case, and any other property ID, falls through to base.getProperty.
        /// </summary>
        public override object getProperty(uint propertyID, int param)
        {
            if (EDSDK.PropID_CFn == propertyID)
            {
                CFnEx cfn = (CFnEx)param;
                switch (cfn)
                {
                    case CFnEx.EXPOSURE_LEVEL_INCREMENTS:
                        return cfn_ExposureLevelIncrements;
                    case CFnEx.ISOSPEED_SETTING_INCREMENTS:
                        return cfn_IsospeedSettingIncrements;
                    case CFnEx.SET_ISO_SPEED_RANGE:
                        return cfn_SetIsoSpeedRange;
                    case CFnEx.BRACKETING_AUTO_CANCEL:
                        return cfn_BracketingAutoCancel;
                    case CFnEx.BRACKETING_SEQUENCE:
                        return cfn_BracketingSequence;
                    case CFnEx.SAFETY_SHIFT:
                        return cfn_SafetyShift;
                    case CFnEx.FLASH_SYNC_SPEED_IN_AV_MODE:
                        return cfn_FlashSyncSpeedInAvMode;
                    case CFnEx.LONG_EXP_NOISE_REDUCTION:
                        return cfn_LongExpNoiseReduction;
                    case CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION:
                        return cfn_HighIsoSpeedNoiseReduction;
                    case CFnEx.HIGHLIGHT_TONE_PRIORITY:
                        return cfn_HighlightTonePriority;
                    case CFnEx.IMAGE_BRIGHTNESS_AUTO_CORR:
                        return cfn_Image_Brightness_Auto_Corr;
                    case CFnEx.LENS_DRIVE_WHEN_AF_IMPOSSIBLE:
                        return cfn_LensDriveWhenAfImpossible;
                    case CFnEx.LENS_AF_STOP_BUTTON_FUNCTION:
                        return cfn_LensAfStopButtonFunction;
                    case CFnEx.AF_FLAME_SELECT_METHOD:
                        return cfn_AfFlameSelectMethod;
                    case CFnEx.DISPLAY_SUPERIMPOSE:
                        return cfn_DisplaySuperimpose;
                    case CFnEx.AF_ASSIST_BEAM_FIRING:
                        return cfn_AfAssistBeamFiring;
                    case CFnEx.MIRROR_LOCKUP:
                        return cfn_MirrorLockup;
                    case CFnEx.AF_MICROADJUSTMENT:
                        // The array reference itself is returned, so a caller that changes its
                        // elements changes the cached values.
                        return cfn_AfMicroadjustment;
                    case CFnEx.SHUTTER_BUTTON_AF_ON_BUTTON:
                        return cfn_ShutterButtonAfOnButton;
                    case CFnEx.AF_ON_AE_LOCK_BUTTON_SWITCH:
                        return cfn_AfOnAeLockButtonSwitch;
                    case CFnEx.SET_BUTTON_WHEN_SHOOTING:
                        return cfn_SetButtonWhenShooting;
                    case CFnEx.DIAL_DIRECTION_DURING_TV_AV:
                        return cfn_DialDirectionDuringTvAv;
                    case CFnEx.FOCUSING_SCREEN:
                        return cfn_FocusingScreen;
                    case CFnEx.ADD_ORIGINAL_DECISION_DATA:
                        return cfn_AddOriginalDecisionData;
                    case CFnEx.FUNCTION_BUTTON_SETTING:
                        return cfn_Function_Button_Setting;
                }
            }
            return base.getProperty(propertyID, param);
        }

        /// <summary>
        /// For PropID_CFn, the value at ptr is read into the field chosen by param, and the method
        /// returns without calling the base class. ptr must point to at least 4 readable bytes for
        /// the scalar cases, and to size bytes for AF_MICROADJUSTMENT. Other property IDs go to
        /// base.setProperty.
        /// </summary>
        public override void setProperty(uint propertyID, int param, IntPtr ptr, int size)
        {
            if (EDSDK.PropID_CFn == propertyID)
            {
                // Stays empty unless the case needs a notification. Only MIRROR_LOCKUP and
                // HIGHLIGHT_TONE_PRIORITY set it.
                string specialProperty =string.Empty;
                CFnEx cfn = (CFnEx)param;
                switch (cfn)
                {
                    case CFnEx.EXPOSURE_LEVEL_INCREMENTS:
                        cfn_ExposureLevelIncrements = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.ISOSPEED_SETTING_INCREMENTS:
                        cfn_IsospeedSettingIncrements = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.SET_ISO_SPEED_RANGE:
                        cfn_SetIsoSpeedRange = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.BRACKETING_AUTO_CANCEL:
                        cfn_BracketingAutoCancel = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.BRACKETING_SEQUENCE:
                        cfn_BracketingSequence = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.SAFETY_SHIFT:
                        cfn_SafetyShift = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.FLASH_SYNC_SPEED_IN_AV_MODE:
                        cfn_FlashSyncSpeedInAvMode = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.LONG_EXP_NOISE_REDUCTION:
                        cfn_LongExpNoiseReduction = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION:
                        cfn_HighIsoSpeedNoiseReduction = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.HIGHLIGHT_TONE_PRIORITY:
                        cfn_HighlightTonePriority = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        // This name matches the one SpecialProperty and DownloadSpecialProperty
                        // use, so listeners can tie the change to those names.
                        specialProperty = "highlight tone priority";
                        break;
                    case CFnEx.IMAGE_BRIGHTNESS_AUTO_CORR:
                        cfn_Image_Brightness_Auto_Corr = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.LENS_DRIVE_WHEN_AF_IMPOSSIBLE:
                        cfn_LensDriveWhenAfImpossible = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.LENS_AF_STOP_BUTTON_FUNCTION:
                        cfn_LensAfStopButtonFunction = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.AF_ASSIST_BEAM_FIRING:
                        cfn_AfAssistBeamFiring = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.AF_FLAME_SELECT_METHOD:
                        cfn_AfFlameSelectMethod = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.DISPLAY_SUPERIMPOSE:
                        cfn_DisplaySuperimpose = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.MIRROR_LOCKUP:
                        cfn_MirrorLockup = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        // Uses the same name as the mirrorup cases in DownloadSpecialProperty and
                        // UploadSpecialProperty.
                        specialProperty = "mirrorup";
                        break;
                    case CFnEx.AF_MICROADJUSTMENT:
                        // size is in bytes, so size/4 is the number of ints copied. For example, a
                        // 20-byte buffer fills all five slots, and any bytes beyond a multiple of
                        // 4 are ignored.
                        Marshal.Copy(ptr, cfn_AfMicroadjustment, 0, size/4);
                        break;
                    case CFnEx.SHUTTER_BUTTON_AF_ON_BUTTON:
                        cfn_ShutterButtonAfOnButton = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.AF_ON_AE_LOCK_BUTTON_SWITCH:
                        cfn_AfOnAeLockButtonSwitch = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.SET_BUTTON_WHEN_SHOOTING:
                        cfn_SetButtonWhenShooting = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.DIAL_DIRECTION_DURING_TV_AV:
                        cfn_DialDirectionDuringTvAv = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.FOCUSING_SCREEN:
                        cfn_FocusingScreen = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.ADD_ORIGINAL_DECISION_DATA:
                        cfn_AddOriginalDecisionData = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                    case CFnEx.FUNCTION_BUTTON_SETTING:
                        cfn_Function_Button_Setting = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        break;
                }
                // The event carries the value re-read through getProperty, so it reflects the
                // field just written.
                if (specialProperty != string.Empty)
                {
                    notifySpecialPropertyChanged(new SpecialPropertyChangedEventArgs(specialProperty, size, getProperty(propertyID, param)));
                }

                // Returning here stops CFn writes from also reaching the base class.
                return;
            }

            base.setProperty(propertyID, param, ptr, size);
        }

        /// <summary>
        /// Each listed name is mapped to a property ID and parameter and fetched from the camera.
        /// The fetched data is stored through setProperty, so the return value is only the EDSDK
        /// error code.
        /// </summary>
        public override uint DownloadSpecialProperty(string specialProperty)
        {
            switch (specialProperty)
            {
                case "aspect":
                    return downloadSpaeicalProperty(specialProperty, 0x9, 0x80e);
                case "mirrorup":
                    return downloadSpaeicalProperty(specialProperty, 0x9, 0x60f);
                case "highlight tone priority":
                    return downloadSpaeicalProperty(specialProperty, 0x9, 0x203);
                case "IsButtonSwapAFON":
                    // This case is answered from the cached AF-ON/AE lock switch value without
                    // contacting the camera. A non-zero setting returns 0x40002u, and zero returns
                    // 0.
                    return cfn_AfOnAeLockButtonSwitch != 0 ? 0x40002u : 0u;
            }
            return base.DownloadSpecialProperty(specialProperty);
        }

        /// <summary>
        /// Only aspect and mirrorup are written here. Any other name, including highlight tone
        /// priority, goes to the base class.
        /// </summary>
        public override uint UploadSpecialProperty(string specialProperty, int size, object data)
        {
            switch (specialProperty)
            {
                case "aspect":
                    return uploadSpaeicalProperty(specialProperty, 0x9, 0x80e, size, data);
                case "mirrorup":
                    return uploadSpaeicalProperty(specialProperty, 0x9, 0x60f, size, data);
            }
            return base.UploadSpecialProperty(specialProperty, size, data);
        }

        /// <summary>
        /// EDSDK is asked for the property size first, that many bytes of unmanaged memory are
        /// allocated, the data is read into them, and the buffer is handed to setProperty. The
        /// first failing EDSDK error is returned and the later steps are skipped. The
        /// specialProperty argument is not used.
        /// </summary>
        private uint downloadSpaeicalProperty(string specialProperty, uint propertyID, int param)
        {
            uint err = EDSDK.EDS_ERR_OK;
            int size = 0;
            EDSDK.EdsDataType type = EDSDK.EdsDataType.Unknown;
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsGetPropertySize(Camera, propertyID, param, out type, out size);
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
                IntPtr ret = Marshal.AllocHGlobal(size);
                err = EDSDK.EdsGetPropertyData(Camera, propertyID, param, size, ret);
                if (err == EDSDK.EDS_ERR_OK)
                {
                    // setProperty copies the value out into fields, so nothing keeps hold of the
                    // pointer after the FreeHGlobal below.
                    setProperty(propertyID, param, ret, size);
                }
                // This free runs on both the success and failure paths of EdsGetPropertyData.
                Marshal.FreeHGlobal(ret);
            }
            return err;
        }

        /// <summary>
        /// Data goes straight to the camera and the EDSDK error code is returned. No cached field
        /// is updated here, so cached values change only on a later download.
        /// </summary>
        private uint uploadSpaeicalProperty(string specialProperty, uint propertyID, int param, int size, object data)
        {
            uint err = EDSDK.EDS_ERR_OK;

            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsSetPropertyData(Camera, propertyID, param, size, data);
            }

            return err;
        }
    }
}
