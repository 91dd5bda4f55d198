namespace EOSUtility.Tools
{
    /// <summary>
    /// Values of the Windows file API (CreateFile) that Mailslot opens its mailslot with.
    /// </summary>
    enum EFileAccess : uint
    {
        GenericWrite = 0x40000000,
    }

    enum EFileShare : uint
    {
        Read = 0x00000001,
    }

    enum ECreationDisposition : uint
    {
        OpenExisting = 3,
    }
}
