/*
 * Command that sets the model's CaptrueClosing flag before raising the capture-closing
 * notification; it records EDS_ERR_OK and always returns true.
 */
using System;
using EDSDKLib;

namespace EOSUtility
{
    public class CaptureClosingCommand : CameraCommand
    {
        public CaptureClosingCommand(CameraModel model) : base(model) { }

        public override bool execute()
        {
            model.CaptrueClosing=true;
            model.notifyCaptureClosing( EventArgs.Empty );
            LastError = EDSDK.EDS_ERR_OK;
            return true;
        }
    }
}
