/*
 * A 27-by-22 picture box that shows an image for the camera's current drive mode. After
 * setCameraController subscribes it to the model's PropertyChanged event, updateValue ignores
 * other properties, moves drive mode changes onto the control's UI thread and swaps the image.
 */
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// ドライブモード変更メニューのドライブメニュースタイルのボタン
	/// </summary>
	class OLCDriveModeK175 : PictureBox
	{

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OLCDriveModeK175()
		{
			this.Size = new System.Drawing.Size(27, 22);
		}

		/// <summary>
		/// カメラコントローラーを設定します
		/// </summary>
		/// <param name="cameraController"></param>
		public void setCameraController(CameraController cameraController)
		{
			cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(this.updateValue);
		}

		#region private methods
		/// <summary>
		/// 設定変更通知で更新
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void updateValue(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyID == EDSDK.PropID_DriveMode)
			{
				// BeginInvoke re-runs this handler on the control's thread without blocking the
				// thread that raised the event.
				if (this.InvokeRequired)
				{
					PropertyChangedEventHandler be = new PropertyChangedEventHandler(updateValue);
					object[] args = { sender, e };
					this.BeginInvoke(be, args);
				}
				else
				{
					// Values 16 and 17 share one image; any value not listed keeps the current
					// image, though the control is still invalidated.
					switch ((uint)e.Data)
					{
						case 0:
							this.Image = CaptureResource.EU_DRV_ONE_N;
							break;

						case 1:
							this.Image = CaptureResource.EU_DRV_NORMAL_N;
							break;

						case 4:
							this.Image = CaptureResource.EU_DRV_HIGHT_N;
							break;

						case 5:
							this.Image = CaptureResource.EU_DRV_LOW_N;
							break;

						case 16:
							this.Image = CaptureResource.EU_DRV_TIME_N;
							break;

						case 17:
							this.Image = CaptureResource.EU_DRV_TIME_N;
							break;
					}
					this.Invalidate();
				}
			}
		}
		#endregion

	}
}
