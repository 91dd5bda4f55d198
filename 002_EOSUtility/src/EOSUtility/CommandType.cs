/*
 * Kinds of command, starting at None = 0; the others follow in declared order, 1 to 10.
 */
namespace EOSUtility {

    public enum CommandType {

        None,
        Download,
        DownloadEvf,
        UILock,
        TakePicture,
        GetProperty,
        GetVolumeInfo,
        DirectoryObject,
        ReleaseSwitch,
        SetProperty,
        GetCtgInfo
    }
}
