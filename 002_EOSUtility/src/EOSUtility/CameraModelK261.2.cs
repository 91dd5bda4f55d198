/*
 * Describes one camera model for the rest of the tool. It answers capability queries with fixed
 * values and caches the camera's custom-function settings as ints. A few named special properties
 * are exchanged with the device through EDSDK. A download runs DownloadSpecialProperty, then
 * downloadSpaeicalProperty, which reads raw bytes into an unmanaged buffer and hands them to
 * setProperty. setProperty decodes the bytes into a cached field and, for mirror lockup or
 * highlight tone priority, raises a change notification carrying the value read back through
 * getProperty. Getters such as IsMirrorUp, SpecialProperty and getProperty only read the cache, so
 * they report 0 until a matching setProperty call has run.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// Overrides the CameraModel members for this model and keeps its own copy of custom-function
    /// values. Anything that is not a custom-function request is passed on to the base class.
    /// </summary>
    internal class CameraModelK261 : CameraModel
    {
        /// <summary>
        /// Custom-function property ID: setProperty and getProperty route every request with this
        /// ID to the CFnEx switches, and the int param then picks the individual function.
        /// </summary>
        private const uint PropIdCFn = 9;

        /// <summary>
        /// Each cfn_ field holds the last value decoded by setProperty for its CFnEx entry, and
        /// stays 0 until that entry has been set.
        /// </summary>
        private int cfn_ExposureLevelIncrements;
        private int cfn_IsospeedSettingIncrements;
        private int cfn_SetIsoSpeedRange;
        private int cfn_BracketingAutoCancel;
        private int cfn_BracketingSequence;
        private int cfn_SafetyShift;
        private int cfn_FlashSyncSpeedInAvMode;
        private int cfn_LongExpNoiseReduction;
        private int cfn_HighIsoSpeedNoiseReduction;
        private int cfn_HighlightTonePriority;
        private int cfn_Image_Brightness_Auto_Corr;
        private int cfn_LensDriveWhenAfImpossible;
        private int cfn_LensAfStopButtonFunction;
        private int cfn_AfAssistBeamFiring;
        private int cfn_AfFlameSelectMethod;
        private int cfn_DisplaySuperimpose;
        private int cfn_MirrorLockup;
        private int cfn_ShutterButtonAfOnButton;
        private int cfn_AfOnAeLockButtonSwitch;
        private int cfn_SetButtonWhenShooting;
        private int cfn_DialDirectionDuringTvAv;
        private int cfn_FocusingScreen;
        private int cfn_AddOriginalDecisionData;
        private int cfn_Function_Button_Setting;

        #region Override propeties.

        public override bool IsMirrorUp
        {
            // True only when mirror lockup is nonzero and EvfOutputDevice is 0. For example,
            // lockup 1 with EvfOutputDevice 0 gives true, lockup 1 with EvfOutputDevice 2 gives
            // false, and lockup 0 always gives false.
            get { return (cfn_MirrorLockup == 0) ? false : (EvfOutputDevice == 0) ? true : false; }
        }

        public override Point FocusCenterPoint
        {
            // Fixed coordinates that do not depend on any cached setting.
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

        public override bool IsSupportDirectTransder { get { return true; } }
        /// <summary>
        /// Depends on PhotoStudioMode from the base class: any nonzero value reports aspect
        /// support, and 0 reports none.
        /// </summary>
        public override bool IsSupportAspect { get { return (PhotoStudioMode == 0) ? false : true; } }
        public override bool IsSupportBulb { get { return true; } }
        public override bool IsSupportEU1 { get { return false; } }
        public override int TypeOfCopyright { get { return 1; } }
        public override bool IsSupportMeteringTvAv { get { return true; } }
        public override bool IsExposureComp2Step { get { return true; } }
        public override bool IsSupportMyMenu { get { return true; } }
        public override bool IsSupportDevelopParam { get { return false; } }
        public override bool IsSupportPictureStyle { get { return true; } }
        public override bool IsSupportCustomWB { get { return false; } }
        public override bool IsSupportColorMatrix { get { return false; } }
        public override bool IsSupportJpegQuality { get { return false; } }
        public override bool IsSupportWhiteBalanceShift { get { return true; } }
        public override bool IsSupportManualWhiteBalance { get { return true; } }
        public override bool IsDriveModeLowIcon { get { return false; } }
        public override int selfTimerIconIndex { get { return 0; } }
        public override bool IsSupportOwnerName { get { return true; } }
        public override bool IsSupportDateTime { get { return true; } }
        public override bool IsSupportFormatCard { get { return false; } }
        public override bool IsSupportPersonalFunction { get { return false; } }
        public override bool IsSupportLiveView { get { return true; } }
        public override bool IsSupportLensAdjust { get { return true; } }
        public override bool IsSupportFirmwareVersion { get { return true; } }
        public override bool IsSupportTransferCaption { get { return true; } }
        public override bool IsSupportAEB { get { return true; } }

        public override uint MaxBracketValue { get { return 2; } }
        public override DateTime MaxDate { get { return new DateTime(2050, 12, 31, 23, 59, 59); } }
        public override DateTime MinDate { get { return new DateTime(2008, 1, 1, 0, 0, 0); } }
        public override int BatterySegment { get { return 2; } }

        public override Size LargeJpegSize { get { return new Size(4752, 3168); } }
        public override Size MiddleJpegSize { get { return new Size(3456, 2304); } }
        /// <summary>
        /// The Middle1 and Middle2 JPEG variants report an empty 0 by 0 size, unlike the large,
        /// middle and small sizes above.
        /// </summary>
        public override Size Middle1JpegSize { get { return new Size(0, 0); } }
        public override Size Middle2JpegSize { get { return new Size(0, 0); } }
        public override Size SmallJpegSize { get { return new Size(2352, 1568); } }
        public override Size RawSize { get { return new Size(4752, 3168); } }
        public override Size SmallRawSize { get { return new Size(2376, 1584); } }
        public override Size MiddleRawSize { get { return new Size(3267, 2178); } }

        public override uint IsoValueL { get { return 64; } }
        public override uint IsoValueH { get { return 0; } }
        public override uint IsoValueH1 { get { return 120; } }
        public override uint IsoValueH2 { get { return 128; } }

        #endregion

        /// <summary>
        /// Looks up a named value using exact, case-sensitive string matching and returns it as a
        /// boxed int. A key not listed here returns null. "aspect" returns 0 whatever the device
        /// state, and only the highlight tone priority case reads the cached custom function.
        /// </summary>
        public override object SpecialProperty(string specialProperty)
        {
            switch (specialProperty)
            {
                case "aspect": return 0;
                case "highlight tone priority": return cfn_HighlightTonePriority;
                // Maps EvfViewType to a flag: 1 stays 1, and any other value, for example 2 or 0,
                // becomes 0.
                case "Live view exposure simulation": return EvfViewType == 1 ? 1 : 0;
            }
            return null;
        }

        /// <summary>
        /// Read-only view of the cached mirror lockup value that IsMirrorUp also uses.
        /// </summary>
        public int CFn_MirrorLockup
        {
            get { return cfn_MirrorLockup; }
        }

        public int CFn_HighIsoSpeedNoiseReduction
        {
            get { return cfn_HighIsoSpeedNoiseReduction; }
        }


        /// <summary>
        /// Get Camera function.
        /// </summary>
        /// <param name="propertyID"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public override object getProperty(uint propertyID, int param)
        {
            // Only the custom-function ID is handled here, and it reads from the cache without
            // contacting the camera. Every other property ID goes to the base class.
            switch (propertyID)
            {
                case PropIdCFn:
                    // The int is cast to CFnEx without any check, so a value with no case below
                    // leaves the inner switch and falls through to base.getProperty.
                    CFnEx cfn = (CFnEx)param;
                    switch (cfn)
                    {
                        case CFnEx.EXPOSURE_LEVEL_INCREMENTS: return cfn_ExposureLevelIncrements;
                        case CFnEx.ISOSPEED_SETTING_INCREMENTS: return cfn_IsospeedSettingIncrements;
                        case CFnEx.SET_ISO_SPEED_RANGE: return cfn_SetIsoSpeedRange;
                        case CFnEx.BRACKETING_AUTO_CANCEL: return cfn_BracketingAutoCancel;
                        case CFnEx.BRACKETING_SEQUENCE: return cfn_BracketingSequence;
                        case CFnEx.SAFETY_SHIFT: return cfn_SafetyShift;
                        case CFnEx.FLASH_SYNC_SPEED_IN_AV_MODE: return cfn_FlashSyncSpeedInAvMode;
                        case CFnEx.LONG_EXP_NOISE_REDUCTION: return cfn_LongExpNoiseReduction;
                        case CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION: return cfn_HighIsoSpeedNoiseReduction;
                        case CFnEx.HIGHLIGHT_TONE_PRIORITY: return cfn_HighlightTonePriority;
                        case CFnEx.IMAGE_BRIGHTNESS_AUTO_CORR: return cfn_Image_Brightness_Auto_Corr;
                        case CFnEx.LENS_DRIVE_WHEN_AF_IMPOSSIBLE: return cfn_LensDriveWhenAfImpossible;
                        case CFnEx.LENS_AF_STOP_BUTTON_FUNCTION: return cfn_LensAfStopButtonFunction;
                        case CFnEx.AF_FLAME_SELECT_METHOD: return cfn_AfFlameSelectMethod;
                        case CFnEx.DISPLAY_SUPERIMPOSE: return cfn_DisplaySuperimpose;
                        case CFnEx.AF_ASSIST_BEAM_FIRING: return cfn_AfAssistBeamFiring;
                        case CFnEx.MIRROR_LOCKUP: return cfn_MirrorLockup;
                        // Unlike the other cases, this returns the cached five-element int array
                        // itself rather than a copy, so a caller that changes it changes the
                        // cache.
                        case CFnEx.AF_MICROADJUSTMENT: return cfn_AfMicroadjustment;
                        case CFnEx.SHUTTER_BUTTON_AF_ON_BUTTON: return cfn_ShutterButtonAfOnButton;
                        case CFnEx.AF_ON_AE_LOCK_BUTTON_SWITCH: return cfn_AfOnAeLockButtonSwitch;
                        case CFnEx.SET_BUTTON_WHEN_SHOOTING: return cfn_SetButtonWhenShooting;
                        case CFnEx.DIAL_DIRECTION_DURING_TV_AV: return cfn_DialDirectionDuringTvAv;
                        case CFnEx.FOCUSING_SCREEN: return cfn_FocusingScreen;
                        case CFnEx.ADD_ORIGINAL_DECISION_DATA: return cfn_AddOriginalDecisionData;
                        case CFnEx.FUNCTION_BUTTON_SETTING: return cfn_Function_Button_Setting;
                    }
                    break;
            }
            return base.getProperty(propertyID, param);
        }

        /// <summary>
        /// Set Camera function.
        /// </summary>
        /// <param name="propertyID"></param>
        /// <param name="param"></param>
        /// <param name="ptr"></param>
        /// <param name="size"></param>
        public override void setProperty(uint propertyID, int param, IntPtr ptr, int size)
        {
            // Decodes a raw property buffer into the cache. For custom functions, ptr must point
            // to at least four readable bytes holding one int, except for the AF microadjustment
            // entry. Other property IDs go to base.setProperty.
            switch (propertyID)
            {
                case PropIdCFn:
                    // Stays empty unless the function is highlight tone priority or mirror lockup.
                    // In those two cases it receives the special-property key used in the change
                    // notification.
                    string tmp = string.Empty;
                    CFnEx cfn = (CFnEx)param;
                    switch (cfn)
                    {
                        case CFnEx.EXPOSURE_LEVEL_INCREMENTS: cfn_ExposureLevelIncrements = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.ISOSPEED_SETTING_INCREMENTS: cfn_IsospeedSettingIncrements = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.SET_ISO_SPEED_RANGE: cfn_SetIsoSpeedRange = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.BRACKETING_AUTO_CANCEL: cfn_BracketingAutoCancel = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.BRACKETING_SEQUENCE: cfn_BracketingSequence = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.SAFETY_SHIFT: cfn_SafetyShift = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.FLASH_SYNC_SPEED_IN_AV_MODE: cfn_FlashSyncSpeedInAvMode = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.LONG_EXP_NOISE_REDUCTION: cfn_LongExpNoiseReduction = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION: cfn_HighIsoSpeedNoiseReduction = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        // The key set here matches the one SpecialProperty and
                        // DownloadSpecialProperty use for this function.
                        case CFnEx.HIGHLIGHT_TONE_PRIORITY: cfn_HighlightTonePriority = (int)Marshal.PtrToStructure(ptr, typeof(int)); tmp = "highlight tone priority"; break;
                        case CFnEx.IMAGE_BRIGHTNESS_AUTO_CORR: cfn_Image_Brightness_Auto_Corr = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.LENS_DRIVE_WHEN_AF_IMPOSSIBLE: cfn_LensDriveWhenAfImpossible = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.LENS_AF_STOP_BUTTON_FUNCTION: cfn_LensAfStopButtonFunction = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.AF_ASSIST_BEAM_FIRING: cfn_AfAssistBeamFiring = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.AF_FLAME_SELECT_METHOD: cfn_AfFlameSelectMethod = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.DISPLAY_SUPERIMPOSE: cfn_DisplaySuperimpose = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        // "mirrorup" is the same key that DownloadSpecialProperty and
                        // UploadSpecialProperty accept, so a download of that key ends in this
                        // notification.
                        case CFnEx.MIRROR_LOCKUP: cfn_MirrorLockup = (int)Marshal.PtrToStructure(ptr, typeof(int)); tmp = "mirrorup"; break;
                        // Copies size / 4 ints into the existing five-element array. For example,
                        // size 20 fills all five elements, while size 8 updates only the first two
                        // and keeps the old values in the rest. Marshal.Copy throws if size / 4
                        // exceeds 5.
                        case CFnEx.AF_MICROADJUSTMENT: Marshal.Copy(ptr, cfn_AfMicroadjustment, 0, (int)(size / 4)); break;
                        case CFnEx.SHUTTER_BUTTON_AF_ON_BUTTON: cfn_ShutterButtonAfOnButton = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.AF_ON_AE_LOCK_BUTTON_SWITCH: cfn_AfOnAeLockButtonSwitch = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.SET_BUTTON_WHEN_SHOOTING: cfn_SetButtonWhenShooting = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.DIAL_DIRECTION_DURING_TV_AV: cfn_DialDirectionDuringTvAv = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.FOCUSING_SCREEN: cfn_FocusingScreen = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.ADD_ORIGINAL_DECISION_DATA: cfn_AddOriginalDecisionData = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.FUNCTION_BUTTON_SETTING: cfn_Function_Button_Setting = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;

                    }
                    // Runs after the field has been stored, so the getProperty call below already
                    // returns the new value.
                    if (tmp != string.Empty)
                    {
                        notifySpecialPropertyChanged(new SpecialPropertyChangedEventArgs(tmp, size, getProperty(propertyID, param)));
                    }
                    // Returns for every custom-function param, including ones not matched above,
                    // so base.setProperty never sees the custom-function ID.
                    return;
            }
            base.setProperty(propertyID, param, ptr, size);
        }

        /// <summary>
        /// Returns an EDSDK error code, where 0 means success. An unknown key also returns 0
        /// without touching the device. Each device-backed key maps to a fixed CFn param passed to
        /// the helper.
        /// </summary>
        public override uint DownloadSpecialProperty(string specialProperty)
        {
            switch (specialProperty)
            {
                case "aspect": return downloadSpaeicalProperty(specialProperty, PropIdCFn, 2062);
                case "mirrorup": return downloadSpaeicalProperty(specialProperty, PropIdCFn, 1551);
                case "highlight tone priority": return downloadSpaeicalProperty(specialProperty, PropIdCFn, 515);
                // Never contacts the camera: it derives the result from the cached switch setting,
                // giving 0 when that is 0 and the fixed flag constant otherwise. It is therefore
                // only current after the matching custom function has been set.
                case "IsButtonSwapAFON": return (cfn_AfOnAeLockButtonSwitch == 0) ? 0 : 0x00040002u;
            }
            return 0;
        }

        /// <summary>
        /// Writes a value to the camera for two keys only, and any other key returns 0 with no
        /// effect. It does not update the cached cfn_ fields, so the cache reflects the write only
        /// after a later download of the same key.
        /// </summary>
        public override uint UploadSpecialProperty(string specialProperty, int size, object data)
        {
            switch (specialProperty)
            {
                case "aspect": return uploadSpaeicalProperty(specialProperty, PropIdCFn, 2062, size, data);
                case "mirrorup": return uploadSpaeicalProperty(specialProperty, PropIdCFn, 1551, size, data);
            }
            return 0;
        }


        /// <summary>
        /// Reads one custom function from the camera in three steps: size query, data read, then
        /// decode. specialProperty is not used here, because setProperty picks its own notification
        /// key from param.
        /// </summary>
        private uint downloadSpaeicalProperty(string specialProperty, uint propertyID, int param)
        {
            uint err = 0;
            int size = 0;
            EDSDK.EdsDataType type = EDSDK.EdsDataType.Unknown;

            if (err == 0)
            {
                // The size query comes first so the unmanaged buffer is allocated with exactly the
                // size the camera reports. A nonzero error here skips the allocation and is
                // returned as it is.
                err = EDSDK.EdsGetPropertySize(Camera, propertyID, param, out type, out size);
            }
            if (err == 0)
            {
                // The buffer lives only for this call and is freed after decoding, so setProperty
                // must copy what it needs out of ptr and not keep the pointer.
                IntPtr ptr = Marshal.AllocHGlobal(size);
                err = EDSDK.EdsGetPropertyData(Camera, propertyID, param, size, ptr);
                if (err == 0)
                { // setProperty
                    // Decoding through setProperty stores the value in the cache and, for mirror
                    // lockup or highlight tone priority, raises the change notification before the
                    // buffer is released.
                    setProperty(propertyID, param, ptr, size);
                }
                Marshal.FreeHGlobal(ptr);
            }

            return err;
        }

        /// <summary>
        /// Forwards size and data unchanged to EdsSetPropertyData on the current Camera and returns
        /// its error code. No local state is changed.
        /// </summary>
        private uint uploadSpaeicalProperty(string specialProperty, uint propertyID, int param, int size, object data)
        {
            uint err = 0;
            if (err == 0)
            {
                err = EDSDK.EdsSetPropertyData(Camera, propertyID, param, size, data);
            }
            return err;
        }

        /// AF set
        private int[] cfn_AfMicroadjustment = new int[] { 0, 0, 0, 0, 0 };
    }
}
