namespace EOSUtility
{
	partial class LensAdjustSetting
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LensAdjustSetting));
			this.panel1 = new System.Windows.Forms.Panel();
			this.antiAliasLabel2 = new CustomControl.AntiAliasLabel();
			this.btnExt20 = new CustomControl.BitmapToggleButton();
			this.btnExt14 = new CustomControl.BitmapToggleButton();
			this.bitmapButtonSelectedOnly = new CustomControl.BitmapToggleButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.labelCounter = new CustomControl.AntiAliasLabel();
			this.panel3 = new EOSUtility.FramePanel();
			this.antiAliasLabel1 = new EOSUtility.FrameLabel();
			this.checkBoxTypeL = new System.Windows.Forms.CheckBox();
			this.btnEFS = new EOSUtility.LensToggleButton();
			this.btnZoom = new EOSUtility.LensToggleButton();
			this.btnMacro = new EOSUtility.LensToggleButton();
			this.btnTele = new EOSUtility.LensToggleButton();
			this.btnStandard = new EOSUtility.LensToggleButton();
			this.btnWide = new EOSUtility.LensToggleButton();
			this.btnAllLens = new EOSUtility.LensToggleButton();
			this.bitmapButton2 = new CustomControl.BitmapButton();
			this.btnClose = new CustomControl.BitmapButton();
			this.lensListView1 = new CustomControl.LensListView(this.components);
			this.labelMessage = new CustomControl.AntiAliasLabel();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = global::EOSUtility.LiveViewResource.EU_LV_BACK_TOOLBAR;
			this.panel1.Controls.Add(this.antiAliasLabel2);
			this.panel1.Controls.Add(this.btnExt20);
			this.panel1.Controls.Add(this.btnExt14);
			this.panel1.Controls.Add(this.bitmapButtonSelectedOnly);
			this.panel1.Name = "panel1";
			// 
			// antiAliasLabel2
			// 
			resources.ApplyResources(this.antiAliasLabel2, "antiAliasLabel2");
			this.antiAliasLabel2.BackColor = System.Drawing.Color.Transparent;
			this.antiAliasLabel2.ForeColor = System.Drawing.Color.White;
			this.antiAliasLabel2.Name = "antiAliasLabel2";
			this.antiAliasLabel2.UseCompatibleTextRendering = true;
			// 
			// btnExt20
			// 
			resources.ApplyResources(this.btnExt20, "btnExt20");
			this.btnExt20.AutoToggle = true;
			this.btnExt20.BackColor = System.Drawing.Color.Transparent;
			this.btnExt20.Checked = false;
			this.btnExt20.FlatAppearance.BorderSize = 0;
			this.btnExt20.ForeColor = System.Drawing.Color.Black;
			this.btnExt20.Image = null;
			this.btnExt20.ImageClicked = null;
			this.btnExt20.ImageDisabled = null;
			this.btnExt20.ImageFocused = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_R;
			this.btnExt20.ImageFocusedChecked = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_H;
			this.btnExt20.ImageFocusedUnChecked = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_R;
			this.btnExt20.ImageMask = null;
			this.btnExt20.ImageMouseOver = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_R;
			this.btnExt20.ImageMouseOverChecked = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_H;
			this.btnExt20.ImageMouseOverUnChecked = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_R;
			this.btnExt20.ImageNormal = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_N;
			this.btnExt20.ImageNormalChecked = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_H;
			this.btnExt20.ImageNormalUnChecked = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_N;
			this.btnExt20.Name = "btnExt20";
			this.btnExt20.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnExt20.TransparentColor = System.Drawing.Color.Empty;
			this.btnExt20.UseVisualStyleBackColor = true;
			this.btnExt20.Click += new System.EventHandler(this.ListUpdate);
			// 
			// btnExt14
			// 
			resources.ApplyResources(this.btnExt14, "btnExt14");
			this.btnExt14.AutoToggle = true;
			this.btnExt14.BackColor = System.Drawing.Color.Transparent;
			this.btnExt14.Checked = false;
			this.btnExt14.FlatAppearance.BorderSize = 0;
			this.btnExt14.ForeColor = System.Drawing.Color.Black;
			this.btnExt14.Image = null;
			this.btnExt14.ImageClicked = null;
			this.btnExt14.ImageDisabled = null;
			this.btnExt14.ImageFocused = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_R;
			this.btnExt14.ImageFocusedChecked = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_H;
			this.btnExt14.ImageFocusedUnChecked = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_R;
			this.btnExt14.ImageMask = null;
			this.btnExt14.ImageMouseOver = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_R;
			this.btnExt14.ImageMouseOverChecked = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_H;
			this.btnExt14.ImageMouseOverUnChecked = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_R;
			this.btnExt14.ImageNormal = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_N;
			this.btnExt14.ImageNormalChecked = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_H;
			this.btnExt14.ImageNormalUnChecked = global::EOSUtility.CameraSettingResource.EU_EXTENDER_BTN_N;
			this.btnExt14.Name = "btnExt14";
			this.btnExt14.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnExt14.TransparentColor = System.Drawing.Color.Empty;
			this.btnExt14.UseVisualStyleBackColor = true;
			this.btnExt14.Click += new System.EventHandler(this.ListUpdate);
			// 
			// bitmapButtonSelectedOnly
			// 
			resources.ApplyResources(this.bitmapButtonSelectedOnly, "bitmapButtonSelectedOnly");
			this.bitmapButtonSelectedOnly.AutoToggle = true;
			this.bitmapButtonSelectedOnly.BackColor = System.Drawing.Color.Transparent;
			this.bitmapButtonSelectedOnly.Checked = false;
			this.bitmapButtonSelectedOnly.FlatAppearance.BorderSize = 0;
			this.bitmapButtonSelectedOnly.ForeColor = System.Drawing.Color.Black;
			this.bitmapButtonSelectedOnly.Image = null;
			this.bitmapButtonSelectedOnly.ImageClicked = null;
			this.bitmapButtonSelectedOnly.ImageDisabled = null;
			this.bitmapButtonSelectedOnly.ImageFocused = global::EOSUtility.CameraSettingResource.EU_LENS_BTN_R;
			this.bitmapButtonSelectedOnly.ImageFocusedChecked = global::EOSUtility.CameraSettingResource.EU_LENS_BTN_H;
			this.bitmapButtonSelectedOnly.ImageFocusedUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_BTN_R;
			this.bitmapButtonSelectedOnly.ImageMask = null;
			this.bitmapButtonSelectedOnly.ImageMouseOver = global::EOSUtility.CameraSettingResource.EU_LENS_BTN_R;
			this.bitmapButtonSelectedOnly.ImageMouseOverChecked = global::EOSUtility.CameraSettingResource.EU_LENS_BTN_H;
			this.bitmapButtonSelectedOnly.ImageMouseOverUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_BTN_R;
			this.bitmapButtonSelectedOnly.ImageNormal = global::EOSUtility.CameraSettingResource.EU_LENS_BTN_N;
			this.bitmapButtonSelectedOnly.ImageNormalChecked = global::EOSUtility.CameraSettingResource.EU_LENS_BTN_H;
			this.bitmapButtonSelectedOnly.ImageNormalUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_BTN_N;
			this.bitmapButtonSelectedOnly.Name = "bitmapButtonSelectedOnly";
			this.bitmapButtonSelectedOnly.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.bitmapButtonSelectedOnly.TransparentColor = System.Drawing.Color.Empty;
			this.bitmapButtonSelectedOnly.UseVisualStyleBackColor = true;
			this.bitmapButtonSelectedOnly.Click += new System.EventHandler(this.bitmapButtonSelectedOnly_Click);
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = global::EOSUtility.LiveViewResource.EU_FOOTERLINE;
			this.panel2.Name = "panel2";
			// 
			// labelCounter
			// 
			resources.ApplyResources(this.labelCounter, "labelCounter");
			this.labelCounter.ForeColor = System.Drawing.Color.White;
			this.labelCounter.Name = "labelCounter";
			this.labelCounter.UseCompatibleTextRendering = true;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.panel3.Controls.Add(this.antiAliasLabel1);
			this.panel3.Controls.Add(this.checkBoxTypeL);
			this.panel3.Controls.Add(this.btnEFS);
			this.panel3.Controls.Add(this.btnZoom);
			this.panel3.Controls.Add(this.btnMacro);
			this.panel3.Controls.Add(this.btnTele);
			this.panel3.Controls.Add(this.btnStandard);
			this.panel3.Controls.Add(this.btnWide);
			this.panel3.Controls.Add(this.btnAllLens);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// antiAliasLabel1
			// 
			this.antiAliasLabel1.BackColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.antiAliasLabel1.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.antiAliasLabel1, "antiAliasLabel1");
			this.antiAliasLabel1.Name = "antiAliasLabel1";
			this.antiAliasLabel1.UseCompatibleTextRendering = true;
			// 
			// checkBoxTypeL
			// 
			resources.ApplyResources(this.checkBoxTypeL, "checkBoxTypeL");
			this.checkBoxTypeL.ForeColor = System.Drawing.Color.White;
			this.checkBoxTypeL.Name = "checkBoxTypeL";
			this.checkBoxTypeL.UseVisualStyleBackColor = true;
			this.checkBoxTypeL.CheckedChanged += new System.EventHandler(this.ListUpdate);
			// 
			// btnEFS
			// 
			this.btnEFS.AutoToggle = true;
			this.btnEFS.BackColor = System.Drawing.Color.Transparent;
			this.btnEFS.Checked = false;
			this.btnEFS.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.btnEFS, "btnEFS");
			this.btnEFS.ForeColor = System.Drawing.Color.White;
			this.btnEFS.Image = null;
			this.btnEFS.ImageClicked = global::EOSUtility.CameraSettingResource.EU_LENS_EFS_DATA_C;
			this.btnEFS.ImageDisabled = global::EOSUtility.CameraSettingResource.EU_LENS_EFS_DATA_N;
			this.btnEFS.ImageFocused = global::EOSUtility.CameraSettingResource.EU_LENS_EFS_DATA_R;
			this.btnEFS.ImageFocusedChecked = global::EOSUtility.CameraSettingResource.EU_LENS_EFS_DATA_H;
			this.btnEFS.ImageFocusedUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_EFS_DATA_R;
			this.btnEFS.ImageMask = null;
			this.btnEFS.ImageMouseOver = global::EOSUtility.CameraSettingResource.EU_LENS_EFS_DATA_R;
			this.btnEFS.ImageMouseOverChecked = global::EOSUtility.CameraSettingResource.EU_LENS_EFS_DATA_H;
			this.btnEFS.ImageMouseOverUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_EFS_DATA_R;
			this.btnEFS.ImageNormal = global::EOSUtility.CameraSettingResource.EU_LENS_EFS_DATA_N;
			this.btnEFS.ImageNormalChecked = global::EOSUtility.CameraSettingResource.EU_LENS_EFS_DATA_H;
			this.btnEFS.ImageNormalUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_EFS_DATA_N;
			this.btnEFS.Name = "btnEFS";
			this.btnEFS.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnEFS.TransparentColor = System.Drawing.Color.Empty;
			this.btnEFS.UseVisualStyleBackColor = true;
			this.btnEFS.Click += new System.EventHandler(this.filterButtonClick);
			// 
			// btnZoom
			// 
			this.btnZoom.AutoToggle = true;
			this.btnZoom.BackColor = System.Drawing.Color.Transparent;
			this.btnZoom.Checked = false;
			this.btnZoom.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.btnZoom, "btnZoom");
			this.btnZoom.ForeColor = System.Drawing.Color.White;
			this.btnZoom.Image = null;
			this.btnZoom.ImageClicked = global::EOSUtility.CameraSettingResource.EU_LENS_ZOOM_DATA_C;
			this.btnZoom.ImageDisabled = global::EOSUtility.CameraSettingResource.EU_LENS_ZOOM_DATA_N;
			this.btnZoom.ImageFocused = global::EOSUtility.CameraSettingResource.EU_LENS_ZOOM_DATA_R;
			this.btnZoom.ImageFocusedChecked = global::EOSUtility.CameraSettingResource.EU_LENS_ZOOM_DATA_H;
			this.btnZoom.ImageFocusedUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_ZOOM_DATA_R;
			this.btnZoom.ImageMask = null;
			this.btnZoom.ImageMouseOver = global::EOSUtility.CameraSettingResource.EU_LENS_ZOOM_DATA_R;
			this.btnZoom.ImageMouseOverChecked = global::EOSUtility.CameraSettingResource.EU_LENS_ZOOM_DATA_H;
			this.btnZoom.ImageMouseOverUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_ZOOM_DATA_R;
			this.btnZoom.ImageNormal = global::EOSUtility.CameraSettingResource.EU_LENS_ZOOM_DATA_N;
			this.btnZoom.ImageNormalChecked = global::EOSUtility.CameraSettingResource.EU_LENS_ZOOM_DATA_H;
			this.btnZoom.ImageNormalUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_ZOOM_DATA_N;
			this.btnZoom.Name = "btnZoom";
			this.btnZoom.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnZoom.TransparentColor = System.Drawing.Color.Empty;
			this.btnZoom.UseVisualStyleBackColor = true;
			this.btnZoom.Click += new System.EventHandler(this.filterButtonClick);
			// 
			// btnMacro
			// 
			this.btnMacro.AutoToggle = true;
			this.btnMacro.BackColor = System.Drawing.Color.Transparent;
			this.btnMacro.Checked = false;
			this.btnMacro.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.btnMacro, "btnMacro");
			this.btnMacro.ForeColor = System.Drawing.Color.White;
			this.btnMacro.Image = null;
			this.btnMacro.ImageClicked = global::EOSUtility.CameraSettingResource.EU_LENS_MACRO_DATA_C;
			this.btnMacro.ImageDisabled = global::EOSUtility.CameraSettingResource.EU_LENS_MACRO_DATA_N;
			this.btnMacro.ImageFocused = global::EOSUtility.CameraSettingResource.EU_LENS_MACRO_DATA_R;
			this.btnMacro.ImageFocusedChecked = global::EOSUtility.CameraSettingResource.EU_LENS_MACRO_DATA_H;
			this.btnMacro.ImageFocusedUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_MACRO_DATA_R;
			this.btnMacro.ImageMask = null;
			this.btnMacro.ImageMouseOver = global::EOSUtility.CameraSettingResource.EU_LENS_MACRO_DATA_R;
			this.btnMacro.ImageMouseOverChecked = global::EOSUtility.CameraSettingResource.EU_LENS_MACRO_DATA_H;
			this.btnMacro.ImageMouseOverUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_MACRO_DATA_R;
			this.btnMacro.ImageNormal = global::EOSUtility.CameraSettingResource.EU_LENS_MACRO_DATA_N;
			this.btnMacro.ImageNormalChecked = global::EOSUtility.CameraSettingResource.EU_LENS_MACRO_DATA_H;
			this.btnMacro.ImageNormalUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_MACRO_DATA_N;
			this.btnMacro.Name = "btnMacro";
			this.btnMacro.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnMacro.TransparentColor = System.Drawing.Color.Empty;
			this.btnMacro.UseVisualStyleBackColor = true;
			this.btnMacro.Click += new System.EventHandler(this.filterButtonClick);
			// 
			// btnTele
			// 
			this.btnTele.AutoToggle = true;
			this.btnTele.BackColor = System.Drawing.Color.Transparent;
			this.btnTele.Checked = false;
			this.btnTele.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.btnTele, "btnTele");
			this.btnTele.ForeColor = System.Drawing.Color.White;
			this.btnTele.Image = null;
			this.btnTele.ImageClicked = global::EOSUtility.CameraSettingResource.EU_LENS_TELE_DATA_C;
			this.btnTele.ImageDisabled = global::EOSUtility.CameraSettingResource.EU_LENS_TELE_DATA_N;
			this.btnTele.ImageFocused = global::EOSUtility.CameraSettingResource.EU_LENS_TELE_DATA_R;
			this.btnTele.ImageFocusedChecked = global::EOSUtility.CameraSettingResource.EU_LENS_TELE_DATA_H;
			this.btnTele.ImageFocusedUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_TELE_DATA_R;
			this.btnTele.ImageMask = null;
			this.btnTele.ImageMouseOver = global::EOSUtility.CameraSettingResource.EU_LENS_TELE_DATA_R;
			this.btnTele.ImageMouseOverChecked = global::EOSUtility.CameraSettingResource.EU_LENS_TELE_DATA_H;
			this.btnTele.ImageMouseOverUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_TELE_DATA_R;
			this.btnTele.ImageNormal = global::EOSUtility.CameraSettingResource.EU_LENS_TELE_DATA_N;
			this.btnTele.ImageNormalChecked = global::EOSUtility.CameraSettingResource.EU_LENS_TELE_DATA_H;
			this.btnTele.ImageNormalUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_TELE_DATA_N;
			this.btnTele.Name = "btnTele";
			this.btnTele.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnTele.TransparentColor = System.Drawing.Color.Empty;
			this.btnTele.UseVisualStyleBackColor = true;
			this.btnTele.Click += new System.EventHandler(this.filterButtonClick);
			// 
			// btnStandard
			// 
			this.btnStandard.AutoToggle = true;
			this.btnStandard.BackColor = System.Drawing.Color.Transparent;
			this.btnStandard.Checked = false;
			this.btnStandard.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.btnStandard, "btnStandard");
			this.btnStandard.ForeColor = System.Drawing.Color.White;
			this.btnStandard.Image = null;
			this.btnStandard.ImageClicked = global::EOSUtility.CameraSettingResource.EU_LENS_STANDARD_DATA_C;
			this.btnStandard.ImageDisabled = global::EOSUtility.CameraSettingResource.EU_LENS_STANDARD_DATA_N;
			this.btnStandard.ImageFocused = global::EOSUtility.CameraSettingResource.EU_LENS_STANDARD_DATA_R;
			this.btnStandard.ImageFocusedChecked = global::EOSUtility.CameraSettingResource.EU_LENS_STANDARD_DATA_H;
			this.btnStandard.ImageFocusedUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_STANDARD_DATA_R;
			this.btnStandard.ImageMask = null;
			this.btnStandard.ImageMouseOver = global::EOSUtility.CameraSettingResource.EU_LENS_STANDARD_DATA_R;
			this.btnStandard.ImageMouseOverChecked = global::EOSUtility.CameraSettingResource.EU_LENS_STANDARD_DATA_H;
			this.btnStandard.ImageMouseOverUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_STANDARD_DATA_R;
			this.btnStandard.ImageNormal = global::EOSUtility.CameraSettingResource.EU_LENS_STANDARD_DATA_N;
			this.btnStandard.ImageNormalChecked = global::EOSUtility.CameraSettingResource.EU_LENS_STANDARD_DATA_H;
			this.btnStandard.ImageNormalUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_STANDARD_DATA_N;
			this.btnStandard.Name = "btnStandard";
			this.btnStandard.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnStandard.TransparentColor = System.Drawing.Color.Empty;
			this.btnStandard.UseVisualStyleBackColor = true;
			this.btnStandard.Click += new System.EventHandler(this.filterButtonClick);
			// 
			// btnWide
			// 
			this.btnWide.AutoToggle = true;
			this.btnWide.BackColor = System.Drawing.Color.Transparent;
			this.btnWide.Checked = false;
			this.btnWide.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.btnWide, "btnWide");
			this.btnWide.ForeColor = System.Drawing.Color.White;
			this.btnWide.Image = null;
			this.btnWide.ImageClicked = global::EOSUtility.CameraSettingResource.EU_LENS_WIDE_DATA_C;
			this.btnWide.ImageDisabled = global::EOSUtility.CameraSettingResource.EU_LENS_WIDE_DATA_N;
			this.btnWide.ImageFocused = global::EOSUtility.CameraSettingResource.EU_LENS_WIDE_DATA_R;
			this.btnWide.ImageFocusedChecked = global::EOSUtility.CameraSettingResource.EU_LENS_WIDE_DATA_H;
			this.btnWide.ImageFocusedUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_WIDE_DATA_R;
			this.btnWide.ImageMask = null;
			this.btnWide.ImageMouseOver = global::EOSUtility.CameraSettingResource.EU_LENS_WIDE_DATA_R;
			this.btnWide.ImageMouseOverChecked = global::EOSUtility.CameraSettingResource.EU_LENS_WIDE_DATA_H;
			this.btnWide.ImageMouseOverUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_WIDE_DATA_R;
			this.btnWide.ImageNormal = global::EOSUtility.CameraSettingResource.EU_LENS_WIDE_DATA_N;
			this.btnWide.ImageNormalChecked = global::EOSUtility.CameraSettingResource.EU_LENS_WIDE_DATA_H;
			this.btnWide.ImageNormalUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_WIDE_DATA_N;
			this.btnWide.Name = "btnWide";
			this.btnWide.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnWide.TransparentColor = System.Drawing.Color.Empty;
			this.btnWide.UseVisualStyleBackColor = true;
			this.btnWide.Click += new System.EventHandler(this.filterButtonClick);
			// 
			// btnAllLens
			// 
			this.btnAllLens.AutoToggle = true;
			this.btnAllLens.BackColor = System.Drawing.Color.Transparent;
			this.btnAllLens.Checked = false;
			this.btnAllLens.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.btnAllLens, "btnAllLens");
			this.btnAllLens.ForeColor = System.Drawing.Color.White;
			this.btnAllLens.Image = null;
			this.btnAllLens.ImageClicked = global::EOSUtility.CameraSettingResource.EU_LENS_ALL_DATA_C;
			this.btnAllLens.ImageDisabled = global::EOSUtility.CameraSettingResource.EU_LENS_ALL_DATA_N;
			this.btnAllLens.ImageFocused = global::EOSUtility.CameraSettingResource.EU_LENS_ALL_DATA_R;
			this.btnAllLens.ImageFocusedChecked = global::EOSUtility.CameraSettingResource.EU_LENS_ALL_DATA_H;
			this.btnAllLens.ImageFocusedUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_ALL_DATA_R;
			this.btnAllLens.ImageMask = null;
			this.btnAllLens.ImageMouseOver = global::EOSUtility.CameraSettingResource.EU_LENS_ALL_DATA_R;
			this.btnAllLens.ImageMouseOverChecked = global::EOSUtility.CameraSettingResource.EU_LENS_ALL_DATA_H;
			this.btnAllLens.ImageMouseOverUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_ALL_DATA_R;
			this.btnAllLens.ImageNormal = global::EOSUtility.CameraSettingResource.EU_LENS_ALL_DATA_N;
			this.btnAllLens.ImageNormalChecked = global::EOSUtility.CameraSettingResource.EU_LENS_ALL_DATA_H;
			this.btnAllLens.ImageNormalUnChecked = global::EOSUtility.CameraSettingResource.EU_LENS_ALL_DATA_N;
			this.btnAllLens.Name = "btnAllLens";
			this.btnAllLens.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnAllLens.TransparentColor = System.Drawing.Color.Empty;
			this.btnAllLens.UseVisualStyleBackColor = true;
			this.btnAllLens.Click += new System.EventHandler(this.filterButtonClick);
			// 
			// bitmapButton2
			// 
			resources.ApplyResources(this.bitmapButton2, "bitmapButton2");
			this.bitmapButton2.BackColor = System.Drawing.Color.Transparent;
			this.bitmapButton2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bitmapButton2.FlatAppearance.BorderSize = 0;
			this.bitmapButton2.ForeColor = System.Drawing.Color.Black;
			this.bitmapButton2.Image = null;
			this.bitmapButton2.ImageClicked = global::EOSUtility.Properties.Resources.EU_BTN_C;
			this.bitmapButton2.ImageDisabled = global::EOSUtility.Properties.Resources.EU_BTN_D;
			this.bitmapButton2.ImageFocused = global::EOSUtility.Properties.Resources.EU_BTN_R;
			this.bitmapButton2.ImageMask = null;
			this.bitmapButton2.ImageMouseOver = global::EOSUtility.Properties.Resources.EU_BTN_R;
			this.bitmapButton2.ImageNormal = global::EOSUtility.Properties.Resources.EU_BTN_N;
			this.bitmapButton2.Name = "bitmapButton2";
			this.bitmapButton2.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.bitmapButton2.TransparentColor = System.Drawing.Color.Empty;
			this.bitmapButton2.UseVisualStyleBackColor = true;
			this.bitmapButton2.Click += new System.EventHandler(this.bitmapButton2_Click);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.ForeColor = System.Drawing.Color.Black;
			this.btnClose.Image = null;
			this.btnClose.ImageClicked = global::EOSUtility.Properties.Resources.EU_BTN_C;
			this.btnClose.ImageDisabled = global::EOSUtility.Properties.Resources.EU_BTN_D;
			this.btnClose.ImageFocused = global::EOSUtility.Properties.Resources.EU_BTN_R;
			this.btnClose.ImageMask = null;
			this.btnClose.ImageMouseOver = global::EOSUtility.Properties.Resources.EU_BTN_R;
			this.btnClose.ImageNormal = global::EOSUtility.Properties.Resources.EU_BTN_N;
			this.btnClose.Name = "btnClose";
			this.btnClose.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnClose.TransparentColor = System.Drawing.Color.Empty;
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// lensListView1
			// 
			resources.ApplyResources(this.lensListView1, "lensListView1");
			this.lensListView1.CheckBoxes = true;
			this.lensListView1.EvenItemColor = System.Drawing.Color.FromArgb(210, 210, 210);
			this.lensListView1.FocusItemColor = System.Drawing.Color.FromArgb(59, 184, 224);
			this.lensListView1.Items = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("lensListView1.Items")));
			this.lensListView1.Name = "lensListView1";
			this.lensListView1.OddItemColor = System.Drawing.Color.FromArgb(180, 180, 180);
			this.lensListView1.SelectedIndex = -1;
			this.lensListView1.SelectItemColor = System.Drawing.Color.FromArgb(144, 200, 230);
			this.lensListView1.Click += new System.EventHandler(this.lensListView1_Click);
			// 
			// labelMessage
			// 
			resources.ApplyResources(this.labelMessage, "labelMessage");
			this.labelMessage.ForeColor = System.Drawing.Color.White;
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.UseCompatibleTextRendering = true;
			// 
			// LensAdjustSetting
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.labelCounter);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.bitmapButton2);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lensListView1);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Name = "LensAdjustSetting";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.LensAdjustSetting_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LensAdjustSetting_FormClosed);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private CustomControl.LensListView lensListView1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private CustomControl.BitmapButton btnClose;
		private CustomControl.BitmapButton bitmapButton2;
		private CustomControl.BitmapToggleButton bitmapButtonSelectedOnly;
		private LensToggleButton btnAllLens;
		private FramePanel panel3;
		private LensToggleButton btnStandard;
		private LensToggleButton btnWide;
		private LensToggleButton btnEFS;
		private LensToggleButton btnZoom;
		private LensToggleButton btnMacro;
		private LensToggleButton btnTele;
		private CustomControl.BitmapToggleButton btnExt20;
		private CustomControl.BitmapToggleButton btnExt14;
		private CustomControl.AntiAliasLabel labelCounter;
		private CustomControl.AntiAliasLabel labelMessage;
		private System.Windows.Forms.CheckBox checkBoxTypeL;
		private FrameLabel antiAliasLabel1;
		private CustomControl.AntiAliasLabel antiAliasLabel2;
	}
}
