/*
 * Shows the number of shots the camera reports as right-aligned white text. After
 * setCameraController, each AvailableShots change is moved to the UI thread, stored in Text and
 * repainted.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
    /// <summary>
    /// 撮影可能枚数：カメラが知らせる残り枚数を表示する。
    /// </summary>
    class OLCAvailableShots : PictureBox
    {
        public void setCameraController(CameraController cameraController)
        {
            cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
        }

        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID != PropertyID.AvailableShots)
                return;
            if (InvokeRequired)
            {
                // Camera events can arrive on another thread, so the call is posted to the UI
                // thread with the same arguments and this run stops.
                BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                return;
            }
            // e.Data must be a boxed uint here.
            this.Text = ((uint)e.Data).ToString();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle, Color.White, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
    }
}
