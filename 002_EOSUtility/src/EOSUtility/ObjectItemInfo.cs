using System;
using System.Collections.Generic;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// What happened to a camera object (file, folder or volume).
    /// </summary>
    public enum ObjectItemEvent
    {
        Non,
        Created,
        Removed,
        InfoChanged,
        ContentChanged,
        Update,
        VolumeAdded,
        VolumeRemoved,
        VolumeInfoChanged,
        VolumeUpdate
    }

    public delegate void ObjectEventHandler(Object sender, ObjectEventArgs e);
    public delegate void ObjectItemInfoListHandler(Object sender, ObjectItemInfoListArgs e);

    /// <summary>
    /// One camera object (or stream) and, for downloads, the path to save it to.
    /// </summary>
    public class ObjectEventArgs : EventArgs
    {
        private IntPtr obj;
        private ObjectItemEvent objectEvent;
        private string pathName;

        public ObjectEventArgs(IntPtr obj)
        {
            this.obj = obj;
        }

        public ObjectEventArgs(IntPtr obj, ObjectItemEvent objectEvent)
        {
            this.obj = obj;
            this.objectEvent = objectEvent;
        }

        public ObjectEventArgs(IntPtr obj, string pathName)
        {
            this.obj = obj;
            this.pathName = pathName;
        }

        public IntPtr Object
        {
            get { return obj; }
        }

        public ObjectItemEvent Event
        {
            get { return objectEvent; }
        }

        public string PathName
        {
            get { return pathName; }
            set { pathName = value; }
        }
    }

    /// <summary>
    /// A file, folder or volume of the camera's card, with the path it stands under there and,
    /// once downloaded, the path of the copy on this computer.
    /// </summary>
    public class ObjectItemInfo
    {
        protected ObjectItemEvent eventCode;
        protected IntPtr objectRef;
        protected EDSDK.EdsDirectoryItemInfo directoryInfo;
        protected EDSDK.EdsFileAttribute attribute;
        protected string sourcePath = string.Empty;
        private string downloadPath = string.Empty;
        private List<ObjectItemInfo> items = new List<ObjectItemInfo>();

        public ObjectItemInfo()
        {
        }

        /// <summary>
        /// An item found on a local disk rather than on the camera.
        /// </summary>
        public ObjectItemInfo(string path)
        {
            this.sourcePath = path;
            this.downloadPath = path;
            this.directoryInfo.szFileName = System.IO.Path.GetFileName(path);
            if (System.IO.File.Exists(path))
            {
                this.directoryInfo.Size = (uint)new System.IO.FileInfo(path).Length;
            }
        }

        public ObjectItemInfo(IntPtr objectRef, EDSDK.EdsDirectoryItemInfo directoryInfo)
        {
            this.objectRef = objectRef;
            this.directoryInfo = directoryInfo;
            this.sourcePath = directoryInfo.szFileName;
        }

        /// <summary>
        /// The source path is the parent's path joined with the item's name, e.g. "CF:" and
        /// "DCIM" give "CF:\DCIM".
        /// </summary>
        public ObjectItemInfo(ObjectItemEvent eventCode, IntPtr objectRef, EDSDK.EdsDirectoryItemInfo directoryInfo,
            EDSDK.EdsFileAttribute attribute, string parentPath)
        {
            this.eventCode = eventCode;
            this.objectRef = objectRef;
            this.directoryInfo = directoryInfo;
            this.attribute = attribute;
            this.sourcePath = string.IsNullOrEmpty(directoryInfo.szFileName) ? parentPath
                : (string.IsNullOrEmpty(parentPath) ? directoryInfo.szFileName : parentPath + "\\" + directoryInfo.szFileName);
        }

        public ObjectItemEvent Event
        {
            get { return eventCode; }
            set { eventCode = value; }
        }

        public IntPtr ObjectRef
        {
            get { return objectRef; }
        }

        public EDSDK.EdsDirectoryItemInfo DirectoryInfo
        {
            get { return directoryInfo; }
        }

        public EDSDK.EdsFileAttribute Attribute
        {
            get { return attribute; }
            set { attribute = value; }
        }

        public string SourcePath
        {
            get { return sourcePath; }
        }

        public string DownloadPath
        {
            get { return downloadPath; }
            set { downloadPath = value; }
        }

        /// <summary>
        /// Further files of the same shot (same GroupID) kept with this one.
        /// </summary>
        public List<ObjectItemInfo> Items
        {
            get { return items; }
            set { items = value; }
        }

        /// <summary>
        /// Whatever a window keeps with the item (its thumbnail, its place in a music list).
        /// </summary>
        public object Incidental { get; set; }

        /// <summary>
        /// True when a print or transfer order's picture path ("../DCIM/100CANON/IMG_0001.JPG")
        /// names this item or a further file of its shot.
        /// </summary>
        public bool IsIncluded(string mark)
        {
            string path = sourcePath.Substring(sourcePath.IndexOf(':') + 1).Replace('\\', '/').TrimStart('/');
            string marked = mark.Replace('\\', '/');
            while (marked.StartsWith("../") || marked.StartsWith("./"))
            {
                marked = marked.Substring(marked.IndexOf('/') + 1);
            }
            return string.Equals(path, marked, StringComparison.OrdinalIgnoreCase) || items.Exists(i => i.IsIncluded(mark));
        }

        /// <summary>
        /// Lets go of the camera's reference to the item.
        /// </summary>
        public void Dispose()
        {
            if (objectRef != IntPtr.Zero)
            {
                EDSDK.EdsRelease(objectRef);
                objectRef = IntPtr.Zero;
            }
        }

        public virtual bool IsVolume
        {
            get { return false; }
        }

        public virtual EDSDK.EdsVolumeInfo VolumeInfo
        {
            get { return new EDSDK.EdsVolumeInfo(); }
        }
    }

    /// <summary>
    /// A list of camera items, and where a download of them was started from.
    /// </summary>
    public class ObjectItemInfoListArgs : EventArgs
    {
        private List<ObjectItemInfo> objectList;
        private DownloadEventArgs.DownloadSource downloadSource;

        public ObjectItemInfoListArgs(List<ObjectItemInfo> objectList)
            : this(objectList, DownloadEventArgs.DownloadSource.None)
        {
        }

        public ObjectItemInfoListArgs(List<ObjectItemInfo> objectList, DownloadEventArgs.DownloadSource downloadSource)
        {
            this.objectList = objectList;
            this.downloadSource = downloadSource;
        }

        public List<ObjectItemInfo> ObjectList
        {
            get { return objectList; }
        }

        public DownloadEventArgs.DownloadSource DownloadSource
        {
            get { return downloadSource; }
        }
    }
}
