namespace EOSUtility
{
    partial class SettingMenu
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingMenu));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuItem7 = new MenuItemBase();
            this.menuItem6 = new MenuItemBase();
            this.menuItem5 = new MenuItemBase();
            this.menuItem4 = new MenuItemBase();
            this.menuItem3 = new MenuItemBase();
            this.menuItem2 = new MenuItemBase();
            this.menuItem1 = new MenuItemBase();
            this.labelTitle = new CustomControl.AntiAliasLabel();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
            // 
            // menuItem7
            // 
            this.menuItem7.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.menuItem7.BackgroundImage = CameraSettingResource.EU_CAM_SE_N_BOTTOM;
            this.menuItem7.FocusColor = System.Drawing.Color.FromArgb(230, 184, 19);
            this.menuItem7.ForeColor = System.Drawing.Color.White;
            this.menuItem7.ItemWidth = 140;
            resources.ApplyResources(this.menuItem7, "menuItem7");
            this.menuItem7.Name = "menuItem7";
            this.menuItem7.TextItem = null;
            this.menuItem7.TextValue = null;
            this.menuItem7.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem7.MouseEnter += new System.EventHandler(this.menuItem_MouseEnter);
            this.menuItem7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            // 
            // menuItem6
            // 
            this.menuItem6.BackColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.menuItem6.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_LG;
            this.menuItem6.FocusColor = System.Drawing.Color.FromArgb(230, 184, 19);
            this.menuItem6.ForeColor = System.Drawing.Color.White;
            this.menuItem6.ItemWidth = 140;
            resources.ApplyResources(this.menuItem6, "menuItem6");
            this.menuItem6.Name = "menuItem6";
            this.menuItem6.TextItem = null;
            this.menuItem6.TextValue = null;
            this.menuItem6.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem6.MouseEnter += new System.EventHandler(this.menuItem_MouseEnter);
            this.menuItem6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            // 
            // menuItem5
            // 
            this.menuItem5.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.menuItem5.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_DG;
            this.menuItem5.FocusColor = System.Drawing.Color.FromArgb(230, 184, 19);
            this.menuItem5.ForeColor = System.Drawing.Color.White;
            this.menuItem5.ItemWidth = 140;
            resources.ApplyResources(this.menuItem5, "menuItem5");
            this.menuItem5.Name = "menuItem5";
            this.menuItem5.TextItem = null;
            this.menuItem5.TextValue = null;
            this.menuItem5.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem5.MouseEnter += new System.EventHandler(this.menuItem_MouseEnter);
            this.menuItem5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            // 
            // menuItem4
            // 
            this.menuItem4.BackColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.menuItem4.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_LG;
            this.menuItem4.FocusColor = System.Drawing.Color.FromArgb(230, 184, 19);
            this.menuItem4.ForeColor = System.Drawing.Color.White;
            this.menuItem4.ItemWidth = 140;
            resources.ApplyResources(this.menuItem4, "menuItem4");
            this.menuItem4.Name = "menuItem4";
            this.menuItem4.TextItem = null;
            this.menuItem4.TextValue = null;
            this.menuItem4.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem4.MouseEnter += new System.EventHandler(this.menuItem_MouseEnter);
            this.menuItem4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            // 
            // menuItem3
            // 
            this.menuItem3.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.menuItem3.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_DG;
            this.menuItem3.FocusColor = System.Drawing.Color.FromArgb(230, 184, 19);
            this.menuItem3.ForeColor = System.Drawing.Color.White;
            this.menuItem3.ItemWidth = 140;
            resources.ApplyResources(this.menuItem3, "menuItem3");
            this.menuItem3.Name = "menuItem3";
            this.menuItem3.TextItem = null;
            this.menuItem3.TextValue = null;
            this.menuItem3.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem3.MouseEnter += new System.EventHandler(this.menuItem_MouseEnter);
            this.menuItem3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            // 
            // menuItem2
            // 
            this.menuItem2.BackColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.menuItem2.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_LG;
            this.menuItem2.FocusColor = System.Drawing.Color.FromArgb(230, 184, 19);
            this.menuItem2.ForeColor = System.Drawing.Color.White;
            this.menuItem2.ItemWidth = 140;
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.Name = "menuItem2";
            this.menuItem2.TextItem = null;
            this.menuItem2.TextValue = null;
            this.menuItem2.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem2.MouseEnter += new System.EventHandler(this.menuItem_MouseEnter);
            this.menuItem2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            // 
            // menuItem1
            // 
            this.menuItem1.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.menuItem1.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_DG_TOP;
            this.menuItem1.FocusColor = System.Drawing.Color.FromArgb(230, 184, 19);
            this.menuItem1.ForeColor = System.Drawing.Color.White;
            this.menuItem1.ItemWidth = 140;
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.TextItem = null;
            this.menuItem1.TextValue = null;
            this.menuItem1.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem1.MouseEnter += new System.EventHandler(this.menuItem_MouseEnter);
            this.menuItem1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            // 
            // labelTitle
            // 
            this.labelTitle.ForeColor = System.Drawing.Color.Black;
            this.labelTitle.Image = CameraSettingResource.EU_SET_BAR_TITLE;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.UseCompatibleTextRendering = true;
            // 
            // SettingMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.menuItem7);
            this.Controls.Add(this.menuItem6);
            this.Controls.Add(this.menuItem5);
            this.Controls.Add(this.menuItem4);
            this.Controls.Add(this.menuItem3);
            this.Controls.Add(this.menuItem2);
            this.Controls.Add(this.menuItem1);
            this.Controls.Add(this.labelTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "SettingMenu";
            this.ResumeLayout(false);
        }

        private CustomControl.AntiAliasLabel labelTitle;
        private MenuItemBase menuItem1;
        private MenuItemBase menuItem2;
        private MenuItemBase menuItem3;
        private MenuItemBase menuItem4;
        private MenuItemBase menuItem5;
        private MenuItemBase menuItem6;
        private MenuItemBase menuItem7;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
