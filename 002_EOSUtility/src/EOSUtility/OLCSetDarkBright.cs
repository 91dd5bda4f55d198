namespace EOSUtility
{
	/// <summary>
	/// 明るさ（暗く・明るく）の設定ポップアップ。 The values are steps below and above 0, kept by the camera
	/// as a signed byte.
	/// </summary>
	public class OLCSetDarkBright : OLCSetValueList
	{
		/// <summary>The same property as OLCDarkBright, which depends on the camera model.</summary>
		protected override uint PropertyIDToSet
		{
			get { return cameraController.CameraModel is CameraModelK261 ? 1031u : 16778268u; }
		}

		protected override string ValueText(uint value)
		{
			return ((sbyte)(byte)value).ToString("+0;-0;0");
		}
	}
}
