/*
 * A user control that switches the camera's live-view mode on or off and shows the camera's
 * current setting. SetCameraController stores the controller and subscribes updateValue to the
 * model's PropertyChanged. updateValue highlights the active choice when property 1281 changes,
 * and it enables both buttons only while property 1280 reads 0. A choice button sends a
 * "setproperty" request with backMenu as its completion callback. backMenu raises BackToMenu only
 * when the request's AsyncState converts to 0, while the Return button raises it directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility.View.CameraSetting
{
    public partial class LiveViewSetting : UserControl
    {
        private const uint LiveViewModePropertyId = 1281;
        private const uint LiveViewOutputPropertyId = 1280;
        private const uint LiveViewDisable = 0;
        private const uint LiveViewEnable = 1;

        public event EventHandler BackToMenu;

        CameraController cameraController=null;

        public LiveViewSetting()
        {
            InitializeComponent();
        }

        public void SetCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
        }

        public void SetActiveControl(UInt32 setting)
        {
            // Only 0 focuses the No button; any other value, not just 1, focuses the Use button.
            if (setting == LiveViewDisable)
                this.ActiveControl = this.btnNoUseLiveView;
            else
                this.ActiveControl = this.btnUseLiveView;
        }

        #region Camera setting value changed
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            // PropertyChanged can arrive on a non-UI thread, so each branch re-posts itself
            // through BeginInvoke and touches controls only on the UI thread.
            if (e.PropertyID == LiveViewModePropertyId)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                    return;
                }
                // Data is unboxed, so it must hold a boxed uint or an InvalidCastException
                // follows. Aqua marks the active choice: a mode of 0 highlights btnNoUseLiveView.
                uint val = (uint)e.Data;
                btnUseLiveView.ForeColor = (val == LiveViewDisable) ? Color.White : Color.Aqua;
                btnNoUseLiveView.ForeColor = (val == LiveViewDisable) ? Color.Aqua : Color.White;
            }
            if (e.PropertyID == LiveViewOutputPropertyId)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                    return;
                }
                uint val = (uint)e.Data;
                // Any nonzero output value, such as 1, disables both choices.
                btnUseLiveView.Enabled = (val == 0);
                btnNoUseLiveView.Enabled = (val == 0);
            }
        }
        #endregion

        private void btnSetting_Click(object sender, EventArgs e)
        {
            // If sender is neither button, val stays 0 and a disable request is sent.
            uint val = 0;
            if (sender == btnUseLiveView)
                val = LiveViewEnable;
            if (sender == btnNoUseLiveView)
                val = LiveViewDisable;

            // Without a controller set, clicks do nothing.
            if (cameraController != null)
            {
                cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(LiveViewModePropertyId, 0, 4, val), new AsyncCallback(backMenu));
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            if(BackToMenu!=null)
                BackToMenu(this,EventArgs.Empty);
        }

        private void backMenu(IAsyncResult ar)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(backMenu), new object[] { ar });
                return;
            }

            // AsyncState is converted rather than cast, so any value convertible to uint works.
            // Nonzero values leave BackToMenu unraised.
            uint iCaptureOption = Convert.ToUInt32(ar.AsyncState);
            if (iCaptureOption == LiveViewDisable && BackToMenu != null)
            {
                BackToMenu(this, EventArgs.Empty);
            }
        }
    }
}
