/*
 * Declares the structures and native entry points of UCS.dll for colour matching between two
 * profiles. Profiles and transforms are returned as uint handles through ref parameters and are
 * passed back to later calls, which release them with UCSCloseProfile and UCSDisposeXform. Every
 * structure uses sequential layout with fixed-size inline arrays, so the managed fields mirror the
 * native memory in order.
 */
using System;
using System.Runtime.InteropServices;

namespace TestShoot
{
    /// <summary>
    /// Binding of the colour matching library (UCS.dll) that ColorManagement calls: initialise,
    /// open two profiles, build a transform from one to the other and match pixel rows through it.
    /// Every call returns 0 on success.
    /// </summary>
    class UCS
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct ucsInitInfo
        {
            public uint reqVersion;
            /// <summary>
            /// The reserved block is marshalled inline as 128 ints, so the array must have that
            /// many elements.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public int[] reserved;
        }

        /// <summary>
        /// CharSet.Ansi makes the file name marshal as single-byte characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct ucsProfileDescriptor
        {
            public uint version;
            public uint type;
            public uint byteOrder;
            public uint reqVersion;
            public uint openMode;
            /// <summary>
            /// The file name goes in a fixed inline buffer of 260 characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string filename;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
            public int[] reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ucsPixmap
        {
            public uint version;
            public uint numComps;
            public uint numPixels;
            /// <summary>
            /// Bits, baseAddr and bitOffsets each hold four entries inline, one slot per component.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt16[] bits;
            public uint pixelDist;
            public uint rowBytes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public IntPtr[] baseAddr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt16[] bitOffsets;
        }

        [DllImport("UCS.dll")]
        public static extern uint UCSInitialize(ref ucsInitInfo info);
        [DllImport("UCS.dll")]
        public static extern uint UCSTerminate();
        [DllImport("UCS.dll")]
        public static extern uint UCSOpenProfile(ref ucsProfileDescriptor desc, ref uint profile, int access);
        [DllImport("UCS.dll")]
        public static extern uint UCSCloseProfile(uint profile);
        /// <summary>
        /// The new transform's handle comes back through xform, and UCSDisposeXform releases it.
        /// </summary>
        [DllImport("UCS.dll")]
        public static extern uint UCSCreateColorMatchingXform(ref ucsProfileDescriptor src, ref ucsProfileDescriptor dst,
            uint proof, ref uint xform, uint srcIntent, uint dstIntent, uint proofIntent, uint flags);
        /// <summary>
        /// UCSEnableCache and UCSDisableCache take the transform handle from
        /// UCSCreateColorMatchingXform.
        /// </summary>
        [DllImport("UCS.dll")]
        public static extern uint UCSEnableCache(uint xform, int mode);
        [DllImport("UCS.dll")]
        public static extern uint UCSDisableCache(uint xform);
        /// <summary>
        /// Pixels are read through the source pixmap's base addresses and written through the
        /// destination's, using the given transform.
        /// </summary>
        [DllImport("UCS.dll")]
        public static extern uint UCSMatchPixmap(uint xform, ref ucsPixmap src, ref ucsPixmap dst, IntPtr progress, int flags);
        [DllImport("UCS.dll")]
        public static extern uint UCSDisposeXform(uint xform);
    }
}
