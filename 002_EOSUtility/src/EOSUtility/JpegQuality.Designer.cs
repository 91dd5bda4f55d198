namespace EOSUtility
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class JpegQuality : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EOSUtility.JpegQualityPicker jpegLarge;
        private EOSUtility.JpegQualityPicker jpegMiddle1;
        private EOSUtility.JpegQualityPicker jpegMiddle2;
        private EOSUtility.JpegQualityPicker jpegSmall;
        private System.Windows.Forms.PictureBox pictureBoxScaleValue;
        private CustomControl.AntiAliasLabel labelTitle;
        private EOSUtility.CameraSettingTextBox btnReturn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;


        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EOSUtility.JpegQuality));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnReturn = new EOSUtility.CameraSettingTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxScaleValue = new System.Windows.Forms.PictureBox();
            this.jpegLarge = new EOSUtility.JpegQualityPicker();
            this.jpegMiddle1 = new EOSUtility.JpegQualityPicker();
            this.jpegSmall = new EOSUtility.JpegQualityPicker();
            this.jpegMiddle2 = new EOSUtility.JpegQualityPicker();
            this.labelTitle = new CustomControl.AntiAliasLabel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScaleValue)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.panel2.BackgroundImage = global::EOSUtility.CameraSettingResource.EU_CAM_SET__A_BOTTOM;
            this.panel2.Controls.Add(this.btnReturn);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnReturn
            //
            this.btnReturn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.btnReturn.DrawEdge = true;
            this.btnReturn.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(38)))), ((int)(((byte)(39)))));
            this.btnReturn.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnReturn, "btnReturn");
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.panel1.BackgroundImage = global::EOSUtility.CameraSettingResource.EU_CAM_SET_A_BACK;
            this.panel1.Controls.Add(this.pictureBoxScaleValue);
            this.panel1.Controls.Add(this.jpegLarge);
            this.panel1.Controls.Add(this.jpegMiddle1);
            this.panel1.Controls.Add(this.jpegSmall);
            this.panel1.Controls.Add(this.jpegMiddle2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pictureBoxScaleValue
            // 
            this.pictureBoxScaleValue.Image = global::EOSUtility.CameraSettingResource.EU_JPEGQ_SCALE_VAL;
            resources.ApplyResources(this.pictureBoxScaleValue, "pictureBoxScaleValue");
            this.pictureBoxScaleValue.Name = "pictureBoxScaleValue";
            this.pictureBoxScaleValue.TabStop = false;
            // 
            // jpegLarge
            // 
            this.jpegLarge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.jpegLarge.JpegQualityFine = global::EOSUtility.CameraSettingResource.EU_JPEGQ_FINE;
            this.jpegLarge.JpegQualityNormal = global::EOSUtility.CameraSettingResource.EU_JPEGQ_NORMAL;
            this.jpegLarge.JpegScale = global::EOSUtility.CameraSettingResource.EU_JPEGQ_SCALE;
            this.jpegLarge.JpegSize = global::EOSUtility.CameraSettingResource.EU_JPEGQ_SIZE_L;
            resources.ApplyResources(this.jpegLarge, "jpegLarge");
            this.jpegLarge.Name = "jpegLarge";
            this.jpegLarge.PointClick = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_C;
            this.jpegLarge.PointMouseOver = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_R;
            this.jpegLarge.PointNormal = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_N;
            this.jpegLarge.Value = ((uint)(0u));
            // 
            // jpegMiddle1
            // 
            this.jpegMiddle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.jpegMiddle1.JpegQualityFine = global::EOSUtility.CameraSettingResource.EU_JPEGQ_FINE;
            this.jpegMiddle1.JpegQualityNormal = global::EOSUtility.CameraSettingResource.EU_JPEGQ_NORMAL;
            this.jpegMiddle1.JpegScale = global::EOSUtility.CameraSettingResource.EU_JPEGQ_SCALE;
            this.jpegMiddle1.JpegSize = global::EOSUtility.CameraSettingResource.EU_JPEGQ_SIZE_M1;
            resources.ApplyResources(this.jpegMiddle1, "jpegMiddle1");
            this.jpegMiddle1.Name = "jpegMiddle1";
            this.jpegMiddle1.PointClick = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_C;
            this.jpegMiddle1.PointMouseOver = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_R;
            this.jpegMiddle1.PointNormal = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_N;
            this.jpegMiddle1.Value = ((uint)(0u));
            // 
            // jpegSmall
            // 
            this.jpegSmall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.jpegSmall.JpegQualityFine = global::EOSUtility.CameraSettingResource.EU_JPEGQ_FINE;
            this.jpegSmall.JpegQualityNormal = global::EOSUtility.CameraSettingResource.EU_JPEGQ_NORMAL;
            this.jpegSmall.JpegScale = global::EOSUtility.CameraSettingResource.EU_JPEGQ_SCALE;
            this.jpegSmall.JpegSize = global::EOSUtility.CameraSettingResource.EU_JPEGQ_SIZE_S;
            resources.ApplyResources(this.jpegSmall, "jpegSmall");
            this.jpegSmall.Name = "jpegSmall";
            this.jpegSmall.PointClick = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_C;
            this.jpegSmall.PointMouseOver = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_R;
            this.jpegSmall.PointNormal = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_N;
            this.jpegSmall.Value = ((uint)(0u));
            // 
            // jpegMiddle2
            // 
            this.jpegMiddle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.jpegMiddle2.JpegQualityFine = global::EOSUtility.CameraSettingResource.EU_JPEGQ_FINE;
            this.jpegMiddle2.JpegQualityNormal = global::EOSUtility.CameraSettingResource.EU_JPEGQ_NORMAL;
            this.jpegMiddle2.JpegScale = global::EOSUtility.CameraSettingResource.EU_JPEGQ_SCALE;
            this.jpegMiddle2.JpegSize = global::EOSUtility.CameraSettingResource.EU_JPEGQ_SIZE_M2;
            resources.ApplyResources(this.jpegMiddle2, "jpegMiddle2");
            this.jpegMiddle2.Name = "jpegMiddle2";
            this.jpegMiddle2.PointClick = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_C;
            this.jpegMiddle2.PointMouseOver = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_R;
            this.jpegMiddle2.PointNormal = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_N;
            this.jpegMiddle2.Value = ((uint)(0u));
            // 
            // labelTitle
            //
            this.labelTitle.Image = global::EOSUtility.CameraSettingResource.EU_SET_BAR_TITLE;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.UseCompatibleTextRendering = true;
            // 
            // JpegQuality
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "JpegQuality";
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScaleValue)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
