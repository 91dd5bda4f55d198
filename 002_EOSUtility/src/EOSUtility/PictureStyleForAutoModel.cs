/*
 * Adds an Auto button to the picture style page; clicking it asks the camera for the auto style,
 * and the button turns aqua while the camera reports that style. setCameraController must be
 * called before either the click or the highlight works.
 */
using System;
using System.Drawing;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// ピクチャースタイルのページ（オートを持つ機種）：PictureStyle のボタンにオートを加える。
	/// </summary>
	public class PictureStyleForAutoModel : PictureStyle
	{
		private CameraSettingTextBox btnAuto = new CameraSettingTextBox();
		private CameraController cameraController;

		public PictureStyleForAutoModel()
		{
			btnAuto.Text = StringTable.STR_PS_AUTO;
			btnAuto.ForeColor = Color.White;
			// Placed 28 pixels above the bottom at construction. The bottom anchor keeps it there
			// when the page resizes.
			btnAuto.Location = new Point(8, this.Height - 28);
			btnAuto.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
			btnAuto.Click += new EventHandler(btnAuto_Click);
			this.Controls.Add(btnAuto);
		}

		/// <summary>
		/// Hides the base method with new, so the auto handling runs only when called through this
		/// type. cameraController must not be null.
		/// </summary>
		public new void setCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			base.setCameraController(cameraController);
			cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
		}

		public new void SetActiveControl(uint pictureStyle)
		{
			if (pictureStyle == EDSDK.PictureStyle_Auto)
				this.ActiveControl = btnAuto;
			else
				base.SetActiveControl(pictureStyle);
		}

		private void btnAuto_Click(object sender, EventArgs e)
		{
			if (cameraController != null)
				cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_PictureStyle, 0, 4, EDSDK.PictureStyle_Auto));
		}

		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
			// Only the picture style property with Param 0 changes the highlight.
			if (e.PropertyID != EDSDK.PropID_PictureStyle || e.Param != 0)
				return;
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
				return;
			}
			btnAuto.ForeColor = (uint)e.Data == EDSDK.PictureStyle_Auto ? Color.Aqua : Color.White;
		}
	}
}
