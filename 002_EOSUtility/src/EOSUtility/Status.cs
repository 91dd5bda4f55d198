/*
 * Camera status as a [Flags] enum: each member other than None is a single distinct bit, from 0x2
 * up to 0x10000, so several can be combined with | and tested with &.
 */
using System;

namespace EOSUtility
{
    //--------------------------------------------------
    #region Status

    [Flags]
    public enum Status {

        /// <summary>
        /// None is zero, so test for it with == rather than &amp;.
        /// </summary>
        None					= 0x00000000,
        Bulb					= 0x00000002,
        DEP						= 0x00000004,
        SelfTimer				= 0x00000008,
        MirrorUp				= 0x00000010,
        SilentOperation			= 0x00000020,
        FocusFailure			= 0x00000040,
        CF02_Enable				= 0x00000080,
        SensorCleaning			= 0x00000100,
        DiskFull				= 0x00000200,
        CardFull				= 0x00000400,
        CardProtected			= 0x00000800,
        ExposureLoopMask		= 0x00001000,
        AfFocusing				= 0x00002000,
        AfPhotoSensing			= 0x00004000,
        MirrorLockUp			= 0x00008000,
        IrisMoving				= 0x00010000
    }

    //--------------------------------------------------
    #endregion
}
