/*
 * Exposes a native file-conversion library, EdsAFC.dll, through P/Invoke: property IDs, calls that
 * take an opaque IntPtr ref, and calls to create, convert and release that ref. The managed
 * overloads below wrap the pointer-based imports. Each allocates unmanaged memory with Marshal for
 * the buffer or file name, calls the native function, copies any result back, and frees the memory
 * before returning. The native uint error code is passed back unchanged, and 0 is treated as
 * success in the string overload.
 */
using System;
using System.Runtime.InteropServices;

namespace EDSDKLib
{
    public class EdsAFC
    {
        // AFC property IDs

        public const uint PropID_BGM_Frequency = 0x00008000;
        public const uint PropID_BGM_Bit       = 0x00008001;
        public const uint PropID_BGM_Channel   = 0x00008002;

        // AFC API
        [DllImport("EdsAFC.dll")]
        public static extern uint EdsAfcInitialize();
        [DllImport("EdsAFC.dll")]
        public static extern uint EdsAfcTerminate();
        [DllImport("EdsAFC.dll")]
        public static extern uint EdsAfcRelease(IntPtr inRef);
        [DllImport("EdsAFC.dll")]
        public static extern uint EdsAfcGetPropertySize(IntPtr inRef, uint inPropertyID, Int32 inParam, out EDSDK.EdsDataType outDataType, out Int32 outSize);
        [DllImport("EdsAFC.dll")]
        public static extern uint EdsAfcGetPropertyData(IntPtr inRef, uint inPropertyID, Int32 inParam, Int32 inPropertySize, IntPtr outPropertyData);
        /// <summary>
        /// AsAny marshals the object by its runtime type, while the byte[] and int[] overloads
        /// below pass arrays directly; inPropertySize must give the byte length of the data.
        /// </summary>
        [DllImport("EdsAFC.dll")]
        public static extern uint EdsAfcSetPropertyData(IntPtr inRef, uint inPropertyID, Int32 inParam, Int32 inPropertySize, [In, MarshalAs(UnmanagedType.AsAny)] object inPropertyData);
        [DllImport("EdsAFC.dll")]
        public static extern uint EdsAfcSetPropertyData(IntPtr inRef, uint inPropertyID, Int32 inParam, Int32 inPropertySize, byte[] inPropertyData);
        [DllImport("EdsAFC.dll")]
        public static extern uint EdsAfcSetPropertyData(IntPtr inRef, uint inPropertyID, Int32 inParam, Int32 inPropertySize, int[] inPropertyData);
        [DllImport("EdsAFC.dll")]
        public static extern uint EdsAfcCreateRef(IntPtr inFileName, EDSDK.EdsFileCreateDisposition inCreateDisposition, EDSDK.EdsAccess inDesiredAccess, out IntPtr outRef);
        [DllImport("EdsAFC.dll")]
        public static extern uint EdsAfcConvert(IntPtr inRef, IntPtr inSaveFileName);
        
        // Implementation for .Net rather than original SDK

        public static uint EdsAfcGetPropertyData(IntPtr inRef, uint inPropertyID, Int32 inParam, out Int32 outPropertyData)
        {
            uint err = 0;
            // The buffer is sized to one Int32 (4 bytes), so only fixed 4-byte properties fit.
            // outPropertyData is read from the buffer whatever err is, so it is meaningful only
            // when the returned code is 0.
            Int32 intPointerSize = Marshal.SizeOf(typeof(Int32));
            IntPtr pBuffer = Marshal.AllocHGlobal(intPointerSize);
            err = EdsAfcGetPropertyData(inRef, inPropertyID, inParam, intPointerSize, pBuffer);
            outPropertyData = (Int32)Marshal.PtrToStructure(pBuffer, typeof(Int32));
            Marshal.FreeHGlobal(pBuffer);
            return err;
        }
        public static uint EdsAfcGetPropertyData(IntPtr inRef, uint inPropertyID, Int32 inParam, out byte outPropertyData)
        {
            uint err = 0;
            // The same pattern as the Int32 overload, with a 1-byte buffer.
            Int32 intPointerSize = Marshal.SizeOf(typeof(byte));
            IntPtr pBuffer = Marshal.AllocHGlobal(intPointerSize);
            err = EdsAfcGetPropertyData(inRef, inPropertyID, inParam, intPointerSize, pBuffer);
            outPropertyData = (byte)Marshal.PtrToStructure(pBuffer, typeof(byte));
            Marshal.FreeHGlobal(pBuffer);
            return err;
        }
        public static uint EdsAfcGetPropertyData(IntPtr inRef, uint inPropertyID, Int32 inParam, out string outPropertyData)
        {
            // Set first so callers get an empty string on any failure path.
            outPropertyData = string.Empty;

            uint err = 0;
            EDSDK.EdsDataType dataType;
            Int32 size;
            // The size query comes first so the buffer matches what the library will write; for
            // example, a reported size of 16 allocates 16 bytes.
            err = EdsAfcGetPropertySize(inRef, inPropertyID, inParam, out dataType, out size);
            if (err == 0)
            {
                IntPtr ptr = Marshal.AllocHGlobal(size);
                err = EdsAfcGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
                if (err == 0)
                {
                    // PtrToStringAnsi reads up to the first null byte, decoding with the system
                    // ANSI code page.
                    outPropertyData = Marshal.PtrToStringAnsi(ptr);
                }
                Marshal.FreeHGlobal(ptr);
            }
            return err;
        }
        public static uint EdsAfcCreateRef(string inFileName, EDSDK.EdsFileCreateDisposition inCreateDisposition, EDSDK.EdsAccess inDesiredAccess, out IntPtr outStream)
        {
            // The name is copied as a null-terminated UTF-16 string and freed right after the
            // call. On return, outStream holds the ref that the other calls take as inRef.
            IntPtr intPtr = Marshal.StringToHGlobalUni(inFileName);
            uint err = EdsAfcCreateRef(intPtr, inCreateDisposition, inDesiredAccess, out outStream);
            Marshal.FreeHGlobal(intPtr);
            return err;
        }
        public static uint EdsAfcConvert(IntPtr inRef, string inSaveFileName)
        {
            // The same wide-string marshalling as EdsAfcCreateRef, here for the output file name.
            IntPtr intPtr = Marshal.StringToHGlobalUni(inSaveFileName);
            uint err = EdsAfcConvert(inRef, intPtr);
            Marshal.FreeHGlobal(intPtr);
            return err;
        }
    }
}
