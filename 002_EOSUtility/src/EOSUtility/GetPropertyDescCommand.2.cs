/*
 * Fetches camera property descriptions into the CameraModel while the model is temporarily locked.
 * The lock is released before anything is reported. A device-busy result becomes a warning, and
 * any other failure becomes an error.
 */
using EDSDKLib;
namespace EOSUtility {
	class GetPropertyDescCommand : CameraCommand {
		private CameraModel.PropertyDescChangedEventArgs e;
		public GetPropertyDescCommand(CameraModel model, CameraModel.PropertyDescChangedEventArgs e) :base(model){
			this.e = e;
		}

		public override bool execute() {
			uint PropertyID = e.PropertyID;
			uint err = EDSDK.EDS_ERR_OK;
			bool isLocked = false;

			if (err == EDSDK.EDS_ERR_OK) {
				err = model.TemporaryLock();
			}
			if (err == EDSDK.EDS_ERR_OK) {
				isLocked = true;
			}
			if (err == EDSDK.EDS_ERR_OK) {
				// The 0xFFFF value loads the AEMode, Tv, Av, ISOSpeed and ExposureCompensation
				// descriptions in that order, and the first failure skips the rest.
				if (PropertyID == 0xFFFF) {
					if (err == EDSDK.EDS_ERR_OK) {
						err = model.DownloadPropertyDesc(EDSDK.PropID_AEMode);
					}
					if (err == EDSDK.EDS_ERR_OK) {
						err = model.DownloadPropertyDesc(EDSDK.PropID_Tv);
					}
					if (err == EDSDK.EDS_ERR_OK) {
						err = model.DownloadPropertyDesc(EDSDK.PropID_Av);
					}
					if (err == EDSDK.EDS_ERR_OK) {
						err = model.DownloadPropertyDesc(EDSDK.PropID_ISOSpeed);
					}
					if (err == EDSDK.EDS_ERR_OK) {
						err = model.DownloadPropertyDesc(EDSDK.PropID_ExposureCompensation);
					}
				} else {
					err = model.DownloadPropertyDesc(PropertyID);
				}
			}
			// Unlock only when TemporaryLock succeeded, so a failed lock is never paired with an
			// unlock.
			if (isLocked) {
				model.TemporaryUnLock();
			}
			if (err != EDSDK.EDS_ERR_OK) {
				if (err == EDSDK.EDS_ERR_DEVICE_BUSY) {
					model.notifyWarning(new WarningEventArgs(err));
				} else {
					model.notifyError(new ErrorEventArgs(err));
				}
			}
			LastError = err;
			// The result is true whatever err is, so callers read the outcome from LastError.
			return true;
		}
	}
}
