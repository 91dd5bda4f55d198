/*
 * Carries one file download from the camera to event handlers: the target file name, the camera
 * item it came from, and what triggered it. Both constructors write the file name into
 * ItemInfo.DownloadPath, so handlers that only look at the item still see the target path. Cancel
 * starts false, and a handler sets it to ask that the download not proceed.
 */
using System;

using EDSDKLib;

namespace EOSUtility
{
    // ダウンロードイベント
    public class DownloadEventArgs : EventArgs
    {
        // ダウンロードソース
        public enum DownloadSource { None, Capture, DirectTransfer, Auto, Normal, FolderWatcher, CaptureMovie };

        private String filename;
        private ObjectItemInfo itemInfo;
        private bool cancel;
        private DownloadSource source;

        public DownloadEventArgs(String filename, EDSDK.EdsDirectoryItemInfo directoryItemInfo, DownloadSource src)
        {
            this.Cancel = false;
            this.filename = filename;
            // With only directory info, the item is wrapped with a zero pointer in place of an
            // item handle.
            this.itemInfo = new ObjectItemInfo(IntPtr.Zero, directoryItemInfo);
            this.itemInfo.DownloadPath = filename;
            this.source = src;
        }
        public DownloadEventArgs(String filename, ObjectItemInfo item, DownloadSource src)
        {
            this.Cancel = false;
            this.filename = filename;
            this.itemInfo = item;
            // This writes into the item the caller passed, not into a fresh one.
            this.itemInfo.DownloadPath = filename;
            this.source = src;
        }

        // ファイル名
        public String FileName
        {
            get { return filename; }
        }
        // カメラアイテム情報
        public ObjectItemInfo ItemInfo
        {
            get { return itemInfo; }
        }
        // ダウンロードソース
        public DownloadSource Source
        {
            get { return source; }
            set { source = value;}
        }

        // キャンセルする
        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }
    }
}
