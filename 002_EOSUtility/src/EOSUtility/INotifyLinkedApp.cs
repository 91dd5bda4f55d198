/*
 * Internal contract for a linked application: file and folder notices, an install check, the
 * download source, and closing.
 */
namespace EOSUtility {
    interface INotifyLinkedApp {

        void FileAdded(string path);
        bool ChangeFolder(string path);
        bool ChangeFolderRequest(string path);
        bool Notify();
        bool IsInstall();
        void DownloadSource(DownloadEventArgs.DownloadSource source);
        void Close();
    }
}
