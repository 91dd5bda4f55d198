/*
 * Closes the model's camera session, reports any non-OK code as an error, stores it in LastError,
 * and returns true even on failure.
 */
using EDSDKLib;
namespace EOSUtility
{
	internal class CloseSessionCommand : CameraCommand
	{
		public CloseSessionCommand(CameraModel model):base(model)
		{
		}
        public override bool execute()
        {
            uint ret = model.CloseSession();
            if (ret != EDSDK.EDS_ERR_OK)
            {
                model.notifyError(new ErrorEventArgs(ret));
            }
            LastError = ret;
            return true;
        }
    }
}
