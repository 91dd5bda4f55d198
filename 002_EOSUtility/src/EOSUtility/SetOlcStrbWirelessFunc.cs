using System.Collections.Generic;
using System.Drawing;

namespace EOSUtility
{
	/// <summary>
	/// The choice of the wireless function (OlcStrbWirelessFun): one button for each value the
	/// flash allows, 0 off, 1 on, 2 to 6 which flashes fire (built-in, external, groups).
	/// </summary>
	public class SetOlcStrbWirelessFunc : SetOlcStrbChoice
	{
		private Dictionary<int, string> labels;

		public SetOlcStrbWirelessFunc() : base(StringTable.STR_FLASH_WIRELESS_FUNC, 7, 2, new Size(110, 21))
		{
			this.Name = "SetOlcStrbWirelessFunc";
			foreach (CustomControl.BitmapButton button in this.buttons)
			{
				button.ImageNormal = StroboResource.EU_WIRELESS_COMBO_N;
				button.ImageMouseOver = StroboResource.EU_WIRELESS_COMBO_R;
				button.ImageFocused = StroboResource.EU_WIRELESS_COMBO_R;
			}

			labels = new Dictionary<int, string>();
			labels.Add(0, StringTable.STR_WIRELESS_FUNCTION_DISABLE);
			labels.Add(1, StringTable.STR_WIRELESS_FUNCTION_ENABLE);
			labels.Add(2, StringTable.STR_WIRELESS_FUNCTION_IN_EXT);
			labels.Add(3, StringTable.STR_WIRELESS_FUNCTION_EXT);
			labels.Add(4, StringTable.STR_WIRELESS_FUNCTION_ABC);
			labels.Add(5, StringTable.STR_WIRELESS_FUNCTION_IN_AND_EXT);
			labels.Add(6, StringTable.STR_WIRELESS_FUNCTION_IN_ABC);
		}

		/// <summary>
		/// Fills the buttons in list order; unknown values are left out.
		/// </summary>
		public void SetAvailableList(List<int> desc)
		{
			int n = 0;
			clearButtons();
			foreach (int value in desc)
			{
				if (labels.ContainsKey(value) && n < this.buttons.Length)
				{
					showButton(n++, value, labels[value]);
				}
			}
		}
	}
}
