using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// The camera's settings and state under their own names, as last read from the camera
    /// (see getProperty), and the few operations that go with them.
    /// </summary>
    public partial class CameraModel
    {
        #region Reading cached values

        protected uint uintProperty(uint propertyID, int param = 0)
        {
            object value = getProperty(propertyID, param);
            return value is uint ? (uint)value : value is int ? (uint)(int)value : 0;
        }

        protected int intProperty(uint propertyID, int param = 0)
        {
            object value = getProperty(propertyID, param);
            return value is int ? (int)value : value is uint ? (int)(uint)value : 0;
        }

        protected string stringProperty(uint propertyID)
        {
            return getProperty(propertyID, 0) as string ?? string.Empty;
        }

        /// <summary>
        /// A value read as bytes (or already as the structure), as the structure T.
        /// </summary>
        protected T structProperty<T>(uint propertyID, int param) where T : struct
        {
            object value = getProperty(propertyID, param);
            if (value is T)
            {
                return (T)value;
            }
            byte[] bytes = value as byte[];
            if (bytes == null || bytes.Length < Marshal.SizeOf(typeof(T)))
            {
                return new T();
            }
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>
        /// A user set (custom white balance of one slot), from its bytes.
        /// </summary>
        protected EDSDK.EdsUsersetData usersetProperty(uint propertyID, int param)
        {
            byte[] bytes = getProperty(propertyID, param) as byte[];
            if (bytes == null || bytes.Length < 40)
            {
                return new EDSDK.EdsUsersetData { szCaption = string.Empty, Data = new byte[0] };
            }
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return EDSDK.MarshalPtrToUsersetData(handle.AddrOfPinnedObject());
            }
            finally
            {
                handle.Free();
            }
        }

        #endregion

        #region Settings

        public uint ModelID { get { return uintProperty(ModelIDPropertyID); } }
        public string FirmVersion { get { return stringProperty(EDSDK.PropID_FirmwareVersion); } }

        /// <summary>
        /// The firmware version as a number: "1.2.3" gives 123.
        /// </summary>
        public int FirmVersionNum
        {
            get
            {
                string digits = string.Empty;
                foreach (char c in FirmVersion)
                {
                    if (char.IsDigit(c))
                    {
                        digits += c;
                    }
                }
                int number;
                return int.TryParse(digits, out number) ? number : 0;
            }
        }

        public string OwnerName { get { return stringProperty(EDSDK.PropID_OwnerName); } }
        public string Artist { get { return stringProperty(EDSDK.PropID_Artist); } }
        public string Copyright { get { return stringProperty(EDSDK.PropID_Copyright); } }
        public EDSDK.EdsTime DateTime { get { return structProperty<EDSDK.EdsTime>(EDSDK.PropID_DateTime, 0); } }
        public string CurrentStorage { get { return stringProperty(PropertyID.CurrentStorage); } }

        /// <summary>
        /// The folder layout of the camera's hard disk (property 0x20): the one in use at
        /// parameter 0, the ones to choose from at parameters 1, 2, ...
        /// </summary>
        public string HDDirectoryStructure { get { return stringProperty(0x20); } }
        public List<string> HDDirectoryStructureList
        {
            get
            {
                List<string> list = new List<string>();
                for (int param = 1; getProperty(0x20, param) is string; param++)
                {
                    list.Add((string)getProperty(0x20, param));
                }
                return list;
            }
        }

        public uint SaveTo
        {
            get { return uintProperty(EDSDK.PropID_SaveTo); }
            set { storeProperty(EDSDK.PropID_SaveTo, 0, value); }
        }

        public uint ImageQuality
        {
            get { return uintProperty(EDSDK.PropID_ImageQuality); }
            set { storeProperty(EDSDK.PropID_ImageQuality, 0, value); }
        }

        public uint AEMode { get { return uintProperty(EDSDK.PropID_AEMode); } }
        public uint DriveMode { get { return uintProperty(EDSDK.PropID_DriveMode); } }
        public uint AFMode { get { return uintProperty(EDSDK.PropID_AFMode); } }
        public uint Tv { get { return uintProperty(EDSDK.PropID_Tv); } }
        public uint ExposureCompensation { get { return uintProperty(EDSDK.PropID_ExposureCompensation); } }
        public uint AvailableShots { get { return uintProperty(EDSDK.PropID_AvailableShots); } }
        public uint LensStatus { get { return uintProperty(EDSDK.PropID_LensStatus); } }
        public uint BracketMode { get { return uintProperty(0x0000040B); } }
        public int WB { get { return intProperty(EDSDK.PropID_WhiteBalance); } }
        public uint PictureStyle { get { return uintProperty(EDSDK.PropID_PictureStyle); } }
        public uint BuiltinStroboMode { get { return uintProperty(0x01000434); } }
        /// <summary>
        /// Nonzero while the camera's flash is firing; its mode is not changed then.
        /// </summary>
        public uint StroboFiring { get { return uintProperty(0x01000517); } }
        /// <summary>
        /// The flash setting block, under the property the strobe controller of this model reads.
        /// </summary>
        public byte[] StroboSetting
        {
            get
            {
                StroboController controller = new StroboFactory().CreateStroboController(ModelID);
                return getProperty(controller != null ? controller.StroboSettingID : EDSDK.ExtendedPropID.StroboSetting, 0) as byte[];
            }
        }
        public byte[] StroboWirelessSetting { get { return getProperty(EDSDK.ExtendedPropID.StroboWirelessSetting, 0) as byte[]; } }
        public int[] MyMenu { get { return getProperty(0x0000000E, 0) as int[] ?? new int[0]; } }

        /// <summary>
        /// The style each user set is based on.
        /// </summary>
        public uint PictureStyleUser1 { get { return uintProperty(EDSDK.PropID_PictureStyle, (int)EDSDK.PictureStyle_User1); } }
        public uint PictureStyleUser2 { get { return uintProperty(EDSDK.PropID_PictureStyle, (int)EDSDK.PictureStyle_User2); } }
        public uint PictureStyleUser3 { get { return uintProperty(EDSDK.PropID_PictureStyle, (int)EDSDK.PictureStyle_User3); } }

        /// <summary>
        /// For a user set that holds a style from the computer (PC1 to PC3), the style that one
        /// is based on.
        /// </summary>
        public uint PictureStyleUserParam1 { get { return uintProperty(PropertyID.UserSetPictureStyle, (int)EDSDK.PictureStyle_User1); } }
        public uint PictureStyleUserParam2 { get { return uintProperty(PropertyID.UserSetPictureStyle, (int)EDSDK.PictureStyle_User2); } }
        public uint PictureStyleUserParam3 { get { return uintProperty(PropertyID.UserSetPictureStyle, (int)EDSDK.PictureStyle_User3); } }

        public EDSDK.EdsPictureStyleDesc PictureStyleStandardDesc { get { return pictureStyleDesc(EDSDK.PictureStyle_Standard); } }
        public EDSDK.EdsPictureStyleDesc PictureStylePortraitDesc { get { return pictureStyleDesc(EDSDK.PictureStyle_Portrait); } }
        public EDSDK.EdsPictureStyleDesc PictureStyleLandscapeDesc { get { return pictureStyleDesc(EDSDK.PictureStyle_Landscape); } }
        public EDSDK.EdsPictureStyleDesc PictureStyleNeutralDesc { get { return pictureStyleDesc(EDSDK.PictureStyle_Neutral); } }
        public EDSDK.EdsPictureStyleDesc PictureStyleFaithfulDesc { get { return pictureStyleDesc(EDSDK.PictureStyle_Faithful); } }
        public EDSDK.EdsPictureStyleDesc PictureStyleMonochroDesc { get { return pictureStyleDesc(EDSDK.PictureStyle_Monochrome); } }
        public EDSDK.EdsPictureStyleDesc PictureStyleAutoDesc { get { return pictureStyleDesc(EDSDK.PictureStyle_Auto); } }
        public EDSDK.EdsPictureStyleDesc PictureStyleUser1Desc { get { return pictureStyleDesc(EDSDK.PictureStyle_User1); } }
        public EDSDK.EdsPictureStyleDesc PictureStyleUser2Desc { get { return pictureStyleDesc(EDSDK.PictureStyle_User2); } }
        public EDSDK.EdsPictureStyleDesc PictureStyleUser3Desc { get { return pictureStyleDesc(EDSDK.PictureStyle_User3); } }

        private EDSDK.EdsPictureStyleDesc pictureStyleDesc(uint style)
        {
            return structProperty<EDSDK.EdsPictureStyleDesc>(EDSDK.PropID_PictureStyleDesc, (int)style);
        }

        /// <summary>
        /// The custom white balances kept under the white balance values 10, 11, 12, 20 and 21,
        /// and the manual one under 6.
        /// </summary>
        public EDSDK.EdsUsersetData PcWbData1 { get { return usersetProperty(PropertyID.CustomWhiteBalance, 10); } }
        public EDSDK.EdsUsersetData PcWbData2 { get { return usersetProperty(PropertyID.CustomWhiteBalance, 11); } }
        public EDSDK.EdsUsersetData PcWbData3 { get { return usersetProperty(PropertyID.CustomWhiteBalance, 12); } }
        public EDSDK.EdsUsersetData PcWbData4 { get { return usersetProperty(PropertyID.CustomWhiteBalance, 20); } }
        public EDSDK.EdsUsersetData PcWbData5 { get { return usersetProperty(PropertyID.CustomWhiteBalance, 21); } }
        public EDSDK.EdsUsersetData ManualWbData1 { get { return usersetProperty(PropertyID.CustomWhiteBalance, 6); } }

        public EDSDK.EdsPropertyDesc ImageQualityDesc { get { return GetPropertyDesc(EDSDK.PropID_ImageQuality); } }
        public EDSDK.EdsPropertyDesc WhiteBalanceDesc { get { return GetPropertyDesc(EDSDK.PropID_WhiteBalance); } }
        public EDSDK.EdsPropertyDesc ColorTemperatureDesc { get { return GetPropertyDesc(EDSDK.PropID_ColorTemperature); } }
        public EDSDK.EdsPropertyDesc DriveModeDesc { get { return GetPropertyDesc(EDSDK.PropID_DriveMode); } }
        public EDSDK.EdsPropertyDesc ExposureCompensationDesc { get { return GetPropertyDesc(EDSDK.PropID_ExposureCompensation); } }
        public EDSDK.EdsPropertyDesc evfAfModeDesc { get { return GetPropertyDesc(EDSDK.PropID_Evf_AFMode); } }

        #endregion

        #region Live view and movie

        public uint EvfOutputDevice
        {
            get { return uintProperty(EDSDK.PropID_Evf_OutputDevice); }
            set { storeProperty(EDSDK.PropID_Evf_OutputDevice, 0, value); }
        }

        public uint EvfMode
        {
            get { return uintProperty(EDSDK.PropID_Evf_Mode); }
            set { storeProperty(EDSDK.PropID_Evf_Mode, 0, value); }
        }

        public int EvfWhiteBalance { get { return intProperty(EDSDK.PropID_Evf_WhiteBalance); } }
        public uint EvfColorTemperature { get { return uintProperty(EDSDK.PropID_Evf_ColorTemperature); } }
        public uint EvfDepthOfFieldPreview
        {
            get { return uintProperty(EDSDK.PropID_Evf_DepthOfFieldPreview); }
            set { storeProperty(EDSDK.PropID_Evf_DepthOfFieldPreview, 0, value); }
        }
        public uint EvfAFMode { get { return uintProperty(EDSDK.PropID_Evf_AFMode); } }
        public uint EvfViewType { get { return uintProperty(EDSDK.PropID_Evf_ViewType); } }
        public uint EvfSharpness { get { return uintProperty(0x01000115); } }
        public uint EvfMovieSize { get { return uintProperty(0x01000512); } }
        public uint EvfMirrorDownStatus { get { return uintProperty(0x01000514); } }
        public uint AEModeMovie { get { return uintProperty(EDSDK.PropID_Evf_AEModeSelect_Movie); } }
        public uint Record { get { return uintProperty(EDSDK.PropID_Record); } }
        public uint TempStatus { get { return uintProperty(0x01000415); } }
        public uint MirrorUpStetus { get { return uintProperty(0x01000421); } }
        public uint MovieSwStatus { get { return uintProperty(0x01000422); } }
        public uint MovieParam { get { return uintProperty(0x01000423); } }
        /// <summary>
        /// True while the camera is in its movie shooting mode with live view on the computer: its
        /// own screen then shows its movie warning, and the computer's settings wait.
        /// </summary>
        public bool IsMovieWarningOnTFT
        {
            get { return IsSupportMovie && AEMode == EDSDK.AEMode_Movie && (EvfOutputDevice & EDSDK.EvfOutputDevice_PC) != 0; }
        }

        /// <summary>
        /// The state of a wireless file transmitter on the camera (0: none).
        /// </summary>
        public uint WFTStatus { get { return uintProperty(0x01000021); } }
        public EDSDK.EdsFocusInfo QuickAfFocusInfo { get { return structProperty<EDSDK.EdsFocusInfo>(PropertyID.FocusInfo, 0); } }

        /// <summary>
        /// The white balance and colour temperature live view had before a screen changed them;
        /// -1 and 0 when none was kept.
        /// </summary>
        public int PreviousEvfWhiteBalance { get; set; } = -1;
        public uint PreviousEvfColorTemperature { get; set; }

        #endregion

        #region State

        private uint jobStatus;
        private List<EDSDK.EdsVolumeInfo> volumeInfo = new List<EDSDK.EdsVolumeInfo>();
        private string saveFolder = string.Empty;

        /// <summary>
        /// What the camera is busy with (0: nothing), from its job status events.
        /// </summary>
        public uint JobStatus
        {
            get { return jobStatus; }
            set { jobStatus = value; }
        }

        /// <summary>
        /// The camera's cards, as the last GetVolumeInfoCommand read them.
        /// </summary>
        public List<EDSDK.EdsVolumeInfo> VolumeInfo
        {
            get { return volumeInfo; }
            set { volumeInfo = value; }
        }

        /// <summary>
        /// The card whose label begins the path, as "CF:\DCIM\..." begins with card "CF".
        /// </summary>
        public EDSDK.EdsVolumeInfo GetVolumeInfo(string path)
        {
            foreach (EDSDK.EdsVolumeInfo info in volumeInfo)
            {
                string label = (info.szVolumeLabel ?? string.Empty).TrimEnd(':');
                if (label.Length > 0 && path != null
                    && path.StartsWith(label, StringComparison.OrdinalIgnoreCase)
                    && (path.Length == label.Length || path[label.Length] == ':' || path[label.Length] == '\\'))
                {
                    return info;
                }
            }
            return new EDSDK.EdsVolumeInfo();
        }

        /// <summary>
        /// True when a card is in the camera.
        /// </summary>
        public bool IsMediaInCamera
        {
            get { return volumeInfo.Exists(v => v.StorageType != EDSDK.EdsStorageType.Non); }
        }

        /// <summary>
        /// The folder on this computer that pictures are saved to.
        /// </summary>
        public string SaveFolder
        {
            get { return saveFolder; }
            set { saveFolder = value ?? string.Empty; }
        }

        /// <summary>
        /// True when the shooting mode is one of the basic zone (automatic) modes.
        /// </summary>
        public bool ImageMode
        {
            get
            {
                uint mode = AEMode;
                return (mode >= 9 && mode <= 15) || mode == 19;
            }
        }

        /// <summary>
        /// True when the shooting mode is bulb.
        /// </summary>
        public bool IsBulbMode
        {
            get { return AEMode == 4; }
        }

        /// <summary>
        /// True while the strobe is being set up; shots wait until it is done.
        /// </summary>
        public bool IsStroboBusy { get; set; }

        /// <summary>
        /// True from the capture window's closing until it is closed.
        /// </summary>
        public bool CaptrueClosing { get; set; }

        /// <summary>
        /// Set when the camera offers a photo studio mode; the models allow the aspect ratio then.
        /// </summary>
        public uint PhotoStudioMode { get; set; }

        public Status Status
        {
            get
            {
                Status status = Status.None;
                if (IsBulb)
                {
                    status |= Status.Bulb;
                }
                if (IsMirrorUp)
                {
                    status |= Status.MirrorUp;
                }
                return status;
            }
        }

        #endregion

        #region Operations

        private readonly StorageCapacityController capacity = new StorageCapacityController();

        /// <summary>
        /// Tells the camera how much room the save folder has left after size bytes were saved
        /// there, so it counts the shots it can still hand over.
        /// </summary>
        public uint UpdateCapacity(uint size, bool forceReset)
        {
            capacity.Downloaded(saveFolder, size, forceReset);
            if (!capacity.IsSend)
            {
                return EDSDK.EDS_ERR_OK;
            }
            return EDSDK.EdsSetCapacity(camera, capacity.Capacity);
        }

        /// <summary>
        /// A run of downloads keeps the camera's controls locked from its first to its last file.
        /// </summary>
        public uint StartDownloadSequence()
        {
            return UILock();
        }

        public uint EndDownloadSequence()
        {
            return UIUnLock(false);
        }

        public uint EnterDirectTranferMode()
        {
            return EDSDK.EdsSendStatusCommand(camera, EDSDK.CameraState_EnterDirectTransfer, 0);
        }

        public uint ExitDirectTranferMode()
        {
            return EDSDK.EdsSendStatusCommand(camera, EDSDK.CameraState_ExitDirectTransfer, 0);
        }

        public uint ResetMirrorLockUpState()
        {
            return EDSDK.EdsSendCommand(camera, CameraCommand_ResetMirrorLockUpState, 0);
        }

        public uint MovieSelectSwON()
        {
            return EDSDK.EdsSendCommand(camera, CameraCommand_MovieSelectSwON, 0);
        }

        public uint MovieSelectSwOFF()
        {
            return EDSDK.EdsSendCommand(camera, CameraCommand_MovieSelectSwOFF, 0);
        }

        public uint PopUpBuiltInlFlash()
        {
            return EDSDK.EdsSendCommand(camera, CameraCommand_PopupBuiltInFlash, 0);
        }

        #endregion
    }
}
