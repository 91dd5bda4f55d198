/*
 * Hosts the flash settings window and keeps it in step with a StroboController and a
 * CameraController's CameraModel, whose events it subscribes to and re-dispatches onto the UI
 * thread before acting. The two child panels get the same StroboController, and each camera or
 * flash change recomputes which buttons are enabled. Some camera property changes, and the error
 * codes reported when a setting phase ends, make the form close itself. Closing never destroys the
 * form: FormClosing cancels it, hides the window and detaches the handlers. If the controller is
 * busy, FormClosing waits on timerClose and tries again. updateState reads stroboController
 * whenever cameraController is set, so setStroboController must be called before
 * setCameraController.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EOSUtility
{
    /// <summary>
    /// AcV[
    /// </summary>
    public class StroboSetting : Form
    {
        /// <summary>
        /// XgpRg[
        /// </summary>
        private StroboController stroboController = null;

        /// <summary>
        /// JRg[
        /// </summary>
        private CameraController cameraController = null;

        /// <summary>
        /// bZ[WE[B
        /// </summary>
        private MessageBoxEx msgBox = null;

        /// <summary>
        /// Ý[h
        /// </summary>
        private StroboController.Phase currentPhase = StroboController.Phase.NONE;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shown or hidden by panelTail_Click; its Y position compared with panelTail's tells
        /// whether the wireless section is expanded.
        /// </summary>
        private System.Windows.Forms.Panel panelWireless;
        private System.Windows.Forms.Panel panelFlash;
        private StroboWirelessPanel stroboWirelessPanel;
        private StroboSettingPanel stroboSettingPanel;
        private CustomControl.BitmapButton btnSave;
        private CustomControl.BitmapButton btnLoad;
        private CustomControl.BitmapButton btnModeling;
        private CustomControl.BitmapButton btnClose;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        /// <summary>
        /// Clickable handle that expands or collapses panelWireless, always placed directly below
        /// the last visible section.
        /// </summary>
        private System.Windows.Forms.Panel panelTail;
        /// <summary>
        /// Drives deferred closing: the designer sets 200 ms, settingPhase raises it to 3000 ms,
        /// and each tick closes any open message box and then the form.
        /// </summary>
        private System.Windows.Forms.Timer timerClose;
                
        /// <summary>
        /// RXgN^
        /// </summary>
        public StroboSetting()
        {
            // Must run first, because it creates openFileDialog, which the next line uses.
            this.InitializeComponent();

            // tH_iO
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        /// <summary>
        /// JRg[
        /// </summary>
        /// <param name="cameraController">JRg[</param>
        public void setCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            if (this.cameraController != null)
            {
                // These handlers stay attached until FormClosing removes them, even while the form
                // is hidden.
                this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(this.cameraPropertyChanged);
                this.cameraController.CameraModel.JobStatusChanged += new StateEventHandler(cameraJobStatusChangedEventHandler);
                // updateState also reads stroboController here, so that controller must already be
                // set.
                this.updateState();
            }
        }

        /// <summary>
        /// XgpRg[
        /// </summary>
        /// <param name="stroboController"/>
        public void setStroboController(StroboController stroboController)
        {
            this.stroboController = stroboController;
            if (this.stroboController != null)
            {
                // Flash property and phase events drive auto-closing and the enabling of the Load
                // and Save buttons.
                this.stroboController.StroboPropertyChanged += new PropertyChangedEventHandler(this.propertyChanged);
                this.stroboController.StroboSettingPhase += new StroboController.StroboCtrlPhaseEventHandler(this.settingPhase);
                // Both child panels get the same controller, so they share its state with this
                // form.
                this.stroboSettingPanel.setStroboController(this.stroboController);
                this.stroboWirelessPanel.setStroboController(this.stroboController);
            }
        }

        /// <summary>
        /// y StroboSetting :: Ît]gZbgClMixg z
        /// </summary>        
        private void StroboSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling on every path means Close only hides the form, so the same instance can
            // be shown again and re-activated by VisibleChanged.
            e.Cancel = true;
            if (this.stroboController != null)
            {
                if (this.stroboController.IsBusy)
                {
                    // Defers the close: the timer's next tick calls Close again, which re-enters
                    // this handler and re-arms the timer until the controller stops being busy.
                    this.timerClose.Enabled = true;
                    return;
                }
                else
                {
                    // Deactivation runs before the handlers are detached, so any events it raises
                    // still reach this form.
                    this.stroboController.DeactivateStroboSetting();
                    // A new delegate instance can remove the handler because delegates compare
                    // equal when their target and method match.
                    this.stroboController.StroboPropertyChanged -= new PropertyChangedEventHandler(this.propertyChanged);
                    this.stroboController.StroboSettingPhase -= new StroboController.StroboCtrlPhaseEventHandler(this.settingPhase);
                }
            }

            if (this.cameraController != null)
            {
                this.cameraController.CameraModel.PropertyChanged -= new PropertyChangedEventHandler(this.cameraPropertyChanged);
                this.cameraController.CameraModel.JobStatusChanged -= new StateEventHandler(this.cameraJobStatusChangedEventHandler);
            }

            // Both child panels are told to close even though this form is only hidden.
            this.stroboSettingPanel.CloseControl();
            this.stroboWirelessPanel.CloseControl();

            // OEBhEC̕
            for (int i = 0; i < this.OwnedForms.Length; ++i)
            {
                // Owned forms are closed here because hiding this form does not close them.
                this.OwnedForms[i].Close();
            }

            // CP[VBÌZ[u
            Properties.Settings.Default.FlashSettingLocation = this.Location;
            // Hiding keeps the form alive; the saved location is read back in StroboSetting_Load.
            this.Hide();
        }

        /// <summary>
        /// y StroboSetting :: [hClMixg z
        /// </summary>
        private void StroboSetting_Load(object sender, EventArgs e)
        {
            // Pu v[XÌÎ
            this.Location = Properties.Settings.Default.FlashSettingLocation;
            // Only the primary screen's bounds are checked, so a position on another monitor
            // counts as off-screen.
            int screenHeight = Screen.PrimaryScreen.Bounds.Height;
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;

            // The 10-pixel margin resets a window that is barely visible: on a 1920-pixel-wide
            // screen, a saved Left of 1915 exceeds 1910 and is reset.
            if ((this.Bounds.Left > screenWidth - 10) || (this.Bounds.Top > screenHeight - 10)
                || (this.Bounds.Right < 0) || (this.Bounds.Bottom < 0))
            {
                this.Location = new System.Drawing.Point(0, SystemInformation.SizingBorderWidth - 1);
            }
        }

        /// <summary>
        /// y StroboSetting :: [fBerZNg CxgÙÄ z
        /// </summary>
        private void propertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // fBerZNgÆN¨ÉÎÈCxgtbN
            if (this.InvokeRequired)
            {
                // invokeÅføçÌÍKØÈ
                this.Invoke(new PropertyChangedEventHandler(this.propertyChanged), new object[] { sender, e });
                // This handler uses the blocking Invoke, unlike the camera handlers, which use
                // BeginInvoke.
                return;
            }

            // Pu v[XÌÎ
            if ((0xFFFF == e.PropertyID) && this.Visible)
            {
                // Év[XªªÔÅÈ¢êÍÂ¶éÉÈBðÂ
                this.cameraController.actionPerformed("Warning", new WarningEventArgs(129));
                // Property 0xFFFF closes the form only while it is visible, after warning 129 is
                // sent through the camera controller.
                this.Close();
            }
        }

        /// <summary>
        /// y StroboSettingPanel :: XgpÌêíÔÏ½ÆÌCxg z
        /// </summary>
        protected virtual void settingPhase(object sender, StroboController.StroboCtrlPhaseEventArgs e)
        {
            // fBerZNgÆN¨ÉÎÈCxgtbN
            if (this.InvokeRequired)
            {
                // invokeÅføçÌÍKØÈ
                this.BeginInvoke(new StroboController.StroboCtrlPhaseEventHandler(this.settingPhase), new object[] { sender, e });
                return;
            }

            // Stored before updateState, because Load and Save are enabled only while the phase is
            // NONE.
            this.currentPhase = e.SettingPhase;

            // ãÔð®éX
            this.updateState();

            switch (e.SettingPhase)
            {
                case StroboController.Phase.NONE:
                    // The default cursor comes back only in the NONE phase, which ends a UILOCK.
                    this.Cursor = Cursors.Default;
                    
                    // A finished phase is checked for an error code; codes 0x40001 and 0x40002
                    // show a message box and then close the form.
                    switch (this.stroboController.StroboLastError)
                    {
                        case 0x40001:
                            // The timer starts before the modal dialog. If the user does not
                            // dismiss it within 3000 ms, timerClose_Tick closes the box and then
                            // the form. The interval stays at 3000 afterwards, so later deferred
                            // closes also wait that long.
                            this.timerClose.Interval = 3000;
                            this.timerClose.Enabled = true;
                            this.msgBox = new MessageBoxEx();
                            this.msgBox.MessageIcon = MessageBoxIcon.Exclamation;
                            this.msgBox.Caption = "EOS Utility";
                            this.msgBox.Buttons = MessageBoxButtons.OK;
                            this.msgBox.MessageText = StringTable.MSG_STROBO_CONNECT_ERR_MSG.Replace("\\n", "\n");
                            this.msgBox.StartPosition = FormStartPosition.CenterParent;
                            // ShowDialog blocks until the box closes, whether by the user or by
                            // timerClose_Tick, and only then does Close run.
                            this.msgBox.ShowDialog();
                            this.Close();
                            break;
                        case 0x40002:
                            this.timerClose.Interval = 3000;
                            this.timerClose.Enabled = true;
                            this.msgBox = new MessageBoxEx();
                            this.msgBox.MessageIcon = MessageBoxIcon.Exclamation;
                            this.msgBox.Caption = "EOS Utility";
                            this.msgBox.Buttons = MessageBoxButtons.OK;
                            this.msgBox.MessageText = StringTable.MSG_STROBO_CONNECT_EXTERNAL_FLASH_MSG.Replace("\\n", "\n");
                            this.msgBox.StartPosition = FormStartPosition.CenterParent;
                            this.msgBox.ShowDialog();
                            this.Close();
                            break;
                        // Error 0x40003 closes the form without any message.
                        case 0x40003:
                            this.Close();
                            break;
                        default:
                            // Any other code, including 0, just returns focus to this form.
                            this.Focus();
                            break;
                    }
                    break;
                case StroboController.Phase.UILOCK:
                    // The wait cursor stays until a later NONE phase restores the default.
                    this.Cursor = Cursors.WaitCursor;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// y StroboSetting :: [hNbN z
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string dir = Properties.Settings.Default.FlashSettingFileInitialDirectory;

            // Reset clears every dialog property, the Filter included, so the filter is saved
            // first and put back afterwards.
            string oldFilter = this.saveFileDialog.Filter;
            this.saveFileDialog.Reset();
            this.saveFileDialog.Filter = oldFilter;
            // Falls back to the user's Personal folder when the remembered directory is empty or
            // no longer exists.
            if ((dir == string.Empty) || !Directory.Exists(dir))
            {
                this.saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                this.saveFileDialog.InitialDirectory = dir;
            }

            if (DialogResult.OK == this.saveFileDialog.ShowDialog(this))
            {
                // iO Êm
                Properties.Settings.Default.FlashSettingFileInitialDirectory = Path.GetDirectoryName(this.saveFileDialog.FileName);

                // The chosen directory is remembered even when there is no controller and nothing
                // is saved.
                if (this.stroboController != null)
                {
                    this.stroboController.SaveToFile(this.saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// y StroboSetting :: [hNbN z
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // The nonzero start value means that with no stroboController the load is reported as
            // failed: err stays 96 and the invalid-file message appears.
            uint err = 96;
            string dir = Properties.Settings.Default.FlashSettingFileInitialDirectory;
            
            // Ètð[h·é
            string oldFilter = this.openFileDialog.Filter;
            this.openFileDialog.Reset();
            this.openFileDialog.Filter = oldFilter;
            if ((dir == string.Empty) || !Directory.Exists(dir))
            {
                this.openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                this.openFileDialog.InitialDirectory = dir;
            }
            
            if (DialogResult.OK == this.openFileDialog.ShowDialog(this))
            {
                // iO
                Properties.Settings.Default.FlashSettingFileInitialDirectory = Path.GetDirectoryName(this.openFileDialog.FileName);

                // Êmû
                if (!File.Exists(this.openFileDialog.FileName))
                {
                    // A file that no longer exists is skipped silently, though its directory has
                    // already been remembered.
                    return;
                }
                
                // C^tF[X@»è
				if (this.stroboController != null)
				{
                    err = this.stroboController.LoadFromFile(this.openFileDialog.FileName);
				}
                // XgpbZ[W
                if (err != 0)
                {
                    // Any nonzero result from LoadFromFile shows the same invalid-file-version
                    // message.
                    MessageBox.Show(this, StringTable.MSG_INVALID_FILE_VERSION, "EOS Utility");
                    return;
                }
            }
        }

        /// <summary>
        /// y StroboSetting :: [hNbN z
        /// </summary>
        private void panelTail_Click(object sender, EventArgs e)
        {
            // Clicking the handle toggles the wireless section by moving the handle and resizing
            // the form by exactly panelWireless's height.
            this.panelFlash.Focus();

            // ¡Ì¶Ôð]·é
            if (this.panelWireless.Location.Y == this.panelTail.Location.Y)
            {
                // Example: with panelWireless at Y=200 and height 150, the collapsed handle sits
                // at 200; a click moves it to 350 and grows the form by 150, and the next click
                // reverses both.
                this.panelTail.Location = new System.Drawing.Point(0, this.panelWireless.Location.Y + this.panelWireless.Size.Height);
                this.panelWireless.Visible = true;
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + this.panelWireless.Size.Height);
            }
            else
            {
                this.panelTail.Location = this.panelWireless.Location;
                this.panelWireless.Visible = false;
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - this.panelWireless.Size.Height);
            }
        }

        /// <summary>
        /// y StroboSetting :: [hClbN z
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Goes through StroboSetting_FormClosing, so the form is hidden and not destroyed.
            this.Close();
        }

        /// <summary>
        /// y StroboSetting :: bgXVÖ z
        /// </summary>
        private void updateState()
        {
            // bhJ
            if (this.cameraController != null)
            {
                // bhÍÜæý¼ÉÍI³¹È¢
                // picÌóÔ:Expanded(2)ÍLøXCbÌÔÍwüsüð³¹È½¢
                this.btnModeling.Enabled = (this.cameraController.CameraModel.EvfOutputDevice == 0)
                    && (this.cameraController.CameraModel.LensStatus != 0)
                    && (this.stroboController.TargetFlash != 0)
                    && (this.cameraController.CameraModel.MirrorUpStetus != 2) 
                    && (this.cameraController.CameraModel.DownloadSpecialProperty("IsButtonSwapDepthOfFieldPreview") == 0) 
                    && (this.stroboController.StroboFiring != 0) && (this.cameraController.CameraModel.JobStatus == 0);

                // Load and Save share one flag: both are disabled when MirrorUpStetus is 2 or when
                // a setting phase other than NONE is active.
                bool enabled = (this.cameraController.CameraModel.MirrorUpStetus != 2) && (StroboController.Phase.NONE == this.currentPhase);
                this.btnLoad.Enabled = enabled;
                this.btnSave.Enabled = enabled;
            }
        }

        /// <summary>
        /// y StroboSetting :: yCv[eBrQ[eBLàfM엟Ág z
        /// </summary>
        private void cameraPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // fBerZNgÆN¨ÉÎÈCxgtbN
            if (this.InvokeRequired)
            {
                // invokeÅføçÌÍKØÈ
                this.BeginInvoke(new PropertyChangedEventHandler(this.cameraPropertyChanged), new object[] { sender, e });
                // BeginInvoke queues the call and returns, so the camera's thread does not wait
                // for the UI.
                return;
            }

            // |C^t[U@ÏX
            if ((e.PropertyID == 0x0500) || (e.PropertyID == 0x0416) || (e.PropertyID == 0x01000421)) 
            {
                // For 0x01000421 this runs unconditionally, and the final else-if below runs it
                // again when the form is visible.
                this.updateState();
            }

            // TCgeBu X}[gÆæÂÌèÚAChdà
            if ((e.PropertyID == 0x0400) || (e.PropertyID == 0x01000422))
            {
                // After property 0x0400 or 0x01000422, the form closes if ImageMode is set, AEMode
                // is 20 or MovieSwStatus is nonzero, and only while visible.
                if (this.cameraController.CameraModel.ImageMode || (this.cameraController.CameraModel.AEMode == 20) || (0 != this.cameraController.CameraModel.MovieSwStatus))
                {
                    // Év[XªªÔÅÈ¢êÍÂ¶éÉÈBðÂ
                    if (this.Visible)
                    {
                        this.cameraController.actionPerformed("Warning", new WarningEventArgs(129));
                        this.Close();
                    }
                }
            }
            // OZ[bNXCb
            else if (e.PropertyID == 0x0009)
            {
                //å·ÌäÎÓ§¿
                if (!this.stroboController.IsBusy && this.Visible)
                {
                    // Év[XªªÔÅÈ¢êÍÂ¶éÉÈBðÂ
                    this.cameraController.actionPerformed("Warning", new WarningEventArgs(129));
                    // Property 0x0009 closes the form only while the flash controller is idle and
                    // the form is visible; a busy controller leaves it open.
                    this.Close();
                    return;
                }
            }
            else if (e.PropertyID == 0x01000517)
            {
                // Property 0x01000517 follows the same rule as 0x0009 above.
                if (!this.stroboController.IsBusy && this.Visible)
                {
                    // Év[XªªÔÅÈ¢êÍÂ¶éÉÈBðÂ
                    this.cameraController.actionPerformed("Warning", new WarningEventArgs(129));
                    this.Close();
                    return;
                }
            }
            else if ((e.PropertyID == 0x01000434) || (e.PropertyID == 0x0117))
            {
                // Properties 0x01000434 and 0x0117 close the form only when the controller's
                // Operation is 0.
                if ((0 == (int)this.stroboController.Operation) && this.Visible)
                {
                    // Év[XªªÔÅÈ¢êÍÂ¶éÉÈBðÂ
                    this.cameraController.actionPerformed("Warning", new WarningEventArgs(129));
                    this.Close();
                    return;
                }
            }
            else if (e.PropertyID == 0x01000421)
            {
                // bgÏX
                if (this.Visible)
                {
                    // Updates the buttons only while visible, on top of the unconditional update
                    // above.
                    this.updateState();
                }
            }
        }

        /// <summary>
        /// y StroboSetting :: bhNbN z
        /// </summary>
        private void btnModeling_Click(object sender, EventArgs e)
        {
            // Sends property 0x0504 as a pulse: it is set to 1, then 0 after 500 ms.
            if (this.cameraController != null && 0 == this.cameraController.CameraModel.EvfOutputDevice)
            {
                // {^@ON
                this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x0504, 0, 4, 1));
                // The sleep runs on the UI thread, so the window is frozen for the half second
                // between the two sends.
                System.Threading.Thread.Sleep(500);
                // {^@OFF
                this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x0504, 0, 4, 0));
            }
        }

        /// <summary>
        /// y StroboSetting :: Év[Xpbp[WE[bhõÁ¦Ü» ó M z
        /// </summary>
        private void timerClose_Tick(object sender, EventArgs e)
        {
            // msgBox is null when no error box was ever shown, and may already be disposed after
            // the user dismissed it.
            if (this.msgBox != null && !this.msgBox.IsDisposed)
            {
                this.msgBox.Close();
            }
                        
            // Disabled before closing, so each arming gives one tick; FormClosing re-enables it if
            // the controller is still busy.
            this.timerClose.Enabled = false;

            // Év[XªóMell
            if(!this.IsDisposed)
            {
                // The disposal check keeps Close from running on a form that has already been
                // disposed.
                this.Close();
            }
        }

        /// <summary>
        /// y StroboSetting :: Errn、Évfæ½c ó MÔ§ä© z
        /// </summary>
        private void StroboSetting_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (this.stroboController != null)
                {
                    // Runs on every show, matching the DeactivateStroboSetting call in FormClosing
                    // on every hide.
                    this.stroboController.ActivateStroboSetting();
                }
            }
        }

        private void cameraJobStatusChangedEventHandler(object sender, StateEventArgs e)
        {
            // fBerZNgÆN¨ÉÎÈCxgtbN
            if (this.InvokeRequired)
            {
                // invokeÅføçÌÍKØÈ
                this.BeginInvoke(new StateEventHandler(this.cameraJobStatusChangedEventHandler), new object[] { sender, e });
                return;
            }
            // The modeling button is enabled only while JobStatus is 0, so every job status change
            // has to recompute the button states.
            this.updateState();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds timerClose, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StroboSetting));
            this.panelWireless = new System.Windows.Forms.Panel();
            this.btnModeling = new CustomControl.BitmapButton();
            this.btnClose = new CustomControl.BitmapButton();
            this.btnLoad = new CustomControl.BitmapButton();
            this.btnSave = new CustomControl.BitmapButton();
            this.stroboWirelessPanel = new StroboWirelessPanel();
            this.panelFlash = new System.Windows.Forms.Panel();
            this.stroboSettingPanel = new StroboSettingPanel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panelTail = new System.Windows.Forms.Panel();
            this.timerClose = new System.Windows.Forms.Timer(this.components);
            this.panelWireless.SuspendLayout();
            this.panelFlash.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWireless
            // 
            this.panelWireless.Controls.Add(this.btnModeling);
            this.panelWireless.Controls.Add(this.btnClose);
            this.panelWireless.Controls.Add(this.btnLoad);
            this.panelWireless.Controls.Add(this.btnSave);
            this.panelWireless.Controls.Add(this.stroboWirelessPanel);
            resources.ApplyResources(this.panelWireless, "panelWireless");
            this.panelWireless.Name = "panelWireless";
            // 
            // btnModeling
            // 
            this.btnModeling.BackColor = System.Drawing.Color.Transparent;
            this.btnModeling.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnModeling, "btnModeling");
            this.btnModeling.ForeColor = System.Drawing.Color.Black;
            this.btnModeling.Image = null;
            this.btnModeling.ImageClicked = StroboResource.EU_FLASH_BUTTON_L_C;
            this.btnModeling.ImageDisabled = StroboResource.EU_FLASH_BUTTON_L_D;
            this.btnModeling.ImageFocused = StroboResource.EU_FLASH_BUTTON_L_R;
            this.btnModeling.ImageMask = null;
            this.btnModeling.ImageMouseOver = StroboResource.EU_FLASH_BUTTON_L_R;
            this.btnModeling.ImageNormal = StroboResource.EU_FLASH_BUTTON_L_N;
            this.btnModeling.Name = "btnModeling";
            this.btnModeling.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnModeling.TransparentColor = System.Drawing.Color.Empty;
            this.btnModeling.UseVisualStyleBackColor = true;
            this.btnModeling.Click += new System.EventHandler(this.btnModeling_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Image = null;
            this.btnClose.ImageClicked = StroboResource.EU_FLASH_BUTTON_C;
            this.btnClose.ImageDisabled = StroboResource.EU_FLASH_BUTTON_D;
            this.btnClose.ImageFocused = StroboResource.EU_FLASH_BUTTON_R;
            this.btnClose.ImageMask = null;
            this.btnClose.ImageMouseOver = StroboResource.EU_FLASH_BUTTON_R;
            this.btnClose.ImageNormal = StroboResource.EU_FLASH_BUTTON_N;
            this.btnClose.Name = "btnClose";
            this.btnClose.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnClose.TransparentColor = System.Drawing.Color.Empty;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.Transparent;
            this.btnLoad.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.ForeColor = System.Drawing.Color.Black;
            this.btnLoad.Image = null;
            this.btnLoad.ImageClicked = StroboResource.EU_FLASH_BUTTON_C;
            this.btnLoad.ImageDisabled = StroboResource.EU_FLASH_BUTTON_D;
            this.btnLoad.ImageFocused = StroboResource.EU_FLASH_BUTTON_R;
            this.btnLoad.ImageMask = null;
            this.btnLoad.ImageMouseOver = StroboResource.EU_FLASH_BUTTON_R;
            this.btnLoad.ImageNormal = StroboResource.EU_FLASH_BUTTON_N;
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnLoad.TransparentColor = System.Drawing.Color.Empty;
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Image = null;
            this.btnSave.ImageClicked = StroboResource.EU_FLASH_BUTTON_C;
            this.btnSave.ImageDisabled = StroboResource.EU_FLASH_BUTTON_D;
            this.btnSave.ImageFocused = StroboResource.EU_FLASH_BUTTON_R;
            this.btnSave.ImageMask = null;
            this.btnSave.ImageMouseOver = StroboResource.EU_FLASH_BUTTON_R;
            this.btnSave.ImageNormal = StroboResource.EU_FLASH_BUTTON_N;
            this.btnSave.Name = "btnSave";
            this.btnSave.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.btnSave.TransparentColor = System.Drawing.Color.Empty;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // stroboWirelessPanel
            // 
            this.stroboWirelessPanel.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.stroboWirelessPanel, "stroboWirelessPanel");
            this.stroboWirelessPanel.Name = "stroboWirelessPanel";
            // 
            // panelFlash
            // 
            this.panelFlash.Controls.Add(this.stroboSettingPanel);
            resources.ApplyResources(this.panelFlash, "panelFlash");
            this.panelFlash.Name = "panelFlash";
            // 
            // stroboSettingPanel
            // 
            this.stroboSettingPanel.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.stroboSettingPanel, "stroboSettingPanel");
            this.stroboSettingPanel.Name = "stroboSettingPanel";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // panelTail
            // 
            this.panelTail.BackgroundImage = StroboResource.EU_FLASH_HANDLE;
            resources.ApplyResources(this.panelTail, "panelTail");
            this.panelTail.Name = "panelTail";
            this.panelTail.Click += new System.EventHandler(this.panelTail_Click);
            // 
            // timerClose
            // 
            this.timerClose.Interval = 200;
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // StroboSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelTail);
            this.Controls.Add(this.panelFlash);
            this.Controls.Add(this.panelWireless);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StroboSetting";
            this.Load += new System.EventHandler(this.StroboSetting_Load);
            this.VisibleChanged += new System.EventHandler(this.StroboSetting_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StroboSetting_FormClosing);
            this.panelWireless.ResumeLayout(false);
            this.panelFlash.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
