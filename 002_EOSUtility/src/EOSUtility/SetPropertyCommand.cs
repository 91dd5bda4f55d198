/*
 * Sends one property value to the camera under a temporary lock and reports failures back through
 * the model. An upload of the same property within 200 ms of the last one waits 50 ms first. The
 * last ID and time are static, so they are shared by every instance. The command always returns
 * true and leaves the SDK result in LastError.
 */
using System;
using System.Threading;

using EDSDKLib;

namespace EOSUtility
{
    class SetPropertyCommand : CameraCommand
    {
        PropertyChangedEventArgs e;
        /// <summary>
        /// Shared across all instances and updated only after an upload attempt.
        /// </summary>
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
                // The unlock at the end runs only if this lock was taken.
                unLock = true;
            }

            // For example, two uploads of one property 120 ms apart: the second sleeps 50 ms. A
            // different property, or a gap of 200 ms or more, goes straight through.
            if (err == EDSDK.EDS_ERR_OK && previousID == propertyId && (Environment.TickCount - tickCount) < 200)
            {
                Thread.Sleep(50);
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
                err = model.UploadProperty(propertyId, param, size, propdata);
                previousID = propertyId;
                tickCount = Environment.TickCount;
            }

            if (unLock)
            {
                model.TemporaryUnLock();
            }

            if (err != EDSDK.EDS_ERR_OK)
            {
                // On failure the model's current value for the property is announced again.
                model.notifyPropertyChanged(new PropertyChangedEventArgs(propertyId, param, model.getProperty(propertyId, param)));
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

            return true;
        }
    }
}
