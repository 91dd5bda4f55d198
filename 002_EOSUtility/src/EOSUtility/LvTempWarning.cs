using System;
using System.Windows.Forms;

namespace EOSUtility
{
    //Initialize and controls warning display of LV temperativa and image deterioration
    class LvTempWarning : PictureBox
    {
        CameraController cameraController = null;//camera controller
        Timer timer1 = new Timer(); //Timer control to provide blinking display


        //Constructor
        public LvTempWarning()
        {

        }

        //Imitialization 
        public void setCameraController(CameraController cameraController)
        {
            // A null controller leaves the control untouched: no subscription is made and the
            // blink timer is never configured.
            if(cameraController == null)//is param null?
            {
                return ;//NULL return
            }
            // Stays hidden until the camera reports a non-normal temperature status.
            this.Visible = false;
            this.cameraController = cameraController;//store the reference to camera controller.
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);//Event Setting which is fierd when the property changed at camera side
            // A 250 ms tick means one full on/off blink cycle takes 500 ms.
            timer1.Interval = 250;
            timer1.Tick += new System.EventHandler(timer1_Tick);//Event Setting for LV temp display blinking 
            timer1.Enabled = true;//Timer activate


        }
        //Property changed event-handler

        private void updateValue(object sender, PropertyChangedEventArgs e) //  Event handler
        {
            // Property events can come from a non-UI thread, so the call is re-posted to the
            // control's thread before touching Image or Visible.
            if (this.InvokeRequired)
            {
                PropertyChangedEventHandler ed = new PropertyChangedEventHandler(updateValue);//delegate define
                this.BeginInvoke(ed, new object[] { sender, e });//exec event handler asynchronous
                return;
            }

            // Only this property ID drives the icon; all other property changes are ignored.
            if (e.PropertyID == 0x01000415u)//Is PropertyChanged event of LV temp status ?
            {
                uint status = (uint)e.Data;// get new data
                // Status values other than 0, 1 and 5 leave the current icon and timer state as
                // they are.
                switch (status)
                {
                    case 0:// Normal status
                        // Stopping the timer before hiding keeps a pending tick from making the
                        // icon visible again.
                        timer1.Stop();
                        this.Visible = false;
                        break;
                    case 1:// High(blinking)
                        Image = LiveViewResource.EU_LV_TEMPERATURE;//LV temp display 
                        this.Visible = true;
                        timer1.Start();
                        break;
                    case 5: //Critical
                        // The timer is stopped so the degradation icon stays steady instead of
                        // blinking.
                        timer1.Stop();
                        Image = LiveViewResource.EU_LV_IMAGE_DEGRADATION_N;//IMAGE_DEGRADATION DISPLAY
                        this.Visible = true;
                        break;
                }

            }

        }
        //Timer event handler for blinking display
        private void timer1_Tick(object sender, EventArgs e)
        {//Is display blinking ?
            // Toggles only while the model still reports status 1, so a tick arriving after a
            // status change does not flip visibility.
            if (cameraController.CameraModel.TempStatus == 1)
            {
                this.Visible = !this.Visible;//display control
            }
        }



        #region コンポーネント デザイナーで生成されたコード

        //Component Designer generated code

        /// <summary>

        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 

        /// コード エディタで変更しないでください。

        /// </summary>

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // LvTempWarning
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Size = new System.Drawing.Size(34, 32);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
