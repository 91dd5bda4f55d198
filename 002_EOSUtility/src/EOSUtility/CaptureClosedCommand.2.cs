/*
 * Command that clears the model's CaptrueClosing flag, then raises the capture-closed
 * notification; it records EDS_ERR_OK and always returns true.
 */
using System;
using EDSDKLib;

namespace EOSUtility
{
    public class CaptureClosedCommand : CameraCommand
    {
        public CaptureClosedCommand( CameraModel model ) : base( model ) { }

        public override bool execute()
        {
            model.CaptrueClosing=false;
            model.notifyCaptureClosed( EventArgs.Empty );
            LastError = EDSDK.EDS_ERR_OK;
            return true;
        }
    }
}
