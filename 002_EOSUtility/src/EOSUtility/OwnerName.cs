using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// 設定メニューの所有者名のページ：CopyrightEdit と同じ形で、カメラの所有者名を編集する。
	/// </summary>
	public class OwnerName : CopyrightEdit
	{
		public OwnerName() : base(EDSDK.PropID_OwnerName, StringTable.STR_OWNERNAME, 31)
		{
		}
	}
}
