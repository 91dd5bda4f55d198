/*
 * Command that turns the camera's movie-select switch on when constructed with 1, and off for any
 * other value, then reports the result.
 */
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
    class SelectMovieCommand : CameraCommand
    {
        private int status;

        public SelectMovieCommand(CameraModel model, int on_off) : base(model) { status = on_off; }

        public override bool execute()
        {
            uint error = 0;

            if (status == 1)
            {
                error = model.MovieSelectSwON();
            }
            else
            {
                error = model.MovieSelectSwOFF();
            }

            // These two codes are raised as warnings and every other failure as an error; execute
            // returns true either way, leaving the code in LastError.
            if (error == 0x81 || error == 0x10080)
            {
                model.notifyWarning(new WarningEventArgs(error));
            }
            else if (error != EDSDK.EDS_ERR_OK)
            {
                model.notifyError(new ErrorEventArgs(error));
            }
            LastError = error;
            return true;
        }
    }
}
