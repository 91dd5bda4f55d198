/*
 * Shows the mirror-up image while the camera model reports IsMirrorUp. It rechecks this on the UI
 * thread after every special-property change and after changes of EvfOutputDevice, and stays
 * hidden until one of those events arrives.
 */
using System.Windows.Forms;

namespace EOSUtility
{
    /// <summary>
    /// ミラーアップの表示：カメラがミラーアップ撮影に設定されている間だけ見える。
    /// </summary>
    class OLCMirrorUp : PictureBox
    {
        public OLCMirrorUp()
        {
            Image = CaptureResource.EU_MIRROR_UP_N;
            Visible = false;
        }

        public void setCameraController(CameraController cameraController)
        {
            cameraController.CameraModel.SpecialPropertyChanged += new SpecialPropertyChangedEventHandler(updateValue);
            cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
        }

        private void updateValue(object sender, SpecialPropertyChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SpecialPropertyChangedEventHandler(updateValue), new object[] { sender, e });
                return;
            }
            // This handler does not filter by kind, so any special-property change leads to a
            // recheck.
            Visible = ((CameraModel)sender).IsMirrorUp;
        }

        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            // Of ordinary properties, only EvfOutputDevice leads to a recheck; all others return
            // before the thread switch.
            if (e.PropertyID != PropertyID.EvfOutputDevice)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                return;
            }
            Visible = ((CameraModel)sender).IsMirrorUp;
        }
    }
}
