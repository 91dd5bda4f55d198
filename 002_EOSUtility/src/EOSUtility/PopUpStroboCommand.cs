/*
 * Asks the camera model to pop up the built-in flash. A busy device is reported as a warning and
 * any other failure as an error.
 */
using EDSDKLib;

namespace EOSUtility
{
    class PopUpStroboCommand : CameraCommand
    {
        public PopUpStroboCommand(CameraModel model)
            : base(model)
        {
           
        }
        public override bool execute()
        {
            uint err = EDSDK.EDS_ERR_OK;
            err = model.PopUpBuiltInlFlash();
            if (err != EDSDK.EDS_ERR_OK)
            {
                if (err == EDSDK.EDS_ERR_DEVICE_BUSY)
                {
                    model.notifyWarning(new WarningEventArgs(err));
                }
                else
                {
                    ErrorEventArgs e = new ErrorEventArgs(err);
                    model.notifyError(e);
                }
            }

            // The error code is kept so callers can read the outcome.
            this.LastError = err;

            // Returns true even when the call failed, so success has to be judged from LastError.
            return true;
        }
    }

}
