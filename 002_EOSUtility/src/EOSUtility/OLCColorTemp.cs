/*
 * Shows the colour temperature with a K suffix, e.g. 5200 as "5200K", and hides itself unless the
 * white balance is 9.
 */
namespace EOSUtility
{
	/// <summary>
	/// 色温度の OLC 項目：ホワイトバランスが色温度指定（9）のときだけ表示する。
	/// </summary>
	public class OLCColorTemp : OLCPropertyItem
	{
		public OLCColorTemp() : base(PropertyID.ColorTemperature) { }

		protected override string ValueText(uint value)
		{
			return value + "K";
		}

		protected override void update(CameraModel model)
		{
			Visible = model.WB == 9;
		}
	}
}
