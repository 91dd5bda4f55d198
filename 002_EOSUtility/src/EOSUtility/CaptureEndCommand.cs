/*
 * Polling command whose execute resets LastError and returns true only while bit 0 of the model's
 * JobStatus is clear.
 */
namespace EOSUtility
{
    using EDSDKLib;

    public class CaptureEndCommand : CameraCommand
    {
        public CaptureEndCommand(CameraModel model)
            : base(model)
        {
        }

        public override bool execute()
        {
            LastError = EDSDK.EdsErrorID.OK;
            return ((model.JobStatus & 1u) == 0);
        }
    }
}
