using System;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// A property whose allowed values changed, and those values.
    /// </summary>
    public class PropertyDescChangedEventArgs : EventArgs
    {
        private uint propertyID;
        private EDSDK.EdsPropertyDesc propertyDesc;

        public PropertyDescChangedEventArgs(uint propertyID)
        {
            this.propertyID = propertyID;
        }

        public PropertyDescChangedEventArgs(uint propertyID, EDSDK.EdsPropertyDesc propertyDesc)
        {
            this.propertyID = propertyID;
            this.propertyDesc = propertyDesc;
        }

        public uint PropertyID
        {
            get { return propertyID; }
        }

        public EDSDK.EdsPropertyDesc PropertyDesc
        {
            get { return propertyDesc; }
        }
    }

    /// <summary>
    /// How far a transfer has come, in percent.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private int percentDone;

        public ProgressEventArgs(int percentDone)
        {
            this.percentDone = percentDone;
        }

        public int PercentDone
        {
            get { return percentDone; }
        }
    }

    /// <summary>
    /// Seconds a bulb exposure has been open.
    /// </summary>
    public class BulbExposureTimeEventArgs : EventArgs
    {
        private uint totalTime;

        public BulbExposureTimeEventArgs(uint totalTime)
        {
            this.totalTime = totalTime;
        }

        public uint TotoalTime
        {
            get { return totalTime; }
        }
    }

    /// <summary>
    /// Whether the camera is ready for the timer shooting to start.
    /// </summary>
    public class TimerSettingReadyEventArgs : EventArgs
    {
        private bool ready;

        public TimerSettingReadyEventArgs(bool ready)
        {
            this.ready = ready;
        }

        public bool Ready
        {
            get { return ready; }
        }
    }

    /// <summary>
    /// A step of a timer shooting series.
    /// </summary>
    public class TimerShootingEventArgs : EventArgs
    {
    }
}
