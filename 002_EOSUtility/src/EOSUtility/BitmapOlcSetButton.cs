namespace EOSUtility
{
	/// <summary>
	/// OLC 設定ポップアップの選択ボタンです。 A CustomControl.BitmapButton that the popups list with
	/// their other buttons; the value it stands for is kept in Tag.
	/// </summary>
	public class BitmapOlcSetButton : CustomControl.BitmapButton
	{
	}
}
