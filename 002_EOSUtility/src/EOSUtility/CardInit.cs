/*
 * Shows a gray panel that listens for the camera model's volume-info changes and draws from the
 * latest list it received. setCameraController must be called to subscribe; each event stores the
 * list on the UI thread and triggers a repaint. Until a list arrives, OnPaint draws only a white
 * outlined square.
 */
namespace EOSUtility
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using EDSDKLib;
    
    public class CardInit : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private CameraController cameraController;
        /// <summary>
        /// Stays null until the first VolumeInfoChanged event arrives; OnPaint treats null as no
        /// data yet.
        /// </summary>
        private List<EDSDK.EdsVolumeInfo> volumeInfo = null;
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // CardInit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.Name = "CardInit";
            this.Size = new System.Drawing.Size(239, 138);
            this.ResumeLayout(false);

		}
        #endregion
        public CardInit()
        {
            // この呼出しは、Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();
        }

        public void setCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;

            this.cameraController.CameraModel.VolumeInfoChanged += 
                new VolumeInfoChangedEventHandler(this.updateValue);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (volumeInfo == null)
            {
                e.Graphics.DrawRectangle(Pens.White, 10, 10, 100, 100);
            }
        }

        private void updateValue(Object sender, VolumeInfoChangedEventArgs e)
        {
            // Events can arrive off the UI thread, so BeginInvoke re-posts this same handler to
            // the UI thread without blocking the sender, and the early return keeps the field from
            // being written off-thread.
            if (InvokeRequired)
            {
                BeginInvoke(new VolumeInfoChangedEventHandler(this.updateValue),
                    new Object[] {sender, e});
                return;
            }
            volumeInfo = e.VoumeInfo;

            Invalidate();
        }

    }
}
