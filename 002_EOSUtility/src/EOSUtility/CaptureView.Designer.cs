namespace EOSUtility
{
    partial class CaptureView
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureView));
            this.imageListTabNormal = new System.Windows.Forms.ImageList(this.components);
            this.imageListTabSelected = new System.Windows.Forms.ImageList(this.components);
            this.panelBackBottom = new System.Windows.Forms.Panel();
            this.btnMainMenu = new CustomControl.BitmapButton();
            this.btnAppSetting = new CustomControl.BitmapButton();
            this.panelBackSet = new System.Windows.Forms.Panel();
            this.btnTimer = new CustomControl.BitmapButton();
            this.cameraSettingTab = new CustomControl.BitmapTabContorl();
            this.tabPageShooting = new System.Windows.Forms.TabPage();
            this.panelsShootingMenu = new CustomControl.Panels();
            this.panelShootingMenuList = new System.Windows.Forms.Panel();
            this.shootingMenu = new ShootingMenu();
            this.panelPictureStyle = new System.Windows.Forms.Panel();
            this.pictureStyle = new PictureStyle();
            this.panelPictureStyleForAutoModel = new System.Windows.Forms.Panel();
            this.pictureStyleForAutoModel = new PictureStyleForAutoModel();
            this.panelPictureStyleDesc = new System.Windows.Forms.Panel();
            this.pictureStyleDesc1 = new PictureStyleDesc();
            this.panelWhiteBalanceShift = new System.Windows.Forms.Panel();
            this.whiteBalanceShift = new WhiteBalanceShift();
            this.panelJpegQuality = new System.Windows.Forms.Panel();
            this.jpegQuality = new JpegQuality();
            this.tabPageStroboSetting = new System.Windows.Forms.TabPage();
            this.panelsStroboMenu = new CustomControl.Panels();
            this.panelStroboMenuList = new System.Windows.Forms.Panel();
            this.stroboSettingMenu = new StroboSettingMenu();
            this.panelStroboBuiltinStroboMode = new System.Windows.Forms.Panel();
            this.stroboBuiltinStroboMode = new StroboBuiltinStroboMode();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.panelsSettingMenu = new CustomControl.Panels();
            this.panelSettingMenuList = new System.Windows.Forms.Panel();
            this.settingMenu = new SettingMenu();
            this.panelArtist = new System.Windows.Forms.Panel();
            this.artistEdit1 = new ArtistEdit();
            this.panelCopyrigt = new System.Windows.Forms.Panel();
            this.copyrightEdit1 = new CopyrightEdit();
            this.panelCardFormat = new System.Windows.Forms.Panel();
            this.cardFormat = new CardFormat();
            this.panelFirmware = new System.Windows.Forms.Panel();
            this.firmwareUpdate = new FirmwareUpdate();
            this.panelLiveViewSetting = new System.Windows.Forms.Panel();
            this.liveViewSetting = new EOSUtility.View.CameraSetting.LiveViewSetting();
            this.panelOwnerName = new System.Windows.Forms.Panel();
            this.ownerName = new OwnerName();
            this.tabPageMyMenu = new System.Windows.Forms.TabPage();
            this.myMenu = new MyMenu();
            this.imageListTabFocused = new System.Windows.Forms.ImageList(this.components);
            this.panelBackJump = new System.Windows.Forms.Panel();
            this.btnEtc = new CustomControl.BitmapButton();
            this.btnPCMovie = new CustomControl.BitmapToggleButton();
            this.btnLiveView = new CustomControl.BitmapButton();
            this.panelFooterLine = new System.Windows.Forms.Panel();
            this.panelHandle = new System.Windows.Forms.Panel();
            this.panelBackOlc2 = new System.Windows.Forms.Panel();
            this.panelOlc2 = new System.Windows.Forms.Panel();
            this.olcBlurredSharp1 = new OLCBlurredSharp();
            this.olcDarkBright1 = new OLCDarkBright();
            this.olcExposureCompensation = new OLCExposureCompAEBracket();
            this.olcWhiteBalance = new OLCWhiteBalance();
            this.olcAEMode = new OLCAEMode();
            this.olcMeteringMode = new OLCMeteringMode();
            this.olcImageQuality = new OLCImageQuality();
            this.olcSave = new OLCSave();
            this.olcTv = new OLCTv();
            this.olcAv = new OLCAv();
            this.olcColorTemp = new OLCColorTemp();
            this.olcIso = new OLCIso();
            this.panelBackOlc1 = new System.Windows.Forms.Panel();
            this.afMfSwitch1 = new AfMfSwitch();
            this.panelsOlc = new CustomControl.Panels();
            this.panelOlc = new System.Windows.Forms.Panel();
            this.panelOlc1 = new System.Windows.Forms.Panel();
            this.olcFlashCharging1 = new OLCFlashCharging();
            this.olcBracketMode = new OLCBracketMode();
            this.olcBattery = new OLCBattery4Seg();
            this.olcAvailableShots = new OLCAvailableShots();
            this.olcAFMode = new OLCAFMode();
            this.olcDriveMode = new OLCDriveMode();
            this.olcMirrorUp = new OLCMirrorUp();
            this.panelWarning = new System.Windows.Forms.Panel();
            this.olcWarning = new OLCWarning();
            this.takePictureButton = new TakePictureButton();
            this.rotateButton = new RotateButton();
            this.ledWarning = new LEDWarning();
            this.btnSaveOpen = new CustomControl.BitmapButton();
            this.saveFolderLabel = new SaveFolderLabel();
            this.toolTipRemoteMovie = new System.Windows.Forms.ToolTip(this.components);
            this.panelBackBottom.SuspendLayout();
            this.panelBackSet.SuspendLayout();
            this.cameraSettingTab.SuspendLayout();
            this.tabPageShooting.SuspendLayout();
            this.panelsShootingMenu.SuspendLayout();
            this.panelShootingMenuList.SuspendLayout();
            this.panelPictureStyle.SuspendLayout();
            this.panelPictureStyleForAutoModel.SuspendLayout();
            this.panelPictureStyleDesc.SuspendLayout();
            this.panelWhiteBalanceShift.SuspendLayout();
            this.panelJpegQuality.SuspendLayout();
            this.tabPageStroboSetting.SuspendLayout();
            this.panelsStroboMenu.SuspendLayout();
            this.panelStroboMenuList.SuspendLayout();
            this.panelStroboBuiltinStroboMode.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.panelsSettingMenu.SuspendLayout();
            this.panelSettingMenuList.SuspendLayout();
            this.panelArtist.SuspendLayout();
            this.panelCopyrigt.SuspendLayout();
            this.panelCardFormat.SuspendLayout();
            this.panelFirmware.SuspendLayout();
            this.panelLiveViewSetting.SuspendLayout();
            this.panelOwnerName.SuspendLayout();
            this.tabPageMyMenu.SuspendLayout();
            this.panelBackJump.SuspendLayout();
            this.panelBackOlc2.SuspendLayout();
            this.panelOlc2.SuspendLayout();
            this.panelBackOlc1.SuspendLayout();
            this.panelsOlc.SuspendLayout();
            this.panelOlc.SuspendLayout();
            this.panelOlc1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olcFlashCharging1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olcBracketMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olcBattery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olcAvailableShots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olcAFMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olcDriveMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olcMirrorUp)).BeginInit();
            this.panelWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.takePictureButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveFolderLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListTabNormal
            // 
            this.imageListTabNormal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabNormal.ImageStream")));
            this.imageListTabNormal.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabNormal.Images.SetKeyName(0, "EU_TAB_CAMERA_SET_N.bmp");
            this.imageListTabNormal.Images.SetKeyName(1, "EU_TAB_SET_N.bmp");
            this.imageListTabNormal.Images.SetKeyName(2, "EU_TAB_MYMENU_N.bmp");
            this.imageListTabNormal.Images.SetKeyName(3, "EU_TAB_STROBO_SET_N.bmp");
            // 
            // imageListTabSelected
            // 
            this.imageListTabSelected.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabSelected.ImageStream")));
            this.imageListTabSelected.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabSelected.Images.SetKeyName(0, "EU_TAB_CAMERA_SET_C.bmp");
            this.imageListTabSelected.Images.SetKeyName(1, "EU_TAB_SET_C.bmp");
            this.imageListTabSelected.Images.SetKeyName(2, "EU_TAB_MYMENU_C.bmp");
            this.imageListTabSelected.Images.SetKeyName(3, "EU_TAB_STROBO_SET_C.bmp");
            // 
            // panelBackBottom
            // 
            this.panelBackBottom.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.panelBackBottom.BackgroundImage = CaptureResource.EU_BOTTOM_BACK;
            this.panelBackBottom.Controls.Add(this.btnMainMenu);
            this.panelBackBottom.Controls.Add(this.btnAppSetting);
            resources.ApplyResources(this.panelBackBottom, "panelBackBottom");
            this.panelBackBottom.Name = "panelBackBottom";
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnMainMenu.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnMainMenu, "btnMainMenu");
            this.btnMainMenu.ForeColor = System.Drawing.Color.Black;
            this.btnMainMenu.Image = null;
            this.btnMainMenu.ImageClicked = Properties.Resources.EU_BTN_C;
            this.btnMainMenu.ImageDisabled = Properties.Resources.EU_BTN_D;
            this.btnMainMenu.ImageFocused = Properties.Resources.EU_BTN_R;
            this.btnMainMenu.ImageMask = null;
            this.btnMainMenu.ImageMouseOver = Properties.Resources.EU_BTN_R;
            this.btnMainMenu.ImageNormal = Properties.Resources.EU_BTN_N;
            this.btnMainMenu.Name = "btnMainMenu";
            this.btnMainMenu.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnMainMenu.TransparentColor = System.Drawing.Color.Empty;
            this.btnMainMenu.UseVisualStyleBackColor = true;
            this.btnMainMenu.Click += new System.EventHandler(this.btnMainMenu_Click);
            this.btnMainMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // btnAppSetting
            // 
            this.btnAppSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnAppSetting.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnAppSetting, "btnAppSetting");
            this.btnAppSetting.ForeColor = System.Drawing.Color.Black;
            this.btnAppSetting.Image = null;
            this.btnAppSetting.ImageClicked = Properties.Resources.EU_BTN_C;
            this.btnAppSetting.ImageDisabled = Properties.Resources.EU_BTN_D;
            this.btnAppSetting.ImageFocused = Properties.Resources.EU_BTN_R;
            this.btnAppSetting.ImageMask = null;
            this.btnAppSetting.ImageMouseOver = Properties.Resources.EU_BTN_R;
            this.btnAppSetting.ImageNormal = Properties.Resources.EU_BTN_N;
            this.btnAppSetting.Name = "btnAppSetting";
            this.btnAppSetting.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnAppSetting.TransparentColor = System.Drawing.Color.Empty;
            this.btnAppSetting.UseVisualStyleBackColor = true;
            this.btnAppSetting.Click += new System.EventHandler(this.openAppSetting);
            this.btnAppSetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // panelBackSet
            // 
            this.panelBackSet.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.panelBackSet.BackgroundImage = CaptureResource.EU_SET_BACK;
            resources.ApplyResources(this.panelBackSet, "panelBackSet");
            this.panelBackSet.Controls.Add(this.btnTimer);
            this.panelBackSet.Controls.Add(this.cameraSettingTab);
            this.panelBackSet.ForeColor = System.Drawing.Color.White;
            this.panelBackSet.Name = "panelBackSet";
            // 
            // btnTimer
            // 
            this.btnTimer.BackColor = System.Drawing.Color.Transparent;
            this.btnTimer.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnTimer, "btnTimer");
            this.btnTimer.ForeColor = System.Drawing.Color.Transparent;
            this.btnTimer.Image = null;
            this.btnTimer.ImageClicked = CaptureResource.EU_TAB_TIMER_C;
            this.btnTimer.ImageDisabled = CaptureResource.EU_TAB_TIMER_D;
            this.btnTimer.ImageFocused = CaptureResource.EU_TAB_TIMER_R;
            this.btnTimer.ImageMask = null;
            this.btnTimer.ImageMouseOver = CaptureResource.EU_TAB_TIMER_R;
            this.btnTimer.ImageNormal = CaptureResource.EU_TAB_TIMER_N;
            this.btnTimer.Name = "btnTimer";
            this.btnTimer.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnTimer.TransparentColor = System.Drawing.Color.Empty;
            this.btnTimer.UseVisualStyleBackColor = true;
            this.btnTimer.Click += new System.EventHandler(this.timerShooting);
            this.btnTimer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // cameraSettingTab
            // 
            this.cameraSettingTab.Controls.Add(this.tabPageShooting);
            this.cameraSettingTab.Controls.Add(this.tabPageStroboSetting);
            this.cameraSettingTab.Controls.Add(this.tabPageSetting);
            this.cameraSettingTab.Controls.Add(this.tabPageMyMenu);
            this.cameraSettingTab.DisabledImageList = null;
            this.cameraSettingTab.FocusedImageList = this.imageListTabFocused;
            this.cameraSettingTab.ImageList = this.imageListTabNormal;
            resources.ApplyResources(this.cameraSettingTab, "cameraSettingTab");
            this.cameraSettingTab.Name = "cameraSettingTab";
            this.cameraSettingTab.NormalImageList = this.imageListTabNormal;
            this.cameraSettingTab.SelectedImageList = this.imageListTabSelected;
            this.cameraSettingTab.SelectedIndex = 0;
            this.cameraSettingTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.cameraSettingTab.SelectedIndexChanged += new System.EventHandler(this.cameraSettingTab_SelectedIndexChanged);
            // 
            // tabPageShooting
            // 
            this.tabPageShooting.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.tabPageShooting.Controls.Add(this.panelsShootingMenu);
            resources.ApplyResources(this.tabPageShooting, "tabPageShooting");
            this.tabPageShooting.Name = "tabPageShooting";
            this.tabPageShooting.UseVisualStyleBackColor = true;
            // 
            // panelsShootingMenu
            // 
            this.panelsShootingMenu.BackColor = System.Drawing.Color.Transparent;
            this.panelsShootingMenu.Controls.Add(this.panelShootingMenuList);
            this.panelsShootingMenu.Controls.Add(this.panelPictureStyleForAutoModel);
            this.panelsShootingMenu.Controls.Add(this.panelPictureStyleDesc);
            this.panelsShootingMenu.Controls.Add(this.panelWhiteBalanceShift);
            this.panelsShootingMenu.Controls.Add(this.panelJpegQuality);
            this.panelsShootingMenu.Controls.Add(this.panelPictureStyle);
            resources.ApplyResources(this.panelsShootingMenu, "panelsShootingMenu");
            this.panelsShootingMenu.ForeColor = System.Drawing.Color.Black;
            this.panelsShootingMenu.Name = "panelsShootingMenu";
            this.panelsShootingMenu.Pages.AddRange(new System.Windows.Forms.Panel[] {
            this.panelShootingMenuList,
            this.panelPictureStyle,
            this.panelJpegQuality,
            this.panelWhiteBalanceShift,
            this.panelPictureStyleDesc,
            this.panelPictureStyleForAutoModel});
            this.panelsShootingMenu.SelectedIndex = 0;
            // 
            // panelShootingMenuList
            // 
            this.panelShootingMenuList.BackColor = System.Drawing.Color.Black;
            this.panelShootingMenuList.Controls.Add(this.shootingMenu);
            resources.ApplyResources(this.panelShootingMenuList, "panelShootingMenuList");
            this.panelShootingMenuList.Name = "panelShootingMenuList";
            // 
            // shootingMenu
            // 
            this.shootingMenu.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.shootingMenu, "shootingMenu");
            this.shootingMenu.Name = "shootingMenu";
            // 
            // panelPictureStyle
            // 
            this.panelPictureStyle.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.panelPictureStyle.Controls.Add(this.pictureStyle);
            resources.ApplyResources(this.panelPictureStyle, "panelPictureStyle");
            this.panelPictureStyle.Name = "panelPictureStyle";
            // 
            // pictureStyle
            // 
            this.pictureStyle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureStyle, "pictureStyle");
            this.pictureStyle.ForeColor = System.Drawing.Color.Black;
            this.pictureStyle.Name = "pictureStyle";
            // 
            // panelPictureStyleForAutoModel
            // 
            this.panelPictureStyleForAutoModel.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.panelPictureStyleForAutoModel.Controls.Add(this.pictureStyleForAutoModel);
            resources.ApplyResources(this.panelPictureStyleForAutoModel, "panelPictureStyleForAutoModel");
            this.panelPictureStyleForAutoModel.Name = "panelPictureStyleForAutoModel";
            // 
            // pictureStyleForAutoModel
            // 
            this.pictureStyleForAutoModel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureStyleForAutoModel, "pictureStyleForAutoModel");
            this.pictureStyleForAutoModel.Name = "pictureStyleForAutoModel";
            // 
            // panelPictureStyleDesc
            // 
            this.panelPictureStyleDesc.BackColor = System.Drawing.Color.Black;
            this.panelPictureStyleDesc.Controls.Add(this.pictureStyleDesc1);
            resources.ApplyResources(this.panelPictureStyleDesc, "panelPictureStyleDesc");
            this.panelPictureStyleDesc.Name = "panelPictureStyleDesc";
            // 
            // pictureStyleDesc1
            // 
            this.pictureStyleDesc1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureStyleDesc1, "pictureStyleDesc1");
            this.pictureStyleDesc1.Name = "pictureStyleDesc1";
            // 
            // panelWhiteBalanceShift
            // 
            this.panelWhiteBalanceShift.Controls.Add(this.whiteBalanceShift);
            resources.ApplyResources(this.panelWhiteBalanceShift, "panelWhiteBalanceShift");
            this.panelWhiteBalanceShift.Name = "panelWhiteBalanceShift";
            // 
            // whiteBalanceShift
            // 
            this.whiteBalanceShift.BackColor = System.Drawing.Color.FromArgb(62, 62, 62);
            resources.ApplyResources(this.whiteBalanceShift, "whiteBalanceShift");
            this.whiteBalanceShift.ForeColor = System.Drawing.Color.Black;
            this.whiteBalanceShift.Name = "whiteBalanceShift";
            // 
            // panelJpegQuality
            // 
            this.panelJpegQuality.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.panelJpegQuality.Controls.Add(this.jpegQuality);
            resources.ApplyResources(this.panelJpegQuality, "panelJpegQuality");
            this.panelJpegQuality.Name = "panelJpegQuality";
            // 
            // jpegQuality
            // 
            this.jpegQuality.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            resources.ApplyResources(this.jpegQuality, "jpegQuality");
            this.jpegQuality.ForeColor = System.Drawing.Color.Black;
            this.jpegQuality.Name = "jpegQuality";
            // 
            // tabPageStroboSetting
            // 
            this.tabPageStroboSetting.Controls.Add(this.panelsStroboMenu);
            resources.ApplyResources(this.tabPageStroboSetting, "tabPageStroboSetting");
            this.tabPageStroboSetting.Name = "tabPageStroboSetting";
            this.tabPageStroboSetting.UseVisualStyleBackColor = true;
            // 
            // panelsStroboMenu
            // 
            this.panelsStroboMenu.BackColor = System.Drawing.Color.Transparent;
            this.panelsStroboMenu.Controls.Add(this.panelStroboMenuList);
            this.panelsStroboMenu.Controls.Add(this.panelStroboBuiltinStroboMode);
            resources.ApplyResources(this.panelsStroboMenu, "panelsStroboMenu");
            this.panelsStroboMenu.Name = "panelsStroboMenu";
            this.panelsStroboMenu.Pages.AddRange(new System.Windows.Forms.Panel[] {
            this.panelStroboMenuList,
            this.panelStroboBuiltinStroboMode});
            this.panelsStroboMenu.SelectedIndex = 0;
            // 
            // panelStroboMenuList
            // 
            this.panelStroboMenuList.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.panelStroboMenuList.Controls.Add(this.stroboSettingMenu);
            resources.ApplyResources(this.panelStroboMenuList, "panelStroboMenuList");
            this.panelStroboMenuList.Name = "panelStroboMenuList";
            // 
            // stroboSettingMenu
            // 
            resources.ApplyResources(this.stroboSettingMenu, "stroboSettingMenu");
            this.stroboSettingMenu.Name = "stroboSettingMenu";
            // 
            // panelStroboBuiltinStroboMode
            // 
            this.panelStroboBuiltinStroboMode.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.panelStroboBuiltinStroboMode.Controls.Add(this.stroboBuiltinStroboMode);
            resources.ApplyResources(this.panelStroboBuiltinStroboMode, "panelStroboBuiltinStroboMode");
            this.panelStroboBuiltinStroboMode.Name = "panelStroboBuiltinStroboMode";
            // 
            // stroboBuiltinStroboMode
            // 
            this.stroboBuiltinStroboMode.BackColor = System.Drawing.Color.Transparent;
            this.stroboBuiltinStroboMode.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.stroboBuiltinStroboMode, "stroboBuiltinStroboMode");
            this.stroboBuiltinStroboMode.Name = "stroboBuiltinStroboMode";
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.tabPageSetting.Controls.Add(this.panelsSettingMenu);
            resources.ApplyResources(this.tabPageSetting, "tabPageSetting");
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // panelsSettingMenu
            // 
            this.panelsSettingMenu.BackColor = System.Drawing.Color.Transparent;
            this.panelsSettingMenu.Controls.Add(this.panelSettingMenuList);
            this.panelsSettingMenu.Controls.Add(this.panelArtist);
            this.panelsSettingMenu.Controls.Add(this.panelCopyrigt);
            this.panelsSettingMenu.Controls.Add(this.panelCardFormat);
            this.panelsSettingMenu.Controls.Add(this.panelFirmware);
            this.panelsSettingMenu.Controls.Add(this.panelLiveViewSetting);
            this.panelsSettingMenu.Controls.Add(this.panelOwnerName);
            resources.ApplyResources(this.panelsSettingMenu, "panelsSettingMenu");
            this.panelsSettingMenu.Name = "panelsSettingMenu";
            this.panelsSettingMenu.Pages.AddRange(new System.Windows.Forms.Panel[] {
            this.panelSettingMenuList,
            this.panelOwnerName,
            this.panelLiveViewSetting,
            this.panelFirmware,
            this.panelCardFormat,
            this.panelCopyrigt,
            this.panelArtist});
            this.panelsSettingMenu.SelectedIndex = 0;
            // 
            // panelSettingMenuList
            // 
            this.panelSettingMenuList.BackColor = System.Drawing.Color.Black;
            this.panelSettingMenuList.Controls.Add(this.settingMenu);
            resources.ApplyResources(this.panelSettingMenuList, "panelSettingMenuList");
            this.panelSettingMenuList.Name = "panelSettingMenuList";
            // 
            // settingMenu
            // 
            this.settingMenu.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.settingMenu, "settingMenu");
            this.settingMenu.Name = "settingMenu";
            // 
            // panelArtist
            // 
            this.panelArtist.Controls.Add(this.artistEdit1);
            resources.ApplyResources(this.panelArtist, "panelArtist");
            this.panelArtist.Name = "panelArtist";
            // 
            // artistEdit1
            // 
            this.artistEdit1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.artistEdit1, "artistEdit1");
            this.artistEdit1.ForeColor = System.Drawing.Color.Black;
            this.artistEdit1.Name = "artistEdit1";
            // 
            // panelCopyrigt
            // 
            this.panelCopyrigt.Controls.Add(this.copyrightEdit1);
            resources.ApplyResources(this.panelCopyrigt, "panelCopyrigt");
            this.panelCopyrigt.Name = "panelCopyrigt";
            // 
            // copyrightEdit1
            // 
            this.copyrightEdit1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.copyrightEdit1, "copyrightEdit1");
            this.copyrightEdit1.ForeColor = System.Drawing.Color.Black;
            this.copyrightEdit1.Name = "copyrightEdit1";
            // 
            // panelCardFormat
            // 
            this.panelCardFormat.Controls.Add(this.cardFormat);
            resources.ApplyResources(this.panelCardFormat, "panelCardFormat");
            this.panelCardFormat.Name = "panelCardFormat";
            // 
            // cardFormat
            // 
            this.cardFormat.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cardFormat, "cardFormat");
            this.cardFormat.Name = "cardFormat";
            // 
            // panelFirmware
            // 
            this.panelFirmware.Controls.Add(this.firmwareUpdate);
            resources.ApplyResources(this.panelFirmware, "panelFirmware");
            this.panelFirmware.Name = "panelFirmware";
            // 
            // firmwareUpdate
            // 
            this.firmwareUpdate.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            resources.ApplyResources(this.firmwareUpdate, "firmwareUpdate");
            this.firmwareUpdate.ForeColor = System.Drawing.Color.Black;
            this.firmwareUpdate.Name = "firmwareUpdate";
            // 
            // panelLiveViewSetting
            // 
            this.panelLiveViewSetting.Controls.Add(this.liveViewSetting);
            resources.ApplyResources(this.panelLiveViewSetting, "panelLiveViewSetting");
            this.panelLiveViewSetting.Name = "panelLiveViewSetting";
            // 
            // liveViewSetting
            // 
            this.liveViewSetting.BackColor = System.Drawing.Color.FromArgb(62, 62, 62);
            resources.ApplyResources(this.liveViewSetting, "liveViewSetting");
            this.liveViewSetting.ForeColor = System.Drawing.Color.Black;
            this.liveViewSetting.Name = "liveViewSetting";
            // 
            // panelOwnerName
            // 
            this.panelOwnerName.Controls.Add(this.ownerName);
            resources.ApplyResources(this.panelOwnerName, "panelOwnerName");
            this.panelOwnerName.Name = "panelOwnerName";
            // 
            // ownerName
            // 
            this.ownerName.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            resources.ApplyResources(this.ownerName, "ownerName");
            this.ownerName.ForeColor = System.Drawing.Color.Black;
            this.ownerName.Name = "ownerName";
            // 
            // tabPageMyMenu
            // 
            this.tabPageMyMenu.Controls.Add(this.myMenu);
            resources.ApplyResources(this.tabPageMyMenu, "tabPageMyMenu");
            this.tabPageMyMenu.Name = "tabPageMyMenu";
            this.tabPageMyMenu.UseVisualStyleBackColor = true;
            // 
            // myMenu
            // 
            this.myMenu.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.myMenu, "myMenu");
            this.myMenu.Name = "myMenu";
            // 
            // imageListTabFocused
            // 
            this.imageListTabFocused.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabFocused.ImageStream")));
            this.imageListTabFocused.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabFocused.Images.SetKeyName(0, "EU_TAB_CAMERA_SET_FC.bmp");
            this.imageListTabFocused.Images.SetKeyName(1, "EU_TAB_SET_FC.bmp");
            this.imageListTabFocused.Images.SetKeyName(2, "EU_TAB_MYMENU_FC.bmp");
            this.imageListTabFocused.Images.SetKeyName(3, "EU_TAB_STROBO_SET_FC.bmp");
            // 
            // panelBackJump
            // 
            this.panelBackJump.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.panelBackJump.BackgroundImage = CaptureResource.EU_JUMP_BACK;
            resources.ApplyResources(this.panelBackJump, "panelBackJump");
            this.panelBackJump.Controls.Add(this.btnEtc);
            this.panelBackJump.Controls.Add(this.btnPCMovie);
            this.panelBackJump.Controls.Add(this.btnLiveView);
            this.panelBackJump.Name = "panelBackJump";
            // 
            // btnEtc
            // 
            this.btnEtc.BackColor = System.Drawing.Color.Transparent;
            this.btnEtc.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnEtc, "btnEtc");
            this.btnEtc.ForeColor = System.Drawing.Color.White;
            this.btnEtc.Image = null;
            this.btnEtc.ImageClicked = CaptureResource.EU_JUMP_BTNH_C;
            this.btnEtc.ImageDisabled = CaptureResource.EU_JUMP_BTNH_D;
            this.btnEtc.ImageFocused = CaptureResource.EU_JUMP_BTNH_R;
            this.btnEtc.ImageMask = null;
            this.btnEtc.ImageMouseOver = CaptureResource.EU_JUMP_BTNH_R;
            this.btnEtc.ImageNormal = CaptureResource.EU_JUMP_BTNH_N;
            this.btnEtc.Name = "btnEtc";
            this.btnEtc.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnEtc.TransparentColor = System.Drawing.Color.Empty;
            this.btnEtc.UseVisualStyleBackColor = true;
            this.btnEtc.Click += new System.EventHandler(this.btnEtc_Click);
            // 
            // btnPCMovie
            // 
            resources.ApplyResources(this.btnPCMovie, "btnPCMovie");
            this.btnPCMovie.AutoToggle = false;
            this.btnPCMovie.BackColor = System.Drawing.Color.Transparent;
            this.btnPCMovie.Checked = false;
            this.btnPCMovie.FlatAppearance.BorderSize = 0;
            this.btnPCMovie.ForeColor = System.Drawing.Color.Transparent;
            this.btnPCMovie.Image = null;
            this.btnPCMovie.ImageClicked = null;
            this.btnPCMovie.ImageDisabled = CaptureResource.EU_MOVIE_BTN_D;
            this.btnPCMovie.ImageFocused = CaptureResource.EU_MOVIE_BTN_R;
            this.btnPCMovie.ImageFocusedChecked = CaptureResource.EU_MOVIE_BTN_SR;
            this.btnPCMovie.ImageFocusedUnChecked = CaptureResource.EU_MOVIE_BTN_R;
            this.btnPCMovie.ImageMask = null;
            this.btnPCMovie.ImageMouseOver = CaptureResource.EU_MOVIE_BTN_R;
            this.btnPCMovie.ImageMouseOverChecked = CaptureResource.EU_MOVIE_BTN_SR;
            this.btnPCMovie.ImageMouseOverUnChecked = CaptureResource.EU_MOVIE_BTN_R;
            this.btnPCMovie.ImageNormal = CaptureResource.EU_MOVIE_BTN_N;
            this.btnPCMovie.ImageNormalChecked = CaptureResource.EU_MOVIE_BTN_F;
            this.btnPCMovie.ImageNormalUnChecked = CaptureResource.EU_MOVIE_BTN_N;
            this.btnPCMovie.Name = "btnPCMovie";
            this.btnPCMovie.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnPCMovie.TransparentColor = System.Drawing.Color.Empty;
            this.btnPCMovie.UseVisualStyleBackColor = true;
            this.btnPCMovie.Click += new System.EventHandler(this.btnPCMovie_Click);
            // 
            // btnLiveView
            // 
            this.btnLiveView.BackColor = System.Drawing.Color.Transparent;
            this.btnLiveView.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnLiveView, "btnLiveView");
            this.btnLiveView.ForeColor = System.Drawing.Color.White;
            this.btnLiveView.Image = null;
            this.btnLiveView.ImageClicked = CaptureResource.EU_JUMP_BTN2_C;
            this.btnLiveView.ImageDisabled = CaptureResource.EU_JUMP_BTN2_D;
            this.btnLiveView.ImageFocused = CaptureResource.EU_JUMP_BTN2_R;
            this.btnLiveView.ImageMask = null;
            this.btnLiveView.ImageMouseOver = CaptureResource.EU_JUMP_BTN2_R;
            this.btnLiveView.ImageNormal = CaptureResource.EU_JUMP_BTN2_N;
            this.btnLiveView.Name = "btnLiveView";
            this.btnLiveView.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnLiveView.TransparentColor = System.Drawing.Color.Empty;
            this.btnLiveView.UseVisualStyleBackColor = true;
            this.btnLiveView.Click += new System.EventHandler(this.btnLiveView_Click);
            // 
            // panelFooterLine
            // 
            resources.ApplyResources(this.panelFooterLine, "panelFooterLine");
            this.panelFooterLine.Name = "panelFooterLine";
            // 
            // panelHandle
            // 
            resources.ApplyResources(this.panelHandle, "panelHandle");
            this.panelHandle.BackColor = System.Drawing.Color.Black;
            this.panelHandle.BackgroundImage = CaptureResource.EU_HANDLE;
            this.panelHandle.Name = "panelHandle";
            this.panelHandle.Click += new System.EventHandler(this.Handle_Click);
            // 
            // panelBackOlc2
            // 
            this.panelBackOlc2.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.panelBackOlc2.BackgroundImage = CaptureResource.EU_2OLC_BACK;
            this.panelBackOlc2.Controls.Add(this.panelOlc2);
            resources.ApplyResources(this.panelBackOlc2, "panelBackOlc2");
            this.panelBackOlc2.Name = "panelBackOlc2";
            // 
            // panelOlc2
            // 
            resources.ApplyResources(this.panelOlc2, "panelOlc2");
            this.panelOlc2.Controls.Add(this.olcBlurredSharp1);
            this.panelOlc2.Controls.Add(this.olcDarkBright1);
            this.panelOlc2.Controls.Add(this.olcExposureCompensation);
            this.panelOlc2.Controls.Add(this.olcWhiteBalance);
            this.panelOlc2.Controls.Add(this.olcAEMode);
            this.panelOlc2.Controls.Add(this.olcMeteringMode);
            this.panelOlc2.Controls.Add(this.olcImageQuality);
            this.panelOlc2.Controls.Add(this.olcSave);
            this.panelOlc2.Controls.Add(this.olcTv);
            this.panelOlc2.Controls.Add(this.olcAv);
            this.panelOlc2.Controls.Add(this.olcColorTemp);
            this.panelOlc2.Controls.Add(this.olcIso);
            this.panelOlc2.Name = "panelOlc2";
            // 
            // olcBlurredSharp1
            // 
            this.olcBlurredSharp1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.olcBlurredSharp1, "olcBlurredSharp1");
            this.olcBlurredSharp1.Name = "olcBlurredSharp1";
            this.olcBlurredSharp1.Status = OLCItem.ItemStatus.Normal;
            // 
            // olcDarkBright1
            // 
            this.olcDarkBright1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.olcDarkBright1, "olcDarkBright1");
            this.olcDarkBright1.Name = "olcDarkBright1";
            this.olcDarkBright1.Status = OLCItem.ItemStatus.Normal;
            // 
            // olcExposureCompensation
            // 
            this.olcExposureCompensation.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.olcExposureCompensation, "olcExposureCompensation");
            this.olcExposureCompensation.Name = "olcExposureCompensation";
            this.olcExposureCompensation.Status = OLCItem.ItemStatus.Normal;
            // 
            // olcWhiteBalance
            // 
            this.olcWhiteBalance.BackColor = System.Drawing.Color.Transparent;
            this.olcWhiteBalance.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.olcWhiteBalance, "olcWhiteBalance");
            this.olcWhiteBalance.Name = "olcWhiteBalance";
            this.olcWhiteBalance.Status = OLCItem.ItemStatus.Normal;
            // 
            // olcAEMode
            // 
            this.olcAEMode.BackColor = System.Drawing.Color.Transparent;
            this.olcAEMode.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.olcAEMode, "olcAEMode");
            this.olcAEMode.Name = "olcAEMode";
            this.olcAEMode.Status = OLCItem.ItemStatus.Normal;
            // 
            // olcMeteringMode
            // 
            this.olcMeteringMode.BackColor = System.Drawing.Color.Transparent;
            this.olcMeteringMode.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.olcMeteringMode, "olcMeteringMode");
            this.olcMeteringMode.Name = "olcMeteringMode";
            this.olcMeteringMode.Status = OLCItem.ItemStatus.Normal;
            // 
            // olcImageQuality
            // 
            this.olcImageQuality.BackColor = System.Drawing.Color.Transparent;
            this.olcImageQuality.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.olcImageQuality, "olcImageQuality");
            this.olcImageQuality.Name = "olcImageQuality";
            this.olcImageQuality.Status = OLCItem.ItemStatus.Normal;
            // 
            // olcSave
            // 
            this.olcSave.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.olcSave, "olcSave");
            this.olcSave.Name = "olcSave";
            this.olcSave.Status = OLCItem.ItemStatus.Normal;
            // 
            // olcTv
            // 
            this.olcTv.BackColor = System.Drawing.Color.Transparent;
            this.olcTv.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.olcTv, "olcTv");
            this.olcTv.Name = "olcTv";
            this.olcTv.Status = OLCItem.ItemStatus.Normal;
            // 
            // olcAv
            // 
            this.olcAv.BackColor = System.Drawing.Color.Transparent;
            this.olcAv.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.olcAv, "olcAv");
            this.olcAv.Name = "olcAv";
            this.olcAv.Status = OLCItem.ItemStatus.Normal;
            // 
            // olcColorTemp
            // 
            this.olcColorTemp.BackColor = System.Drawing.Color.Transparent;
            this.olcColorTemp.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.olcColorTemp, "olcColorTemp");
            this.olcColorTemp.Name = "olcColorTemp";
            this.olcColorTemp.Status = OLCItem.ItemStatus.Normal;
            // 
            // olcIso
            // 
            this.olcIso.BackColor = System.Drawing.Color.Transparent;
            this.olcIso.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.olcIso, "olcIso");
            this.olcIso.Name = "olcIso";
            this.olcIso.Status = OLCItem.ItemStatus.Normal;
            // 
            // panelBackOlc1
            // 
            this.panelBackOlc1.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            resources.ApplyResources(this.panelBackOlc1, "panelBackOlc1");
            this.panelBackOlc1.Controls.Add(this.afMfSwitch1);
            this.panelBackOlc1.Controls.Add(this.panelsOlc);
            this.panelBackOlc1.Controls.Add(this.takePictureButton);
            this.panelBackOlc1.Controls.Add(this.rotateButton);
            this.panelBackOlc1.Controls.Add(this.ledWarning);
            this.panelBackOlc1.Controls.Add(this.btnSaveOpen);
            this.panelBackOlc1.Controls.Add(this.saveFolderLabel);
            this.panelBackOlc1.Name = "panelBackOlc1";
            this.panelBackOlc1.Click += new System.EventHandler(this.panelBackOlc1_Click);
            // 
            // afMfSwitch1
            // 
            this.afMfSwitch1.BackColor = System.Drawing.Color.Transparent;
            this.afMfSwitch1.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.afMfSwitch1, "afMfSwitch1");
            this.afMfSwitch1.ForeColor = System.Drawing.Color.Transparent;
            this.afMfSwitch1.Image = null;
            this.afMfSwitch1.ImageClicked = null;
            this.afMfSwitch1.ImageDisabled = CaptureResource.AFMFSW_AF_D;
            this.afMfSwitch1.ImageFocused = null;
            this.afMfSwitch1.ImageMask = null;
            this.afMfSwitch1.ImageMouseOver = null;
            this.afMfSwitch1.ImageNormal = CaptureResource.AFMFSW_AF_N;
            this.afMfSwitch1.Name = "afMfSwitch1";
            this.afMfSwitch1.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.afMfSwitch1.TransparentColor = System.Drawing.Color.Empty;
            this.afMfSwitch1.UseVisualStyleBackColor = true;
            // 
            // panelsOlc
            // 
            this.panelsOlc.BackColor = System.Drawing.Color.Transparent;
            this.panelsOlc.Controls.Add(this.panelOlc);
            this.panelsOlc.Controls.Add(this.panelWarning);
            this.panelsOlc.ForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelsOlc, "panelsOlc");
            this.panelsOlc.Name = "panelsOlc";
            this.panelsOlc.Pages.AddRange(new System.Windows.Forms.Panel[] {
            this.panelOlc,
            this.panelWarning});
            this.panelsOlc.SelectedIndex = 0;
            this.panelsOlc.TabStop = false;
            // 
            // panelOlc
            // 
            this.panelOlc.Controls.Add(this.panelOlc1);
            resources.ApplyResources(this.panelOlc, "panelOlc");
            this.panelOlc.Name = "panelOlc";
            // 
            // panelOlc1
            // 
            this.panelOlc1.BackgroundImage = CaptureResource.EU_1OLC_PANEL;
            this.panelOlc1.Controls.Add(this.olcFlashCharging1);
            this.panelOlc1.Controls.Add(this.olcBracketMode);
            this.panelOlc1.Controls.Add(this.olcBattery);
            this.panelOlc1.Controls.Add(this.olcAvailableShots);
            this.panelOlc1.Controls.Add(this.olcAFMode);
            this.panelOlc1.Controls.Add(this.olcDriveMode);
            this.panelOlc1.Controls.Add(this.olcMirrorUp);
            resources.ApplyResources(this.panelOlc1, "panelOlc1");
            this.panelOlc1.Name = "panelOlc1";
            this.panelOlc1.Click += new System.EventHandler(this.olcPanel_Click);
            // 
            // olcFlashCharging1
            // 
            this.olcFlashCharging1.Image = CaptureResource.EU_FLASH_CHARGING_N;
            resources.ApplyResources(this.olcFlashCharging1, "olcFlashCharging1");
            this.olcFlashCharging1.Name = "olcFlashCharging1";
            this.olcFlashCharging1.TabStop = false;
            // 
            // olcBracketMode
            // 
            resources.ApplyResources(this.olcBracketMode, "olcBracketMode");
            this.olcBracketMode.Name = "olcBracketMode";
            this.olcBracketMode.TabStop = false;
            this.olcBracketMode.Click += new System.EventHandler(this.olcPanel_Click);
            // 
            // olcBattery
            // 
            this.olcBattery.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.olcBattery, "olcBattery");
            this.olcBattery.Name = "olcBattery";
            this.olcBattery.TabStop = false;
            this.olcBattery.Click += new System.EventHandler(this.olcPanel_Click);
            // 
            // olcAvailableShots
            // 
            this.olcAvailableShots.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.olcAvailableShots, "olcAvailableShots");
            this.olcAvailableShots.Name = "olcAvailableShots";
            this.olcAvailableShots.TabStop = false;
            this.olcAvailableShots.Click += new System.EventHandler(this.olcPanel_Click);
            // 
            // olcAFMode
            // 
            this.olcAFMode.Image = CaptureResource.EU_AF_MANUAL_N;
            resources.ApplyResources(this.olcAFMode, "olcAFMode");
            this.olcAFMode.Name = "olcAFMode";
            this.olcAFMode.TabStop = false;
            this.olcAFMode.Click += new System.EventHandler(this.olcPanel_Click);
            // 
            // olcDriveMode
            // 
            this.olcDriveMode.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.olcDriveMode, "olcDriveMode");
            this.olcDriveMode.InitialImage = null;
            this.olcDriveMode.Name = "olcDriveMode";
            this.olcDriveMode.TabStop = false;
            this.olcDriveMode.Click += new System.EventHandler(this.olcPanel_Click);
            // 
            // olcMirrorUp
            // 
            resources.ApplyResources(this.olcMirrorUp, "olcMirrorUp");
            this.olcMirrorUp.Name = "olcMirrorUp";
            this.olcMirrorUp.TabStop = false;
            // 
            // panelWarning
            // 
            this.panelWarning.Controls.Add(this.olcWarning);
            resources.ApplyResources(this.panelWarning, "panelWarning");
            this.panelWarning.Name = "panelWarning";
            // 
            // olcWarning
            // 
            this.olcWarning.BackColor = System.Drawing.Color.Transparent;
            this.olcWarning.BackgroundImage = CaptureResource.EU_1OLC_WARN_PANEL;
            resources.ApplyResources(this.olcWarning, "olcWarning");
            this.olcWarning.Name = "olcWarning";
            this.olcWarning.Click += new System.EventHandler(this.warningPanel_Click);
            // 
            // takePictureButton
            // 
            this.takePictureButton.BackColor = System.Drawing.Color.Transparent;
            this.takePictureButton.ForeColor = System.Drawing.Color.Transparent;
            this.takePictureButton.Image = CaptureResource.EU_RELEASE_N;
            this.takePictureButton.ImageClicked = null;
            this.takePictureButton.ImageDisabled = CaptureResource.EU_RELEASE_D;
            this.takePictureButton.ImageFocused = CaptureResource.EU_RELEASE_C;
            this.takePictureButton.ImageMask = ((System.Drawing.Image)(resources.GetObject("takePictureButton.ImageMask")));
            this.takePictureButton.ImageMouseOver = null;
            this.takePictureButton.ImageNormal = CaptureResource.EU_RELEASE_N;
            resources.ApplyResources(this.takePictureButton, "takePictureButton");
            this.takePictureButton.Name = "takePictureButton";
            this.takePictureButton.TabStop = false;
            this.takePictureButton.TransparentColor = System.Drawing.Color.Empty;
            // 
            // rotateButton
            // 
            this.rotateButton.Angle = 0;
            this.rotateButton.BackColor = System.Drawing.Color.Transparent;
            this.rotateButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.rotateButton, "rotateButton");
            this.rotateButton.ForeColor = System.Drawing.Color.Transparent;
            this.rotateButton.ImageClicked = CaptureResource.EU_ROTATE_BTN_0_C;
            this.rotateButton.ImageDisabled = CaptureResource.EU_ROTATE_BTN_D;
            this.rotateButton.ImageFocused = CaptureResource.EU_ROTATE_BTN_0_R;
            this.rotateButton.ImageMask = ((System.Drawing.Image)(resources.GetObject("rotateButton.ImageMask")));
            this.rotateButton.ImageMouseOver = CaptureResource.EU_ROTATE_BTN_0_R;
            this.rotateButton.ImageNormal = CaptureResource.EU_ROTATE_BTN_0_N;
            this.rotateButton.Name = "rotateButton";
            this.rotateButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.rotateButton.TransparentColor = System.Drawing.Color.Empty;
            this.rotateButton.UseVisualStyleBackColor = true;
            // 
            // ledWarning
            // 
            resources.ApplyResources(this.ledWarning, "ledWarning");
            this.ledWarning.Name = "ledWarning";
            this.ledWarning.TabStop = false;
            this.ledWarning.WarningON = false;
            // 
            // btnSaveOpen
            // 
            this.btnSaveOpen.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveOpen.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnSaveOpen, "btnSaveOpen");
            this.btnSaveOpen.ForeColor = System.Drawing.Color.Black;
            this.btnSaveOpen.Image = null;
            this.btnSaveOpen.ImageClicked = CaptureResource.EU_SAVE_BTN_C;
            this.btnSaveOpen.ImageDisabled = CaptureResource.EU_SAVE_BTN_D;
            this.btnSaveOpen.ImageFocused = CaptureResource.EU_SAVE_BTN_R;
            this.btnSaveOpen.ImageMask = null;
            this.btnSaveOpen.ImageMouseOver = CaptureResource.EU_SAVE_BTN_R;
            this.btnSaveOpen.ImageNormal = CaptureResource.EU_SAVE_BTN_N;
            this.btnSaveOpen.Name = "btnSaveOpen";
            this.btnSaveOpen.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnSaveOpen.TransparentColor = System.Drawing.Color.Empty;
            this.btnSaveOpen.UseVisualStyleBackColor = true;
            this.btnSaveOpen.Click += new System.EventHandler(this.openAppSetting);
            this.btnSaveOpen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
            // 
            // saveFolderLabel
            // 
            resources.ApplyResources(this.saveFolderLabel, "saveFolderLabel");
            this.saveFolderLabel.Name = "saveFolderLabel";
            this.saveFolderLabel.SaveFolderName = "";
            this.saveFolderLabel.TabStop = false;
            this.saveFolderLabel.TextColor = System.Drawing.Color.Black;
            this.saveFolderLabel.Click += new System.EventHandler(this.panelBackOlc1_Click);
            // 
            // CaptureView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelBackSet);
            this.Controls.Add(this.panelBackJump);
            this.Controls.Add(this.panelFooterLine);
            this.Controls.Add(this.panelBackBottom);
            this.Controls.Add(this.panelHandle);
            this.Controls.Add(this.panelBackOlc2);
            this.Controls.Add(this.panelBackOlc1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CaptureView";
            this.Load += new System.EventHandler(this.CaptureView_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CaptureView_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CaptureView_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CaptureView_KeyDown);
            this.panelBackBottom.ResumeLayout(false);
            this.panelBackSet.ResumeLayout(false);
            this.cameraSettingTab.ResumeLayout(false);
            this.tabPageShooting.ResumeLayout(false);
            this.panelsShootingMenu.ResumeLayout(false);
            this.panelShootingMenuList.ResumeLayout(false);
            this.panelPictureStyle.ResumeLayout(false);
            this.panelPictureStyleForAutoModel.ResumeLayout(false);
            this.panelPictureStyleDesc.ResumeLayout(false);
            this.panelWhiteBalanceShift.ResumeLayout(false);
            this.panelJpegQuality.ResumeLayout(false);
            this.tabPageStroboSetting.ResumeLayout(false);
            this.panelsStroboMenu.ResumeLayout(false);
            this.panelStroboMenuList.ResumeLayout(false);
            this.panelStroboBuiltinStroboMode.ResumeLayout(false);
            this.tabPageSetting.ResumeLayout(false);
            this.panelsSettingMenu.ResumeLayout(false);
            this.panelSettingMenuList.ResumeLayout(false);
            this.panelArtist.ResumeLayout(false);
            this.panelCopyrigt.ResumeLayout(false);
            this.panelCardFormat.ResumeLayout(false);
            this.panelFirmware.ResumeLayout(false);
            this.panelLiveViewSetting.ResumeLayout(false);
            this.panelOwnerName.ResumeLayout(false);
            this.tabPageMyMenu.ResumeLayout(false);
            this.panelBackJump.ResumeLayout(false);
            this.panelBackOlc2.ResumeLayout(false);
            this.panelOlc2.ResumeLayout(false);
            this.panelBackOlc1.ResumeLayout(false);
            this.panelsOlc.ResumeLayout(false);
            this.panelOlc.ResumeLayout(false);
            this.panelOlc1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olcFlashCharging1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olcBracketMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olcBattery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olcAvailableShots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olcAFMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olcDriveMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olcMirrorUp)).EndInit();
            this.panelWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.takePictureButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveFolderLabel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private OLCColorTemp olcColorTemp;
        private OLCAv olcAv;
        private OLCTv olcTv;
        private OLCIso olcIso;
        private OLCDriveMode olcDriveMode;
        private System.Windows.Forms.Panel panelBackOlc1;
        private System.Windows.Forms.Panel panelOlc1;
        private OLCAFMode olcAFMode;
        private System.Windows.Forms.Panel panelBackOlc2;
        private System.Windows.Forms.Panel panelOlc2;
        private OLCMeteringMode olcMeteringMode;
        private OLCImageQuality olcImageQuality;
        private OLCSave olcSave;
        private OLCAEMode olcAEMode;
        private OLCWhiteBalance olcWhiteBalance;
        private OLCAvailableShots olcAvailableShots;
        private TakePictureButton takePictureButton;
        private SaveFolderLabel saveFolderLabel;
        private CustomControl.BitmapButton btnSaveOpen;
        private System.Windows.Forms.Panel panelHandle;
        private System.Windows.Forms.Panel panelBackBottom;
        private CustomControl.BitmapButton btnAppSetting;
        private CustomControl.BitmapButton btnMainMenu;
        private System.Windows.Forms.Panel panelFooterLine;
        private System.Windows.Forms.Panel panelBackJump;
        private LEDWarning ledWarning;
        private System.Windows.Forms.Panel panelBackSet;
        private CustomControl.BitmapTabContorl cameraSettingTab;
        private System.Windows.Forms.TabPage tabPageShooting;
        private System.Windows.Forms.TabPage tabPageSetting;
        private System.Windows.Forms.ImageList imageListTabNormal;
        private System.Windows.Forms.ImageList imageListTabSelected;
        private CustomControl.Panels panelsShootingMenu;
        private System.Windows.Forms.Panel panelShootingMenuList;
        private System.Windows.Forms.Panel panelPictureStyle;
        private PictureStyle pictureStyle;
        private System.Windows.Forms.Panel panelJpegQuality;
        private JpegQuality jpegQuality;
        private System.Windows.Forms.Panel panelWhiteBalanceShift;
        private WhiteBalanceShift whiteBalanceShift;
        private CustomControl.Panels panelsSettingMenu;
        private System.Windows.Forms.Panel panelSettingMenuList;
        private System.Windows.Forms.Panel panelOwnerName;
        private OwnerName ownerName;
        private FirmwareUpdate firmwareUpdate;
        private System.Windows.Forms.Panel panelFirmware;
        private System.Windows.Forms.Panel panelLiveViewSetting;
        private ShootingMenu shootingMenu;
        private SettingMenu settingMenu;
        private OLCBattery4Seg olcBattery;
        private RotateButton rotateButton;
        private OLCBracketMode olcBracketMode;
        private CustomControl.BitmapButton btnTimer;
        private System.Windows.Forms.TabPage tabPageMyMenu;
        private MyMenu myMenu;
        private EOSUtility.View.CameraSetting.LiveViewSetting liveViewSetting;
        private CustomControl.Panels panelsOlc;
        private System.Windows.Forms.Panel panelWarning;
        private System.Windows.Forms.Panel panelOlc;
        private OLCWarning olcWarning;
        private System.Windows.Forms.ImageList imageListTabFocused;
        private OLCExposureCompAEBracket olcExposureCompensation;
        private System.Windows.Forms.Panel panelCardFormat;
        private CardFormat cardFormat;
        private AfMfSwitch afMfSwitch1;
        private System.Windows.Forms.Panel panelCopyrigt;
        private CopyrightEdit copyrightEdit1;
        private System.Windows.Forms.Panel panelArtist;
        private ArtistEdit artistEdit1;
        private CustomControl.BitmapButton btnEtc;
        private OLCBlurredSharp olcBlurredSharp1;
        private OLCDarkBright olcDarkBright1;
        private System.Windows.Forms.Panel panelPictureStyleDesc;
        private PictureStyleDesc pictureStyleDesc1;
        private OLCMirrorUp olcMirrorUp;
        private System.Windows.Forms.TabPage tabPageStroboSetting;
        private System.Windows.Forms.Panel panelStroboMenuList;
        private CustomControl.Panels panelsStroboMenu;
        private StroboSettingMenu stroboSettingMenu;
        private OLCFlashCharging olcFlashCharging1;
        private CustomControl.BitmapToggleButton btnPCMovie;
        private CustomControl.BitmapButton btnLiveView;
        private System.Windows.Forms.ToolTip toolTipRemoteMovie;
        private System.Windows.Forms.Panel panelStroboBuiltinStroboMode;
        private StroboBuiltinStroboMode stroboBuiltinStroboMode;
        private System.Windows.Forms.Panel panelPictureStyleForAutoModel;
        private PictureStyleForAutoModel pictureStyleForAutoModel;
    }
}
