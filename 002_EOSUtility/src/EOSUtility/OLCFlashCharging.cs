/*
 * Appears when a capture fails because the flash is still charging. It hides on any other
 * take-picture result, success included, and handles each result on the UI thread.
 */
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// ストロボ充電中の表示：充電中で撮影できなかったときに現れ、次に撮影できたときに消える。
    /// </summary>
    class OLCFlashCharging : PictureBox
    {
        public OLCFlashCharging()
        {
            Visible = false;
        }

        public void setCameraController(CameraController cameraController)
        {
            cameraController.CameraModel.TakePictureResult += new TakePictureResultEventHandler(takePictureResult);
        }

        private void takePictureResult(object sender, TakePictureResultEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new TakePictureResultEventHandler(takePictureResult), new object[] { sender, e });
                return;
            }
            // Every result overwrites Visible, so the next result decides again.
            Visible = e.Result == EDSDK.EDS_ERR_TAKE_PICTURE_STROBO_CHARGE_NG;
        }
    }
}
