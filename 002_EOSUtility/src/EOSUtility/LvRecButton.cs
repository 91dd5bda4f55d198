/*
 * A bitmap button shown only while the camera model's EvfMode is 2, kept in step through the
 * model's PropertyChanged event. Each click asks the controller to set the Record property to the
 * opposite of its current state.
 */
using System;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// ライブビューの動画記録ボタン：動画モードの間だけ見え、押すたびに記録を開始・停止する。
	/// </summary>
	class LvRecButton : CustomControl.BitmapButton
	{
		private CameraController cameraController;

		public LvRecButton()
		{
			ImageNormal = LiveViewResource.EU_LV_REC_N;
			ImageMouseOver = ImageFocused = LiveViewResource.EU_LV_REC_R;
			ImageClicked = LiveViewResource.EU_LV_REC_C;
			ImageDisabled = LiveViewResource.EU_LV_REC_D;
		}

		public void setCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
			Visible = cameraController.CameraModel.EvfMode == 2;
		}

		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyID != PropertyID.EvfMode)
				return;
			if (InvokeRequired)
			{
				BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
				return;
			}
			Visible = ((CameraModel)sender).EvfMode == 2;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			// A click before setCameraController only raises Click, since there is no controller
			// to send the property to.
			if (cameraController == null)
				return;
			// Example: while Record equals RecordStart the click sends 0; any other value sends
			// RecordStart.
			uint record = cameraController.CameraModel.Record == EDSDK.RecordStart ? 0u : EDSDK.RecordStart;
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(PropertyID.Record, 0, 4, record));
		}
	}
}
