using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// ライブビューの AF フレーム表示の切替。 While it is on (Clicked) the live view windows draw the
	/// camera's focus frames; it is off while the lens is in manual focus.
	/// </summary>
	class LvAfFrameButton : CustomControl.BitmapToggleButton
	{
		public LvAfFrameButton()
		{
			AutoToggle = true;
			ImageNormalUnChecked = LiveViewResource.EU_LV_AFFRAME_N;
			ImageMouseOverUnChecked = ImageFocusedUnChecked = LiveViewResource.EU_LV_AFFRAME_R;
			ImageNormalChecked = LiveViewResource.EU_LV_AFFRAME_SC;
			ImageMouseOverChecked = ImageFocusedChecked = LiveViewResource.EU_LV_AFFRAME_SR;
			ImageDisabled = LiveViewResource.EU_LV_AFFRAME_D;
			Checked = true;
		}

		/// <summary>AF フレームを表示するか</summary>
		public bool Clicked
		{
			get { return Checked; }
		}

		/// <summary>拡大表示ウィンドウのボタンか</summary>
		public bool ZoomView { get; set; }

		public void setCameraController(CameraController cameraController)
		{
			cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
			Enabled = cameraController.CameraModel.AFMode != (uint)EDSDK.EdsAFMode.MF;
		}

		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyID != PropertyID.AFMode)
				return;
			if (InvokeRequired)
			{
				BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
				return;
			}
			Enabled = (uint)e.Data != (uint)EDSDK.EdsAFMode.MF;
		}
	}
}
