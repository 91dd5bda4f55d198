/*
 * Defines two event-argument types for camera events. VolumeInfoChangedEventArgs collects EDSDK
 * volume records one at a time through Add, plus a caller-set Changed flag.
 * PropertyChangedEventArgs carries a property ID with an optional parameter, size and payload. Any
 * field the chosen constructor does not set keeps its default of 0 or null, and every field can be
 * changed later through its setter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Security.Permissions;

using EDSDKLib;
using System.ComponentModel;

namespace EOSUtility
{
    public class VolumeInfoChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// The list is created with the object, so VoumeInfo never returns null. Add appends
        /// without checking for duplicates.
        /// </summary>
        List<EDSDK.EdsVolumeInfo> volumeInfo = new List<EDSDK.EdsVolumeInfo>();
        bool changed;

        public void Add(EDSDK.EdsVolumeInfo volume)
        {
            volumeInfo.Add(volume);
        }

        /// <summary>
        /// Returns the same list instance, so changes made by the caller show up in this object.
        /// </summary>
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

        /// <summary>
        /// Size stays 0 here even though Data is set.
        /// </summary>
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
        /// The userset struct is turned into a byte array, and Size comes from that array's length.
        /// The size argument is not stored.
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
}
