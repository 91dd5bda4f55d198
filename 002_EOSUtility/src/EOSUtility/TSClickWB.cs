/*
 * A dialog that registers one of five PC white-balance slots to the camera, or a single manual
 * entry on cameras that support manual white balance, and takes a test shot at the same time. It
 * reads slot data from the camera model held by the shared CameraController, builds the combo box
 * labels, and tracks the camera's current slot. When the user presses the test button or
 * Ctrl+Space, it passes the chosen slot index and caption to TSMain, which writes them to the
 * camera before the shot. The close button, a right-click and FormClosing all reset TSMain's
 * dialog flags and dispose the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;

namespace EOSUtility
{
    public class TSClickWB : Form
    {
        private TSMain tsMain;

        private CameraController cameraController;

        /// <summary>
        /// Holds the slot last read through getUserData. The selection handler refreshes it and
        /// then clears its Valid flag.
        /// </summary>
        private EDSDKLib.EDSDK.EdsUsersetData usersetData;

        private IContainer components;

        private Label Label_PersonalWB;

        private ComboBox ComboBox_PersonalWB;

        private Label Label_Caption;

        private TextBox TextBox_Caption;

        private Label Label_Explain;

        private TakeTestPictureButton RegistAndTakeTestPictureButton;

        private Panel panelOlc2;

        private CustomControl.AntiAliasLabel labelTestShots1;

        private CustomControl.BitmapButton BmpCloseButton;

        /// <summary>
        /// Lock taken both by the test-shot sequence and by the mouse-up error display, so both
        /// paths enter the same monitor.
        /// </summary>
        private object syncObject = new object();

        /// <summary>
        /// Writes through to the shared controller, so updateProperty, getUserData and the
        /// test-shot checks all see the new model.
        /// </summary>
        public CameraModel CameraModel
        {
            set
            {
                this.cameraController.CameraModel = value;
            }
        }

        public bool RegisterCameraButtonEnable
        {
            set
            {
                this.RegistAndTakeTestPictureButton.Enabled = value;
            }
        }

        /// <summary>
        /// On manual-white-balance cameras the caption box stays disabled whatever the value,
        /// because SetClickWBToCamera sends an empty caption in that mode. When no model is set,
        /// the caption box is left as it was.
        /// </summary>
        public bool ClickWBToolsEnable
        {
            set
            {
                this.ComboBox_PersonalWB.Enabled = value;
                if (this.cameraController.CameraModel != null)
                {
                    if (this.cameraController.CameraModel.IsSupportManualWhiteBalance)
                    {
                        this.TextBox_Caption.Enabled = false;
                    }
                    else
                    {
                        this.TextBox_Caption.Enabled = value;
                    }
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run before any control is touched. The button starts disabled
        /// until TSMain sets RegisterCameraButtonEnable. updateProperty fills the combo before the
        /// selected index is read, and the +1 turns the zero-based index into slot numbers 1 to 5.
        /// </summary>
        public TSClickWB(TSMain tsMain, CameraController cameraController)
        {
            this.tsMain = tsMain;
            this.cameraController = cameraController;
            this.InitializeComponent();
            this.RegistAndTakeTestPictureButton.Enabled = false;
            this.RegistAndTakeTestPictureButton.setCameraController(this.cameraController);
            this.updateProperty();
            this.usersetData = this.getUserData(this.ComboBox_PersonalWB.SelectedIndex + 1);
            this.RegistAndTakeTestPictureButton.ChangeToolPallet += new EventHandler(this.ChangeToolPalletFromTakeTestShooting);
        }

        /// <summary>
        /// Also runs when updateProperty changes SelectedIndex. Example: SelectedIndex 2 reads slot
        /// 3 (PcWbData3), and its caption is shown only if Valid is 1.
        /// </summary>
        private void ComboBox_PersonalWB_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.TextBox_Caption.Text = string.Empty;
            this.usersetData = this.getUserData(this.ComboBox_PersonalWB.SelectedIndex + 1);
            if (this.usersetData.Valid == 1u)
            {
                this.TextBox_Caption.Text = this.usersetData.szCaption;
            }
            else
            {
                this.TextBox_Caption.Text = string.Empty;
            }
            this.usersetData.Valid = 0u;
        }

        /// <summary>
        /// Maps slot numbers 1 to 5 onto PcWbData1 to PcWbData5. With no model, an index of 0 or
        /// less (for example SelectedIndex -1 plus one), or an index above 5, it returns the
        /// default value.
        /// </summary>
        private EDSDKLib.EDSDK.EdsUsersetData getUserData(int index)
        {
            EDSDKLib.EDSDK.EdsUsersetData result = default(EDSDKLib.EDSDK.EdsUsersetData);
            if (this.cameraController.CameraModel != null && index > 0)
            {
                CameraModel cameraModel = this.cameraController.CameraModel;
                switch (index)
                {
                    case 1:
                        result = cameraModel.PcWbData1;
                        return result;

                    case 2:
                        result = cameraModel.PcWbData2;
                        return result;

                    case 3:
                        result = cameraModel.PcWbData3;
                        return result;

                    case 4:
                        result = cameraModel.PcWbData4;
                        return result;

                    case 5:
                        result = cameraModel.PcWbData5;
                        return result;

                    default:
                        return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the combo from the camera model, and does nothing when no model is set. In
        /// manual mode there is one entry with an empty, disabled caption. Otherwise five
        /// placeholders are added first, so the Items[i - 1] assignments in the loop have slots to
        /// overwrite.
        /// </summary>
        public void updateProperty()
        {
            CameraModel cameraModel = this.cameraController.CameraModel;
            if (this.cameraController.CameraModel != null)
            {
                this.ComboBox_PersonalWB.Items.Clear();
                if (cameraModel.IsSupportManualWhiteBalance)
                {
                    this.ComboBox_PersonalWB.Items.Add(string.Empty);
                    this.ComboBox_PersonalWB.SelectedIndex = 0;
                    string empty = cameraModel.ManualWbData1.szCaption;
                    empty = StringTable.STR_WB_MANUAL + ":";
                    this.ComboBox_PersonalWB.Items[0] = empty;
                    this.TextBox_Caption.Text = "";
                    this.TextBox_Caption.Enabled = false;
                }
                else
                {
                    this.ComboBox_PersonalWB.Items.Add(string.Empty);
                    this.ComboBox_PersonalWB.Items.Add(string.Empty);
                    this.ComboBox_PersonalWB.Items.Add(string.Empty);
                    this.ComboBox_PersonalWB.Items.Add(string.Empty);
                    this.ComboBox_PersonalWB.Items.Add(string.Empty);
                    this.ComboBox_PersonalWB.SelectedIndex = 0;
                    // Builds each label. Example: slot 2, valid, with caption Studio, becomes
                    // "PC-2:" + STR_HAS_SETTING + "(Studio)". An invalid slot becomes "PC-n:" +
                    // STR_UNSETTING.
                    for (int i = 1; i <= 5; i++)
                    {
                        string empty = "PC-" + i.ToString() + ":";
                        EDSDKLib.EDSDK.EdsUsersetData usersetData;
                        switch (i)
                        {
                            case 1:
                                {
                                    usersetData = cameraModel.PcWbData1;
                                    break;
                                }
                            case 2:
                                {
                                    usersetData = cameraModel.PcWbData2;
                                    break;
                                }
                            case 3:
                                {
                                    usersetData = cameraModel.PcWbData3;
                                    break;
                                }
                            case 4:
                                {
                                    usersetData = cameraModel.PcWbData4;
                                    break;
                                }
                            case 5:
                                {
                                    usersetData = cameraModel.PcWbData5;
                                    break;
                                }
                            default:
                                {
                                    return;
                                }
                        }
                        string caption;
                        // caption keeps the label without the parenthesised part, so the
                        // truncation below can rebuild it. For an invalid slot it stays empty.
                        if (usersetData.Valid == 1u)
                        {
                            empty += StringTable.STR_HAS_SETTING;
                            caption = empty;
                            empty = empty + "(" + usersetData.szCaption + ")";
                        }
                        else
                        {
                            empty += StringTable.STR_UNSETTING;
                            caption = string.Empty;
                        }
                        this.ComboBox_PersonalWB.Items[i - 1] = empty;
                        // Measures the label in the combo's own font, so the check matches how the
                        // label is drawn.
                        Graphics graphics = this.ComboBox_PersonalWB.CreateGraphics();
                        SizeF sizeF = graphics.MeasureString(empty, this.ComboBox_PersonalWB.Font);
                        // When the label is wider than the combo width minus 35 pixels, the
                        // caption is grown one character at a time. At the first prefix that
                        // passes the limit, "..." is appended and used as the label, with no
                        // closing parenthesis. If no prefix passes the limit, the full label
                        // stays. Example: a width of 256 gives a limit of 221.
                        if (sizeF.Width > (float)(this.ComboBox_PersonalWB.Width - 35))
                        {
                            for (int j = 1; j <= usersetData.szCaption.Length; j++)
                            {
                                string text = caption + "(" + usersetData.szCaption.Substring(0, j);
                                sizeF = graphics.MeasureString(text, this.ComboBox_PersonalWB.Font);
                                if (sizeF.Width > (float)(this.ComboBox_PersonalWB.Width - 35))
                                {
                                    text += "...";
                                    this.ComboBox_PersonalWB.Items[i - 1] = text;
                                    break;
                                }
                            }
                        }
                    }
                    // Selects the camera's current slot: WB codes 10, 11, 12, 20 and 21 map to
                    // combo indices 0 to 4. Any other code returns early, leaving index 0 and the
                    // caption set by the selection handler.
                    int iWB = cameraModel.WB;
                    EDSDKLib.EDSDK.EdsUsersetData currentData;
                    switch (iWB)
                    {
                        case 10:
                            {
                                currentData = cameraModel.PcWbData1;
                                this.ComboBox_PersonalWB.SelectedIndex = 0;
                                break;
                            }
                        case 11:
                            {
                                currentData = cameraModel.PcWbData2;
                                this.ComboBox_PersonalWB.SelectedIndex = 1;
                                break;
                            }
                        case 12:
                            {
                                currentData = cameraModel.PcWbData3;
                                this.ComboBox_PersonalWB.SelectedIndex = 2;
                                break;
                            }
                        case 20:
                            {
                                currentData = cameraModel.PcWbData4;
                                this.ComboBox_PersonalWB.SelectedIndex = 3;
                                break;
                            }
                        case 21:
                            {
                                currentData = cameraModel.PcWbData5;
                                this.ComboBox_PersonalWB.SelectedIndex = 4;
                                break;
                            }
                        default:
                            {
                                return;
                            }
                    }
                    if (currentData.Valid == 1u)
                    {
                        this.TextBox_Caption.Text = currentData.szCaption;
                    }
                    else
                    {
                        this.TextBox_Caption.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Clears TSMain's dialog and register flags, switches off the enlargement image, returns
        /// focus to TSMain, and disposes this form.
        /// </summary>
        public void BitmapButton_Close_Click(object sender, EventArgs e)
        {
            this.tsMain.FlagOpenClickWBDialog = false;
            this.tsMain.FlagRegisterCamera = false;
            this.tsMain.MakeEnlargementImage(false);
            this.tsMain.Focus();
            base.Dispose();
        }

        /// <summary>
        /// Only the left button starts the sequence.
        /// </summary>
        private void RegistAndTakeTestPictureButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            this.RegistAndTakeTestShooting();
        }

        public void RegistAndTakeTestShooting(object sender, EventArgs e)
        {
            this.RegistAndTakeTestShooting();
        }

        /// <summary>
        /// Exits without doing anything while a test picture is in progress. The mirror check
        /// reduces to: mirror up and EvfOutputDevice equal to 0. The shot also needs a drive mode
        /// that TSMain accepts. Inside the lock, the camera status and the available list are
        /// checked in order, and the first error stops the later steps.
        /// </summary>
        private void RegistAndTakeTestShooting()
        {
            if (TakeTestPictureCommand.IsTakeTestPicture || this.tsMain.IsTakeTestShooting)
            {
                return;
            }
            if (this.cameraController.CameraModel.IsMirrorUp && (!this.cameraController.CameraModel.IsMirrorUp || this.cameraController.CameraModel.EvfOutputDevice == 0u))
            {
                return;
            }
            if (!this.tsMain.IsAvailTestShotDriveMode())
            {
                return;
            }
            Monitor.Enter(this.syncObject);
            UMessage.AppError appError = UMessage.AppError.ERR_OK;
            appError = this.RegistAndTakeTestPictureButton.CheckCameraStatus(this.cameraController);
            if (appError == UMessage.AppError.ERR_OK)
            {
                appError = this.RegistAndTakeTestPictureButton.CheckAvailableList(this.cameraController);
            }
            if (appError == UMessage.AppError.ERR_OK)
            {
                // Marks shooting as in progress and hides the image display, then writes the
                // white-balance slot to the camera before the shot.
                this.tsMain.IsTakeTestShooting = true;
                this.tsMain.FlagDispImage = false;
                this.SetClickWBToCamera(this, EventArgs.Empty);
                // Blocks the calling thread for one second between the userset write and the test
                // shot.
                System.Threading.Thread.Sleep(1000);
                appError = this.RegistAndTakeTestPictureButton.TakeTestShooting(this.cameraController);
            }
            // On any error, TSMain stores the error and the show flag for MouseUp to display, and
            // clears the in-progress flag. On success, only image display is re-enabled here.
            if (appError != UMessage.AppError.ERR_OK)
            {
                this.tsMain.IsShowMessage = true;
                this.tsMain.ErrorID = appError;
                this.tsMain.IsTakeTestShooting = false;
            }
            else
            {
                this.tsMain.FlagDispImage = true;
            }
            Monitor.Exit(this.syncObject);
        }

        /// <summary>
        /// Forwards the button's ChangeToolPallet event to TSMain, with this dialog as the sender.
        /// </summary>
        private void ChangeToolPalletFromTakeTestShooting(object sender, EventArgs e)
        {
            this.tsMain.ChangeToolPalletFromTakeTestShooting(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows any error stored by the mouse-down sequence. It takes the same lock, so it enters
        /// the monitor only once that sequence has released it.
        /// </summary>
        private void RegistAndTakeTestPictureButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Monitor.Enter(this.syncObject);
            this.tsMain.ShowErrorMessage();
            Monitor.Exit(this.syncObject);
        }

        /// <summary>
        /// In manual mode the caption is cleared, an empty caption is sent, and PCSetIndex is not
        /// set. Otherwise PCSetIndex is the selected index plus one (index 0 gives slot 1), and an
        /// empty caption is sent as "Untitled". TSMain then writes the data to the camera.
        /// </summary>
        private void SetClickWBToCamera(object sender, EventArgs e)
        {
            if (this.cameraController.CameraModel.IsSupportManualWhiteBalance)
            {
                this.TextBox_Caption.Text = "";
                this.tsMain.Caption = this.TextBox_Caption.Text;
            }
            else
            {
                this.tsMain.PCSetIndex = this.ComboBox_PersonalWB.SelectedIndex + 1;
                if (string.IsNullOrEmpty(this.TextBox_Caption.Text))
                {
                    this.tsMain.Caption = "Untitled";
                }
                else
                {
                    this.tsMain.Caption = this.TextBox_Caption.Text;
                }
            }
            this.tsMain.SetUsersetDataToCamera();
        }

        /// <summary>
        /// InitializeComponent wires this handler to the form, the labels and the panel, so a
        /// right-click on any of them closes the dialog.
        /// </summary>
        private void TSClickWB_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.BitmapButton_Close_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Refuses to close while a test shot is in progress and the owner form is closing.
        /// Otherwise it runs the same cleanup as the close button.
        /// </summary>
        private void WhiteBalanceDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.tsMain.IsTakeTestShooting && e.CloseReason == CloseReason.FormOwnerClosing)
            {
                e.Cancel = true;
                return;
            }
            this.tsMain.FlagOpenClickWBDialog = false;
            this.tsMain.FlagRegisterCamera = false;
            this.tsMain.MakeEnlargementImage(false);
            this.tsMain.Focus();
            base.Dispose();
        }

        /// <summary>
        /// 256 is WM_KEYDOWN. Ctrl+Space is swallowed while shooting, and starts a shot only when
        /// both the dialog flag and the register flag are set. Space on its own, outside the
        /// caption box, turns on TSMain's special-key cursor and is consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == 256)
            {
                if (keyData == (Keys.Control | Keys.Space))
                {
                    if (TakeTestPictureCommand.IsTakeTestPicture || this.tsMain.IsTakeTestShooting)
                    {
                        return true;
                    }
                    if (this.tsMain.FlagOpenClickWBDialog && this.tsMain.FlagRegisterCamera)
                    {
                        this.RegistAndTakeTestShooting(this, EventArgs.Empty);
                        return true;
                    }
                }
                if (keyData == Keys.Space && !this.TextBox_Caption.Focused)
                {
                    this.tsMain.FlagSpecialKey = true;
                    this.tsMain.ChangeCursor();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 257 is WM_KEYUP. Key-up messages go to the form's own key processing, so TSClickWB_KeyUp
        /// sees a Space release even when a child control has focus.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message msg)
        {
            if (msg.Msg == 257)
            {
                return base.ProcessKeyMessage(ref msg);
            }
            return base.ProcessKeyPreview(ref msg);
        }

        /// <summary>
        /// Undoes the Space key-down handling in ProcessCmdKey by clearing the special-key flag and
        /// refreshing the cursor.
        /// </summary>
        private void TSClickWB_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space && !this.TextBox_Caption.Focused)
            {
                this.tsMain.FlagSpecialKey = false;
                this.tsMain.ChangeCursor();
            }
        }

        /// <summary>
        /// While Ctrl is held, characters pass unfiltered, so shortcuts such as paste still work.
        /// Otherwise any character rejected by IsEffectiveOfCaption is dropped. Pasted text is
        /// filtered in TextChanged.
        /// </summary>
        private void TextBox_Caption_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                return;
            }
            e.Handled = !EDSDKLib.EDSDK.IsEffectiveOfCaption(e.KeyChar);
        }

        /// <summary>
        /// Keeps only the characters that IsEffectiveOfCaption accepts. Setting Text can raise this
        /// handler again, but that pass gets a clean string and changes nothing.
        /// </summary>
        private void TextBox_Caption_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string text = textBox.Text;
            string text2 = string.Empty;
            for (int i = 0; i < text.Length; i++)
            {
                if (EDSDKLib.EDSDK.IsEffectiveOfCaption(text[i]))
                {
                    text2 += text[i].ToString();
                }
            }
            textBox.Text = text2;
        }

        /// <summary>
        /// Disposes designer components, if any were created, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. The combo is a DropDownList, so only listed slots can be
        /// chosen. The combo and the caption box are fixed at 256 pixels wide, and updateProperty
        /// measures labels against that width.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TSClickWB));
            this.Label_PersonalWB = new Label();
            this.ComboBox_PersonalWB = new ComboBox();
            this.Label_Caption = new Label();
            this.TextBox_Caption = new TextBox();
            this.Label_Explain = new Label();
            this.panelOlc2 = new Panel();
            this.RegistAndTakeTestPictureButton = new TakeTestPictureButton();
            this.labelTestShots1 = new CustomControl.AntiAliasLabel();
            this.BmpCloseButton = new CustomControl.BitmapButton();
            this.panelOlc2.SuspendLayout();
            ((ISupportInitialize)this.RegistAndTakeTestPictureButton).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.Label_PersonalWB, "Label_PersonalWB");
            this.Label_PersonalWB.ForeColor = Color.White;
            this.Label_PersonalWB.Name = "Label_PersonalWB";
            this.Label_PersonalWB.MouseClick += new MouseEventHandler(this.TSClickWB_MouseClick);
            resources.ApplyResources(this.ComboBox_PersonalWB, "ComboBox_PersonalWB");
            this.ComboBox_PersonalWB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox_PersonalWB.FormattingEnabled = true;
            this.ComboBox_PersonalWB.MaximumSize = new Size(256, 0);
            this.ComboBox_PersonalWB.MinimumSize = new Size(256, 0);
            this.ComboBox_PersonalWB.Name = "ComboBox_PersonalWB";
            this.ComboBox_PersonalWB.SelectedIndexChanged += new EventHandler(this.ComboBox_PersonalWB_SelectedIndexChanged);
            resources.ApplyResources(this.Label_Caption, "Label_Caption");
            this.Label_Caption.ForeColor = Color.White;
            this.Label_Caption.Name = "Label_Caption";
            this.Label_Caption.MouseClick += new MouseEventHandler(this.TSClickWB_MouseClick);
            resources.ApplyResources(this.TextBox_Caption, "TextBox_Caption");
            this.TextBox_Caption.MaximumSize = new Size(256, 21);
            this.TextBox_Caption.MinimumSize = new Size(256, 21);
            this.TextBox_Caption.Name = "TextBox_Caption";
            this.TextBox_Caption.TextChanged += new EventHandler(this.TextBox_Caption_TextChanged);
            this.TextBox_Caption.KeyPress += new KeyPressEventHandler(this.TextBox_Caption_KeyPress);
            resources.ApplyResources(this.Label_Explain, "Label_Explain");
            this.Label_Explain.BackColor = Color.Transparent;
            this.Label_Explain.ForeColor = Color.White;
            this.Label_Explain.Name = "Label_Explain";
            this.Label_Explain.MouseClick += new MouseEventHandler(this.TSClickWB_MouseClick);
            resources.ApplyResources(this.panelOlc2, "panelOlc2");
            this.panelOlc2.BackgroundImage = TestShootResource.TS_SUB_INFO;
            this.panelOlc2.Controls.Add(this.RegistAndTakeTestPictureButton);
            this.panelOlc2.Controls.Add(this.labelTestShots1);
            this.panelOlc2.Name = "panelOlc2";
            this.panelOlc2.MouseClick += new MouseEventHandler(this.TSClickWB_MouseClick);
            resources.ApplyResources(this.RegistAndTakeTestPictureButton, "RegistAndTakeTestPictureButton");
            this.RegistAndTakeTestPictureButton.BackColor = Color.Transparent;
            this.RegistAndTakeTestPictureButton.ForeColor = Color.Transparent;
            this.RegistAndTakeTestPictureButton.ImageClicked = TestShootResource.TS_TEST_RELEASE_S_C;
            this.RegistAndTakeTestPictureButton.ImageDisabled = TestShootResource.TS_TEST_RELEASE_S_D;
            this.RegistAndTakeTestPictureButton.ImageFocused = TestShootResource.TS_TEST_RELEASE_S_R;
            this.RegistAndTakeTestPictureButton.ImageMask = null;
            this.RegistAndTakeTestPictureButton.ImageMouseOver = TestShootResource.TS_TEST_RELEASE_S_R;
            this.RegistAndTakeTestPictureButton.ImageNormal = TestShootResource.TS_TEST_RELEASE_S_N;
            this.RegistAndTakeTestPictureButton.InitialImage = TestShootResource.TS_TEST_RELEASE_S_N;
            this.RegistAndTakeTestPictureButton.MaximumSize = new Size(44, 42);
            this.RegistAndTakeTestPictureButton.MinimumSize = new Size(44, 42);
            this.RegistAndTakeTestPictureButton.Name = "RegistAndTakeTestPictureButton";
            this.RegistAndTakeTestPictureButton.TabStop = false;
            this.RegistAndTakeTestPictureButton.TransparentColor = Color.Empty;
            this.RegistAndTakeTestPictureButton.MouseDown += new MouseEventHandler(this.RegistAndTakeTestPictureButton_MouseDown);
            this.RegistAndTakeTestPictureButton.MouseUp += new MouseEventHandler(this.RegistAndTakeTestPictureButton_MouseUp);
            resources.ApplyResources(this.labelTestShots1, "labelTestShots1");
            this.labelTestShots1.BackColor = Color.Transparent;
            this.labelTestShots1.Name = "labelTestShots1";
            this.labelTestShots1.UseCompatibleTextRendering = true;
            this.labelTestShots1.MouseClick += new MouseEventHandler(this.TSClickWB_MouseClick);
            resources.ApplyResources(this.BmpCloseButton, "BmpCloseButton");
            this.BmpCloseButton.BackColor = Color.Transparent;
            this.BmpCloseButton.FlatAppearance.BorderSize = 0;
            this.BmpCloseButton.ForeColor = Color.Black;
            this.BmpCloseButton.Image = null;
            this.BmpCloseButton.ImageClicked = EOSUtility.Properties.Resources.EU_BTN_C;
            this.BmpCloseButton.ImageDisabled = EOSUtility.Properties.Resources.EU_BTN_D;
            this.BmpCloseButton.ImageFocused = EOSUtility.Properties.Resources.EU_BTN_R;
            this.BmpCloseButton.ImageMask = null;
            this.BmpCloseButton.ImageMouseOver = EOSUtility.Properties.Resources.EU_BTN_R;
            this.BmpCloseButton.ImageNormal = EOSUtility.Properties.Resources.EU_BTN_N;
            this.BmpCloseButton.Name = "BmpCloseButton";
            this.BmpCloseButton.TextRendering = TextRenderingHint.AntiAlias;
            this.BmpCloseButton.TransparentColor = Color.Empty;
            this.BmpCloseButton.UseVisualStyleBackColor = true;
            this.BmpCloseButton.Click += new EventHandler(this.BitmapButton_Close_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(75, 75, 75);
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.Label_Explain);
            base.Controls.Add(this.BmpCloseButton);
            base.Controls.Add(this.TextBox_Caption);
            base.Controls.Add(this.Label_Caption);
            base.Controls.Add(this.ComboBox_PersonalWB);
            base.Controls.Add(this.Label_PersonalWB);
            base.Controls.Add(this.panelOlc2);
            this.ForeColor = Color.White;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "TSClickWB";
            this.MouseClick += new MouseEventHandler(this.TSClickWB_MouseClick);
            base.KeyUp += new KeyEventHandler(this.TSClickWB_KeyUp);
            base.FormClosing += new FormClosingEventHandler(this.WhiteBalanceDialog_FormClosing);
            this.panelOlc2.ResumeLayout(false);
            this.panelOlc2.PerformLayout();
            ((ISupportInitialize)this.RegistAndTakeTestPictureButton).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
