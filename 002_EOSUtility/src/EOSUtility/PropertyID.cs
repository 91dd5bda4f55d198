/*
 * Gathers camera property and command IDs as constants, most taken from the EDSDK binding and a
 * few written as literal numbers. Being const, each value is compiled into the code that uses it.
 */
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// Camera property IDs under the names the screens use. Some names stand for the same ID, and
    /// EvfDriveLens is the live view command that drives the lens.
    /// </summary>
    public static class PropertyID
    {
        public const uint ProductName = EDSDK.PropID_ProductName;
        public const uint FirmwareVersion = EDSDK.PropID_FirmwareVersion;
        public const uint BatteryLevel = EDSDK.PropID_BatteryLevel;
        public const uint SaveTo = EDSDK.PropID_SaveTo;
        /// <summary>
        /// Written as a literal rather than taken from EDSDK, as are DepthOfField,
        /// CustomWhiteBalance, UserSetPictureStyle and LevelInfo.
        /// </summary>
        public const uint CurrentStorage = 0x0000000C;
        public const uint ImageQuality = EDSDK.PropID_ImageQuality;
        public const uint FocusInfo = EDSDK.PropID_FocusInfo;
        public const uint WhiteBalance = EDSDK.PropID_WhiteBalance;
        public const uint ColorTemperature = EDSDK.PropID_ColorTemperature;
        public const uint WhiteBalanceShift = EDSDK.PropID_WhiteBalanceShift;
        public const uint ColorSpace = EDSDK.PropID_ColorSpace;
        public const uint PictureStyle = EDSDK.PropID_PictureStyle;
        public const uint PictureStyleDesc = EDSDK.PropID_PictureStyleDesc;
        public const uint AEMode = EDSDK.PropID_AEMode;
        public const uint DriveMode = EDSDK.PropID_DriveMode;
        public const uint ISOSpeed = EDSDK.PropID_ISOSpeed;
        public const uint MeteringMode = EDSDK.PropID_MeteringMode;
        public const uint AFMode = EDSDK.PropID_AFMode;
        public const uint Av = EDSDK.PropID_Av;
        public const uint Tv = EDSDK.PropID_Tv;
        public const uint ExposureCompensation = EDSDK.PropID_ExposureCompensation;
        public const uint AvailableShots = EDSDK.PropID_AvailableShots;
        /// <summary>
        /// Has the same value as AvailableShots, so AvailableShots and AvailShot cannot both be
        /// case labels in one switch; that would not compile.
        /// </summary>
        public const uint AvailShot = EDSDK.PropID_AvailableShots;
        public const uint LensStatus = EDSDK.PropID_LensStatus;
        public const uint DepthOfField = 0x0000041B;
        public const uint EvfOutputDevice = EDSDK.PropID_Evf_OutputDevice;
        /// <summary>
        /// Has the same value as EvfOutputDevice, so the two names cannot both be case labels in
        /// one switch.
        /// </summary>
        public const uint Evf_OutputDevice = EDSDK.PropID_Evf_OutputDevice;
        public const uint EvfMode = EDSDK.PropID_Evf_Mode;
        public const uint DepthOfFieldPreview = EDSDK.PropID_Evf_DepthOfFieldPreview;
        public const uint EvfAFMode = EDSDK.PropID_Evf_AFMode;
        public const uint Record = EDSDK.PropID_Record;
        /// <summary>
        /// A command ID, not a property ID. It shares the uint type, so the compiler won't keep the
        /// two apart.
        /// </summary>
        public const uint EvfDriveLens = EDSDK.CameraCommand_DriveLensEvf;
        public const uint CustomWhiteBalance = 0x01000201;
        public const uint UserSetPictureStyle = 0x01000203;
        public const uint LevelInfo = 0x01000014;
        /// <summary>No camera property: raised by CameraModel.notifyShutDown when the camera goes away.</summary>
        public const uint DisconnectCamera = 0xFFFFFFFF;
    }
}
