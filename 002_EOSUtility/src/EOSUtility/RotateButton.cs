/*
 * A button that steps a rotation angle by 90 degrees per click and shows the resource pictures for
 * that angle. After each captured JPEG is downloaded, it sets the file's rotation to that angle.
 * JobStatus disables it while the camera is busy.
 */
using System;
using System.Drawing;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// 撮影画像の回転：押すたびに 0、90、180、270 度と進み、撮影して PC に保存された JPEG の向き
    /// （Exif）をその角度にする。 It is off while the camera is busy (JobStatus).
    /// </summary>
    class RotateButton : CustomControl.BitmapButton
    {
        private int angle;

        /// <summary>回転角度（度）</summary>
        public int Angle
        {
            get { return angle; }
            set
            {
                // Normalises any int to 0, 90, 180 or 270: -90 gives (-90+360)%360 = 270, 100
                // gives 100/90*90 = 90, and 450 gives 90.
                angle = ((value % 360) + 360) % 360 / 90 * 90;
                ImageNormal = (Image)CaptureResource.ResourceManager.GetObject("EU_ROTATE_BTN_" + angle + "_N");
                ImageMouseOver = ImageFocused = (Image)CaptureResource.ResourceManager.GetObject("EU_ROTATE_BTN_" + angle + "_R");
                ImageClicked = (Image)CaptureResource.ResourceManager.GetObject("EU_ROTATE_BTN_" + angle + "_C");
                Invalidate();
            }
        }

        /// <summary>カメラが処理中のとき true（ボタンは押せない）</summary>
        public bool JobStatus
        {
            set { Enabled = !value; }
        }

        public void setCameraController(CameraController cameraController)
        {
            cameraController.CameraModel.DownloadComplete += new DownloadEventHandler(downloadComplete);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // From 270 this gives 360, which the setter wraps to 0.
            Angle = angle + 90;
        }

        private void downloadComplete(object sender, DownloadEventArgs e)
        {
            // Nothing happens at angle 0, for downloads that did not come from a capture, or for
            // files not ending in .JPG in any letter case.
            if (angle == 0 || e.Source != DownloadEventArgs.DownloadSource.Capture || !e.ItemInfo.DownloadPath.EndsWith(".JPG", StringComparison.OrdinalIgnoreCase))
                return;
            EdsImageTools.SetRotateFlip(e.ItemInfo.DownloadPath, angle == 90 ? RotateFlipType.Rotate90FlipNone
                : angle == 180 ? RotateFlipType.Rotate180FlipNone : RotateFlipType.Rotate270FlipNone);
        }
    }
}
