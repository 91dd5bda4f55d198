using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// Error codes the screens hand to the "Warning" command.
	/// </summary>
	public static class ErrorCodes
	{
		/// <summary>
		/// The camera takes no operation now (it is recording); the warning of a busy camera.
		/// </summary>
		public const uint Err_MP_DoNotOperate = EDSDK.EDS_ERR_DEVICE_BUSY;
	}
}
