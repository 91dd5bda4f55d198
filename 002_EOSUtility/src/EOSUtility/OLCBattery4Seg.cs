/*
 * Picks one of six battery images from the level carried by each BatteryLevel change, switching to
 * the UI thread first. Nothing changes until setCameraController has been called.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
    /// <summary>
    /// The battery of a camera whose level has four segments (CameraModel.BatterySegment 4): the
    /// picture follows the level the camera reports, 0 to 100, or 0xFFFFFFFF on mains power.
    /// </summary>
    class OLCBattery4Seg : PictureBox
    {
        public OLCBattery4Seg()
        {
            Size = new Size(43, 25);
        }

        public void setCameraController(CameraController cameraController)
        {
            cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
        }

        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID != EDSDKLib.EDSDK.PropID_BatteryLevel)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                return;
            }
            uint level = (uint)e.Data;
            // 0xFFFFFFFF means mains power. Otherwise the thresholds are exclusive: 76 and above
            // shows full, 51 to 75 three segments, 26 to 50 two, 1 to 25 one, and 0 empty. For
            // example, 25 gives one segment and 26 gives two.
            if (level == 0xFFFFFFFF)
                this.Image = CaptureResource.EU_BTRY_AC_N;
            else if (level > 75)
                this.Image = CaptureResource.EU_BTRY_FULL_N;
            else if (level > 50)
                this.Image = CaptureResource.EU_BTRY_3_N;
            else if (level > 25)
                this.Image = CaptureResource.EU_BTRY_2_N;
            else if (level > 0)
                this.Image = CaptureResource.EU_BTRY_1_N;
            else
                this.Image = CaptureResource.EU_BTRY_EMP_N;
            Invalidate();
        }
    }
}
