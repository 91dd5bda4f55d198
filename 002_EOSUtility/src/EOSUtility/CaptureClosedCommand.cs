/*
 * Command that sets the model's CaptrueClosing to false, raises its capture-closed notification,
 * and always returns true with LastError 0.
 */
using System;
using EDSDKLib;
using static EOSUtility.UMessage;

namespace EOSUtility {
	/// <summary>
	/// ・撮影中の拡大表示のオン/オフ切り替えのコマンド
	/// </summary>
	public class CaptureClosedCommand : CameraCommand {
		public CaptureClosedCommand(CameraModel model)
			: base(model) {
		}

		public override bool execute() {
			// 拡大表示を閉じる切り替えのフラグを立てる
			model.CaptrueClosing = false;
			// 閉じた時のイベントハンドラを呼びだす
			model.notifyCaptureClosed(System.EventArgs.Empty);

			// エラー
			this.LastError = 0;

			return true;
		}
	}
}
