/*
 * Reads one special property from the camera through the model while holding the model's temporary
 * lock, and releases the lock only if it was taken. Not-supported counts as success, device-busy
 * becomes a warning and any other code an error event. execute always returns true and leaves the
 * code in LastError.
 */
namespace EOSUtility
{
    using EDSDKLib;

    internal class GetSpecialPropertyCommand : CameraCommand
    {
        private SpecialPropertyChangedEventArgs e;

        public GetSpecialPropertyCommand(CameraModel model, SpecialPropertyChangedEventArgs e) : base(model)
        {
            this.e = e;
        }


        public override bool execute()
        {
            uint err = 0;
            bool bLock = false;
            if (err == 0)
            {
                err = this.model.TemporaryLock();
            }
            if (err == 0)
            {
                bLock = true;
            }
            if (err == 0)
            {
                err = this.model.DownloadSpecialProperty(this.e.SpecialProperty);
            }
            // Unlock runs even when the download failed, so a successful TemporaryLock is always
            // paired with TemporaryUnLock.
            if (bLock)
            {
                this.model.TemporaryUnLock();
            }
            switch (err)
            {
                case EDSDK.EDS_ERR_OK:
                case EDSDK.EDS_ERR_NOT_SUPPORTED:
                    break;

                default:
                    if (err == EDSDK.EDS_ERR_DEVICE_BUSY)
                    {
                        this.model.notifyWarning(new WarningEventArgs(err));
                    }
                    else
                    {
                        this.model.notifyError(new ErrorEventArgs(err));
                    }
                    break;
            }
            this.LastError = err;
            return true;
        }
    }
}
