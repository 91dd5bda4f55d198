namespace EOSUtility
{
	/// <summary>
	/// The frame kind in a focus point's justFocus: its low four bits are the focus state, the
	/// next four the frame's shape.
	/// </summary>
	public enum LiveViewFocusType : uint
	{
		Three = 0x10,
		Mask = 0xF0,
	}
}
