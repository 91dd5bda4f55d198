/*
 * A track bar from 0 to 100 without ticks. With AutoSize off, its height can be set freely.
 */
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// ライブビューに重ねる画像の濃さ（Value：0 から 100 %）。
	/// </summary>
	class OverlayBlendPicker : TrackBar
	{
		public OverlayBlendPicker()
		{
			Minimum = 0;
			Maximum = 100;
			TickStyle = TickStyle.None;
			AutoSize = false;
		}
	}
}
