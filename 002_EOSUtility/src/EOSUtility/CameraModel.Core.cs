using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// One connected camera: its session, the locks on its own controls, the property values and
    /// descriptions read from it, and the events that tell the screens about them. Each camera
    /// model (CameraModelKNNN) derives from it and states what that camera can do.
    /// </summary>
    public partial class CameraModel
    {
        public CameraModel()
        {
        }

        #region Camera and session

        private IntPtr camera = IntPtr.Zero;
        private EDSDK.EdsDeviceInfo deviceInfo;
        private bool sessionOpened;

        /// <summary>
        /// The SDK's reference to the camera.
        /// </summary>
        public IntPtr Camera
        {
            get { return camera; }
            set { camera = value; }
        }

        public EDSDK.EdsDeviceInfo DeviceInfo
        {
            get { return deviceInfo; }
            set { deviceInfo = value; }
        }

        /// <summary>
        /// Opens the session and reads the values every screen starts from.
        /// </summary>
        public virtual uint OpenSession()
        {
            uint err = EDSDK.EdsOpenSession(camera);
            if (err == EDSDK.EDS_ERR_OK)
            {
                sessionOpened = true;
                foreach (uint id in initialProperties)
                {
                    // A camera without one of these simply has no value for it.
                    DownloadProperty(id, 0);
                }
            }
            return err;
        }

        /// <summary>
        /// Properties read when the session opens: the model ID, the name and firmware, where
        /// pictures go, the shooting settings, the live view state and the lens.
        /// </summary>
        private static readonly uint[] initialProperties = {
            ModelIDPropertyID, EDSDK.PropID_ProductName, EDSDK.PropID_FirmwareVersion, EDSDK.PropID_BatteryLevel,
            EDSDK.PropID_SaveTo, EDSDK.PropID_AEMode, EDSDK.PropID_DriveMode, EDSDK.PropID_ImageQuality,
            EDSDK.PropID_AvailableShots, EDSDK.PropID_Evf_OutputDevice, EDSDK.PropID_Evf_Mode, EDSDK.PropID_LensStatus };

        public virtual uint CloseSession()
        {
            if (!sessionOpened)
            {
                return EDSDK.EDS_ERR_OK;
            }
            uint err = EDSDK.EdsCloseSession(camera);
            sessionOpened = false;
            uiLockCount = 0;
            temporaryLocked = false;
            notifySessionClosed(EventArgs.Empty);
            return err;
        }

        #endregion

        #region Locks

        private int uiLockCount;
        private bool temporaryLocked;

        /// <summary>
        /// How many UILock calls are not yet matched by UIUnLock; the camera's own controls stay
        /// locked while it is above zero.
        /// </summary>
        public int UILockCount
        {
            get { return uiLockCount; }
        }

        public uint UILock()
        {
            uint err = EDSDK.EDS_ERR_OK;
            if (uiLockCount == 0 && !temporaryLocked)
            {
                err = EDSDK.EdsSendStatusCommand(camera, EDSDK.CameraState_UILock, 0);
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                uiLockCount++;
            }
            return err;
        }

        /// <summary>
        /// Gives back one lock, or all of them when all is true; the camera is unlocked when
        /// none is left.
        /// </summary>
        public uint UIUnLock(bool all)
        {
            if (uiLockCount == 0)
            {
                return EDSDK.EDS_ERR_OK;
            }
            uiLockCount = all ? 0 : uiLockCount - 1;
            if (uiLockCount == 0 && !temporaryLocked)
            {
                return EDSDK.EdsSendStatusCommand(camera, EDSDK.CameraState_UIUnLock, 0);
            }
            return EDSDK.EDS_ERR_OK;
        }

        /// <summary>
        /// Locks the camera for the length of one command unless the UI lock already holds it.
        /// </summary>
        public uint TemporaryLock()
        {
            if (uiLockCount > 0 || temporaryLocked)
            {
                return EDSDK.EDS_ERR_OK;
            }
            uint err = EDSDK.EdsSendStatusCommand(camera, EDSDK.CameraState_UILock, 0);
            if (err == EDSDK.EDS_ERR_OK)
            {
                temporaryLocked = true;
            }
            return err;
        }

        public uint TemporaryUnLock()
        {
            if (!temporaryLocked)
            {
                return EDSDK.EDS_ERR_OK;
            }
            temporaryLocked = false;
            if (uiLockCount > 0)
            {
                return EDSDK.EDS_ERR_OK;
            }
            return EDSDK.EdsSendStatusCommand(camera, EDSDK.CameraState_UIUnLock, 0);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The property that holds the camera's model ID, 0x80000NNN for model KNNN.
        /// </summary>
        public const uint ModelIDPropertyID = 0x01000001;

        private readonly Dictionary<ulong, object> properties = new Dictionary<ulong, object>();
        private readonly Dictionary<uint, EDSDK.EdsDataType> dataTypes = new Dictionary<uint, EDSDK.EdsDataType>();
        private readonly Dictionary<uint, EDSDK.EdsPropertyDesc> descs = new Dictionary<uint, EDSDK.EdsPropertyDesc>();

        private static ulong key(uint propertyID, int param)
        {
            return ((ulong)propertyID << 32) | (uint)param;
        }

        /// <summary>
        /// The last value read from or written to the camera, or null when there is none.
        /// </summary>
        public virtual object getProperty(uint propertyID, int param)
        {
            object value;
            lock (properties)
            {
                properties.TryGetValue(key(propertyID, param), out value);
            }
            return value;
        }

        /// <summary>
        /// Keeps a value read from the camera (size bytes at ptr) and tells the screens.
        /// </summary>
        public virtual void setProperty(uint propertyID, int param, IntPtr ptr, int size)
        {
            EDSDK.EdsDataType type;
            lock (properties)
            {
                dataTypes.TryGetValue(propertyID, out type);
            }
            object value = decode(type, ptr, size);
            storeProperty(propertyID, param, value);
            notifyPropertyChanged(new PropertyChangedEventArgs(propertyID, param, size, value));
        }

        protected void storeProperty(uint propertyID, int param, object value)
        {
            lock (properties)
            {
                properties[key(propertyID, param)] = value;
            }
        }

        /// <summary>
        /// Numbers come back as int or uint as the camera types them, text as string, lists of
        /// numbers as arrays and anything else as the bytes themselves.
        /// </summary>
        private static object decode(EDSDK.EdsDataType type, IntPtr ptr, int size)
        {
            switch (type)
            {
                case EDSDK.EdsDataType.Int32:
                    return Marshal.ReadInt32(ptr);
                case EDSDK.EdsDataType.UInt32:
                    return (uint)Marshal.ReadInt32(ptr);
                case EDSDK.EdsDataType.String:
                    return Marshal.PtrToStringAnsi(ptr);
                case EDSDK.EdsDataType.Int32_Array:
                    {
                        int[] values = new int[size / 4];
                        Marshal.Copy(ptr, values, 0, values.Length);
                        return values;
                    }
                case EDSDK.EdsDataType.UInt32_Array:
                    {
                        int[] values = new int[size / 4];
                        Marshal.Copy(ptr, values, 0, values.Length);
                        return Array.ConvertAll(values, v => (uint)v);
                    }
                case EDSDK.EdsDataType.FocusInfo:
                    return Marshal.PtrToStructure(ptr, typeof(EDSDK.EdsFocusInfo));
                case EDSDK.EdsDataType.Time:
                    return Marshal.PtrToStructure(ptr, typeof(EDSDK.EdsTime));
                case EDSDK.EdsDataType.PictureStyleDesc:
                    return Marshal.PtrToStructure(ptr, typeof(EDSDK.EdsPictureStyleDesc));
            }
            byte[] bytes = new byte[size];
            Marshal.Copy(ptr, bytes, 0, size);
            return bytes;
        }

        /// <summary>
        /// Reads one property from the camera into the model.
        /// </summary>
        public uint DownloadProperty(uint propertyID, int param)
        {
            EDSDK.EdsDataType type;
            int size;
            uint err = EDSDK.EdsGetPropertySize(camera, propertyID, param, out type, out size);
            if (err == EDSDK.EDS_ERR_OK)
            {
                lock (properties)
                {
                    dataTypes[propertyID] = type;
                }
                IntPtr ptr = Marshal.AllocHGlobal(Math.Max(size, 4));
                try
                {
                    err = EDSDK.EdsGetPropertyData(camera, propertyID, param, size, ptr);
                    if (err == EDSDK.EDS_ERR_OK)
                    {
                        setProperty(propertyID, param, ptr, size);
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(ptr);
                }
            }
            return err;
        }

        /// <summary>
        /// Writes one property to the camera; the camera's property event brings the new value
        /// back into the model.
        /// </summary>
        public uint UploadProperty(uint propertyID, int param, int size, object data)
        {
            return EDSDK.EdsSetPropertyData(camera, propertyID, param, size, data);
        }

        /// <summary>
        /// The values the camera allows for a property, or an empty description.
        /// </summary>
        public EDSDK.EdsPropertyDesc GetPropertyDesc(uint propertyID)
        {
            EDSDK.EdsPropertyDesc desc;
            lock (descs)
            {
                if (!descs.TryGetValue(propertyID, out desc))
                {
                    desc = new EDSDK.EdsPropertyDesc();
                }
            }
            return desc;
        }

        public uint DownloadPropertyDesc(uint propertyID)
        {
            EDSDK.EdsPropertyDesc desc;
            uint err = EDSDK.EdsGetPropertyDesc(camera, propertyID, out desc);
            if (err == EDSDK.EDS_ERR_OK)
            {
                lock (descs)
                {
                    descs[propertyID] = desc;
                }
                notifyPropertyDescChanged(new PropertyDescChangedEventArgs(propertyID, desc));
            }
            return err;
        }

        /// <summary>
        /// The caption a wireless file transmitter adds to the pictures it sends: the special
        /// property "TransferCaption", which the camera keeps as a text property of this number
        /// (the code names none; it is the stand-in camera's).
        /// </summary>
        public const uint PropID_TransferCaption = 0x01000022;

        /// <summary>
        /// Settings that a camera model keeps under its own names, apart from the properties.
        /// The base camera has only the transfer caption and, like the models without one, it
        /// records no aspect (0); the models hand it the names they do not keep.
        /// </summary>
        public virtual object SpecialProperty(string specialProperty)
        {
            return specialProperty == "TransferCaption" ? getProperty(PropID_TransferCaption, 0)
                : specialProperty == "aspect" ? (object)0 : null;
        }

        public virtual uint DownloadSpecialProperty(string specialProperty)
        {
            return specialProperty == "TransferCaption" ? DownloadProperty(PropID_TransferCaption, 0) : EDSDK.EDS_ERR_OK;
        }

        public virtual uint UploadSpecialProperty(string specialProperty, int size, object data)
        {
            return specialProperty == "TransferCaption" ? UploadProperty(PropID_TransferCaption, 0, size, data) : EDSDK.EDS_ERR_OK;
        }

        #endregion

        #region Operations

        // Camera commands and status commands of the SDK that the binding does not name.
        protected const uint CameraCommand_MovieSelectSwON = 0x00000107;
        protected const uint CameraCommand_MovieSelectSwOFF = 0x00000108;
        protected const uint CameraCommand_PopupBuiltInFlash = 0x00000109;
        protected const uint CameraCommand_ResetMirrorLockUpState = 0x0000010A;

        private bool isBulb;
        private bool isAFOn;

        /// <summary>
        /// True while a bulb exposure is open.
        /// </summary>
        public bool IsBulb
        {
            get { return isBulb; }
            set { isBulb = value; }
        }

        /// <summary>
        /// True while live view autofocus is on.
        /// </summary>
        public bool IsAFOn
        {
            get { return isAFOn; }
            set { isAFOn = value; }
        }

        public uint TakePicture()
        {
            return EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_TakePicture, 0);
        }

        /// <summary>
        /// Opens (start) or closes a bulb exposure.
        /// </summary>
        public uint BulbTakePicture(bool start)
        {
            uint err = EDSDK.EdsSendCommand(camera, start ? EDSDK.CameraCommand_BulbStart : EDSDK.CameraCommand_BulbEnd, 0);
            if (err == EDSDK.EDS_ERR_OK)
            {
                isBulb = start;
            }
            return err;
        }

        /// <summary>
        /// Presses the shutter button half or fully, or lets it go (param as the camera takes it).
        /// </summary>
        public uint ReleaseSwitch(int param)
        {
            uint err = EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_PressShutterButton, param);
            // In bulb mode the full press opens the exposure and letting go closes it.
            if (err == EDSDK.EDS_ERR_OK && IsBulbMode)
            {
                isBulb = (param & 0xFF) == 3;
            }
            return err;
        }

        public uint ExtendShutDownTimer()
        {
            return EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_ExtendShutDownTimer, 0);
        }

        #endregion
    }
}
