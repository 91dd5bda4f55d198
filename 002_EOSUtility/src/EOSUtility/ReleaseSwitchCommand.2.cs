/*
 * Sends a release-switch request to the camera model and reports the outcome as a warning. execute
 * refuses with 0x81 while the strobe is busy, and otherwise passes Param to ReleaseSwitch.
 */
namespace EOSUtility
{
    class ReleaseSwitchCommand : CameraCommand
    {
        private int param;

        public int Param {
            get { return this.param; }
        }

        public bool IsSW2 {
            // True only when both low bits are set: Param 3 or 7 gives true, and Param 1 or 2
            // gives false.
            get { return ((this.param & 3) == 3); }
        }

        public ReleaseSwitchCommand(CameraModel model, SendCommandEventArgs e)
            : base(model) {
                this.param = e.Param;
        }

        public override CommandType CommandType
        {
            get { return CommandType.ReleaseSwitch; }
        }

        public override bool execute()
        {
            uint lastErr = 0;
            if (this.model.IsStroboBusy) {
                lastErr = 0x81;
            }
            if (lastErr == 0)
            {
                lastErr = this.model.ReleaseSwitch(this.Param);
            }
            // Any error other than 0x81 becomes 0, so LastError ends up as either 0 or 0x81, and
            // execute returns true in every case.
            switch ((int)lastErr)
            {
                case 0:
                    // A successful call with a nonzero Param still notifies with code 0, which
                    // resends the warning text without setting any flag.
                    if (this.Param != 0) {
                        this.model.notifyWarning(new WarningEventArgs(lastErr));
                    }
                    break;
                case 0x81:
                    break;
                default:
                    lastErr = 0;
                    break;
            }
            if (lastErr != 0)
            {
                if (lastErr == 0x81)
                {
                    model.notifyWarning(new WarningEventArgs(lastErr));
                }
            }
            LastError = lastErr;
            return true;
        }
    }
}
