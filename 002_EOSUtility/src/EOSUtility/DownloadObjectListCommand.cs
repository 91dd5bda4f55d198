/*
 * Downloads a list of camera objects one item per execute call; the caller repeats execute while
 * it returns false. The index, the current group id and the group counters persist between calls
 * and drive progress, AEB-group cancellation and error cleanup. The first call starts a download
 * sequence and the last one ends it. Each item moves through a temp file, then a DownloadSequence,
 * then attribute write-back, then notifications to the model. The static cancel flag is shared by
 * every instance; only the Cancel setter or a listener cancelling a completion event sets it, and
 * only the setter can clear it.
 */
using System;
using System.Text;
using EDSDKLib;
using System.IO;
using System.Runtime.InteropServices;

namespace EOSUtility
{
    class DownloadObjectListCommand : CameraCommand
    {
        private ObjectItemInfoListArgs e;
        private string savePath;
        /// <summary>
        /// Static, so cancelling affects every instance and stays set until the Cancel setter
        /// resets it.
        /// </summary>
        private static bool cancel = false;
        /// <summary>
        /// Starts at 0. An item whose group id is also 0 is therefore treated as continuing the
        /// current group.
        /// </summary>
        private uint groupID;
        /// <summary>
        /// groupCount is the number of items in the current group. groupDownloadCount is how many
        /// of them have finished; ProgressFunc uses both to report progress for the whole group.
        /// </summary>
        private int groupCount;
        private int groupDownloadCount;
        private int index;
        private bool bPartialEx;
        private bool isMovie;
        private bool bNeedDownloadThumb;


        /// <summary>
        /// The Win32 call with unique 0 creates an empty, uniquely named file and returns 0 on
        /// failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetTempFileName")]
        private static extern uint GetTempFileName(
            string pathName, // ファイル名を作成するのに使用するパス。
            string prefix, // ファイル名の接頭辞
            uint unique, // 数字。この数字が 0 のとき、ランダムな数値を返す。
            [Out] StringBuilder tempFileName // 一時ファイル名を受け取るための StringBuilder オブジェクトへのポインタ
            );

        public DownloadObjectListCommand(CameraModel model, ObjectItemInfoListArgs e)
            : base(model)
        {
            this.e = e;
            index = 0;
            groupID = 0;
            groupCount = 1;
            groupDownloadCount = 0;
            bPartialEx = false;
            isMovie = false;
            bNeedDownloadThumb = false;
        }

        public string SavePath
        {
            set { savePath = value; }
        }

        public static bool Cancel
        {
            set { cancel = value; }
        }

        /// <summary>
        /// Handles the item at index. Returns false while items remain and true after the finish
        /// notification.
        /// </summary>
        public override bool execute()
        {
            uint err = 0;

            // An empty list ends the sequence at once, without StartDownloadSequence ever having
            // been called.
            if (e.ObjectList.Count == 0)
            {
                index++;
                model.EndDownloadSequence();
                model.notifyDownloadFinishObjectList(System.EventArgs.Empty);
                return true;
            }

            ObjectItemInfo item = e.ObjectList[index];

            IntPtr refStream = item.ObjectRef;
            EDSDK.EdsFileAttribute normalAttrib = EDSDK.EdsFileAttribute.Normal;

            // 転送先フォルダのアクセス権限
            IntPtr volInfo = IntPtr.Zero;
            bool bPCReadOnly = false;
            // A read-only source volume skips every later attribute write-back to the camera.
            bPCReadOnly = (model.GetVolumeInfo(item.SourcePath).Access
                        == EDSDK.EdsAccess.Read);

            // 初回
            if (index == 0)
            {
                // DL連続処理
                uint err2 = model.StartDownloadSequence();
                // Partial-ex download is used only when the sequence started successfully and the
                // model supports it.
                bPartialEx = (err2 == EDSDK.EDS_ERR_OK)
                                && model.IsSupportPartialDownloadEx;
            }

            // キャンセル処理中(AEB連続)
            if (cancel && groupID != item.DirectoryInfo.GroupID)
            {
                index = e.ObjectList.Count + 1;
                model.EndDownloadSequence();
                model.notifyDownloadFinishObjectList(System.EventArgs.Empty);
                return true;
            }

            bool sameGroup = true;

            // On a new group, later items with the same id are counted. For ids [5,5,5,7] at index
            // 0, groupCount is 3.
            if (groupID != item.DirectoryInfo.GroupID)
            {
                sameGroup = false;
                groupID = item.DirectoryInfo.GroupID;
                groupCount = 1;
                groupDownloadCount = 0;
                for (int i = index + 1; i < e.ObjectList.Count; i++)
                {
                    if (groupID == e.ObjectList[i].DirectoryInfo.GroupID)
                        groupCount++;
                }
            }

            // 保存先作成
            if (err == 0)
            {
                // Replaces any path set through SavePath, once for every item.
                savePath = getTempFileName(item);
                if (string.IsNullOrEmpty(savePath))
                {
                    err = EDSDK.EDS_ERR_FILE_OPEN_ERROR;
                }
            }

            isMovie = false;
            // サムネイルダウンロード
            if (err == 0)
            {
                string ext = Path.GetExtension(item.DirectoryInfo.szFileName);
                // For CRW files the thumbnail is downloaded before the main file.
                if (String.Compare(ext, ".CRW", true) == 0)
                {
                    downloadThumbnail(item);
                }
                if (String.Compare(ext, ".MOV", true) == 0 || String.Compare(ext, ".AVI", true) == 0)
                {
                    isMovie = true;
                    // For movies the thumbnail follows the main download, unless the item's format
                    // code equals 0x0D.
                    bNeedDownloadThumb = ((uint)item.DirectoryInfo.format != 0x0D);
                }
            }
            

            //パスリ対策
            if (err == 0)
            {

                // An empty source path, or one starting with ':', fails the item as not found.
                if (item.SourcePath.Length == 0 || item.SourcePath[0] == ':')
                {
                    err = EDSDK.EDS_ERR_FILE_NOT_FOUND;
                }
            }


            DownloadEventArgs ee = null;
            if (err == 0)
            {
                // DL開始通知
                ee = new DownloadEventArgs(savePath, item, this.e.DownloadSource);
                model.notifyDownloadStartObjectList(ee);
            }

            // パソコン読み取り専用チェック
            if (err == 0)
            {
                // The original attribute is kept so it can be written back after clearing Archive,
                // or restored when cancelled.
                err = EDSDK.EdsGetAttribute(refStream, out normalAttrib);
            }

            // 保存先ディレクトリ作成
            if (err == 0)
            {
                string path2 = Path.GetDirectoryName(savePath);
                // File.Exists is false for a directory, so this runs whenever the path has a
                // folder part. CreateDirectory does nothing if the folder already exists.
                if (!string.IsNullOrEmpty(path2) && !File.Exists(path2))
                {
                    Directory.CreateDirectory(path2);
                }
            }

            // 撮影回数延長用
            IntPtr ptr = IntPtr.Zero; ;
            if (index < e.ObjectList.Count - 1)
            {
                ptr = e.ObjectList[index + 1].ObjectRef;
            }
            model.UploadProperty(0x01000040, 0, 4, ptr);


            // DL実行
            if (err == 0)
            {
                DownloadSequence dSeq = new DownloadSequence(model, new ObjectEventArgs(refStream, item.DirectoryInfo.szFileName));
                dSeq.SavePath = savePath;
                // Only the first item of a new group is downloaded as a preview.
                dSeq.IsPreview = !sameGroup;
                dSeq.IsPartialEx = bPartialEx;
                dSeq.ProgressCallback = ProgressFunc;
                // downloadPartial is repeated until it reports completion. Only movies can be
                // cancelled partway through.
                while (!dSeq.downloadPartial())
                {
                    if (isMovie && cancel)
                    {
                        // 動画もキャンセル渡しで既にキャンセルされている？
                        EDSDK.EdsDownloadCancel(refStream);
                        dSeq.CancelDL();
                        err = EDSDK.EDS_ERR_OPERATION_CANCELLED;
                        break;
                    }
                }
                // Catches a cancel that arrived during the final chunk, after the loop had already
                // ended.
                if (isMovie && cancel)
                {
                    dSeq.CancelDL();
                    err = EDSDK.EDS_ERR_OPERATION_CANCELLED;
                }
                // The sequence may change the save path, so the final name is read back for the
                // attribute and delete steps below.
                savePath = dSeq.SavePath;
            }


            if (err == 0 && bNeedDownloadThumb)
            {
                // サムネイルダウンロード （EOS7D:音声付き写真, EOS5DmkIII:MOVファイル）
                downloadThumbnail(item);
            }


            // レリーズボタン押してダウンロードの場合、別PCや他カメラで再読込で必要な操作
            if (err == 0 && !bPCReadOnly)
            {
                // Clears the Archive bit on the camera copy, but only on a writable volume.
                err = EDSDK.EdsSetAttribute(refStream, normalAttrib & (~EDSDK.EdsFileAttribute.Archive));
            }

            if (volInfo != IntPtr.Zero)
            {
                EDSDK.EdsRelease(volInfo);
                volInfo = IntPtr.Zero;
            }

            // A camera-side read-only flag is copied onto the saved PC file.
            if (err == 0 && (normalAttrib & EDSDK.EdsFileAttribute.ReadOnly) != 0)
            {
                FileAttributes attributes = File.GetAttributes(savePath);
                File.SetAttributes(savePath, attributes | FileAttributes.ReadOnly);
            }

            if (err == 0)
            {
                // Listeners may set ee.Cancel to stop the download.
                model.notifyDownloadCompleteObjectList(ee);

                if (ee.Cancel)
                {
                    if (!bPCReadOnly)
                    {
                        // Restores the original attribute on every item of the group downloaded so
                        // far, including this one. For example, with groupDownloadCount 2 at index
                        // 5, that covers items 3, 4 and 5, all set to this item's attribute.
                        for (int i = 0; i <= groupDownloadCount; i++)
                        {
                            err = EDSDK.EdsSetAttribute(e.ObjectList[index - groupDownloadCount + i].ObjectRef, normalAttrib);
                        }
                    }

                    // Resetting groupID makes the next item with a non-zero group id count as a
                    // different group, which ends the list.
                    cancel = true;
                    groupID = 0;
                }

                // Completed items are counted only in multi-item groups, so single-item groups
                // leave the counter at zero.
                if (groupCount > 1)
                    groupDownloadCount++;

            }

            if (err != 0)
            {
                // A partly written file is deleted, and any failure while deleting it is ignored.
                if (File.Exists(savePath))
                {
                    try { File.Delete(savePath); }
                    catch { }
                }
            }

            if (err != 0)
            {
                model.notifyError(new EOSUtility.ErrorEventArgs(err));
                // Any error abandons the remaining items, because the increment below moves index
                // past the end.
                index = e.ObjectList.Count;
            }

            index++;
            if (index < e.ObjectList.Count)
                return false;

            model.EndDownloadSequence();
            model.notifyDownloadFinishObjectList(System.EventArgs.Empty);

            return true;
        }

        /// <summary>
        /// ダウンロードの進捗割合
        /// </summary>
        /// <param name="inPercent"></param>
        /// <param name="inContext"></param>
        /// <param name="outCancel"></param>
        /// <returns></returns>
        private uint ProgressFunc(int inPercent, IntPtr inContext, ref bool outCancel)
        {
            // Scales progress over the group. For example, with groupCount 3, one item done and
            // inPercent 50, (100+50)/3 gives 50.
            int ratio = inPercent;
            if (groupCount > 1)
            {
                ratio = groupDownloadCount * 100 + inPercent;
                ratio /= groupCount;
            }

            model.notifyProgressObjectList(new ProgressEventArgs(ratio));

            // Cancellation reaches the SDK only for movies.
            outCancel = cancel && isMovie;
            return EDSDK.EDS_ERR_OK;
        }

        /// <summary>
        /// Writes the item's thumbnail to a system temp file and reports it as a .THM-named item
        /// that shares the same ObjectRef. The temp file is removed on failure, and
        /// bNeedDownloadThumb is cleared either way.
        /// </summary>
        private uint downloadThumbnail(ObjectItemInfo iteminfo)
        {
            uint err = 0;
            IntPtr refStream = IntPtr.Zero;

            string filePath = String.Empty;

            try { filePath = System.IO.Path.GetTempFileName(); }
            catch
            {
                err = EDSDK.EDS_ERR_FILE_OPEN_ERROR;
            }

            // サムネイル画像ファイル用のストリーム作成
            if (err == 0)
            {
                // The stream is released right after the download, whether or not it succeeded,
                // before the file is reported or deleted.
                err = EDSDK.EdsCreateFileStream(filePath,
                            EDSDK.EdsFileCreateDisposition.CreateAlways,
                            EDSDK.EdsAccess.ReadWrite,
                            out refStream);
            }

            // サムネイルダウンロード
            if (err == 0)
            {
                err = EDSDK.EdsDownloadThumbnail(iteminfo.ObjectRef, refStream);
            }

            // ストリームリリース
            if (refStream != IntPtr.Zero)
            {
                EDSDK.EdsRelease(refStream);
                refStream = IntPtr.Zero;
            }

            if (err == 0)
            {
                EDSDKLib.EDSDK.EdsDirectoryItemInfo dirInfo = new EDSDKLib.EDSDK.EdsDirectoryItemInfo();
                dirInfo = iteminfo.DirectoryInfo;
                dirInfo.szFileName = Path.GetFileNameWithoutExtension(dirInfo.szFileName) + ".THM";
                ObjectItemInfo info = new ObjectItemInfo(EOSUtility.ObjectItemEvent.Non, iteminfo.ObjectRef, dirInfo, iteminfo.Attribute, Path.GetDirectoryName(iteminfo.SourcePath));
                model.notifyDownloadCompleteObjectList(new DownloadEventArgs(filePath, info, e.DownloadSource));
            }

            if (err != 0 && File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch { }
            }
            bNeedDownloadThumb = false;
            return err;
        }

        /// <summary>
        /// Creates the target file in the model's save folder, or in the system temp folder when
        /// the save folder is empty or missing. It falls back to the system temp folder if creation
        /// fails or the drive lacks room for the item; the fallback does not recheck free space.
        /// Returns an empty string on failure.
        /// </summary>
        private string getTempFileName(ObjectItemInfo item)
        {
            string retPath = String.Empty;
            uint err = 0;

            // EDSDK v2.6 は、ドキュメント上、この中に作成しないといけないことになってしまった
            // TEMPディレクトリに作成されたデータはネットワーク越しでない限り、DLされない。
            string dir = model.SaveFolder;
            if (dir == String.Empty)
            {
                dir = Path.GetTempPath();
            }
            if (!System.IO.Directory.Exists(dir))
                dir = Path.GetTempPath();

            // Room for 260 characters, the Win32 MAX_PATH limit on the name returned.
            StringBuilder path = new StringBuilder(260);

            if(GetTempFileName(dir, "EU", 0, path) == 0)
                err = EDSDK.EDS_ERR_FILE_OPEN_ERROR;
            retPath = path.ToString();

            System.IO.DriveInfo di = null;
            // A failure building DriveInfo is handled like a failure creating the file.
            try { di = new System.IO.DriveInfo(dir); }
            catch { err = EDSDK.EDS_ERR_FILE_OPEN_ERROR; }

            if (   err != 0
                || (di != null && (UInt64)item.DirectoryInfo.Size > (UInt64)di.AvailableFreeSpace)
               )
            {
                if (System.IO.File.Exists(retPath))
                {
                    try { System.IO.File.Delete(retPath); }
                    catch { }
                }

                try { retPath = Path.GetTempFileName(); err = 0; }
                catch
                {
                    err = EDSDK.EDS_ERR_FILE_OPEN_ERROR;
                }
            }
            if (err == 0)
            {
                return retPath;
            }
            return String.Empty;
        }

    }
}
