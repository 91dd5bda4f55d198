namespace EOSUtility
{
	/// <summary>
	/// 背景ぼかしの OLC 項目。 Like OLCDarkBright, it shows only in AE mode 19 (creative auto) on
	/// cameras without the basic-plus functions.
	/// </summary>
	public class OLCBlurredSharp : OLCPropertyItem
	{
		public OLCBlurredSharp() : base(PropertyID.DepthOfField) { }

		protected override string ValueText(uint value)
		{
			return ((sbyte)(byte)value).ToString("+0;-0;0");
		}

		protected override void update(CameraModel model)
		{
			Visible = model.AEMode == 19u && !model.IsSupportBasicPlusFunction;
		}
	}
}
