using System;
using System.Runtime.InteropServices;

/// <summary>
/// The camera SDK's stream functions (EDSDK.dll) that the security card functions of
/// MELRITOR.EDSDK build on: backup and restore read and write the card through these streams.
/// </summary>
public class EDSDKOriginal
{
    public const uint EDS_ERR_OK = 0x00000000;

    /// <summary>
    /// Progress callback. Returning EDS_ERR_OK lets the operation go on.
    /// </summary>
    public delegate uint EdsProgressCallback(uint inPercent, IntPtr inContext, ref bool outCancel);

    public enum EdsProgressOption : uint
    {
        Periodically = 2
    }

    public enum EdsFileCreateDisposition : uint
    {
        CreateAlways = 1,
        OpenExisting = 2
    }

    public enum EdsAccess : uint
    {
        Read = 0,
        Write = 1
    }

    /// <summary>
    /// Opens or creates a file as a stream. The stream is released with EdsRelease.
    /// </summary>
    [DllImport("EDSDK.dll")]
    public static extern uint EdsCreateFileStream(string inFileName, EdsFileCreateDisposition inCreateDisposition, EdsAccess inDesiredAccess, out IntPtr outStream);

    /// <summary>
    /// Drops one reference to an object; returns the references left.
    /// </summary>
    [DllImport("EDSDK.dll")]
    public static extern uint EdsRelease(IntPtr inRef);
}
