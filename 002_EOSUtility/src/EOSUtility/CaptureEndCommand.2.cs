/*
 * Reports capture finished when bit 0 of the model's JobStatus is clear; LastError is reset.
 */
namespace EOSUtility
{
    public class CaptureEndCommand : CameraCommand
    {
        public CaptureEndCommand(CameraModel model) : base(model) { }

        public override bool execute()
        {
            LastError = 0;
            return ((model.JobStatus & 1u) == 0);
        }
    }
}
