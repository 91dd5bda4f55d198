/*
 * Shows up to seven camera setting entries in a fixed stack of slots and opens the matching
 * setting dialog when one is chosen. SetCameraController fills the slots from the camera model's
 * capabilities, then listens for property changes, which arrive off the UI thread and are
 * marshalled back before the affected slot text is updated or the menu is rebuilt. Enabled states
 * are recomputed from the model's current mode whenever a relevant property changes. The displayed
 * camera clock is advanced locally by a ten-second timer. Selecting a slot may first request a UI
 * lock from the controller, show a modal dialog, then unlock, while openForm blocks a second
 * dialog.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using EDSDKLib;

namespace EOSUtility
{
    public partial class SettingMenu : UserControl
    {
        public event SelectMenuChangedEventHandler SelectMenuChanged;
        /// <summary>
        /// Identifies what a slot shows; the value is stored in the slot's Tag and passed out
        /// through SelectMenuChanged. OwnerName is 0 and DateTime is 1, and the rest follow in
        /// declaration order.
        /// </summary>
        public enum MenuList
        {
            OwnerName = 0,
            DateTime = 1,
            FormatCard,
            PFn,
            LiveView,
            FirmwareVersion,
            TransferCaption,
            Copyright,
            Artist,   //copyright, artist takes 2 item on syte.
            LiveViewMovie,
            BGM,
        }

        /// <summary>
        /// Non-null only while a modal setting dialog is open; menuItem_Selected and the dialog
        /// helpers return early while it is set, so a second dialog cannot stack on the first.
        /// </summary>
        private Form openForm;
        private CameraController cameraController;
        /// <summary>
        /// Slots in top-to-bottom order; updateMenu fills them from index 0 without leaving gaps,
        /// and slots left over keep a null Tag and stay disabled.
        /// </summary>
        private MenuItemBase[] menus;
        /// <summary>
        /// Camera clock value from the last date-time update, paired with time1, the local clock at
        /// that same moment; tick adds the local time elapsed since then to it.
        /// </summary>
        private DateTime cameraTime;
        private DateTime time1;
        /// <summary>
        /// Created by updateDateTime and replaced on each later date-time update.
        /// </summary>
        private System.Threading.Timer timer;
        private TimerCallback timerCallback;

        public SettingMenu()
        {
            InitializeComponent();
            this.menus = new MenuItemBase[] 
            {
               this.menuItem1, this.menuItem2, this.menuItem3, this.menuItem4,
               this.menuItem5, this.menuItem6, this.menuItem7
            };
            // Only the callback is made here; no timer runs until a date-time value has been
            // received.
            this.timerCallback = new TimerCallback(this.tick);
        }
        /// <summary>
        /// cameraController is assigned before updateMenu because updateMenu ends in disableMenu,
        /// which reads the controller's model.
        /// </summary>
        public void SetCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            updateMenu(this.cameraController.CameraModel);
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(propertyChangedEventHandler);
        }
        void updateMenu(CameraModel model)
        {
            foreach (MenuItemBase menu in this.menus)
            {
                menu.TextItem = string.Empty;
                menu.TextValue = string.Empty;
                menu.Tag = null;
                menu.Enabled = false;
            }

            int num = 0;

            if (model.IsSupportOwnerName)
            {
                this.menus[num].Tag = MenuList.OwnerName;
                this.menus[num].TextItem = StringTable.STR_OWNERNAME;
                // The update helpers locate their slot through the Tag, so the Tag has to be set
                // just above before they are called.
                this.updateOwnerName(model, new PropertyChangedEventArgs(
                    (uint)EDSDKLib.EDSDK.PropID_OwnerName, 0, model.OwnerName));
                this.menus[num].TextValue = model.OwnerName;
                this.menus[num++].Enabled = true;
            }
            if (model.TypeOfCopyright != 0)
            {
                this.menus[num].Tag = MenuList.Artist;
                this.menus[num].TextItem = StringTable.STR_ARTIST;
                this.updateArtist(model, new PropertyChangedEventArgs(
                    (uint)EDSDKLib.EDSDK.PropID_Artist, 0, model.Artist));
                this.menus[num++].Enabled = true;

                this.menus[num].Tag = MenuList.Copyright;
                this.menus[num].TextItem = StringTable.STR_COPYRIGHT;
                this.updateCopyright(model, new PropertyChangedEventArgs(
                    (uint)EDSDKLib.EDSDK.PropID_Copyright, 0, model.Copyright));
                this.menus[num++].Enabled = true;
            }
            if (model.IsSupportDateTime)
            {
                this.menus[num].Tag = MenuList.DateTime;
                this.menus[num].TextItem = StringTable.STR_DATETIME;
                this.updateDateTime(model, new PropertyChangedEventArgs(
                    (uint)EDSDKLib.EDSDK.PropID_DateTime, 0, model.DateTime));
                this.menus[num++].Enabled = true;
            }
            if (model.IsSupportFormatCard)
            {
                this.menus[num].Tag = MenuList.FormatCard;
                this.menus[num].TextItem = StringTable.STR_FORMAT_CARD;
                this.menus[num++].Enabled = true;
            }
            if (model.IsSupportPersonalFunction)
            {
                this.menus[num].Tag = MenuList.PFn;
                this.menus[num].TextItem = StringTable.STR_PFN;
                this.menus[num++].Enabled = true;
            }
            // Only one live view entry is added: the movie variant when the camera supports
            // movies, otherwise the plain one.
            if (model.IsSupportLiveView)
            {
                if (model.IsSupportMovie)
                {
                    this.menus[num].Tag = MenuList.LiveViewMovie;
                    this.menus[num].TextItem = StringTable.STR_LIVEVIWMOVIE_SETTING;
                    this.menus[num++].Enabled = true;
                }
                else
                {
                    this.menus[num].Tag = MenuList.LiveView;
                    this.menus[num].TextItem = StringTable.STR_LIVEVIW_SETTING;
                    this.menus[num++].Enabled = true;
                }
            }
            if (model.IsSupportFirmwareVersion
                && model.DeviceInfo.DeviceSubType != 2)
            {
                this.menus[num].Tag = MenuList.FirmwareVersion;
                this.menus[num].TextItem = StringTable.STR_FIRMWARE;
                this.updateFirmwareVersion(model, new PropertyChangedEventArgs(
                    (uint)EDSDKLib.EDSDK.PropID_FirmwareVersion, 0, model.FirmVersion));
                this.menus[num++].Enabled = true;
            }
            if (model.IsSupportTransferCaption &&
                model.WFTStatus != 0)
            {
                this.menus[num].Tag = MenuList.TransferCaption;
                this.menus[num].TextItem = StringTable.STR_TRANSFER_CAPTION;
                this.menus[num++].Enabled = true;
            }
            EDSDK.DS_MusicInfo_DataSet musicInfo;
            IntPtr musicDirRef;
            // The BGM entry appears only when reading the music info succeeds; the returned
            // directory reference is released immediately because only the success result is used
            // here.
            if (EDSDK.EdsGetMusicInfo(model.Camera, Marshal.SizeOf(typeof(EDSDK.DS_MusicInfo_DataSet)),
                out musicInfo, out musicDirRef) == EDSDK.EDS_ERR_OK)
            {
                EDSDK.EdsRelease(musicDirRef);
                this.menus[num].Tag = MenuList.BGM;
                this.menus[num].TextItem = StringTable.STR_BGM;
                this.menus[num++].Enabled = true;
            }

            // Enabled states set above are provisional; this applies the current camera mode to
            // the entries it controls.
            this.disableMenu();
        }
        /// <summary>
        /// Does nothing when no slot currently holds the requested entry.
        /// </summary>
        public void SetFoucs(MenuList item)
        {
            MenuItemBase menu = this.getMenuItem(item);
            if (menu == null)
            {
                return;
            }
            menu.Focus();
        }
        /// <summary>
        /// Returns the first slot whose Tag equals the entry, or null when the entry is not in the
        /// current layout; untagged slots are skipped.
        /// </summary>
        MenuItemBase getMenuItem(MenuList item)
        {
            foreach (MenuItemBase menu in this.menus)
            {
                if (menu.Tag == null)
                {
                    continue;
                }
                if ((MenuList)menu.Tag == item)
                {
                    return menu;
                }
            }
            return null;
        }
        /// <summary>
        /// Raised from the camera model, possibly on a non-UI thread, so the call is re-posted to
        /// the UI thread with the same arguments before any control is touched.
        /// </summary>
        void propertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PropertyChangedEventHandler(
                    this.propertyChangedEventHandler), new object[] { sender, e });
                return;
            }
            if (e.PropertyID == (uint)EDSDKLib.EDSDK.PropID_OwnerName)
            {
                this.updateOwnerName(sender, e);
            }
            if (e.PropertyID == (uint)EDSDK.PropID_Artist)
            {
                this.updateArtist(sender, e);
            }
            if (e.PropertyID == (uint)EDSDK.PropID_Copyright)
            {
                this.updateCopyright(sender, e);

            }
            if (e.PropertyID == (uint)EDSDKLib.EDSDK.PropID_DateTime)
            {
                this.updateDateTime(sender, e);
            }
            if (e.PropertyID == (uint)EDSDKLib.EDSDK.PropID_FirmwareVersion)
            {
                this.updateFirmwareVersion(sender, e);
            }
            if (e.PropertyID == (uint)0x01000021)
            {
                // This property goes through updateWFTStatus, which rebuilds the whole menu
                // because the transfer caption entry depends on WFTStatus.
                this.updateWFTStatus(sender, e);
            }
            // Each of the property IDs below only triggers a recomputation of enabled states, not
            // a text change.
            if (e.PropertyID == (uint)0x00000500 ||
                e.PropertyID == (uint)EDSDK.PropID_AEMode)
            {
                this.disableMenu();
            }
            if (e.PropertyID == (uint)0x01000510)
            {
                this.disableMenu();
            }
            if (e.PropertyID == (uint)0x00000501)
            {
                this.disableMenu();
            }
        }
        /// <summary>
        /// The shared condition is true only when ImageMode is off, no movie warning is shown on
        /// the TFT and EvfOutputDevice is 0. FormatCard, PFn and BGM are not touched and keep the
        /// enabled state from updateMenu.
        /// </summary>
        void disableMenu()
        {
            bool isEnable = (!this.cameraController.CameraModel.ImageMode)
                               && (!this.cameraController.CameraModel.IsMovieWarningOnTFT)
                               && (this.cameraController.CameraModel.EvfOutputDevice == (uint)0);

            MenuItemBase menu;
            menu = this.getMenuItem(MenuList.FirmwareVersion);
            if (menu != null)
            {
                menu.Enabled = isEnable;
            }
            menu = this.getMenuItem(MenuList.OwnerName);
            if (menu != null)
            {
                menu.Enabled = isEnable;
            }
            menu = this.getMenuItem(MenuList.DateTime);
            if (menu != null)
            {
                menu.Enabled = isEnable;
            }
            menu = this.getMenuItem(MenuList.TransferCaption);
            if (menu != null)
            {
                menu.Enabled = isEnable;
            }
            menu = this.getMenuItem(MenuList.Copyright);
            if (menu != null)
            {
                menu.Enabled = isEnable;
            }
            menu = this.getMenuItem(MenuList.Artist);
            if (menu != null)
            {
                menu.Enabled = isEnable;
            }
            // The movie live view entry follows its own rules in checkDisableForMovieMode instead
            // of the shared condition.
            if (this.cameraController.CameraModel.IsSupportMovie)
            {
                menu = this.getMenuItem(MenuList.LiveViewMovie);
                if (menu != null)
                {
                    this.checkDisableForMovieMode(menu);
                }
            }
            else
            {
                menu = this.getMenuItem(MenuList.LiveView);
                if (menu != null)
                {
                    menu.Enabled = isEnable;
                }
            }
        }
        /// <summary>
        /// Checks run in priority order and the first match decides: Record equal to 4 disables;
        /// ImageMode enables only if image-mode live view setting is supported; the movie AE mode
        /// enables; a movie control type of -1 enables only when EvfOutputDevice is 0; anything
        /// else enables.
        /// </summary>
        void checkDisableForMovieMode(MenuItemBase menu)
        {
            if (this.cameraController.CameraModel.Record == 4)
            {
                menu.Enabled = false;
                return;
            }
            if (this.cameraController.CameraModel.ImageMode)
            {
                if (this.cameraController.CameraModel.IsSupportImageModeLvSetting)
                {
                    menu.Enabled = true;
                    return;
                }
                menu.Enabled = false;
                return;
            }
            if (this.cameraController.CameraModel.AEMode == EDSDK.AEMode_Movie)
            {
                menu.Enabled = true;
                return;
            }
            if (this.cameraController.CameraModel.TypeOfMovieControl == -1)
            {
                menu.Enabled = this.cameraController.CameraModel.EvfOutputDevice == 0;
                return;
            }
            if (this.cameraController.CameraModel.TypeOfMovieControl == 2)
            {
                menu.Enabled = true;
                return;
            }
            menu.Enabled = true;
        }
        void updateOwnerName(object sender, PropertyChangedEventArgs e)
        {
            MenuItemBase menu = this.getMenuItem(MenuList.OwnerName);
            if (menu == null)
            {
                return;
            }
            menu.TextValue = (string)e.Data;

            menu.Invalidate();
        }
        void updateArtist(object sender, PropertyChangedEventArgs e)
        {
            MenuItemBase menu = this.getMenuItem(MenuList.Artist);
            if (menu == null)
            {
                return;
            }
            menu.TextValue = CopyrightEdit.Preview(true, (string)e.Data);

            menu.Invalidate();
        }
        void updateCopyright(object sender, PropertyChangedEventArgs e)
        {
            MenuItemBase menu = this.getMenuItem(MenuList.Copyright);
            if (menu == null)
            {
                return;
            }
            menu.TextValue = CopyrightEdit.Preview(false, (string)e.Data);

            menu.Invalidate();
        }
        /// <summary>
        /// An EdsTime with out-of-range fields makes the DateTime constructor throw; the catch then
        /// leaves the old text and the running timer unchanged.
        /// </summary>
        void updateDateTime(object sender, PropertyChangedEventArgs e)
        {
            MenuItemBase menu = this.getMenuItem(MenuList.DateTime);
            if (menu == null)
            {
                return;
            }
            EDSDK.EdsTime time = (EDSDK.EdsTime)e.Data;
            try
            {
                DateTime tm = new DateTime(time.Year, time.Month, time.Day,
                    time.Hour, time.Minute, time.Second);
                menu.TextValue = this.dateTimeFormat(tm);
                menu.Invalidate();
                // Stores the camera reading together with the local clock so tick can extrapolate
                // the camera time between updates.
                this.cameraTime = tm;
                this.time1 = DateTime.Now;
                // The previous timer is disposed so only one timer drives the display.
                if (this.timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
                // First tick after 10 s, then every 10 s.
                this.timer = new System.Threading.Timer(this.timerCallback, null, 10000, 10000);
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// Uses the current culture's short date with a two-digit year preceded by an apostrophe,
        /// followed by two spaces and 24-hour time. For example "M/d/yyyy" becomes "M/d/yy" and
        /// then "M/d/\'yy"; the backslash makes the apostrophe a literal character.
        /// </summary>
        string dateTimeFormat(DateTime time)
        {
            System.Globalization.DateTimeFormatInfo info =
                System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            string shortDate = info.ShortDatePattern;
            // A four-digit year is reduced first so the next step sees a single "yy" to prefix.
            shortDate = shortDate.Replace("YYYY", "yy");
            shortDate = shortDate.Replace("yyyy", "yy");
            shortDate = shortDate.Replace("yy", @"\'yy");
            string format = "{0:" + shortDate + @"  }{0:HH:mm}";
            return string.Format(format, time);
        }
        /// <summary>
        /// Runs on a thread-pool thread from System.Threading.Timer, so it re-posts itself to the
        /// UI thread before touching the slot.
        /// </summary>
        void tick(object state)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TimerCallback(this.tick), new object[] { state });
                return;
            }
            MenuItemBase menu = this.getMenuItem(MenuList.DateTime);
            if (menu == null)
            {
                return;
            }

            // Seconds are not shown, so the displayed minute changes only on the tick after a
            // minute boundary; with the camera at 12:00:55, the tick 10 s later shows 12:01.
            TimeSpan timeSpan = DateTime.Now - time1;
            DateTime timeNow = cameraTime + timeSpan;

            menu.TextValue = this.dateTimeFormat(timeNow);
            menu.Invalidate();
        }
        void updateFirmwareVersion(object sender, PropertyChangedEventArgs e)
        {
            MenuItemBase menu = this.getMenuItem(MenuList.FirmwareVersion);
            if (menu == null)
            {
                return;
            }
            menu.TextValue = @"Ver." + (string) e.Data;
            menu.Invalidate();
        }
        /// <summary>
        /// Rebuilds the whole menu from the model that raised the event.
        /// </summary>
        void updateWFTStatus(object sender, PropertyChangedEventArgs e)
        {
            this.updateMenu(((CameraModel)sender));
        }

        /// <summary>
        /// Enter on a focused slot behaves like a click.
        /// </summary>
        private void menuItem_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                this.menuItem_Selected(sender, e);
            }
        }

        /// <summary>
        /// Dialog entries go through the controller's UILock action where shown, and the dialog
        /// opens from the callback passed with it. The SelectMenuChanged event is raised for every
        /// selection that passes the openForm guard, including entries that open no dialog here.
        /// </summary>
        private void menuItem_Selected(object sender, EventArgs e)
        {
            if (openForm != null)
            {
                return;
            }
            if (sender == this.getMenuItem(MenuList.DateTime)
                && this.cameraController != null)
            {
                this.cameraController.actionPerformed("UILock",
                    new UILockedEventArgs(), new AsyncCallback(this.showDateTimeSettingDlg));
            }
            if (sender == this.getMenuItem(MenuList.TransferCaption)
                && this.cameraController != null)
            {
                this.cameraController.actionPerformed("UILock",
                    new UILockedEventArgs(), new AsyncCallback(this.showTransferCaptionEditDlg));
            }
            if (sender == this.getMenuItem(MenuList.LiveViewMovie)
                && this.cameraController != null)
            {
                // A UI lock is requested only when MovieSwStatus is 0; otherwise the dialog opens
                // directly with no lock or unlock.
                if (this.cameraController.CameraModel.MovieSwStatus == 0)
                {
                    this.cameraController.actionPerformed("UILock",
                        new UILockedEventArgs(), new AsyncCallback(this.showLvMovieSetting));
                }
                else
                {
                    this.showLvMovieSetting();
                }
            }
            if (sender == this.getMenuItem(MenuList.BGM)
                && this.cameraController != null)
            {
                // The BGM dialog is shown synchronously without a UI lock and only if
                // SetCameraController on it returns true.
                using (BGMSettingDlg dlg = new BGMSettingDlg())
                {
                    openForm = dlg;
                    if (dlg.SetCameraController(this.cameraController))
                    {
                        dlg.ShowDialog();
                    }
                    openForm = null;
                }
            }

            if (this.SelectMenuChanged != null)
            {
                this.SelectMenuChanged(this, new SelectMenuChangedEventArgs((MenuList)((MenuItemBase)sender).Tag));
            }
        }
        /// <summary>
        /// Picks the dialog class by camera model ID, with a general variant for every other model;
        /// each is modal and holds openForm for as long as it is shown.
        /// </summary>
        private void showLvMovieSetting()
        {
            if (openForm == null)
            {
                switch (this.cameraController.CameraModel.ModelID)
                {
                    case 0x80000218:
                        using (LiveViewMovieFuncSetting dlg = new LiveViewMovieFuncSetting())
                        {
                            openForm = dlg;
                            dlg.SetCameraController(this.cameraController);
                            dlg.ShowDialog();
                            openForm = null;
                        }
                        break;
                    case 0x80000252:
                        using (LiveViewMovieFuncSettingK252 dlg = new LiveViewMovieFuncSettingK252())
                        {
                            openForm = dlg;
                            dlg.SetCameraController(this.cameraController);
                            dlg.ShowDialog();
                            openForm = null;
                        }
                        break;
                    default:
                        using (LiveViewMovieFuncSettingEx dlg = new LiveViewMovieFuncSettingEx())
                        {
                            openForm = dlg;
                            dlg.SetCameraController(this.cameraController);
                            dlg.ShowDialog();
                            openForm = null;
                        }
                        break;
                }
                
            }
        }
        /// <summary>
        /// AsyncState carries the lock result; a non-zero value means nothing is shown and no
        /// unlock is sent. The same result object is re-posted when the callback arrives off the UI
        /// thread.
        /// </summary>
        private void showLvMovieSetting(IAsyncResult result)
        {
            uint err = Convert.ToUInt32(result.AsyncState);
            if (err == 0)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new AsyncCallback(showLvMovieSetting), new object[] { result });
                    return;
                }
                this.showLvMovieSetting();
                // Unlocks under the same MovieSwStatus condition that decided whether
                // menuItem_Selected requested the lock.
                if (this.cameraController.CameraModel.MovieSwStatus == 0)
                {
                    this.cameraController.actionPerformed("UIUnLock",
                        new UILockedEventArgs());
                }
            }
        }
        /// <summary>
        /// Runs as the UILock callback; on success the modal date-time dialog is shown on the UI
        /// thread.
        /// </summary>
        private void showDateTimeSettingDlg(IAsyncResult result)
        {
            uint err = Convert.ToUInt32(result.AsyncState);
            if (err == 0)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new AsyncCallback(showDateTimeSettingDlg),
                        new object[] { result });
                    return;
                }
                if (openForm == null)
                {
                    using (DateTimeSettingDlg dlg = new DateTimeSettingDlg(this.cameraController))
                    {
                        openForm = dlg;
                        dlg.ShowDialog();
                        openForm = null;
                    }
                }
                // Sent after a successful lock even when openForm already blocked the dialog, so a
                // lock taken here is always released.
                this.cameraController.actionPerformed("UIUnLock",
                    new UILockedEventArgs());
            }
        }
        /// <summary>
        /// Same lock, show and unlock sequence as showDateTimeSettingDlg, for the transfer caption
        /// dialog.
        /// </summary>
        private void showTransferCaptionEditDlg(IAsyncResult result)
        {
            uint err = Convert.ToUInt32(result.AsyncState);
            if (err == 0)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new AsyncCallback(showTransferCaptionEditDlg),
                        new object[] { result });
                    return;
                }
                if (openForm == null)
                {
                    using (WFTCaptionDlg dlg = new WFTCaptionDlg(this.cameraController))
                    {
                        openForm = dlg;
                        dlg.ShowDialog();
                        openForm = null;
                    }
                }
                this.cameraController.actionPerformed("UIUnLock",
                    new UILockedEventArgs());
            }
        }
        private void menuItem_MouseEnter(object sender, EventArgs e)
        {
            if (sender is MenuItemBase)
            {
                MenuItemBase mb = (MenuItemBase) sender;
                if (mb == null)
                {
                    return;
                }

                // Tooltips from previously hovered slots are cleared, so at most one slot carries
                // a tooltip at a time.
                this.toolTip.RemoveAll();

                // The full value is offered as a tooltip only when the slot reports that its text
                // does not fit.
                if (mb.IsStringOverflow())
                {
                    this.toolTip.SetToolTip(mb, mb.TextValue);
                }
            }
        }

        public delegate void SelectMenuChangedEventHandler(
            object sender, SelectMenuChangedEventArgs e);
        /// <summary>
        /// Carries the selected entry, taken from the clicked slot's Tag, to SelectMenuChanged
        /// subscribers.
        /// </summary>
        public class SelectMenuChangedEventArgs : EventArgs
        {
            MenuList menu;
            public SelectMenuChangedEventArgs(MenuList menu)
            {
                this.menu = menu;
            }
            public MenuList SelectMenu
            {
                get { return this.menu; }
            }
        }
    }
}
