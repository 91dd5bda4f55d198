namespace ASdkModel
{
	/// <summary>
	/// The camera SDK's binding (EDSDKLib.EDSDK) under the name PictureStyle reads it by, with its
	/// picture style codes as an enum.
	/// </summary>
	public class SelnevelSDK : EDSDKLib.EDSDK
	{
		public enum EdsPictureStyle : uint
		{
			Standard = PictureStyle_Standard,
			Portrait = PictureStyle_Portrait,
			Landscape = PictureStyle_Landscape,
			Neutral = PictureStyle_Neutral,
			Faithful = PictureStyle_Faithful,
			Monochrome = PictureStyle_Monochrome,
			User1 = PictureStyle_User1,
			User2 = PictureStyle_User2,
			User3 = PictureStyle_User3,
		}
	}
}
