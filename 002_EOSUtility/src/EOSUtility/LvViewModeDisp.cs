/*
 * A picture box whose background follows the camera model's EvfMode and Evf_ViewType properties,
 * redrawn on the UI thread whenever either changes.
 */
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// ライブビューの表示モード：動画モード、露出シミュレーションあり、なしを示す。
	/// </summary>
	class LvViewModeDisp : PictureBox
	{
		public void setCameraController(CameraController cameraController)
		{
			cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
			update(cameraController.CameraModel);
		}

		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyID != PropertyID.EvfMode && e.PropertyID != EDSDKLib.EDSDK.PropID_Evf_ViewType)
				return;
			if (InvokeRequired)
			{
				BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
				return;
			}
			update((CameraModel)sender);
		}

		private void update(CameraModel model)
		{
			// EvfMode 2 takes precedence over the view type; otherwise a nonzero EvfViewType picks
			// EXP_SIM_W and zero picks EXP_SIM_G.
			BackgroundImage = model.EvfMode == 2 ? LiveViewResource.MOV_DISP_W
				: model.EvfViewType != 0 ? LiveViewResource.EXP_SIM_W : LiveViewResource.EXP_SIM_G;
		}
	}
}
