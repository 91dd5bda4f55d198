using System;
using System.Runtime.InteropServices;

namespace MELRITOR
{
    /// <summary>
    /// EDSDK API Function
    /// </summary>
    public class EDSDK : EDSDKOriginal
    {
        /// <summary>
        /// Number of bytes in EdsSecAppletInfo.appletID, which is fixed at this size for
        /// marshaling.
        /// </summary>
        public const int EDS_MAX_APPLET_COUNT = 8;
        /// <summary>
        /// Only this many leading bytes of an applet ID are meaningful, out of the
        /// EDS_MAX_APPLET_COUNT bytes marshaled.
        /// </summary>
        public const int EDS_VALID_AID_LENGTH = 6;
        /// <summary>
        /// Field widths below are fixed-size inline buffers in the native structs. The stored text
        /// must fit including its terminator, so the usable length is one less than the constant.
        /// </summary>
        public const int EDS_MAX_USER_NAME = 16;
        public const int EDS_MAX_USER_PW = 16;
        public const int EDS_MAX_DESCRIPTION = 16;
        /// <summary>
        /// Security error codes all fall in the 0xB000 range, grouped by area: 0xB0xx is applet and
        /// image crypto, 0xB1xx is card activation, 0xB2xx is users, backups and passwords, and
        /// 0xB3xx is reader or card support.
        /// </summary>
        public const int EDS_ERR_SELECT_APPLET = 0x0000B001;
        public const int EDS_ERR_APP_AUTHENTICATION = 0x0000B002;
        public const int EDS_ERR_NO_MACDATA = 0x0000B003;
        public const int EDS_ERR_MACDATA_INVALID = 0x0000B004;
        public const int EDS_ERR_MAC_VERIFY_NG = 0x0000B006;
        public const int EDS_ERR_NO_ENCCDATA = 0x0000B007;
        public const int EDS_ERR_ENCCDATA_INVALID = 0x0000B008;
        public const int EDS_ERR_INVALID_KEY = 0x0000B009;
        public const int EDS_ERR_DECRYPTO_NG = 0x0000B00A;
        public const int EDS_ERR_XMC_ALREADY_ACTIVATED = 0x0000B100;
        public const int EDS_ERR_XMC_NOT_ACTIVATED = 0x0000B101;
        public const int EDS_ERR_USER_LOGIN = 0x0000B200;
        public const int EDS_ERR_NO_AUTHORITY = 0x0000B201;
        public const int EDS_ERR_USER_CANNOT_BE_DELETED = 0x0000B202;
        public const int EDS_ERR_REGISTRATION_NUM_REACHED_MAX = 0x0000B203;
        public const int EDS_ERR_SAME_USER_ALREADY_EXISTS = 0x0000B204;
        public const int EDS_ERR_SAME_CAMERA_ALREADY_EXISTS = 0x0000B205;
        public const int EDS_ERR_INVALID_BACKUP_FILE = 0x0000B206;
        public const int EDS_ERR_INVALID_PASSWORD = 0x0000B207;
        public const int EDS_ERR_USER_ALREADY_LOGIN = 0x0000B208;
        public const int EDS_ERR_UNSUPPORTED_RW = 0x0000B300;
        public const int EDS_ERR_UNSUPPORTED_CARD = 0x0000B301;

        /// <summary>
        /// Property ID passed to EdsSecGetPropertyData to read the card's XMC ID.
        /// </summary>
        public const int kEdsPropID_XMCID = 0x00000001;  /*XMC ID */

        /// <summary>
        /// EdsSecAppletStatus
        /// </summary>
        public enum EdsSecAppletStatus : uint
        {
            kEdsSecAppletStatus_InitialState = 0x00000000,
            kEdsSecAppletStatus_IntAuthenticated = 0x00000001,
            kEdsSecAppletStatus_ExtAuthenticated = 0x00000002,
            kEdsSecAppletStatus_UserLogin = 0x00000003
        };
        /// <summary>
        /// EdsSecAppletType
        /// </summary>
        public enum EdsSecAppletType : uint
        {
            kEdsSecAppletType_Unknown = 0x00000000,
            kEdsSecAppletType_DVKVerification = 0x00000001,
            kEdsSecAppletType_OSKApplet = 0x00000002
        };

        /// <summary>
        /// EdsSecAppletInfo
        /// </summary>
        public struct EdsSecAppletInfo
        {
            public uint appletVersion;
            public EdsSecAppletType appletType;
            /// <summary>
            /// Inline byte array of EDS_MAX_APPLET_COUNT bytes. The marshaler always allocates
            /// exactly this many bytes, whatever the managed array holds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = EDS_MAX_APPLET_COUNT)]
            public byte[] appletID;
            public uint appletStatus;
        };
        /// <summary>
        /// EdsSecCameraInfo
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)] 
        public struct EdsSecCameraInfo
        {
            public uint modelID;
            public uint bodyID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = EDS_MAX_DESCRIPTION)]
            public String szDescription;
        };
        /// <summary>
        /// EdsSecCameraInfoW
        /// </summary>
        public struct EdsSecCameraInfoW      /*Only for internal use */
        {
            public uint modelID;
            public uint bodyID;
            public IntPtr szDescription;
        };
        /// <summary>
        /// EdsSecCardInfo
        /// </summary>
        public struct EdsSecCardInfo
        {
            public uint cardSerialNumber;
        };
        /// <summary>
        /// EdsSecDeviceInfo
        /// </summary>
        public struct EdsSecDeviceInfo
        {
            /// <summary>
            /// Inline buffer of 256 chars. Longer device names are truncated on marshaling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public String szDeviceName;
        };
        /// <summary>
        /// EdsSecObject
        /// </summary>
        public enum EdsSecObject
        {
            /// <summary>
            /// Negative values select pseudo-objects for the whole file or its footer rather than a
            /// single embedded object. The order of 0 to 8 must match the native numbering.
            /// </summary>
            kEdsSecObject_FileFooter = -2,
            kEdsSecObject_All = -1,
            kEdsSecObject_MacDataBody = 0,
            kEdsSecObject_MainImage = 1,
            kEdsSecObject_WholeProperty = 2,
            kEdsSecObject_Orientation = 3,
            kEdsSecObject_UserComment = 4,
            kEdsSecObject_CheckMark = 5,
            kEdsSecObject_DCFThumbnail = 6,
            kEdsSecObject_EmbeddedJPEG = 7,
            kEdsSecObject_RAWThumbnail = 8
        };
        /// <summary>
        /// EdsSecObjectIDError
        /// </summary>
        public struct EdsSecObjectIDError
        {
            public uint objectID;
            public uint error;
        };
        /// <summary>
        /// EdsSecUserAttributes
        /// </summary>
        public enum EdsSecUserAttributes : uint
        {
            kEdsSecSecUserAttr_Administrator = 1,
            kEdsSecSecUserAttr_User = 2
        };
        /// <summary>
        /// EdsSecUserInfo
        /// </summary>
        public struct EdsSecUserInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = EDS_MAX_USER_NAME)]
            public String userName;
            public uint userAttribute;
        };
        /// <summary>
        /// EdsSecVerifyResultDesc
        /// </summary>
        public struct EdsSecVerifyResultDesc
        {
            /// <summary>
            /// Only the first resultCount entries of result are filled. The array is always 128
            /// entries long to match the fixed native size.
            /// </summary>
            public uint resultCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public EdsSecObjectIDError[] result;
        };
        /// <summary>
        /// EdsSecXMCInfo
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct EdsSecXMCInfo
        {
            public uint XMCID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = EDS_MAX_DESCRIPTION)]
            public String szDescription;
        };
        /*==============================================================================
         *
         * EDSDK Public API       Security
         *
         *=============================================================================*/
        /// <summary>
        /// EdsSecInitialize
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecInitialize();

        /// <summary>
        /// EdsSecTerminate
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecTerminate();

        /// <summary>
        /// EdsSecTransmitAPDU
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecTransmitAPDU(IntPtr inDeviceRef, Byte[] inAPDU, uint inAPDUByteCount, Byte[] outRAPDU, out uint outRAPDUByteCount);

        /// <summary>
        /// EdsSecGetDeviceCount
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecGetDeviceCount(out uint outDeviceCount);

        /// <summary>
        /// EdsSecCreateDevice
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecCreateDevice(uint inDeviceIndex, out IntPtr outDeviceRef);

        /// <summary>
        /// EdsSecReleaseDevice
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecReleaseDevice(IntPtr inDeviceRef);

        /// <summary>
        /// EdsSecGetDeviceInfo
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecGetDeviceInfo(IntPtr inDeviceRef, out EdsSecDeviceInfo outDeviceInfo);

        /// <summary>
        /// EdsSecGetCardInfo
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecGetCardInfo(IntPtr inDeviceRef, out EdsSecCardInfo outCardInfo);

        /// <summary>
        /// EdsSecConnect
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecConnect(IntPtr inDeviceRef);

        /// <summary>
        /// EdsSecDisconnect
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecDisconnect(IntPtr inDeviceRef);

        /// <summary>
        /// EdsSecConnectionCheck
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecConnectionCheck(IntPtr inDeviceRef);

        /// <summary>
        /// EdsSecSelectApplet
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecSelectApplet(IntPtr inDeviceRef, EdsSecAppletType inAppletType);

        /// <summary>
        /// EdsSecAuthentication
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecAuthentication(IntPtr inDeviceRef, Byte[] inAuthKey, uint inKeyLength);

        /// <summary>
        /// EdsSecGetAppletInfo
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecGetAppletInfo(IntPtr inDeviceRef, out EdsSecAppletInfo outAppletInfo);

        /// <summary>
        /// EdsSecUserLogin
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll", CharSet = CharSet.Ansi)]
        public static extern uint EdsSecUserLogin(IntPtr inDeviceRef, String inUserName, 
                                                  String inPassWord,  out uint outAttribute);

        /// <summary>
        /// EdsSecUserLogout
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecUserLogout(IntPtr inDeviceRef);

        /// <summary>
        /// EdsSecGetRegisteredUserCount
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecGetRegisteredUserCount(IntPtr inDeviceRef, out uint outUserCount);

        /// <summary>
        /// EdsSecGetRegisteredUserInfo
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll", CharSet = CharSet.Ansi)]
        public static extern uint EdsSecGetRegisteredUserInfo(IntPtr inDeviceRef, uint inIndex, out EdsSecUserInfo outUserInfo);

        /// <summary>
        /// EdsSecChangeRegisteredUserPassWord
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll", CharSet = CharSet.Ansi)]
        public static extern uint EdsSecChangeRegisteredUserPassWord(IntPtr inDeviceRef, String inUserName,
                                                     String inOldPassWord, String inNewPassWord);

        /// <summary>
        /// EdsSecChangeRegisteredUserPassWordWithIndex
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll", CharSet = CharSet.Ansi)]
        public static extern uint EdsSecChangeRegisteredUserPassWordWithIndex(IntPtr inDeviceRef, uint inIndex, String inPassWord);

        /// <summary>
        /// EdsSecRegisterUser
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll", CharSet = CharSet.Ansi)]
        public static extern uint EdsSecRegisterUser(IntPtr inDeviceRef, EdsSecUserInfo inUserInfo, String inPassWord);

        /// <summary>
        /// EdsSecDeleteRegisteredUser
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecDeleteRegisteredUser(IntPtr inDeviceRef, uint inIndex);

        /// <summary>
        /// EdsSecGetRegisteredCameraCount
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecGetRegisteredCameraCount(IntPtr inDeviceRef, out uint outCameraCount);

        /// <summary>
        /// EdsSecGetRegisteredCameraInfo
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll", CharSet = CharSet.Ansi)]
        public static extern uint EdsSecGetRegisteredCameraInfo(IntPtr inDeviceRef, uint inIndex, out EdsSecCameraInfo outCameraInfo);

        /// <summary>
        /// EdsSecChangeRegisteredCameraDescription
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll", CharSet = CharSet.Auto)]
        public static extern uint EdsSecChangeRegisteredCameraDescription(IntPtr inDeviceRef, uint inIndex, String inDescription);

        /// <summary>
        /// EdsSecRegisterCamera
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll", CharSet = CharSet.Ansi)]
        public static extern uint EdsSecRegisterCamera(IntPtr inDeviceRef, EdsSecCameraInfo inCameraInfo);

        /// <summary>
        /// EdsSecDeleteRegisteredCamera
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecDeleteRegisteredCamera(IntPtr inDeviceRef, uint inIndex);

        /// <summary>
        /// EdsSecGetLogicalXMCCount
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecGetLogicalXMCCount(IntPtr inDeviceRef, out uint outXMCCount);

        /// <summary>
        /// EdsSecSelectLogicalXMC
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecSelectLogicalXMC(IntPtr inDeviceRef, uint inXMCIndex);

        /// <summary>
        /// EdsSecGetXMCInfo
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll", CharSet = CharSet.Ansi)]
        public static extern uint EdsSecGetXMCInfo(IntPtr inDeviceRef, uint inXMCIndex, out EdsSecXMCInfo outXMCInfo);

        /// <summary>
        /// EdsSecInitializeXMC
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecInitializeXMC(IntPtr inDeviceRef, uint inXMCIndex);

        /// <summary>
        /// EdsSecActivateXMC
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecActivateXMC(IntPtr inDeviceRef, uint inXMCIndex, EdsSecUserInfo inUserInfo, String inPassWord);

        /// <summary>
        /// EdsSecBackupLogicalXMC
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll", CharSet = CharSet.Ansi)]
        public static extern uint EdsSecBackupLogicalXMC(IntPtr inDeviceRef, uint inXMCIndex, String inPassword, IntPtr inBackupStream);

        /// <summary>
        /// EdsSecRestoreLogicalXMC
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll", CharSet = CharSet.Ansi)]
        public static extern uint EdsSecRestoreLogicalXMC(IntPtr inDeviceRef, uint inXMCIndex, String inPassword, IntPtr inRestoreStream);

        /// <summary>
        /// EdsSecVerifyImage
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecVerifyImage(IntPtr inDeviceRef, IntPtr inSrcStream, out uint outResult, out EdsSecVerifyResultDesc outResultDesc);

        /// <summary>
        /// EdsSecDecription
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecDecription(IntPtr inDeviceRef, IntPtr inSrcStream, EdsSecObject inTargetObject, IntPtr inTargetStream, out uint outResult);

        /// <summary>
        /// EdsSecSetProgressCallback
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecSetProgressCallback(IntPtr inDeviceRef, EdsProgressCallback inProgressFunc, EdsProgressOption inProgressOption, IntPtr inContext);

        /// <summary>
        /// EdsSecGetPropertyData
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        [DllImport("EdsSecurity.dll")]
        public static extern uint EdsSecGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, IntPtr outPropertyData);
        /// <summary>
        /// EdsSecGetPropertyData
        /// </summary>
        /// <returns> If this function is successful, EDS_ERR_OK is returned. If not, an EDSDK
        ///		error code associated with the error description is returned. </returns>
        public static uint EdsSecGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out uint outPropertyData)
        {
            // The size passed to the library equals the buffer size, so it is told to write at
            // most one uint, 4 bytes.
            int temp = Marshal.SizeOf(typeof(uint));
            // Unmanaged buffer the native call writes into. It is freed below once the value has
            // been copied out.
            IntPtr unmanagedData = Marshal.AllocHGlobal(temp);
            uint err = EdsSecGetPropertyData(inRef, inPropertyID, inParam, temp, unmanagedData);
            // The value is copied out before the buffer is freed. After FreeHGlobal the pointer
            // must not be touched.
            outPropertyData = (uint)Marshal.PtrToStructure(unmanagedData, typeof(uint));
            Marshal.FreeHGlobal(unmanagedData);
            // The native error code is returned unchanged. Callers should check it before relying
            // on outPropertyData.
            return err;
        }
    }
}
