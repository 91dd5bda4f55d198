namespace EOSUtility
{
    partial class ZoomView
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Panel panelBackRight;
        private System.Windows.Forms.Panel panelHandle;
        private System.Windows.Forms.Panel panelBackBottom;
        private CustomControl.BitmapButton btnCapture;
        private System.Windows.Forms.Panel panelFooterLine;
        private System.Windows.Forms.Panel panelBackToolBar;
        private CustomControl.BitmapButton btnRotateL;
        private CustomControl.BitmapButton btnRotateR;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Panel panelConerTL;
        private System.Windows.Forms.Panel panelConerBL;
        private System.Windows.Forms.Panel panelConerBR;
        private System.Windows.Forms.Panel panelConerTR;
        private CustomControl.BitmapButton btnUp;
        private CustomControl.BitmapButton btnLeft;
        private CustomControl.BitmapButton btnRight;
        private CustomControl.BitmapButton btnDown;
        private System.Windows.Forms.Panel panelBackSet;
        private System.Windows.Forms.Panel panel13;
        private CustomControl.AntiAliasLabel antiAliasLabel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutBottom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CustomControl.BitmapButton bitmapButton1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutRight;
        private System.Windows.Forms.Panel panel3;
        private CustomControl.AntiAliasLabel antiAliasLabel3;
        private CustomControl.BitmapButton btnClose;
        private CustomControl.FocusGroupPanel panel10;
        private CustomControl.BitmapToggleButton btnPreviewOFF;
        private CustomControl.BitmapToggleButton btnPreviewON;
        private CustomControl.FocusGroupPanel focusGroupPanel1;
        private CustomControl.BitmapToggleButton btnFocusAssistOFF;
        private CustomControl.BitmapToggleButton btnFocusAssistON;
        private System.Windows.Forms.PictureBox pictHandleBar;
        private CustomControl.BitmapButton bitmapButton3;
        private System.Windows.Forms.ToolTip toolTipCapture;
        private System.Windows.Forms.ToolTip toolTipRotateL;
        private System.Windows.Forms.ToolTip toolTipRotateR;
        private System.Windows.Forms.ToolTip toolTipFitView;
        private CustomControl.AntiAliasCheckBox checkBoxMaintainZoom;
        private CustomControl.AntiAliasCheckBox checkBoxDouble;
        private LvWbPanel lvWbPanel1;
        private LvFocusPanel lvFocusPanel1;
        private LvViewModeDisp lvViewModeDisp1;
        private LvAfFrameButton lvAfFrameButton1;
        private System.Windows.Forms.ToolTip toolTiplvAfFrame;
        private CustomControl.AntiAliasLabel antiAliasLabel1;
        private System.Windows.Forms.Timer timer1;
        private LvTempWarning lvTempWarning1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースは破棄する場合は true を、破棄しない場合は false を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoomView));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvTempWarning1 = new EOSUtility.LvTempWarning();
            this.tableLayoutLeft = new System.Windows.Forms.TableLayoutPanel();
            this.btnLeft = new CustomControl.BitmapButton();
            this.tableLayoutRight = new System.Windows.Forms.TableLayoutPanel();
            this.btnRight = new CustomControl.BitmapButton();
            this.tableLayoutBottom = new System.Windows.Forms.TableLayoutPanel();
            this.btnDown = new CustomControl.BitmapButton();
            this.tableLayoutTop = new System.Windows.Forms.TableLayoutPanel();
            this.btnUp = new CustomControl.BitmapButton();
            this.panelConerTR = new System.Windows.Forms.Panel();
            this.panelConerBR = new System.Windows.Forms.Panel();
            this.panelConerBL = new System.Windows.Forms.Panel();
            this.panelConerTL = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelBackBottom = new System.Windows.Forms.Panel();
            this.antiAliasLabel1 = new CustomControl.AntiAliasLabel();
            this.btnClose = new CustomControl.BitmapButton();
            this.btnCapture = new CustomControl.BitmapButton();
            this.toolTipCapture = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipRotateL = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipRotateR = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipFitView = new System.Windows.Forms.ToolTip(this.components);
            this.panelBackToolBar = new System.Windows.Forms.Panel();
            this.lvAfFrameButton1 = new EOSUtility.LvAfFrameButton();
            this.bitmapButton3 = new CustomControl.BitmapButton();
            this.btnRotateL = new CustomControl.BitmapButton();
            this.btnRotateR = new CustomControl.BitmapButton();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.panelFooterLine = new System.Windows.Forms.Panel();
            this.panelBackRight = new System.Windows.Forms.Panel();
            this.lvViewModeDisp1 = new EOSUtility.LvViewModeDisp();
            this.pictHandleBar = new System.Windows.Forms.PictureBox();
            this.panelBackSet = new System.Windows.Forms.Panel();
            this.lvFocusPanel1 = new EOSUtility.LvFocusPanel();
            this.lvWbPanel1 = new EOSUtility.LvWbPanel();
            this.checkBoxDouble = new CustomControl.AntiAliasCheckBox();
            this.checkBoxMaintainZoom = new CustomControl.AntiAliasCheckBox();
            this.focusGroupPanel1 = new CustomControl.FocusGroupPanel(this.components);
            this.btnFocusAssistOFF = new CustomControl.BitmapToggleButton();
            this.btnFocusAssistON = new CustomControl.BitmapToggleButton();
            this.panel10 = new CustomControl.FocusGroupPanel(this.components);
            this.btnPreviewOFF = new CustomControl.BitmapToggleButton();
            this.btnPreviewON = new CustomControl.BitmapToggleButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.antiAliasLabel3 = new CustomControl.AntiAliasLabel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.antiAliasLabel5 = new CustomControl.AntiAliasLabel();
            this.panelHandle = new System.Windows.Forms.Panel();
            this.toolTiplvAfFrame = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bitmapButton1 = new CustomControl.BitmapButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvTempWarning1)).BeginInit();
            this.tableLayoutLeft.SuspendLayout();
            this.tableLayoutRight.SuspendLayout();
            this.tableLayoutBottom.SuspendLayout();
            this.tableLayoutTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panelBackBottom.SuspendLayout();
            this.panelBackToolBar.SuspendLayout();
            this.panelBackRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictHandleBar)).BeginInit();
            this.panelBackSet.SuspendLayout();
            this.focusGroupPanel1.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel13.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.panel1.Controls.Add(this.lvTempWarning1);
            this.panel1.Controls.Add(this.tableLayoutLeft);
            this.panel1.Controls.Add(this.tableLayoutRight);
            this.panel1.Controls.Add(this.tableLayoutBottom);
            this.panel1.Controls.Add(this.tableLayoutTop);
            this.panel1.Controls.Add(this.panelConerTR);
            this.panel1.Controls.Add(this.panelConerBR);
            this.panel1.Controls.Add(this.panelConerBL);
            this.panel1.Controls.Add(this.panelConerTL);
            this.panel1.Controls.Add(this.pictureBox);
            this.panel1.Name = "panel1";
            this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // lvTempWarning1
            // 
            resources.ApplyResources(this.lvTempWarning1, "lvTempWarning1");
            this.lvTempWarning1.Image = global::EOSUtility.LiveViewResource.EU_LV_TEMPERATURE;
            this.lvTempWarning1.Name = "lvTempWarning1";
            this.lvTempWarning1.TabStop = false;
            // 
            // tableLayoutLeft
            // 
            resources.ApplyResources(this.tableLayoutLeft, "tableLayoutLeft");
            this.tableLayoutLeft.Controls.Add(this.btnLeft, 0, 1);
            this.tableLayoutLeft.Name = "tableLayoutLeft";
            this.tableLayoutLeft.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // btnLeft
            // 
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.FlatAppearance.BorderSize = 0;
            this.btnLeft.ForeColor = System.Drawing.Color.Transparent;
            this.btnLeft.Image = null;
            this.btnLeft.ImageClicked = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_LEFT_01_C;
            this.btnLeft.ImageDisabled = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_LEFT_01_B;
            this.btnLeft.ImageFocused = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_LEFT_01_R;
            this.btnLeft.ImageMask = null;
            this.btnLeft.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_LEFT_01_R;
            this.btnLeft.ImageNormal = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_LEFT_01_S;
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.TabStop = false;
            this.btnLeft.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnLeft.TransparentColor = System.Drawing.Color.Empty;
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // tableLayoutRight
            // 
            resources.ApplyResources(this.tableLayoutRight, "tableLayoutRight");
            this.tableLayoutRight.Controls.Add(this.btnRight, 0, 1);
            this.tableLayoutRight.Name = "tableLayoutRight";
            this.tableLayoutRight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // btnRight
            // 
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.FlatAppearance.BorderSize = 0;
            this.btnRight.ForeColor = System.Drawing.Color.Transparent;
            this.btnRight.Image = null;
            this.btnRight.ImageClicked = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_RIGHT_01_C;
            this.btnRight.ImageDisabled = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_RIGHT_01_B;
            this.btnRight.ImageFocused = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_RIGHT_01_R;
            this.btnRight.ImageMask = null;
            this.btnRight.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_RIGHT_01_R;
            this.btnRight.ImageNormal = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_RIGHT_01_S;
            this.btnRight.Name = "btnRight";
            this.btnRight.TabStop = false;
            this.btnRight.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnRight.TransparentColor = System.Drawing.Color.Empty;
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // tableLayoutBottom
            // 
            resources.ApplyResources(this.tableLayoutBottom, "tableLayoutBottom");
            this.tableLayoutBottom.Controls.Add(this.btnDown, 1, 0);
            this.tableLayoutBottom.Name = "tableLayoutBottom";
            this.tableLayoutBottom.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.ForeColor = System.Drawing.Color.Transparent;
            this.btnDown.Image = null;
            this.btnDown.ImageClicked = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_DOWN_01_C;
            this.btnDown.ImageDisabled = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_DOWN_01_B;
            this.btnDown.ImageFocused = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_DOWN_01_R;
            this.btnDown.ImageMask = null;
            this.btnDown.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_DOWN_01_R;
            this.btnDown.ImageNormal = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_DOWN_01_S;
            this.btnDown.Name = "btnDown";
            this.btnDown.TabStop = false;
            this.btnDown.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnDown.TransparentColor = System.Drawing.Color.Empty;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // tableLayoutTop
            // 
            resources.ApplyResources(this.tableLayoutTop, "tableLayoutTop");
            this.tableLayoutTop.Controls.Add(this.btnUp, 1, 0);
            this.tableLayoutTop.Name = "tableLayoutTop";
            this.tableLayoutTop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.ForeColor = System.Drawing.Color.Transparent;
            this.btnUp.Image = null;
            this.btnUp.ImageClicked = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_UP_01_C;
            this.btnUp.ImageDisabled = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_UP_01_B;
            this.btnUp.ImageFocused = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_UP_01_R;
            this.btnUp.ImageMask = null;
            this.btnUp.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_UP_01_R;
            this.btnUp.ImageNormal = global::EOSUtility.LiveViewResource.EU_SW_ZV_MOVENAVI_UP_01_S;
            this.btnUp.Name = "btnUp";
            this.btnUp.TabStop = false;
            this.btnUp.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnUp.TransparentColor = System.Drawing.Color.Empty;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // panelConerTR
            // 
            resources.ApplyResources(this.panelConerTR, "panelConerTR");
            this.panelConerTR.Name = "panelConerTR";
            this.panelConerTR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // panelConerBR
            // 
            resources.ApplyResources(this.panelConerBR, "panelConerBR");
            this.panelConerBR.Name = "panelConerBR";
            this.panelConerBR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // panelConerBL
            // 
            resources.ApplyResources(this.panelConerBL, "panelConerBL");
            this.panelConerBL.Name = "panelConerBL";
            this.panelConerBL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // panelConerTL
            // 
            resources.ApplyResources(this.panelConerTL, "panelConerTL");
            this.panelConerTL.Name = "panelConerTL";
            this.panelConerTL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseLeave += new System.EventHandler(this.pictureBoxZoom_MouseLeave);
            this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxZoom_MouseMove);
            this.pictureBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDoubleClick);
            this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxZoom_MouseDown);
            this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxZoom_MouseUp);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelBackBottom
            // 
            resources.ApplyResources(this.panelBackBottom, "panelBackBottom");
            this.panelBackBottom.Controls.Add(this.antiAliasLabel1);
            this.panelBackBottom.Controls.Add(this.btnClose);
            this.panelBackBottom.Controls.Add(this.btnCapture);
            this.panelBackBottom.Name = "panelBackBottom";
            this.panelBackBottom.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // antiAliasLabel1
            // 
            resources.ApplyResources(this.antiAliasLabel1, "antiAliasLabel1");
            this.antiAliasLabel1.ForeColor = System.Drawing.Color.Red;
            this.antiAliasLabel1.Name = "antiAliasLabel1";
            this.antiAliasLabel1.UseCompatibleTextRendering = true;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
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
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCapture
            // 
            this.btnCapture.BackColor = System.Drawing.Color.Transparent;
            this.btnCapture.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnCapture, "btnCapture");
            this.btnCapture.ForeColor = System.Drawing.Color.Transparent;
            this.btnCapture.Image = null;
            this.btnCapture.ImageClicked = global::EOSUtility.Properties.Resources.EU_JUMP_CP_C;
            this.btnCapture.ImageDisabled = global::EOSUtility.Properties.Resources.EU_JUMP_CP_D;
            this.btnCapture.ImageFocused = global::EOSUtility.Properties.Resources.EU_JUMP_CP_C;
            this.btnCapture.ImageMask = null;
            this.btnCapture.ImageMouseOver = global::EOSUtility.Properties.Resources.EU_JUMP_CP_R;
            this.btnCapture.ImageNormal = global::EOSUtility.Properties.Resources.EU_JUMP_CP_N;
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnCapture.TransparentColor = System.Drawing.Color.Empty;
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // panelBackToolBar
            // 
            resources.ApplyResources(this.panelBackToolBar, "panelBackToolBar");
            this.panelBackToolBar.BackgroundImage = global::EOSUtility.LiveViewResource.EU_LV_BACK_TOOLBAR;
            this.panelBackToolBar.Controls.Add(this.lvAfFrameButton1);
            this.panelBackToolBar.Controls.Add(this.bitmapButton3);
            this.panelBackToolBar.Controls.Add(this.btnRotateL);
            this.panelBackToolBar.Controls.Add(this.btnRotateR);
            this.panelBackToolBar.Controls.Add(this.textBox2);
            this.panelBackToolBar.Name = "panelBackToolBar";
            this.panelBackToolBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // lvAfFrameButton1
            // 
            resources.ApplyResources(this.lvAfFrameButton1, "lvAfFrameButton1");
            this.lvAfFrameButton1.BackColor = System.Drawing.Color.Transparent;
            this.lvAfFrameButton1.Name = "lvAfFrameButton1";
            this.lvAfFrameButton1.ZoomView = false;
            // 
            // bitmapButton3
            // 
            resources.ApplyResources(this.bitmapButton3, "bitmapButton3");
            this.bitmapButton3.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButton3.FlatAppearance.BorderSize = 0;
            this.bitmapButton3.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapButton3.Image = null;
            this.bitmapButton3.ImageClicked = global::EOSUtility.LiveViewResource.EU_ZOOM_FIT_C;
            this.bitmapButton3.ImageDisabled = global::EOSUtility.LiveViewResource.EU_ZOOM_FIT_D;
            this.bitmapButton3.ImageFocused = global::EOSUtility.LiveViewResource.EU_ZOOM_FIT_R;
            this.bitmapButton3.ImageMask = null;
            this.bitmapButton3.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_ZOOM_FIT_R;
            this.bitmapButton3.ImageNormal = global::EOSUtility.LiveViewResource.EU_ZOOM_FIT_N;
            this.bitmapButton3.Name = "bitmapButton3";
            this.bitmapButton3.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapButton3.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButton3.UseVisualStyleBackColor = true;
            this.bitmapButton3.Click += new System.EventHandler(this.btnLiveView_Click);
            // 
            // btnRotateL
            // 
            resources.ApplyResources(this.btnRotateL, "btnRotateL");
            this.btnRotateL.BackColor = System.Drawing.Color.Transparent;
            this.btnRotateL.FlatAppearance.BorderSize = 0;
            this.btnRotateL.ForeColor = System.Drawing.Color.Transparent;
            this.btnRotateL.Image = null;
            this.btnRotateL.ImageClicked = global::EOSUtility.LiveViewResource.EU_ROTATE_LEFT_C;
            this.btnRotateL.ImageDisabled = global::EOSUtility.LiveViewResource.EU_ROTATE_LEFT_D;
            this.btnRotateL.ImageFocused = global::EOSUtility.LiveViewResource.EU_ROTATE_LEFT_R;
            this.btnRotateL.ImageMask = null;
            this.btnRotateL.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_ROTATE_LEFT_R;
            this.btnRotateL.ImageNormal = global::EOSUtility.LiveViewResource.EU_ROTATE_LEFT_N;
            this.btnRotateL.Name = "btnRotateL";
            this.btnRotateL.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnRotateL.TransparentColor = System.Drawing.Color.Empty;
            this.btnRotateL.UseVisualStyleBackColor = true;
            this.btnRotateL.Click += new System.EventHandler(this.btnRotateL_Click);
            // 
            // btnRotateR
            // 
            resources.ApplyResources(this.btnRotateR, "btnRotateR");
            this.btnRotateR.BackColor = System.Drawing.Color.Transparent;
            this.btnRotateR.FlatAppearance.BorderSize = 0;
            this.btnRotateR.ForeColor = System.Drawing.Color.Transparent;
            this.btnRotateR.Image = null;
            this.btnRotateR.ImageClicked = global::EOSUtility.LiveViewResource.EU_ROTATE_RIGHT_C;
            this.btnRotateR.ImageDisabled = global::EOSUtility.LiveViewResource.EU_ROTATE_RIGHT_D;
            this.btnRotateR.ImageFocused = global::EOSUtility.LiveViewResource.EU_ROTATE_RIGHT_R;
            this.btnRotateR.ImageMask = null;
            this.btnRotateR.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_ROTATE_RIGHT_R;
            this.btnRotateR.ImageNormal = global::EOSUtility.LiveViewResource.EU_ROTATE_RIGHT_N;
            this.btnRotateR.Name = "btnRotateR";
            this.btnRotateR.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnRotateR.TransparentColor = System.Drawing.Color.Empty;
            this.btnRotateR.UseVisualStyleBackColor = true;
            this.btnRotateR.Click += new System.EventHandler(this.btnRotateR_Click);
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // panelFooterLine
            // 
            resources.ApplyResources(this.panelFooterLine, "panelFooterLine");
            this.panelFooterLine.BackgroundImage = global::EOSUtility.LiveViewResource.EU_FOOTERLINE;
            this.panelFooterLine.Name = "panelFooterLine";
            this.panelFooterLine.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // panelBackRight
            // 
            resources.ApplyResources(this.panelBackRight, "panelBackRight");
            this.panelBackRight.BackgroundImage = global::EOSUtility.LiveViewResource.EU_LV_BACK_RIGHT;
            this.panelBackRight.Controls.Add(this.lvViewModeDisp1);
            this.panelBackRight.Controls.Add(this.pictHandleBar);
            this.panelBackRight.Controls.Add(this.panelBackSet);
            this.panelBackRight.Controls.Add(this.panelHandle);
            this.panelBackRight.Name = "panelBackRight";
            this.panelBackRight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // lvViewModeDisp1
            // 
            resources.ApplyResources(this.lvViewModeDisp1, "lvViewModeDisp1");
            this.lvViewModeDisp1.BackgroundImage = global::EOSUtility.LiveViewResource.EXP_SIM_W;
            this.lvViewModeDisp1.Name = "lvViewModeDisp1";
            this.lvViewModeDisp1.TabStop = false;
            // 
            // pictHandleBar
            // 
            this.pictHandleBar.BackgroundImage = global::EOSUtility.LiveViewResource.EU_LV_HANDLE_BAR_R;
            resources.ApplyResources(this.pictHandleBar, "pictHandleBar");
            this.pictHandleBar.Name = "pictHandleBar";
            this.pictHandleBar.TabStop = false;
            this.pictHandleBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // panelBackSet
            // 
            this.panelBackSet.Controls.Add(this.lvFocusPanel1);
            this.panelBackSet.Controls.Add(this.lvWbPanel1);
            this.panelBackSet.Controls.Add(this.checkBoxDouble);
            this.panelBackSet.Controls.Add(this.checkBoxMaintainZoom);
            this.panelBackSet.Controls.Add(this.focusGroupPanel1);
            this.panelBackSet.Controls.Add(this.panel10);
            this.panelBackSet.Controls.Add(this.panel3);
            this.panelBackSet.Controls.Add(this.panel13);
            resources.ApplyResources(this.panelBackSet, "panelBackSet");
            this.panelBackSet.Name = "panelBackSet";
            this.panelBackSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // lvFocusPanel1
            // 
            this.lvFocusPanel1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lvFocusPanel1, "lvFocusPanel1");
            this.lvFocusPanel1.ForeColor = System.Drawing.Color.Black;
            this.lvFocusPanel1.FpSelectComboVisible = true;
            this.lvFocusPanel1.Name = "lvFocusPanel1";
            // 
            // lvWbPanel1
            // 
            this.lvWbPanel1.BackColor = System.Drawing.Color.Black;
            this.lvWbPanel1.Checked = false;
            resources.ApplyResources(this.lvWbPanel1, "lvWbPanel1");
            this.lvWbPanel1.ForeColor = System.Drawing.Color.Black;
            this.lvWbPanel1.Name = "lvWbPanel1";
            // 
            // checkBoxDouble
            // 
            resources.ApplyResources(this.checkBoxDouble, "checkBoxDouble");
            this.checkBoxDouble.ForeColor = System.Drawing.Color.White;
            this.checkBoxDouble.Name = "checkBoxDouble";
            this.checkBoxDouble.UseCompatibleTextRendering = true;
            this.checkBoxDouble.UseVisualStyleBackColor = true;
            this.checkBoxDouble.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkBoxDouble_MouseDown);
            this.checkBoxDouble.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxDouble_KeyDown);
            // 
            // checkBoxMaintainZoom
            // 
            resources.ApplyResources(this.checkBoxMaintainZoom, "checkBoxMaintainZoom");
            this.checkBoxMaintainZoom.ForeColor = System.Drawing.Color.White;
            this.checkBoxMaintainZoom.Name = "checkBoxMaintainZoom";
            this.checkBoxMaintainZoom.UseCompatibleTextRendering = true;
            this.checkBoxMaintainZoom.UseVisualStyleBackColor = true;
            // 
            // focusGroupPanel1
            // 
            this.focusGroupPanel1.BackgroundImage = global::EOSUtility.LiveViewResource.EU_LV_SET_BAR_DGRAY_TOP;
            this.focusGroupPanel1.Controls.Add(this.btnFocusAssistOFF);
            this.focusGroupPanel1.Controls.Add(this.btnFocusAssistON);
            resources.ApplyResources(this.focusGroupPanel1, "focusGroupPanel1");
            this.focusGroupPanel1.Name = "focusGroupPanel1";
            this.focusGroupPanel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // btnFocusAssistOFF
            // 
            this.btnFocusAssistOFF.AutoToggle = false;
            this.btnFocusAssistOFF.BackColor = System.Drawing.Color.Transparent;
            this.btnFocusAssistOFF.Checked = false;
            this.btnFocusAssistOFF.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnFocusAssistOFF, "btnFocusAssistOFF");
            this.btnFocusAssistOFF.ForeColor = System.Drawing.Color.Black;
            this.btnFocusAssistOFF.Image = null;
            this.btnFocusAssistOFF.ImageClicked = null;
            this.btnFocusAssistOFF.ImageDisabled = global::EOSUtility.LiveViewResource.EU_LV_PC_MODE_D;
            this.btnFocusAssistOFF.ImageFocused = global::EOSUtility.LiveViewResource.EU_LV_PC_MODE_R;
            this.btnFocusAssistOFF.ImageFocusedChecked = global::EOSUtility.LiveViewResource.EU_LV_PC_MODE_C;
            this.btnFocusAssistOFF.ImageFocusedUnChecked = global::EOSUtility.LiveViewResource.EU_LV_PC_MODE_R;
            this.btnFocusAssistOFF.ImageMask = null;
            this.btnFocusAssistOFF.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_LV_PC_MODE_R;
            this.btnFocusAssistOFF.ImageMouseOverChecked = global::EOSUtility.LiveViewResource.EU_LV_PC_MODE_F;
            this.btnFocusAssistOFF.ImageMouseOverUnChecked = global::EOSUtility.LiveViewResource.EU_LV_PC_MODE_R;
            this.btnFocusAssistOFF.ImageNormal = global::EOSUtility.LiveViewResource.EU_LV_PC_MODE_N;
            this.btnFocusAssistOFF.ImageNormalChecked = global::EOSUtility.LiveViewResource.EU_LV_PC_MODE_F;
            this.btnFocusAssistOFF.ImageNormalUnChecked = global::EOSUtility.LiveViewResource.EU_LV_PC_MODE_N;
            this.btnFocusAssistOFF.Name = "btnFocusAssistOFF";
            this.btnFocusAssistOFF.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnFocusAssistOFF.TransparentColor = System.Drawing.Color.Empty;
            this.btnFocusAssistOFF.UseVisualStyleBackColor = true;
            this.btnFocusAssistOFF.Click += new System.EventHandler(this.btnFocusAssist_Click);
            // 
            // btnFocusAssistON
            // 
            this.btnFocusAssistON.AutoToggle = false;
            this.btnFocusAssistON.BackColor = System.Drawing.Color.Transparent;
            this.btnFocusAssistON.Checked = false;
            this.btnFocusAssistON.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnFocusAssistON, "btnFocusAssistON");
            this.btnFocusAssistON.ForeColor = System.Drawing.Color.Black;
            this.btnFocusAssistON.Image = null;
            this.btnFocusAssistON.ImageClicked = null;
            this.btnFocusAssistON.ImageDisabled = global::EOSUtility.LiveViewResource.EU_LV_CAMERA_MODE_D;
            this.btnFocusAssistON.ImageFocused = global::EOSUtility.LiveViewResource.EU_LV_CAMERA_MODE_R;
            this.btnFocusAssistON.ImageFocusedChecked = global::EOSUtility.LiveViewResource.EU_LV_CAMERA_MODE_C;
            this.btnFocusAssistON.ImageFocusedUnChecked = global::EOSUtility.LiveViewResource.EU_LV_CAMERA_MODE_R;
            this.btnFocusAssistON.ImageMask = null;
            this.btnFocusAssistON.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_LV_CAMERA_MODE_R;
            this.btnFocusAssistON.ImageMouseOverChecked = global::EOSUtility.LiveViewResource.EU_LV_CAMERA_MODE_F;
            this.btnFocusAssistON.ImageMouseOverUnChecked = global::EOSUtility.LiveViewResource.EU_LV_CAMERA_MODE_R;
            this.btnFocusAssistON.ImageNormal = global::EOSUtility.LiveViewResource.EU_LV_CAMERA_MODE_N;
            this.btnFocusAssistON.ImageNormalChecked = global::EOSUtility.LiveViewResource.EU_LV_CAMERA_MODE_F;
            this.btnFocusAssistON.ImageNormalUnChecked = global::EOSUtility.LiveViewResource.EU_LV_CAMERA_MODE_N;
            this.btnFocusAssistON.Name = "btnFocusAssistON";
            this.btnFocusAssistON.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnFocusAssistON.TransparentColor = System.Drawing.Color.Empty;
            this.btnFocusAssistON.UseVisualStyleBackColor = true;
            this.btnFocusAssistON.Click += new System.EventHandler(this.btnFocusAssist_Click);
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = global::EOSUtility.LiveViewResource.EU_LV_SET_BAR_LGRAY_TOP;
            this.panel10.Controls.Add(this.btnPreviewOFF);
            this.panel10.Controls.Add(this.btnPreviewON);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            this.panel10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // btnPreviewOFF
            // 
            this.btnPreviewOFF.AutoToggle = false;
            this.btnPreviewOFF.BackColor = System.Drawing.Color.Transparent;
            this.btnPreviewOFF.Checked = false;
            this.btnPreviewOFF.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnPreviewOFF, "btnPreviewOFF");
            this.btnPreviewOFF.ForeColor = System.Drawing.Color.Black;
            this.btnPreviewOFF.Image = null;
            this.btnPreviewOFF.ImageClicked = null;
            this.btnPreviewOFF.ImageDisabled = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_OFF_D;
            this.btnPreviewOFF.ImageFocused = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_OFF_R;
            this.btnPreviewOFF.ImageFocusedChecked = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_OFF_C;
            this.btnPreviewOFF.ImageFocusedUnChecked = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_OFF_R;
            this.btnPreviewOFF.ImageMask = null;
            this.btnPreviewOFF.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_OFF_R;
            this.btnPreviewOFF.ImageMouseOverChecked = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_OFF_F;
            this.btnPreviewOFF.ImageMouseOverUnChecked = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_OFF_R;
            this.btnPreviewOFF.ImageNormal = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_OFF_N;
            this.btnPreviewOFF.ImageNormalChecked = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_OFF_F;
            this.btnPreviewOFF.ImageNormalUnChecked = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_OFF_N;
            this.btnPreviewOFF.Name = "btnPreviewOFF";
            this.btnPreviewOFF.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnPreviewOFF.TransparentColor = System.Drawing.Color.Empty;
            this.btnPreviewOFF.UseVisualStyleBackColor = true;
            this.btnPreviewOFF.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPreviewON
            // 
            this.btnPreviewON.AutoToggle = false;
            this.btnPreviewON.BackColor = System.Drawing.Color.Transparent;
            this.btnPreviewON.Checked = false;
            this.btnPreviewON.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnPreviewON, "btnPreviewON");
            this.btnPreviewON.ForeColor = System.Drawing.Color.Black;
            this.btnPreviewON.Image = null;
            this.btnPreviewON.ImageClicked = null;
            this.btnPreviewON.ImageDisabled = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_ON_D;
            this.btnPreviewON.ImageFocused = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_ON_R;
            this.btnPreviewON.ImageFocusedChecked = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_ON_C;
            this.btnPreviewON.ImageFocusedUnChecked = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_ON_R;
            this.btnPreviewON.ImageMask = null;
            this.btnPreviewON.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_ON_R;
            this.btnPreviewON.ImageMouseOverChecked = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_ON_F;
            this.btnPreviewON.ImageMouseOverUnChecked = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_ON_R;
            this.btnPreviewON.ImageNormal = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_ON_N;
            this.btnPreviewON.ImageNormalChecked = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_ON_F;
            this.btnPreviewON.ImageNormalUnChecked = global::EOSUtility.LiveViewResource.EU_LV_PREVIEW_ON_N;
            this.btnPreviewON.Name = "btnPreviewON";
            this.btnPreviewON.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnPreviewON.TransparentColor = System.Drawing.Color.Empty;
            this.btnPreviewON.UseVisualStyleBackColor = true;
            this.btnPreviewON.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.panel3.BackgroundImage = EOSUtility.LiveViewResource.EU_LIST_TITLE_TOP;
            this.panel3.Controls.Add(this.antiAliasLabel3);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.panel3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // antiAliasLabel3
            // 
            resources.ApplyResources(this.antiAliasLabel3, "antiAliasLabel3");
            this.antiAliasLabel3.BackColor = System.Drawing.Color.Transparent;
            this.antiAliasLabel3.ForeColor = System.Drawing.Color.White;
            this.antiAliasLabel3.Name = "antiAliasLabel3";
            this.antiAliasLabel3.UseCompatibleTextRendering = true;
            this.antiAliasLabel3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.panel13.BackgroundImage = EOSUtility.LiveViewResource.EU_LIST_TITLE_TOP;
            this.panel13.Controls.Add(this.antiAliasLabel5);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            this.panel13.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // antiAliasLabel5
            // 
            resources.ApplyResources(this.antiAliasLabel5, "antiAliasLabel5");
            this.antiAliasLabel5.BackColor = System.Drawing.Color.Transparent;
            this.antiAliasLabel5.ForeColor = System.Drawing.Color.White;
            this.antiAliasLabel5.Name = "antiAliasLabel5";
            this.antiAliasLabel5.UseCompatibleTextRendering = true;
            this.antiAliasLabel5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            // 
            // panelHandle
            // 
            this.panelHandle.BackgroundImage = global::EOSUtility.LiveViewResource.EU_LV_HANDLE;
            resources.ApplyResources(this.panelHandle, "panelHandle");
            this.panelHandle.Name = "panelHandle";
            this.panelHandle.Click += new System.EventHandler(this.Handle_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // bitmapButton1
            // 
            resources.ApplyResources(this.bitmapButton1, "bitmapButton1");
            this.bitmapButton1.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButton1.FlatAppearance.BorderSize = 0;
            this.bitmapButton1.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapButton1.Image = null;
            this.bitmapButton1.ImageClicked = null;
            this.bitmapButton1.ImageDisabled = null;
            this.bitmapButton1.ImageFocused = null;
            this.bitmapButton1.ImageMask = null;
            this.bitmapButton1.ImageMouseOver = null;
            this.bitmapButton1.ImageNormal = null;
            this.bitmapButton1.Name = "bitmapButton1";
            this.bitmapButton1.TabStop = false;
            this.bitmapButton1.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapButton1.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButton1.UseVisualStyleBackColor = true;
            // 
            // ZoomView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelBackToolBar);
            this.Controls.Add(this.panelFooterLine);
            this.Controls.Add(this.panelBackBottom);
            this.Controls.Add(this.panelBackRight);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "ZoomView";
            this.Load += new System.EventHandler(this.ZoomView_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ZoomView_MouseClick);
            this.Activated += new System.EventHandler(this.ZoomView_Activated);
            this.Move += new System.EventHandler(this.ZoomView_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZoomView_FormClosing);
            this.LocationChanged += new System.EventHandler(this.ZoomView_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZoomView_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.ZoomView_ResizeEnd);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvTempWarning1)).EndInit();
            this.tableLayoutLeft.ResumeLayout(false);
            this.tableLayoutRight.ResumeLayout(false);
            this.tableLayoutBottom.ResumeLayout(false);
            this.tableLayoutTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panelBackBottom.ResumeLayout(false);
            this.panelBackBottom.PerformLayout();
            this.panelBackToolBar.ResumeLayout(false);
            this.panelBackToolBar.PerformLayout();
            this.panelBackRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictHandleBar)).EndInit();
            this.panelBackSet.ResumeLayout(false);
            this.panelBackSet.PerformLayout();
            this.focusGroupPanel1.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
