/*
 * Shows the camera's AE mode property as a short mode label.
 */
namespace EOSUtility
{
	/// <summary>
	/// 撮影モード（AE モード）の OLC 項目。
	/// </summary>
	public class OLCAEMode : OLCPropertyItem
	{
		public OLCAEMode() : base(PropertyID.AEMode) { }

		protected override string ValueText(uint value)
		{
			switch (value)
			{
				case 0: return "P";
				case 1: return "Tv";
				case 2: return "Av";
				case 3: return "M";
				case 4: return "BULB";
				case 5: return "A-DEP";
				case 6: return "DEP";
				case 7: return "C";
				case 9: return "AUTO";
				case 19: return "CA";
				case 20: return "MOVIE";
				// Codes that are not listed show as two-digit uppercase hex, for example 8 gives
				// "08".
				default: return value.ToString("X2");
			}
		}
	}
}
