namespace EOSUtility
{
    partial class LiveViewMovieFuncSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (cameraController != null))
            {
                cameraController.CameraModel.PropertyChanged -= updateValue;
                cameraController.CameraModel.PropertyDescChanged -= updateList;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveViewMovieFuncSetting));
            this.radioDisable = new System.Windows.Forms.RadioButton();
            this.radioMovieDisplay = new System.Windows.Forms.RadioButton();
            this.radioExpSim = new System.Windows.Forms.RadioButton();
            this.radioStillsMovie = new System.Windows.Forms.RadioButton();
            this.radioStillDisplay = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioStillsOnly = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioVGA = new System.Windows.Forms.RadioButton();
            this.radioFullHD = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelMovieSize = new System.Windows.Forms.Label();
            this.panelMovieSize = new System.Windows.Forms.Panel();
            this.alertlabel = new System.Windows.Forms.Label();
            this.panelLV = new System.Windows.Forms.Panel();
            this.labelLVFunc = new System.Windows.Forms.Label();
            this.panelViewmode = new System.Windows.Forms.Panel();
            this.labelView = new System.Windows.Forms.Label();
            this.panelMovieSize.SuspendLayout();
            this.panelLV.SuspendLayout();
            this.panelViewmode.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioDisable
            // 
            this.radioDisable.AccessibleDescription = null;
            this.radioDisable.AccessibleName = null;
            resources.ApplyResources(this.radioDisable, "radioDisable");
            this.radioDisable.BackgroundImage = null;
            this.radioDisable.Font = null;
            this.radioDisable.Name = "radioDisable";
            this.radioDisable.UseVisualStyleBackColor = true;
            this.radioDisable.Click += new System.EventHandler(this.btnLvSetting_Click);
            // 
            // radioMovieDisplay
            // 
            this.radioMovieDisplay.AccessibleDescription = null;
            this.radioMovieDisplay.AccessibleName = null;
            resources.ApplyResources(this.radioMovieDisplay, "radioMovieDisplay");
            this.radioMovieDisplay.BackgroundImage = null;
            this.radioMovieDisplay.Font = null;
            this.radioMovieDisplay.Name = "radioMovieDisplay";
            this.radioMovieDisplay.TabStop = true;
            this.radioMovieDisplay.UseVisualStyleBackColor = true;
            this.radioMovieDisplay.Click += new System.EventHandler(this.btnView_Click);
            // 
            // radioExpSim
            // 
            this.radioExpSim.AccessibleDescription = null;
            this.radioExpSim.AccessibleName = null;
            resources.ApplyResources(this.radioExpSim, "radioExpSim");
            this.radioExpSim.BackgroundImage = null;
            this.radioExpSim.Font = null;
            this.radioExpSim.Name = "radioExpSim";
            this.radioExpSim.TabStop = true;
            this.radioExpSim.UseVisualStyleBackColor = true;
            this.radioExpSim.Click += new System.EventHandler(this.btnView_Click);
            // 
            // radioStillsMovie
            // 
            this.radioStillsMovie.AccessibleDescription = null;
            this.radioStillsMovie.AccessibleName = null;
            resources.ApplyResources(this.radioStillsMovie, "radioStillsMovie");
            this.radioStillsMovie.BackgroundImage = null;
            this.radioStillsMovie.Font = null;
            this.radioStillsMovie.Name = "radioStillsMovie";
            this.radioStillsMovie.TabStop = true;
            this.radioStillsMovie.UseVisualStyleBackColor = true;
            this.radioStillsMovie.Click += new System.EventHandler(this.btnLvSetting_Click);
            // 
            // radioStillDisplay
            // 
            this.radioStillDisplay.AccessibleDescription = null;
            this.radioStillDisplay.AccessibleName = null;
            resources.ApplyResources(this.radioStillDisplay, "radioStillDisplay");
            this.radioStillDisplay.BackgroundImage = null;
            this.radioStillDisplay.Font = null;
            this.radioStillDisplay.Name = "radioStillDisplay";
            this.radioStillDisplay.TabStop = true;
            this.radioStillDisplay.UseVisualStyleBackColor = true;
            this.radioStillDisplay.Click += new System.EventHandler(this.btnView_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radioStillsOnly
            // 
            this.radioStillsOnly.AccessibleDescription = null;
            this.radioStillsOnly.AccessibleName = null;
            resources.ApplyResources(this.radioStillsOnly, "radioStillsOnly");
            this.radioStillsOnly.BackgroundImage = null;
            this.radioStillsOnly.Font = null;
            this.radioStillsOnly.Name = "radioStillsOnly";
            this.radioStillsOnly.TabStop = true;
            this.radioStillsOnly.UseVisualStyleBackColor = true;
            this.radioStillsOnly.Click += new System.EventHandler(this.btnLvSetting_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // radioVGA
            // 
            this.radioVGA.AccessibleDescription = null;
            this.radioVGA.AccessibleName = null;
            resources.ApplyResources(this.radioVGA, "radioVGA");
            this.radioVGA.BackgroundImage = null;
            this.radioVGA.Font = null;
            this.radioVGA.Name = "radioVGA";
            this.radioVGA.TabStop = true;
            this.radioVGA.UseVisualStyleBackColor = true;
            this.radioVGA.Click += new System.EventHandler(this.btnMovieSize_Click);
            // 
            // radioFullHD
            // 
            this.radioFullHD.AccessibleDescription = null;
            this.radioFullHD.AccessibleName = null;
            resources.ApplyResources(this.radioFullHD, "radioFullHD");
            this.radioFullHD.BackgroundImage = null;
            this.radioFullHD.Font = null;
            this.radioFullHD.Name = "radioFullHD";
            this.radioFullHD.TabStop = true;
            this.radioFullHD.UseVisualStyleBackColor = true;
            this.radioFullHD.Click += new System.EventHandler(this.btnMovieSize_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelMovieSize
            // 
            this.labelMovieSize.AccessibleDescription = null;
            this.labelMovieSize.AccessibleName = null;
            resources.ApplyResources(this.labelMovieSize, "labelMovieSize");
            this.labelMovieSize.Font = null;
            this.labelMovieSize.Name = "labelMovieSize";
            // 
            // panelMovieSize
            // 
            this.panelMovieSize.AccessibleDescription = null;
            this.panelMovieSize.AccessibleName = null;
            resources.ApplyResources(this.panelMovieSize, "panelMovieSize");
            this.panelMovieSize.BackgroundImage = null;
            this.panelMovieSize.Controls.Add(this.alertlabel);
            this.panelMovieSize.Controls.Add(this.radioVGA);
            this.panelMovieSize.Controls.Add(this.labelMovieSize);
            this.panelMovieSize.Controls.Add(this.radioFullHD);
            this.panelMovieSize.Font = null;
            this.panelMovieSize.Name = "panelMovieSize";
            // 
            // alertlabel
            // 
            this.alertlabel.AccessibleDescription = null;
            this.alertlabel.AccessibleName = null;
            resources.ApplyResources(this.alertlabel, "alertlabel");
            this.alertlabel.Font = null;
            this.alertlabel.Name = "alertlabel";
            // 
            // panelLV
            // 
            this.panelLV.AccessibleDescription = null;
            this.panelLV.AccessibleName = null;
            resources.ApplyResources(this.panelLV, "panelLV");
            this.panelLV.BackgroundImage = null;
            this.panelLV.Controls.Add(this.labelLVFunc);
            this.panelLV.Controls.Add(this.radioDisable);
            this.panelLV.Controls.Add(this.radioStillsMovie);
            this.panelLV.Controls.Add(this.radioStillsOnly);
            this.panelLV.Font = null;
            this.panelLV.Name = "panelLV";
            // 
            // labelLVFunc
            // 
            this.labelLVFunc.AccessibleDescription = null;
            this.labelLVFunc.AccessibleName = null;
            resources.ApplyResources(this.labelLVFunc, "labelLVFunc");
            this.labelLVFunc.Font = null;
            this.labelLVFunc.Name = "labelLVFunc";
            // 
            // panelViewmode
            // 
            this.panelViewmode.AccessibleDescription = null;
            this.panelViewmode.AccessibleName = null;
            resources.ApplyResources(this.panelViewmode, "panelViewmode");
            this.panelViewmode.BackgroundImage = null;
            this.panelViewmode.Controls.Add(this.labelView);
            this.panelViewmode.Controls.Add(this.radioMovieDisplay);
            this.panelViewmode.Controls.Add(this.radioStillDisplay);
            this.panelViewmode.Controls.Add(this.radioExpSim);
            this.panelViewmode.Font = null;
            this.panelViewmode.Name = "panelViewmode";
            // 
            // labelView
            // 
            this.labelView.AccessibleDescription = null;
            this.labelView.AccessibleName = null;
            resources.ApplyResources(this.labelView, "labelView");
            this.labelView.Font = null;
            this.labelView.Name = "labelView";
            // 
            // LiveViewMovieFuncSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panelViewmode);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panelLV);
            this.Controls.Add(this.panelMovieSize);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LiveViewMovieFuncSetting";
            this.ShowIcon = false;
            this.panelMovieSize.ResumeLayout(false);
            this.panelMovieSize.PerformLayout();
            this.panelLV.ResumeLayout(false);
            this.panelLV.PerformLayout();
            this.panelViewmode.ResumeLayout(false);
            this.panelViewmode.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton radioDisable;
        private System.Windows.Forms.RadioButton radioStillsOnly;
        private System.Windows.Forms.RadioButton radioStillsMovie;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioMovieDisplay;
        private System.Windows.Forms.RadioButton radioExpSim;
        private System.Windows.Forms.RadioButton radioStillDisplay;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioVGA;
        private System.Windows.Forms.RadioButton radioFullHD;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelMovieSize;
        private System.Windows.Forms.Panel panelMovieSize;
        private System.Windows.Forms.Panel panelLV;
        private System.Windows.Forms.Label labelLVFunc;
        private System.Windows.Forms.Panel panelViewmode;
        private System.Windows.Forms.Label labelView;
        private System.Windows.Forms.Label alertlabel;
    }
}
