/*
 * Lists the drive modes the camera allows, named single, continuous or self-timer. Both self-timer
 * codes share one name.
 */
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// ドライブモードの設定ポップアップ（OLCDriveMode の右クリック）。
	/// </summary>
	public class OLCSetDriveMode : OLCSetValueList
	{
		protected override uint PropertyIDToSet { get { return PropertyID.DriveMode; } }

		protected override string ValueText(uint value)
		{
			switch (value)
			{
				case (uint)EDSDK.EdsDriveMode.Single: return StringTable.STR_SINGLE_SHOOTING;
				case (uint)EDSDK.EdsDriveMode.Continuous: return StringTable.STR_CONTINUOUS_SHOOTING;
				case (uint)EDSDK.EdsDriveModeEX.SelfTimer:
				case (uint)EDSDK.EdsDriveModeEX.SelfTimer2: return StringTable.STR_SELF_TIMER;
				// Any other code shows as two-digit hex, e.g. 5 as "05".
				default: return value.ToString("X2");
			}
		}
	}
}
