using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// 撮影コマンドを実現するクラス
	/// </summary>
	class BulbTakePictureCommand : CameraCommand {
		/// <summary>
		/// 撮影の始め終わり
		/// </summary>
		private bool start = false;

		/// <summary>
		/// 撮影コマンドクラスの新しいインスタンスを初期化します
		/// </summary>
		/// <param name="model">カメラのモデル</param>
		/// <param name="start">撮影開始</param>
		public BulbTakePictureCommand(CameraModel model, bool start)
			: base(model) {
			this.start = start;
		}

		/// <summary>
		/// コマンドの種類を取得する
		/// </summary>
		public override CommandType CommandType {
			get {
				return CommandType.TakePicture;
			}
		}

		/// <summary>
		/// 撮影コマンドを実行する
		/// Bulb専用
		/// 1枚撮影した後にUnlockしない
		/// </summary>
		/// <returns>実行成功ならtrue、失敗ならfalse</returns>
		public override bool execute() {
			uint err = EDSDK.EDS_ERR_OK;
			// The lock state is local here, unlike in the test-shot command.
			bool isLocked = false;

			// 撮影開始時
			if (err == EDSDK.EDS_ERR_OK && start) {
				// UI Lock
				err = model.UILock();
				// The lock is taken only when starting. The stop call assumes the lock from the
				// start call is still held.
				if (err == EDSDK.EDS_ERR_OK) {
					isLocked = true;
				}
			}

			// バルブ撮影実行
			if (err == EDSDK.EDS_ERR_OK) {
				err = model.BulbTakePicture(start);
			}

			// エラーが出てたら 状態を元に戻す
			if (err != EDSDK.EDS_ERR_OK && start) {
				// Lock していれば解除する
				if (isLocked) {
					model.UIUnLock(false);
				}
			}
			// Stopping always unlocks, and the unlock result replaces the shutter result.
			if (!start) {
				err = model.UIUnLock(false);
			}

			model.notifyTakePictureResult(new TakePictureResultEventArgs(err, start));
			// ビジー以外のエラーは失敗扱いにしない
			switch (err) {
				// Errors other than busy become OK, so only busy produces a warning.
				case EDSDK.EDS_ERR_OK:
				case EDSDK.EDS_ERR_DEVICE_BUSY:
					break;
				default:
					err = EDSDK.EDS_ERR_OK;
					break;
			}
			// 通知
			if (err != EDSDK.EDS_ERR_OK && err == EDSDK.EDS_ERR_DEVICE_BUSY) {
				model.notifyWarning(new WarningEventArgs(err));
			}
			LastError = err;
			// Always returns true. The outcome is reported through LastError.
			return true;
		}
	}
}
