/*
 * Downloads property descriptions from the camera model while holding its temporary lock. The
 * command takes either one property ID or, for the AllProp value, a fixed sequence of five IDs,
 * stopping at the first error. It then releases the lock, reports the outcome as a warning, an
 * error or nothing, stores it in LastError and returns true.
 */
using System;
using EDSDKLib;

namespace EOSUtility
{
    class GetPropertyDescCommand : CameraCommand
    {
        /// <summary>
        /// A PropertyID of this value requests the fixed list of five descriptions instead of a
        /// single one.
        /// </summary>
        private const UInt32 AllProp = 0xFFFF;
        /// <summary>
        /// This result code is reported as a warning rather than an error.
        /// </summary>
        private const UInt32 SetPropertyOutofMovieMode = 0x81;

        private PropertyDescChangedEventArgs e;

        public GetPropertyDescCommand(CameraModel model, PropertyDescChangedEventArgs e)
            : base(model)
        {
            this.e = e;
        }

        public override bool execute()
        {
            UInt32 err = EDSDK.EDS_ERR_OK;
            UInt32 propertyID = e.PropertyID;
            bool end = false;

            if (err == EDSDK.EDS_ERR_OK)
            {
                err = model.TemporaryLock();
            }
            if (err == EDSDK.EDS_ERR_OK)
            {
                // end records that the lock was taken, so TemporaryUnLock runs only after a
                // successful TemporaryLock.
                end = true;
            }

            if (err == EDSDK.EDS_ERR_OK)
            {
 				if (propertyID == AllProp)
				{
					// Each download runs only if the previous one succeeded, so the first failing
					// code is the one reported.
					if (err == EDSDK.EDS_ERR_OK)
 					{
 						err = model.DownloadPropertyDesc(0x00000400);
 					}
 					if (err == EDSDK.EDS_ERR_OK)
 					{
 						err = model.DownloadPropertyDesc(0x00000406);
 					}
 					if (err == EDSDK.EDS_ERR_OK)
 					{
 						err = model.DownloadPropertyDesc(0x00000405);
 					}
 					if (err == EDSDK.EDS_ERR_OK)
 					{
 						err = model.DownloadPropertyDesc(0x00000402);
 					}
 					if (err == EDSDK.EDS_ERR_OK)
 					{
						err = model.DownloadPropertyDesc(0x00000407);
					}
 				}
 				else
 				{
 				    err = model.DownloadPropertyDesc((UInt32)propertyID);
 				}
			}



            if (end)
            {
                model.TemporaryUnLock();
            }

            if (SetPropertyOutofMovieMode == err)
            {
                model.notifyWarning(new WarningEventArgs(err));
            }
            else if (err != EDSDK.EDS_ERR_OK)
            {
                model.notifyError(new ErrorEventArgs(err));
            }

            LastError = err;

            // Returns true whatever happened; failure is visible only through LastError and the
            // notifications.
            return true;
        }
    }
}
