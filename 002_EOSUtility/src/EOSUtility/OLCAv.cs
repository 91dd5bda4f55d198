using System;

namespace EOSUtility
{
	/// <summary>
	/// 絞り値（Av）の OLC 項目。 Codes step 8 to a stop from 0x08 (F1.0); +3 and +5 are the thirds,
	/// +4 the half stop.
	/// </summary>
	public class OLCAv : OLCPropertyItem
	{
		private static readonly string[] thirds = { "1.0", "1.1", "1.2", "1.4", "1.6", "1.8", "2.0", "2.2", "2.5", "2.8",
			"3.2", "3.5", "4.0", "4.5", "5.0", "5.6", "6.3", "7.1", "8.0", "9.0", "10", "11", "13", "14", "16", "18", "20",
			"22", "25", "29", "32", "36", "40", "45", "51", "57", "64", "72", "81", "91" };

		public OLCAv() : base(PropertyID.Av) { }

		protected override string ValueText(uint value)
		{
			if (value < 0x08 || value == 0xFFFFFFFF)
				return "F--";
			int steps = (int)value - 0x08;
			int third = steps % 8 == 0 ? 0 : steps % 8 == 3 ? 1 : steps % 8 == 5 ? 2 : -1;
			if (third >= 0 && steps / 8 * 3 + third < thirds.Length)
				return "F" + thirds[steps / 8 * 3 + third];
			return "F" + Math.Pow(2, steps / 16.0).ToString("0.0");
		}
	}
}
