namespace EOSUtility
{
	/// <summary>
	/// 測光モードの OLC 項目：1 スポット、3 評価、4 部分、5 中央部重点平均。
	/// </summary>
	public class OLCMeteringMode : OLCPropertyItem
	{
		public OLCMeteringMode() : base(PropertyID.MeteringMode) { }

		protected override string ValueText(uint value)
		{
			switch (value)
			{
				case 1: return "Spot";
				case 3: return "Evaluative";
				case 4: return "Partial";
				case 5: return "Center";
				default: return "--";
			}
		}
	}
}
