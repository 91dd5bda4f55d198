/*
 * Shows the bracketing image only while the camera model's BracketMode is non-zero. It rechecks
 * this on the UI thread each time property 0x40B changes, and starts hidden.
 */
using System.Windows.Forms;

namespace EOSUtility
{
    /// <summary>
    /// ブラケット撮影中の表示：カメラのブラケットモード（0x40B）が 0 でない間だけ見える。
    /// </summary>
    class OLCBracketMode : PictureBox
    {
        public OLCBracketMode()
        {
            Image = CaptureResource.EU_SET_AEB_N;
            Visible = false;
        }

        public void setCameraController(CameraController cameraController)
        {
            cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
        }

        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID != 0x0000040B)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                return;
            }
            // The state is read from the model that raised the event, not from e.Data.
            Visible = ((CameraModel)sender).BracketMode != 0;
        }
    }
}
