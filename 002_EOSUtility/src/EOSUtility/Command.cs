/*
 * Defines event data with an optional state object and a settable success flag, plus two camera
 * commands built on CameraCommand. TerminateCommand releases the UI lock and then closes the
 * camera session. GetPropertyCommand takes a temporary lock, downloads either one property or a
 * fixed set of nine, releases the lock, and then reports failures to the UI. Both commands return
 * true from execute whatever happens and leave their outcome in LastError.
 */
using EDSDKLib;
using System;

namespace EOSUtility
{
    public class UILockedEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the second constructor; the parameterless constructor leaves it null.
        /// </summary>
        private object state;
        /// <summary>
        /// Starts false and can be changed by whoever handles the event.
        /// </summary>
        private bool succeed;

        public UILockedEventArgs()
        {
        }
        public UILockedEventArgs(object state)
        {
            this.state = state;
        }

        public object State
        {
            get { return state; }
        }

        public bool Succeed
        {
            get { return succeed; }
            set { succeed = value; }
        }
    }

    public class TerminateCommand : CameraCommand
    {
        public TerminateCommand(CameraModel model)
            : base(model) { }
        /// <summary>
        /// The UI is unlocked before the session closes. err is never reassigned, so LastError ends
        /// up as EDS_ERR_OK and the result is true.
        /// </summary>
        public override bool execute()
        {
            uint err = EDSDK.EDS_ERR_OK; ;
            model.UIUnLock(true);   
            model.CloseSession();  
            //	Session is over
            LastError = err;

            return true;
        }
    }

    class GetPropertyCommand : CameraCommand
    {
        /// <summary>
        /// The property setters below write straight into this shared object, so any change is also
        /// seen by whoever passed it in.
        /// </summary>
        private PropertyChangedEventArgs e;  
        public GetPropertyCommand(CameraModel model, PropertyChangedEventArgs e)
            : base(model)
        {
            this.e = e;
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

        public override CommandType CommandType
        {
            get
            {
                return CommandType.GetProperty;
            }        
        }

        public override bool execute()
        {
            //  Get camera settings information (Aperture value, ISO sensitivity, etc.)  
            //  Get the settings information about a camera and notify UI of it.
            uint propertyID = e.PropertyID;
            int param = e.Param;
            uint err = EDSDK.EDS_ERR_OK;
            // Records whether the lock was taken, so that TemporaryUnLock is called only after a
            // successful TemporaryLock.
            bool lockFlag = false;  
            // err starts as EDS_ERR_OK, so the lock is always attempted.
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = model.TemporaryLock();
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                lockFlag = true;   
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
                // PropID_Unknown requests a full refresh of nine properties, each with the same
                // param. The chain stops at the first failure; for example, if Av fails, ISOSpeed
                // through WhiteBalance are not downloaded and that Av error is the one reported.
                if (propertyID == EDSDK.PropID_Unknown)
                {
                    if (err == EDSDK.EDS_ERR_OK)
                        err = model.DownloadProperty(EDSDK.PropID_AEMode, param);
                    if (err == EDSDK.EDS_ERR_OK)
                        err = model.DownloadProperty(EDSDK.PropID_Tv, param);
                    if (err == EDSDK.EDS_ERR_OK)
                        err = model.DownloadProperty(EDSDK.PropID_Av, param);
                    if (err == EDSDK.EDS_ERR_OK)
                        err = model.DownloadProperty(EDSDK.PropID_ISOSpeed, param);
                    if (err == EDSDK.EDS_ERR_OK)
                        err = model.DownloadProperty(EDSDK.PropID_ExposureCompensation, param);
                    if (err == EDSDK.EDS_ERR_OK)
                        err = model.DownloadProperty(EDSDK.PropID_MeteringMode, param);
                    if (err == EDSDK.EDS_ERR_OK)
                        err = model.DownloadProperty(EDSDK.PropID_ImageQuality, param);
                    if (err == EDSDK.EDS_ERR_OK)
                        err = model.DownloadProperty(EDSDK.PropID_DriveMode, param);
                    if (err == EDSDK.EDS_ERR_OK)
                        err = model.DownloadProperty(EDSDK.PropID_WhiteBalance, param);
                }
                else
                {
                    err = model.DownloadProperty(propertyID, param);
                }
            }

          
            // Unlocking comes before any notification, so the lock is released whether the
            // download worked or not.
            if (lockFlag)
            {
                model.TemporaryUnLock();
            }
             
            switch (err)
            {
                case EDSDK.EDS_ERR_OK:
                    //  If there is no error, nothing to do
                    break;
                case EDSDK.EDS_ERR_NOT_SUPPORTED:
                    {
                        //  Even if propID is not found, do not notify it as an error
                        break;
                    }
                // DEVICE_BUSY is raised as a warning and any other code as an error; NOT_SUPPORTED
                // falls in neither branch and is silent.
                default:
                    //  Notify UI that an error occurred while acquiring camera settings information.
                    if (err == EDSDK.EDS_ERR_DEVICE_BUSY)
                    {
                        model.notifyWarning(new WarningEventArgs(err));
                    }
                    else
                    {
                        model.notifyError(new ErrorEventArgs(err));
                    }
                    break;
            }

            LastError = err;

            // Returns true even on failure, so callers must read LastError to learn the result.
            return true;
        }
    }

    
}
