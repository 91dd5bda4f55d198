/*
 * Describes one camera model to the rest of the program: fixed capabilities, image sizes and date
 * limits come back as constants, while thirteen custom-function settings are cached in private
 * fields. Requests for property 0x09 are routed by custom-function index to those fields, and all
 * other property IDs go to the base CameraModel. DownloadSpecialProperty asks the camera for a
 * named setting through EDSDK and hands the returned buffer to setProperty, which updates the
 * cache and, for highlight tone priority and mirror lockup, raises a special-property-changed
 * notification. UploadSpecialProperty writes only the mirror setting back to the camera.
 */
using System;
using System.Drawing;

using System.Runtime.InteropServices;

using EDSDKLib;

namespace EOSUtility
{
  class CameraModelK176 : CameraModel
  {
    //--custom functions
    private int cfn_ExposureLevelIncrements = default;
    private int cfn_FlashSyncSpeedInAvMode = default;
    private int cfn_LongExpNoiseReduction = default;
    private int cfn_HighIsoSpeedNoiseReduction = default;
    private int cfn_HighlightTonePriority = default;
    private int cfn_AutoLitingOptimizer = default;
    private int cfn_AfAssistBeamFiring = default;
    private int cfn_AfDuringLiveViewShooting = default;
    private int cfn_MirrorLockup = default;
    private int cfn_ShutterAELockButton = default;
    private int cfn_SetButtonWhenShooting = default;
    private int cfn_LCDDisplayWhenPowerON = default;
    private int cfn_AddOriginalDecisionData = default;

    override public int BatterySegment { get { return 3; } }
    /// <summary>
    /// This is true only when mirror lockup is non-zero and EvfOutputDevice is 0. For example,
    /// cfn_MirrorLockup 1 with EvfOutputDevice 2 gives false.
    /// </summary>
    override public bool IsMirrorUp { get { return (this.cfn_MirrorLockup != 0) && (this.EvfOutputDevice == 0); } }
    override public int TypeOfWFT { get { return 0; } }
    override public bool IsDPlus { get { return false; } }
    override public int EvfZoomStepX { get { return 70; } }
    override public int EvfZoomStepY { get { return 66; } }
    override public Point FocusCenterPoint { get { return new Point(1712, 1142); } }
    override public bool IsSupportDirectTransder { get { return true; } }
    /// <summary>
    /// Unlike most flags here, this one depends on the base class's PhotoStudioMode instead of
    /// being constant.
    /// </summary>
    override public bool IsSupportAspect { get { return (this.PhotoStudioMode != 0); } }
    override public bool IsSupportBulb { get { return true; } }
    override public bool IsSupportEU1 { get { return false; } }
    override public bool IsSupportMeteringTvAv { get { return true; } }
    override public bool IsExposureComp2Step { get { return true; } }
    override public bool IsSupportMyMenu { get { return true; } }
    override public bool IsSupportDevelopParam { get { return false; } }
    override public bool IsSupportPictureStyle { get { return true; } }
    override public bool IsSupportCustomWB { get { return false; } }
    override public bool IsSupportColorMatrix { get { return false; } }
    override public bool IsSupportJpegQuality { get { return false; } }
    override public bool IsSupportWhiteBalanceShift { get { return true; } }
    override public bool IsSupportManualWhiteBalance { get { return true; } }
    override public bool IsDriveModeLowIcon { get { return false; } }
    override public int selfTimerIconIndex { get { return 2; } }
    override public bool IsSupportOwnerName { get { return true; } }
    override public bool IsSupportDateTime { get { return true; } }
    override public bool IsSupportFormatCard { get { return false; } }
    override public bool IsSupportPersonalFunction { get { return false; } }
    override public bool IsSupportLiveView { get { return true; } }
    override public bool IsSupportFirmwareVersion { get { return true; } }
    override public bool IsSupportTransferCaption { get { return true; } }
    override public DateTime MaxDate { get { return new DateTime(2050, 12, 31, 23, 59, 59); } }
    override public DateTime MinDate { get { return new DateTime(2008, 1, 1, 0, 0, 0); } }
    override public Size LargeJpegSize { get { return new Size(4272, 2848); } }
    override public Size MiddleJpegSize { get { return new Size(3088, 2056); } }
    override public Size Middle1JpegSize { get { return new Size(0, 0); } }				// No material
    override public Size Middle2JpegSize { get { return new Size(0, 0); } }				// No material
    override public Size SmallJpegSize { get { return new Size(2256, 1504); } }
    override public Size RawSize { get { return new Size(4272, 2848); } }
    override public Size SmallRawSize { get { return new Size(0, 0); } }				// No material
    override public uint IsoValueL { get { return 64; } }
    override public uint IsoValueH { get { return 112; } }
    // Special property
    override public object SpecialProperty(String specialProperty)
    {
      // Names must match exactly, because the switch is case-sensitive, and unknown names return
      // null. Only "highlight tone priority" reflects cached state; the other two cases return
      // constants.
      switch (specialProperty)
      {
        case "Live view exposure simulation":
          return 1;												// Default value
        case "aspect":
          return 0;												// No Material
        case "highlight tone priority":
          return this.cfn_HighlightTonePriority;
      }
      return null;
    }
    public int CFn_AddAaspectRatioInformation { get { return 0; } }
    public int CFn_MirrorLockup { get { return this.cfn_MirrorLockup; } }
    public int CFn_HighIsoSpeedNoiseReduction { get { return this.cfn_HighIsoSpeedNoiseReduction; } }

    override public object getProperty(uint propertyID, int param)
    {
      // Only property 0x09 is handled here. A param that matches none of the listed CFnEx cases
      // drops out of the switch and goes to base.getProperty with the same arguments.
      if (propertyID == 0x09)
      {
        CFnEx eparam = (CFnEx)param;
        switch (eparam)
        {
          case CFnEx.EXPOSURE_LEVEL_INCREMENTS: return this.cfn_ExposureLevelIncrements;
          case CFnEx.FLASH_SYNC_SPEED_IN_AV_MODE: return this.cfn_FlashSyncSpeedInAvMode;
          case CFnEx.LONG_EXP_NOISE_REDUCTION: return this.cfn_LongExpNoiseReduction;
          case CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION: return this.cfn_HighIsoSpeedNoiseReduction;
          case CFnEx.HIGHLIGHT_TONE_PRIORITY: return this.cfn_HighlightTonePriority;
          case CFnEx.IMAGE_BRIGHTNESS_AUTO_CORR: return this.cfn_AutoLitingOptimizer;
          case CFnEx.AF_ASSIST_BEAM_FIRING: return this.cfn_AfAssistBeamFiring;
          case CFnEx.AF_DURING_LIVE_VIEW_SHOOTING: return this.cfn_AfDuringLiveViewShooting;
          case CFnEx.MIRROR_LOCKUP: return this.cfn_MirrorLockup;
          case CFnEx.SHUTTER_BUTTON_AF_ON_BUTTON: return this.cfn_ShutterAELockButton;
          case CFnEx.SET_BUTTON_WHEN_SHOOTING: return this.cfn_SetButtonWhenShooting;
          case CFnEx.LCD_DISPLAY_WHEN_POWER_ON: return this.cfn_LCDDisplayWhenPowerON;
          case CFnEx.ADD_ORIGINAL_DECISION_DATA: return this.cfn_AddOriginalDecisionData;
        }
      }

      return base.getProperty(propertyID, param);
    }
    override public void setProperty(uint propertyID, int param, IntPtr ptr, int size)
    {
      if (propertyID == 0x09)
      {
        // propertyName stays empty for every case except two, so a notification is sent only for
        // highlight tone priority and mirror lockup. "mirrorup" is the same key used by
        // DownloadSpecialProperty and UploadSpecialProperty.
        string propertyName = string.Empty;
        CFnEx eparam = (CFnEx)param;
        switch (eparam)
        {
          case CFnEx.EXPOSURE_LEVEL_INCREMENTS:
            // Each case copies one int out of native memory, so ptr must point to at least four
            // readable bytes.
            this.cfn_ExposureLevelIncrements = (int)Marshal.PtrToStructure(ptr, typeof(int));
            break;
          case CFnEx.FLASH_SYNC_SPEED_IN_AV_MODE:
            this.cfn_FlashSyncSpeedInAvMode = (int)Marshal.PtrToStructure(ptr, typeof(int));
            break;
          case CFnEx.LONG_EXP_NOISE_REDUCTION:
            this.cfn_LongExpNoiseReduction = (int)Marshal.PtrToStructure(ptr, typeof(int));
            break;
          case CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION:
            this.cfn_HighIsoSpeedNoiseReduction = (int)Marshal.PtrToStructure(ptr, typeof(int));
            break;
          case CFnEx.HIGHLIGHT_TONE_PRIORITY:
            this.cfn_HighlightTonePriority = (int)Marshal.PtrToStructure(ptr, typeof(int));
            propertyName = "highlight tone priority";
            break;
          case CFnEx.IMAGE_BRIGHTNESS_AUTO_CORR:
            this.cfn_AutoLitingOptimizer = (int)Marshal.PtrToStructure(ptr, typeof(int));
            break;
          case CFnEx.AF_ASSIST_BEAM_FIRING:
            this.cfn_AfAssistBeamFiring = (int)Marshal.PtrToStructure(ptr, typeof(int));
            break;
          case CFnEx.AF_DURING_LIVE_VIEW_SHOOTING:
            this.cfn_AfDuringLiveViewShooting = (int)Marshal.PtrToStructure(ptr, typeof(int));
            break;
          case CFnEx.MIRROR_LOCKUP:
            this.cfn_MirrorLockup = (int)Marshal.PtrToStructure(ptr, typeof(int));
            propertyName = "mirrorup";
            break;
          case CFnEx.SHUTTER_BUTTON_AF_ON_BUTTON:
            this.cfn_ShutterAELockButton = (int)Marshal.PtrToStructure(ptr, typeof(int));
            break;
          case CFnEx.SET_BUTTON_WHEN_SHOOTING:
            this.cfn_SetButtonWhenShooting = (int)Marshal.PtrToStructure(ptr, typeof(int));
            break;
          case CFnEx.LCD_DISPLAY_WHEN_POWER_ON:
            this.cfn_LCDDisplayWhenPowerON = (int)Marshal.PtrToStructure(ptr, typeof(int));
            break;
          case CFnEx.ADD_ORIGINAL_DECISION_DATA:
            this.cfn_AddOriginalDecisionData = (int)Marshal.PtrToStructure(ptr, typeof(int));
            break;
        }
        if (propertyName != string.Empty)
        {
          // The event's value is read back through getProperty, so it reports exactly what was
          // just cached.
          notifySpecialPropertyChanged(new SpecialPropertyChangedEventArgs(propertyName, size, getProperty(propertyID, param)));
        }
        // Returning here keeps the base class from also handling 0x09. An unlisted index under
        // 0x09 is therefore silently ignored.
        return;
      }
      base.setProperty(propertyID, param, ptr, size);
    }
    /// <summary>
    /// Returns the EDSDK result code, which is 0 on success. An unknown name also returns 0 without
    /// contacting the camera, so 0 alone does not show that anything was read.
    /// </summary>
    override public uint DownloadSpecialProperty(String specialProperty)
    {
      switch (specialProperty)
      {
        case "Live view exposure simulation":  return this.downloadSpaeicalProperty(specialProperty, 0x09, 0x810);
        case "mirrorup":                       return this.downloadSpaeicalProperty(specialProperty, 0x09, 0x60f);
        case "highlight tone priority":        return this.downloadSpaeicalProperty(specialProperty, 0x09, 0x203);
      }
      return 0;
    }
    private uint downloadSpaeicalProperty(String specialProperty, uint propertyID, int param)
    {
      uint lret = 0;
      int size = 0;
      EDSDK.EdsDataType type = EDSDK.EdsDataType.Unknown;
      // The size is queried first so the buffer matches what the camera reports. If this query
      // fails, its code is returned and nothing is allocated.
      if (lret == 0) lret = EDSDK.EdsGetPropertySize(this.Camera, propertyID, param, out type, out size);
      if (lret == 0)
      {
        // The buffer is freed after setProperty has copied the int into a field, so no cached
        // state points into it. It is also freed when EdsGetPropertyData fails.
        IntPtr ptr = Marshal.AllocHGlobal(size);
        lret = EDSDK.EdsGetPropertyData(this.Camera, propertyID, param, size, ptr);
        if (lret == 0)
          setProperty(propertyID, param, ptr, size);
        Marshal.FreeHGlobal(ptr);
      }
      return lret;
    }
    private uint uploadSpaeicalProperty(String specialProperty, uint propertyID, int param, int size, object data)
    {
      uint lret = 0;
      // This passes straight through to EdsSetPropertyData and returns its result code unchanged.
      if (lret == 0) lret = EDSDK.EdsSetPropertyData(this.Camera, propertyID, param, size, data);
      return lret;
    }
    /// <summary>
    /// Only "mirrorup" is sent; other names return 0 without contacting the camera. The cached
    /// cfn_MirrorLockup is not updated here, and it changes only on a later download.
    /// </summary>
    override public uint UploadSpecialProperty(String specialProperty, int size, object data)
    {
      switch (specialProperty)
      {
        case "mirrorup": return this.uploadSpaeicalProperty(specialProperty, 0x09, 0x60f, size, data);
      }
      return 0;
    }
  }
}
