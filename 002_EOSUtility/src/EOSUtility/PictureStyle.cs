/*
 * A user control that lets the user pick one of nine picture styles for a connected camera: it
 * highlights the style the camera reports, enables only the styles the camera lists as supported,
 * and sends a new style when a button is clicked. setCameraController must be called after
 * construction; it stores the controller, subscribes updateValue and updateList to the camera
 * model's events, and creates the tooltip and caption helper that btnUser_MouseEnter needs. Camera
 * events can arrive off the UI thread, so each handler re-posts itself through BeginInvoke before
 * touching controls. After a click, setPictureStyle hands the request to the controller, and its
 * callback backMenu raises BackToMenu only when the returned code is EDS_ERR_OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomControl;
using ASdkModel;


namespace EOSUtility
{

    public partial class PictureStyle : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Occurs when back to menu.
        /// </summary>
        public event System.EventHandler BackToMenu;

        /// <summary>
        /// Stays null until setCameraController runs; setPictureStyle checks it, so a click before
        /// then sends nothing.
        /// </summary>
        private CameraController cameraController;

        /// <summary>
        /// The nine style buttons in one array, used by updateValue to reset every button's text
        /// colour before the current style is marked.
        /// </summary>
        private CameraSettingTextBox[] buttons;
        /// <summary>
        /// These nine buttons are created, placed and given their Click handler (setPictureStyle)
        /// in InitializeComponent, but their fields are declared here.
        /// </summary>
        private CameraSettingTextBox btnStandard;
        private CameraSettingTextBox btnPortrait;
        private CameraSettingTextBox btnLandscape;
        private CameraSettingTextBox btnNeutral;
        private CameraSettingTextBox btnFaithful;
        private CameraSettingTextBox btnMono;
        private CameraSettingTextBox btnUser1;
        private CameraSettingTextBox btnUser2;
        private CameraSettingTextBox btnUser3;

        /// <summary>
        /// Created in setCameraController and given the same controller; it supplies the tooltip
        /// text for the three user-style buttons.
        /// </summary>
        private PictureStyleCaption ps_caption;
        private ToolTip toolTip;
        /// <summary>
        /// Initializes a new instance of the <see cref="PictureStyle"/> class.
        /// </summary>
        public PictureStyle()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because the button fields are null until then
            // and the array would hold nulls.
            this.buttons = new CameraSettingTextBox[] { this.btnStandard, this.btnPortrait, this.btnLandscape, this.btnNeutral, this.btnFaithful, this.btnMono, this.btnUser1, this.btnUser2, this.btnUser3 };
        }

        /// <summary>
        /// Wires this control to a camera. Each call adds another set of event subscriptions and
        /// MouseEnter handlers, so calling it twice makes each handler run twice per event.
        /// </summary>
        public void setCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;

            // From here on, property values and property lists from the camera model drive the
            // button colours and enabled states.
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
            this.cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(updateList);
            
			// Only the user-style buttons get a hover handler; their tooltips show captions from
			// ps_caption. The handlers are attached here rather than in the designer because
			// ps_caption and toolTip exist only after this method runs.
			this.btnUser1.MouseEnter += new System.EventHandler(this.btnUser_MouseEnter);
			this.btnUser2.MouseEnter += new System.EventHandler(this.btnUser_MouseEnter);
			this.btnUser3.MouseEnter += new System.EventHandler(this.btnUser_MouseEnter);

			this.toolTip = new ToolTip();
            this.ps_caption = new PictureStyleCaption();
            this.ps_caption.setCameraController(cameraController);

        }
		/// <summary>
		/// Rebuilds all three user-style tooltips on every hover of any user button, so the text
		/// reflects whatever ps_caption returns at that moment.
		/// </summary>
		private void btnUser_MouseEnter(object sender, EventArgs e)
		{
			
			String strTip1 = this.ps_caption.getPictureSytleCaption((uint)SelnevelSDK.EdsPictureStyle.User1);
            String strTip2 = this.ps_caption.getPictureSytleCaption((uint)SelnevelSDK.EdsPictureStyle.User2);
            String strTip3 = this.ps_caption.getPictureSytleCaption((uint)SelnevelSDK.EdsPictureStyle.User3);

			// Clears earlier tooltips so each button carries only the text set below.
			toolTip.RemoveAll(); 
			toolTip.SetToolTip(this.btnUser1, strTip1);
			toolTip.SetToolTip(this.btnUser2, strTip2);
			toolTip.SetToolTip(this.btnUser3, strTip3);
		}

        /// <summary>
        /// Puts keyboard focus on the button that matches a picture-style value; a value matching
        /// none of the nine cases leaves focus unchanged.
        /// </summary>
        public void SetActiveControl(uint pictureStyle)
        {
            switch (pictureStyle)
            {
                case (uint)SelnevelSDK.EdsPictureStyle.Standard:
                    this.ActiveControl = this.btnStandard;
                    break;
                case (uint)SelnevelSDK.EdsPictureStyle.Portrait:
                    this.ActiveControl = this.btnPortrait;
                    break;
                case (uint)SelnevelSDK.EdsPictureStyle.Landscape:
                    this.ActiveControl = this.btnLandscape;
                    break;
                case (uint)SelnevelSDK.EdsPictureStyle.Neutral:
                    this.ActiveControl = this.btnNeutral;
                    break;
                case (uint)SelnevelSDK.EdsPictureStyle.Faithful:
                    this.ActiveControl = this.btnFaithful;
                    break;
                case (uint)SelnevelSDK.EdsPictureStyle.Monochrome:
                    this.ActiveControl = this.btnMono;
                    break;
                case (uint)SelnevelSDK.EdsPictureStyle.User1:
                    this.ActiveControl = this.btnUser1;
                    break;
                case (uint)SelnevelSDK.EdsPictureStyle.User2:
                    this.ActiveControl = this.btnUser2;
                    break;
                case (uint)SelnevelSDK.EdsPictureStyle.User3:
                    this.ActiveControl = this.btnUser3;
                    break;
            }

        }

        /// <summary>
        /// Handles property-value events from the camera model; only picture-style events with
        /// Param 0 change the display.
        /// </summary>
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            // An event with ID 1024 raised off the UI thread is re-posted through BeginInvoke,
            // then goes through the picture-style check below once it is back on the UI thread.
            if (1024u == e.PropertyID && this.InvokeRequired)
            {
                PropertyChangedEventHandler delegateSetValue = new PropertyChangedEventHandler(updateValue);
                this.BeginInvoke(delegateSetValue, new object[] { sender, e });
                return;
            }

            //If the event object is PictureStyle
            if (SelnevelSDK.PropID_PictureStyle == e.PropertyID)
            {
                // if Invoke required
                if (this.InvokeRequired)
                {
                    // Re-enters this same method on the UI thread with the same arguments, because
                    // the button colours below may only be changed there.
                    PropertyChangedEventHandler delegateSetValue = new PropertyChangedEventHandler(updateValue);
                    this.BeginInvoke(delegateSetValue, new object[] { sender, e });
                    return;
                }

                // PictureStyle parameter
                int property = e.Param;

                // Only Param 0 is handled; events with any other Param are ignored here.
                if (property == 0)
                {
                    // Get PictureStyle
                    UInt32 pictureStyle = (UInt32)e.Data;

                    // initialize all CameraSettingTextBox to white
                    for (int i = 0; i < this.buttons.Length; i++)
                    {
                        // Resetting all nine first means exactly one button, or none, is Aqua
                        // afterwards. For example, if Data holds the Portrait value, all nine turn
                        // white and then only btnPortrait turns Aqua; a value matching no case
                        // leaves all white.
                        buttons[i].ForeColor = Color.White;
                    }

                    // change the color of requiered CameraSettingTextBox to Aqua
                    switch (pictureStyle)
                    {
                        case (uint)SelnevelSDK.EdsPictureStyle.Standard:
                            btnStandard.ForeColor = Color.Aqua;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.Portrait:
                            btnPortrait.ForeColor = Color.Aqua;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.Landscape:
                            btnLandscape.ForeColor = Color.Aqua;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.Neutral:
                            btnNeutral.ForeColor = Color.Aqua;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.Faithful:
                            btnFaithful.ForeColor = Color.Aqua;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.Monochrome:
                            btnMono.ForeColor = Color.Aqua;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.User1:
                            btnUser1.ForeColor = Color.Aqua;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.User2:
                            btnUser2.ForeColor = Color.Aqua;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.User3:
                            btnUser3.ForeColor = Color.Aqua;
                            break;
                    }

                    // Repaints at once, not at the next idle paint, so the new highlight shows
                    // straight away.
                    this.Refresh();
                }
            }

        }

        /// <summary>
        /// Handles the list of picture styles the camera supports and enables just the matching
        /// buttons.
        /// </summary>
        private void updateList(object sender, PropertyDescChangedEventArgs e)
        {
            //If the event object is PictureStyle
            if (SelnevelSDK.PropID_PictureStyle == e.PropertyID)
            {
                // if Invoke required
                if (this.InvokeRequired)
                {
                    // Re-posts to the UI thread, because the Enabled states below belong to
                    // controls owned by that thread.
                    PropertyDescChangedEventHandler delegateUpdateList = new PropertyDescChangedEventHandler(updateList);
                    this.BeginInvoke(delegateUpdateList, new object[] { sender, e });
                    return;
                }

                // If the number of picture styles that is supperted is zero
                if (0 == e.PropertyDesc.NumElements)
                {
                    this.btnStandard.Enabled = false;
                    this.btnPortrait.Enabled = false;
                    this.btnLandscape.Enabled = false;
                    this.btnNeutral.Enabled = false;
                    this.btnFaithful.Enabled = false;
                    this.btnMono.Enabled = false;
                    this.btnUser1.Enabled = false;
                    this.btnUser2.Enabled = false;
                    this.btnUser3.Enabled = false;

                    this.Invalidate();
                    return;
                }

                // Everything is disabled first so that a style missing from the new list stays
                // disabled. For example, a list of Standard and Monochrome enables only
                // btnStandard and btnMono. Duplicate entries just enable the same button again,
                // and values matching no case are skipped.
                this.btnStandard.Enabled = false;
                this.btnPortrait.Enabled = false;
                this.btnLandscape.Enabled = false;
                this.btnNeutral.Enabled = false;
                this.btnFaithful.Enabled = false;
                this.btnMono.Enabled = false;
                this.btnUser1.Enabled = false;
                this.btnUser2.Enabled = false;
                this.btnUser3.Enabled = false;
                for (int i = 0; i < e.PropertyDesc.NumElements; i++)
                {
                    // Each entry of PropDesc, up to NumElements, is cast to uint and compared
                    // against the nine style values.
                    switch ((uint)e.PropertyDesc.PropDesc[i])
                    {
                        case (uint)SelnevelSDK.EdsPictureStyle.Standard:
                            this.btnStandard.Enabled = true;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.Portrait:
                            this.btnPortrait.Enabled = true;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.Landscape:
                            this.btnLandscape.Enabled = true;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.Neutral:
                            this.btnNeutral.Enabled = true;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.Faithful:
                            this.btnFaithful.Enabled = true;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.Monochrome:
                            this.btnMono.Enabled = true;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.User1:
                            this.btnUser1.Enabled = true;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.User2:
                            this.btnUser2.Enabled = true;
                            break;
                        case (uint)SelnevelSDK.EdsPictureStyle.User3:
                            this.btnUser3.Enabled = true;
                            break;

                    }
                }

                // Marks the control for repainting so the new enabled states are drawn.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Click handler for all nine style buttons. It maps the sender to its style value,
        /// starting from Standard so that any other sender also yields Standard.
        /// </summary>
        private void setPictureStyle(object sender, EventArgs e)
        {
            UInt32 pictureStyle = (uint)SelnevelSDK.EdsPictureStyle.Standard;
            if (sender == this.btnStandard)
            {
                pictureStyle = (uint)SelnevelSDK.EdsPictureStyle.Standard;
            }
            else if (sender == this.btnPortrait)
            {
                pictureStyle = (uint)SelnevelSDK.EdsPictureStyle.Portrait;
            }
            else if (sender == this.btnLandscape)
            {
                pictureStyle = (uint)SelnevelSDK.EdsPictureStyle.Landscape;
            }
            else if (sender == this.btnNeutral)
            {
                pictureStyle = (uint)SelnevelSDK.EdsPictureStyle.Neutral;
            }
            else if (sender == this.btnFaithful)
            {
                pictureStyle = (uint)SelnevelSDK.EdsPictureStyle.Faithful;
            }
            else if (sender == this.btnMono)
            {
                pictureStyle = (uint)SelnevelSDK.EdsPictureStyle.Monochrome;
            }
            else if (sender == this.btnUser1)
            {
                pictureStyle = (uint)SelnevelSDK.EdsPictureStyle.User1;
            }
            else if (sender == this.btnUser2)
            {
                pictureStyle = (uint)SelnevelSDK.EdsPictureStyle.User2;
            }
            else if (sender == this.btnUser3)
            {
                pictureStyle = (uint)SelnevelSDK.EdsPictureStyle.User3;
            }

            if (cameraController != null)
            {
                // Sends a "setproperty" action for the picture-style property with the chosen
                // value. The screen does not recolour here; the highlight changes only when the
                // camera model later raises updateValue. backMenu is called when the action
                // completes.
                cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(SelnevelSDK.PropID_PictureStyle, 0, 4, pictureStyle), new AsyncCallback(backMenu));
            }
        }

        /// <summary>
        /// Completion callback for the set request. It reads an error code from the result's
        /// AsyncState and returns to the menu only on success.
        /// </summary>
        private void backMenu(IAsyncResult ar)
        {
            if (this.InvokeRequired)
            {
                // Re-posts to the UI thread, so subscribers to BackToMenu are called on that
                // thread.
                AsyncCallback delegateBackMenu = new AsyncCallback(backMenu);
                this.BeginInvoke(delegateBackMenu, new object[] { ar });
                return;
            }

            // AsyncState is converted to UInt32, so it must hold a value that Convert.ToUInt32
            // accepts.
            UInt32 errorCode = Convert.ToUInt32(ar.AsyncState);

            // On any other code, or when nobody subscribes, the control stays on screen with no
            // message.
            if (errorCode == SelnevelSDK.EDS_ERR_OK && this.BackToMenu != null)
            {
                this.BackToMenu(this, System.EventArgs.Empty);
            }

        }

        /// <summary>
        /// Leaves the screen without sending anything to the camera, whatever the current selection
        /// is.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            if (this.BackToMenu != null)
            {
                this.BackToMenu(this, System.EventArgs.Empty);
            }
        }

        //The rules for select the CameraSettingTextBox by arrow keys 
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Masking with KeyCode ignores modifier keys, so Shift+Right acts like Right. Right
            // moves focus through one fixed nine-step cycle: Standard, Mono, Portrait, User1,
            // Landscape, User2, Neutral, User3, Faithful, then back to Standard.
            if ((keyData & Keys.KeyCode) == Keys.Right)
            {
                Control currentControl = this.ActiveControl;

                if (currentControl == this.btnStandard)
                {
                    this.ActiveControl = this.btnMono;
                    return true;
                }
                else if (currentControl == this.btnPortrait)
                {
                    this.ActiveControl = this.btnUser1;
                    return true;
                }
                else if (currentControl == this.btnLandscape)
                {
                    this.ActiveControl = this.btnUser2;
                    return true;
                }
                else if (currentControl == this.btnNeutral)
                {
                    this.ActiveControl = this.btnUser3;
                    return true;
                }
                else if (currentControl == this.btnFaithful)
                {
                    this.ActiveControl = this.btnStandard;
                    return true;
                }
                else if (currentControl == this.btnMono)
                {
                    this.ActiveControl = this.btnPortrait;
                    return true;
                }
                else if (currentControl == this.btnUser1)
                {
                    this.ActiveControl = this.btnLandscape;
                    return true;
                }
                else if (currentControl == this.btnUser2)
                {
                    this.ActiveControl = this.btnNeutral;
                    return true;
                }
                else if (currentControl == this.btnUser3)
                {
                    this.ActiveControl = this.btnFaithful;
                    return true;
                }
            }

            // Left follows the exact reverse of the Right cycle. For example, from btnStandard
            // Right goes to btnMono and Left goes to btnFaithful. Any control outside the nine,
            // such as btnReturn, falls through to the base handling.
            if ((keyData & Keys.KeyCode) == Keys.Left)
            {
                Control currentControl = this.ActiveControl;

                if (currentControl == this.btnStandard)
                {
                    this.ActiveControl = this.btnFaithful;
                    return true;
                }
                else if (currentControl == this.btnPortrait)
                {
                    this.ActiveControl = this.btnMono;
                    return true;
                }
                else if (currentControl == this.btnLandscape)
                {
                    this.ActiveControl = this.btnUser1;
                    return true;
                }
                else if (currentControl == this.btnNeutral)
                {
                    this.ActiveControl = this.btnUser2;
                    return true;
                }
                else if (currentControl == this.btnFaithful)
                {
                    this.ActiveControl = this.btnUser3;
                    return true;
                }
                else if (currentControl == this.btnMono)
                {
                    this.ActiveControl = this.btnStandard;
                    return true;
                }
                else if (currentControl == this.btnUser1)
                {
                    this.ActiveControl = this.btnPortrait;
                    return true;
                }
                else if (currentControl == this.btnUser2)
                {
                    this.ActiveControl = this.btnLandscape;
                    return true;
                }
                else if (currentControl == this.btnUser3)
                {
                    this.ActiveControl = this.btnNeutral;
                    return true;
                }
            }

            // Other keys, and arrow keys pressed while no style button is active, get the standard
            // dialog-key handling.
            return base.ProcessDialogKey(keyData);
        }

    }
}
