/*
 * Turns live-view autofocus on or off by sending the EVF AF command with the requested status.
 * Error 129 blocks the request during bulb or a test picture, and 65664 replaces it when the
 * button-swap property fails to download while AF is off. On success the model's AF flag is
 * updated and the result is notified; the blocking codes raise a warning, except when AF is being
 * turned off during bulb.
 */
namespace EOSUtility
{
    using EDSDKLib;
    class DoAfCommand : CameraCommand
    {
        private int status;
        public DoAfCommand(CameraModel model, int on_off)
            : base(model)
        {
            this.status = on_off;
        }

        public override bool execute()
        {
            uint err = (model.IsBulb == true || TakeTestPictureCommand.IsTakeTestPicture == true)
                ? 129u
                : 0u;

            if (model.DownloadSpecialProperty("IsButtonSwapAFON") != EDSDK.EdsErrorID.OK)
            {
                if (model.IsAFOn == false)
                {
                    err = 65664u;
                }
            }
            if (err == 0)
            {
                // If the flag already matches, no command is sent, yet the success path below
                // still updates the flag and notifies.
                if (model.IsAFOn != !(status == 0))
                {
                    err = EDSDK.EdsSendCommand(model.Camera,
                                               EDSDK.CameraCommand_DoEvfAf,
                                               status);
                }
            }

            if (err == 0)
            {
                model.IsAFOn = !(status == 0);
                model.notifyAfOnResult(new VirtualCameraEventArgs(status));
            }
            if (err != 0 &&
                (model.IsBulb == false || status != 0))
            {
                if ((err == 129u) ||
                    (err == 65664u))
                {
                    model.notifyWarning(new WarningEventArgs(err));
                }
            }
            LastError = err;

            return true;
        }
    }
}
