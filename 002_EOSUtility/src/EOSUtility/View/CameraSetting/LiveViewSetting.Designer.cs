namespace EOSUtility.View.CameraSetting
{
    partial class LiveViewSetting
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveViewSetting));
            this.labelTitle = new CustomControl.AntiAliasLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnReturn = new EOSUtility.CameraSettingTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnUseLiveView = new EOSUtility.CameraSettingTextBox();
            this.btnNoUseLiveView = new EOSUtility.CameraSettingTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.labelTitle.Image = global::EOSUtility.CameraSettingResource.EU_SET_BAR_TITLE;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.UseCompatibleTextRendering = true;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Gray;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = global::EOSUtility.CameraSettingResource.EU_CAM_SET__A_BOTTOM;
            this.panel2.Controls.Add(this.btnReturn);
            this.panel2.Name = "panel2";
            // 
            // btnReturn
            // 
            resources.ApplyResources(this.btnReturn, "btnReturn");
            this.btnReturn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.btnReturn.DrawEdge = true;
            this.btnReturn.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(184)))), ((int)(((byte)(19)))));
            this.btnReturn.ForeColor = System.Drawing.Color.White;
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::EOSUtility.CameraSettingResource.EU_CAM_SET_A_BACK;
            this.panel1.Controls.Add(this.btnUseLiveView);
            this.panel1.Controls.Add(this.btnNoUseLiveView);
            this.panel1.Name = "panel1";
            // 
            // btnUseLiveView
            // 
            resources.ApplyResources(this.btnUseLiveView, "btnUseLiveView");
            this.btnUseLiveView.BackColor = System.Drawing.Color.Transparent;
            this.btnUseLiveView.DrawEdge = true;
            this.btnUseLiveView.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(184)))), ((int)(((byte)(19)))));
            this.btnUseLiveView.ForeColor = System.Drawing.Color.White;
            this.btnUseLiveView.Name = "btnUseLiveView";
            this.btnUseLiveView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUseLiveView.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnNoUseLiveView
            // 
            resources.ApplyResources(this.btnNoUseLiveView, "btnNoUseLiveView");
            this.btnNoUseLiveView.BackColor = System.Drawing.Color.Transparent;
            this.btnNoUseLiveView.DrawEdge = true;
            this.btnNoUseLiveView.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(184)))), ((int)(((byte)(19)))));
            this.btnNoUseLiveView.ForeColor = System.Drawing.Color.White;
            this.btnNoUseLiveView.Name = "btnNoUseLiveView";
            this.btnNoUseLiveView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNoUseLiveView.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // LiveViewSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelTitle);
            this.Name = "LiveViewSetting";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomControl.AntiAliasLabel labelTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CameraSettingTextBox btnReturn;
        private CameraSettingTextBox btnNoUseLiveView;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private CameraSettingTextBox btnUseLiveView;

    }
}
