/*
 * A small PictureBox for a tool strip that shows a gray or red LED image to signal a warning.
 * WarningON swaps between the two images.
 */
using System.Windows.Forms;
using System.Drawing;

namespace EOSUtility
{
    // ツールストリップに組み込んで警告を表示
    class LEDWarning : PictureBox
    {
        // 点滅
        System.Windows.Forms.Timer timer;
        
        public LEDWarning()
    : base()
        {
            // The control is 21 by 10 pixels to match the LED images.
            this.Size = new Size(21, 10);
            this.Image = CaptureResource.EU_1OLC_LED_GRAY;
            timer = new Timer();
        }

        // カメラ情報をセットする
        public void setCameraController(CameraController cameraController)
        {
        }

        // LEDを表示
        public bool WarningON
        {
            get
            {
                return (this.Image == CaptureResource.EU_1OLC_LED_RED);
            }
            // Any value other than true shows the gray LED.
            set
            {
                if (value == true)
                    this.Image = CaptureResource.EU_1OLC_LED_RED;
                else
                    this.Image = CaptureResource.EU_1OLC_LED_GRAY;
            }
        }
    }
}
