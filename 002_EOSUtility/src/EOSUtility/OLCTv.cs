/*
 * Turns a Tv code into a shutter-speed label. 0x0C is BULB, codes below 0x10 and 0xFFFFFFFF show
 * "--", and whole or third stops come from the table. Other codes, such as half stops, are
 * computed as 2 to the power of (0x38 - code) / 8 seconds.
 */
using System;

namespace EOSUtility
{
	/// <summary>
	/// シャッター速度（Tv）の OLC 項目。 Codes step 8 to a stop from 0x10 (30"); 0x38 is one second,
	/// 0x0C bulb.
	/// </summary>
	public class OLCTv : OLCPropertyItem
	{
		private static readonly string[] thirds = { "30\"", "25\"", "20\"", "15\"", "13\"", "10\"", "8\"", "6\"", "5\"", "4\"",
			"3\"2", "2\"5", "2\"", "1\"6", "1\"3", "1\"", "0\"8", "0\"6", "0\"5", "0\"4", "0\"3", "1/4", "1/5", "1/6", "1/8",
			"1/10", "1/13", "1/15", "1/20", "1/25", "1/30", "1/40", "1/50", "1/60", "1/80", "1/100", "1/125", "1/160", "1/200",
			"1/250", "1/320", "1/400", "1/500", "1/640", "1/800", "1/1000", "1/1250", "1/1600", "1/2000", "1/2500", "1/3200",
			"1/4000", "1/5000", "1/6400", "1/8000" };

		public OLCTv() : base(PropertyID.Tv) { }

		protected override string ValueText(uint value)
		{
			if (value == 0x0C)
				return "BULB";
			if (value < 0x10 || value == 0xFFFFFFFF)
				return "--";
			int steps = (int)value - 0x10;
			// Remainders 3 and 5 are the first and second thirds, so 0x13 gives index 1 ("25\"")
			// and 0x38 gives index 15 ("1\""). Remainder 4 falls through, so 0x14 gives 22.6".
			int third = steps % 8 == 0 ? 0 : steps % 8 == 3 ? 1 : steps % 8 == 5 ? 2 : -1;
			if (third >= 0 && steps / 8 * 3 + third < thirds.Length)
				return thirds[steps / 8 * 3 + third];
			double seconds = Math.Pow(2, (0x38 - (int)value) / 8.0);
			return seconds >= 1 ? seconds.ToString("0.#") + "\"" : "1/" + Math.Round(1 / seconds);
		}
	}
}
