/*
 * Shows and edits the detailed settings of the camera's current picture style: sharpness,
 * contrast, saturation, color tone, filter effect and toning effect. After setCameraController
 * attaches it to the camera model, updateValue reacts to model property changes. A picture-style
 * change recomputes that style's default values, switches between the color pickers and the
 * monochrome pickers, and reloads the values. A change to a style's detail values reloads them
 * when it concerns the current style. Picker clicks and the Default button build a complete
 * EdsPictureStyleDesc and send it back through cameraController.actionPerformed("setproperty",
 * ...). ActionEvent is a small EventArgs that carries a command string and one argument.
 */
namespace EOSUtility
{
	using System;
	using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using CustomControl;
    using EDSDKLib;

	public class PictureStyleDesc : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Default values for the picture style currently shown. setPictureSytleDefault overwrites
        /// this struct in place, and updateValue then copies four of its fields into the pickers'
        /// DefaultValue. The EdsUsersetData overload writes into it by ref through the parser.
        /// </summary>
        private EDSDK.EdsPictureStyleDesc defDesc = new EDSDK.EdsPictureStyleDesc();

		/// <summary>
		/// All six pickers share the same three handlers, so each handler tells the pickers apart
		/// by sender. The two value labels start empty and are filled only on hover, focus or
		/// click.
		/// </summary>
		public PictureStyleDesc()
		{
			InitializeComponent();
             sharpness.Text = StringTable.STR_PS_SET_SHARPNESS;
            contrast.Text = StringTable.STR_PS_SET_CONTRAST;
            saturation.Text = StringTable.STR_PS_SET_SATURATION;
            colorTone.Text = StringTable.STR_PS_SET_COLORTONE;
            filterEffect.Text = StringTable.STR_PS_FILTER_EFFECT;
            toningEffect.Text = StringTable.STR_PS_TONING_EFFECT;
            sharpness.ValueChanged += new EventHandler(picureStylePickerClicked);
            contrast.ValueChanged += new EventHandler(picureStylePickerClicked);
            saturation.ValueChanged += new EventHandler(picureStylePickerClicked);
            colorTone.ValueChanged += new EventHandler(picureStylePickerClicked);
            filterEffect.ValueChanged += new EventHandler(picureStylePickerClicked);
            toningEffect.ValueChanged += new EventHandler(picureStylePickerClicked);
            sharpness.FocusChanged += new EventHandler(picureStylePickerFocused);
            contrast.FocusChanged += new EventHandler(picureStylePickerFocused);
            saturation.FocusChanged += new EventHandler(picureStylePickerFocused);
            colorTone.FocusChanged += new EventHandler(picureStylePickerFocused);
            filterEffect.FocusChanged += new EventHandler(picureStylePickerFocused);
            toningEffect.FocusChanged += new EventHandler(picureStylePickerFocused);
            sharpness.ValuePreview += new EventHandler(picureStylePickerPreview);
            contrast.ValuePreview += new EventHandler(picureStylePickerPreview);
            saturation.ValuePreview += new EventHandler(picureStylePickerPreview);
            colorTone.ValuePreview += new EventHandler(picureStylePickerPreview);
            filterEffect.ValuePreview += new EventHandler(picureStylePickerPreview);
            toningEffect.ValuePreview += new EventHandler(picureStylePickerPreview);
            this.SettingType.Text = "";
            this.antiAliasLabel2.Text = "";
        }
    
        #region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureStyleDesc));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDefault = new CameraSettingTextBox();
            this.btnReturn = new CameraSettingTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toningEffect = new PSMonoDescPicker();
            this.filterEffect = new PSMonoDescPicker();
            this.sharpness = new PSSharpnessPicker();
            this.contrast = new PSDescPicker();
            this.colorTone = new PSDescPicker();
            this.saturation = new PSDescPicker();
            this.antiAliasLabel2 = new AntiAliasLabel();
            this.SettingType = new AntiAliasLabel();
            this.labelTitle = new AntiAliasLabel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.panel2.BackgroundImage = global::EOSUtility.CameraSettingResource.EU_CAM_SET__A_BOTTOM;
            this.panel2.Controls.Add(this.btnDefault);
            this.panel2.Controls.Add(this.btnReturn);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnDefault
            // 
            this.btnDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnDefault.DrawEdge = true;
            this.btnDefault.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(38)))), ((int)(((byte)(39)))));
            this.btnDefault.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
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
            this.panel1.Controls.Add(this.toningEffect);
            this.panel1.Controls.Add(this.filterEffect);
            this.panel1.Controls.Add(this.sharpness);
            this.panel1.Controls.Add(this.contrast);
            this.panel1.Controls.Add(this.colorTone);
            this.panel1.Controls.Add(this.saturation);
            this.panel1.Controls.Add(this.antiAliasLabel2);
            this.panel1.Controls.Add(this.SettingType);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // toningEffect
            // 
            this.toningEffect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            resources.ApplyResources(this.toningEffect, "toningEffect");
            this.toningEffect.Name = "toningEffect";
            this.toningEffect.PointClick = null;
            this.toningEffect.PointMouseOver = null;
            this.toningEffect.TitleImage = global::EOSUtility.CameraSettingResource.EU_PS_TONINGEFFECT;
            this.toningEffect.Value = ((uint)(0u));
            // 
            // filterEffect
            // 
            this.filterEffect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            resources.ApplyResources(this.filterEffect, "filterEffect");
            this.filterEffect.Name = "filterEffect";
            this.filterEffect.PointClick = null;
            this.filterEffect.PointMouseOver = null;
            this.filterEffect.TitleImage = global::EOSUtility.CameraSettingResource.EU_PS_FILTEREFFECT;
            this.filterEffect.Value = ((uint)(0u));
            // 
            // sharpness
            // 
            this.sharpness.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.sharpness.DefaultValue = ((uint)(0u));
            resources.ApplyResources(this.sharpness, "sharpness");
            this.sharpness.Name = "sharpness";
            this.sharpness.PointClick = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_C;
            this.sharpness.PointMouseOver = global::EOSUtility.CameraSettingResource.EU_PSDESC_GRAYPOINT;
            this.sharpness.PointNormal = global::EOSUtility.CameraSettingResource.EU_PSDESC_S_WHITEPOINT;
            this.sharpness.ScaleImage = global::EOSUtility.CameraSettingResource.EU_PSSHARPNESS_SCALE;
            this.sharpness.TitleImage = global::EOSUtility.CameraSettingResource.EU_PS_SHARPNESS;
            this.sharpness.Value = ((uint)(0u));
            // 
            // contrast
            // 
            this.contrast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.contrast.DefaultValue = 0;
            resources.ApplyResources(this.contrast, "contrast");
            this.contrast.Name = "contrast";
            this.contrast.PointClick = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_C;
            this.contrast.PointMouseOver = global::EOSUtility.CameraSettingResource.EU_PSDESC_GRAYPOINT;
            this.contrast.PointNormal = global::EOSUtility.CameraSettingResource.EU_PSDESC_S_WHITEPOINT;
            this.contrast.ScaleImage = global::EOSUtility.CameraSettingResource.EU_PSDESC_SCALE;
            this.contrast.TitleImage = global::EOSUtility.CameraSettingResource.EU_PS_CONTRAST;
            this.contrast.Value = ((int)(0));
            // 
            // colorTone
            // 
            this.colorTone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            this.colorTone.DefaultValue = 0;
            resources.ApplyResources(this.colorTone, "colorTone");
            this.colorTone.Name = "colorTone";
            this.colorTone.PointClick = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_C;
            this.colorTone.PointMouseOver = global::EOSUtility.CameraSettingResource.EU_PSDESC_GRAYPOINT;
            this.colorTone.PointNormal = global::EOSUtility.CameraSettingResource.EU_PSDESC_S_WHITEPOINT;
            this.colorTone.ScaleImage = global::EOSUtility.CameraSettingResource.EU_PSDESC_SCALE;
            this.colorTone.TitleImage = global::EOSUtility.CameraSettingResource.EU_PS_COLORTONE;
            this.colorTone.Value = ((int)(0));
            // 
            // saturation
            // 
            this.saturation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.saturation.DefaultValue = 0;
            resources.ApplyResources(this.saturation, "saturation");
            this.saturation.Name = "saturation";
            this.saturation.PointClick = global::EOSUtility.CameraSettingResource.EU_JPEGQ_MARK_C;
            this.saturation.PointMouseOver = global::EOSUtility.CameraSettingResource.EU_PSDESC_GRAYPOINT;
            this.saturation.PointNormal = global::EOSUtility.CameraSettingResource.EU_PSDESC_S_WHITEPOINT;
            this.saturation.ScaleImage = global::EOSUtility.CameraSettingResource.EU_PSDESC_SCALE;
            this.saturation.TitleImage = global::EOSUtility.CameraSettingResource.EU_PS_SATURATION;
            this.saturation.Value = ((int)(0));
            // 
            // antiAliasLabel2
            // 
            this.antiAliasLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            resources.ApplyResources(this.antiAliasLabel2, "antiAliasLabel2");
            this.antiAliasLabel2.ForeColor = System.Drawing.Color.White;
            this.antiAliasLabel2.Name = "antiAliasLabel2";
            this.antiAliasLabel2.UseCompatibleTextRendering = true;
            // 
            // SettingType
            // 
            this.SettingType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(62)))));
            resources.ApplyResources(this.SettingType, "SettingType");
            this.SettingType.ForeColor = System.Drawing.Color.White;
            this.SettingType.Name = "SettingType";
            this.SettingType.UseCompatibleTextRendering = true;
            // 
            // labelTitle
            // 
            this.labelTitle.Image = global::EOSUtility.CameraSettingResource.EU_SET_BAR_TITLE;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.UseCompatibleTextRendering = true;
            // 
            // PictureStyleDesc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            resources.ApplyResources(this, "$this");
            this.Name = "PictureStyleDesc";
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		#endregion

		private IContainer components;		
		private PSSharpnessPicker sharpness;
		private PSDescPicker contrast;
		private PSDescPicker saturation;
		private PSDescPicker colorTone;
        private AntiAliasLabel labelTitle;

        private CameraSettingTextBox btnReturn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private AntiAliasLabel antiAliasLabel2;
        private PSMonoDescPicker filterEffect;
        private PSMonoDescPicker toningEffect;
        private CameraSettingTextBox btnDefault;
        private AntiAliasLabel SettingType;

        /// <summary>
        /// Backing delegate for BackToMenu. btnReturn_Click invokes it, and updateValue calls
        /// btnReturn_Click too.
        /// </summary>
        System.EventHandler el = null;
        /// <summary>
        /// The Synchronized accessors lock on this instance, so subscribing and unsubscribing from
        /// other threads cannot lose a handler while the delegate is being combined.
        /// </summary>
        public event EventHandler BackToMenu 
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { el += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { el -= value; }
        }

        private CameraController cameraController;
        /// <summary>
        /// Must be called before the camera model raises any picture-style events, because
        /// updateValue, update and getPictureStyleDesc use cameraController without a null check.
        /// It also fills the choice lists of the filter and toning pickers. Each call adds another
        /// PropertyChanged subscription and appends the same strings again.
        /// </summary>
        public void setCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureStyleDesc));
            filterEffect.AddRange(new string[] { 
					StringTable.STR_PS_FILTER_NONE,
					StringTable.STR_PS_FILTER_YELLOW,
					StringTable.STR_PS_FILTER_ORANGE,
					StringTable.STR_PS_FILTER_RED,
					StringTable.STR_PS_FILTER_GREEN});
            toningEffect.AddRange(new string[] { 
					StringTable.STR_PS_TONING_NONE,
					StringTable.STR_PS_TONING_SEPIA,
					StringTable.STR_PS_TONING_BLUE,
					StringTable.STR_PS_TONING_PURPLE,
					StringTable.STR_PS_TONING_GREEN});
        }

        /// <summary>
        /// Handles three property IDs. Each branch that runs on a non-UI thread re-posts the same
        /// call with BeginInvoke and returns, so all control updates happen on the UI thread.
        /// </summary>
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == EDSDK.PropID_PictureStyle)
            {
                if (InvokeRequired)
                {
                    PropertyChangedEventHandler d = updateValue;
                    this.BeginInvoke(d, sender, e);
                    return;
                }
                // Only the picture-style event with Param 0 is handled; the event's Data holds the
                // new style code.
                if (e.Param == 0)
                {
                    UInt32 ps = (uint)e.Data;
                    labelTitle.Text = StringTable.STR_PS_DETAIL_SET + " : " + getPictureSytleNameStr(ps);
                    // The defaults are computed from the unresolved style code, because
                    // setPictureSytleDefault follows user sets to their base style by itself.
                    // filterEffect and toningEffect get no DefaultValue here.
                    setPictureSytleDefault(ps);
                    contrast.DefaultValue = defDesc.contrast;
                    sharpness.DefaultValue = defDesc.sharpness;
                    saturation.DefaultValue = defDesc.saturation;
                    colorTone.DefaultValue = defDesc.colorTone;
                    // A user set is replaced by the base style stored in it, and only that base
                    // style decides which pickers are visible. For example, if the style is User2
                    // and PictureStyleUser2 is Monochrome, flag is true: filter and toning are
                    // shown, and saturation and color tone are hidden.
                    switch (ps)
                    {
                        case EDSDK.PictureStyle_User1:
                            ps = cameraController.CameraModel.PictureStyleUser1;
                            break;
                        case EDSDK.PictureStyle_User2:
                            ps = cameraController.CameraModel.PictureStyleUser2;
                            break;
                        case EDSDK.PictureStyle_User3:
                            ps = cameraController.CameraModel.PictureStyleUser3;
                            break;
                    }
                    bool flag = ps == EDSDK.PictureStyle_Monochrome;
                    filterEffect.Visible = flag;
                    toningEffect.Visible = flag;
                    saturation.Visible = !flag;
                    colorTone.Visible = !flag;
                    // update reads CameraModel.PictureStyle rather than the local ps, so a user
                    // set shows its own stored values, not those of its base style.
                    update();
                }
            }
            if (e.PropertyID == EDSDK.PropID_PictureStyleDesc)
            {
                if (InvokeRequired)
                {
                    PropertyChangedEventHandler d = updateValue;
                    this.BeginInvoke(d, sender, e);
                    return;
                }
                // For detail-value events, Param holds the style code the values belong to. The
                // pickers are refreshed only when it matches the current style.
                if (e.Param == cameraController.CameraModel.PictureStyle)
                {
                    update();
                }
            }
            if (e.PropertyID == 1024u)
            {
                if (InvokeRequired)
                {
                    PropertyChangedEventHandler d = updateValue;
                    this.BeginInvoke(d, sender, e);
                    return;
                }
                // When property 1024u changes while the model reports ImageMode and this control
                // is visible, the control acts as if Return were pressed and raises BackToMenu.
                if (cameraController.CameraModel.ImageMode && this.Visible == true)
                {
                    btnReturn_Click(this, EventArgs.Empty);
                }
            }
        }
       
        /// <summary>
        /// Copies all six values of the current style's stored settings into the pickers, including
        /// the pickers that are hidden at the moment.
        /// </summary>
        private void update()
        {
            EDSDK.EdsPictureStyleDesc desc = getPictureStyleDesc(cameraController.CameraModel.PictureStyle);
            sharpness.Value = desc.sharpness;
            contrast.Value = desc.contrast;
            saturation.Value = desc.saturation;
            colorTone.Value = desc.colorTone;
            
            filterEffect.Value = desc.filterEffect;
            toningEffect.Value = desc.toningEffect;
        }

       
        /// <summary>
        /// Maps a style code to the settings the camera model holds for it. Any code not listed
        /// returns a new struct with every field zero.
        /// </summary>
        private EDSDK.EdsPictureStyleDesc getPictureStyleDesc(UInt32 ps)
        {
            switch (ps)
            {
                case EDSDK.PictureStyle_Standard:
                    return cameraController.CameraModel.PictureStyleStandardDesc;

                case EDSDK.PictureStyle_Portrait:
                    return cameraController.CameraModel.PictureStylePortraitDesc;

                case EDSDK.PictureStyle_Landscape:
                    return cameraController.CameraModel.PictureStyleLandscapeDesc;

                case EDSDK.PictureStyle_Neutral:
                    return cameraController.CameraModel.PictureStyleNeutralDesc;

                case EDSDK.PictureStyle_Faithful:
                    return cameraController.CameraModel.PictureStyleFaithfulDesc;

                case EDSDK.PictureStyle_Monochrome:
                    return cameraController.CameraModel.PictureStyleMonochroDesc;

                case EDSDK.PictureStyle_User1:
                    return cameraController.CameraModel.PictureStyleUser1Desc;

                case EDSDK.PictureStyle_User2:
                    return cameraController.CameraModel.PictureStyleUser2Desc;

                case EDSDK.PictureStyle_User3:
                    return cameraController.CameraModel.PictureStyleUser3Desc;

                case EDSDK.PictureStyle_Auto:
                    return cameraController.CameraModel.PictureStyleAutoDesc;
            }
            return new EDSDK.EdsPictureStyleDesc();
        }
       

        /// <summary>
        /// Resets every field of defDesc to zero, then sets only sharpness according to the style.
        /// Standard, Monochrome and Auto get 3, Portrait 2, Landscape 4, and Neutral and Faithful
        /// 0. A style code not listed leaves all fields at zero.
        /// </summary>
        private void setPictureSytleDefault(UInt32 ps)
        {
            defDesc.saturation = 0;
            defDesc.contrast = 0;
            defDesc.sharpness = 0;
            defDesc.saturation = 0;
            defDesc.colorTone = 0;
            defDesc.filterEffect = 0;
            defDesc.toningEffect = 0;
           
            switch (ps)
            {
                case EDSDK.PictureStyle_Standard: /* Standard */
                    defDesc.sharpness = 3;
                    break;
                case EDSDK.PictureStyle_Portrait: /* Portrait */
                    defDesc.sharpness = 2;
                    break;
                case EDSDK.PictureStyle_Landscape: /* Landscape */
                    defDesc.sharpness = 4;
                    break;
                case EDSDK.PictureStyle_Neutral: /* Neutral */
                case EDSDK.PictureStyle_Faithful: /* Faithful */
                    defDesc.sharpness = 0;
                    break;
                case EDSDK.PictureStyle_Monochrome: /* Monochrome */
                    defDesc.sharpness = 3;
                    break;
                // A user set that holds a normal style recurses with that style's code. One whose
                // base is PictureStyle_PC1 instead goes to the overload that reads user-set data,
                // so its defaults come from that data.
                case EDSDK.PictureStyle_User1: /* User Set1 */
                    if (cameraController.CameraModel.PictureStyleUser1 != EDSDK.PictureStyle_PC1)
                    {
                        setPictureSytleDefault(cameraController.CameraModel.PictureStyleUser1);
                    }
                    else
                    {
                        setPictureSytleDefault(cameraController.CameraModel.PictureStyleUserParam1);
                    }
                    break;
                case EDSDK.PictureStyle_User2: /* User Set2 */
                    if (cameraController.CameraModel.PictureStyleUser2 != EDSDK.PictureStyle_PC2)
                    {
                        setPictureSytleDefault(cameraController.CameraModel.PictureStyleUser2);
                    }
                    else
                    {
                        setPictureSytleDefault(cameraController.CameraModel.PictureStyleUserParam2);
                    }
                    break;
                case EDSDK.PictureStyle_User3: /* User Set3 */
                    if (cameraController.CameraModel.PictureStyleUser3 != EDSDK.PictureStyle_PC3)
                    {
                        setPictureSytleDefault(cameraController.CameraModel.PictureStyleUser3);
                    }
                    else
                    {
                        setPictureSytleDefault(cameraController.CameraModel.PictureStyleUserParam3);
                    }
                    break;
                case EDSDK.PictureStyle_Auto: /* Auto */
                    defDesc.sharpness = 3;
                    break;
            }
        }
        /// <summary>
        /// Runs only when data.Valid is nonzero and a controller is attached. Otherwise defDesc
        /// keeps the zeros set by the caller.
        /// </summary>
        private void setPictureSytleDefault(EDSDK.EdsUsersetData data)
        {
            if (data.Valid != 0 && cameraController != null)
            {
                uint modelID = cameraController.CameraModel.ModelID;

                using (CustomFileParser parser = new CustomFileParser())
                {
                    // The parser is created for the connected camera's model ID. The user-set data
                    // is loaded under property 0x01000103u, and the style settings are then read
                    // back out of it into defDesc.
                    uint err = parser.Create(EdsCFParse.TYPE.PF2, (int)modelID);
                    err = parser.SetProperty(0x01000103u, 0, data);
                    // If loading the data fails, defDesc keeps the zeros written by the caller's
                    // reset.
                    if (err == 0)
                    {
                        err = parser.GetProperty(EDSDK.PropID_PictureStyleDesc, 0, ref defDesc);
                        // A sharpness of 8, 9 or 10 is clamped to 7; for example, 9 becomes 7.
                        // Values outside that range pass through unchanged.
                        if (8 <= defDesc.sharpness && defDesc.sharpness <= 10) 
                        {
                            defDesc.sharpness = 7;
                        }
                    }
                }
            }
        }

       

        /// <summary>
        /// Returns the display name used in the title bar. For an unknown code it returns an empty
        /// string, so the title ends in " : ".
        /// </summary>
        private string getPictureSytleNameStr(UInt32 ps)
        {
            switch (ps)
            {
                case EDSDK.PictureStyle_Standard:
                    return StringTable.STR_PS_STANDARD;
                case EDSDK.PictureStyle_Portrait:
                    return StringTable.STR_PS_PORTRAIT;
                case EDSDK.PictureStyle_Landscape:
                    return StringTable.STR_PS_LANDSCAPE;
                case EDSDK.PictureStyle_Neutral:
                    return StringTable.STR_PS_NEUTRAL;
                case EDSDK.PictureStyle_Faithful:
                    return StringTable.STR_PS_FAITHFUL;
                case EDSDK.PictureStyle_Monochrome:
                    return StringTable.STR_PS_MONO;
                case EDSDK.PictureStyle_User1:
                    return StringTable.STR_PS_USER1;
                case EDSDK.PictureStyle_User2:
                    return StringTable.STR_PS_USER2;
                case EDSDK.PictureStyle_User3:
                    return StringTable.STR_PS_USER3;
                case EDSDK.PictureStyle_Auto:
                    return StringTable.STR_PS_AUTO;
                default:
                    return "";
            }
        }

        /// <summary>
        /// The color pickers report hover through IsRoleOver, and the monochrome pickers through
        /// IsMouseOver. If no picker is hovered, both labels are cleared instead of showing the
        /// sender's text.
        /// </summary>
        private void setLabelPsValueRoleOver(object sender)
        {
            if (sharpness.IsRoleOver || contrast.IsRoleOver || saturation.IsRoleOver || colorTone.IsRoleOver
                || filterEffect.IsMouseOver || toningEffect.IsMouseOver)
            {
                setLabelPsValue(sender);
            }
            else
            {
                this.SettingType.Text = "";
                this.antiAliasLabel2.Text = "";
            }
        }

        /// <summary>
        /// Expects the sender's ToString() to contain at least one comma. The text before the first
        /// comma plus ":" goes into SettingType, and the text between the first and second comma
        /// goes into antiAliasLabel2. Without a comma, strs[1] throws IndexOutOfRangeException.
        /// </summary>
        private void setLabelPsValue(object sender)
        {
            String[] strs = sender.ToString().Split(',');
            this.SettingType.Text = strs[0] + ":";
            this.antiAliasLabel2.Text = strs[1];
        }

        private void picureStylePickerPreview(object sender, EventArgs e)
        {
            setLabelPsValueRoleOver(sender);
        }

        private void picureStylePickerFocused(object sender, EventArgs e)
        {
            setLabelPsValue(sender);
        }

        /// <summary>
        /// Starts from all six values now shown, then replaces only the sender's field with its
        /// ClickedValue, so one click changes exactly one parameter. The pickers' Value is not
        /// assigned here; they change when the model reports the new settings for the current style
        /// and updateValue calls update.
        /// </summary>
        private void picureStylePickerClicked(object sender, EventArgs e)
        {
            EDSDK.EdsPictureStyleDesc desc = new EDSDK.EdsPictureStyleDesc();
            desc.sharpness = sharpness.Value;
            desc.contrast = contrast.Value;
            desc.saturation = saturation.Value;
            desc.colorTone = colorTone.Value;
            desc.filterEffect = filterEffect.Value;
            desc.toningEffect = toningEffect.Value;
            if (sender == sharpness)
            {
                desc.sharpness = sharpness.ClickedValue;
            }
            if (sender == contrast)
            {
                desc.contrast = contrast.ClickedValue;
            }
            if (sender == saturation)
            {
                desc.saturation = saturation.ClickedValue;
            }
            if (sender == colorTone)
            {
                desc.colorTone = colorTone.ClickedValue;
            }
            if (sender == filterEffect)
            {
                desc.filterEffect = filterEffect.ClickedValue;
            }
            if (sender == toningEffect)
            {
                desc.toningEffect = toningEffect.ClickedValue;
            }
           
            if (cameraController != null)
            {
                // The current style is passed as Param so the camera stores the settings under
                // that style. The struct size is taken with Marshal.SizeOf.
                cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_PictureStyleDesc, (int)cameraController.CameraModel.PictureStyle, System.Runtime.InteropServices.Marshal.SizeOf(desc), desc));
            }
            // Runs even when no controller is attached, so the labels show the clicked picker's
            // text either way.
            setLabelPsValue(sender);
        }

        /// <summary>
        /// Raises BackToMenu only when at least one handler is subscribed.
        /// </summary>
        private void btnReturn_Click(object sender, System.EventArgs e)
        {
            if (el != null)
                el(this, EventArgs.Empty);
            
        }

        /// <summary>
        /// Sends all six pickers' DefaultValue for the current style in one set-property call. For
        /// sharpness, contrast, saturation and color tone these are the values updateValue copied
        /// from defDesc. Filter and toning use whatever DefaultValue their pickers hold.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            EDSDK.EdsPictureStyleDesc desc = new EDSDK.EdsPictureStyleDesc();
            desc.sharpness = sharpness.DefaultValue;
            desc.contrast = contrast.DefaultValue;
            desc.saturation = saturation.DefaultValue;
            desc.colorTone = colorTone.DefaultValue;
            desc.filterEffect = filterEffect.DefaultValue;
            desc.toningEffect = toningEffect.DefaultValue;
            if (cameraController != null)
            {
                cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_PictureStyleDesc, (int)cameraController.CameraModel.PictureStyle, System.Runtime.InteropServices.Marshal.SizeOf(desc), desc));
            }
        }

  
	}

    /// <summary>
    /// EventArgs that pairs a command string with one argument object, both fixed by the
    /// constructor.
    /// </summary>
    public class ActionEvent : EventArgs
    {
        private string actionCommand;

        public string getActionCommand()
        {
            return actionCommand;
        }

        /// <summary>
        /// Ignores its type parameter and its value and returns the stored argument as an object.
        /// </summary>
        private object getArg<T>(T value) 
        {
            return arg;
        }


        private object arg = null;

        public ActionEvent(string actionCommand, object arg)
        {
            this.actionCommand = actionCommand;
            this.arg = arg;
        }
    }
}
