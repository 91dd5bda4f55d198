using SDKERR = EDSDKLib.EDSDK.EdsErrorID;
using System;

namespace EOSUtility
{
    /// <summary>
    /// Object to start or end download processing
    /// </summary>
    class SetDownloadSequenceStatusCommand : CameraCommand
    {
        private bool bStart;
        private SetDownloadSequenceEventArgs e;

        public SetDownloadSequenceStatusCommand(CameraModel model, bool inbStart, SetDownloadSequenceEventArgs e) :
            base(model)
        {
            this.bStart = inbStart;
            this.e = e;
        }

        /// <summary>
        /// Property which indicates command type ( whether new thread is necessary or not )
        /// </summary>
        public override CommandType CommandType
        {
            // UILock is returned for both the start and the end of a sequence.
            get { return CommandType.UILock; }
        }

        /// <summary>
        /// [Sample] Command
        /// </summary>
        /// <returns>Execution result</returns>
        public override bool execute()
        {
            uint err = 0;

            // Start the download processing.
            if (bStart)
            {
                err = model.StartDownloadSequence();

                // The caller reads Succeed from the shared args object, because execute itself
                // returns true even on failure.
                e.Succeed = (err == SDKERR.OK) ? true : false;

                if (err != SDKERR.OK)
                {
                    // A busy device is reported as a warning rather than an error.
                    if (err == SDKERR.DEVICE_BUSY)
                    {
                        model.notifyWarning(new WarningEventArgs(err));

                        // In the case of device busy, it waits for a fixed time until the next command is controlled.
                        System.Threading.Thread.Sleep(200);
                    }
                    else
                    {
                        model.notifyError(new ErrorEventArgs(err));
                    }
                }
            }
            // Download processing Termination
            else
            {
                err = model.EndDownloadSequence();

                e.Succeed = (err == SDKERR.OK) ? true : false;

                if (err != SDKERR.OK)
                {
                    if (err == SDKERR.DEVICE_BUSY)
                    {
                        model.notifyWarning(new WarningEventArgs(err));
                    }
                    else
                    {
                        model.notifyError(new ErrorEventArgs(err));
                    }
                }
            }

            // LastError is set on every path, and it is cleared to OK after a success.
            this.LastError = err;

            // Always true, so callers must check LastError or e.Succeed to detect failure.
            return true;
        }
    }
}
