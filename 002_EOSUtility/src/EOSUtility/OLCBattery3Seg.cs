/*
 * Shows the camera battery level as one image from a fixed set. After setCameraController
 * subscribes it to the camera model's property changes, each battery-level change is moved to the
 * UI thread and mapped to a picture.
 */
using System.Windows.Forms;
using System.Drawing;

namespace EOSUtility
{
    class OLCBattery3Seg : PictureBox
    {
        public OLCBattery3Seg()
        {
            Size = new Size(43, 25);
        }

        public void setCameraController(CameraController cameraController)
        {
            cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
        }

        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == EDSDKLib.EDSDK.PropID_BatteryLevel)
            {
                if (InvokeRequired)
                {
                    // BeginInvoke queues this same handler on the control's thread without
                    // blocking the caller, so Image is only set on the UI thread.
                    BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                }
                else
                {
                    // Only the exact values 1, 30, 50, 80 and 0xFFFFFFFF change the picture. Any
                    // other level, such as 40, keeps the previous image, but the control is still
                    // redrawn.
                    switch ((uint)e.Data)
                    {
                        case 1:
                            this.Image = CaptureResource.EU_BTRY_1_N;
                            break;
                        case 30:
                            this.Image = CaptureResource.EU_BTRY_2_N;
                            break;
                        case 50:
                            this.Image = CaptureResource.EU_BTRY_4_N;
                            break;
                        case 80:
                            this.Image = CaptureResource.EU_BTRY_FULL3_N;
                            break;
                        case 0xFFFFFFFF:
                            this.Image = CaptureResource.EU_BTRY_AC_N;
                            break;
                    }

                    Invalidate();
                }
            }
        }

    }
}
