/*
 * While enabled, turns clicks on a picture box into a SendEvfCommand action with code 260, sent
 * through the camera controller. It also shows a cursor built from an embedded resource while the
 * pointer is over the box. Each mouse event checks Enabled itself, and the cursor saved on entry
 * is put back on leave.
 */
using System;
using System.Windows.Forms;

namespace EOSUtility
{
    class WBClicker : IMouseListener
    {
        PictureBox pictureBox;
        CameraController cameraController;

        private bool enabled = false;

        //添加一个spoit指针
        System.Windows.Forms.Cursor spoitCursor;
        /// <summary>
        /// Holds the cursor that was current at an enabled MouseEnter; MouseLeave puts it back on
        /// the picture box.
        /// </summary>
        System.Windows.Forms.Cursor preCursor;
        public WBClicker(PictureBox pictureBox, CameraController cameraController){
            this.pictureBox = pictureBox;
            this.cameraController = cameraController;
            // Built once per instance from the resource bytes.
            spoitCursor = new System.Windows.Forms.Cursor(new System.IO.MemoryStream(EOSUtility.Properties.Resources.spoitCursor));
        }

        public bool Enabled
        {
            get { return enabled; }
            // Setting this changes no cursor at once; it only gates the next mouse event.
            set { enabled = value; }
        }

        #region IMouseListener Members

        public void MouseDown(object sender, MouseEventArgs e)
        {
            // The clicked point goes as the live view windows pack it: x in the high 16 bits, y in
            // the low 16.
            if(Enabled)
                cameraController.actionPerformed("SendEvfCommand", new SendCommandEventArgs(260u, (e.X << 16) | e.Y));
        }

        public void MouseMove(object sender, MouseEventArgs e)
        {
        }

        public void MouseUp(object sender, MouseEventArgs e)
        {
        }

        public void MouseEnter(object sender, EventArgs e) {
            if (Enabled) {
                preCursor = System.Windows.Forms.Cursor.Current;
                pictureBox.Cursor = spoitCursor;
            }
        }

        public void MouseLeave(object sender, EventArgs e) {
            if (Enabled) {
                pictureBox.Cursor = preCursor;
            }
        }

        #endregion
    }
}
