/*
 * Turns an ISO speed code into display text, counting eighths of a stop above 0x48; positions with
 * remainder 0, 3 or 5 read from a nominal table.
 */
using System;

namespace EOSUtility
{
	/// <summary>
	/// ISO 感度の OLC 項目。 0 is auto; codes step 8 to a stop, 0x48 is ISO 100.
	/// </summary>
	public class OLCIso : OLCPropertyItem
	{
		private static readonly int[] thirds = { 100, 125, 160, 200, 250, 320, 400, 500, 640, 800 };

		public OLCIso() : base(PropertyID.ISOSpeed) { }

		protected override string ValueText(uint value)
		{
			if (value == 0)
				return "ISO AUTO";
			if (value == 0xFFFFFFFF)
				return "ISO --";
			int steps = (int)value - 0x48;
			// The double modulo keeps the remainder in 0 to 7 for codes below 0x48.
			int third = ((steps % 8) + 8) % 8 == 0 ? 0 : ((steps % 8) + 8) % 8 == 3 ? 1 : ((steps % 8) + 8) % 8 == 5 ? 2 : -1;
			if (third < 0)
				return "ISO " + Math.Round(100 * Math.Pow(2, steps / 8.0));
			// 0x53 gives steps 11, third 1, n 4 and decade 0, so thirds[4] shows ISO 250.
			int n = (int)Math.Floor(steps / 8.0) * 3 + third;
			int decade = (int)Math.Floor(n / 10.0);
			return "ISO " + Math.Round(thirds[n - decade * 10] * Math.Pow(10, decade));
		}
	}
}
