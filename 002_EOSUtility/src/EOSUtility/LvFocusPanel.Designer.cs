namespace EOSUtility {
    partial class LvFocusPanel {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LvFocusPanel));
            this.panel4 = new System.Windows.Forms.Panel();
            this.antiAliasLabel2 = new CustomControl.AntiAliasLabel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnFar1 = new CustomControl.BitmapButton();
            this.btnFar3 = new CustomControl.BitmapButton();
            this.btnNear2 = new CustomControl.BitmapButton();
            this.btnNear3 = new CustomControl.BitmapButton();
            this.btnNear1 = new CustomControl.BitmapButton();
            this.btnFar2 = new CustomControl.BitmapButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.comboAfFrameSelect = new System.Windows.Forms.ComboBox();
            this.btnAfOFF = new CustomControl.BitmapToggleButton();
            this.btnAfON = new CustomControl.BitmapToggleButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.comboBoxLvAFMode = new System.Windows.Forms.ComboBox();
            this.timerDriveRepeat = new System.Windows.Forms.Timer(this.components);
            this.timerAfOff = new System.Windows.Forms.Timer(this.components);
            this.antiAliasLabel1 = new CustomControl.AntiAliasLabel();
            this.panel4.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.panel4.BackgroundImage = LiveViewResource.EU_LIST_TITLE_TOP;
            this.panel4.Controls.Add(this.antiAliasLabel2);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // antiAliasLabel2
            // 
            resources.ApplyResources(this.antiAliasLabel2, "antiAliasLabel2");
            this.antiAliasLabel2.BackColor = System.Drawing.Color.Transparent;
            this.antiAliasLabel2.ForeColor = System.Drawing.Color.White;
            this.antiAliasLabel2.Name = "antiAliasLabel2";
            this.antiAliasLabel2.UseCompatibleTextRendering = true;
            // 
            // panel15
            // 
            this.panel15.BackgroundImage = LiveViewResource.EU_LIST_DG;
            this.panel15.Controls.Add(this.pictureBox1);
            this.panel15.Controls.Add(this.btnFar1);
            this.panel15.Controls.Add(this.btnFar3);
            this.panel15.Controls.Add(this.btnNear2);
            this.panel15.Controls.Add(this.btnNear3);
            this.panel15.Controls.Add(this.btnNear1);
            this.panel15.Controls.Add(this.btnFar2);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnFar1
            // 
            this.btnFar1.BackColor = System.Drawing.Color.Transparent;
            this.btnFar1.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnFar1, "btnFar1");
            this.btnFar1.ForeColor = System.Drawing.Color.Transparent;
            this.btnFar1.Image = null;
            this.btnFar1.ImageClicked = ((System.Drawing.Image)(resources.GetObject("btnFar1.ImageClicked")));
            this.btnFar1.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnFar1.ImageDisabled")));
            this.btnFar1.ImageFocused = ((System.Drawing.Image)(resources.GetObject("btnFar1.ImageFocused")));
            this.btnFar1.ImageMask = null;
            this.btnFar1.ImageMouseOver = ((System.Drawing.Image)(resources.GetObject("btnFar1.ImageMouseOver")));
            this.btnFar1.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnFar1.ImageNormal")));
            this.btnFar1.Name = "btnFar1";
            this.btnFar1.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnFar1.TransparentColor = System.Drawing.Color.Empty;
            this.btnFar1.UseVisualStyleBackColor = true;
            this.btnFar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDriveLensMouseDown);
            this.btnFar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDriveLensRepeatOff);
            this.btnFar1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDriveLensKeyDown);
            // 
            // btnFar3
            // 
            this.btnFar3.BackColor = System.Drawing.Color.Transparent;
            this.btnFar3.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnFar3, "btnFar3");
            this.btnFar3.ForeColor = System.Drawing.Color.Transparent;
            this.btnFar3.Image = null;
            this.btnFar3.ImageClicked = ((System.Drawing.Image)(resources.GetObject("btnFar3.ImageClicked")));
            this.btnFar3.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnFar3.ImageDisabled")));
            this.btnFar3.ImageFocused = ((System.Drawing.Image)(resources.GetObject("btnFar3.ImageFocused")));
            this.btnFar3.ImageMask = null;
            this.btnFar3.ImageMouseOver = ((System.Drawing.Image)(resources.GetObject("btnFar3.ImageMouseOver")));
            this.btnFar3.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnFar3.ImageNormal")));
            this.btnFar3.Name = "btnFar3";
            this.btnFar3.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnFar3.TransparentColor = System.Drawing.Color.Empty;
            this.btnFar3.UseVisualStyleBackColor = true;
            this.btnFar3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDriveLensMouseDown);
            this.btnFar3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDriveLensRepeatOff);
            this.btnFar3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDriveLensKeyDown);
            // 
            // btnNear2
            // 
            this.btnNear2.BackColor = System.Drawing.Color.Transparent;
            this.btnNear2.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnNear2, "btnNear2");
            this.btnNear2.ForeColor = System.Drawing.Color.Transparent;
            this.btnNear2.Image = null;
            this.btnNear2.ImageClicked = ((System.Drawing.Image)(resources.GetObject("btnNear2.ImageClicked")));
            this.btnNear2.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnNear2.ImageDisabled")));
            this.btnNear2.ImageFocused = ((System.Drawing.Image)(resources.GetObject("btnNear2.ImageFocused")));
            this.btnNear2.ImageMask = null;
            this.btnNear2.ImageMouseOver = ((System.Drawing.Image)(resources.GetObject("btnNear2.ImageMouseOver")));
            this.btnNear2.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNear2.ImageNormal")));
            this.btnNear2.Name = "btnNear2";
            this.btnNear2.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnNear2.TransparentColor = System.Drawing.Color.Empty;
            this.btnNear2.UseVisualStyleBackColor = true;
            this.btnNear2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDriveLensMouseDown);
            this.btnNear2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDriveLensRepeatOff);
            this.btnNear2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDriveLensKeyDown);
            // 
            // btnNear3
            // 
            this.btnNear3.BackColor = System.Drawing.Color.Transparent;
            this.btnNear3.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnNear3, "btnNear3");
            this.btnNear3.ForeColor = System.Drawing.Color.Transparent;
            this.btnNear3.Image = null;
            this.btnNear3.ImageClicked = LiveViewResource.EU_LV_LENS_NEAR3_C;
            this.btnNear3.ImageDisabled = LiveViewResource.EU_LV_LENS_NEAR3_D;
            this.btnNear3.ImageFocused = LiveViewResource.EU_LV_LENS_NEAR3_R;
            this.btnNear3.ImageMask = null;
            this.btnNear3.ImageMouseOver = LiveViewResource.EU_LV_LENS_NEAR3_R;
            this.btnNear3.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNear3.ImageNormal")));
            this.btnNear3.Name = "btnNear3";
            this.btnNear3.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnNear3.TransparentColor = System.Drawing.Color.Empty;
            this.btnNear3.UseVisualStyleBackColor = true;
            this.btnNear3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDriveLensMouseDown);
            this.btnNear3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDriveLensRepeatOff);
            this.btnNear3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDriveLensKeyDown);
            // 
            // btnNear1
            // 
            this.btnNear1.BackColor = System.Drawing.Color.Transparent;
            this.btnNear1.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnNear1, "btnNear1");
            this.btnNear1.ForeColor = System.Drawing.Color.Transparent;
            this.btnNear1.Image = null;
            this.btnNear1.ImageClicked = ((System.Drawing.Image)(resources.GetObject("btnNear1.ImageClicked")));
            this.btnNear1.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnNear1.ImageDisabled")));
            this.btnNear1.ImageFocused = ((System.Drawing.Image)(resources.GetObject("btnNear1.ImageFocused")));
            this.btnNear1.ImageMask = null;
            this.btnNear1.ImageMouseOver = ((System.Drawing.Image)(resources.GetObject("btnNear1.ImageMouseOver")));
            this.btnNear1.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNear1.ImageNormal")));
            this.btnNear1.Name = "btnNear1";
            this.btnNear1.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnNear1.TransparentColor = System.Drawing.Color.Empty;
            this.btnNear1.UseVisualStyleBackColor = true;
            this.btnNear1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDriveLensMouseDown);
            this.btnNear1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDriveLensRepeatOff);
            this.btnNear1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDriveLensKeyDown);
            // 
            // btnFar2
            // 
            this.btnFar2.BackColor = System.Drawing.Color.Transparent;
            this.btnFar2.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnFar2, "btnFar2");
            this.btnFar2.ForeColor = System.Drawing.Color.Transparent;
            this.btnFar2.Image = null;
            this.btnFar2.ImageClicked = ((System.Drawing.Image)(resources.GetObject("btnFar2.ImageClicked")));
            this.btnFar2.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnFar2.ImageDisabled")));
            this.btnFar2.ImageFocused = ((System.Drawing.Image)(resources.GetObject("btnFar2.ImageFocused")));
            this.btnFar2.ImageMask = null;
            this.btnFar2.ImageMouseOver = ((System.Drawing.Image)(resources.GetObject("btnFar2.ImageMouseOver")));
            this.btnFar2.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnFar2.ImageNormal")));
            this.btnFar2.Name = "btnFar2";
            this.btnFar2.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnFar2.TransparentColor = System.Drawing.Color.Empty;
            this.btnFar2.UseVisualStyleBackColor = true;
            this.btnFar2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDriveLensMouseDown);
            this.btnFar2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDriveLensRepeatOff);
            this.btnFar2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDriveLensKeyDown);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = LiveViewResource.EU_LIST_LG;
            this.panel6.Controls.Add(this.comboAfFrameSelect);
            this.panel6.Controls.Add(this.btnAfOFF);
            this.panel6.Controls.Add(this.btnAfON);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // comboAfFrameSelect
            // 
            this.comboAfFrameSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboAfFrameSelect, "comboAfFrameSelect");
            this.comboAfFrameSelect.Name = "comboAfFrameSelect";
            this.comboAfFrameSelect.SelectionChangeCommitted += new System.EventHandler(this.comboAfFrameSelect_SelectionChangeCommitted);
            // 
            // btnAfOFF
            // 
            this.btnAfOFF.AutoToggle = false;
            this.btnAfOFF.BackColor = System.Drawing.Color.Transparent;
            this.btnAfOFF.Checked = false;
            this.btnAfOFF.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnAfOFF, "btnAfOFF");
            this.btnAfOFF.ForeColor = System.Drawing.Color.Black;
            this.btnAfOFF.Image = null;
            this.btnAfOFF.ImageClicked = null;
            this.btnAfOFF.ImageDisabled = LiveViewResource.EU_LV_PREVIEW_OFF_D;
            this.btnAfOFF.ImageFocused = LiveViewResource.EU_LV_PREVIEW_OFF_R;
            this.btnAfOFF.ImageFocusedChecked = LiveViewResource.EU_LV_PREVIEW_OFF_C;
            this.btnAfOFF.ImageFocusedUnChecked = LiveViewResource.EU_LV_PREVIEW_OFF_R;
            this.btnAfOFF.ImageMask = null;
            this.btnAfOFF.ImageMouseOver = LiveViewResource.EU_LV_PREVIEW_OFF_R;
            this.btnAfOFF.ImageMouseOverChecked = LiveViewResource.EU_LV_PREVIEW_OFF_F;
            this.btnAfOFF.ImageMouseOverUnChecked = LiveViewResource.EU_LV_PREVIEW_OFF_R;
            this.btnAfOFF.ImageNormal = LiveViewResource.EU_LV_PREVIEW_OFF_N;
            this.btnAfOFF.ImageNormalChecked = LiveViewResource.EU_LV_PREVIEW_OFF_F;
            this.btnAfOFF.ImageNormalUnChecked = LiveViewResource.EU_LV_PREVIEW_OFF_N;
            this.btnAfOFF.Name = "btnAfOFF";
            this.btnAfOFF.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnAfOFF.TransparentColor = System.Drawing.Color.Empty;
            this.btnAfOFF.UseVisualStyleBackColor = true;
            this.btnAfOFF.Click += new System.EventHandler(this.btnAfOFF_Click);
            // 
            // btnAfON
            // 
            this.btnAfON.AutoToggle = false;
            this.btnAfON.BackColor = System.Drawing.Color.Transparent;
            this.btnAfON.Checked = false;
            this.btnAfON.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnAfON, "btnAfON");
            this.btnAfON.ForeColor = System.Drawing.Color.Black;
            this.btnAfON.Image = null;
            this.btnAfON.ImageClicked = null;
            this.btnAfON.ImageDisabled = LiveViewResource.EU_LV_PREVIEW_ON_D;
            this.btnAfON.ImageFocused = LiveViewResource.EU_LV_PREVIEW_ON_R;
            this.btnAfON.ImageFocusedChecked = LiveViewResource.EU_LV_PREVIEW_ON_C;
            this.btnAfON.ImageFocusedUnChecked = LiveViewResource.EU_LV_PREVIEW_ON_R;
            this.btnAfON.ImageMask = null;
            this.btnAfON.ImageMouseOver = LiveViewResource.EU_LV_PREVIEW_ON_R;
            this.btnAfON.ImageMouseOverChecked = LiveViewResource.EU_LV_PREVIEW_ON_F;
            this.btnAfON.ImageMouseOverUnChecked = LiveViewResource.EU_LV_PREVIEW_ON_R;
            this.btnAfON.ImageNormal = LiveViewResource.EU_LV_PREVIEW_ON_N;
            this.btnAfON.ImageNormalChecked = LiveViewResource.EU_LV_PREVIEW_ON_F;
            this.btnAfON.ImageNormalUnChecked = LiveViewResource.EU_LV_PREVIEW_ON_N;
            this.btnAfON.Name = "btnAfON";
            this.btnAfON.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnAfON.TransparentColor = System.Drawing.Color.Empty;
            this.btnAfON.UseVisualStyleBackColor = true;
            this.btnAfON.Click += new System.EventHandler(this.btnAfON_Click);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = LiveViewResource.EU_LIST_DG_TOP;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.comboBoxLvAFMode);
            this.panel5.Name = "panel5";
            // 
            // comboBoxLvAFMode
            // 
            this.comboBoxLvAFMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLvAFMode.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLvAFMode, "comboBoxLvAFMode");
            this.comboBoxLvAFMode.Name = "comboBoxLvAFMode";
            this.comboBoxLvAFMode.SelectionChangeCommitted += new System.EventHandler(this.comboBoxLvAFMode_SelectionChangeCommitted);
            // 
            // timerDriveRepeat
            // 
            this.timerDriveRepeat.Tick += new System.EventHandler(this.timerDriveRepeat_Tick);
            // 
            // timerAfOff
            // 
            this.timerAfOff.Interval = 500;
            this.timerAfOff.Tick += new System.EventHandler(this.timerAfOff_Tick);
            // 
            // antiAliasLabel1
            // 
            resources.ApplyResources(this.antiAliasLabel1, "antiAliasLabel1");
            this.antiAliasLabel1.Name = "antiAliasLabel1";
            this.antiAliasLabel1.UseCompatibleTextRendering = true;
            // 
            // LvFocusPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panel15);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.antiAliasLabel1);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "LvFocusPanel";
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomControl.AntiAliasLabel antiAliasLabel1;
        private System.Windows.Forms.Panel panel4;
        private CustomControl.AntiAliasLabel antiAliasLabel2;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CustomControl.BitmapButton btnFar1;
        private CustomControl.BitmapButton btnFar3;
        private CustomControl.BitmapButton btnNear2;
        private CustomControl.BitmapButton btnNear3;
        private CustomControl.BitmapButton btnNear1;
        private CustomControl.BitmapButton btnFar2;
        private System.Windows.Forms.ComboBox comboBoxLvAFMode;
        private CustomControl.BitmapToggleButton btnAfOFF;
        private CustomControl.BitmapToggleButton btnAfON;
        private System.Windows.Forms.Timer timerDriveRepeat;
        private System.Windows.Forms.Timer timerAfOff;
        private System.Windows.Forms.ComboBox comboAfFrameSelect;
    }
}
