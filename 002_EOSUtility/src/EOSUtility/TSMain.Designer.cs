namespace EOSUtility {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	public partial class TSMain : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing ){
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSMain));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolTipJumpCPButton = new System.Windows.Forms.ToolTip(this.components);
            this.LabelRGB = new System.Windows.Forms.Label();
            this.LabelXYPosition = new System.Windows.Forms.Label();
            this.TPMagnificationLabel = new System.Windows.Forms.Label();
            this.PictureBox_Progress = new System.Windows.Forms.PictureBox();
            this.panelFooterLine = new System.Windows.Forms.Panel();
            this.panelToolBar = new System.Windows.Forms.Panel();
            this.BmpOrgDispButton = new CustomControl.BitmapButton();
            this.BmpShrinkButton = new CustomControl.BitmapButton();
            this.BmpRotClkButton = new CustomControl.BitmapButton();
            this.BmpRotAntiClkButton = new CustomControl.BitmapButton();
            this.BitmapButton_BottomRight = new CustomControl.BitmapButton();
            this.BitmapButton_TopRight = new CustomControl.BitmapButton();
            this.BitmapButton_BottomLeft = new CustomControl.BitmapButton();
            this.BitmapButton_TopLeft = new CustomControl.BitmapButton();
            this.BmpJUMPCPButton = new CustomControl.BitmapButton();
            this.BmpExpandButton = new CustomControl.BitmapButton();
            this.BmpFitDispButton = new CustomControl.BitmapButton();
            this.BmpCloseButton = new CustomControl.BitmapButton();
            this.TakeTestPictureButton = new EOSUtility.TakeTestPictureButton();
            this.LabelTestMode1 = new CustomControl.AntiAliasLabel();
            this.LabelTestMode2 = new CustomControl.AntiAliasLabel();
            this.BitmapButton_SaveRawFile = new CustomControl.BitmapButton();
            this.BitmapButton_OpenClickWBDialog = new CustomControl.BitmapButton();
            this.MainPanel1 = new CustomControl.Panels();
            this.MainPanel2 = new CustomControl.Panels();
            this.antiAliasLabel1 = new CustomControl.AntiAliasLabel();
            this.toolTipRotAntiClkButton = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipRotClkButton = new System.Windows.Forms.ToolTip(this.components);
            this.toolOrgDispButton = new System.Windows.Forms.ToolTip(this.components);
            this.toolFitDispButton = new System.Windows.Forms.ToolTip(this.components);
            this.toolShrinkButton = new System.Windows.Forms.ToolTip(this.components);
            this.toolExpandButton = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Progress)).BeginInit();
            this.panelToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TakeTestPictureButton)).BeginInit();
            this.MainPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // LabelRGB
            // 
            this.LabelRGB.AccessibleDescription = null;
            this.LabelRGB.AccessibleName = null;
            resources.ApplyResources(this.LabelRGB, "LabelRGB");
            this.LabelRGB.ForeColor = System.Drawing.Color.White;
            this.LabelRGB.MaximumSize = new System.Drawing.Size(120, 15);
            this.LabelRGB.MinimumSize = new System.Drawing.Size(120, 15);
            this.LabelRGB.Name = "LabelRGB";
            this.toolTipRotAntiClkButton.SetToolTip(this.LabelRGB, resources.GetString("LabelRGB.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.LabelRGB, resources.GetString("LabelRGB.ToolTip1"));
            this.toolExpandButton.SetToolTip(this.LabelRGB, resources.GetString("LabelRGB.ToolTip2"));
            this.toolShrinkButton.SetToolTip(this.LabelRGB, resources.GetString("LabelRGB.ToolTip3"));
            this.toolFitDispButton.SetToolTip(this.LabelRGB, resources.GetString("LabelRGB.ToolTip4"));
            this.toolTipRotClkButton.SetToolTip(this.LabelRGB, resources.GetString("LabelRGB.ToolTip5"));
            this.toolOrgDispButton.SetToolTip(this.LabelRGB, resources.GetString("LabelRGB.ToolTip6"));
            this.LabelRGB.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            // 
            // LabelXYPosition
            // 
            this.LabelXYPosition.AccessibleDescription = null;
            this.LabelXYPosition.AccessibleName = null;
            resources.ApplyResources(this.LabelXYPosition, "LabelXYPosition");
            this.LabelXYPosition.Font = null;
            this.LabelXYPosition.ForeColor = System.Drawing.Color.White;
            this.LabelXYPosition.Name = "LabelXYPosition";
            this.toolTipRotAntiClkButton.SetToolTip(this.LabelXYPosition, resources.GetString("LabelXYPosition.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.LabelXYPosition, resources.GetString("LabelXYPosition.ToolTip1"));
            this.toolExpandButton.SetToolTip(this.LabelXYPosition, resources.GetString("LabelXYPosition.ToolTip2"));
            this.toolShrinkButton.SetToolTip(this.LabelXYPosition, resources.GetString("LabelXYPosition.ToolTip3"));
            this.toolFitDispButton.SetToolTip(this.LabelXYPosition, resources.GetString("LabelXYPosition.ToolTip4"));
            this.toolTipRotClkButton.SetToolTip(this.LabelXYPosition, resources.GetString("LabelXYPosition.ToolTip5"));
            this.toolOrgDispButton.SetToolTip(this.LabelXYPosition, resources.GetString("LabelXYPosition.ToolTip6"));
            this.LabelXYPosition.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            // 
            // TPMagnificationLabel
            // 
            this.TPMagnificationLabel.AccessibleDescription = null;
            this.TPMagnificationLabel.AccessibleName = null;
            resources.ApplyResources(this.TPMagnificationLabel, "TPMagnificationLabel");
            this.TPMagnificationLabel.BackColor = System.Drawing.Color.Transparent;
            this.TPMagnificationLabel.ForeColor = System.Drawing.Color.White;
            this.TPMagnificationLabel.Image = EOSUtility.LiveViewResource.EU_LV_BACK_TOOLBAR;
            this.TPMagnificationLabel.MaximumSize = new System.Drawing.Size(45, 23);
            this.TPMagnificationLabel.MinimumSize = new System.Drawing.Size(45, 23);
            this.TPMagnificationLabel.Name = "TPMagnificationLabel";
            this.toolTipRotAntiClkButton.SetToolTip(this.TPMagnificationLabel, resources.GetString("TPMagnificationLabel.ToolTip"));
            this.toolTipRotClkButton.SetToolTip(this.TPMagnificationLabel, resources.GetString("TPMagnificationLabel.ToolTip1"));
            this.toolTipJumpCPButton.SetToolTip(this.TPMagnificationLabel, resources.GetString("TPMagnificationLabel.ToolTip2"));
            this.toolOrgDispButton.SetToolTip(this.TPMagnificationLabel, resources.GetString("TPMagnificationLabel.ToolTip3"));
            this.toolShrinkButton.SetToolTip(this.TPMagnificationLabel, resources.GetString("TPMagnificationLabel.ToolTip4"));
            this.toolExpandButton.SetToolTip(this.TPMagnificationLabel, resources.GetString("TPMagnificationLabel.ToolTip5"));
            this.toolFitDispButton.SetToolTip(this.TPMagnificationLabel, resources.GetString("TPMagnificationLabel.ToolTip6"));
            this.TPMagnificationLabel.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            // 
            // PictureBox_Progress
            // 
            this.PictureBox_Progress.AccessibleDescription = null;
            this.PictureBox_Progress.AccessibleName = null;
            resources.ApplyResources(this.PictureBox_Progress, "PictureBox_Progress");
            this.PictureBox_Progress.BackgroundImage = EOSUtility.TestShootResource.TS_STATUS_BACK;
            this.PictureBox_Progress.Font = null;
            this.PictureBox_Progress.ImageLocation = null;
            this.PictureBox_Progress.Name = "PictureBox_Progress";
            this.PictureBox_Progress.TabStop = false;
            this.toolTipJumpCPButton.SetToolTip(this.PictureBox_Progress, resources.GetString("PictureBox_Progress.ToolTip"));
            this.toolOrgDispButton.SetToolTip(this.PictureBox_Progress, resources.GetString("PictureBox_Progress.ToolTip1"));
            this.toolExpandButton.SetToolTip(this.PictureBox_Progress, resources.GetString("PictureBox_Progress.ToolTip2"));
            this.toolShrinkButton.SetToolTip(this.PictureBox_Progress, resources.GetString("PictureBox_Progress.ToolTip3"));
            this.toolFitDispButton.SetToolTip(this.PictureBox_Progress, resources.GetString("PictureBox_Progress.ToolTip4"));
            this.toolTipRotClkButton.SetToolTip(this.PictureBox_Progress, resources.GetString("PictureBox_Progress.ToolTip5"));
            this.toolTipRotAntiClkButton.SetToolTip(this.PictureBox_Progress, resources.GetString("PictureBox_Progress.ToolTip6"));
            this.PictureBox_Progress.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            this.PictureBox_Progress.Paint += new PaintEventHandler(PictureBox_Progress_Paint);
            // 
            // panelFooterLine
            // 
            this.panelFooterLine.AccessibleDescription = null;
            this.panelFooterLine.AccessibleName = null;
            resources.ApplyResources(this.panelFooterLine, "panelFooterLine");
            this.panelFooterLine.Font = null;
            this.panelFooterLine.Name = "panelFooterLine";
            this.toolExpandButton.SetToolTip(this.panelFooterLine, resources.GetString("panelFooterLine.ToolTip"));
            this.toolFitDispButton.SetToolTip(this.panelFooterLine, resources.GetString("panelFooterLine.ToolTip1"));
            this.toolTipRotClkButton.SetToolTip(this.panelFooterLine, resources.GetString("panelFooterLine.ToolTip2"));
            this.toolOrgDispButton.SetToolTip(this.panelFooterLine, resources.GetString("panelFooterLine.ToolTip3"));
            this.toolTipJumpCPButton.SetToolTip(this.panelFooterLine, resources.GetString("panelFooterLine.ToolTip4"));
            this.toolShrinkButton.SetToolTip(this.panelFooterLine, resources.GetString("panelFooterLine.ToolTip5"));
            this.toolTipRotAntiClkButton.SetToolTip(this.panelFooterLine, resources.GetString("panelFooterLine.ToolTip6"));
            this.panelFooterLine.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            // 
            // panelToolBar
            // 
            this.panelToolBar.AccessibleDescription = null;
            this.panelToolBar.AccessibleName = null;
            resources.ApplyResources(this.panelToolBar, "panelToolBar");
            this.panelToolBar.BackgroundImage = EOSUtility.LiveViewResource.EU_LV_BACK_TOOLBAR;
            this.panelToolBar.Controls.Add(this.TPMagnificationLabel);
            this.panelToolBar.Font = null;
            this.panelToolBar.Name = "panelToolBar";
            this.toolExpandButton.SetToolTip(this.panelToolBar, resources.GetString("panelToolBar.ToolTip"));
            this.toolOrgDispButton.SetToolTip(this.panelToolBar, resources.GetString("panelToolBar.ToolTip1"));
            this.toolTipJumpCPButton.SetToolTip(this.panelToolBar, resources.GetString("panelToolBar.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.panelToolBar, resources.GetString("panelToolBar.ToolTip3"));
            this.toolShrinkButton.SetToolTip(this.panelToolBar, resources.GetString("panelToolBar.ToolTip4"));
            this.toolTipRotAntiClkButton.SetToolTip(this.panelToolBar, resources.GetString("panelToolBar.ToolTip5"));
            this.toolFitDispButton.SetToolTip(this.panelToolBar, resources.GetString("panelToolBar.ToolTip6"));
            this.panelToolBar.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            // 
            // BmpOrgDispButton
            // 
            this.BmpOrgDispButton.AccessibleDescription = null;
            this.BmpOrgDispButton.AccessibleName = null;
            resources.ApplyResources(this.BmpOrgDispButton, "BmpOrgDispButton");
            this.BmpOrgDispButton.BackColor = System.Drawing.Color.Transparent;
            this.BmpOrgDispButton.BackgroundImage = null;
            this.BmpOrgDispButton.FlatAppearance.BorderSize = 0;
            this.BmpOrgDispButton.Font = null;
            this.BmpOrgDispButton.ForeColor = System.Drawing.Color.Transparent;
            this.BmpOrgDispButton.Image = null;
            this.BmpOrgDispButton.ImageClicked = EOSUtility.TestShootResource.TS_ACTUAL_PIXEL_C;
            this.BmpOrgDispButton.ImageDisabled = EOSUtility.TestShootResource.TS_ACTUAL_PIXEL_D;
            this.BmpOrgDispButton.ImageFocused = EOSUtility.TestShootResource.TS_ACTUAL_PIXEL_R;
            this.BmpOrgDispButton.ImageMask = null;
            this.BmpOrgDispButton.ImageMouseOver = EOSUtility.TestShootResource.TS_ACTUAL_PIXEL_R;
            this.BmpOrgDispButton.ImageNormal = EOSUtility.TestShootResource.TS_ACTUAL_PIXEL_N;
            this.BmpOrgDispButton.MaximumSize = new System.Drawing.Size(36, 23);
            this.BmpOrgDispButton.Name = "BmpOrgDispButton";
            this.BmpOrgDispButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BmpOrgDispButton, resources.GetString("BmpOrgDispButton.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BmpOrgDispButton, resources.GetString("BmpOrgDispButton.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BmpOrgDispButton, resources.GetString("BmpOrgDispButton.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BmpOrgDispButton, resources.GetString("BmpOrgDispButton.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BmpOrgDispButton, resources.GetString("BmpOrgDispButton.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BmpOrgDispButton, resources.GetString("BmpOrgDispButton.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BmpOrgDispButton, resources.GetString("BmpOrgDispButton.ToolTip6"));
            this.BmpOrgDispButton.TransparentColor = System.Drawing.Color.Empty;
            this.BmpOrgDispButton.UseVisualStyleBackColor = true;
            this.BmpOrgDispButton.Click += new EventHandler(BmpOrgDispButton_Click);
            // 
            // BmpShrinkButton
            // 
            this.BmpShrinkButton.AccessibleDescription = null;
            this.BmpShrinkButton.AccessibleName = null;
            resources.ApplyResources(this.BmpShrinkButton, "BmpShrinkButton");
            this.BmpShrinkButton.BackColor = System.Drawing.Color.Transparent;
            this.BmpShrinkButton.BackgroundImage = null;
            this.BmpShrinkButton.FlatAppearance.BorderSize = 0;
            this.BmpShrinkButton.Font = null;
            this.BmpShrinkButton.ForeColor = System.Drawing.Color.Transparent;
            this.BmpShrinkButton.Image = null;
            this.BmpShrinkButton.ImageClicked = EOSUtility.TestShootResource.TS_ZOOM_OUT_C;
            this.BmpShrinkButton.ImageDisabled = EOSUtility.TestShootResource.TS_ZOOM_OUT_D;
            this.BmpShrinkButton.ImageFocused = EOSUtility.TestShootResource.TS_ZOOM_OUT_R;
            this.BmpShrinkButton.ImageMask = null;
            this.BmpShrinkButton.ImageMouseOver = EOSUtility.TestShootResource.TS_ZOOM_OUT_R;
            this.BmpShrinkButton.ImageNormal = EOSUtility.TestShootResource.TS_ZOOM_OUT_N;
            this.BmpShrinkButton.MaximumSize = new System.Drawing.Size(36, 23);
            this.BmpShrinkButton.MinimumSize = new System.Drawing.Size(36, 23);
            this.BmpShrinkButton.Name = "BmpShrinkButton";
            this.BmpShrinkButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BmpShrinkButton, resources.GetString("BmpShrinkButton.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BmpShrinkButton, resources.GetString("BmpShrinkButton.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BmpShrinkButton, resources.GetString("BmpShrinkButton.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BmpShrinkButton, resources.GetString("BmpShrinkButton.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BmpShrinkButton, resources.GetString("BmpShrinkButton.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BmpShrinkButton, resources.GetString("BmpShrinkButton.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BmpShrinkButton, resources.GetString("BmpShrinkButton.ToolTip6"));
            this.BmpShrinkButton.TransparentColor = System.Drawing.Color.Empty;
            this.BmpShrinkButton.UseVisualStyleBackColor = true;
            this.BmpShrinkButton.Click += new EventHandler(BmpShrinkButton_Click);
            // 
            // BmpRotClkButton
            // 
            this.BmpRotClkButton.AccessibleDescription = null;
            this.BmpRotClkButton.AccessibleName = null;
            resources.ApplyResources(this.BmpRotClkButton, "BmpRotClkButton");
            this.BmpRotClkButton.BackColor = System.Drawing.Color.Transparent;
            this.BmpRotClkButton.BackgroundImage = null;
            this.BmpRotClkButton.FlatAppearance.BorderSize = 0;
            this.BmpRotClkButton.Font = null;
            this.BmpRotClkButton.ForeColor = System.Drawing.Color.Transparent;
            this.BmpRotClkButton.Image = null;
            this.BmpRotClkButton.ImageClicked = EOSUtility.TestShootResource.TS_ROTATE_R_C;
            this.BmpRotClkButton.ImageDisabled = EOSUtility.TestShootResource.TS_ROTATE_R_D;
            this.BmpRotClkButton.ImageFocused = EOSUtility.TestShootResource.TS_ROTATE_R_R;
            this.BmpRotClkButton.ImageMask = null;
            this.BmpRotClkButton.ImageMouseOver = EOSUtility.TestShootResource.TS_ROTATE_R_R;
            this.BmpRotClkButton.ImageNormal = EOSUtility.TestShootResource.TS_ROTATE_R_N;
            this.BmpRotClkButton.MaximumSize = new System.Drawing.Size(36, 23);
            this.BmpRotClkButton.Name = "BmpRotClkButton";
            this.BmpRotClkButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BmpRotClkButton, resources.GetString("BmpRotClkButton.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BmpRotClkButton, resources.GetString("BmpRotClkButton.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BmpRotClkButton, resources.GetString("BmpRotClkButton.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BmpRotClkButton, resources.GetString("BmpRotClkButton.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BmpRotClkButton, resources.GetString("BmpRotClkButton.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BmpRotClkButton, resources.GetString("BmpRotClkButton.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BmpRotClkButton, resources.GetString("BmpRotClkButton.ToolTip6"));
            this.BmpRotClkButton.TransparentColor = System.Drawing.Color.Empty;
            this.BmpRotClkButton.UseVisualStyleBackColor = true;
            this.BmpRotClkButton.Click += new EventHandler(BmpRightButton_Click);
            // 
            // BmpRotAntiClkButton
            // 
            this.BmpRotAntiClkButton.AccessibleDescription = null;
            this.BmpRotAntiClkButton.AccessibleName = null;
            resources.ApplyResources(this.BmpRotAntiClkButton, "BmpRotAntiClkButton");
            this.BmpRotAntiClkButton.BackColor = System.Drawing.Color.Transparent;
            this.BmpRotAntiClkButton.BackgroundImage = null;
            this.BmpRotAntiClkButton.FlatAppearance.BorderSize = 0;
            this.BmpRotAntiClkButton.Font = null;
            this.BmpRotAntiClkButton.ForeColor = System.Drawing.Color.Transparent;
            this.BmpRotAntiClkButton.Image = null;
            this.BmpRotAntiClkButton.ImageClicked = EOSUtility.TestShootResource.TS_ROTATE_L_C;
            this.BmpRotAntiClkButton.ImageDisabled = EOSUtility.TestShootResource.TS_ROTATE_L_D;
            this.BmpRotAntiClkButton.ImageFocused = EOSUtility.TestShootResource.TS_ROTATE_L_R;
            this.BmpRotAntiClkButton.ImageMask = null;
            this.BmpRotAntiClkButton.ImageMouseOver = EOSUtility.TestShootResource.TS_ROTATE_L_R;
            this.BmpRotAntiClkButton.ImageNormal = EOSUtility.TestShootResource.TS_ROTATE_L_N;
            this.BmpRotAntiClkButton.MaximumSize = new System.Drawing.Size(36, 23);
            this.BmpRotAntiClkButton.Name = "BmpRotAntiClkButton";
            this.BmpRotAntiClkButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BmpRotAntiClkButton, resources.GetString("BmpRotAntiClkButton.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BmpRotAntiClkButton, resources.GetString("BmpRotAntiClkButton.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BmpRotAntiClkButton, resources.GetString("BmpRotAntiClkButton.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BmpRotAntiClkButton, resources.GetString("BmpRotAntiClkButton.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BmpRotAntiClkButton, resources.GetString("BmpRotAntiClkButton.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BmpRotAntiClkButton, resources.GetString("BmpRotAntiClkButton.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BmpRotAntiClkButton, resources.GetString("BmpRotAntiClkButton.ToolTip6"));
            this.BmpRotAntiClkButton.TransparentColor = System.Drawing.Color.Empty;
            this.BmpRotAntiClkButton.UseVisualStyleBackColor = true;
            this.BmpRotAntiClkButton.Click += new EventHandler(BmpLeftButton_Click);
            // 
            // BitmapButton_BottomRight
            // 
            this.BitmapButton_BottomRight.AccessibleDescription = null;
            this.BitmapButton_BottomRight.AccessibleName = null;
            resources.ApplyResources(this.BitmapButton_BottomRight, "BitmapButton_BottomRight");
            this.BitmapButton_BottomRight.BackColor = System.Drawing.Color.Transparent;
            this.BitmapButton_BottomRight.BackgroundImage = null;
            this.BitmapButton_BottomRight.FlatAppearance.BorderSize = 0;
            this.BitmapButton_BottomRight.Font = null;
            this.BitmapButton_BottomRight.ForeColor = System.Drawing.Color.Transparent;
            this.BitmapButton_BottomRight.Image = null;
            this.BitmapButton_BottomRight.ImageClicked = null;
            this.BitmapButton_BottomRight.ImageDisabled = null;
            this.BitmapButton_BottomRight.ImageFocused = null;
            this.BitmapButton_BottomRight.ImageMask = null;
            this.BitmapButton_BottomRight.ImageMouseOver = null;
            this.BitmapButton_BottomRight.ImageNormal = EOSUtility.TestShootResource.TS_PANEL_BOTTOM_RIGHT;
            this.BitmapButton_BottomRight.Name = "BitmapButton_BottomRight";
            this.BitmapButton_BottomRight.TabStop = false;
            this.BitmapButton_BottomRight.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BitmapButton_BottomRight, resources.GetString("BitmapButton_BottomRight.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BitmapButton_BottomRight, resources.GetString("BitmapButton_BottomRight.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BitmapButton_BottomRight, resources.GetString("BitmapButton_BottomRight.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BitmapButton_BottomRight, resources.GetString("BitmapButton_BottomRight.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BitmapButton_BottomRight, resources.GetString("BitmapButton_BottomRight.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BitmapButton_BottomRight, resources.GetString("BitmapButton_BottomRight.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BitmapButton_BottomRight, resources.GetString("BitmapButton_BottomRight.ToolTip6"));
            this.BitmapButton_BottomRight.TransparentColor = System.Drawing.Color.Empty;
            this.BitmapButton_BottomRight.UseVisualStyleBackColor = true;
            this.BitmapButton_BottomRight.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            // 
            // BitmapButton_TopRight
            // 
            this.BitmapButton_TopRight.AccessibleDescription = null;
            this.BitmapButton_TopRight.AccessibleName = null;
            resources.ApplyResources(this.BitmapButton_TopRight, "BitmapButton_TopRight");
            this.BitmapButton_TopRight.BackColor = System.Drawing.Color.Transparent;
            this.BitmapButton_TopRight.BackgroundImage = null;
            this.BitmapButton_TopRight.FlatAppearance.BorderSize = 0;
            this.BitmapButton_TopRight.Font = null;
            this.BitmapButton_TopRight.ForeColor = System.Drawing.Color.Transparent;
            this.BitmapButton_TopRight.Image = null;
            this.BitmapButton_TopRight.ImageClicked = null;
            this.BitmapButton_TopRight.ImageDisabled = null;
            this.BitmapButton_TopRight.ImageFocused = null;
            this.BitmapButton_TopRight.ImageMask = null;
            this.BitmapButton_TopRight.ImageMouseOver = null;
            this.BitmapButton_TopRight.ImageNormal = EOSUtility.TestShootResource.TS_PANEL_TOP_RIGHT;
            this.BitmapButton_TopRight.Name = "BitmapButton_TopRight";
            this.BitmapButton_TopRight.TabStop = false;
            this.BitmapButton_TopRight.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BitmapButton_TopRight, resources.GetString("BitmapButton_TopRight.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BitmapButton_TopRight, resources.GetString("BitmapButton_TopRight.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BitmapButton_TopRight, resources.GetString("BitmapButton_TopRight.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BitmapButton_TopRight, resources.GetString("BitmapButton_TopRight.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BitmapButton_TopRight, resources.GetString("BitmapButton_TopRight.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BitmapButton_TopRight, resources.GetString("BitmapButton_TopRight.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BitmapButton_TopRight, resources.GetString("BitmapButton_TopRight.ToolTip6"));
            this.BitmapButton_TopRight.TransparentColor = System.Drawing.Color.Empty;
            this.BitmapButton_TopRight.UseVisualStyleBackColor = true;
            this.BitmapButton_TopRight.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            // 
            // BitmapButton_BottomLeft
            // 
            this.BitmapButton_BottomLeft.AccessibleDescription = null;
            this.BitmapButton_BottomLeft.AccessibleName = null;
            resources.ApplyResources(this.BitmapButton_BottomLeft, "BitmapButton_BottomLeft");
            this.BitmapButton_BottomLeft.BackColor = System.Drawing.Color.Transparent;
            this.BitmapButton_BottomLeft.BackgroundImage = null;
            this.BitmapButton_BottomLeft.FlatAppearance.BorderSize = 0;
            this.BitmapButton_BottomLeft.Font = null;
            this.BitmapButton_BottomLeft.ForeColor = System.Drawing.Color.Transparent;
            this.BitmapButton_BottomLeft.Image = null;
            this.BitmapButton_BottomLeft.ImageClicked = null;
            this.BitmapButton_BottomLeft.ImageDisabled = null;
            this.BitmapButton_BottomLeft.ImageFocused = null;
            this.BitmapButton_BottomLeft.ImageMask = null;
            this.BitmapButton_BottomLeft.ImageMouseOver = null;
            this.BitmapButton_BottomLeft.ImageNormal = EOSUtility.TestShootResource.TS_PANEL_BOTTOM_LEFT;
            this.BitmapButton_BottomLeft.Name = "BitmapButton_BottomLeft";
            this.BitmapButton_BottomLeft.TabStop = false;
            this.BitmapButton_BottomLeft.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BitmapButton_BottomLeft, resources.GetString("BitmapButton_BottomLeft.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BitmapButton_BottomLeft, resources.GetString("BitmapButton_BottomLeft.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BitmapButton_BottomLeft, resources.GetString("BitmapButton_BottomLeft.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BitmapButton_BottomLeft, resources.GetString("BitmapButton_BottomLeft.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BitmapButton_BottomLeft, resources.GetString("BitmapButton_BottomLeft.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BitmapButton_BottomLeft, resources.GetString("BitmapButton_BottomLeft.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BitmapButton_BottomLeft, resources.GetString("BitmapButton_BottomLeft.ToolTip6"));
            this.BitmapButton_BottomLeft.TransparentColor = System.Drawing.Color.Empty;
            this.BitmapButton_BottomLeft.UseVisualStyleBackColor = true;
            this.BitmapButton_BottomLeft.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            // 
            // BitmapButton_TopLeft
            // 
            this.BitmapButton_TopLeft.AccessibleDescription = null;
            this.BitmapButton_TopLeft.AccessibleName = null;
            resources.ApplyResources(this.BitmapButton_TopLeft, "BitmapButton_TopLeft");
            this.BitmapButton_TopLeft.BackColor = System.Drawing.Color.Transparent;
            this.BitmapButton_TopLeft.BackgroundImage = null;
            this.BitmapButton_TopLeft.FlatAppearance.BorderSize = 0;
            this.BitmapButton_TopLeft.Font = null;
            this.BitmapButton_TopLeft.ForeColor = System.Drawing.Color.Transparent;
            this.BitmapButton_TopLeft.Image = null;
            this.BitmapButton_TopLeft.ImageClicked = null;
            this.BitmapButton_TopLeft.ImageDisabled = null;
            this.BitmapButton_TopLeft.ImageFocused = null;
            this.BitmapButton_TopLeft.ImageMask = null;
            this.BitmapButton_TopLeft.ImageMouseOver = null;
            this.BitmapButton_TopLeft.ImageNormal = EOSUtility.TestShootResource.TS_PANEL_TOP_LEFT;
            this.BitmapButton_TopLeft.Name = "BitmapButton_TopLeft";
            this.BitmapButton_TopLeft.TabStop = false;
            this.BitmapButton_TopLeft.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BitmapButton_TopLeft, resources.GetString("BitmapButton_TopLeft.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BitmapButton_TopLeft, resources.GetString("BitmapButton_TopLeft.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BitmapButton_TopLeft, resources.GetString("BitmapButton_TopLeft.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BitmapButton_TopLeft, resources.GetString("BitmapButton_TopLeft.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BitmapButton_TopLeft, resources.GetString("BitmapButton_TopLeft.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BitmapButton_TopLeft, resources.GetString("BitmapButton_TopLeft.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BitmapButton_TopLeft, resources.GetString("BitmapButton_TopLeft.ToolTip6"));
            this.BitmapButton_TopLeft.TransparentColor = System.Drawing.Color.Empty;
            this.BitmapButton_TopLeft.UseVisualStyleBackColor = true;
            this.BitmapButton_TopLeft.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            // 
            // BmpJUMPCPButton
            // 
            this.BmpJUMPCPButton.AccessibleDescription = null;
            this.BmpJUMPCPButton.AccessibleName = null;
            resources.ApplyResources(this.BmpJUMPCPButton, "BmpJUMPCPButton");
            this.BmpJUMPCPButton.BackColor = System.Drawing.Color.Transparent;
            this.BmpJUMPCPButton.BackgroundImage = null;
            this.BmpJUMPCPButton.FlatAppearance.BorderSize = 0;
            this.BmpJUMPCPButton.Font = null;
            this.BmpJUMPCPButton.ForeColor = System.Drawing.Color.Transparent;
            this.BmpJUMPCPButton.Image = null;
            this.BmpJUMPCPButton.ImageClicked = global::EOSUtility.Properties.Resources.EU_JUMP_CP_C;
            this.BmpJUMPCPButton.ImageDisabled = global::EOSUtility.Properties.Resources.EU_JUMP_CP_D;
            this.BmpJUMPCPButton.ImageFocused = global::EOSUtility.Properties.Resources.EU_JUMP_CP_R;
            this.BmpJUMPCPButton.ImageMask = null;
            this.BmpJUMPCPButton.ImageMouseOver = global::EOSUtility.Properties.Resources.EU_JUMP_CP_R;
            this.BmpJUMPCPButton.ImageNormal = global::EOSUtility.Properties.Resources.EU_JUMP_CP_N;
            this.BmpJUMPCPButton.MaximumSize = new System.Drawing.Size(46, 21);
            this.BmpJUMPCPButton.MinimumSize = new System.Drawing.Size(46, 21);
            this.BmpJUMPCPButton.Name = "BmpJUMPCPButton";
            this.BmpJUMPCPButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BmpJUMPCPButton, resources.GetString("BmpJUMPCPButton.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BmpJUMPCPButton, resources.GetString("BmpJUMPCPButton.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BmpJUMPCPButton, resources.GetString("BmpJUMPCPButton.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BmpJUMPCPButton, resources.GetString("BmpJUMPCPButton.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BmpJUMPCPButton, resources.GetString("BmpJUMPCPButton.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BmpJUMPCPButton, resources.GetString("BmpJUMPCPButton.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BmpJUMPCPButton, resources.GetString("BmpJUMPCPButton.ToolTip6"));
            this.BmpJUMPCPButton.TransparentColor = System.Drawing.Color.Empty;
            this.BmpJUMPCPButton.UseVisualStyleBackColor = true;
            this.BmpJUMPCPButton.Click += new EventHandler(BmpJumpCPButton_Click);
            // 
            // BmpExpandButton
            // 
            this.BmpExpandButton.AccessibleDescription = null;
            this.BmpExpandButton.AccessibleName = null;
            resources.ApplyResources(this.BmpExpandButton, "BmpExpandButton");
            this.BmpExpandButton.BackColor = System.Drawing.Color.Transparent;
            this.BmpExpandButton.BackgroundImage = null;
            this.BmpExpandButton.FlatAppearance.BorderSize = 0;
            this.BmpExpandButton.Font = null;
            this.BmpExpandButton.ForeColor = System.Drawing.Color.Transparent;
            this.BmpExpandButton.Image = null;
            this.BmpExpandButton.ImageClicked = EOSUtility.TestShootResource.TS_ZOOM_IN_C;
            this.BmpExpandButton.ImageDisabled = EOSUtility.TestShootResource.TS_ZOOM_IN_D;
            this.BmpExpandButton.ImageFocused = EOSUtility.TestShootResource.TS_ZOOM_IN_R;
            this.BmpExpandButton.ImageMask = null;
            this.BmpExpandButton.ImageMouseOver = EOSUtility.TestShootResource.TS_ZOOM_IN_R;
            this.BmpExpandButton.ImageNormal = EOSUtility.TestShootResource.TS_ZOOM_IN_N;
            this.BmpExpandButton.MaximumSize = new System.Drawing.Size(36, 23);
            this.BmpExpandButton.MinimumSize = new System.Drawing.Size(36, 23);
            this.BmpExpandButton.Name = "BmpExpandButton";
            this.BmpExpandButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BmpExpandButton, resources.GetString("BmpExpandButton.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BmpExpandButton, resources.GetString("BmpExpandButton.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BmpExpandButton, resources.GetString("BmpExpandButton.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BmpExpandButton, resources.GetString("BmpExpandButton.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BmpExpandButton, resources.GetString("BmpExpandButton.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BmpExpandButton, resources.GetString("BmpExpandButton.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BmpExpandButton, resources.GetString("BmpExpandButton.ToolTip6"));
            this.BmpExpandButton.TransparentColor = System.Drawing.Color.Empty;
            this.BmpExpandButton.UseVisualStyleBackColor = true;
            this.BmpExpandButton.Click += new EventHandler(BmpExpandButton_Click);
            // 
            // BmpFitDispButton
            // 
            this.BmpFitDispButton.AccessibleDescription = null;
            this.BmpFitDispButton.AccessibleName = null;
            resources.ApplyResources(this.BmpFitDispButton, "BmpFitDispButton");
            this.BmpFitDispButton.BackColor = System.Drawing.Color.Transparent;
            this.BmpFitDispButton.BackgroundImage = null;
            this.BmpFitDispButton.FlatAppearance.BorderSize = 0;
            this.BmpFitDispButton.Font = null;
            this.BmpFitDispButton.ForeColor = System.Drawing.Color.Transparent;
            this.BmpFitDispButton.Image = null;
            this.BmpFitDispButton.ImageClicked = EOSUtility.TestShootResource.TS_ZOOM_FIT_C;
            this.BmpFitDispButton.ImageDisabled = EOSUtility.TestShootResource.TS_ZOOM_FIT_D;
            this.BmpFitDispButton.ImageFocused = EOSUtility.TestShootResource.TS_ZOOM_FIT_R;
            this.BmpFitDispButton.ImageMask = null;
            this.BmpFitDispButton.ImageMouseOver = EOSUtility.TestShootResource.TS_ZOOM_FIT_R;
            this.BmpFitDispButton.ImageNormal = EOSUtility.TestShootResource.TS_ZOOM_FIT_N;
            this.BmpFitDispButton.MaximumSize = new System.Drawing.Size(36, 23);
            this.BmpFitDispButton.Name = "BmpFitDispButton";
            this.BmpFitDispButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BmpFitDispButton, resources.GetString("BmpFitDispButton.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BmpFitDispButton, resources.GetString("BmpFitDispButton.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BmpFitDispButton, resources.GetString("BmpFitDispButton.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BmpFitDispButton, resources.GetString("BmpFitDispButton.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BmpFitDispButton, resources.GetString("BmpFitDispButton.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BmpFitDispButton, resources.GetString("BmpFitDispButton.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BmpFitDispButton, resources.GetString("BmpFitDispButton.ToolTip6"));
            this.BmpFitDispButton.TransparentColor = System.Drawing.Color.Empty;
            this.BmpFitDispButton.UseVisualStyleBackColor = true;
            this.BmpFitDispButton.Click += new EventHandler(BmpFitButton_Click);
            // 
            // BmpCloseButton
            // 
            this.BmpCloseButton.AccessibleDescription = null;
            this.BmpCloseButton.AccessibleName = null;
            resources.ApplyResources(this.BmpCloseButton, "BmpCloseButton");
            this.BmpCloseButton.BackColor = System.Drawing.Color.Transparent;
            this.BmpCloseButton.BackgroundImage = null;
            this.BmpCloseButton.FlatAppearance.BorderSize = 0;
            this.BmpCloseButton.Font = null;
            this.BmpCloseButton.ForeColor = System.Drawing.Color.Black;
            this.BmpCloseButton.Image = null;
            this.BmpCloseButton.ImageClicked = global::EOSUtility.Properties.Resources.EU_BTN_C;
            this.BmpCloseButton.ImageDisabled = global::EOSUtility.Properties.Resources.EU_BTN_D;
            this.BmpCloseButton.ImageFocused = global::EOSUtility.Properties.Resources.EU_BTN_R;
            this.BmpCloseButton.ImageMask = null;
            this.BmpCloseButton.ImageMouseOver = global::EOSUtility.Properties.Resources.EU_BTN_R;
            this.BmpCloseButton.ImageNormal = global::EOSUtility.Properties.Resources.EU_BTN_N;
            this.BmpCloseButton.Name = "BmpCloseButton";
            this.BmpCloseButton.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.toolTipRotAntiClkButton.SetToolTip(this.BmpCloseButton, resources.GetString("BmpCloseButton.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BmpCloseButton, resources.GetString("BmpCloseButton.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BmpCloseButton, resources.GetString("BmpCloseButton.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BmpCloseButton, resources.GetString("BmpCloseButton.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BmpCloseButton, resources.GetString("BmpCloseButton.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BmpCloseButton, resources.GetString("BmpCloseButton.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BmpCloseButton, resources.GetString("BmpCloseButton.ToolTip6"));
            this.BmpCloseButton.TransparentColor = System.Drawing.Color.Empty;
            this.BmpCloseButton.UseVisualStyleBackColor = true;
            this.BmpCloseButton.Click += new EventHandler(BmpCloseButton_Click);
            // 
            // TakeTestPictureButton
            // 
            this.TakeTestPictureButton.AccessibleDescription = null;
            this.TakeTestPictureButton.AccessibleName = null;
            resources.ApplyResources(this.TakeTestPictureButton, "TakeTestPictureButton");
            this.TakeTestPictureButton.BackColor = System.Drawing.Color.Transparent;
            this.TakeTestPictureButton.BackgroundImage = null;
            this.TakeTestPictureButton.Font = null;
            this.TakeTestPictureButton.ForeColor = System.Drawing.Color.Transparent;
            this.TakeTestPictureButton.ImageClicked = EOSUtility.TestShootResource.TS_TEST_RELEASE_C;
            this.TakeTestPictureButton.ImageDisabled = EOSUtility.TestShootResource.TS_TEST_RELEASE_D;
            this.TakeTestPictureButton.ImageFocused = EOSUtility.TestShootResource.TS_TEST_RELEASE_R;
            this.TakeTestPictureButton.ImageLocation = null;
            this.TakeTestPictureButton.ImageMask = null;
            this.TakeTestPictureButton.ImageMouseOver = EOSUtility.TestShootResource.TS_TEST_RELEASE_R;
            this.TakeTestPictureButton.ImageNormal = EOSUtility.TestShootResource.TS_TEST_RELEASE_N;
            this.TakeTestPictureButton.InitialImage = EOSUtility.TestShootResource.TS_TEST_RELEASE_N;
            this.TakeTestPictureButton.MaximumSize = new System.Drawing.Size(50, 48);
            this.TakeTestPictureButton.MinimumSize = new System.Drawing.Size(50, 48);
            this.TakeTestPictureButton.Name = "TakeTestPictureButton";
            this.TakeTestPictureButton.TabStop = false;
            this.toolTipRotClkButton.SetToolTip(this.TakeTestPictureButton, resources.GetString("TakeTestPictureButton.ToolTip"));
            this.toolTipRotAntiClkButton.SetToolTip(this.TakeTestPictureButton, resources.GetString("TakeTestPictureButton.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.TakeTestPictureButton, resources.GetString("TakeTestPictureButton.ToolTip2"));
            this.toolExpandButton.SetToolTip(this.TakeTestPictureButton, resources.GetString("TakeTestPictureButton.ToolTip3"));
            this.toolOrgDispButton.SetToolTip(this.TakeTestPictureButton, resources.GetString("TakeTestPictureButton.ToolTip4"));
            this.toolShrinkButton.SetToolTip(this.TakeTestPictureButton, resources.GetString("TakeTestPictureButton.ToolTip5"));
            this.toolTipJumpCPButton.SetToolTip(this.TakeTestPictureButton, resources.GetString("TakeTestPictureButton.ToolTip6"));
            this.TakeTestPictureButton.TransparentColor = System.Drawing.Color.Empty;
            this.TakeTestPictureButton.MouseDown += new MouseEventHandler(TakeTestShooting);
            this.TakeTestPictureButton.MouseUp += new MouseEventHandler(TakeTestPictureButton_MouseUp);
            // 
            // LabelTestMode1
            // 
            this.LabelTestMode1.AccessibleDescription = null;
            this.LabelTestMode1.AccessibleName = null;
            resources.ApplyResources(this.LabelTestMode1, "LabelTestMode1");
            this.LabelTestMode1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.LabelTestMode1.ForeColor = System.Drawing.SystemColors.Window;
            this.LabelTestMode1.Name = "LabelTestMode1";
            this.toolTipRotAntiClkButton.SetToolTip(this.LabelTestMode1, resources.GetString("LabelTestMode1.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.LabelTestMode1, resources.GetString("LabelTestMode1.ToolTip1"));
            this.toolExpandButton.SetToolTip(this.LabelTestMode1, resources.GetString("LabelTestMode1.ToolTip2"));
            this.toolShrinkButton.SetToolTip(this.LabelTestMode1, resources.GetString("LabelTestMode1.ToolTip3"));
            this.toolFitDispButton.SetToolTip(this.LabelTestMode1, resources.GetString("LabelTestMode1.ToolTip4"));
            this.toolTipRotClkButton.SetToolTip(this.LabelTestMode1, resources.GetString("LabelTestMode1.ToolTip5"));
            this.toolOrgDispButton.SetToolTip(this.LabelTestMode1, resources.GetString("LabelTestMode1.ToolTip6"));
            this.LabelTestMode1.UseCompatibleTextRendering = true;
            this.LabelTestMode1.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            // 
            // LabelTestMode2
            // 
            this.LabelTestMode2.AccessibleDescription = null;
            this.LabelTestMode2.AccessibleName = null;
            resources.ApplyResources(this.LabelTestMode2, "LabelTestMode2");
            this.LabelTestMode2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.LabelTestMode2.ForeColor = System.Drawing.SystemColors.Window;
            this.LabelTestMode2.Name = "LabelTestMode2";
            this.toolTipRotAntiClkButton.SetToolTip(this.LabelTestMode2, resources.GetString("LabelTestMode2.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.LabelTestMode2, resources.GetString("LabelTestMode2.ToolTip1"));
            this.toolExpandButton.SetToolTip(this.LabelTestMode2, resources.GetString("LabelTestMode2.ToolTip2"));
            this.toolShrinkButton.SetToolTip(this.LabelTestMode2, resources.GetString("LabelTestMode2.ToolTip3"));
            this.toolFitDispButton.SetToolTip(this.LabelTestMode2, resources.GetString("LabelTestMode2.ToolTip4"));
            this.toolTipRotClkButton.SetToolTip(this.LabelTestMode2, resources.GetString("LabelTestMode2.ToolTip5"));
            this.toolOrgDispButton.SetToolTip(this.LabelTestMode2, resources.GetString("LabelTestMode2.ToolTip6"));
            this.LabelTestMode2.UseCompatibleTextRendering = true;
            this.LabelTestMode2.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            // 
            // BitmapButton_SaveRawFile
            // 
            this.BitmapButton_SaveRawFile.AccessibleDescription = null;
            this.BitmapButton_SaveRawFile.AccessibleName = null;
            resources.ApplyResources(this.BitmapButton_SaveRawFile, "BitmapButton_SaveRawFile");
            this.BitmapButton_SaveRawFile.BackColor = System.Drawing.Color.Transparent;
            this.BitmapButton_SaveRawFile.BackgroundImage = null;
            this.BitmapButton_SaveRawFile.FlatAppearance.BorderSize = 0;
            this.BitmapButton_SaveRawFile.Font = null;
            this.BitmapButton_SaveRawFile.ForeColor = System.Drawing.Color.Transparent;
            this.BitmapButton_SaveRawFile.Image = null;
            this.BitmapButton_SaveRawFile.ImageClicked = EOSUtility.TestShootResource.TS_SAVE_C;
            this.BitmapButton_SaveRawFile.ImageDisabled = EOSUtility.TestShootResource.TS_SAVE_D;
            this.BitmapButton_SaveRawFile.ImageFocused = EOSUtility.TestShootResource.TS_SAVE_R;
            this.BitmapButton_SaveRawFile.ImageMask = null;
            this.BitmapButton_SaveRawFile.ImageMouseOver = EOSUtility.TestShootResource.TS_SAVE_R;
            this.BitmapButton_SaveRawFile.ImageNormal = EOSUtility.TestShootResource.TS_SAVE_N;
            this.BitmapButton_SaveRawFile.MaximumSize = new System.Drawing.Size(50, 24);
            this.BitmapButton_SaveRawFile.MinimumSize = new System.Drawing.Size(50, 24);
            this.BitmapButton_SaveRawFile.Name = "BitmapButton_SaveRawFile";
            this.BitmapButton_SaveRawFile.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BitmapButton_SaveRawFile, resources.GetString("BitmapButton_SaveRawFile.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BitmapButton_SaveRawFile, resources.GetString("BitmapButton_SaveRawFile.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BitmapButton_SaveRawFile, resources.GetString("BitmapButton_SaveRawFile.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BitmapButton_SaveRawFile, resources.GetString("BitmapButton_SaveRawFile.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BitmapButton_SaveRawFile, resources.GetString("BitmapButton_SaveRawFile.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BitmapButton_SaveRawFile, resources.GetString("BitmapButton_SaveRawFile.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BitmapButton_SaveRawFile, resources.GetString("BitmapButton_SaveRawFile.ToolTip6"));
            this.BitmapButton_SaveRawFile.TransparentColor = System.Drawing.Color.Empty;
            this.BitmapButton_SaveRawFile.UseVisualStyleBackColor = true;
            this.BitmapButton_SaveRawFile.Click += new EventHandler(BitmapButton_SaveFiles_Click);
            // 
            // BitmapButton_OpenClickWBDialog
            // 
            this.BitmapButton_OpenClickWBDialog.AccessibleDescription = null;
            this.BitmapButton_OpenClickWBDialog.AccessibleName = null;
            resources.ApplyResources(this.BitmapButton_OpenClickWBDialog, "BitmapButton_OpenClickWBDialog");
            this.BitmapButton_OpenClickWBDialog.BackColor = System.Drawing.Color.Transparent;
            this.BitmapButton_OpenClickWBDialog.BackgroundImage = null;
            this.BitmapButton_OpenClickWBDialog.FlatAppearance.BorderSize = 0;
            this.BitmapButton_OpenClickWBDialog.Font = null;
            this.BitmapButton_OpenClickWBDialog.ForeColor = System.Drawing.Color.Transparent;
            this.BitmapButton_OpenClickWBDialog.Image = null;
            this.BitmapButton_OpenClickWBDialog.ImageClicked = EOSUtility.TestShootResource.TS_SUB_CLICKWB_C;
            this.BitmapButton_OpenClickWBDialog.ImageDisabled = EOSUtility.TestShootResource.TS_SUB_CLICKWB_D;
            this.BitmapButton_OpenClickWBDialog.ImageFocused = EOSUtility.TestShootResource.TS_SUB_CLICKWB_R;
            this.BitmapButton_OpenClickWBDialog.ImageMask = null;
            this.BitmapButton_OpenClickWBDialog.ImageMouseOver = EOSUtility.TestShootResource.TS_SUB_CLICKWB_R;
            this.BitmapButton_OpenClickWBDialog.ImageNormal = EOSUtility.TestShootResource.TS_SUB_CLICKWB_N;
            this.BitmapButton_OpenClickWBDialog.MaximumSize = new System.Drawing.Size(50, 24);
            this.BitmapButton_OpenClickWBDialog.MinimumSize = new System.Drawing.Size(50, 24);
            this.BitmapButton_OpenClickWBDialog.Name = "BitmapButton_OpenClickWBDialog";
            this.BitmapButton_OpenClickWBDialog.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toolTipRotAntiClkButton.SetToolTip(this.BitmapButton_OpenClickWBDialog, resources.GetString("BitmapButton_OpenClickWBDialog.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.BitmapButton_OpenClickWBDialog, resources.GetString("BitmapButton_OpenClickWBDialog.ToolTip1"));
            this.toolFitDispButton.SetToolTip(this.BitmapButton_OpenClickWBDialog, resources.GetString("BitmapButton_OpenClickWBDialog.ToolTip2"));
            this.toolTipRotClkButton.SetToolTip(this.BitmapButton_OpenClickWBDialog, resources.GetString("BitmapButton_OpenClickWBDialog.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.BitmapButton_OpenClickWBDialog, resources.GetString("BitmapButton_OpenClickWBDialog.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this.BitmapButton_OpenClickWBDialog, resources.GetString("BitmapButton_OpenClickWBDialog.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this.BitmapButton_OpenClickWBDialog, resources.GetString("BitmapButton_OpenClickWBDialog.ToolTip6"));
            this.BitmapButton_OpenClickWBDialog.TransparentColor = System.Drawing.Color.Empty;
            this.BitmapButton_OpenClickWBDialog.UseVisualStyleBackColor = true;
            this.BitmapButton_OpenClickWBDialog.Click += new EventHandler(BitmapButton_OpenClickWBDialog_Click);
            // 
            // MainPanel1
            // 
            this.MainPanel1.AccessibleDescription = null;
            this.MainPanel1.AccessibleName = null;
            resources.ApplyResources(this.MainPanel1, "MainPanel1");
            this.MainPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.MainPanel1.BackgroundImage = null;
            this.MainPanel1.Controls.Add(this.MainPanel2);
            this.MainPanel1.Font = null;
            this.MainPanel1.Name = "MainPanel1";
            this.MainPanel1.SelectedIndex = -1;
            this.MainPanel1.TabStop = false;
            this.toolFitDispButton.SetToolTip(this.MainPanel1, resources.GetString("MainPanel1.ToolTip"));
            this.toolTipRotAntiClkButton.SetToolTip(this.MainPanel1, resources.GetString("MainPanel1.ToolTip1"));
            this.toolShrinkButton.SetToolTip(this.MainPanel1, resources.GetString("MainPanel1.ToolTip2"));
            this.toolTipJumpCPButton.SetToolTip(this.MainPanel1, resources.GetString("MainPanel1.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.MainPanel1, resources.GetString("MainPanel1.ToolTip4"));
            this.toolTipRotClkButton.SetToolTip(this.MainPanel1, resources.GetString("MainPanel1.ToolTip5"));
            this.toolOrgDispButton.SetToolTip(this.MainPanel1, resources.GetString("MainPanel1.ToolTip6"));
            this.MainPanel1.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            this.MainPanel1.MouseDown += new MouseEventHandler(MainPanel1_MouseDown);
            // 
            // MainPanel2
            // 
            this.MainPanel2.AccessibleDescription = null;
            this.MainPanel2.AccessibleName = null;
            this.MainPanel2.AllowDrop = true;
            resources.ApplyResources(this.MainPanel2, "MainPanel2");
            this.MainPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.MainPanel2.BackgroundImage = null;
            this.MainPanel2.Font = null;
            this.MainPanel2.MinimumSize = new System.Drawing.Size(400, 300);
            this.MainPanel2.Name = "MainPanel2";
            this.MainPanel2.SelectedIndex = -1;
            this.MainPanel2.TabStop = false;
            this.toolFitDispButton.SetToolTip(this.MainPanel2, resources.GetString("MainPanel2.ToolTip"));
            this.toolTipRotAntiClkButton.SetToolTip(this.MainPanel2, resources.GetString("MainPanel2.ToolTip1"));
            this.toolShrinkButton.SetToolTip(this.MainPanel2, resources.GetString("MainPanel2.ToolTip2"));
            this.toolTipJumpCPButton.SetToolTip(this.MainPanel2, resources.GetString("MainPanel2.ToolTip3"));
            this.toolExpandButton.SetToolTip(this.MainPanel2, resources.GetString("MainPanel2.ToolTip4"));
            this.toolTipRotClkButton.SetToolTip(this.MainPanel2, resources.GetString("MainPanel2.ToolTip5"));
            this.toolOrgDispButton.SetToolTip(this.MainPanel2, resources.GetString("MainPanel2.ToolTip6"));
            this.MainPanel2.MouseLeave += new EventHandler(MainPanel2_MouseLeave);
            this.MainPanel2.Paint += new PaintEventHandler(MainPanel2_Paint);
            this.MainPanel2.MouseMove += new MouseEventHandler(MainPanel2_MouseMove);
            this.MainPanel2.MouseDoubleClick += new MouseEventHandler(MainPanel2_MouseDoubleClick);
            this.MainPanel2.Scroll += new ScrollEventHandler(MainPanel2_Scroll);
            this.MainPanel2.MouseClick += new MouseEventHandler(MainPanel2_MouseClick);
            this.MainPanel2.MouseDown += new MouseEventHandler(MainPanel2_MouseDown);
            this.MainPanel2.Resize += new EventHandler(MainPanel2_DuringResize);
            this.MainPanel2.MouseUp += new MouseEventHandler(MainPanel2_MouseUp);
            // 
            // antiAliasLabel1
            // 
            this.antiAliasLabel1.AccessibleDescription = null;
            this.antiAliasLabel1.AccessibleName = null;
            resources.ApplyResources(this.antiAliasLabel1, "antiAliasLabel1");
            this.antiAliasLabel1.Font = null;
            this.antiAliasLabel1.ForeColor = System.Drawing.Color.Red;
            this.antiAliasLabel1.Name = "antiAliasLabel1";
            this.toolTipRotAntiClkButton.SetToolTip(this.antiAliasLabel1, resources.GetString("antiAliasLabel1.ToolTip"));
            this.toolTipJumpCPButton.SetToolTip(this.antiAliasLabel1, resources.GetString("antiAliasLabel1.ToolTip1"));
            this.toolExpandButton.SetToolTip(this.antiAliasLabel1, resources.GetString("antiAliasLabel1.ToolTip2"));
            this.toolShrinkButton.SetToolTip(this.antiAliasLabel1, resources.GetString("antiAliasLabel1.ToolTip3"));
            this.toolFitDispButton.SetToolTip(this.antiAliasLabel1, resources.GetString("antiAliasLabel1.ToolTip4"));
            this.toolTipRotClkButton.SetToolTip(this.antiAliasLabel1, resources.GetString("antiAliasLabel1.ToolTip5"));
            this.toolOrgDispButton.SetToolTip(this.antiAliasLabel1, resources.GetString("antiAliasLabel1.ToolTip6"));
            this.antiAliasLabel1.UseCompatibleTextRendering = true;
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.LabelRGB);
            this.Controls.Add(this.BmpOrgDispButton);
            this.Controls.Add(this.BmpShrinkButton);
            this.Controls.Add(this.BmpRotClkButton);
            this.Controls.Add(this.BmpRotAntiClkButton);
            this.Controls.Add(this.BitmapButton_BottomRight);
            this.Controls.Add(this.BitmapButton_TopRight);
            this.Controls.Add(this.BitmapButton_BottomLeft);
            this.Controls.Add(this.BitmapButton_TopLeft);
            this.Controls.Add(this.BmpJUMPCPButton);
            this.Controls.Add(this.PictureBox_Progress);
            this.Controls.Add(this.BmpExpandButton);
            this.Controls.Add(this.BmpFitDispButton);
            this.Controls.Add(this.BmpCloseButton);
            this.Controls.Add(this.panelFooterLine);
            this.Controls.Add(this.TakeTestPictureButton);
            this.Controls.Add(this.LabelTestMode1);
            this.Controls.Add(this.LabelTestMode2);
            this.Controls.Add(this.BitmapButton_SaveRawFile);
            this.Controls.Add(this.BitmapButton_OpenClickWBDialog);
            this.Controls.Add(this.LabelXYPosition);
            this.Controls.Add(this.MainPanel1);
            this.Controls.Add(this.panelToolBar);
            this.Controls.Add(this.antiAliasLabel1);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "TSMain";
            this.toolTipJumpCPButton.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolFitDispButton.SetToolTip(this, resources.GetString("$this.ToolTip1"));
            this.toolExpandButton.SetToolTip(this, resources.GetString("$this.ToolTip2"));
            this.toolTipRotAntiClkButton.SetToolTip(this, resources.GetString("$this.ToolTip3"));
            this.toolTipRotClkButton.SetToolTip(this, resources.GetString("$this.ToolTip4"));
            this.toolOrgDispButton.SetToolTip(this, resources.GetString("$this.ToolTip5"));
            this.toolShrinkButton.SetToolTip(this, resources.GetString("$this.ToolTip6"));
            this.Load += new EventHandler(TSMain_Load);
            this.MouseClick += new MouseEventHandler(TSMain_MouseClick);
            this.VisibleChanged += new EventHandler(TSMain_VisibleChanged);
            this.KeyUp += new KeyEventHandler(TSMain_KeyUp);
            this.FormClosing += new FormClosingEventHandler(TSMain_FormClosing);
            this.ResizeEnd += new EventHandler(TSMain_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Progress)).EndInit();
            this.panelToolBar.ResumeLayout(false);
            this.panelToolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TakeTestPictureButton)).EndInit();
            this.MainPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private CustomControl.AntiAliasLabel LabelTestMode1;
		private CustomControl.AntiAliasLabel LabelTestMode2;
		private CustomControl.Panels MainPanel2;
		private CustomControl.Panels MainPanel1;
		private CustomControl.BitmapButton BmpRotAntiClkButton;
		private CustomControl.BitmapButton BitmapButton_OpenClickWBDialog;
		private CustomControl.BitmapButton BitmapButton_SaveRawFile;
		private TakeTestPictureButton TakeTestPictureButton;
		private ToolTip toolTipJumpCPButton;
		private Panel panelFooterLine;
		private CustomControl.BitmapButton BmpCloseButton;
		private PictureBox PictureBox_Progress;
		private CustomControl.BitmapButton BmpJUMPCPButton;
		private CustomControl.BitmapButton BmpRotClkButton;
		private CustomControl.BitmapButton BmpExpandButton;
		private CustomControl.BitmapButton BmpFitDispButton;
		private CustomControl.BitmapButton BmpShrinkButton;
		private CustomControl.BitmapButton BmpOrgDispButton;
		private CustomControl.BitmapButton BitmapButton_TopLeft;
		private CustomControl.BitmapButton BitmapButton_TopRight;
		private CustomControl.BitmapButton BitmapButton_BottomLeft;
		private CustomControl.BitmapButton BitmapButton_BottomRight;
		private System.Windows.Forms.Label LabelRGB;
		private System.Windows.Forms.Label LabelXYPosition;
        private Label TPMagnificationLabel;
		private System.Windows.Forms.Panel panelToolBar;
		private Cursor Grab;
		private Cursor Picker;
		private Image progressImage;
		private String sPreJPGPath;
		private String sPreCR2Path;
		private bool fTryToOpenClickWBDialog;
		private bool fErrorInOpenClickWBDialog;
		private bool fBmpCloseButton;
		private bool fBmpRotAntiClkButton;
		private bool fIsShowMessage;
		private UMessage.AppError errID;
		private ToolTip toolTipRotAntiClkButton;
		private ToolTip toolTipRotClkButton;
        private ToolTip toolOrgDispButton;
        private ToolTip toolFitDispButton;
        private ToolTip toolShrinkButton;
        private ToolTip toolExpandButton;
        private CustomControl.AntiAliasLabel antiAliasLabel1;
	}
}
