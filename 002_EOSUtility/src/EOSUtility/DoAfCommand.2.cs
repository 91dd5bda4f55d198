/*
 * Turns autofocus on or off during live view. The request is refused as busy during a bulb
 * exposure or a pending test shot, and is refused with code 0x00010080 when the IsButtonSwapAFON
 * property is nonzero while AF is off. Otherwise the command is sent only if the requested state
 * differs from model.IsAFOn, and success updates the model and raises the AF-on notification.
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
            status = on_off;
        }

        public override bool execute()
        {
            uint err = (uint)((model.IsBulb || TakeTestPictureCommand.IsTakeTestPicture) ? EDSDK.EDS_ERR_DEVICE_BUSY : 0);
            if ((model.DownloadSpecialProperty("IsButtonSwapAFON") != 0) && !model.IsAFOn)
            {
                err = 0x00010080u; 
            }
            if (err == 0 && model.IsAFOn != (status != 0))
            {
                err = EDSDK.EdsSendCommand(model.Camera, EDSDK.CameraCommand_DoEvfAf, (int)status);
            }

            if (err == 0)
            {
                model.IsAFOn = (status != 0);

                model.notifyAfOnResult(new VirtualCameraEventArgs(status));
            }
            if (err != 0)
            {
                if (!model.IsBulb || status != 0)
                {
                    // A failure while turning AF off during bulb raises no warning; elsewhere only
                    // the busy and swap codes become warnings, and any other error just lands in
                    // LastError.
                    if (err == EDSDK.EDS_ERR_DEVICE_BUSY || err == 0x00010080u)
                    {
                        model.notifyWarning(new WarningEventArgs(err));
                    }
                }
            }
            this.LastError = err;
            return true;
        }
    }
}
