/*
 * Wraps a camera model's direct transfer mode switch as a command: entering retries every 500 ms
 * while the model returns 129, exiting is a single call, and execute always returns true with any
 * outcome left in LastError.
 */
using System;
using System.Windows.Forms;

namespace EOSUtility
{
    class DirectTransferModeCommand : CameraCommand
    {
        /// <summary>
        /// True enters direct transfer mode and false exits it.
        /// </summary>
        private bool mode;
        public DirectTransferModeCommand(CameraModel model, bool mode)
            : base(model)
        {
            this.mode = mode;
        }
        public override bool execute()
        {
            UInt32 err = 0;
            if (mode)
            {
                err = model.EnterDirectTranferMode();
                if (err != 0)
                {
                    // For CameraModelK252, code 129 is stored in LastError and returned at once,
                    // with no retry.
                    if (model is CameraModelK252 && err == 129u)
                    {
                        LastError = err;
                        return true;
                    }
                    // Other models poll with no retry limit until the returned code is anything
                    // other than 129.
                    while (err == 129u)
                    {
                        System.Threading.Thread.Sleep(500);
                        err = model.EnterDirectTranferMode();
                    }
                }
            }
            else
            {
                err = model.ExitDirectTranferMode();
            }
            // Only code 131 survives into LastError, so any other nonzero result ends up as 0.
            LastError = 0;
            if (err == 131u)
            err = 131u;
            if (err == 131u)
                LastError = err;
            return true;
        }
    }
}
