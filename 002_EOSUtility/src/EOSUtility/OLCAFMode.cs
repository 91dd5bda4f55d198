/*
 * An image control that shows the AF mode. It follows the camera's AFMode property changes and a
 * static remote MF value shared by every instance. Setting RemoteMF raises a static event, and
 * each live instance redraws on its UI thread. A nonzero RemoteMF takes precedence over the
 * camera's mode.
 */
using System;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// AF モードの表示。 RemoteMF is set by the AF/MF switch of the capture window: while it is on,
    /// the shutter is pressed from here without AF, and the item shows remote manual focus.
    /// </summary>
    class OLCAFMode : PictureBox
    {
        private static uint remoteMF;
        private static event EventHandler RemoteMFChanged;
        /// <summary>
        /// Starts as MF, so a RemoteMF change before any AFMode report draws the manual image once
        /// RemoteMF is 0.
        /// </summary>
        private uint afMode = (uint)EDSDK.EdsAFMode.MF;

        public OLCAFMode()
        {
            // The static event keeps a reference to this instance until Dispose removes the
            // handler.
            RemoteMFChanged += new EventHandler(remoteMFChanged);
        }

        /// <summary>PC からの MF（0: オフ）</summary>
        public static uint RemoteMF
        {
            get { return remoteMF; }
            set
            {
                remoteMF = value;
                if (RemoteMFChanged != null)
                    RemoteMFChanged(null, EventArgs.Empty);
            }
        }

        public void setCameraController(CameraController cameraController)
        {
            cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
        }

        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            // Other properties return before marshaling, so only AFMode changes cost a
            // cross-thread call.
            if (e.PropertyID != PropertyID.AFMode)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                return;
            }
            afMode = (uint)e.Data;
            update();
        }

        private void remoteMFChanged(object sender, EventArgs e)
        {
            // Without a handle the check cannot marshal, so update runs on the caller's thread.
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(new EventHandler(remoteMFChanged), sender, e);
            else
                update();
        }

        private void update()
        {
            if (remoteMF != 0)
                Image = CaptureResource.EU_AF_REMOTE_MANUAL_N;
            else if (afMode == (uint)EDSDK.EdsAFMode.OneShot)
                Image = CaptureResource.EU_AF_ONE_N;
            else if (afMode == (uint)EDSDK.EdsAFMode.AIServo)
                Image = CaptureResource.EU_AF_AI_N;
            else if (afMode == (uint)EDSDK.EdsAFMode.AIFocus)
                Image = CaptureResource.EU_AF_AI_FOCUS_N;
            else
                Image = CaptureResource.EU_AF_MANUAL_N;
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate with the same target and method matches the one added, so this
            // removes it.
            RemoteMFChanged -= new EventHandler(remoteMFChanged);
            base.Dispose(disposing);
        }
    }
}
