/*
 * Stops live view going to the PC. If the cached EVF output device lacks the PC bit, nothing is
 * sent. Otherwise depth-of-field preview is turned off first, then the output device is rewritten
 * without the PC bit. Busy errors become warnings and other errors become errors; execute still
 * returns true, with the result kept in LastError.
 */
using System.Threading;
using EDSDKLib;

namespace EOSUtility {
    /// <summary>
    /// EVF終了コマンドクラス．
    /// </summary>
    class EndEvfCommand : CameraCommand {
        /// <summary>
        /// EVF終了コマンドクラスのコンストラクタ
        /// </summary>
        /// <param name="model">カメラのモデル</param>
        #region Constructor
        public EndEvfCommand(CameraModel model)
            : base(model) {
        }
        #endregion

        /// <summary>
        /// コマンド種別を返します。
        /// </summary>
        /// <returns>コマンド種別</returns>
        #region Override
        public override CommandType CommandType {
            get { return CommandType.DownloadEvf; }
        }

        /// <summary>
        /// EVF終了コマンドを実行します
        /// </summary>
        /// <returns>実行が成功したかどうか</returns>
        public override bool execute() {
            uint err = 0;
            uint device = model.EvfOutputDevice;
            // If the PC bit is already clear, the command returns at once without calling the
            // camera or setting LastError.
            if ((device & EDSDKLib.EDSDK.EvfOutputDevice_PC) == 0) {
                return true;
            }
            if (model.EvfDepthOfFieldPreview != 0) {
				err = model.UploadProperty(EDSDK.PropID_Evf_DepthOfFieldPreview, 0, 4, 0);
                if (err == EDSDK.EDS_ERR_OK) {
                    Thread.Sleep(500); //プロパティ発行から実際の切り替わり完了まで待つ必要あり
                }
            }
            if (err == EDSDK.EDS_ERR_OK) {
                // Only the PC bit is cleared, so any other output bits in device stay set.
                err = model.UploadProperty(EDSDK.PropID_Evf_OutputDevice, 0, 4, (uint)device & ~EDSDK.EvfOutputDevice_PC);
                if (err == EDSDK.EDS_ERR_OK) {
                    // The cached value changes only after the camera accepts the new setting.
                    model.EvfOutputDevice = device & ~EDSDK.EvfOutputDevice_PC;
                }
                if (err == EDSDK.EDS_ERR_DEVICE_BUSY) {
                    Thread.Sleep(200); //BUSY時のみケア
                }
            }
            if (err != EDSDK.EDS_ERR_OK) {
                if (err == EDSDK.EDS_ERR_DEVICE_BUSY) {
                    model.notifyWarning(new WarningEventArgs(err));
                } else {
                    model.notifyError(new ErrorEventArgs(err));
                }
            }
            this.LastError = err;
            //コマンド発行は成功
            return true;
        }
        #endregion

    }

}
