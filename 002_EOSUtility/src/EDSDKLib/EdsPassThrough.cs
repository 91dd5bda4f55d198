/*
 * Declares the constants and unmanaged layouts for sending raw PTP operations through the camera
 * SDK. An operation code goes into PassThrough.inOperationCode, and one of the three PtpNextPhase
 * values goes into inNextPhase to pick the data phase. The struct keeps the request fields,
 * prefixed in, apart from the response fields, prefixed out. FirmwareHeader describes a fixed
 * 32-byte block.
 */
using System;
using System.Runtime.InteropServices;
using EDSDKLib;


namespace EDSDKLib
{
    internal class EdsPassThrough
    {
        /// <summary>
        /// Codes 0x1000 to 0x101B are in the standard PTP operation range, where 0x1000 is the
        /// undefined operation.
        /// </summary>
        public const int PtpOpe_UNDEFINED               = 0x00001000;
        public const int PtpOpe_GET_DEVICEINFO          = 0x00001001;
        public const int PtpOpe_OPEN_SESSION            = 0x00001002;
        public const int PtpOpe_CLOSE_SESSION           = 0x00001003;
        public const int PtpOpe_GET_STORAGEIDS          = 0x00001004;
        public const int PtpOpe_GET_STORAGEINFO         = 0x00001005;
        public const int PtpOpe_GET_NUMOBJECTS          = 0x00001006;
        public const int PtpOpe_GET_OBJECTHANDLES       = 0x00001007;
        public const int PtpOpe_GET_OBJECTINFO          = 0x00001008;
        public const int PtpOpe_GET_OBJECT              = 0x00001009;
        public const int PtpOpe_GET_THUMB               = 0x0000100A;
        public const int PtpOpe_DELETE_OBJECT           = 0x0000100B;
        public const int PtpOpe_SEND_OBJECTINFO         = 0x0000100C;
        public const int PtpOpe_SEND_OBJECT             = 0x0000100D;
        public const int PtpOpe_GET_PARTIALOBJECT       = 0x0000101B;
        /// <summary>
        /// The 0x91xx codes from here on are in the PTP vendor-extension range, so their meaning
        /// comes from the camera maker and not from the base standard.
        /// </summary>
        public const int PtpOpe_DS_GET_STORAGEIDS       = 0x00009101;
        public const int PtpOpe_DS_GET_STORAGEINFO      = 0x00009102;
        public const int PtpOpe_DS_GET_OBJECTINFO       = 0x00009103;
        public const int PtpOpe_DS_GET_OBJECT           = 0x00009104;
        public const int PtpOpe_DS_DELETE_OBJECT        = 0x00009105;
        public const int PtpOpe_DS_FORMAT_STORE         = 0x00009106;
        public const int PtpOpe_DS_GET_PARTIALOBJECT    = 0x00009107;
        public const int PtpOpe_DS_GET_DEVICEINFOEX     = 0x00009108;
        public const int PtpOpe_DS_GET_OBJECTINFOEX     = 0x00009109;
        public const int PtpOpe_DS_GET_THUMB_EX         = 0x0000910A;
        public const int PtpOpe_DS_SEND_PARTIAL_OBJECT  = 0x0000910B;
        public const int PtpOpe_DS_SET_OBJECTATRIBUTES  = 0x0000910C;
        public const int PtpOpe_DS_GET_OBJECTTIME       = 0x0000910D;
        public const int PtpOpe_DS_SET_OBJECTTIME       = 0x0000910E;
        public const int PtpOpe_DS_REMOTE_RELEASE       = 0x0000910F;
        public const int PtpOpe_DS_SET_DEVICEPROPVALUEEX = 0x00009110;
        public const int PtpOpe_DS_SEND_OBJECTEX        = 0x00009111;
        public const int PtpOpe_DS_CREAGE_OBJECT        = 0x00009112;
        public const int PtpOpe_DS_GET_REMOTEMODE       = 0x00009113;
        public const int PtpOpe_DS_SET_REMOTEMODE       = 0x00009114;
        public const int PtpOpe_DS_SET_EVENTMODE        = 0x00009115;
        public const int PtpOpe_DS_GET_EVENT            = 0x00009116;
        public const int PtpOpe_DS_TRANFERCOMPLETE      = 0x00009117;
        public const int PtpOpe_DS_CANCELTRANSFER       = 0x00009118;
        public const int PtpOpe_DS_RESETTRANSFER        = 0x00009119;
        public const int PtpOpe_DS_PCHDDCAPACITY        = 0x0000911A;
        public const int PtpOpe_DS_SET_UILOCK           = 0x0000911B;
        public const int PtpOpe_DS_RESET_UILOCK         = 0x0000911C;
        public const int PtpOpe_DS_KEEPDEVICE_ON        = 0x0000911D;
        public const int PtpOpe_DS_SET_NULLPACKETMODE   = 0x0000911E;
        public const int PtpOpe_DS_UPDATE_FIRMWARE      = 0x0000911F;
        public const int PtpOpe_DS_FAPI_MESSAGETX       = 0x000091FE;
        public const int PtpOpe_DS_FAPI_MESSAGERX       = 0x000091FF;
        /// <summary>
        /// Values for PassThrough.inNextPhase. ReadData pairs with outReadData and outReadDataSize,
        /// and WriteData pairs with inWriteData and inWriteDataSize.
        /// </summary>
        public const uint PtpNextPhase_NoData           = 0x00000000;
        public const uint PtpNextPhase_ReadData         = 0x00000001;
        public const uint PtpNextPhase_WriteData        = 0x00000002;

        /// <summary>
        /// Field order and Pack = 2 fix the unmanaged layout. Eight uints put inWriteData at offset
        /// 32. outReadData then sits at 36 + 24 = 60 in a 32-bit process and at 40 + 24 = 64 in a
        /// 64-bit one, so reordering or retyping a field shifts every later offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct PassThrough
        {
            public uint inOperationCode;
            public uint inParams0;
            public uint inParams1;
            public uint inParams2;
            public uint inParams3;
            /// <summary>
            /// Only the first inNumParams of inParams0 to inParams3 count, so the value ranges from
            /// 0 to 4.
            /// </summary>
            public uint inNumParams;
            public uint inNextPhase;
            public uint inWriteDataSize;
            public IntPtr inWriteData;
            public uint outResponseCode;
            public uint outParams0;
            public uint outParams1;
            public uint outParams2;
            public uint outParams3;
            public uint outReadDataSize;
            public IntPtr outReadData;
        }

        /// <summary>
        /// The layout is 4 + 12 + 16 = 32 bytes. Reserve and Version must be exactly 12 and 16
        /// bytes long when the struct is marshaled to unmanaged memory, otherwise the marshaler
        /// throws.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct FirmwareHeader
        {
            public uint ModelID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] Reserve;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Version;
        }
    }
}
