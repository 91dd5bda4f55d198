/*
 * A user control that shows strobo menu entries in seven fixed slots. SetCameraController must run
 * first: it subscribes to camera model property changes, blanks every slot, then fills slots in
 * order with only the features the model supports, tagging each with its MenuList value. A click
 * or the Return key on a slot runs the action for its tag and raises SelectMenuChanged. Camera
 * property changes and strobo controller phase events are moved onto the UI thread and recompute
 * which entries are enabled. One property updates the value text of the built-in mode entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CustomControl;

namespace EOSUtility
{
    public class StroboSettingMenu : UserControl
    {
        /// <summary>
        /// Raised at the end of every selection, carrying the Tag of the slot that was chosen.
        /// </summary>
        public event SelectMenuChangedEventHandler SelectMenuChanged;

        public enum MenuList
        {
            StroboPopup,
            StroboFiringSetting,
            StroboSetting,
            StroboBuiltinStroboMode,
        }

        public class SelectMenuChangedEventArgs : EventArgs
        {
            private StroboSettingMenu.MenuList menu = StroboSettingMenu.MenuList.StroboPopup;

            public StroboSettingMenu.MenuList SelectMenu => this.menu;

            public SelectMenuChangedEventArgs(StroboSettingMenu.MenuList menu)
            {
                this.menu = menu;
            }
        }

        public delegate void SelectMenuChangedEventHandler(object sender, SelectMenuChangedEventArgs e);

        /// <summary>
        /// Maps the built-in strobo mode value reported by the camera to display text. It holds
        /// keys 0 to 2 only when the model supports the built-in setting; otherwise it stays empty
        /// and mode updates change nothing.
        /// </summary>
        private Dictionary<uint, string> builtinStroboMode = new Dictionary<uint, string>();

        private IContainer components;
        private CustomControl.AntiAliasLabel labelTitle;
        private MenuItemBase menuItem1;
        private MenuItemBase menuItem2;
        private MenuItemBase menuItem3;
        private MenuItemBase menuItem4;
        private MenuItemBase menuItem5;
        private MenuItemBase menuItem6;
        private MenuItemBase menuItem7;
        private CameraController cameraController;
        private StroboController stroboController;
        /// <summary>
        /// Slots in display order. The array stays null until SetCameraController, so getMenuItem
        /// and every method that calls it need that call first.
        /// </summary>
        private MenuItemBase[] menus;
        /// <summary>
        /// Created on the first StroboSetting selection and reused after that.
        /// </summary>
        private StroboSetting stroboSettingView;

        public StroboSetting StroboSettingView => this.stroboSettingView;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: seven slots with alternating background colours, the last using the
        /// bottom image. Every slot sends Click and KeyDown to the same two handlers, which tell
        /// slots apart by their Tag.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(StroboSettingMenu));
            this.menuItem1 = new MenuItemBase();
            this.menuItem2 = new MenuItemBase();
            this.menuItem3 = new MenuItemBase();
            this.menuItem4 = new MenuItemBase();
            this.menuItem5 = new MenuItemBase();
            this.menuItem6 = new MenuItemBase();
            this.menuItem7 = new MenuItemBase();
            this.labelTitle = new CustomControl.AntiAliasLabel();
            base.SuspendLayout();
            this.menuItem1.BackColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.menuItem1.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_DG;
            this.menuItem1.FocusColor = System.Drawing.Color.FromArgb(203, 103, 255);
            this.menuItem1.ForeColor = System.Drawing.Color.White;
            this.menuItem1.ItemWidth = 140;
            componentResourceManager.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.TextValue = null;
            this.menuItem1.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            this.menuItem2.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.menuItem2.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_LG;
            this.menuItem2.FocusColor = System.Drawing.Color.FromArgb(203, 103, 255);
            this.menuItem2.ForeColor = System.Drawing.Color.White;
            this.menuItem2.ItemWidth = 140;
            componentResourceManager.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.Name = "menuItem2";
            this.menuItem2.TextItem = null;
            this.menuItem2.TextValue = null;
            this.menuItem2.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            this.menuItem3.BackColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.menuItem3.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_DG;
            this.menuItem3.FocusColor = System.Drawing.Color.FromArgb(203, 103, 255);
            this.menuItem3.ForeColor = System.Drawing.Color.White;
            this.menuItem3.ItemWidth = 140;
            componentResourceManager.ApplyResources(this.menuItem3, "menuItem3");
            this.menuItem3.Name = "menuItem3";
            this.menuItem3.TextValue = null;
            this.menuItem3.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            this.menuItem4.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.menuItem4.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_LG;
            this.menuItem4.FocusColor = System.Drawing.Color.FromArgb(203, 103, 255);
            this.menuItem4.ForeColor = System.Drawing.Color.White;
            this.menuItem4.ItemWidth = 140;
            componentResourceManager.ApplyResources(this.menuItem4, "menuItem4");
            this.menuItem4.Name = "menuItem4";
            this.menuItem4.TextItem = null;
            this.menuItem4.TextValue = null;
            this.menuItem4.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            this.menuItem5.BackColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.menuItem5.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_DG;
            this.menuItem5.FocusColor = System.Drawing.Color.FromArgb(203, 103, 255);
            this.menuItem5.ForeColor = System.Drawing.Color.White;
            this.menuItem5.ItemWidth = 140;
            componentResourceManager.ApplyResources(this.menuItem5, "menuItem5");
            this.menuItem5.Name = "menuItem5";
            this.menuItem5.TextItem = null;
            this.menuItem5.TextValue = null;
            this.menuItem5.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            this.menuItem6.BackColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.menuItem6.BackgroundImage = CameraSettingResource.EU_CAM_SET_N_LG;
            this.menuItem6.FocusColor = System.Drawing.Color.FromArgb(203, 103, 255);
            this.menuItem6.ForeColor = System.Drawing.Color.White;
            this.menuItem6.ItemWidth = 140;
            componentResourceManager.ApplyResources(this.menuItem6, "menuItem6");
            this.menuItem6.Name = "menuItem6";
            this.menuItem6.TextItem = null;
            this.menuItem6.TextValue = null;
            this.menuItem6.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            this.menuItem7.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.menuItem7.BackgroundImage = CameraSettingResource.EU_CAM_SE_N_BOTTOM;
            this.menuItem7.FocusColor = System.Drawing.Color.FromArgb(203, 103, 255);
            this.menuItem7.ForeColor = System.Drawing.Color.White;
            this.menuItem7.ItemWidth = 140;
            componentResourceManager.ApplyResources(this.menuItem7, "menuItem7");
            this.menuItem7.Name = "menuItem7";
            this.menuItem7.TextItem = null;
            this.menuItem7.TextValue = null;
            this.menuItem7.Click += new System.EventHandler(this.menuItem_Selected);
            this.menuItem7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuItem_KeyDown);
            this.labelTitle.ForeColor = System.Drawing.Color.Black;
            this.labelTitle.Image = CameraSettingResource.EU_SET_BAR_TITLE;
            componentResourceManager.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.UseCompatibleTextRendering = true;
            this.labelTitle.UseMnemonic = false;
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.Controls.Add(this.menuItem1);
            base.Controls.Add(this.menuItem2);
            base.Controls.Add(this.menuItem3);
            base.Controls.Add(this.menuItem4);
            base.Controls.Add(this.menuItem5);
            base.Controls.Add(this.menuItem6);
            base.Controls.Add(this.menuItem7);
            base.Controls.Add(this.labelTitle);
            componentResourceManager.ApplyResources(this, "$this");
            base.Name = "StroboSettingMenu";
            this.Enter += new System.EventHandler(this.StroboSettingMenu_Enter);
            base.ResumeLayout(false);
        }

        public StroboSettingMenu()
        {
            this.InitializeComponent();
        }

        public void SetCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(this.propertyChangedEventHandler);
            CameraModel cameraModel = this.cameraController.CameraModel;
            // Slots are packed in the order of the checks below. For example, a model supporting
            // only firing setting and the built-in mode puts StroboFiringSetting in slot 1 and
            // StroboBuiltinStroboMode in slot 2, leaving slots 3 to 7 blank and disabled.
            this.menus = new MenuItemBase[7]
            {
                this.menuItem1,
                this.menuItem2,
                this.menuItem3,
                this.menuItem4,
                this.menuItem5,
                this.menuItem6,
                this.menuItem7
            };
            // Blanks, untags and disables every slot, so slots not claimed below stay inert and
            // getMenuItem skips them.
            Array.ForEach(this.menus, delegate(MenuItemBase item)
            {
                item.TextItem = string.Empty;
                item.TextValue = string.Empty;
                item.Tag = null;
                item.Enabled = false;
            });
            // num is the next free slot. At most four features follow, so it stays within the
            // seven slots.
            int num = 0;
            if (cameraModel.IsSupportStroboPopup)
            {
                this.menus[num].Tag = MenuList.StroboPopup;
                this.menus[num].TextItem = StringTable.STR_STROBO_POPUP;
                this.menus[num++].Enabled = true;
            }
            if (cameraModel.IsSupportStroboFiringSetting)
            {
                this.menus[num].Tag = MenuList.StroboFiringSetting;
                this.menus[num].TextItem = EOSUtility.View.Strobo.StroboResources.STR_STROBO_FIRING;
                this.menus[num++].Enabled = true;
            }
            if (cameraModel.IsSupportStroboSetting)
            {
                this.menus[num].Tag = MenuList.StroboSetting;
                this.menus[num].TextItem = StringTable.STR_STROBO_SETTING;
                this.menus[num++].Enabled = true;
                // The factory picks a controller by model ID. When it yields null, the
                // StroboSetting slot is still enabled, but selecting it only raises
                // SelectMenuChanged.
                StroboFactory strboFactory = new StroboFactory();
                this.stroboController = strboFactory.CreateStroboController(this.cameraController.CameraModel.ModelID);
                if (this.stroboController != null)
                {
                    this.stroboController.setCameraController(this.cameraController);
                    this.stroboController.StroboSettingPhase += new StroboController.StroboCtrlPhaseEventHandler(this.settingPhase);
                }
            }
            if (cameraModel.IsSupportStroboBuiltinSetting)
            {
                this.menus[num].Tag = MenuList.StroboBuiltinStroboMode;
                this.menus[num].TextItem = StringTable.STR_STROBO_BUILTIN_STROBO_MODE;
                // Keeps the slot's font family but sets this entry alone to 8 pt regular.
                this.menus[num].Font = new System.Drawing.Font(this.menus[num].Font.Name, 8f, System.Drawing.FontStyle.Regular);
                this.menus[num++].Enabled = true;
                this.builtinStroboMode = new Dictionary<uint, string>();
                this.builtinStroboMode.Add(0u, StringTable.STR_STROBO_BUILTIN_STROBO_NORMAL_FIRING);
                this.builtinStroboMode.Add(1u, StringTable.STR_STROBO_BUILTIN_STROBO_EASY_WIRELESS);
                this.builtinStroboMode.Add(2u, StringTable.STR_STROBO_BUILTIN_STROBO_CUSTOM_WIRELESS);
            }
        }

        /// <summary>
        /// Does nothing when no slot carries that tag, meaning the model did not report that
        /// feature.
        /// </summary>
        public void SetFoucs(MenuList item)
        {
            MenuItemBase menuItem = this.getMenuItem(item);
            if (menuItem != null)
            {
                menuItem.Focus();
            }
        }

        /// <summary>
        /// Linear scan that returns the first slot whose Tag equals item. Untagged slots are
        /// skipped because unboxing a null Tag to MenuList would throw.
        /// </summary>
        private MenuItemBase getMenuItem(MenuList item)
        {
            MenuItemBase[] array = this.menus;
            foreach (MenuItemBase obj in array)
            {
                if (obj.Tag != null)
                {
                    if ((MenuList)obj.Tag == item)
                    {
                        return obj;
                    }
                }
            }
            return null;
        }

        private void propertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            // Events from another thread are re-posted with BeginInvoke, so the handler runs again
            // later on the UI thread and the caller does not wait.
            if (base.InvokeRequired)
            {
                PropertyChangedEventHandler d = new PropertyChangedEventHandler(this.propertyChangedEventHandler);
                BeginInvoke(d, new object[2]
                {
                    sender,
                    e
                });
            }
            else
            {
                // The three checks are independent, so one ID can trigger several of them. For
                // example, 16778519 first creates a missing controller and then refreshes the
                // enabled states, so disableMenu sees the controller just made.
                if (e.PropertyID == 16778517 || e.PropertyID == 16778518 || e.PropertyID == 16778519)
                {
                    // Covers models where SetCameraController created no controller, either
                    // because strobo setting was unsupported or because the factory returned null.
                    if (this.stroboController == null)
                    {
                        StroboFactory strboFactory = new StroboFactory();
                        this.stroboController = strboFactory.CreateStroboController(this.cameraController.CameraModel.ModelID);
                        if (this.stroboController != null)
                        {
                            this.stroboController.setCameraController(this.cameraController);
                            this.stroboController.StroboSettingPhase += new StroboController.StroboCtrlPhaseEventHandler(this.settingPhase);
                        }
                    }
                }
                if (e.PropertyID == 1024 || e.PropertyID == 16778274 || e.PropertyID == 16778519)
                {
                    this.disableMenu();
                }
                if (e.PropertyID == 16778292)
                {
                    this.updateBuiltinStroboMode(sender, e);
                }
            }
        }

        private void menuItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Return on a focused slot behaves exactly like a click.
            if (e.KeyCode == Keys.Return)
            {
                this.menuItem_Selected(sender, e);
            }
        }

        private void menuItem_Selected(object sender, EventArgs e)
        {
            // These are separate ifs that compare the sender with each tagged slot; a slot matches
            // at most one of them.
            if (sender == this.getMenuItem(MenuList.StroboPopup))
            {
                this.cameraController.actionPerformed("PopUpStrobo", EventArgs.Empty, null);
            }
            if (sender == this.getMenuItem(MenuList.StroboFiringSetting))
            {
                MessageBox.Show("Strobo Firing Setting");
            }
            if (sender == this.getMenuItem(MenuList.StroboSetting) && this.stroboController != null)
            {
                if (this.stroboSettingView == null)
                {
                    this.stroboSettingView = new StroboSetting();
                }
                if (this.stroboSettingView != null)
                {
                    // A window that is already open is only brought to the front. The controllers
                    // are handed over again only when the window is about to be shown.
                    if (this.stroboSettingView.Visible)
                    {
                        this.stroboSettingView.Activate();
                    }
                    else
                    {
                        this.stroboSettingView.setStroboController(this.stroboController);
                        this.stroboSettingView.setCameraController(this.cameraController);
                        this.stroboSettingView.Show();
                    }
                }
            }
            if (this.SelectMenuChanged != null)
            {
                // Unboxes the sender's Tag, so the sender is expected to be a tagged MenuItemBase.
                this.SelectMenuChanged(this, new SelectMenuChangedEventArgs((MenuList)((MenuItemBase)sender).Tag));
            }
        }

        /// <summary>
        /// Despite the name, this sets Enabled both ways. The popup, setting and built-in entries
        /// are enabled only outside image mode, with AEMode other than 20 and MovieSwStatus 0. The
        /// built-in entry also needs StroboFiring 0 and an idle strobo controller. The
        /// firing-setting entry is not touched.
        /// </summary>
        private void disableMenu()
        {
            MenuItemBase menuItem = this.getMenuItem(MenuList.StroboPopup);
            if (menuItem != null)
            {
                menuItem.Enabled = (!this.cameraController.CameraModel.ImageMode && this.cameraController.CameraModel.AEMode != 20 && this.cameraController.CameraModel.MovieSwStatus == 0);
            }
            menuItem = this.getMenuItem(MenuList.StroboSetting);
            if (menuItem != null)
            {
                menuItem.Enabled = (!this.cameraController.CameraModel.ImageMode && this.cameraController.CameraModel.AEMode != 20 && this.cameraController.CameraModel.MovieSwStatus == 0);
            }
            menuItem = this.getMenuItem(MenuList.StroboBuiltinStroboMode);
            if (menuItem != null)
            {
                menuItem.Enabled = (!this.cameraController.CameraModel.ImageMode && this.cameraController.CameraModel.AEMode != 20 && this.cameraController.CameraModel.MovieSwStatus == 0 && this.cameraController.CameraModel.StroboFiring == 0 && !this.stroboController.IsBusy);
            }
        }

        private void StroboSettingMenu_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the built-in mode property by showing the matching text as the slot's value.
        /// </summary>
        private void updateBuiltinStroboMode(object sender, PropertyChangedEventArgs e)
        {
            MenuItemBase menuItem = this.getMenuItem(MenuList.StroboBuiltinStroboMode);
            if (menuItem != null)
            {
                // Data must hold a boxed uint, or the unboxing cast throws InvalidCastException.
                uint num = (uint)e.Data;
                // Values outside the map leave the current text unchanged. For example, 1 shows
                // the easy-wireless string and 7 shows nothing new.
                if (this.builtinStroboMode.ContainsKey(num))
                {
                    menuItem.TextValue = this.builtinStroboMode[num];
                    // Requests a repaint so the new value text appears.
                    menuItem.Invalidate();
                }
            }
        }

        /// <summary>
        /// Runs on every strobo controller phase change and re-posts itself to the UI thread when
        /// needed, like the property handler.
        /// </summary>
        protected virtual void settingPhase(object sender, StroboController.StroboCtrlPhaseEventArgs e)
        {
            if (base.InvokeRequired)
            {
                StroboController.StroboCtrlPhaseEventHandler d = new StroboController.StroboCtrlPhaseEventHandler(this.settingPhase);
                BeginInvoke(d, new object[2]
                {
                    sender,
                    e
                });
            }
            else
            {
                this.disableMenu();
                // When the controller returns to the NONE phase, focus goes back to the
                // StroboSetting slot, if that slot exists.
                if (e.SettingPhase == StroboController.Phase.NONE)
                {
                    MenuItemBase menuItem = this.getMenuItem(MenuList.StroboSetting);
                    if (menuItem != null)
                    {
                        menuItem.Focus();
                    }
                }
            }
        }
    }

}
