using System;
using System.Windows.Forms;

using UIModel;
using EOSUtility;

namespace EOSUtility {
    /// <summary>
    /// テスト撮影ボタンクラス
    /// </summary>
    class TakeTestPictureButton : CustomControl.BitmapControl {
        private CameraController cameraController;

        public EventHandler ChangeToolPallet = null;

        public TakeTestPictureButton() {
        }

        /// <summary>
        /// set initialized cameraController.
        /// </summary>
        /// <param name="cameraController"></param>
        public void setCameraController(CameraController cameraController) {
            this.cameraController = cameraController;
        }

        /// <summary>
        /// Check the camera status defines the test shooting.
        /// </summary>
        /// <param name="controller">camera controlller</param>
        /// <returns>if it is possible to take a pictire, the return value is ERR_OK. </returns>
		public UMessage.AppError TakeTestShooting(CameraController controller) {
			// Checked first, so an active one-touch RAW setting blocks the shot even in test-shot
			// or image mode.
			if (controller.CameraModel.OneshotRawOn != 0) {
				return UMessage.AppError.ERR_ONETOUCH_RAW;
			}
			// In test-shot mode the bracket, bulb and mirror-up checks below are skipped; only a
			// pending transfer (JobStatus nonzero) blocks the shot.
			if (controller.CameraModel.IsTestShot) {
                if (controller.CameraModel.JobStatus == 0) {
                    controller.actionPerformed("TakeTestPicture", new EventArgs());

                    // execute the change tool pallet process if perform the event.
                    if (ChangeToolPallet != null) {
                        ChangeToolPallet(this, new EventArgs());
                    }

                    return UMessage.AppError.ERR_OK;
                } else {
                    return UMessage.AppError.ERR_TRANSFERRING_IMAGE;
                }
			}
			// Bracketing and bulb are rejected before the image-mode branch, so image mode does
			// not bypass them.
			if (controller.CameraModel.BracketMode != 0) {
				return UMessage.AppError.ERR_BRACKET_MODE;
			}
			if (controller.CameraModel.IsBulbMode) {
				return UMessage.AppError.ERR_BULB_MODE;
			}
			if (controller.CameraModel.ImageMode) {
                if (controller.CameraModel.JobStatus == 0) {
                    controller.actionPerformed("TakeTestPicture", new EventArgs());

                    // execute the change tool pallet process if perform the event.
                    if (ChangeToolPallet != null) {
                        ChangeToolPallet(this, new EventArgs());
                    }
                    return UMessage.AppError.ERR_OK;
                } else {
                    return UMessage.AppError.ERR_TRANSFERRING_IMAGE;
                }
			}
			// Mirror lock-up combined with a nonzero release type is rejected; with release type 0
			// it falls through to the next check.
			if (controller.CameraModel.IsMirrorUp && controller.CameraModel.TypeOfRelease != 0) {
				return UMessage.AppError.ERR_MIRRORUP_MODE;
			}
            // Mirror-up and drive modes 6, 7, 16 and 17 return ERR_OK without sending
            // TakeTestPicture, so no shot is triggered and ChangeToolPallet is not raised.
            if (controller.CameraModel.IsMirrorUp || 
                controller.CameraModel.DriveMode == 6u ||
                controller.CameraModel.DriveMode == 7u ||
                controller.CameraModel.DriveMode == 16u ||
                controller.CameraModel.DriveMode == 17u) {
                return UMessage.AppError.ERR_OK;
            }
            // The shot is sent only when no job is pending; otherwise the caller gets
            // ERR_TRANSFERRING_IMAGE and nothing is sent.
            if (controller.CameraModel.JobStatus == 0) {
                controller.actionPerformed("TakeTestPicture", new EventArgs());

                // execute the change tool pallet process if perform the event.
                if (ChangeToolPallet != null) {
                    ChangeToolPallet(this, new EventArgs());
                }

                return UMessage.AppError.ERR_OK;
            } else {
                return UMessage.AppError.ERR_TRANSFERRING_IMAGE;
            }
        }

        /// <summary>
        /// Check the camera status defines that is possible to set the job status and buffer count. 
        /// </summary>
        /// <param name="controller">camera controlller</param>
        /// <returns>if it is possible to take a pictire, the return value is ERR_OK. </returns>
        public UMessage.AppError CheckCameraStatus(CameraController controller) {
			// Follows the same check order as TakeTestShooting but never triggers a shot, so it
			// can be called to test readiness alone; keep both orders in step.
			if (controller.CameraModel.IsTestShot) {
				if (controller.CameraModel.JobStatus == 0) {
					return UMessage.AppError.ERR_OK;
				}
                return UMessage.AppError.ERR_TRANSFERRING_IMAGE;
            }
             if (controller.CameraModel.BracketMode != 0) {
				return UMessage.AppError.ERR_BRACKET_MODE;
			}
            if (controller.CameraModel.IsBulbMode) {
                return UMessage.AppError.ERR_BULB_MODE;
            }
             if (controller.CameraModel.ImageMode) {
				if (controller.CameraModel.JobStatus == 0) {
					return UMessage.AppError.ERR_OK;
				    } else {
				    return UMessage.AppError.ERR_TRANSFERRING_IMAGE;
				    }
			}
            if (controller.CameraModel.IsMirrorUp && controller.CameraModel.TypeOfRelease != 0) {
                return UMessage.AppError.ERR_MIRRORUP_MODE;
            }
            // Unlike TakeTestShooting, these modes report ERR_OK here, and in TakeTestShooting
            // they also return ERR_OK but without shooting.
            if (controller.CameraModel.IsMirrorUp ||
                 controller.CameraModel.DriveMode == 6u ||
                 controller.CameraModel.DriveMode == 7u ||
                 controller.CameraModel.DriveMode == 16u ||
                 controller.CameraModel.DriveMode == 17u) {
                return UMessage.AppError.ERR_OK;
            }
			if (controller.CameraModel.JobStatus == 0) {
				return UMessage.AppError.ERR_OK;
			    } else {
				return UMessage.AppError.ERR_TRANSFERRING_IMAGE;
			}
        }

        /// <summary>
        /// Check that a test image quality is available.
        /// </summary>
        /// <param name="controller">camera controlller</param>
        /// <returns>if a test image quality is available, the return value is ERR_OK. </returns>
        public UMessage.AppError CheckAvailableList(CameraController controller) {
            uint quality = TakeTestPictureCommand.GetTestImageQuality(controller.CameraModel);
            // uint.MaxValue from GetTestImageQuality means no usable test quality, reported as
            // ERR_DIVIDE_FILE.
            if (quality == uint.MaxValue) {
                return UMessage.AppError.ERR_DIVIDE_FILE;
            }
            return UMessage.AppError.ERR_OK;
        }

        private bool IsContainJpegSize(EDSDKLib.EDSDK.EdsPropertyDesc desc, int jpeg_type) {
            bool isContain = false;
            for (int i = 0; i < desc.NumElements; i++) {
                // Compares bits 8-11 of each quality entry with the low 4 bits of jpeg_type, e.g.
                // jpeg_type 0x13 matches any entry whose 0xf00 bits are 0x300. Scans all elements
                // even after a match.
                if ( ( desc.PropDesc[i] & 0xf00) == ( (jpeg_type & 0xf) << 8 ) ) {
                    isContain = true;
                }
            }
            return isContain;
        }
    }
}
