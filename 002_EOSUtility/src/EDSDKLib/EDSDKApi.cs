/*
 * Gathers the constants, structs and P/Invoke declarations used with EDSDK.dll, with a managed
 * layer on top of them. Fixed-size property reads go through GetStruct, which sizes a native
 * buffer from the marshalled size of the type. Variable-size reads ask EdsGetPropertySize first
 * and copy raw bytes; the string and int[] reads are built on that byte read. Writes pass any
 * value through ToBytes to the byte[] import of EdsSetPropertyData. User set data has its own byte
 * layout, which CnvUsersetData writes and MarshalPtrToUsersetData reads. CameraPath walks parent
 * references upward to build a folder path.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EDSDKLib
{
	/// <summary>
	/// Static binding of the camera SDK's native library (EDSDK.dll): the constants, types and
	/// entry points that the program uses, with managed overloads for typed property reads.
	/// Every function returns an error code; EDS_ERR_OK is success.
	/// </summary>
	public class EDSDK
	{
		/// <summary>
		/// Every DllImport in the class names this library, and it is first loaded when one of them
		/// is called, so a missing library shows up as DllNotFoundException at that call.
		/// </summary>
		private const string DLL = "EDSDK.dll";

		#region Error codes
		/// <summary>
		/// The wrappers in this class hand the native code back unchanged. The one exception is
		/// EdsSetPropertyData(object), which returns EDS_ERR_INVALID_PARAMETER by itself when the
		/// value cannot be turned into bytes.
		/// </summary>
		public const uint EDS_ERR_OK = 0x00000000;
		public const uint EDS_ERR_UNIMPLEMENTED = 0x00000001;
		public const uint EDS_ERR_INTERNAL_ERROR = 0x00000002;
		public const uint EDS_ERR_NOT_SUPPORTED = 0x00000007;
		public const uint EDS_ERR_OPERATION_CANCELLED = 0x00000005;
		public const uint EDS_ERR_FILE_IO_ERROR = 0x00000020;
		public const uint EDS_ERR_FILE_NOT_FOUND = 0x00000022;
		public const uint EDS_ERR_FILE_OPEN_ERROR = 0x00000023;
		public const uint EDS_ERR_INVALID_PARAMETER = 0x00000060;
		public const uint EDS_ERR_INVALID_HANDLE = 0x00000061;
		public const uint EDS_ERR_PROPERTIES_UNAVAILABLE = 0x00000050;
		public const uint EDS_ERR_DEVICE_NOT_FOUND = 0x00000080;
		public const uint EDS_ERR_DEVICE_BUSY = 0x00000081;
		public const uint EDS_ERR_COMM_DISCONNECTED = 0x000000C1;
		public const uint EDS_ERR_SESSION_NOT_OPEN = 0x00002003;
		public const uint EDS_ERR_OBJECT_NOTREADY = 0x0000A102;
		public const uint EDS_ERR_TAKE_PICTURE_AF_NG = 0x00008D01;
		public const uint EDS_ERR_TAKE_PICTURE_RESERVED = 0x00008D02;
		public const uint EDS_ERR_TAKE_PICTURE_MIRROR_UP_NG = 0x00008D03;
		public const uint EDS_ERR_TAKE_PICTURE_SENSOR_CLEANING_NG = 0x00008D04;
		public const uint EDS_ERR_TAKE_PICTURE_SILENCE_NG = 0x00008D05;
		public const uint EDS_ERR_TAKE_PICTURE_NO_CARD_NG = 0x00008D06;
		public const uint EDS_ERR_TAKE_PICTURE_CARD_NG = 0x00008D07;
		public const uint EDS_ERR_TAKE_PICTURE_CARD_PROTECT_NG = 0x00008D08;
		public const uint EDS_ERR_TAKE_PICTURE_MOVIE_CROP_NG = 0x00008D09;
		public const uint EDS_ERR_TAKE_PICTURE_STROBO_CHARGE_NG = 0x00008D0A;

		/// <summary>
		/// These hold aliases of the codes above. Because EDS_ERR derives from EdsErrorID, OK and
		/// DEVICE_BUSY can also be reached through the name EDS_ERR.
		/// </summary>
		public class EdsErrorID
		{
			public const uint OK = EDS_ERR_OK;
			public const uint DEVICE_BUSY = EDS_ERR_DEVICE_BUSY;
		}

		public class EDS_ERR : EdsErrorID
		{
			public const uint UNIMPLEMENTED = EDS_ERR_UNIMPLEMENTED;
		}
		#endregion

		#region Property IDs
		/// <summary>
		/// These IDs go in the inPropertyID argument of the property functions below.
		/// </summary>
		public const uint PropID_Unknown = 0x0000FFFF;
		public const uint PropID_ProductName = 0x00000002;
		public const uint PropID_OwnerName = 0x00000004;
		public const uint PropID_DateTime = 0x00000006;
		public const uint PropID_FirmwareVersion = 0x00000007;
		public const uint PropID_BatteryLevel = 0x0000000A;
		public const uint PropID_CFn = 0x00000009;
		public const uint PropID_SaveTo = 0x0000000B;
		public const uint PropID_ImageQuality = 0x00000100;
		public const uint PropID_JpegQuality = 0x00000101;
		public const uint PropID_WhiteBalance = 0x00000106;
		public const uint PropID_ColorTemperature = 0x00000107;
		public const uint PropID_WhiteBalanceShift = 0x00000108;
		public const uint PropID_ColorSpace = 0x0000010D;
		public const uint PropID_PictureStyle = 0x00000114;
		public const uint PropID_PictureStyleDesc = 0x00000115;
		public const uint PropID_AEMode = 0x00000400;
		public const uint PropID_DriveMode = 0x00000401;
		public const uint PropID_ISOSpeed = 0x00000402;
		public const uint PropID_MeteringMode = 0x00000403;
		public const uint PropID_AFMode = 0x00000404;
		public const uint PropID_Av = 0x00000405;
		public const uint PropID_Tv = 0x00000406;
		public const uint PropID_ExposureCompensation = 0x00000407;
		public const uint PropID_AvailableShots = 0x0000040A;
		public const uint PropID_LensStatus = 0x00000416;
		public const uint PropID_Artist = 0x00000418;
		public const uint PropID_Copyright = 0x00000419;
		public const uint PropID_Evf_OutputDevice = 0x00000500;
		public const uint PropID_Evf_Mode = 0x00000501;
		public const uint PropID_Evf_WhiteBalance = 0x00000502;
		public const uint PropID_Evf_ColorTemperature = 0x00000503;
		public const uint PropID_Evf_DepthOfFieldPreview = 0x00000504;
		public const uint PropID_Evf_Zoom = 0x00000507;
		public const uint PropID_Evf_ZoomPosition = 0x00000508;
		public const uint PropID_Evf_Histogram = 0x0000050A;
		public const uint PropID_Evf_ImagePosition = 0x0000050B;
		public const uint PropID_Evf_HistogramStatus = 0x0000050C;
		public const uint PropID_Evf_AFMode = 0x0000050E;
		public const uint PropID_Evf_CoordinateSystem = 0x00000540;
		public const uint PropID_Evf_ZoomRect = 0x00000541;
		public const uint PropID_FocusInfo = 0x01000111;
		public const uint PropID_Record = 0x01000510;
		public const uint PropID_Evf_VisibleMovieParam = 0x01000511;
		public const uint PropID_Evf_ViewType = 0x01000513;
		public const uint PropID_Evf_AEModeSelect_Movie = 0x01000514;
		public const uint PropID_Evf_ContinuousAFMode = 0x01000516;

		/// <summary>The same property IDs, for callers that name them as members.</summary>
		public enum PropID : uint
		{
			/// <summary>
			/// Each member has the same value as its constant, but as an enum member it needs a
			/// cast to uint before it can be passed as inPropertyID.
			/// </summary>
			AEMode = PropID_AEMode,
			ColorTemperature = PropID_ColorTemperature,
			Evf_ColorTemperature = PropID_Evf_ColorTemperature,
			Evf_Mode = PropID_Evf_Mode,
			Evf_OutputDevice = PropID_Evf_OutputDevice,
			Evf_WhiteBalance = PropID_Evf_WhiteBalance,
			Record = PropID_Record,
		}

		/// <summary>
		/// Holds one ID that has no constant in the list above.
		/// </summary>
		public enum PropID_K252 : uint
		{
			Evf_MovieSelect = 0x01000512,
		}

		/// <summary>
		/// Strobe property IDs. They are the custom-file parser's (EdsCFParse.dll) IDs: the camera
		/// carries the strobe setting as one block that the parser decodes.
		/// </summary>
		public class PropertyID
		{
			/// <summary>
			/// Each name takes the parser's own ID, so an ID read out of the strobe block can be
			/// compared with these members directly.
			/// </summary>
			public const uint StroboStatus = EdsCFParse.PropID_StroboSettingStatus;
			public const uint FlashMode = EdsCFParse.PropID_STRB_FlashMode;
			public const uint Strobo_ZoomPosition = EdsCFParse.PropID_STRB_ZoomValue;
			public const uint Strobo_AEBExposureCompensation = EdsCFParse.PropID_STRB_FEBValue;
			public const uint Strobo_ExposureCompensation = EdsCFParse.PropID_STRB_FlashCompensation;
			public const uint SyncroTiming = EdsCFParse.PropID_STRB_SyncroTiming;
			public const uint Strobo_TTL2Setting = EdsCFParse.PropID_STRB_ETTL2FlashExposureMode;
			public const uint FlashOutput = EdsCFParse.PropID_STRB_FlashOutput;
			public const uint FlashCount = EdsCFParse.PropID_STRB_FlashCount;
			public const uint FlashFrequency = EdsCFParse.PropID_STRB_FlashFrequency;
			public const uint StroboFiring = EdsCFParse.PropID_STRB_ExtStroboFiring;
			public const uint WirelessFunc = EdsCFParse.PropID_STRB_WirelessFunction;
			public const uint MasterFiring = EdsCFParse.PropID_STRB_MasterFiring;
			public const uint GroupSetting = EdsCFParse.PropID_STRB_GroupSetting;
			public const uint ChannelSetting = EdsCFParse.PropID_STRB_ChannelSetting;
			public const uint AbRatio = EdsCFParse.PropID_STRB_FiringRatio;
			public const uint FourGroupFEC = EdsCFParse.PropID_STRB_FlashCompensationGroupC;
			public const uint GroupAOutput = EdsCFParse.PropID_STRB_FlashOutputGroupA;
			public const uint GroupBOutput = EdsCFParse.PropID_STRB_FlashOutputGroupB;
			public const uint GroupCOutput = EdsCFParse.PropID_STRB_FlashOutputGroupC;
		}

		/// <summary>
		/// The nested class inherits the internal one, so StroboSetting and the other IDs resolve
		/// through EDSDK.ExtendedPropID.
		/// </summary>
		public class ExtendedPropID : Internal.ExtendedPropID
		{
		}
		#endregion

		#region Commands and property values
		/// <summary>
		/// Event IDs for the Eds*EventHandler registration functions below; the _All value heads
		/// each group of 0x100, 0x200 and 0x300.
		/// </summary>
		public const uint PropertyEvent_All = 0x00000100;
		public const uint PropertyEvent_PropertyChanged = 0x00000101;
		public const uint PropertyEvent_PropertyDescChanged = 0x00000102;

		public const uint ObjectEvent_All = 0x00000200;
		public const uint ObjectEvent_VolumeInfoChanged = 0x00000201;
		public const uint ObjectEvent_VolumeUpdateItems = 0x00000202;
		public const uint ObjectEvent_FolderUpdateItems = 0x00000203;
		public const uint ObjectEvent_DirItemCreated = 0x00000204;
		public const uint ObjectEvent_DirItemRemoved = 0x00000205;
		public const uint ObjectEvent_DirItemInfoChanged = 0x00000206;
		public const uint ObjectEvent_DirItemContentChanged = 0x00000207;
		public const uint ObjectEvent_DirItemRequestTransfer = 0x00000208;
		public const uint ObjectEvent_DirItemRequestTransferDT = 0x00000209;
		public const uint ObjectEvent_VolumeAdded = 0x0000020C;
		public const uint ObjectEvent_VolumeRemoved = 0x0000020D;

		public const uint StateEvent_All = 0x00000300;
		public const uint StateEvent_Shutdown = 0x00000301;
		public const uint StateEvent_JobStatusChanged = 0x00000302;
		public const uint StateEvent_WillSoonShutDown = 0x00000303;
		public const uint StateEvent_CaptureError = 0x00000305;
		public const uint StateEvent_AfResult = 0x00000309;
		public const uint StateEvent_BulbExposureTime = 0x00000310;

		/// <summary>
		/// Commands go in the inCommand argument of EdsSendCommand; the CameraState values below go
		/// in the inCameraState argument of EdsSendStatusCommand.
		/// </summary>
		public const uint CameraCommand_TakePicture = 0x00000000;
		public const uint CameraCommand_ExtendShutDownTimer = 0x00000001;
		public const uint CameraCommand_BulbStart = 0x00000002;
		public const uint CameraCommand_BulbEnd = 0x00000003;
		public const uint CameraCommand_PressShutterButton = 0x00000004;
		public const uint CameraCommand_DoEvfAf = 0x00000102;
		public const uint CameraCommand_DriveLensEvf = 0x00000103;
		public const uint CameraCommand_DoClickWBEvf = 0x00000104;

		public const uint CameraState_UILock = 0x00000000;
		public const uint CameraState_UIUnLock = 0x00000001;
		public const uint CameraState_EnterDirectTransfer = 0x00000002;
		public const uint CameraState_ExitDirectTransfer = 0x00000003;

		public const uint ShutterButton_OFF = 0x00000000;
		public const uint ShutterButton_Halfway = 0x00000001;
		public const uint ShutterButton_Completely = 0x00000003;

		/// <summary>
		/// EdsSaveTo below combines these two as bit flags.
		/// </summary>
		public const uint EdsSaveTo_Camera = 1;
		public const uint EdsSaveTo_Host = 2;

		public const uint AEMode_Program = 0;
		public const uint AEMode_Manual = 3;
		public const uint AEMode_Movie = 20;

		public const uint Evf_OutputDevice_TFT = 1;
		public const uint EvfOutputDevice_PC = 2;
		public const uint Evf_Mode_Disable = 0;
		public const uint Evf_Mode_StillsOnly = 1;
		public const uint Evf_Mode_StillAndMovie = 2;
		public const uint EvfViewType_Exposure_Simulation_Off = 0;
		public const uint EvfViewType_Exposure_Simulation_On = 1;
		public const uint RecordStart = 4;
		public const uint MovieSw_OFF = 0;
		public const uint MovieSw_ON = 1;

		public const uint PictureStyle_Standard = 0x81;
		public const uint PictureStyle_Portrait = 0x82;
		public const uint PictureStyle_Landscape = 0x83;
		public const uint PictureStyle_Neutral = 0x84;
		public const uint PictureStyle_Faithful = 0x85;
		public const uint PictureStyle_Monochrome = 0x86;
		public const uint PictureStyle_Auto = 0x87;
		public const uint PictureStyle_User1 = 0x21;
		public const uint PictureStyle_User2 = 0x22;
		public const uint PictureStyle_User3 = 0x23;
		public const uint PictureStyle_PC1 = 0x41;
		public const uint PictureStyle_PC2 = 0x42;
		public const uint PictureStyle_PC3 = 0x43;

		public enum AEMode : uint { Program = AEMode_Program, Manual = AEMode_Manual, HighSpeedShutter = 26, MovieAE = AEMode_Movie }
		/// <summary>
		/// Both is Camera | Host, which is 1 | 2 = 3.
		/// </summary>
		public enum EdsSaveTo : uint { Camera = EdsSaveTo_Camera, Host = EdsSaveTo_Host, Both = Camera | Host }
		public enum SaveTo : uint { Camera = EdsSaveTo_Camera, Host = EdsSaveTo_Host }
		public enum EvfMode : uint { Off = Evf_Mode_Disable, Still = Evf_Mode_StillsOnly, Movie = Evf_Mode_StillAndMovie }
		public enum EvfOutput : uint { Camera = Evf_OutputDevice_TFT, PC = EvfOutputDevice_PC }
		/// <summary>
		/// Movie takes the value of RecordStart, 4.
		/// </summary>
		public enum EvfRec : uint { Off = 0, Movie = RecordStart }
		public enum EvfMirrorDown : uint { EvfNotMirrorDown = 0, EvfWhenMirrorIsDown = 1 }
		public enum EvfJobStatus : uint { None = 0, BulbExposure = 1, RAWDevelopment = 2 }
		public enum MovieMode : uint { STILL_MODE = 0, MOVIE_MODE = 1 }
		public enum WarningType : uint { RECORDING = 0x81 }
		public enum Lens : uint { NONE = 0, EF_MOUNT = 1 }
		public enum EdsAFMode : uint { OneShot = 0, AIServo = 1, AIFocus = 2, MF = 3 }
		public enum EdsLvAFMode : uint { Quick = 0, Live = 1, LiveFace = 2, Continual = 3 }
		public enum EdsDriveMode : uint { Single = 0, Continuous = 1, ContinuousHighSpeed = 4, ContinuousLowSpeed = 5, ContinuousSilent = 0x13 }
		public enum EdsDriveModeEX : uint { SelfTimer = 0x10, SelfTimer2 = 0x11, TimerCustom = 0x07 }
		/// <summary>
		/// Unlike the other value enums, this one is based on int; WhiteBalance.Temperature below
		/// reuses its value 9.
		/// </summary>
		public enum EdsWhiteBalance : int { Manual = 6, Temperature = 9, PC1 = 10, PC2 = 11, PC3 = 12, PC4 = 20, PC5 = 21 }
		public enum WhiteBalance : int { Temperature = EdsWhiteBalance.Temperature }
		public enum EdsSwitch : uint { Off = 0, On = 1 }
		public enum EdsValid : uint { Invalid = 0, Valid = 1 }

		/// <summary>Byte sizes of property data, by type.</summary>
		public enum DataType : int { UInt32 = sizeof(uint) }
		#endregion

		#region Types
		/// <summary>
		/// The type reported by EdsGetPropertySize; the byte[] read below uses only the size and
		/// ignores the type.
		/// </summary>
		public enum EdsDataType : uint
		{
			Unknown = 0, Bool = 1, String = 2, Int8 = 3, UInt8 = 6, Int16 = 4, UInt16 = 7, Int32 = 8, UInt32 = 9,
			Int64 = 10, UInt64 = 11, Float = 12, Double = 13, ByteBlock = 14, Rational = 20, Point = 21, Rect = 22,
			Time = 23, Int32_Array = 44, UInt32_Array = 45, FocusInfo = 101, PictureStyleDesc = 102,
		}

		/// <summary>
		/// Members without a value count on from the one before, so OpenExisting is 2 and
		/// TruncateExsisting is 4.
		/// </summary>
		public enum EdsFileCreateDisposition : uint { CreateNew = 0, CreateAlways, OpenExisting, OpenAlways, TruncateExsisting }
		/// <summary>
		/// Error is the all-ones 32-bit value, outside the 0 to 2 range of the access modes.
		/// </summary>
		public enum EdsAccess : uint { Read = 0, Write, ReadWrite, Error = 0xFFFFFFFF }
		public enum EdsSeekOrigin : uint { Cur = 0, Begin, End }
		public enum EdsFileAttribute : uint { Normal = 0, ReadOnly = 1, Hidden = 2, System = 4, Archive = 0x20 }
		public enum EdsStorageType : uint { Non = 0, CF = 1, SD = 2, HD = 4, HDD = HD }
		public enum EdsObjectFormat : uint { Unknown = 0, Jpeg = 0x3801, CR2 = 0xB103, Music = 0xB401 }
		public enum EdsProgressOption : uint { NoReport = 0, Done, Periodically }
		public enum EdsImageSource : uint { FullView = 0, Thumbnail, Preview, RAWThumbnail, RAWFullView }
		public enum EdsTargetImageType : uint { Unknown = 0, Jpeg = 1, TIFF = 7, TIFF16 = 8, RGB = 9, RGB16 = 10, DIB = 11, BGR = 12 }

		/// <summary>
		/// Sequential layout keeps the fields in the order written, which is the order the native
		/// side reads them.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct EdsPoint { public int x; public int y; }

		[StructLayout(LayoutKind.Sequential)]
		public struct EdsSize { public int width; public int height; }

		[StructLayout(LayoutKind.Sequential)]
		public struct EdsRect { public int x; public int y; public int width; public int height; }

		/// <summary>
		/// The numerator is signed and the denominator unsigned, so only the numerator carries a
		/// sign.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct EdsRational { public int Numerator; public uint Denominator; }

		[StructLayout(LayoutKind.Sequential)]
		public struct EdsTime
		{
			public int Year; public int Month; public int Day;
			public int Hour; public int Minute; public int Second; public int Milliseconds;
		}

		/// <summary>
		/// Ansi strings of a fixed 256 characters are laid out inline in the struct rather than
		/// passed as pointers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct EdsDeviceInfo
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string szPortName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string szDeviceDescription;
			public uint DeviceSubType;
			public uint reserved;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct EdsVolumeInfo
		{
			/// <summary>
			/// The enum fields marshal as their underlying uint.
			/// </summary>
			public EdsStorageType StorageType;
			public EdsAccess Access;
			public ulong MaxCapacity;
			public ulong FreeSpaceInBytes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string szVolumeLabel;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct EdsDirectoryItemInfo
		{
			public uint Size;
			/// <summary>
			/// An int flag, not a bool, so it keeps a 4-byte slot in the layout.
			/// </summary>
			public int isFolder;
			public uint GroupID;
			public uint Option;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string szFileName;
			public EdsObjectFormat format;
			public uint dateTime;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct EdsCapacity
		{
			public int NumberOfFreeClusters;
			public int BytesPerSector;
			public int Reset;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct EdsPropertyDesc
		{
			public int Form;
			public int Access;
			public int NumElements;
			/// <summary>
			/// Always 128 slots; NumElements tells how many of them hold values.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public int[] PropDesc;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct EdsPictureStyleDesc
		{
			public int contrast;
			public uint sharpness;
			public int saturation;
			public int colorTone;
			public uint filterEffect;
			public uint toningEffect;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct EdsFocusPoint
		{
			public uint valid;
			public uint selected;
			public uint justFocus;
			public EdsRect rect;
			public uint reserved;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct EdsFocusInfo
		{
			public EdsRect imageRect;
			public uint pointNumber;
			/// <summary>
			/// Always 128 points; pointNumber tells how many are in use.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public EdsFocusPoint[] focusPoint;
			public uint executeMode;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct EdsImageInfo
		{
			public uint Width;
			public uint Height;
			public uint NumOfComponents;
			public uint ComponentDepth;
			public EdsRect EffectiveRect;
			public uint reserved1;
			public uint reserved2;
		}

		/// <summary>
		/// A user white balance set: the valid flag, a caption and the coefficient data. On the
		/// native side the data follows the caption with DataSize bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct EdsUsersetData
		{
			public uint Valid;
			public uint DataSize;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string szCaption;
			/// <summary>
			/// The marshaller sees only one byte here, so the variable-length data is written and
			/// read by hand in CnvUsersetData and MarshalPtrToUsersetData, never through Marshal.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] Data;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct DS_MusicInfo_DataSet
		{
			public uint registFileNum;
			public uint maxFileSize;
		}
		#endregion

		#region Callbacks
		/// <summary>
		/// The native side keeps only a function pointer to a delegate passed to it, so the caller
		/// must hold a reference to the delegate for as long as the SDK may call it.
		/// </summary>
		public delegate uint EdsProgressCallback(int inPercent, IntPtr inContext, ref bool outCancel);
		public delegate uint EdsCameraAddedHandler(IntPtr inContext);
		public delegate uint EdsPropertyEventHandler(uint inEvent, uint inPropertyID, uint inParam, IntPtr inContext);
		public delegate uint EdsObjectEventHandler(uint inEvent, IntPtr inRef, IntPtr inContext);
		public delegate uint EdsStateEventHandler(uint inEvent, uint inParameter, IntPtr inContext);
		#endregion

		#region Functions
		[DllImport(DLL)] public static extern uint EdsInitializeSDK();
		[DllImport(DLL)] public static extern uint EdsTerminateSDK();
		[DllImport(DLL)] public static extern uint EdsRetain(IntPtr inRef);
		/// <summary>
		/// Used by CameraPath on each parent reference it obtains from EdsGetParent, once it has
		/// moved past it.
		/// </summary>
		[DllImport(DLL)] public static extern uint EdsRelease(IntPtr inRef);
		[DllImport(DLL)] public static extern uint EdsGetChildCount(IntPtr inRef, out int outCount);
		[DllImport(DLL)] public static extern uint EdsGetChildAtIndex(IntPtr inRef, int inIndex, out IntPtr outRef);
		[DllImport(DLL)] public static extern uint EdsGetParent(IntPtr inRef, out IntPtr outParentRef);
		[DllImport(DLL)] public static extern uint EdsGetPropertySize(IntPtr inRef, uint inPropertyID, int inParam, out EdsDataType outDataType, out int outSize);
		/// <summary>
		/// The raw entry that every managed read overload below ends up calling, with a buffer the
		/// overload has allocated.
		/// </summary>
		[DllImport(DLL)] public static extern uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, IntPtr outPropertyData);
		/// <summary>
		/// The byte[] and int[] imports share one entry point; each array is passed as a pointer to
		/// its first element.
		/// </summary>
		[DllImport(DLL)] public static extern uint EdsSetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, byte[] inPropertyData);
		[DllImport(DLL)] public static extern uint EdsSetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, int[] inPropertyData);
		/// <summary>
		/// A private IntPtr form of the same entry point, given its own name so it cannot clash
		/// with the public overloads.
		/// </summary>
		[DllImport(DLL, EntryPoint = "EdsSetPropertyData")] private static extern uint EdsSetPropertyPtr(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, IntPtr inPropertyData);
		[DllImport(DLL)] public static extern uint EdsGetPropertyDesc(IntPtr inRef, uint inPropertyID, out EdsPropertyDesc outPropertyDesc);
		[DllImport(DLL)] public static extern uint EdsGetCameraList(out IntPtr outCameraListRef);
		[DllImport(DLL)] public static extern uint EdsGetDeviceInfo(IntPtr inCameraRef, out EdsDeviceInfo outDeviceInfo);
		[DllImport(DLL)] public static extern uint EdsOpenSession(IntPtr inCameraRef);
		[DllImport(DLL)] public static extern uint EdsCloseSession(IntPtr inCameraRef);
		[DllImport(DLL)] public static extern uint EdsSendCommand(IntPtr inCameraRef, uint inCommand, int inParam);
		[DllImport(DLL)] public static extern uint EdsSendCommand(IntPtr inCameraRef, uint inCommand, IntPtr inParam);
		[DllImport(DLL)] public static extern uint EdsSendStatusCommand(IntPtr inCameraRef, uint inCameraState, int inParam);
		[DllImport(DLL)] public static extern uint EdsSetCapacity(IntPtr inCameraRef, EdsCapacity inCapacity);
		[DllImport(DLL)] public static extern uint EdsGetVolumeInfo(IntPtr inVolumeRef, out EdsVolumeInfo outVolumeInfo);
		[DllImport(DLL)] public static extern uint EdsFormatVolume(IntPtr inVolumeRef);
		[DllImport(DLL)] public static extern uint EdsGetDirectoryItemInfo(IntPtr inDirItemRef, out EdsDirectoryItemInfo outDirItemInfo);
		[DllImport(DLL)] public static extern uint EdsDeleteDirectoryItem(IntPtr inDirItemRef);
		[DllImport(DLL)] public static extern uint EdsDownload(IntPtr inDirItemRef, uint inReadSize, IntPtr outStream);
		[DllImport(DLL)] public static extern uint EdsDownloadCancel(IntPtr inDirItemRef);
		[DllImport(DLL)] public static extern uint EdsDownloadComplete(IntPtr inDirItemRef);
		[DllImport(DLL)] public static extern uint EdsDownloadThumbnail(IntPtr inDirItemRef, IntPtr outStream);
		[DllImport(DLL)] public static extern uint EdsGetAttribute(IntPtr inDirItemRef, out EdsFileAttribute outFileAttribute);
		[DllImport(DLL)] public static extern uint EdsSetAttribute(IntPtr inDirItemRef, EdsFileAttribute inFileAttribute);
		[DllImport(DLL)] public static extern uint EdsCreateFileStream(string inFileName, EdsFileCreateDisposition inCreateDisposition, EdsAccess inDesiredAccess, out IntPtr outStream);
		[DllImport(DLL)] public static extern uint EdsCreateFileStreamEx(IntPtr inFileName, EdsFileCreateDisposition inCreateDisposition, EdsAccess inDesiredAccess, out IntPtr outStream);
		[DllImport(DLL)] public static extern uint EdsCreateMemoryStream(uint inBufferSize, out IntPtr outStream);
		[DllImport(DLL)] public static extern uint EdsCreateMemoryStreamFromPointer(byte[] inUserBuffer, uint inBufferSize, out IntPtr outStream);
		[DllImport(DLL)] public static extern uint EdsCreateMemoryStreamFromPointer(IntPtr inUserBuffer, uint inBufferSize, out IntPtr outStream);
		[DllImport(DLL)] public static extern uint EdsGetPointer(IntPtr inStream, out IntPtr outPointer);
		/// <summary>
		/// The 64-bit imports stay private; EdsRead and EdsWrite below are the 32-bit forms that
		/// callers use.
		/// </summary>
		[DllImport(DLL, EntryPoint = "EdsRead")] private static extern uint EdsRead64(IntPtr inStreamRef, ulong inReadSize, byte[] outBuffer, out ulong outReadSize);
		[DllImport(DLL, EntryPoint = "EdsWrite")] private static extern uint EdsWrite64(IntPtr inStreamRef, ulong inWriteSize, byte[] inBuffer, out ulong outWrittenSize);
		[DllImport(DLL)] public static extern uint EdsSeek(IntPtr inStreamRef, int inSeekOffset, EdsSeekOrigin inSeekOrigin);
		[DllImport(DLL)] public static extern uint EdsGetPosition(IntPtr inStreamRef, out uint outPosition);
		[DllImport(DLL)] public static extern uint EdsGetLength(IntPtr inStreamRef, out uint outLength);
		[DllImport(DLL)] public static extern uint EdsCopyData(IntPtr inStreamRef, uint inWriteSize, IntPtr outStreamRef);
		[DllImport(DLL)] public static extern uint EdsSetProgressCallback(IntPtr inRef, EdsProgressCallback inProgressFunc, EdsProgressOption inProgressOption, IntPtr inContext);
		[DllImport(DLL)] public static extern uint EdsCreateImageRef(IntPtr inStreamRef, out IntPtr outImageRef);
		[DllImport(DLL)] public static extern uint EdsGetImageInfo(IntPtr inImageRef, EdsImageSource inImageSource, out EdsImageInfo outImageInfo);
		[DllImport(DLL)] public static extern uint EdsGetImage(IntPtr inImageRef, EdsImageSource inImageSource, EdsTargetImageType inImageType, EdsRect inSrcRect, EdsSize inDstSize, IntPtr outStreamRef);
		/// <summary>
		/// A bool parameter marshals by default as a 4-byte Win32 BOOL.
		/// </summary>
		[DllImport(DLL)] public static extern uint EdsCacheImage(IntPtr inImageRef, bool inUseCache);
		[DllImport(DLL)] public static extern uint EdsReflectImageProperty(IntPtr inImageRef);
		[DllImport(DLL)] public static extern uint EdsCreateEvfImageRef(IntPtr inStreamRef, out IntPtr outEvfImageRef);
		[DllImport(DLL)] public static extern uint EdsDownloadEvfImage(IntPtr inCameraRef, IntPtr inEvfImageRef);
		[DllImport(DLL)] public static extern uint EdsCreateCtgInfoRef(out IntPtr outCtgInfoRef);
		[DllImport(DLL)] public static extern uint EdsDownloadCtgInfo(IntPtr inDirItemRef, int inParam, IntPtr outCtgInfoRef);
		[DllImport(DLL)] public static extern uint EdsCreateDirectoryItemRef(IntPtr inCameraRef, uint inFormat, int inSize, int inParam, out IntPtr outDirItemRef);
		[DllImport(DLL)] public static extern uint EdsUpload(IntPtr inStreamRef, uint inWriteSize, IntPtr inDirItemRef, EdsProgressCallback inProgressFunc, IntPtr inContext);
		[DllImport(DLL)] public static extern uint EdsGetMusicInfo(IntPtr inCameraRef, int inSize, out DS_MusicInfo_DataSet outMusicInfo, out IntPtr outMusicDirRef);
		[DllImport(DLL)] public static extern uint EdsSetCameraAddedHandler(EdsCameraAddedHandler inCameraAddedHandler, IntPtr inContext);
		[DllImport(DLL)] public static extern uint EdsSetPropertyEventHandler(IntPtr inCameraRef, uint inEvent, EdsPropertyEventHandler inPropertyEventHandler, IntPtr inContext);
		[DllImport(DLL)] public static extern uint EdsSetObjectEventHandler(IntPtr inCameraRef, uint inEvent, EdsObjectEventHandler inObjectEventHandler, IntPtr inContext);
		[DllImport(DLL)] public static extern uint EdsSetCameraStateEventHandler(IntPtr inCameraRef, uint inEvent, EdsStateEventHandler inStateEventHandler, IntPtr inContext);
		[DllImport(DLL)] public static extern uint EdsGetEvent();

		/// <summary>Reads from a stream (the native side counts in 64 bits).</summary>
		public static uint EdsRead(IntPtr inStreamRef, uint inReadSize, byte[] outBuffer, out uint outReadSize)
		{
			ulong size;
			// inReadSize widens to ulong with no loss; the count read back is cut to its low 32
			// bits, which keeps it whole as long as it is no more than inReadSize.
			uint err = EdsRead64(inStreamRef, inReadSize, outBuffer, out size);
			outReadSize = (uint)size;
			return err;
		}

		/// <summary>Writes to a stream (the native side counts in 64 bits).</summary>
		public static uint EdsWrite(IntPtr inStreamRef, uint inWriteSize, byte[] inBuffer, out uint outWrittenSize)
		{
			ulong size;
			// The same narrowing as EdsRead, applied to the count of bytes written.
			uint err = EdsWrite64(inStreamRef, inWriteSize, inBuffer, out size);
			outWrittenSize = (uint)size;
			return err;
		}

		/// <summary>A download of the catalog info of one item, with no parameter.</summary>
		public static uint EdsDownloadCtgInfo(IntPtr inDirItemRef, IntPtr outCtgInfoRef)
		{
			// Passes 0 as the parameter of the three-argument form.
			return EdsDownloadCtgInfo(inDirItemRef, 0, outCtgInfoRef);
		}
		#endregion

		#region Managed property access
		/// <summary>
		/// Sets a property from any value. Arrays and strings go as they are; other values are
		/// marshalled into a native buffer first (Mono's AsAny cannot pass arrays).
		/// </summary>
		public static uint EdsSetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, object inPropertyData)
		{
			// Returns the error for a null value without making any native call.
			byte[] bytes = ToBytes(inPropertyData);
			if (bytes == null)
			{
				return EDS_ERR_INVALID_PARAMETER;
			}
			// inPropertySize is passed as given, not as bytes.Length. Example: the string "abc"
			// becomes 4 bytes, but the native side is told whatever size the caller passed.
			return EdsSetPropertyData(inRef, inPropertyID, inParam, inPropertySize, bytes);
		}

		/// <summary>The native bytes of a property value: arrays, strings (with their NUL), enums, primitives and structs.</summary>
		public static byte[] ToBytes(object data)
		{
			if (data == null)
			{
				return null;
			}
			if (data is byte[])
			{
				// The same array is returned, not a copy.
				return (byte[])data;
			}
			if (data is string)
			{
				// A string gets a NUL appended: "abc" becomes the 4 bytes 'a','b','c',0.
				return Encoding.UTF8.GetBytes((string)data + "\0");
			}
			if (data is EdsUsersetData)
			{
				// Tested before the generic struct path, because marshalling the struct would
				// carry only one byte of its data.
				return CnvUsersetData((EdsUsersetData)data);
			}
			if (data is Array)
			{
				Array array = (Array)data;
				// Buffer.ByteLength and BlockCopy accept arrays of primitive elements only; an
				// int[3] gives 12 bytes.
				byte[] arrayBytes = new byte[Buffer.ByteLength(array)];
				Buffer.BlockCopy(array, 0, arrayBytes, 0, arrayBytes.Length);
				return arrayBytes;
			}
			if (data is Enum)
			{
				// An enum becomes its underlying value, so EdsSaveTo.Both becomes the uint 3 and
				// then 4 bytes.
				data = Convert.ChangeType(data, Enum.GetUnderlyingType(data.GetType()));
			}
			if (data is bool)
			{
				// A bool becomes an int, so it takes the 4 bytes a 32-bit property expects.
				data = (bool)data ? 1 : 0;
			}
			// The size comes from the boxed value's marshalled type: a uint gives 4 and an EdsRect
			// gives 16.
			int size = Marshal.SizeOf(data);
			byte[] bytes = new byte[size];
			IntPtr ptr = Marshal.AllocHGlobal(size);
			try
			{
				// false is passed because the buffer is freshly allocated and holds nothing to
				// release.
				Marshal.StructureToPtr(data, ptr, false);
				Marshal.Copy(ptr, bytes, 0, size);
			}
			finally
			{
				// Freed even when StructureToPtr throws.
				Marshal.FreeHGlobal(ptr);
			}
			return bytes;
		}

		private static uint GetStruct<T>(IntPtr inRef, uint inPropertyID, int inParam, out T outPropertyData)
		{
			// The buffer and the size handed to the native read both come from the marshalled size
			// of T; for example an EdsTime of seven ints gives 28.
			int size = Marshal.SizeOf(typeof(T));
			IntPtr ptr = Marshal.AllocHGlobal(size);
			uint err = EdsGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
			// On failure the out value is T's default, all zero, rather than whatever the buffer
			// holds.
			outPropertyData = (err == EDS_ERR_OK) ? (T)Marshal.PtrToStructure(ptr, typeof(T)) : default(T);
			Marshal.FreeHGlobal(ptr);
			return err;
		}

		/// <summary>
		/// The overload is picked by the type of the out argument, and each one reads exactly that
		/// type's marshalled size.
		/// </summary>
		public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out uint outPropertyData)
		{
			return GetStruct(inRef, inPropertyID, inParam, out outPropertyData);
		}

		public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out int outPropertyData)
		{
			return GetStruct(inRef, inPropertyID, inParam, out outPropertyData);
		}

		public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsTime outPropertyData)
		{
			return GetStruct(inRef, inPropertyID, inParam, out outPropertyData);
		}

		public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsPoint outPropertyData)
		{
			return GetStruct(inRef, inPropertyID, inParam, out outPropertyData);
		}

		public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsRect outPropertyData)
		{
			return GetStruct(inRef, inPropertyID, inParam, out outPropertyData);
		}

		public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsFocusInfo outPropertyData)
		{
			return GetStruct(inRef, inPropertyID, inParam, out outPropertyData);
		}

		/// <summary>Reads a string property (NUL-terminated, UTF-8 on the native side).</summary>
		public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out string outPropertyData)
		{
			byte[] bytes;
			// Reads the raw bytes first, so the string takes whatever size the camera reports.
			uint err = EdsGetPropertyData(inRef, inPropertyID, inParam, out bytes);
			// Set before the error check, so a failed read gives an empty string and never null.
			outPropertyData = string.Empty;
			if (err == EDS_ERR_OK)
			{
				// Cut at the first NUL: the bytes 'E','O','S',0,0 give "EOS"; with no NUL at all
				// the whole buffer is decoded.
				int length = Array.IndexOf(bytes, (byte)0);
				outPropertyData = Encoding.UTF8.GetString(bytes, 0, length < 0 ? bytes.Length : length);
			}
			return err;
		}

		/// <summary>Reads a property of any size as its bytes.</summary>
		public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out byte[] outPropertyData)
		{
			EdsDataType type;
			int size;
			// Set first, so a failure or a zero size leaves an empty array and never null.
			outPropertyData = new byte[0];
			uint err = EdsGetPropertySize(inRef, inPropertyID, inParam, out type, out size);
			// A zero size returns the size call's result with an empty array, without a second
			// native call.
			if (err == EDS_ERR_OK && size > 0)
			{
				IntPtr ptr = Marshal.AllocHGlobal(size);
				err = EdsGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
				if (err == EDS_ERR_OK)
				{
					outPropertyData = new byte[size];
					Marshal.Copy(ptr, outPropertyData, 0, size);
				}
				Marshal.FreeHGlobal(ptr);
			}
			return err;
		}

		/// <summary>Reads an array property of 32-bit values.</summary>
		public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out int[] outPropertyData)
		{
			byte[] bytes;
			uint err = EdsGetPropertyData(inRef, inPropertyID, inParam, out bytes);
			// Only whole ints are kept: 10 bytes give 2 ints and the last 2 bytes are dropped.
			// After a failed read the byte array is empty, so the result is too.
			outPropertyData = new int[bytes.Length / sizeof(int)];
			Buffer.BlockCopy(bytes, 0, outPropertyData, 0, outPropertyData.Length * sizeof(int));
			return err;
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Reads user set data from a native buffer: the valid flag, the data size, the caption
		/// and then DataSize bytes of data.
		/// </summary>
		public static EdsUsersetData MarshalPtrToUsersetData(IntPtr ptr)
		{
			EdsUsersetData data = new EdsUsersetData();
			// The layout is Valid at offset 0, DataSize at 4, a 32-byte caption at 8 and the data
			// from 40.
			data.Valid = (uint)Marshal.ReadInt32(ptr, 0);
			data.DataSize = (uint)Marshal.ReadInt32(ptr, 4);
			byte[] caption = new byte[CaptionLength];
			Marshal.Copy(ptr + 8, caption, 0, CaptionLength);
			int end = Array.IndexOf(caption, (byte)0);
			// The caption is cut at its first NUL, or all 32 bytes are kept when there is none.
			data.szCaption = Encoding.UTF8.GetString(caption, 0, end < 0 ? CaptionLength : end);
			data.Data = new byte[data.DataSize];
			// Copies DataSize bytes starting at offset 40, so the buffer must hold 40 + DataSize
			// bytes.
			Marshal.Copy(ptr + 8 + CaptionLength, data.Data, 0, data.Data.Length);
			return data;
		}

		/// <summary>The native form of user set data, as MarshalPtrToUsersetData reads it.</summary>
		public static byte[] CnvUsersetData(EdsUsersetData data)
		{
			// A null Data field is written as no data at all.
			byte[] payload = data.Data ?? new byte[0];
			// The total is 40 + the data length: 16 bytes of data give a 56-byte block.
			byte[] bytes = new byte[8 + CaptionLength + payload.Length];
			BitConverter.GetBytes(data.Valid).CopyTo(bytes, 0);
			// DataSize is written from the actual data length, not from the struct's DataSize
			// field.
			BitConverter.GetBytes((uint)payload.Length).CopyTo(bytes, 4);
			byte[] caption = Encoding.UTF8.GetBytes(data.szCaption ?? string.Empty);
			// At most 31 caption bytes are copied, so byte 39 stays 0 and ends the caption for
			// MarshalPtrToUsersetData; a longer caption is cut.
			Array.Copy(caption, 0, bytes, 8, Math.Min(caption.Length, CaptionLength - 1));
			payload.CopyTo(bytes, 8 + CaptionLength);
			return bytes;
		}

		/// <summary>The manual white balance data of a user set, in the native form.</summary>
		public static byte[] ConvertMWB(EdsUsersetData data)
		{
			// Produces the same bytes as CnvUsersetData.
			return CnvUsersetData(data);
		}

		/// <summary>
		/// Matches the SizeConst of szCaption, and sets the offset of the data at 8 + 32 = 40.
		/// </summary>
		private const int CaptionLength = 32;

		/// <summary>A caption takes printable ASCII characters only.</summary>
		public static bool IsEffectiveOfCaption(char c)
		{
			// Accepts space (0x20) through '~' (0x7E).
			return c >= 0x20 && c <= 0x7E;
		}

		/// <summary>
		/// True when an image quality value names two images per shot (RAW and JPEG): both its
		/// upper and lower halves hold a compression other than 0xF (none).
		/// </summary>
		public static bool checkJpegPlusRaw(uint imageQuality)
		{
			// Tests only bits 0 to 3 and bits 16 to 19: if either nibble is 0xF the result is
			// false, and it is true only when neither is.
			return (imageQuality & 0xF) != 0xF && ((imageQuality >> 16) & 0xF) != 0xF;
		}

		/// <summary>
		/// The path of the folder that holds a card item, volume first, as the directory tree writes
		/// it ("CF:\DCIM\100EOS"), or an empty string when the reference is no directory item.
		/// </summary>
		public static string CameraPath(IntPtr inDirItemRef)
		{
			EdsDirectoryItemInfo info;
			// A zero reference, or one that is not a directory item, returns at once without
			// walking anything.
			if (inDirItemRef == IntPtr.Zero || EdsGetDirectoryItemInfo(inDirItemRef, out info) != EDS_ERR_OK)
			{
				return string.Empty;
			}
			string path = null;
			IntPtr parent;
			IntPtr item = inDirItemRef;
			// Walks upward from the item. Its own name is not added; each parent's name is put in
			// front of the path. Example: an item in 100EOS under DCIM under a volume gives
			// "100EOS", then "DCIM\100EOS", then the volume's SourcePath followed by
			// "\DCIM\100EOS".
			while (EdsGetParent(item, out parent) == EDS_ERR_OK && parent != IntPtr.Zero)
			{
				EdsVolumeInfo volume;
				EdsDirectoryItemInfo folder;
				// Directory info is tried first; a volume fails that and is then read as a volume.
				if (EdsGetDirectoryItemInfo(parent, out folder) == EDS_ERR_OK)
				{
					path = path == null ? folder.szFileName : folder.szFileName + "\\" + path;
				}
				else if (EdsGetVolumeInfo(parent, out volume) == EDS_ERR_OK)
				{
					string label = new EOSUtility.VolumeItemInfo(EOSUtility.ObjectItemEvent.Non, parent, volume).SourcePath;
					path = path == null ? label : label + "\\" + path;
				}
				// Releases each reference that came from EdsGetParent once the walk has moved past
				// it, and never the caller's reference.
				if (item != inDirItemRef)
				{
					EdsRelease(item);
				}
				item = parent;
			}
			// Releases the last parent obtained, which is the top one, where EdsGetParent failed
			// or returned zero.
			if (item != inDirItemRef)
			{
				EdsRelease(item);
			}
			// An item with no parent leaves the path null, which is returned as an empty string.
			return path ?? string.Empty;
		}
		#endregion
	}
}

namespace EDSDKLib
{
	/// <summary>Live view zoom ratios (the Evf_Zoom property).</summary>
	public enum EdsEvf_Zoom : uint
	{
		Edsx1 = 1,
		Edsx5 = 5,
		Edsx10 = 10,
	}

	public class Constant
	{
		/// <summary>Bits of the camera's job status.</summary>
		public enum EdsStatusEvent : uint
		{
			/// <summary>
			/// A bit of the job status, tested by masking the status with it.
			/// </summary>
			JobStatus_FactoryTestUnderway = 0x00001000,
		}
	}
}

namespace EDSDKLib.Internal
{
	/// <summary>
	/// The strobe setting blocks (flash and wireless) that the camera and the custom-file parser
	/// (EdsCFParse.dll) exchange, and the parser's wireless availability flag.
	/// </summary>
	public class ExtendedPropID
	{
		/// <summary>
		/// Takes its values from the parser's setting-ID enum by cast, so they follow that enum;
		/// StroboWirelessSetting alone is given as a literal.
		/// </summary>
		public const uint StroboSetting = (uint)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_RESERVED;
		public const uint StroboWirelessSetting = 0x01000116;
		public const uint ValidWirelessFunc = (uint)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_EXTERNAL_CONTROL;
	}
}
