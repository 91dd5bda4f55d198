/*
 * Sends one live-view command with its parameter to the camera held by the model. A busy device
 * goes out as a warning, any other failure as an error, and the code is kept in LastError.
 */
using EDSDKLib;

namespace EOSUtility
{
    class SendEvfCommand : CameraCommand
    {
        private uint command;
        private int param;

        public SendEvfCommand(CameraModel model, SendCommandEventArgs e)
            : base(model)
        {
            // Command and parameter are value types copied at construction, so later changes to
            // the event args do not change what execute sends.
            this.command = e.Command;
            this.param = e.Param;
        }

        public override bool execute()
        {
            uint err = EDSDK.EDS_ERR_OK;

            err = EDSDK.EdsSendCommand(model.Camera, this.command, this.param);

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

            this.LastError = err;

            // True comes back whatever the result, so callers must check LastError.
            return true;
        }
    }

}
