namespace EOSUtility {
	/// <summary>
	/// The shutter button's soft switch, sent as "ReleaseSwitch": the low byte is the button
	/// (off, half-way, all the way), M_LOCK the flag that presses it without AF.
	/// </summary>
	internal enum SwitchStatus {
		NONE = 0,
		SW1_1 = 1,
		SW1_4 = 3,
		M_LOCK = 0x10000,
		UI_LOCK = 0x20000,
	}
}
