/*
 * A picture box that follows the camera model's property changes and shows itself only while
 * EvfMode is 2. Its image is chosen from the size field that
 * LiveViewMovieFuncSettingEx.decodeMovieParam reads out of MovieParam.
 */
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// 動画の記録サイズ：動画モードの間、カメラの動画記録サイズ（MovieParam）を示す。
	/// </summary>
	class LvMovieRecSize : PictureBox
	{
		public void setCameraController(CameraController cameraController)
		{
			cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
			update(cameraController.CameraModel);
		}

		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
			// Only EvfMode and the one other property ID listed here cause a redraw. Property
			// events may come off the UI thread, so the update is reposted to it.
			if (e.PropertyID != PropertyID.EvfMode && e.PropertyID != 0x01000423)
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
			Visible = model.EvfMode == 2;
			switch (LiveViewMovieFuncSettingEx.decodeMovieParam(model.MovieParam).size)
			{
				case 0: Image = LiveViewResource.EU_LV_MOVIE_SIZE_1920_N; break;
				case 1: Image = LiveViewResource.EU_LV_MOVIE_SIZE_1280_N; break;
				default: Image = LiveViewResource.EU_LV_MOVIE_SIZE_640_N; break;
			}
		}
	}
}
