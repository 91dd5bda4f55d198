using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// Warnings the live view windows hand to the "Warning" command, as the camera's own error
	/// codes that the warning panel shows: the camera is busy (a live view window that can't close
	/// while AF runs, a depth-of-field preview or a bulb in the zoom view that can't be made), or AF
	/// failed.
	/// </summary>
	public enum ErrorID : uint
	{
		NoWork = EDSDK.EDS_ERR_DEVICE_BUSY,
		CantCloseLVWindow = EDSDK.EDS_ERR_DEVICE_BUSY,
		AfFail = EDSDK.EDS_ERR_TAKE_PICTURE_AF_NG,
	}

	public enum WarningCode : uint
	{
		BulbNotMake = EDSDK.EDS_ERR_DEVICE_BUSY,
		PleaseTestshot = EDSDK.EDS_ERR_TAKE_PICTURE_AF_NG,
	}

	/// <summary>The camera's capture error (0x01000110).</summary>
	public enum EDS_CAPTURE_ERROR : uint
	{
		None = 0,
		/// <summary>The camera is too hot to go on with live view.</summary>
		HighTemperature = 1,
	}
}
