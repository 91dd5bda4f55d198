using EDSDKLib;
using System.Windows.Forms;
using System.Drawing;

namespace EOSUtility {
	/// <summary>
	/// Picture box that shows the camera drive mode as an icon, updated from property change
	/// events.
	/// </summary>
	class OLCDriveModeK175 : PictureBox {
		public OLCDriveModeK175() {
			Size = new Size(27, 22);
		}

		/// <summary>
		/// setCameraController() sets CameraModel Class that is controlled for the camera object and begins the monitoring of the Event in CameraModel.
		/// </summary>
		/// <param name="cameraController"></param>
		public void setCameraController(CameraController cameraController) {
			cameraController.CameraModel.PropertyChanged += new CameraModel.PropertyChangedEventHandler(updateValue);
		}

		/// <summary>
		/// In case of receiving PropertyEvent_PropertyChanged, the drive display is updated.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void updateValue(object sender, CameraModel.PropertyChangedEventArgs e) {
			if (e.PropertyID == EDSDK.PropID_DriveMode) {
				// Events can arrive on a non-UI thread, so the handler re-posts itself to the
				// control's thread before touching Image.
				if (this.InvokeRequired) {
					CameraModel.PropertyChangedEventHandler d = updateValue;
					this.BeginInvoke(d, new object[] { sender, e });
				} else {
					// Unlisted values leave the previous icon in place rather than clearing it.
					uint data = (uint)e.Data;
					switch (data) {
						case 0x00:
							this.Image = CaptureResource.EU_DRV_ONE_N;
							break;
						case 0x01:
							this.Image = CaptureResource.EU_DRV_NORMAL_N;
							break;
						case 0x04:
							this.Image = CaptureResource.EU_DRV_HIGHT_N;
							break;
						case 0x05:
							this.Image = CaptureResource.EU_DRV_LOW_N;
							break;
						case 0x10:
							this.Image = CaptureResource.EU_DRV_TIME_N;
							break;
						// Both 0x10 and 0x11 map to the same timer icon.
						case 0x11:
							this.Image = CaptureResource.EU_DRV_TIME_N;
							break;
						default:
							// ignore if unknown
							break;
					}
					this.Invalidate();
				}
			}
		}
	}
}
