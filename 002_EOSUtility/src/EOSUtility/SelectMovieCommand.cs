/*
 * Switches the camera's movie-select setting on when the stored value is 1 and off for any other
 * value. Codes 129 and 65664 are reported as warnings and any other failure as an error, then the
 * code is stored in LastError; execute always returns true.
 */
using EDSDKLib;
namespace EOSUtility {
	/// <summary>
	/// 動画撮影モードの切り替えを行うコマンドです。
	/// </summary>
	class SelectMovieCommand : CameraCommand {

		private int status;

		/// <summary>
		/// SelectMovieCommandのコンストラクタです。
		/// </summary>
		/// <param name="model">CameraModelのインスタンス</param>
		/// <param name="on_off">1-ON, それ以外-OFF</param>
		public SelectMovieCommand(CameraModel model, int on_off)
			: base(model) {
			status = on_off;
		}
		public override bool execute() {
			uint err = (uint)EDSDK.EDS_ERR_OK;
			if (err == (uint)EDSDK.EDS_ERR_OK) {
				if (status == 1) {
					err = model.MovieSelectSwON();
				} else {
					err = model.MovieSelectSwOFF();
				}
			}
			switch(err) {
			case EDSDK.EDS_ERR_OK:
				break;
			case 129:
			case 65664:
				model.notifyWarning(new WarningEventArgs(err));
				break;
			default:
				model.notifyError(new ErrorEventArgs(err));
				break;
			}
			LastError = err;
			return true;
		}
	}
}
