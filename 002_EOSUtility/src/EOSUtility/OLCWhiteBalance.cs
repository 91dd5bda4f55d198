/*
 * Names the white balance codes. Code 7 and codes above 12 other than 20 and 21 show "--".
 */
namespace EOSUtility
{
	/// <summary>
	/// ホワイトバランスの OLC 項目。 9 is the colour temperature that OLCColorTemp shows.
	/// </summary>
	public class OLCWhiteBalance : OLCPropertyItem
	{
		public OLCWhiteBalance() : base(PropertyID.WhiteBalance) { }

		protected override string ValueText(uint value)
		{
			switch (value)
			{
				case 0: return "AWB";
				case 1: return "Daylight";
				case 2: return "Cloudy";
				case 3: return "Tungsten";
				case 4: return "Fluorescent";
				case 5: return "Flash";
				case 6: return "Manual";
				case 8: return "Shade";
				case 9: return "K";
				// Codes 10 to 12 show as PC-1 to PC-3, and 20 and 21 as PC-4 and PC-5.
				case 10: case 11: case 12: return "PC-" + (value - 9);
				case 20: case 21: return "PC-" + (value - 16);
				default: return "--";
			}
		}
	}
}
