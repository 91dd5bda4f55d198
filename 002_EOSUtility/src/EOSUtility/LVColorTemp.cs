/*
 * A numeric text box edits the camera's live-view colour temperature and keeps itself in step with
 * the camera model. After SetCameraController subscribes it to the model's property and
 * description events, those events refresh the shown value, the allowed range held in desc, and
 * whether the box is enabled. The box is enabled only while the description lists values and white
 * balance is set to Temperature. Leaving the box or pressing Return commits the typed value: it is
 * clamped or rounded, then sent to the controller as a property change.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using EDSDKLib;

namespace EOSUtility
{
    internal class LVColorTemp: TextBox
    {
        #region Const
        #endregion

        #region Field
        /// <summary>
        /// Stays null until SetCameraController is called, so Dispose checks it before
        /// unsubscribing.
        /// </summary>
        private CameraController cameraController;
        /// <summary>
        /// Allowed temperatures, read as ascending: the first element is the minimum and the
        /// element at NumElements - 1 is the maximum.
        /// </summary>
        private EDSDK.EdsPropertyDesc desc;
        #endregion

        #region Properties
        /// <summary>
        /// When true (the default), a commit also sends the same value to the still-image
        /// ColorTemperature property as well as the live-view one.
        /// </summary>
        public void SetEvfLink(bool value)
        {
            this.EvfLink = value;
        }
        private bool EvfLink = true;
        #endregion

        #region 構築/消滅

        public LVColorTemp()
        {
            // Five characters of digits parse to at most 99999, well inside uint.
            this.MaxLength = 5;
        }
        #endregion
        #region イベント処理

        /// <summary>
        /// Must be called before the user can commit a value, because setColorTemp reads
        /// cameraController without a null check when the text is empty. A temperature of 0 is not
        /// shown, leaving the text as it was.
        /// </summary>
        public void SetCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(propertyChangedEventHandler);
            this.cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(propertyDescChangedEventHandler);

            desc = cameraController.CameraModel.ColorTemperatureDesc;
            uint colorTemperature = cameraController.CameraModel.EvfColorTemperature;
            int whiteBalance = cameraController.CameraModel.EvfWhiteBalance;
            if (colorTemperature > 0)
                Text = colorTemperature + "";
            Enabled = cameraController.CameraModel.ColorTemperatureDesc.NumElements != 0 && whiteBalance == (int)EDSDK.WhiteBalance.Temperature;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && cameraController != null)
            {
                // A new delegate for the same instance method compares equal to the one that was
                // added, so this removes the earlier subscription.
                cameraController.CameraModel.PropertyChanged -= new PropertyChangedEventHandler(propertyChangedEventHandler);
                cameraController.CameraModel.PropertyDescChanged -= new PropertyDescChangedEventHandler(propertyDescChangedEventHandler);
            }
            base.Dispose(disposing);
        }
        private void propertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == (uint)EDSDK.PropID.Evf_ColorTemperature)
            {    // 色温度
                // Events can arrive off the UI thread, so the same handler is queued onto the
                // control's thread with the original arguments and runs the else branch there.
                if (this.InvokeRequired)
                {
                    var propertyChangedEventHandler = new PropertyChangedEventHandler(this.propertyChangedEventHandler);
                    this.BeginInvoke(propertyChangedEventHandler, new Object[] { sender, e });
                }
                else
                {
                    uint colorTemperature = (uint)e.Data;
                    Text = colorTemperature + "";
                }
            }
            if (e.PropertyID == (uint)EDSDK.PropID.Evf_WhiteBalance)
            {    // ホワイトバランス
                if (this.InvokeRequired)
                {
                    var propertyChangedEventHandler = new PropertyChangedEventHandler(this.propertyChangedEventHandler);
                    this.BeginInvoke(propertyChangedEventHandler, new Object[] { sender, e });
                }
                else
                {
                    int whiteBalance = (int)e.Data;
                    Enabled = cameraController.CameraModel.ColorTemperatureDesc.NumElements != 0 && whiteBalance == (int)EDSDK.WhiteBalance.Temperature;
                }
            }
        }

        private void propertyDescChangedEventHandler(object sender, PropertyDescChangedEventArgs e)
        {
            if (e.PropertyID == (uint)EDSDK.PropID.ColorTemperature)
            {    // 温度
                if (this.InvokeRequired)
                {
                    var propertyDescChangedEventHandler = new PropertyDescChangedEventHandler(this.propertyDescChangedEventHandler);
                    this.BeginInvoke(propertyDescChangedEventHandler, new Object[] { sender, e });
                }
                else
                {
                    desc = e.PropertyDesc;
                    // White balance is read from the model here because this event only carries
                    // the new description.
                    Enabled = e.PropertyDesc.NumElements != 0 && cameraController.CameraModel.EvfWhiteBalance == (int)EDSDK.WhiteBalance.Temperature;
                }
            }
        }


        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            this.SelectAll();
        }
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            setColorTemp();

        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                setColorTemp();
        }

        /// <summary>
        /// An empty box is not sent to the camera. Instead it is refilled from the model's current
        /// live-view temperature.
        /// </summary>
        private void setColorTemp()
        {
            uint colorTemperature = 5200;
            if (Text == string.Empty)
            {
                colorTemperature = cameraController.CameraModel.EvfColorTemperature;
                Text = colorTemperature + "";
                Modified = false;  // 背景PNG,基礎UI変更対応
                return;
            }

            // Keystroke filtering and the blocked message in WndProc limit the text to digits.
            colorTemperature = uint.Parse(Text);
            // With an empty description nothing is sent, and the typed text is left as it is.
            if (desc.NumElements != 0)
            {
                if ((long)colorTemperature < desc.PropDesc[0])
                {
                    colorTemperature = (uint)desc.PropDesc[0];
                }
                else if ((long)colorTemperature > desc.PropDesc[desc.NumElements - 1])
                {
                    colorTemperature = (uint)desc.PropDesc[desc.NumElements - 1];
                }
                else
                    colorTemperature =colorTemperature / 100*100;   
                if (cameraController != null)
                {
                    // 背景PNG,基礎UI変更対応
                    if (Modified)
                    {
                        Modified = false;  // 背景PNG,基礎UI変更対応
                        cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)EDSDK.PropID.Evf_ColorTemperature, 0, (int)EDSDK.DataType.UInt32, colorTemperature));
                        if (EvfLink)
                        {
                             cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)EDSDK.PropID.ColorTemperature, 0, (int)EDSDK.DataType.UInt32, colorTemperature));
                        }
                    }
                }
                Text = colorTemperature + "";
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Digits and the control character 0x08 mark the text as edited. Every other character
            // is marked handled, so the base TextBox does not insert it.
            if (e.KeyChar == '0' ||
                e.KeyChar == '1' ||
                e.KeyChar == '2' ||
                e.KeyChar == '3' ||
                e.KeyChar == '4' ||
                e.KeyChar == '5' ||
                e.KeyChar == '6' ||
                e.KeyChar == '7' ||
                e.KeyChar == '8' ||
                e.KeyChar == '9')
            {
                Modified = true;
            }
            else if (e.KeyChar == 0x08)
            {
                Modified = true;
            }
            else
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
        protected override void WndProc(ref Message m)
        {
            // Messages with id 0x302 are dropped rather than passed to the base TextBox, so that
            // input path cannot put text into the box.
            if (m.Msg != 0x302)
            {
                base.WndProc(ref m);
            }
        }
        #endregion
    }
}
