/*
 * Flips the shared OLCAFMode.RemoteMF flag between AF (0) and MF (1) on each click once a camera
 * controller is set, and swaps the button's images to match the mode.
 */
using System;

namespace EOSUtility
{
    /// <summary>
    /// AF/MF 切替：押すたびに PC からの撮影を AF と MF（OLCAFMode.RemoteMF）で切り替える。
    /// </summary>
    class AfMfSwitch : CustomControl.BitmapButton
    {
        private CameraController cameraController;

        public void setCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            // Redraws at once so the images show the flag's current value, which may already be
            // MF.
            update();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (cameraController == null)
                return;
            // A click before a controller is set changes nothing.
            OLCAFMode.RemoteMF = OLCAFMode.RemoteMF == 0 ? 1u : 0u;
            update();
        }

        private void update()
        {
            // Any nonzero value reads as MF.
            bool mf = OLCAFMode.RemoteMF != 0;
            ImageNormal = mf ? CaptureResource.AFMFSW_MF_N : CaptureResource.AFMFSW_AF_N;
            ImageMouseOver = ImageFocused = mf ? CaptureResource.AFMFSW_MF_R : CaptureResource.AFMFSW_AF_R;
            ImageDisabled = mf ? CaptureResource.AFMFSW_MF_D : CaptureResource.AFMFSW_AF_D;
            Invalidate();
        }
    }
}
