using System;
using Microsoft.Win32;
using System.Windows.Forms;

using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// Controller class of Strobo
    /// </summary>
    public partial class StroboController
    {
        /// <summary>
        /// Handler for phase changes; subscribers receive the new phase, never the previous one.
        /// </summary>
        public delegate void StroboCtrlPhaseEventHandler(object sender, StroboCtrlPhaseEventArgs e);

        /// <summary>
        /// Event to request UI unlock
        /// </summary>
        public class StroboCtrlPhaseEventArgs : EventArgs
        {
            private StroboController.Phase settingPhase;

            /// <summary>
            /// Carries the phase the controller has just entered, taken at the moment of the
            /// change.
            /// </summary>
            public StroboCtrlPhaseEventArgs(StroboController.Phase p)
            {
                settingPhase = p;
            }

            public StroboController.Phase SettingPhase
            {
                get { return settingPhase; }
            }
        }

        //Strobo Error
        public const uint STROBO_ERR_MASK = 0x00040000;
        /// <summary>
        /// Every strobo error other than OK carries the 0x00040000 mask bit, so a caller can tell
        /// these codes apart from SDK codes by testing that bit.
        /// </summary>
        public const uint STROBO_ERR_OK = 0x00000000;
        public const uint STROBO_ERR_NOT_CONNECTED = (STROBO_ERR_MASK | 0x0001);
        public const uint STROBO_ERR_CONNECT_EXTERNAL_FLASH = (STROBO_ERR_MASK | 0x0002);
        public const uint STROBO_ERR_ACTIVATE_ERR = (STROBO_ERR_MASK | 0x0003);
        /// <summary>
        /// Set when a lock request is refused or when a download or upload is asked for while this
        /// instance already holds the UI lock.
        /// </summary>
        public const uint STROBO_ERR_DEVICE_BUSY = (STROBO_ERR_MASK | 0x0101);

        /// <summary>
        /// object of the operated camera
        /// </summary>
        protected CameraController cameraController = null;

        /// <summary>
        /// Strobo phase
        /// </summary>
        public enum Phase
        {
            /// <summary>
            /// NONE is the only idle phase; IsBusy and IsStroboBusy treat every other value as
            /// busy.
            /// </summary>
            NONE = 0,               // Normal
            UILOCK = 1,             // Accepted start (Received PropertyChangedEventArgs.UILocked)
            UIUNLOCK = 2,           // Accepted end (including NG)
            /// <summary>
            /// Mask values mark the family of a phase: for example STROBO_SET is 0x00010002, so
            /// masking with STROBO_MASK gives 0x00010000 and identifies it as an external-flash
            /// phase, while WIRELESS_SET masks to 0x00020000.
            /// </summary>
            STROBO_MASK = 0x00010000,
            STROBO_ENTER = (STROBO_MASK | 0x0001),    // external strobo setting mode 
            STROBO_SET = (STROBO_MASK | 0x0002),
            STROBO_EXIT = (STROBO_MASK | 0x0003),
            WIRELESS_MASK = 0x00020000,
            WIRELESS_ENTER = (WIRELESS_MASK | 0x0001),  // internal flash-based strobo setting mode
            WIRELESS_SET = (WIRELESS_MASK | 0x0002),
            WIRELESS_EXIT = (WIRELESS_MASK | 0x0003)
        };

        /// <summary>
        /// Current Phase
        /// </summary>
        protected Phase currentStroboSettingPhase = Phase.NONE;
        /// <summary>
        /// All phase changes should go through this property rather than the field, otherwise the
        /// phase event and the camera's busy flag fall out of step.
        /// </summary>
        protected Phase CurrentStroboSettingPhase
        {
            get { return currentStroboSettingPhase; }
            set
            {
                Phase lastPhase = currentStroboSettingPhase;
                currentStroboSettingPhase = value;
                // The event fires only on an actual change of phase, so assigning the same phase
                // twice raises nothing; a subscriber must not rely on one event per assignment.
                if((StroboSettingPhase != null) && (lastPhase != value))
                {
                    StroboSettingPhase(this,
                        new StroboCtrlPhaseEventArgs(value));
                }
                // IsStroboBusy is refreshed on every assignment, even when the phase did not
                // change, so the camera model always mirrors whether this controller is idle. This
                // dereferences cameraController, so no phase may be set before setCameraController
                // has attached a camera.
                cameraController.CameraModel.IsStroboBusy =
                    !(currentStroboSettingPhase == Phase.NONE);
            }
        }
        /// <summary>
        /// Next Phase
        /// </summary>
        protected Phase nextStroboSettingPhase = Phase.NONE;

        /// <summary>
        /// whether the UI is locked by the own class instance
        /// </summary>
        protected bool bUILock = false;

        /// <summary>
        /// wireless setting update in progress
        /// </summary>
        protected bool bWirelessUpdate = false;

        /// <summary>
        /// current strobo target in setting processes
        /// </summary>
        protected EdsCFParse.EdsStroboTragetFlash initialTargetFlash =
                                    EdsCFParse.EdsStroboTragetFlash.STROBO_TARGET_EXTERNAL;

        /// <summary>
        /// the target priority (strobo fundamental parameters)
        /// </summary>
        protected UInt32 stroboParamCurrentPriority = 0;

        /// <summary>
        /// the target priority (strobo wireless parameters)
        /// </summary>
        protected UInt32 wirelessParamCurrentPriority = 0;

        //PropertyEvent

        public virtual event PropertyChangedEventHandler StroboPropertyChanged;

        /// <summary>
        /// Raised whenever a property description has been refreshed from parsed camera data.
        /// </summary>
        public virtual event PropertyDescChangedEventHandler StroboPropertyDescChanged;

        public virtual event StroboCtrlPhaseEventHandler StroboSettingPhase;

        /// <summary>
        /// the camera property that carries the flash setting block
        /// </summary>
        public virtual UInt32 StroboSettingID
        {
            get { return (UInt32)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_RESERVED; }
        }

        /// <summary>
        /// get the ID of the owner camera
        /// </summary>
        public virtual UInt32 OwnerCameraID
        {
            // UInt32.MaxValue stands for "no camera attached", so it must never be taken for a
            // real model ID.
            get
            {
                if(cameraController != null)
                {
                    return cameraController.CameraModel.ModelID;
                }
                else
                {
                    return UInt32.MaxValue;
                }
            }
        }

        /// <summary>
        /// whether the property UploadStroboSetting() will perform an actual action
        /// </summary>
        protected bool bNeedUploadStroboSetting = false;

        /// <summary>
        /// whether the property UploadStroboWirelessSetting() will perform an actual action
        /// </summary>
        protected bool bNeedUploadStroboWirelessSetting = false;

        /// <summary>
        /// Strobo Error Status for whole processes
        /// </summary>
        protected uint stroboLastError = 0;

        /// <summary>
        /// The status of the strobo's setting
        /// </summary>
        protected EdsCFParse.EdsStroboSettingStatus stroboSettingStatus =
            EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_NG;
        /// <summary>
        /// Both statuses start as NG until real data has been read from the camera.
        /// </summary>
        protected EdsCFParse.EdsStroboSettingStatus stroboWirelessSettingStatus =
            EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_NG;

        /// <summary>
        /// Strobo Access
        /// </summary>
        public virtual uint StroboLastError
        {
            get { return stroboLastError; }
            set { stroboLastError = value; }
        }

        /// <summary>
        /// [EOS Original] current flashing state
        /// </summary>
        protected byte stroboFiring = 0; // PropID_StroboFiring
        /// <summary>
        /// Each byte property below holds the raw value as stored in the setting data; no range
        /// checking is done here, so the matching Desc decides which values the camera accepts.
        /// </summary>
        public virtual byte StroboFiring
        {
            get { return stroboFiring; }
            set { stroboFiring = value; }
        }

        public virtual EDSDK.EdsPropertyDesc StroboFiringDesc
        {
            get { return stroboFiringDesc; }
            set { stroboFiringDesc = value; }
        }

        /// <summary>
        /// Each description starts empty; SaveToFile writes a value only when its description has
        /// at least one element, so a property the camera never described is left out of the file.
        /// </summary>
        protected EDSDK.EdsPropertyDesc stroboFiringDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current flash mode
        /// </summary>
        protected byte flashMode = 0; // PropID_FlashMode
        public virtual byte FlashMode
        {
            get { return flashMode; }
            set { flashMode = value; }
        }
        public virtual EDSDK.EdsPropertyDesc FlashModeDesc
        {
            get { return flashModeDesc; }
            set { flashModeDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc flashModeDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current ETTL2
        /// </summary>
        protected byte ettl2 = 0; // PropID_ETTL2
        public virtual byte ETTL2
        {
            get { return ettl2; }
            set { ettl2 = value; }
        }
        public virtual EDSDK.EdsPropertyDesc ETTL2Desc
        {
            get { return ettl2Desc; }
            set { ettl2Desc = value; }
        }

        protected EDSDK.EdsPropertyDesc ettl2Desc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current flash exposure bracketing
        /// </summary>
        protected byte feb = 0; // PropID_FEB
        public virtual byte FEB
        {
            get { return feb; }
            set { feb = value; }
        }
        public virtual EDSDK.EdsPropertyDesc FEBDesc
        {
            get { return febDesc; }
            set { febDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc febDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current flash compensation
        /// </summary>
        protected byte flashComp = 0; // PropID_FlashComp
        public virtual byte FlashComp
        {
            get { return flashComp; }
            set { flashComp = value; }
        }
        public virtual EDSDK.EdsPropertyDesc FlashCompDesc
        {
            get { return flashCompDesc; }
            set { flashCompDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc flashCompDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current synchro timing
        /// </summary>
        protected byte syncroTiming = 0; // PropID_SyncroTiming
        public virtual byte SyncroTiming
        {
            get { return syncroTiming; }
            set { syncroTiming = value; }
        }
        public virtual EDSDK.EdsPropertyDesc SyncroTimingDesc
        {
            get { return syncroTimingDesc; }
            set { syncroTimingDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc syncroTimingDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current zoom value
        /// </summary>
        protected byte zoomValue = 0; // PropID_ZoomValue
        public virtual byte ZoomValue
        {
            get { return zoomValue; }
            set { zoomValue = value; }
        }
        public virtual EDSDK.EdsPropertyDesc ZoomValueDesc
        {
            get { return zoomValueDesc; }
            set { zoomValueDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc zoomValueDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current flash output level
        /// </summary>
        protected byte flashOutput = 0; // PropID_FlashOutput
        public virtual byte FlashOutput
        {
            get { return flashOutput; }
            set { flashOutput = value; }
        }
        public virtual EDSDK.EdsPropertyDesc FlashOutputDesc
        {
            get { return flashOutputDesc; }
            set { flashOutputDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc flashOutputDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current flash count
        /// </summary>
        protected byte flashCount = 0; // PropID_FlashCount
        public virtual byte FlashCount
        {
            get { return flashCount; }
            set { flashCount = value; }
        }
        public virtual EDSDK.EdsPropertyDesc FlashCountDesc
        {
            get { return flashCountDesc; }
            set { flashCountDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc flashCountDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current flash frequency
        /// </summary>
        protected byte flashFrequency = 0; // PropID_FlashFrequency
        public virtual byte FlashFrequency
        {
            get { return flashFrequency; }
            set { flashFrequency = value; }
        }
        public virtual EDSDK.EdsPropertyDesc FlashFrequencyDesc
        {
            get { return flashFrequencyDesc; }
            set { flashFrequencyDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc flashFrequencyDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current wireless function
        /// </summary>
        protected byte wirelessFunc = 0; // PropID_WirelessFunc
        public virtual byte WirelessFunc
        {
            get { return wirelessFunc; }
            set { wirelessFunc = value; }
        }
        public virtual EDSDK.EdsPropertyDesc WirelessFuncDesc
        {
            get { return wirelessFuncDesc; }
            set { wirelessFuncDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc wirelessFuncDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current master firing setting
        /// </summary>
        protected byte masterFiring = 0; // PropID_MasterFiring
        public virtual byte MasterFiring
        {
            get { return masterFiring; }
            set { masterFiring = value; }
        }
        public virtual EDSDK.EdsPropertyDesc MasterFiringDesc
        {
            get { return masterFiringDesc; }
            set { masterFiringDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc masterFiringDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current utilized group
        /// </summary>
        protected byte channel = 0; // PropID_Channel
        public virtual byte Channel
        {
            get { return channel; }
            set { channel = value; }
        }
        public virtual EDSDK.EdsPropertyDesc ChannelDesc
        {
            get { return channelDesc; }
            set { channelDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc channelDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current firing group
        /// </summary>
        protected byte firingGroup = 0; // PropID_FiringGroup
        public virtual byte FiringGroup
        {
            get { return firingGroup; }
            set { firingGroup = value; }
        }
        public virtual EDSDK.EdsPropertyDesc FiringGroupDesc
        {
            get { return firingGroupDesc; }
            set { firingGroupDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc firingGroupDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] current AB group rate
        /// </summary>
        protected byte abRate = 0; // PropID_ABRate
        public virtual byte ABRate
        {
            get { return abRate; }
            set { abRate = value; }
        }
        public virtual EDSDK.EdsPropertyDesc ABRateDesc
        {
            get { return abRateDesc; }
            set { abRateDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc abRateDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] GroupC flash compensation
        /// </summary>
        protected byte groupCFlashComp = 0; // PropID_GroupCFlashComp
        public virtual byte GroupCFlashComp
        {
            get { return groupCFlashComp; }
            set { groupCFlashComp = value; }
        }
        public virtual EDSDK.EdsPropertyDesc GroupCFlashCompDesc
        {
            get { return groupCFlashCompDesc; }
            set { groupCFlashCompDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc groupCFlashCompDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] GroupA flash output level
        /// </summary>
        protected byte groupAOutput = 0; // PropID_GroupAOutput
        public virtual byte GroupAOutput
        {
            get { return groupAOutput; }
            set { groupAOutput = value; }
        }
        public virtual EDSDK.EdsPropertyDesc GroupAOutputDesc
        {
            get { return groupAOutputDesc; }
            set { groupAOutputDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc groupAOutputDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] GroupB flash output level
        /// </summary>
        protected byte groupBOutput = 0; // PropID_GroupBOutput
        public virtual byte GroupBOutput
        {
            get { return groupBOutput; }
            set { groupBOutput = value; }
        }
        public virtual EDSDK.EdsPropertyDesc GroupBOutputDesc
        {
            get { return groupBOutputDesc; }
            set { groupBOutputDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc groupBOutputDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] GroupC flash output level
        /// </summary>
        protected byte groupCOutput = 0; // PropID_GroupCOutput
        public virtual byte GroupCOutput
        {
            get { return groupCOutput; }
            set { groupCOutput = value; }
        }
        public virtual EDSDK.EdsPropertyDesc GroupCOutputDesc
        {
            get { return groupCOutputDesc; }
            set { groupCOutputDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc groupCOutputDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] AB group flash compensation
        /// </summary>
        protected byte abFlashComp = 0; // PropID_ABFlashComp
        public virtual byte ABFlashComp
        {
            get { return abFlashComp; }
            set { abFlashComp = value; }
        }
        public virtual EDSDK.EdsPropertyDesc ABFlashCompDesc
        {
            get { return abFlashCompDesc; }
            set { abFlashCompDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc abFlashCompDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] built-in flash flash compensation
        /// </summary>
        protected byte builtinFlashComp = 0; // PropID_BuiltinFlashComp
        public virtual byte BuiltinFlashComp
        {
            get { return builtinFlashComp; }
            set { builtinFlashComp = value; }
        }
        public virtual EDSDK.EdsPropertyDesc BuiltinFlashCompDesc
        {
            get { return builtinFlashCompDesc; }
            set { builtinFlashCompDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc builtinFlashCompDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] external flash flash compensation
        /// </summary>
        protected byte externalFlashComp = 0; // PropID_ExternalFlashComp
        public virtual byte ExternalFlashComp
        {
            get { return externalFlashComp; }
            set { externalFlashComp = value; }
        }
        public virtual EDSDK.EdsPropertyDesc ExternalFlashCompDesc
        {
            get { return externalFlashCompDesc; }
            set { externalFlashCompDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc externalFlashCompDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] internal & external flash output ratio
        /// </summary>
        protected byte builtInExternalOutputRatio = 0; // PropID_BuiltInExternalOutputRatio
        public virtual byte BuiltInExternalOutputRatio
        {
            get { return builtInExternalOutputRatio; }
            set { builtInExternalOutputRatio = value; }
        }
        public virtual EDSDK.EdsPropertyDesc BuiltInExternalOutputRatioDesc
        {
            get { return builtInExternalOutputRatioDesc; }
            set { builtInExternalOutputRatioDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc builtInExternalOutputRatioDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] external flash flash output level
        /// </summary>
        protected byte externalOutput = 0; // PropID_ExternalOutput
        public virtual byte ExternalOutput
        {
            get { return externalOutput; }
            set { externalOutput = value; }
        }
        public virtual EDSDK.EdsPropertyDesc ExternalOutputDesc
        {
            get { return externalOutputDesc; }
            set { externalOutputDesc = value; }
        }

        protected EDSDK.EdsPropertyDesc externalOutputDesc = new EDSDK.EdsPropertyDesc();

        /// <summary>
        /// [EOS Original] target flash (not intended to use)
        /// </summary>
        protected EdsCFParse.EdsStroboTragetFlash targetFlash;
        /// <summary>
        /// Read by InitOperationParameter to seed initialTargetFlash; ActivateStroboSetting forces
        /// it to the external flash.
        /// </summary>
        public virtual EdsCFParse.EdsStroboTragetFlash TargetFlash
        {
            get { return targetFlash; }
            set { targetFlash = value; }
        }

        protected string settingTitle = null;
        /// <summary>
        /// Null means no title; SaveToFile writes the title only when it is not null, and
        /// LoadFromFile reads it only when one is already set.
        /// </summary>
        public virtual string SettingTitle
        {
            get { return settingTitle; }
            set { settingTitle = value; }
        }

        /// <summary>
        /// the states that the property SetProperty()/GetProperty() intended to fail and return
        /// </summary>
        protected enum OPERATION
        {
            /// <summary>
            /// OP_NONE marks that no operation is pending; UILockCallback uses the other values to
            /// pick which setting mode to enter once the lock is granted.
            /// </summary>
            OP_NONE = 0,
            OP_SET,
            OP_GET,
            OP_ACTIVATE,
            OP_W_SET,
            OP_W_GET,
            OP_W_ACTIVATE,
            OP_LOAD_FROM_FILE
        }
        protected OPERATION operation = OPERATION.OP_NONE;

        /// <summary>
        /// The operation under way, as its number (0: none).
        /// </summary>
        public int Operation
        {
            get { return (int)operation; }
        }

        /// <summary>
        /// Raw setting blocks last received from the camera, kept whole so they can be parsed again
        /// later.
        /// </summary>
        protected byte[] lastStroboSetting = null;
        protected byte[] lastWirelessSetting = null;

        /// <summary>
        /// Refreshed from the external-control field each time a new strobo setting block arrives;
        /// it stays zero if the block cannot be parsed.
        /// </summary>
        protected byte bValidWirelessFunction = 0;

        /// <summary>
        /// whether this instance performs any strobo-associated operations
        /// </summary>
        public bool IsBusy
        {
            // Busy from the moment a lock is requested until the unlock is confirmed, including
            // during the UIUNLOCK phase.
            get { return (CurrentStroboSettingPhase != Phase.NONE); }
        }
    }

}
