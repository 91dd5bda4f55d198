/*
 * Runs one half of a bulb test shot. With start true it locks the camera UI, switches the save
 * destination and the image quality to fixed test values when they differ, and begins the
 * exposure. With start false it ends the exposure. The lock and change flags and the previous
 * settings live in static members of TakeTestPictureCommand, so the start call and the stop call
 * share them. Each step runs only while the error code is still OK.
 */
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// テスト撮影コマンドを実現するクラス
	/// </summary>
	class BulbTakeTestPictureCommand : TakeTestPictureCommand {
		/// <summary>
		/// 撮影の始め終わり
		/// </summary>
		private bool start = false;

		/// <summary>
		/// テスト撮影コマンドクラスの新しいインスタンスを初期化します
		/// </summary>
		/// <param name="model">カメラのモデル</param>
		/// <param name="start">撮影開始</param>
		public BulbTakeTestPictureCommand(CameraModel model, bool start)
			: base(model) {
			this.start = start;
		}

		/// <summary>
		/// テスト撮影コマンドを実行する
		/// Bulb専用
		/// 1枚撮影した後にUnlockしない
		/// </summary>
		/// <returns>実行成功ならtrue、失敗ならfalse</returns>
		public override bool execute() {
			uint err = EDSDK.EDS_ERR_OK;

			// 撮影開始時
			if (start) {
				// UI Lock
				if (err == EDSDK.EDS_ERR_OK) {
					err = model.UILock();
				}

				// Lock したことを通知する
				if (err == EDSDK.EDS_ERR_OK) {
					// Set before any property changes, so the restore block below can release the
					// lock if a later step fails.
					TakeTestPictureCommand.IsLocked = true;
				}
				// 保存先がPCでない場合はPCに変更する
				if (err == EDSDK.EDS_ERR_OK) {
					// The old value is kept even when no change is needed; IsSaveModeChanged
					// decides whether it is written back.
					TakeTestPictureCommand.SaveMode = model.SaveTo;
					if (model.SaveTo != 2u) {
						err = model.UploadProperty(EDSDK.PropID_SaveTo, 0, 4, 2u);
						if (err == EDSDK.EDS_ERR_OK) {
							TakeTestPictureCommand.IsSaveModeChanged = true;
						}
					}
				}
				// 画質設定がテスト撮影用の画質でない場合は変更する
				if (err == EDSDK.EDS_ERR_OK && model.ImageQuality != 0x00640F0Fu) {
					TakeTestPictureCommand.ImageQuality = model.ImageQuality;
					err = model.UploadProperty(EDSDK.PropID_ImageQuality, 0, 4, 0x00640F0Fu);
					if (err == EDSDK.EDS_ERR_OK) {
						TakeTestPictureCommand.IsImageQualityChanged = true;
					}
				}
			}
			// テスト撮影実行
			if (err == EDSDK.EDS_ERR_OK) {
				if (start) {
					TakeTestPictureCommand.IsTakeTestPicture = true;
				}
				err = model.BulbTakePicture(start);

				// 失敗したら フラグをfalseに
				if (start && err != EDSDK.EDS_ERR_OK) {
					TakeTestPictureCommand.IsTakeTestPicture = false;
				}
				// ビジー以外のエラーは失敗扱いにしない
				switch (err) {
					case EDSDK.EDS_ERR_OK:
					case EDSDK.EDS_ERR_DEVICE_BUSY:
						break;
					default:
						err = EDSDK.EDS_ERR_OK;
						break;
				}
			}
			// エラーが出てたら 状態を元に戻す
			if (err != EDSDK.EDS_ERR_OK) {
				// 保存場所が書き換わっていれば元に戻す
				if (TakeTestPictureCommand.IsSaveModeChanged) {
					model.UploadProperty(EDSDK.PropID_SaveTo, 0, 4,
						TakeTestPictureCommand.SaveMode);
				}
				// 画質が書き換わっていれば元に戻す
				if (TakeTestPictureCommand.IsImageQualityChanged) {
					model.UploadProperty(EDSDK.PropID_ImageQuality, 0, 4,
						TakeTestPictureCommand.ImageQuality);
				}
				// Lock していれば解除する
				if (TakeTestPictureCommand.IsLocked) {
					model.UIUnLock(false);
				}
			}
			// 通知
			if (err != EDSDK.EDS_ERR_OK && err == EDSDK.EDS_ERR_DEVICE_BUSY) {
				model.notifyWarning(new WarningEventArgs(err));
			}
			// Every path returns true; callers read the outcome from LastError.
			LastError = err;
			return true;
		}
	}
}
