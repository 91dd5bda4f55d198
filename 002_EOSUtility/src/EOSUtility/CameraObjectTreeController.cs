using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// The contents of the camera's cards for the download windows: per card its folders, its
    /// files (the further files of one shot kept with the first) and the pictures its print and
    /// transfer orders (DPOF MISC\AUTPRINT.MRK, MISC\AUTXFER.MRK) name. It is filled from the
    /// directory tree and kept up to date from the camera's object events.
    /// </summary>
    public class CameraObjectTreeController
    {
        public delegate void InitializeResultHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised once the tree has been read, and after each change to it from then on.
        /// </summary>
        public event InitializeResultHandler InitializeReturn;

        public class VolumeInfo
        {
            private EDSDK.EdsVolumeInfo info;
            private readonly List<ObjectItemInfo> items = new List<ObjectItemInfo>();
            private readonly List<ObjectItemInfo> folders = new List<ObjectItemInfo>();
            private readonly List<string> printMark = new List<string>();
            private readonly List<string> sendMark = new List<string>();

            public VolumeInfo(VolumeItemInfo volume)
            {
                info = volume.VolumeInfo;
            }

            /// <summary>
            /// The card, its label in the "CF:" form.
            /// </summary>
            public EDSDK.EdsVolumeInfo Info { get { return info; } }
            public List<ObjectItemInfo> Items { get { return items; } }
            public List<ObjectItemInfo> Folders { get { return folders; } }
            public List<string> PrintMark { get { return printMark; } }
            public List<string> SendMark { get { return sendMark; } }

            public void Clear()
            {
                items.Clear();
                folders.Clear();
                printMark.Clear();
                sendMark.Clear();
            }
        }

        private static readonly string tempRoot = Path.Combine(Path.Combine(Path.GetTempPath(), "EOS Utility"), "Tree");
        private readonly List<VolumeInfo> volumeList = new List<VolumeInfo>();
        private CameraController controller;
        private volatile bool initFlag;

        public List<VolumeInfo> VolumeList { get { return volumeList; } }

        /// <summary>
        /// True once the tree has been read; set back to false to wait for a new reading.
        /// </summary>
        public bool InitFlag
        {
            get { return initFlag; }
            set { initFlag = value; }
        }

        /// <summary>
        /// Follows the camera of the controller and asks it for its directory tree.
        /// </summary>
        public void InitializeController(CameraController controller)
        {
            TerminateController();
            this.controller = controller;
            initFlag = false;
            controller.CameraModel.DirectoryItemChange += directoryItemChanged;
            controller.actionPerformed("directoryTree", EventArgs.Empty);
        }

        public void TerminateController()
        {
            if (controller != null)
            {
                controller.CameraModel.DirectoryItemChange -= directoryItemChanged;
                controller = null;
            }
        }

        /// <summary>
        /// Each card's files in path order.
        /// </summary>
        public void Sort()
        {
            foreach (VolumeInfo volume in volumeList)
            {
                volume.Items.Sort((a, b) => string.Compare(a.SourcePath, b.SourcePath, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// The local file a camera item (by its path, "CF:\DCIM\...") is copied to for viewing.
        /// </summary>
        public static string CreateTempPath(string sourcePath)
        {
            string relative = sourcePath.Replace(":", string.Empty).Replace('\\', Path.DirectorySeparatorChar);
            string path = Path.Combine(tempRoot, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return path;
        }

        public static void RemoveTemp()
        {
            try
            {
                if (Directory.Exists(tempRoot))
                {
                    Directory.Delete(tempRoot, true);
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// A list with a newly listed card is a whole tree and replaces what was known; other
        /// lists add or remove single items, or bring an item's new attributes.
        /// </summary>
        private void directoryItemChanged(object sender, ObjectItemInfoListArgs e)
        {
            bool tree = e.ObjectList.Exists(i => i.IsVolume && i.Event == ObjectItemEvent.Created);
            lock (volumeList)
            {
                foreach (ObjectItemInfo item in e.ObjectList)
                {
                    if (item.IsVolume)
                    {
                        volumeChanged((VolumeItemInfo)item, tree);
                    }
                    else if (item.Event == ObjectItemEvent.Removed)
                    {
                        foreach (VolumeInfo volume in volumeList)
                        {
                            volume.Items.RemoveAll(i => i.ObjectRef == item.ObjectRef);
                            volume.Folders.RemoveAll(i => i.ObjectRef == item.ObjectRef);
                        }
                    }
                    else if (item.Event == ObjectItemEvent.Created)
                    {
                        add(item);
                    }
                    else if (item.Event == ObjectItemEvent.InfoChanged)
                    {
                        foreach (VolumeInfo volume in volumeList)
                        {
                            foreach (ObjectItemInfo listed in volume.Items)
                            {
                                foreach (ObjectItemInfo file in listed.Items.Concat(new[] { listed }).Where(i => i.ObjectRef == item.ObjectRef))
                                {
                                    file.Attribute = item.Attribute;
                                }
                            }
                        }
                    }
                }
            }
            if (tree || initFlag)
            {
                initFlag = true;
                InitializeReturn?.Invoke(this, EventArgs.Empty);
            }
        }

        private void volumeChanged(VolumeItemInfo item, bool tree)
        {
            int index = volumeList.FindIndex(v => v.Info.szVolumeLabel == item.VolumeInfo.szVolumeLabel);
            if (item.Event == ObjectItemEvent.VolumeRemoved)
            {
                if (index >= 0)
                {
                    volumeList.RemoveAt(index);
                }
                return;
            }
            VolumeInfo volume = new VolumeInfo(item);
            if (index < 0)
            {
                volumeList.Add(volume);
            }
            else if (tree)
            {
                volumeList[index] = volume;
            }
        }

        private void add(ObjectItemInfo item)
        {
            string label = item.SourcePath.Remove(item.SourcePath.IndexOf(':') + 1);
            VolumeInfo volume = volumeList.Find(v => v.Info.szVolumeLabel == label);
            if (volume == null)
            {
                return;
            }
            if (item.DirectoryInfo.isFolder != 0)
            {
                volume.Folders.Add(item);
                return;
            }
            string name = item.DirectoryInfo.szFileName ?? string.Empty;
            if (string.Equals(name, "AUTPRINT.MRK", StringComparison.OrdinalIgnoreCase))
            {
                volume.PrintMark.AddRange(readMarks(item));
                return;
            }
            if (string.Equals(name, "AUTXFER.MRK", StringComparison.OrdinalIgnoreCase))
            {
                volume.SendMark.AddRange(readMarks(item));
                return;
            }
            ObjectItemInfo first = item.DirectoryInfo.GroupID == 0 ? null
                : volume.Items.Find(i => i.DirectoryInfo.GroupID == item.DirectoryInfo.GroupID);
            if (first != null)
            {
                first.Items.Add(item);
            }
            else
            {
                volume.Items.Add(item);
            }
        }

        /// <summary>
        /// The pictures an order file names, e.g. "../DCIM/100CANON/IMG_0001.JPG".
        /// </summary>
        private static List<string> readMarks(ObjectItemInfo item)
        {
            List<string> marks = new List<string>();
            IntPtr stream;
            if (EDSDK.EdsCreateMemoryStream(item.DirectoryInfo.Size, out stream) != EDSDK.EDS_ERR_OK)
            {
                return marks;
            }
            byte[] text = new byte[item.DirectoryInfo.Size];
            uint read = 0;
            if (EDSDK.EdsDownload(item.ObjectRef, item.DirectoryInfo.Size, stream) == EDSDK.EDS_ERR_OK
                && EDSDK.EdsDownloadComplete(item.ObjectRef) == EDSDK.EDS_ERR_OK
                && EDSDK.EdsSeek(stream, 0, EDSDK.EdsSeekOrigin.Begin) == EDSDK.EDS_ERR_OK)
            {
                EDSDK.EdsRead(stream, (uint)text.Length, text, out read);
            }
            EDSDK.EdsRelease(stream);
            foreach (Match match in Regex.Matches(Encoding.ASCII.GetString(text, 0, (int)read), "<SRC\\s*=\\s*\"([^\"]+)\"", RegexOptions.IgnoreCase))
            {
                marks.Add(match.Groups[1].Value);
            }
            return marks;
        }
    }
}
