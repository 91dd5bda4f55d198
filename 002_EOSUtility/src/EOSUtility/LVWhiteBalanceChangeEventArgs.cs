using System;

namespace EOSUtility {
	/// <summary>
	/// LVWhiteBalanceChange イベントのデータを提供するクラス
	/// </summary>
	public class LVWhiteBalanceChangeEventArgs : EventArgs {
		/// <summary>
		/// WhiteBalance プロパティの値
		/// </summary>
		private int whiteBalance;

		/// <summary>
		/// LVWhiteBalanceChangeEventArgs クラスの新しいインスタンスを初期化します
		/// </summary>
		/// <param name="wb">WhiteBalance プロパティの値</param>
		public LVWhiteBalanceChangeEventArgs(int wb) {
			// Stored once here and read-only afterwards. The value is the one sent to the camera,
			// including 0x8000 for the click entry.
			whiteBalance = wb;
		}

		/// <summary>
		/// ホワイトバランス設定を取得します。
		/// </summary>
		/// <returns>ホワイトバランス設定</returns>
		public int WhiteBalance {
			get {
				return whiteBalance;
			}
		}
	}
}
