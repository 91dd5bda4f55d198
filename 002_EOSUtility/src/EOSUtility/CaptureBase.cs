/*
 * Base window for camera screens: it holds a CameraController and listens for the controller
 * model's Error and Warning events once setCameraController is called. Those events are re-posted
 * to the form's thread before they are handled. Pressing Space sends a "takepicture" action to the
 * controller.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace EOSUtility {
    public class CaptureBase: Form {
        private IContainer components;
    

        /// <summary>
        /// Null until setCameraController runs, which is why keyDown checks it.
        /// </summary>
        protected CameraController cameraController;
        bool terminateApp = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
         //
         // CaptureBase
         //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 266);
            this.KeyPreview = true;
            this.Name = "CaptureBase";
            this.Text = "CaptureBase";

            this.ResumeLayout(false);

        }
        #region public
        public CaptureBase()
        {
            this.InitializeComponent();
			// KeyPreview lets the form see key presses before the focused child control does.
			this.KeyPreview = true;
			KeyDown += new KeyEventHandler(this.keyDown);
        }

     
        /// <summary>
        /// Each call adds another handler to each event, so calling this twice would handle every
        /// event twice.
        /// </summary>
        public virtual void setCameraController(CameraController cameraController) {
            this.cameraController = cameraController;
            cameraController.CameraModel.Error += new ErrorEventHandler(this.cameraError);
            cameraController.CameraModel.Warning += new WarningEventHandler(this.cameraWarning);
        }


        #endregion



        #region private
        private void cameraError(object sender, ErrorEventArgs e) {
            // Camera events may be raised on another thread, so BeginInvoke queues the same
            // handler on the form's thread, where InvokeRequired is false.
            if (this.InvokeRequired) {
                this.BeginInvoke(new ErrorEventHandler(this.cameraError), new object[]{sender, e});
                return;
            }
        }

        private void cameraWarning(object sender, WarningEventArgs e) {
            if (this.InvokeRequired) {
                this.BeginInvoke(new WarningEventHandler(this.cameraWarning), new object[]{sender, e});
                return;
            }
            // "UIUnLock" is sent only for this one warning code and only while terminateApp is
            // true.
            if (e.WarningCode == 0x00000081 && terminateApp) {
                    cameraController.actionPerformed("UIUnLock", new UILockedEventArgs(this));
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

		
		private void keyDown(object sender, KeyEventArgs e) {
			// KeyData includes modifier keys, so Shift+Space does not match.
			if (e.KeyData == Keys.Space)
				if (this.cameraController != null) {
					this.cameraController.actionPerformed("takepicture", null);
			}
		}
		

        #endregion

    }
}
