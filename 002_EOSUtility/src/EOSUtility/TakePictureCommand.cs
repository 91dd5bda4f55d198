/*
 * Takes a picture through the camera model, refusing while the strobe is busy and holding a
 * temporary lock around the capture. The raw error code goes to the take-picture result event, but
 * only the strobe-busy code is kept for a warning and LastError.
 */
namespace EOSUtility
{
    internal class TakePictureCommand : CameraCommand
    {
        private const uint ErrorNone = 0u;
        private const uint ErrorStroboBusy = 129u;

        public TakePictureCommand(CameraModel model) : base(model)
        {
        }

        public override bool execute()
        {
            uint errorCode = ErrorNone;
            // Set only after TemporaryLock succeeds, so the unlock runs only when a lock was
            // taken, even if TakePicture then fails.
            bool locked = false;
            if (model.IsStroboBusy)
            {
                errorCode = ErrorStroboBusy;
            }
            if (errorCode == ErrorNone)
            {
                errorCode = model.TemporaryLock();
            }
            if (errorCode == ErrorNone)
            {
                locked = true;
            }
            if (errorCode == ErrorNone)
            {
                errorCode = model.TakePicture();
            }
            if (locked)
            {
                model.TemporaryUnLock();
            }
            model.notifyTakePictureResult(new TakePictureResultEventArgs(errorCode));

            // Any other code, e.g. 5 from TakePicture, becomes ErrorNone after the result event
            // has seen it, so no warning follows and LastError is 0.
            switch (errorCode)
            {
                case ErrorNone:
                case ErrorStroboBusy:
                    break;
                default:
                    errorCode = ErrorNone;
                    break;
            }
            if ((errorCode != ErrorNone) && (errorCode == ErrorStroboBusy))
            {
                model.notifyWarning(new WarningEventArgs(errorCode));
            }
            base.LastError = errorCode;
            return true;
        }

        public override CommandType CommandType =>
            CommandType.TakePicture;
    }
}
