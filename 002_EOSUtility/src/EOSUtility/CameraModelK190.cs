/*
 * Describes one camera model for the shared CameraModel base: fixed capability flags, image sizes,
 * date limits and ISO bounds, plus a cache of custom-function values. Property 0x00000009 carries
 * custom functions, with param holding a CFnEx code: setProperty unmarshals the int at the given
 * pointer into a matching field, and getProperty reads it back, while other IDs go to the base
 * class. Four functions also have string names; DownloadSpecialProperty reads them from the camera
 * through EDSDK and routes the data into setProperty, which raises a special-property
 * notification, and UploadSpecialProperty writes two of them back.
 */
namespace EOSUtility {
    using DateTime = System.DateTime;
    using IntPtr = System.IntPtr;
    using Marshal = System.Runtime.InteropServices.Marshal;
    using Point = System.Drawing.Point;
    using Size = System.Drawing.Size;
    using EDSDK = EDSDKLib.EDSDK;
    using EdsError = EDSDKLib.EDSDK.EdsErrorID;

    /// <summary>
    /// Each cfn_ field starts at 0 and changes only when setProperty receives property 0x00000009
    /// with the matching code, whether from an outside caller or from downloadSpaeicalProperty.
    /// </summary>
    internal class CameraModelK190 : CameraModel {
        /// <summary>
        /// One field per custom function, holding the raw int value last unmarshalled for it.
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
        private int cfn_LensDriveWhenAfImpossible;
        private int cfn_LensAfStopButtonFunction;
        private int cfn_AfExpansionWselectedPt;
        private int cfn_SelectableAfPoint;
        private int cfn_AfPointAutoSelection;
        private int cfn_AfPointDisplayDuringFocus;
        private int cfn_AfPointBrightness;
        private int cfn_AfAssistBeamFiring;
        private int cfn_SwitchToRegisterdAfPoint;
        private int cfn_AfFlameSelectMethod;
        private int cfn_DisplaySuperimpose;
        private int cfn_AfDuringLiveViewShooting;
        private int cfn_MirrorLockup;
        private int cfn_ShutterButtonAfOnButton;
        private int cfn_AfOnAeLockButtonSwitch;
        private int cfn_SetButtonWhenShooting;
        private int cfn_DialDirectionDuringTvAv;
        private int cfn_FocusingScreen;
        private int cfn_AddAaspectRatioInformation;
        private int cfn_AddOriginalDecisionData;
        private int cfn_LiveViewExposureSimulation;

        //--------------------------------------------------
        // CameraModel property
        //--------------------------------------------------
        public override bool IsMirrorUp {
            // True only while mirror lockup is nonzero and EvfOutputDevice is 0; e.g.
            // cfn_MirrorLockup = 1 with EvfOutputDevice = 0 gives true, but any nonzero
            // EvfOutputDevice gives false whatever the lockup value.
            get { return CFn_MirrorLockup != 0 && EvfOutputDevice == 0x00000000; }
        }
        public override Point FocusCenterPoint {
            get { return new Point(1560, 1040); }
        }
        public override int TypeOfWFT {
            get { return 3; }
        }
        public override bool IsDPlus{
            get { return false; }
        }
        public override bool IsSupportDirectTransder {
            get { return true; }
        }
        public override bool IsSupportAspect {
            // Follows PhotoStudioMode from the base class: 0 gives false, any other value gives
            // true.
            get { return (PhotoStudioMode == 0x00000000) ? false : true; }
        }
        public override bool IsSupportBulb {
            get { return true; }
        }
        public override bool IsSupportEU1 {
            get { return false; }
        }
        public override bool IsExposureComp2Step {
            get { return true; }
        }
        public override bool IsSupportMyMenu {
            get { return true; }
        }
        public override bool IsSupportDevelopParam {
            get { return false; }
        }
        public override bool IsSupportPictureStyle {
            get { return true; }
        }
        public override bool IsSupportCustomWB {
            get { return true; }
        }
        public override bool IsSupportColorMatrix {
            get { return false; }
        }
        public override bool IsSupportJpegQuality {
            get { return false; }
        }
        public override bool IsSupportWhiteBalanceShift {
            get { return true; }
        }
        public override bool IsSupportManualWhiteBalance {
            get { return true; }
        }
        public override bool IsDriveModeLowIcon {
            get { return false; }
        }
        public override int selfTimerIconIndex {
            get { return 0; }
        }
        public override bool IsSupportOwnerName {
            get { return true; }
        }
        public override bool IsSupportDateTime {
            get { return true; }
        }
        public override bool IsSupportFormatCard {
            get { return false; }
        }
        public override bool IsSupportPersonalFunction {
            get { return false; }
        }
        public override bool IsSupportLiveView {
            get { return true; }
        }
        public override bool IsSupportFirmwareVersion {
            get { return true; }
        }
        public override bool IsSupportTransferCaption {
            get { return true; }
        }
        /// <summary>
        /// Fixed range of dates this model reports, from the start of 2007 to the last second of
        /// 2050.
        /// </summary>
        public override DateTime MaxDate {
            get { return new DateTime(2050, 12, 31, 23, 59, 59); }
        }
        public override DateTime MinDate {
            get { return new DateTime(2007, 1, 1, 0, 0, 0); }
        }
        public override Size LargeJpegSize {
            get { return new Size(3888, 2592); }
        }
        public override Size MiddleJpegSize {
            get { return new Size(2816, 1880); }
        }
        public override Size Middle1JpegSize {
            // Both middle sizes report 0 by 0, while the large, middle and small JPEG sizes carry
            // nonzero dimensions.
            get { return new Size(0, 0); }
        }
        public override Size Middle2JpegSize {
            get { return new Size(0, 0); }
        }
        public override Size SmallJpegSize {
            get { return new Size(1936, 1288); }
        }
        public override Size RawSize {
            get { return new Size(3888, 2592); }
        }
        public override Size SmallRawSize {
            get { return new Size(1936, 1288); }
        }
        public override uint IsoValueL {
            get { return 64; }
        }
        public override uint IsoValueH {
            get { return 112; }
        }

        /// <summary>
        /// Answers three names from the cached fields as boxed ints; the match is exact and
        /// case-sensitive, so any other string, including "mirrorup", goes to the base class.
        /// </summary>
        public override object SpecialProperty(string specialProperty){
            switch (specialProperty) {
                case "Live view exposure simulation":
                    return cfn_LiveViewExposureSimulation;
                case "aspect":
                    return cfn_AddAaspectRatioInformation;
                case "highlight tone priority":
                    return cfn_HighlightTonePriority;
            }
            return base.SpecialProperty(specialProperty);
        }

        /// <summary>
        /// Read-only view of the cached aspect-ratio value, which changes only through setProperty.
        /// </summary>
        public int CFn_AddAaspectRatioInformation {
            get { return cfn_AddAaspectRatioInformation; }
        }

        /// <summary>
        /// IsMirrorUp reads this, so it reflects the last mirror-lockup value stored by
        /// setProperty.
        /// </summary>
        public int CFn_MirrorLockup {
            get { return cfn_MirrorLockup; }
        }

        public int CFn_HighIsoSpeedNoiseReduction {
            get { return cfn_HighIsoSpeedNoiseReduction; }
        }

        //--------------------------------------------------
        // getProperty
        //--------------------------------------------------
        public override object getProperty(uint propertyID, int param) {
            // Only property 0x00000009 is served from the cache: param is cast to CFnEx and each
            // listed code returns its field. Codes not listed, such as CUSTOM_CONTROLS, and every
            // other property ID fall through to base.getProperty. Most results are boxed ints, but
            // TIMER_LENGTH_FOR_TIMER returns the int[] field itself, so callers must check the
            // type.
            switch (propertyID) {
                case 0x00000009:
                    switch((CFnEx)param) {
                        case CFnEx.EXPOSURE_LEVEL_INCREMENTS:				return cfn_ExposureLevelIncrements;
                        case CFnEx.ISOSPEED_SETTING_INCREMENTS:				return cfn_IsospeedSettingIncrements;
                        case CFnEx.SET_ISO_SPEED_RANGE:						return cfn_SetIsoSpeedRange;
                        case CFnEx.BRACKETING_AUTO_CANCEL:					return cfn_BracketingAutoCancel;
                        case CFnEx.BRACKETING_SEQUENCE:						return cfn_BracketingSequence;
                        case CFnEx.SAFETY_SHIFT:							return cfn_SafetyShift;
                        case CFnEx.FLASH_SYNC_SPEED_IN_AV_MODE:				return cfn_FlashSyncSpeedInAvMode;
                        case CFnEx.LONG_EXP_NOISE_REDUCTION:				return cfn_LongExpNoiseReduction;
                        case CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION:			return cfn_HighIsoSpeedNoiseReduction;
                        case CFnEx.HIGHLIGHT_TONE_PRIORITY:					return cfn_HighlightTonePriority;
                        case CFnEx.LENS_AF_STOP_BUTTON_FUNCTION:			return cfn_LensAfStopButtonFunction;
                        case CFnEx.AF_EXPANSION_WSELECTED_PT:				return cfn_AfExpansionWselectedPt;
                        case CFnEx.SELECTABLE_AF_POINT:						return cfn_SelectableAfPoint;
                        case CFnEx.AF_POINT_AUTO_SELECTION:					return cfn_AfPointAutoSelection;
                        case CFnEx.AF_POINT_DISPLAY_DURING_FOCUS:			return cfn_AfPointDisplayDuringFocus;
                        case CFnEx.AF_POINT_BRIGHTNESS:						return cfn_AfPointBrightness;
                        case CFnEx.AF_ASSIST_BEAM_FIRING:					return cfn_AfAssistBeamFiring;
                        case CFnEx.MIRROR_LOCKUP:							return cfn_MirrorLockup;
                        case CFnEx.SHUTTER_BUTTON_AF_ON_BUTTON:				return cfn_ShutterButtonAfOnButton;
                        case CFnEx.AF_ON_AE_LOCK_BUTTON_SWITCH:				return cfn_AfOnAeLockButtonSwitch;
                        case CFnEx.SET_BUTTON_WHEN_SHOOTING:				return cfn_SetButtonWhenShooting;
                        case CFnEx.DIAL_DIRECTION_DURING_TV_AV:				return cfn_DialDirectionDuringTvAv;
                        case CFnEx.FOCUSING_SCREEN:							return cfn_FocusingScreen;
                        case CFnEx.TIMER_LENGTH_FOR_TIMER:					return cfn_TimerLengthForTimer;
                        case CFnEx.ADD_ASPECT_RATIO_INFORMATION:			return cfn_AddAaspectRatioInformation;
                        case CFnEx.ADD_ORIGINAL_DECISION_DATA:				return cfn_AddOriginalDecisionData;
                        case CFnEx.LIVE_VIEW_EXPOSURE_SIMULATION:			return cfn_LiveViewExposureSimulation;
                    }
                    // Reached when param matched no case above, so the base class handles it.
                    break;
            }
            return base.getProperty(propertyID, param);
        }
        //--------------------------------------------------
        // setProperty
        //--------------------------------------------------
        public override void setProperty(uint propertyID, int param, IntPtr ptr, int size) {
            // For property 0x00000009 the method always returns after its switch, so an unlisted
            // CFn code is ignored here and never reaches base.setProperty; every other ID goes to
            // the base.
            switch(propertyID) {
                case 0x00000009:
                    // Stays empty unless one of four codes names a special property; empty means
                    // no notification is raised.
                    string specialProperyt = string.Empty;
                    switch((CFnEx)param) {
                        // Each case reads one native int from ptr with Marshal.PtrToStructure,
                        // whatever size says, so ptr must point to at least four readable bytes;
                        // the value is copied into the field, so ptr need not outlive the call.
                        case CFnEx.EXPOSURE_LEVEL_INCREMENTS:				cfn_ExposureLevelIncrements = (int)Marshal.PtrToStructure(ptr, typeof(int)); break;
                        case CFnEx.ISOSPEED_SETTING_INCREMENTS:				cfn_IsospeedSettingIncrements = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.SET_ISO_SPEED_RANGE:						cfn_SetIsoSpeedRange = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.BRACKETING_AUTO_CANCEL:					cfn_BracketingAutoCancel = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.BRACKETING_SEQUENCE:						cfn_BracketingSequence = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.SAFETY_SHIFT:							cfn_SafetyShift = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.FLASH_SYNC_SPEED_IN_AV_MODE:				cfn_FlashSyncSpeedInAvMode = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.LONG_EXP_NOISE_REDUCTION:				cfn_LongExpNoiseReduction = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION:			cfn_HighIsoSpeedNoiseReduction = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        // Besides storing the value, these four cases pick the name that
                        // DownloadSpecialProperty accepts for the same function.
                        case CFnEx.HIGHLIGHT_TONE_PRIORITY:					cfn_HighlightTonePriority = (int)Marshal.PtrToStructure(ptr, typeof(int));specialProperyt = "highlight tone priority";break;
                        case CFnEx.LENS_DRIVE_WHEN_AF_IMPOSSIBLE:			cfn_LensDriveWhenAfImpossible = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.LENS_AF_STOP_BUTTON_FUNCTION:			cfn_LensAfStopButtonFunction = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.AF_EXPANSION_WSELECTED_PT:				cfn_AfExpansionWselectedPt = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.SELECTABLE_AF_POINT:						cfn_SelectableAfPoint = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.AF_POINT_AUTO_SELECTION:					cfn_AfPointAutoSelection = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.SWITCH_TO_REGISTERED_AF_POINT:			cfn_SwitchToRegisterdAfPoint = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.AF_POINT_DISPLAY_DURING_FOCUS:			cfn_AfPointDisplayDuringFocus = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.AF_POINT_BRIGHTNESS:						cfn_AfPointBrightness = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.AF_ASSIST_BEAM_FIRING:					cfn_AfAssistBeamFiring = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.AF_FLAME_SELECT_METHOD:					cfn_AfFlameSelectMethod = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.DISPLAY_SUPERIMPOSE:						cfn_DisplaySuperimpose = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.AF_DURING_LIVE_VIEW_SHOOTING:			cfn_AfDuringLiveViewShooting = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        // Mirror lockup notifies as "mirrorup"; DownloadSpecialProperty accepts
                        // that name, while SpecialProperty and UploadSpecialProperty here pass it
                        // to the base class.
                        case CFnEx.MIRROR_LOCKUP:							cfn_MirrorLockup = (int)Marshal.PtrToStructure(ptr, typeof(int));specialProperyt = "mirrorup";break;
                        case CFnEx.SHUTTER_BUTTON_AF_ON_BUTTON:				cfn_ShutterButtonAfOnButton = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.AF_ON_AE_LOCK_BUTTON_SWITCH:				cfn_AfOnAeLockButtonSwitch = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.SET_BUTTON_WHEN_SHOOTING:				cfn_SetButtonWhenShooting = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.DIAL_DIRECTION_DURING_TV_AV:				cfn_DialDirectionDuringTvAv = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.FOCUSING_SCREEN:							cfn_FocusingScreen = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        case CFnEx.ADD_ASPECT_RATIO_INFORMATION:			cfn_AddAaspectRatioInformation = (int)Marshal.PtrToStructure(ptr, typeof(int));specialProperyt = "aspect";break;
                        case CFnEx.ADD_ORIGINAL_DECISION_DATA:				cfn_AddOriginalDecisionData = (int)Marshal.PtrToStructure(ptr, typeof(int));break;
                        // Named with the same string that SpecialProperty, DownloadSpecialProperty
                        // and UploadSpecialProperty all accept.
                        case CFnEx.LIVE_VIEW_EXPOSURE_SIMULATION:			cfn_LiveViewExposureSimulation = (int)Marshal.PtrToStructure(ptr, typeof(int));specialProperyt = "Live view exposure simulation";break;
                    }
                    if (specialProperyt != string.Empty) {
                        // The field is already assigned, so getProperty reads back the new value;
                        // e.g. setting HIGHLIGHT_TONE_PRIORITY to 1 sends name "highlight tone
                        // priority", the caller's size and boxed 1. It fires on every set, even
                        // when the value is unchanged.
                        notifySpecialPropertyChanged(new SpecialPropertyChangedEventArgs(specialProperyt, size, getProperty(propertyID, param)));
                    }
                    return;
            }
            base.setProperty(propertyID, param, ptr, size);
        }
        //--------------------------------------------------
        // DownloadSpecialProperty
        //--------------------------------------------------
        public override uint DownloadSpecialProperty(string specialProperty) {
            // Maps four names to their CFn codes under property 0x00000009 and returns the EDSDK
            // error code from the read; any other name goes to the base class.
            switch (specialProperty) {
                case "Live view exposure simulation":
                    return downloadSpaeicalProperty(specialProperty, 0x00000009, (int)CFnEx.LIVE_VIEW_EXPOSURE_SIMULATION);
                case "aspect":
                    return downloadSpaeicalProperty(specialProperty, 0x00000009, (int)CFnEx.ADD_ASPECT_RATIO_INFORMATION);
                case "mirrorup":
                    return downloadSpaeicalProperty(specialProperty, 0x00000009, (int)CFnEx.MIRROR_LOCKUP);
                case "highlight tone priority":
                    return downloadSpaeicalProperty(specialProperty, 0x00000009, (int)CFnEx.HIGHLIGHT_TONE_PRIORITY);
                default:
                    break;
            }
            return base.DownloadSpecialProperty(specialProperty);
        }
        //--------------------------------------------------
        // UploadSpecialProperty
        //--------------------------------------------------
        public override uint UploadSpecialProperty(string specialProperty, int size, object data){
            // Only two names can be written here; "mirrorup", "highlight tone priority" and any
            // other name go to the base class.
            switch (specialProperty) {
                case "Live view exposure simulation":
                    return uploadSpaeicalProperty(specialProperty, 0x00000009, (int)CFnEx.LIVE_VIEW_EXPOSURE_SIMULATION, size, data);
                case "aspect":
                    return uploadSpaeicalProperty(specialProperty, 0x00000009, (int)CFnEx.ADD_ASPECT_RATIO_INFORMATION, size, data);
                default:
                    break;
            }
            return base.UploadSpecialProperty(specialProperty, size, data);
        }
        //--------------------------------------------------
        // downloadSpaeicalProperty
        //--------------------------------------------------
        private uint downloadSpaeicalProperty(string specialProperty, uint propertyID, int param) {
            // Chains EDSDK calls on err so each step runs only if the previous one returned OK:
            // first the size of the property data, then a buffer of exactly that size, then the
            // data itself. On success the bytes go through setProperty, which updates the cache
            // and may raise the special-property notification; the first failing error code is
            // returned unchanged.
            uint err = EdsError.OK;

            // Get the data size for the specified property
            int absSize = 0;
            EDSDK.EdsDataType ptype = EDSDK.EdsDataType.Unknown;
            if (err == EdsError.OK) {
                // absSize decides the buffer size below; if this call fails nothing is allocated.
                err = EDSDK.EdsGetPropertySize(this.Camera, propertyID, param, out ptype, out absSize);
            }

            // Get the specified property
            if (err == EdsError.OK) {
                // Unmanaged buffer owned by this method; it is freed below whether or not the read
                // succeeds.
                IntPtr pData = Marshal.AllocHGlobal(absSize);
                err = EDSDK.EdsGetPropertyData(this.Camera, propertyID, param, absSize, pData);
                if (err == EdsError.OK) {
                    // setProperty copies the int out of pData before returning, which is what lets
                    // the buffer be freed straight after.
                    setProperty(propertyID, param, pData, absSize);
                }
                Marshal.FreeHGlobal(pData);
            }
            return err;
        }
        //--------------------------------------------------
        // uploadSpaeicalProperty
        //--------------------------------------------------
        private uint uploadSpaeicalProperty(string specialProperty, uint propertyID, int param, int size, object data) {
            // Passes size and data unchanged to EdsSetPropertyData and returns its error code. The
            // cached fields are not touched here; they change only when setProperty later receives
            // the value.
            uint err = EdsError.OK;

            if (err == EdsError.OK) {
                err = EDSDK.EdsSetPropertyData(this.Camera, propertyID, param, size, data);
            }

            return err;
        }

        /// <summary>
        /// Four zeroed ints; getProperty returns this array itself, so a caller that changes its
        /// elements changes the cached values for every later reader.
        /// </summary>
        private int[] cfn_TimerLengthForTimer = new int[4];
    }
}
