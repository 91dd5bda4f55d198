using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Security.Permissions;

using EDSDKLib;
using System.ComponentModel;

namespace EOSUtility
{
    /// <summary>
    /// Carries the volumes collected with Add; Changed is set separately by whoever raises the
    /// event.
    /// </summary>
    public class VolumeInfoChangedEventArgs : System.EventArgs
    {
        List<EDSDK.EdsVolumeInfo> volumeInfo = new List<EDSDK.EdsVolumeInfo>();
        bool changed;

        public void Add(EDSDK.EdsVolumeInfo volume)
        {
            volumeInfo.Add(volume);
        }

        public List<EDSDK.EdsVolumeInfo> VoumeInfo
        {
            get { return volumeInfo; }
        }

        public bool Changed
        {
            get { return changed; }
            set { changed = value; }
        }
    }

    public class PropertyChangedEventArgs : System.EventArgs
    {
        uint propertyID;
        int param;
        int size;
        object data;

        public PropertyChangedEventArgs(uint propertyID)
        {
            this.propertyID = propertyID;
        }

        public PropertyChangedEventArgs(uint propertyID, int param)
        {
            this.propertyID = propertyID;
            this.param = param;
        }

        public PropertyChangedEventArgs(uint propertyID, int param, object data)
        {
            this.propertyID = propertyID;
            this.param = param;
            this.data = data;
        }

        public PropertyChangedEventArgs(uint propertyID, int param, int size, object data)
        {
            this.propertyID = propertyID;
            this.param = param;
            this.size = size;
            this.data = data;
        }

        /// <summary>
        /// Stores the converted byte buffer as Data, and Size is taken from that buffer rather than
        /// from the size argument.
        /// </summary>
        public PropertyChangedEventArgs(uint propertyID, int param, int size, EDSDK.EdsUsersetData data)
        {
            this.propertyID = propertyID;
            this.param = param;
            byte[] buff = EDSDK.CnvUsersetData(data);
            this.data = buff;
            this.size = buff.Length;
        }

        public uint PropertyID
        {
            get { return propertyID; }
            set { propertyID = value; }
        }

        public int Param
        {
            get { return param; }
            set { param = value; }
        }

        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        public object Data
        {
            get { return data; }
            set { data = value; }
        }
    }

    /// <summary>
    /// Queued command that writes one property to the camera under a temporary lock, spacing quick
    /// repeats of the same property.
    /// </summary>
    class SetPropertyCommand : CameraCommand
    {
        PropertyChangedEventArgs e;
        static uint previousID;
        static int tickCount;

        public SetPropertyCommand(CameraModel model, PropertyChangedEventArgs e)
            : base(model)
        {
            this.e = e;
        }

        public override CommandType CommandType
        {
            get { return CommandType.SetProperty; }
        }

        public uint PorpertyID
        {
            get { return e.PropertyID; }
            set { e.PropertyID = value; }
        }

        public int Param
        {
            get { return e.Param; }
            set { e.Param = value; }
        }

        public int Size
        {
            get { return e.Size; }
            set { e.Size = value; }
        }

        public object Data
        {
            get { return e.Data; }
            set { e.Data = value; }
        }

        public override bool execute()
        {
            uint propertyId = e.PropertyID;
            int param = e.Param;
            int size = e.Size;
            object propdata = e.Data;

            uint err = 0;

            bool unLock = false;
            if (err == 0)
            {
                err = model.TemporaryLock();
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
                unLock = true;
            }

            // Writes of the same property less than 200 ms after the previous write (TickCount
            // difference) wait 50 ms first. previousID and tickCount are static, so this spacing
            // applies across all SetPropertyCommand instances.
            if (err == EDSDK.EDS_ERR_OK && previousID == propertyId && (Environment.TickCount - tickCount) < 200)
            {
                Thread.Sleep(50);
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
                err = model.UploadProperty(propertyId, param, size, propdata);
                // The time and ID are recorded only after an upload was attempted under a held
                // lock, so a failed lock never starts a spacing window.
                previousID = propertyId;
                tickCount = Environment.TickCount;
            }

            // Unlock only when TemporaryLock succeeded, even if the upload then failed.
            if (unLock)
            {
                model.TemporaryUnLock();
            }

            if (err != EDSDK.EDS_ERR_OK)
            {
                // On failure, re-announce the value read back from the model so listeners can
                // restore the shown value instead of the rejected one.
                model.notifyPropertyChanged(new PropertyChangedEventArgs(propertyId, param, model.getProperty(propertyId, param)));
                // Error code 129 is reported as a warning; every other failure is reported as an
                // error.
                if (err == 129u)
                {
                    model.notifyWarning(new WarningEventArgs(err));
                }
                else
                {
                    model.notifyError(new ErrorEventArgs(err));
                }
            }

            LastError = err;

            // Always returns true, even on failure; callers must check LastError for the outcome.
            return true;
        }
    }
}
