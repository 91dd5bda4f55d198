/*
 * Deletes the camera directory item held in the event args through EDSDK. A failure is reported
 * through the model's error notification and LastError, and execute always returns true.
 */
namespace EOSUtility
{
    using EDSDKLib;
    class DeleteDirectoryItemCommand : CameraCommand
    {
        private ObjectEventArgs e;
        public DeleteDirectoryItemCommand(CameraModel model, ObjectEventArgs e)
            : base(model)
        {
            this.e = e;
        }

        public override bool execute()
        {
            uint err = EDSDK.EdsDeleteDirectoryItem(e.Object);
            if (err != EDSDK.EdsErrorID.OK)
                model.notifyError(new ErrorEventArgs(err));
            LastError = err;

            return true;
        }
    }
}
