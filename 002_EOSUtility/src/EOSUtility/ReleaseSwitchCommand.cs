/*
 * Command that passes the release-switch code from SendCommandEventArgs to the model and reports
 * the outcome; execute always returns true and leaves the status in LastError.
 */
using EDSDKLib;
using static EOSUtility.UMessage;

namespace EOSUtility {
	/// <summary>
	/// ・シャッターボタンが押されたときのキー入力コマンド
	/// </summary>
	class ReleaseSwitchCommand : CameraCommand {
		private int param;
		public int Param {
			get {
				return this.param;
			}
		}

		public bool IsSW2 {
			get {
				// True only when both low bits are set: 3 gives true, 1 gives false.
				return ((param & 0x3) == 0x3);
			}

		}

		public ReleaseSwitchCommand(CameraModel model, SendCommandEventArgs e)
			: base(model) {
			param = e.Param;
		}

		public override EOSUtility.CommandType CommandType {
			get {
				return CommandType.ReleaseSwitch;
			}
		}

		public override bool execute() {
			uint err = 0;

			if (model.IsStroboBusy) {
				err = (uint)AppError.MEC_INTERNAL_ERROR;
			}
			if (err == 0) {
				//シャッターフォーカスをいれる
				err = model.ReleaseSwitch(param);
			}

			// A busy strobe skips the model call and yields MEC_INTERNAL_ERROR, which becomes a
			// warning; any other failure code is reset to 0, so it is neither reported nor stored.
			switch (err) {
				case (uint)AppError.ERR_OK:
					// フォーカスを入れた時エラーがなければ
					if (param != 0) {
						WarningEventArgs w = new WarningEventArgs(err);
						model.notifyWarning(w);
					}

					break;
				case (uint)AppError.MEC_INTERNAL_ERROR:
					break;
				default:
					err = 0;
					break;
			}
			if (err != 0) {
				if (err == (uint)AppError.MEC_INTERNAL_ERROR) {
					WarningEventArgs w = new WarningEventArgs(err);
					model.notifyWarning(w);
				}
			}
			this.LastError = err;
			return true;
		}
	}
}
