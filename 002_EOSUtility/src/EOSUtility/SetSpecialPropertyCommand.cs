/*
 * Writes one special property to the camera by handing e's size and data to the model's
 * UploadSpecialProperty under the model's temporary lock, which is released only if it was taken.
 * Results are classed as in the matching get command: not-supported is silent, device-busy is a
 * warning and anything else is an error. execute always returns true with the code in LastError.
 */
namespace EOSUtility
{
    using EDSDKLib;

    internal class SetSpecialPropertyCommand : CameraCommand
    {
        private SpecialPropertyChangedEventArgs e;

        public SetSpecialPropertyCommand(CameraModel model, SpecialPropertyChangedEventArgs e) : base(model)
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
                err = this.model.UploadSpecialProperty(this.e.SpecialProperty, this.e.Size, this.e.Data);
            }
            if (bLock)
            {
                this.model.TemporaryUnLock();
            }
            // Reporting happens after TemporaryUnLock, so warning and error handlers run after the
            // lock has been given back.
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
