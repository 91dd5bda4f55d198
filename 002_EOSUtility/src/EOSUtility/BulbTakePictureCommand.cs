/*
 * Starts or stops a bulb exposure through the camera model. Starting locks the camera UI first and
 * unlocks it again if the start then fails; stopping ends the exposure and unlocks. Only code 129
 * survives as a warning and in LastError; any other failure becomes OK, and execute always returns
 * true.
 */
using EDSDKLib;
namespace EOSUtility {
	/// <summary>
	/// バルブ撮影を行うコマンドです。
	/// </summary>
	class BulbTakePictureCommand : CameraCommand {

		private bool start = false;

		/// <summary>
		/// BulbTakePictureクラスのコンストラクタです。
		/// </summary>
		/// <param name="model">CameraModelのインスタンス</param>
		/// <param name="start">開始：true, 停止：false</param>
		public BulbTakePictureCommand(CameraModel model, bool start)
				: base(model) {
			this.start = start;
		}
		/// <summary>
		/// コマンドの種類を返します。
		/// </summary>
		public override CommandType CommandType {
			get { return CommandType.TakePicture; }
		}
		public override bool execute() {
			uint err = (uint)EDSDK.EDS_ERR_OK;
			bool startLock = false;
			if (err == EDSDK.EDS_ERR_OK && start) {
				err = model.UILock();
				if (err == EDSDK.EDS_ERR_OK) {
					startLock = true;
				}
			}
			if (err == (uint)EDSDK.EDS_ERR_OK) {
				err = model.BulbTakePicture(start);
			}
			if (err != (uint)EDSDK.EDS_ERR_OK && start && startLock == true) {
				model.UIUnLock(false);
			}
			// On stop, the unlock result replaces the BulbTakePicture result, so a failed stop is
			// judged only by the unlock.
			if (!start) {	// 停止時
				err = model.UIUnLock(false);
			}
			switch(err) {
			case EDSDK.EDS_ERR_OK:
			case 129:
				break;
			default:
				err = (uint)EDSDK.EDS_ERR_OK;
				break;
			}
			if (err != (uint)EDSDK.EDS_ERR_OK) {
				if (err == 129) {
					model.notifyWarning(new WarningEventArgs(err));
				}
			}
			LastError = err;
			return true;
		}
	}
}
