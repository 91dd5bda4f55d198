using System;

namespace EOSUtility
{
	/// <summary>
	/// 保存先の設定ポップアップ：PC（2）か PC とカメラのカード（3）。 The choice is kept in the settings
	/// (SaveCF) and sent as OLCSave sends it.
	/// </summary>
	public class OLCSetSaveMode : OLCSetValueList
	{
		protected override void addValues()
		{
			addValue(2, !AppSettings.Default.SaveCF);
			addValue(3, AppSettings.Default.SaveCF);
		}

		protected override string ValueText(uint value)
		{
			return value == 2 ? "PC" : "PC + " + StringTable.STR_MEMORY_CARD_IN_CAMERA;
		}

		protected override void select(uint value)
		{
			AppSettings.Default.SaveCF = value == 3;
			AppSettings.Default.Save();
			cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, value), new AsyncCallback(closeWindow));
		}
	}
}
