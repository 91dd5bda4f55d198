using EOSUtility.View.Strobo;
using static EDSDKLib.EdsCFParse;

namespace EOSUtility
{
	/// <summary>
	/// The wireless settings in the strobe setting window, one row each: wireless function,
	/// master flash, channel, firing groups, A:B ratio, group C compensation and the outputs of groups A, B and
	/// C. Each item shows and sets its property of the StroboController.
	/// </summary>
	public class StroboWirelessPanel : StroboSettingPanel
	{
		public StroboWirelessPanel() : base(null)
		{
			addRow(StringTable.STR_FLASH_WIRELESS_FUNC, new OlcStrbWirelessFun(), EdsStroboSettingID.STROBO_SETTING_WIRELESS_FUNCTION);
			addRow(StringTable.STR_FLASH_MASTER_FLASH, new OlcStrbMasterFlash(), EdsStroboSettingID.STROBO_SETTING_MASTER_FIRING);
			addRow(StringTable.STR_FLASH_CHANNEL, new wlessChannel(), EdsStroboSettingID.STROBO_SETTING_CHANNEL);
			addRow(StringTable.STR_FLASH_FIRING_GROUP, new OlcStrbGroupRatio(), EdsStroboSettingID.STROBO_SETTING_FIRING_GROUP);
			addRow(StringTable.STR_FLASH_AB_RATIO, new OlcStrbRatio { Title = StringTable.STR_FLASH_AB_RATIO }, EdsStroboSettingID.STROBO_SETTING_AB_RATE);
			addRow(StringTable.STR_FLASH_C_EXP_COMP, new strbFlashCompensation(), EdsStroboSettingID.STROBO_SETTING_GROUPC_FLASH_COMP);
			addRow(StringTable.STR_FLASH_A_OUTPUT, new OlcStrbOutput { Title = StringTable.STR_FLASH_A_OUTPUT }, EdsStroboSettingID.STROBO_SETTING_GROUPA_OUTPUT);
			addRow(StringTable.STR_FLASH_B_OUTPUT, new OlcStrbOutput { Title = StringTable.STR_FLASH_B_OUTPUT }, EdsStroboSettingID.STROBO_SETTING_GROUPB_OUTPUT);
			addRow(StringTable.STR_FLASH_C_OUTPUT, new OlcStrbOutput { Title = StringTable.STR_FLASH_C_OUTPUT }, EdsStroboSettingID.STROBO_SETTING_GROUPC_OUTPUT);
		}
	}
}
