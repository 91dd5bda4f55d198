/*
 * Shows a panel of buttons for choosing the camera's built-in strobo mode and keeps them in step
 * with the camera model. setCameraController must run first: it subscribes updateValue and
 * updateList to the model's property events. Those handlers highlight the current mode in aqua and
 * enable only the modes the camera reports as selectable. Clicking a mode button raises
 * BuiltinStroboModeChanged and sends a "setproperty" action to the controller, whose callback
 * backMenu raises BackToMenu when the result is zero.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EDSDKLib;

namespace EOSUtility
{
    public class StroboBuiltinStroboMode : UserControl
    {
        /// <summary>
        /// Raised to leave this panel: by the return button, by a successful mode change in
        /// backMenu, and when updateValue sees the PropertyEvfImageData ID.
        /// </summary>
        public event EventHandler BackToMenu;
        /// <summary>
        /// Raised on a mode click before the set request is sent, so listeners hear of it whether
        /// or not the camera accepts the value.
        /// </summary>
        public event EventHandler BuiltinStroboModeChanged;
        /// <summary>
        /// Null until setCameraController runs; setBuiltinStroboMode sends nothing while it is
        /// null.
        /// </summary>
        private CameraController cameraController;
        /// <summary>
        /// All five option rows, so resets, recoloring and disabling can loop over them; only the
        /// first three map to strobo modes.
        /// </summary>
        private CameraSettingTextBox[] menus;

        /// <summary>
        /// Property ID of the built-in strobo mode.
        /// </summary>
        private const uint PropertyBuiltinStroboMode = 0x01000434;

        /// <summary>
        /// Property ID that makes the panel return to the menu.
        /// </summary>
        private const uint PropertyEvfImageData = 0x01000515;

        /// <summary>
        /// Built-in strobo mode: normal firing.
        /// </summary>
        private const uint BuiltinNormalFiring = 0;

        /// <summary>
        /// Built-in strobo mode: easy wireless.
        /// </summary>
        private const uint BuiltinEasyWireless = 1;

        /// <summary>
        /// Built-in strobo mode: custom wireless.
        /// </summary>
        private const uint BuiltinCustomWireless = 2;

        private System.ComponentModel.IContainer components;
        private CustomControl.AntiAliasLabel labelTitle;
        private CameraSettingTextBox btnReturn;
        private Panel panel2;
        private Panel panel1;
        private CameraSettingTextBox menuItem5;
        private CameraSettingTextBox menuItem4;
        private CameraSettingTextBox btnNormalFiring;
        private CameraSettingTextBox btnEasyWireless;
        private CameraSettingTextBox btnCustomWireless;

        /// <summary>
        /// Constructor.
        /// </summary>
        public StroboBuiltinStroboMode()
        {
            InitializeComponent();

            menus = new CameraSettingTextBox[5] 
            {btnNormalFiring, btnEasyWireless, btnCustomWireless, menuItem4, menuItem5};
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false only the base class runs, following the standard dispose
            // pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StroboBuiltinStroboMode));
            this.panel2 = new Panel();
            this.btnReturn = new CameraSettingTextBox();
            this.panel1 = new Panel();
            this.btnNormalFiring = new CameraSettingTextBox();
            this.btnEasyWireless = new CameraSettingTextBox();
            this.btnCustomWireless = new CameraSettingTextBox();
            this.menuItem5 = new CameraSettingTextBox();
            this.menuItem4 = new CameraSettingTextBox();
            this.labelTitle = new CustomControl.AntiAliasLabel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = CameraSettingResource.EU_CAM_SET__A_BOTTOM;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnReturn);
            this.panel2.Name = "panel2";
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = Color.Transparent;
            this.btnReturn.DrawEdge = true;
            this.btnReturn.FocusColor = Color.FromArgb(203, 103, 255);
            this.btnReturn.ForeColor = Color.White;
            resources.ApplyResources(this.btnReturn, "btnReturn");
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.TextAlign = ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_DG;
            this.panel1.Controls.Add(this.btnNormalFiring);
            this.panel1.Controls.Add(this.btnEasyWireless);
            this.panel1.Controls.Add(this.btnCustomWireless);
            this.panel1.Controls.Add(this.menuItem5);
            this.panel1.Controls.Add(this.menuItem4);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnNormalFiring
            // 
            this.btnNormalFiring.BackColor = Color.FromArgb(87, 87, 87);
            this.btnNormalFiring.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_DG;
            this.btnNormalFiring.DrawEdge = false;
            this.btnNormalFiring.FocusColor = Color.FromArgb(203, 103, 255);
            resources.ApplyResources(this.btnNormalFiring, "btnNormalFiring");
            this.btnNormalFiring.ForeColor = Color.White;
            this.btnNormalFiring.Name = "btnNormalFiring";
            this.btnNormalFiring.TextAlign = ContentAlignment.MiddleLeft;
            this.btnNormalFiring.Click += new EventHandler(this.setBuiltinStroboMode);
            // 
            // btnEasyWireless
            // 
            this.btnEasyWireless.BackColor = Color.FromArgb(109, 109, 109);
            this.btnEasyWireless.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_LG;
            this.btnEasyWireless.DrawEdge = false;
            this.btnEasyWireless.FocusColor = Color.FromArgb(203, 103, 255);
            resources.ApplyResources(this.btnEasyWireless, "btnEasyWireless");
            this.btnEasyWireless.ForeColor = Color.White;
            this.btnEasyWireless.Name = "btnEasyWireless";
            this.btnEasyWireless.TextAlign = ContentAlignment.MiddleLeft;
            this.btnEasyWireless.TextValue = null;
            this.btnEasyWireless.Click += new EventHandler(this.setBuiltinStroboMode);
            // 
            // btnCustomWireless
            // 
            this.btnCustomWireless.BackColor = Color.FromArgb(87, 87, 87);
            this.btnCustomWireless.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_DG;
            this.btnCustomWireless.DrawEdge = false;
            this.btnCustomWireless.FocusColor = Color.FromArgb(203, 103, 255);
            resources.ApplyResources(this.btnCustomWireless, "btnCustomWireless");
            this.btnCustomWireless.ForeColor = Color.White;
            this.btnCustomWireless.Name = "btnCustomWireless";
            this.btnCustomWireless.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCustomWireless.Click += new EventHandler(this.setBuiltinStroboMode);
            // 
            // menuItem5
            // 
            this.menuItem5.BackColor = Color.FromArgb(87, 87, 87);
            this.menuItem5.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_DG;
            this.menuItem5.DrawEdge = false;
            this.menuItem5.FocusColor = Color.FromArgb(203, 103, 255);
            resources.ApplyResources(this.menuItem5, "menuItem5");
            this.menuItem5.ForeColor = Color.White;
            this.menuItem5.Name = "menuItem5";
            this.menuItem5.TabStop = false;
            this.menuItem5.TextAlign = ContentAlignment.MiddleLeft;
            this.menuItem5.TextValue = null;
            // 
            // menuItem4
            // 
            this.menuItem4.BackColor = Color.FromArgb(109, 109, 109);
            this.menuItem4.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_LG;
            this.menuItem4.DrawEdge = false;
            this.menuItem4.FocusColor = Color.FromArgb(203, 103, 255);
            resources.ApplyResources(this.menuItem4, "menuItem4");
            this.menuItem4.ForeColor = Color.White;
            this.menuItem4.Name = "menuItem4";
            this.menuItem4.TabStop = false;
            this.menuItem4.TextAlign = ContentAlignment.MiddleLeft;
            this.menuItem4.TextValue = null;
            // 
            // labelTitle
            // 
            this.labelTitle.ForeColor = Color.Black;
            this.labelTitle.Image = CameraSettingResource.EU_SET_BAR_TITLE;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.UseCompatibleTextRendering = true;
            this.labelTitle.UseMnemonic = false;
            // 
            // StroboBuiltinStroboMode
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.labelTitle);
            this.Name = "StroboBuiltinStroboMode";
            resources.ApplyResources(this, "$this");
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set CameraController.
        /// </summary>
        /// <param name="cameraController">CameraController.</param>
        public void setCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;

            // Each call adds another subscription, so calling this twice makes every property
            // event run the handlers twice.
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
            this.cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(updateList);

            // All five rows are cleared first; the three mode rows are then relabeled and enabled,
            // while menuItem4 and menuItem5 stay empty and disabled.
            foreach (CameraSettingTextBox menu in menus)
            {
                menu.TextValue = string.Empty;
                menu.Tag = null;
                menu.Enabled = false;
            }

            labelTitle.Text = StringTable.STR_STROBO_BUILTIN_STROBO_MODE;

            btnNormalFiring.TextValue = StringTable.STR_STROBO_BUILTIN_STROBO_NORMAL_FIRING;
            // Enabled before the camera has reported which modes are allowed; updateList narrows
            // this when a description arrives.
            btnNormalFiring.Enabled = true;

            btnEasyWireless.TextValue = StringTable.STR_STROBO_BUILTIN_STROBO_EASY_WIRELESS;
            btnEasyWireless.Enabled = true;

            btnCustomWireless.TextValue = StringTable.STR_STROBO_BUILTIN_STROBO_CUSTOM_WIRELESS;
            btnCustomWireless.Enabled = true;
        }

        /// <summary>
        /// Set ActiveControl.
        /// </summary>
        /// <param name="builtinSetting">Built-in strobo mode.</param>
        public void SetActiveControl(uint builtinSetting)
        {
            // Values other than 0, 1 and 2 match none of the checks and leave ActiveControl as it
            // was.
            if (builtinSetting == BuiltinNormalFiring)
            {
                this.ActiveControl = btnNormalFiring;
            }
            if (builtinSetting == BuiltinEasyWireless)
            {
                this.ActiveControl = btnEasyWireless;
            }
            if (builtinSetting == BuiltinCustomWireless)
            {
                this.ActiveControl = btnCustomWireless;
            }
        }


        /// <summary>
        /// Update value.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">PropertyChangedEventArgs.</param>
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            uint data;

            // Model events may arrive on another thread, so the call is re-posted to the UI thread
            // with BeginInvoke and this invocation returns at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
                return;
            }

            if (e.PropertyID == PropertyBuiltinStroboMode)
            {
                data = (uint)e.Data;

                // Every row is reset to white first so only the reported mode stays aqua; a value
                // outside 0 to 2 leaves all rows white.
                foreach (CameraSettingTextBox menu in menus)
                {
                    menu.ForeColor = Color.White;
                }

                switch (data)
                {
                    case BuiltinNormalFiring:
                        btnNormalFiring.ForeColor = Color.Aqua;
                        break;

                    case BuiltinEasyWireless:
                        btnEasyWireless.ForeColor = Color.Aqua;
                        break;

                    case BuiltinCustomWireless:
                        btnCustomWireless.ForeColor = Color.Aqua;
                        break;
                }

                // Refresh repaints right away instead of waiting for the next paint message.
                this.Refresh();
            }

            // Checked separately from the mode property, after the thread switch, so any event for
            // this ID leaves the panel.
            if (e.PropertyID == PropertyEvfImageData && BackToMenu != null)
            {
                BackToMenu(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Update controls.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">PropertyDescChangedEventArgs.</param>
        private void updateList(object sender, PropertyDescChangedEventArgs e)
        {
            int i;

            // Only the strobo mode description is handled, and the thread check sits inside, so
            // other property IDs return at once on any thread.
            if (e.PropertyID == PropertyBuiltinStroboMode)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new PropertyDescChangedEventHandler(updateList), sender, e);
                    return;
                }

                // Every row is disabled, then re-enabled only for values listed in the
                // description; with NumElements of 0 all stay disabled. E.g. a list of 0 and 2
                // enables normal firing and custom wireless but leaves easy wireless off.
                foreach (CameraSettingTextBox menu in menus)
                {
                    if (menu != null)
                    {
                        menu.Enabled = false;
                    }
                }

                if (e.PropertyDesc.NumElements != 0)
                {
                    for (i = 0; i < e.PropertyDesc.NumElements; i++)
                    {
                        // Listed values outside 0 to 2 are skipped, so menuItem4 and menuItem5 are
                        // never re-enabled here.
                        switch ((uint)e.PropertyDesc.PropDesc[i])
                        {
                            case BuiltinNormalFiring:
                                if (btnNormalFiring != null)
                                {
                                    btnNormalFiring.Enabled = true;
                                }
                                break;

                            case BuiltinEasyWireless:
                                if (btnEasyWireless != null)
                                {
                                    btnEasyWireless.Enabled = true;
                                }
                                break;

                            case BuiltinCustomWireless:
                                if (btnCustomWireless != null)
                                {
                                    btnCustomWireless.Enabled = true;
                                }
                                break;
                        }
                    }
                }

                // Invalidate queues a repaint instead of drawing at once.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Set BuiltinStroboMode.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">EventArgs.</param>
        private void setBuiltinStroboMode(object sender, EventArgs e)
        {
            uint data = 0;

            // A sender that is none of the three buttons leaves data at 0, the same value as
            // normal firing.
            if (sender == btnNormalFiring)
            {
                data = BuiltinNormalFiring;
            }
            else if (sender == btnEasyWireless)
            {
                data = BuiltinEasyWireless;
            }
            else if (sender == btnCustomWireless)
            {
                data = BuiltinCustomWireless;
            }

            if (cameraController != null)
            {
                if (BuiltinStroboModeChanged != null)
                {
                    BuiltinStroboModeChanged(this, EventArgs.Empty);
                }

                // Asks the controller to write the mode as a uint-sized value under
                // PropertyBuiltinStroboMode, with backMenu as the completion callback.
                cameraController.actionPerformed("setproperty", 
                    new PropertyChangedEventArgs(PropertyBuiltinStroboMode, 0, sizeof(uint), data), 
                    backMenu);
            }
        }

        /// <summary>
        /// Back to menu when property of BuiltinStroboMode is set successfully.
        /// </summary>
        /// <param name="ar">IAsyncResult.</param>
        private void backMenu(IAsyncResult ar)
        {
            uint err;

            // The callback may run off the UI thread, so it is re-posted with BeginInvoke before
            // any control is touched.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(backMenu), ar);
                return;
            }

            // AsyncState is read as an error code; only 0 raises BackToMenu, so a failed set keeps
            // the panel open.
            err = Convert.ToUInt32(ar.AsyncState);

            if (err == 0 && BackToMenu != null)
            {
                BackToMenu(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Event handler upon clicking return button.
        /// </summary>
        /// <param name="sender">Event proscessor.</param>
        /// <param name="e">Event.</param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            if (BackToMenu != null)
            {
                BackToMenu(this, EventArgs.Empty);
            }
        }
    }
}
