using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// 設定メニューの作成者のページ：CopyrightEdit と同じ形で、カメラが画像に書く作成者名を編集する。
	/// </summary>
	public class ArtistEdit : CopyrightEdit
	{
		public ArtistEdit() : base(EDSDK.PropID_Artist, StringTable.STR_ARTIST, 63)
		{
		}
	}
}
