namespace EOSUtility
{
    partial class PictureStyle
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureStyle));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLandscape = new CameraSettingTextBox();
            this.btnMono = new CameraSettingTextBox();
            this.btnPortrait = new CameraSettingTextBox();
            this.btnUser3 = new CameraSettingTextBox();
            this.btnStandard = new CameraSettingTextBox();
            this.btnUser2 = new CameraSettingTextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnUser1 = new CameraSettingTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnFaithful = new CameraSettingTextBox();
            this.btnNeutral = new CameraSettingTextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnReturn = new CameraSettingTextBox();
            this.labelTitle = new CustomControl.AntiAliasLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_DG;
            this.panel1.Controls.Add(this.btnLandscape);
            this.panel1.Controls.Add(this.btnMono);
            this.panel1.Controls.Add(this.btnPortrait);
            this.panel1.Controls.Add(this.btnUser3);
            this.panel1.Controls.Add(this.btnStandard);
            this.panel1.Controls.Add(this.btnUser2);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.btnUser1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.btnFaithful);
            this.panel1.Controls.Add(this.btnNeutral);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.pictureBox5);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnLandscape
            // 
            this.btnLandscape.BackColor = System.Drawing.Color.Transparent;
            this.btnLandscape.DrawEdge = false;
            this.btnLandscape.FocusColor = System.Drawing.Color.FromArgb(218, 38, 39);
            resources.ApplyResources(this.btnLandscape, "btnLandscape");
            this.btnLandscape.ForeColor = System.Drawing.Color.White;
            this.btnLandscape.Name = "btnLandscape";
            this.btnLandscape.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLandscape.Click += new System.EventHandler(this.setPictureStyle);
            // 
            // btnMono
            // 
            this.btnMono.BackColor = System.Drawing.Color.Transparent;
            this.btnMono.DrawEdge = false;
            this.btnMono.FocusColor = System.Drawing.Color.FromArgb(218, 38, 39);
            resources.ApplyResources(this.btnMono, "btnMono");
            this.btnMono.ForeColor = System.Drawing.Color.White;
            this.btnMono.Name = "btnMono";
            this.btnMono.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMono.Click += new System.EventHandler(this.setPictureStyle);
            // 
            // btnPortrait
            // 
            this.btnPortrait.BackColor = System.Drawing.Color.FromArgb(82, 82, 82);
            this.btnPortrait.DrawEdge = false;
            this.btnPortrait.FocusColor = System.Drawing.Color.FromArgb(218, 38, 39);
            resources.ApplyResources(this.btnPortrait, "btnPortrait");
            this.btnPortrait.ForeColor = System.Drawing.Color.White;
            this.btnPortrait.Name = "btnPortrait";
            this.btnPortrait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPortrait.Click += new System.EventHandler(this.setPictureStyle);
            // 
            // btnUser3
            // 
            this.btnUser3.BackColor = System.Drawing.Color.FromArgb(82, 82, 82);
            this.btnUser3.DrawEdge = false;
            this.btnUser3.FocusColor = System.Drawing.Color.FromArgb(218, 38, 39);
            resources.ApplyResources(this.btnUser3, "btnUser3");
            this.btnUser3.ForeColor = System.Drawing.Color.White;
            this.btnUser3.Name = "btnUser3";
            this.btnUser3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUser3.Click += new System.EventHandler(this.setPictureStyle);
            // 
            // btnStandard
            // 
            this.btnStandard.BackColor = System.Drawing.Color.Transparent;
            this.btnStandard.DrawEdge = false;
            this.btnStandard.FocusColor = System.Drawing.Color.FromArgb(218, 38, 39);
            resources.ApplyResources(this.btnStandard, "btnStandard");
            this.btnStandard.ForeColor = System.Drawing.Color.White;
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStandard.Click += new System.EventHandler(this.setPictureStyle);
            // 
            // btnUser2
            // 
            this.btnUser2.BackColor = System.Drawing.Color.Transparent;
            this.btnUser2.DrawEdge = false;
            this.btnUser2.FocusColor = System.Drawing.Color.FromArgb(218, 38, 39);
            resources.ApplyResources(this.btnUser2, "btnUser2");
            this.btnUser2.ForeColor = System.Drawing.Color.White;
            this.btnUser2.Name = "btnUser2";
            this.btnUser2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUser2.Click += new System.EventHandler(this.setPictureStyle);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = CameraSettingResource.EU_CAM_SET_MAT_DG;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // btnUser1
            // 
            this.btnUser1.BackColor = System.Drawing.Color.FromArgb(82, 82, 82);
            this.btnUser1.DrawEdge = false;
            this.btnUser1.FocusColor = System.Drawing.Color.FromArgb(218, 38, 39);
            resources.ApplyResources(this.btnUser1, "btnUser1");
            this.btnUser1.ForeColor = System.Drawing.Color.White;
            this.btnUser1.Name = "btnUser1";
            this.btnUser1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUser1.Click += new System.EventHandler(this.setPictureStyle);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = CameraSettingResource.EU_CAM_SET_MAT_LG;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = CameraSettingResource.EU_CAM_SET_MAT_DG_TOP;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // btnFaithful
            // 
            this.btnFaithful.BackColor = System.Drawing.Color.Transparent;
            this.btnFaithful.DrawEdge = false;
            this.btnFaithful.FocusColor = System.Drawing.Color.FromArgb(218, 38, 39);
            resources.ApplyResources(this.btnFaithful, "btnFaithful");
            this.btnFaithful.ForeColor = System.Drawing.Color.White;
            this.btnFaithful.Name = "btnFaithful";
            this.btnFaithful.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFaithful.Click += new System.EventHandler(this.setPictureStyle);
            // 
            // btnNeutral
            // 
            this.btnNeutral.BackColor = System.Drawing.Color.FromArgb(82, 82, 82);
            this.btnNeutral.DrawEdge = false;
            this.btnNeutral.FocusColor = System.Drawing.Color.FromArgb(218, 38, 39);
            resources.ApplyResources(this.btnNeutral, "btnNeutral");
            this.btnNeutral.ForeColor = System.Drawing.Color.White;
            this.btnNeutral.Name = "btnNeutral";
            this.btnNeutral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNeutral.Click += new System.EventHandler(this.setPictureStyle);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = CameraSettingResource.EU_CAM_SET_MAT_LG;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImage = CameraSettingResource.EU_CAM_SET_MAT_DG;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = CameraSettingResource.EU_CAM_SET__A_BOTTOM;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnReturn);
            this.panel2.Name = "panel2";
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnReturn.DrawEdge = true;
            this.btnReturn.FocusColor = System.Drawing.Color.FromArgb(218, 38, 39);
            this.btnReturn.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnReturn, "btnReturn");
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Image = CameraSettingResource.EU_SET_BAR_TITLE;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.UseCompatibleTextRendering = true;
            // 
            // PictureStyle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.labelTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "PictureStyle";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private CustomControl.AntiAliasLabel labelTitle;
        private CameraSettingTextBox btnReturn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
