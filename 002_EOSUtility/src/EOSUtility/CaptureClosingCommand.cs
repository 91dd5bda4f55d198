/*
 * Counterpart command that sets CaptrueClosing to true before raising the capture-closing
 * notification, so handlers reading the flag get true; it always succeeds.
 */
using System;
using EDSDKLib;
using static EOSUtility.UMessage;

namespace EOSUtility {
	/// <summary>
	/// ・撮影中の拡大表示のオン/オフ切り替えのコマンド
	/// </summary>
	public class CaptureClosingCommand : CameraCommand {
		public CaptureClosingCommand(CameraModel model)
			: base(model) {
		}

		public override bool execute() {
			// 拡大表示を閉じる切り替えのフラグを立てる
			model.CaptrueClosing = true;
			// 開いた時のイベントハンドラを呼びだす
			model.notifyCaptureClosing(System.EventArgs.Empty);

			// エラー
			this.LastError = 0;

			return true;
		}
	}
}
