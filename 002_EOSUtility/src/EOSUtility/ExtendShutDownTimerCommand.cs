/*
 * Command that asks the model to extend the camera's auto power-off timer; MEC_INTERNAL_ERROR is
 * raised as a warning, any other nonzero code as an error, and LastError keeps the code.
 */
using EDSDKLib;
using static EOSUtility.UMessage;

namespace EOSUtility {
	/// <summary>
	/// ・操作をせずにカメラの自動OFF付け時間を延長
	/// </summary>
	class ExtendShutDownTimerCommand : CameraCommand {
		public ExtendShutDownTimerCommand(CameraModel model)
			: base(model) {
		}

		public override bool execute() {
			uint err = 0;

			if (err == 0) {
				err = model.ExtendShutDownTimer();
			}

			if (err != 0) {
				if (err == (uint)AppError.MEC_INTERNAL_ERROR) {
					WarningEventArgs w = new WarningEventArgs(err);
					model.notifyWarning(w);
				} else {
					model.notifyError(new ErrorEventArgs(err));
				}
			}

			this.LastError = err;
			return true;
		}
	}
}
