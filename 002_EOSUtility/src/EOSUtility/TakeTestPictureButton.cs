/*
 * Bitmap button whose methods decide from the camera model's state whether a test shot may be
 * taken. TakeTestShooting walks a fixed chain of checks and, where allowed and no job is running,
 * dispatches "TakeTestPicture" to the controller and raises ChangeToolPallet; CheckCameraStatus
 * walks almost the same chain without acting. CheckAvailableList asks TakeTestPictureCommand for
 * the test image quality, and IsContainJpegSize tests a property description for a JPEG size code.
 */
using System;
using static EOSUtility.UMessage;

namespace EOSUtility {
	/// <summary>
	/// テスト撮影の情報を表示するボタン
	/// </summary>
	class TakeTestPictureButton : CustomControl.BitmapControl {
		CameraController cameraController;
		/// <summary>
		/// Raised right after a test shot is dispatched so listeners can refresh the tool palette;
		/// when it is null the shot still proceeds.
		/// </summary>
		public EventHandler ChangeToolPallet;
		
		public TakeTestPictureButton() {
			
		}
		
		public void setCameraController(CameraController cameraController) {
			this.cameraController = cameraController;
		}

		#region ・テストショットを撮影を行う
		/// <summary>
		/// ・テストショットを撮影を行う
		/// </summary>
		/// <returns>ERR_OK(0)：エラーなしで正常終了<br></br>
		/// 　     　以下の値の場合は異常終了<br></br>
		/// 　　    ERR_ONETOUCH_RAW(407)：ワンタッチRAWボタンが押されている<br></br>
		/// 　　    ERR_BRACKET_MODE(409)：ブラケットでエラー<br></br>
		/// 　　    ERR_BULB_MODE(410)：バルブでエラー<br></br>
		/// 　　    ERR_MIRRORUP_MODE(411)：ミラーアップでエラー<br></br>
		/// 　　    ERR_TRANSFERRING_IMAGE(415)：画像転送中でエラー<br></br>
		/// </returns>
		public UMessage.AppError TakeTestShooting(CameraController controller) {
			// Checks run in priority order: one-touch RAW, then test-shot mode, then bracket,
			// bulb, image mode and mirror-up with release type; the first matching rule decides
			// the returned code.
			if (controller.CameraModel.OneshotRawOn != 0) {
				return AppError.ERR_ONETOUCH_RAW;
			}
			else if (controller.CameraModel.IsTestShot) {
				// A nonzero JobStatus blocks the shot with ERR_TRANSFERRING_IMAGE; only 0 lets the
				// request through.
				if (controller.CameraModel.JobStatus == 0) {
					controller.actionPerformed("TakeTestPicture", EventArgs.Empty);
					// ツールパレット更新
					if (ChangeToolPallet != null) {
						this.ChangeToolPallet(this, EventArgs.Empty);
					}
					return AppError.ERR_OK;
				}
				else {
					return AppError.ERR_TRANSFERRING_IMAGE;
				}
			}
			else {
				if (controller.CameraModel.BracketMode != 0) {
					return AppError.ERR_BRACKET_MODE;
				}
				else if (controller.CameraModel.IsBulbMode == true) {
					return AppError.ERR_BULB_MODE;
				}
				else if (controller.CameraModel.ImageMode == true) {
					if (controller.CameraModel.JobStatus == 0) {
						controller.actionPerformed("TakeTestPicture", EventArgs.Empty);
						// ツールパレット更新
						if (ChangeToolPallet != null) {
							this.ChangeToolPallet(this, EventArgs.Empty);
						}
						return AppError.ERR_OK;
					}
					else {
						return AppError.ERR_TRANSFERRING_IMAGE;
					}
				}
				else if (controller.CameraModel.IsMirrorUp == true && controller.CameraModel.TypeOfRelease != 0) {
					// Mirror-up is rejected only with a nonzero TypeOfRelease; with TypeOfRelease
					// 0 it falls to the next branch, which returns ERR_OK without shooting.
					return AppError.ERR_MIRRORUP_MODE;
				}
				else {
					// ミラーアップの場合は特別な動作をさせる必要がないのでAppError.ERR_OKをそのまま返す
					if (controller.CameraModel.IsMirrorUp == true ||
						controller.CameraModel.DriveMode == 6 ||
						controller.CameraModel.DriveMode == 7 ||
						controller.CameraModel.DriveMode == 16 ||
						controller.CameraModel.DriveMode == 17) {

						// Mirror-up or drive mode 6, 7, 16 or 17 returns ERR_OK without
						// dispatching the shot or raising ChangeToolPallet.
						return AppError.ERR_OK;
					}
					else {
						if (controller.CameraModel.JobStatus == 0) {
							controller.actionPerformed("TakeTestPicture", EventArgs.Empty);
							// ツールパレット更新
							if (ChangeToolPallet != null) {
								this.ChangeToolPallet(this, EventArgs.Empty);
							}
							return AppError.ERR_OK;
						}
						else {
							return AppError.ERR_TRANSFERRING_IMAGE;
						}
					}
				}
			}
		}
		#endregion

		#region ・CheckCameraStatus
		/// <summary>
		/// ・CheckCameraStatus
		/// </summary>
		/// <returns>戻り値：TakeTestShooting()参照</returns>
		public UMessage.AppError CheckCameraStatus(CameraController controller) {
			// Same decision chain as TakeTestShooting minus the one-touch RAW check and with no
			// side effects, so with OneshotRawOn set this can return ERR_OK while TakeTestShooting
			// returns ERR_ONETOUCH_RAW.
			if (controller.CameraModel.IsTestShot) {
				if (controller.CameraModel.JobStatus == 0) {
					return AppError.ERR_OK;
				}
				else {
					return AppError.ERR_TRANSFERRING_IMAGE;
				}
			}
			else {
				if (controller.CameraModel.BracketMode != 0) {
					return AppError.ERR_BRACKET_MODE;
				}
				else if (controller.CameraModel.IsBulbMode == true) {
					return AppError.ERR_BULB_MODE;
				}
				else if (controller.CameraModel.ImageMode == true) {
					if (controller.CameraModel.JobStatus == 0) {
						return AppError.ERR_OK;
					}
					else {
						return AppError.ERR_TRANSFERRING_IMAGE;
					}
				}
				else if (controller.CameraModel.IsMirrorUp == true && controller.CameraModel.TypeOfRelease != 0) {
					return AppError.ERR_MIRRORUP_MODE;
				}
				else {
					// ミラーアップの場合は特別な動作をさせる必要がないのでAppError.ERR_OKをそのまま返す
					if (controller.CameraModel.IsMirrorUp == true ||
						controller.CameraModel.DriveMode == 6 ||
						controller.CameraModel.DriveMode == 7 ||
						controller.CameraModel.DriveMode == 16 ||
						controller.CameraModel.DriveMode == 17) {

						return AppError.ERR_OK;
					}
					else {
						if (controller.CameraModel.JobStatus == 0) {
							return AppError.ERR_OK;
						}
						else {
							return AppError.ERR_TRANSFERRING_IMAGE;
						}
					}
				}
			}
		}
		#endregion

		#region ・CheckAvailableList
		/// <summary>
		/// ・CheckAvailableList
		/// </summary>
		/// <returns>戻り値：TakeTestShooting()参照</returns>
		public UMessage.AppError CheckAvailableList(CameraController controller) {
			uint cnt = TakeTestPictureCommand.GetTestImageQuality(controller.CameraModel);
			// uint.MaxValue is the only value mapped to ERR_DIVIDE_FILE; every other count is
			// accepted.
			if (cnt == uint.MaxValue) {
				return AppError.ERR_DIVIDE_FILE;
			}
			else {
				return AppError.ERR_OK;
			}
		}

		/// <summary>
		/// EdsPropertyDesc内に指定されたJPEG画像のサイズが含まれているか調べる
		/// </summary>
		/// <param name="desc">EdsPropertyDesc</param>
		/// <param name="jpeg_type">指定JEPG画像サイズ</param>
		/// <returns>true:あり/false:なし</returns>
		bool IsContainJpegSize(EDSDKLib.EDSDK.EdsPropertyDesc desc, int jpeg_type) {
			bool ret = false;
			for (int i = 0; i < desc.NumElements; i++) {
				// Compares bits 8-11 only: jpeg_type 2 gives 0x0200, so an element 0x0213 matches;
				// the loop scans every element and never stops early.
				if ((desc.PropDesc[i] & 0x0f00) == ((jpeg_type << 8) & 0x0f00)) {
					ret = true;
				}
			}
			return ret;
		}
		#endregion
	}
}
