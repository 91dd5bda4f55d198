using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using CustomControl;

namespace EOSUtility
{
    /// <summary>
    /// Folder operation class.
    /// </summary>
    public class FolderAssist
    {
        #region Constant field

        /// <summary>
        /// Maximum path (Note: about path available as a set value)
        /// </summary>
        private static readonly int MAX_PATH = 260;

        #endregion

        #region FolderAssist method

        /// <summary>
        /// Judge whether it is available as a set value with a set value used for download destination folder used for download folder and RemoteRelease.
        /// </summary>
        /// <param name="folder">Target folder</param>
        /// <param name="disablePaths">Theset value disable path list (null allows all pathes)</param>
        /// <returns>Judging result</returns>
        public static bool IsFolderCanBeSet(string folder, List<string> disablePaths)
        {
            // Every check below only clears this flag, so once false it stays false and the later
            // blocks are skipped or cannot restore it.
            bool bResult = true;

            // It needs a path
            if (string.IsNullOrEmpty(folder))
            {
                return false;
            }

            // Check MAX_PATH
            if (folder.Length >= MAX_PATH - 36)
            {
                // With MAX_PATH at 260 the folder must be 223 characters or shorter, which leaves
                // 36 characters for names created beneath it.
                return false;
            }

            // Checking authority etc.
            if (bResult && !string.IsNullOrEmpty(folder))
            {
                try
                {
                    // Check writing possibility or reading possibility.
                    UserFileAccessRights far = new UserFileAccessRights(folder);
                    // Both rights are required, and a folder that cannot be inspected at all is
                    // rejected by the catch below.
                    if (!far.canReadData() || !far.canWriteData())
                    {
                        // It does not have the necessary authority.
                        bResult = false;
                    }
                }
                catch
                {
                    // It does not have the necessary authority.
                    bResult = false;
                }

                try
                {
                    // A drive root is exempt from the hidden test because its Name equals
                    // Root.Name, so a root whose Hidden bit is set is still accepted here.
                    DirectoryInfo di = new DirectoryInfo(folder);

                    // It cannot be set in the drive root.
                    if (string.Compare(di.Root.Name, di.Name) != 0)
                    {
                        // Check if it is a hidden folder.
                        if ((di.Attributes & FileAttributes.Hidden) != 0)
                        {
                            // It is a hidden folder.
                            bResult = false;
                        }
                    }

                    // It cannot be set directly under the special folder.
                    IntPtr pidl = Marshal.AllocHGlobal(512);
                    // The folder is rejected when its parent equals the path of special folder 19.
                    // Any failure in this block, including a null Parent at a root, is swallowed
                    // and leaves the earlier result unchanged.
                    Win32API.Shell32.SHGetSpecialFolderLocation(IntPtr.Zero, 19, out pidl);
                    StringBuilder sb = new StringBuilder((int)FolderAssist.MAX_PATH);
                    // A nonzero return means a file system path was written into the buffer;
                    // otherwise the parent comparison is skipped.
                    if (Win32API.Shell32.SHGetPathFromIDList(pidl, sb) != 0)
                    {
                        // The special folder exists returned from SHGetPathFromIDList.
                        if (di.Parent.FullName.CompareTo(sb.ToString()) == 0)
                        {
                            // It is an object of an exception and cannot be specified because it is under the special folder.
                            bResult = false;
                        }
                    }
                }
                catch
                {
                    // It is ignored only to fail a resource acquisition.
                }
            }

            // Checking categories
            if (bResult)
            {
                try
                {
                    // DriveInfo takes the drive from the start of the path, and a path it cannot
                    // resolve throws into the catch, which rejects the folder.
                    DriveInfo di = new DriveInfo(folder);

                    // DriveyType check
                    switch (di.DriveType)
                    {
                        // Drive types that are not listed, such as Fixed and Network, fall through
                        // the switch and keep the current result.
                        case DriveType.Unknown:
                        case DriveType.NoRootDirectory:
                        case DriveType.CDRom:
                            // The operation check eta below of read-only media
                            bResult = false;
                            break;

                        case DriveType.Removable:
                            // Removable media as a third party may check with the existences of the media
                            {
                                // Priority is given to IsReady.Becuz a Grassroots drive does not return correct information of iIcon.
                                if (!di.IsReady)
                                {
                                    // If it is not in the state in which it can be used, it is failure, though it may be Prepared with format etc.
                                    bResult = false;
                                }
                                else
                                {
                                    // Whether it is still a removable disk
                                    try
                                    {
                                        // The icon index is read only after IsReady succeeds;
                                        // indexes 5 and 6 reject the drive.
                                        Win32API.Shell32.SHFILEINFO info = new Win32API.Shell32.SHFILEINFO();
                                        uint cbFileInfo = (uint)Marshal.SizeOf(info);
                                        Win32API.Shell32.SHGetFileInfo(folder, 0, out info, cbFileInfo, 4096u);
                                        if (info.iIcon == 5 || info.iIcon == 6)
                                        {
                                            // It is still a removable disk.
                                            bResult = false;
                                        }
                                    }
                                    catch
                                    {
                                        // It goes with the judgment used until now because it can be obtained if the icon information of drive is doesn't obtain.
                                    }

                                    // Writing the current label back onto the volume succeeds only
                                    // on writable media, so read-only media end up in the catch
                                    // and are rejected.
                                    try
                                    {
                                        // The difference is clear by ReadMeOnlyMedia whether it is EjectableMedia.
                                        string tempVolumeLabel;
                                        tempVolumeLabel = di.VolumeLabel;
                                        di.VolumeLabel = tempVolumeLabel;
                                    }
                                    catch
                                    {
                                        // It is failure though it may be Prepared with format etc.
                                        bResult = false;
                                    }
                                }
                            }
                            break;
                    }
                }
                catch
                {
                    // It cannot be set if there is an error in the check of category.
                    bResult = false;
                }
            }

            // Display check
            if (bResult && disablePaths != null)
            {
                // The display of an EOS Utility standard is undesirable though it is a sub-folder of the external media since it is a hidden folder if selection of hidden folder is allowed.
                foreach (string p in disablePaths)
                {
                    // Each disabled entry restarts from the full folder path, so an earlier
                    // entry's trimming never carries over to the next one.
                    string basePath = folder;
                    string checkPath = p;
                    int asteriskIndex = checkPath.IndexOf('*');

                    // If asterisk exists, it is only judged up to the asterisk.
                    if (asteriskIndex != -1)
                    {
                        // Example: with entry "C:\Windows*" and folder "C:\Windows\Temp", the
                        // check path becomes "C:\Windows" (10 characters), and the folder is cut
                        // at the first separator at or after index 10, giving "C:\Windows" and a
                        // match.
                        checkPath = checkPath.Remove(asteriskIndex);
                        if (basePath.Length > asteriskIndex)
                        {
                            // Behind part the next directory is removed once.
                            int separatorIndex = basePath.IndexOf('\\', asteriskIndex);
                            if (separatorIndex != -1)
                            {
                                // A folder with no separator after the asterisk position stays
                                // whole and must equal the check path exactly.
                                basePath = basePath.Remove(separatorIndex);
                            }
                        }
                    }

                    // The comparison is ordinal and case-sensitive, so a difference in letter case
                    // alone does not match.
                    if (basePath == checkPath)
                    {
                        // A folder of the specified path is treated as error.
                        bResult = false;
                        break;
                    }
                }
            }

            // The processing result is returned in the judging result.
            return bResult;
        }

        #endregion

        #region Internal property

        /// <summary>
        /// Default non-available path list
        /// </summary>
        public static List<string> DefaultDisablePaths
        {
            get
            {
                List<string> ret;

                ret = new List<string>();

                // The trailing asterisk makes each entry block the folder itself and everything
                // beneath it. If windir is unset, the entry is only "*", which trims to an empty
                // check path and can never equal a non-empty folder.
                ret.Add(System.Environment.GetEnvironmentVariable("windir") + "*"); // Use the windir environment variable.
                ret.Add(System.Environment.SystemDirectory + "*"); // Use the SystemDirectory property.
                ret.Add(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "*"); // Use the ProgramFiles special folder.

                return ret;
            }
        }

        #endregion
    }
}
