/*
 * Runs the remote-capture window for one camera. setCameraController subscribes to the camera
 * model's events and hands the same CameraController to every child control, and Load then queues
 * the property reads that fill them. Camera handlers that are called off the UI thread re-post
 * themselves with BeginInvoke before they enable, disable or refocus buttons, tabs and operation
 * panels. Modal steps such as the main menu, application settings, timer shooting and movie
 * download first request a "UILock" and continue in an async callback that later sends "UIUnLock".
 * Live-view frames go from a LiveViewAdopter into evfImageEventHandler, which opens a fit window
 * or a zoom window; closing the last window ends live view and may offer the collected movie files
 * for download.
 */
using EDSDKLib;
using EOSUtility.CameraSetting;
using EOSUtility.CaptureViewControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace EOSUtility
{
    public partial class CaptureView : Form, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Compared with settingTimerCount in SettingTimer_Tick. The first tick outside
        /// panelBackOlc2 only moves the counter from -1 to 0, and the next tick raises it to 1 and
        /// clears focus. With the 1000 ms interval, focus therefore leaves the operation items
        /// about two seconds after the mouse leaves.
        /// </summary>
        private const int SETTING_CLEAR_TIME = 1;           //設定最終操作後 x 秒で操作パネルを消す
        /// <summary>
        /// Sentinel meaning "not counting". olc_MouseEnter, clearOlcPanelFocus and olc_KeyUp reset
        /// the counter to this value, and olc_KeyUp only acts when the counter differs from it.
        /// </summary>
        private const int INIT_TIME_CLEARTIMER = -1;        //操作パネルを消すまでのタイマ初期化値
        /// <summary>
        /// Shared by the timer tick, the mouse-enter and key-up handlers of the operation items,
        /// and clearOlcPanelFocus. All of them run on the UI thread, so no lock is taken.
        /// </summary>
        private int settingTimerCount = INIT_TIME_CLEARTIMER;
        /// <summary>
        /// Lock object that guards drawEvent. pushDrawEvent and popDrawEvent are its only users.
        /// </summary>
        private readonly Object syncObject = new Object();

        /// <summary>
        /// Null until setCameraController receives a non-null controller. Load shows a
        /// communication error and closes the window if it is still null by then.
        /// </summary>
        private CameraController cameraController;
        /// <summary>
        /// Set by sessionClosed and cameraShutDownEventHandler. When true, CaptureView_FormClosing
        /// skips the CaptureClosingCommand/UILock sequence and lets the close go through.
        /// </summary>
        private bool appTerminate;
        /// <summary>
        /// Backing field of IsMinimized. Minimize also writes it directly after it resizes the
        /// window.
        /// </summary>
        private bool isMinimized;
        /// <summary>
        /// Dialog supplied through AppSettingDlg. openAppSetting does nothing with the dialog while
        /// this is null, and doDownload passes it to the confirm dialog.
        /// </summary>
        private ApplicationSettings appSetting;
        /// <summary>
        /// Created by LiveViewStart. It is disposed and set to null in LiveViewCloseCallback once
        /// endLiveView reports 0, and in CaptureView_FormClosing it is only detached.
        /// </summary>
        private LiveViewAdopter lvAdopter;
        /// <summary>
        /// Created lazily by evfImageEventHandler for zoom factor 1, and set back to null in
        /// LiveView_Close.
        /// </summary>
        private FitView fitView;
        /// <summary>
        /// Created lazily by evfImageEventHandler for any zoom factor other than 1, and set back to
        /// null in LiveView_Close.
        /// </summary>
        private ZoomView zoomView;
        /// <summary>
        /// Number of open live-view windows. Each creation in evfImageEventHandler adds one and
        /// each LiveView_Close subtracts one. When it reaches 0, live view is ended.
        /// </summary>
        private int viewCount;
        /// <summary>
        /// True only while showTimerShootingDlg has its dialogs open. It is exposed through
        /// CloseCancel.
        /// </summary>
        private bool closeCancel;
        /// <summary>
        /// Set by LiveViewStart. It is cleared when a live-view window closes, when the camera ends
        /// output, or when the AE mode forces live view off. While true, the main menu and import
        /// buttons only raise warning 129.
        /// </summary>
        private bool isLiveView;
        /// <summary>
        /// Set just before an asynchronous UILock request and cleared at the start of its callback.
        /// Clicks that arrive in between return early, so only one lock request is pending at a
        /// time.
        /// </summary>
        private bool uiLocking;
        /// <summary>
        /// Created lazily by setDirectoryItemChangeEvent. Top-level entries are files with distinct
        /// GroupID values (GroupID 1 is always top-level), and later files of the same group are
        /// kept in the entry's Items list.
        /// </summary>
        private List<ObjectItemInfo> movieFileItems;
        /// <summary>
        /// Created in Load with a null argument. Main-menu and import callbacks hide it, and
        /// CaptureView_FormClosing closes it.
        /// </summary>
        private TSMain testShotView;
        /// <summary>
        /// Environment.TickCount of the last "updateCapacity" request made by idle. openAppSetting
        /// and showAppSettingDlg reset it to 0, so idle asks again almost at once.
        /// </summary>
        private int updateCapacityCount;
        /// <summary>
        /// The three entries of the btnEtc context menu. Their Name values "DL", "QR" and "TS" are
        /// the keys that selectJump switches on.
        /// </summary>
        private ToolStripMenuItem itemDL;
        private ToolStripMenuItem itemQR;
        private ToolStripMenuItem itemTS;
        /// <summary>
        /// Last SaveTo value other than 1. init seeds it from SaveCF (3 when true, 2 otherwise),
        /// and setPCMovieReady restores it when the camera is not ready for movie recording.
        /// </summary>
        private uint savetoBackup;
        /// <summary>
        /// EvfOutputDevice value from the previous change event. It holds the raw value, so the
        /// sync-with-end adjustment in the handler never alters it.
        /// </summary>
        private uint preEvfOutputDevice;
        /// <summary>
        /// Union of every screen's bounds, computed in Load.
        /// </summary>
        private Rectangle rectAllWindow;
        /// <summary>
        /// 1-second timer created in startSettingTimer. It runs only between a mouse entry on the
        /// operation panel and the moment focus is cleared.
        /// </summary>
        private System.Windows.Forms.Timer settingTimer;
        /// <summary>
        /// Set on every KeyDown that reaches the end of the handler and cleared on KeyUp.
        /// Auto-repeat while a key is held therefore fires the shutter or Av step only once.
        /// </summary>
        private bool keyDown;
        /// <summary>
        /// Single-slot mailbox for live-view frames. A newer frame replaces an unread one, and the
        /// replaced frame's bitmap is disposed.
        /// </summary>
        private EvfImageEventArgs drawEvent;
        /// <summary>
        /// Zoom factor of the previous live-view frame. LiveViewStart and a successful close reset
        /// it to 0, so the first frame always counts as a view change and creates a window.
        /// </summary>
        private int preZoomFactor;
        /// <summary>
        /// Non-null while the download prompt exists. DownloadDlg_FormClosed disposes it and sets
        /// the field back to null.
        /// </summary>
        private DownloadMessageDlg DownloadDlg;
        private ContextMenuStrip context;
        /// <summary>
        /// True from the moment a download UILock is requested until the confirm dialog closes or
        /// the attempt fails. While true, checkDownloadbleFiles does not prompt again.
        /// </summary>
        private bool IsShowDownloadMovieConfirmDlg;
        /// <summary>
        /// Retry count for changeSaveToCallback. setPCMovieReady resets it to 0 whenever it sends a
        /// new save-mode command.
        /// </summary>
        private int cahngeSaveToetrayCounter;
        /// <summary>
        /// True while movie mode was switched on from btnPCMovie; selectMovieOnCallback sets it.
        /// Many checks use it to tell the window's own movie mode apart from a movie mode chosen on
        /// the camera.
        /// </summary>
        private bool IsMovieSwOperation;

        /// <summary>
        /// Builds the controls, restores position and minimized state from the settings, and
        /// prepares the btnEtc menu items. The camera is attached later through
        /// setCameraController.
        /// </summary>
        public CaptureView()
        {
            // Must run first: the bindings, the tooltip and the minimized state all touch controls
            // that InitializeComponent creates.
            InitializeComponent();
            try
            {
                // With DataSourceUpdateMode.OnPropertyChanged, each change of IsMinimized
                // (announced through PropertyChanged) or of Location is written back to the
                // settings object at once.
                this.DataBindings.Add(new Binding("IsMinimized", Properties.Settings.Default, "CaptureMinimized", true, DataSourceUpdateMode.OnPropertyChanged));
                this.DataBindings.Add(new Binding("Location", Properties.Settings.Default, "CaptureLocation", true, DataSourceUpdateMode.OnPropertyChanged));
                // Applies the stored values immediately instead of waiting for the binding. Any
                // exception from these four lines is swallowed by the empty catch, so the window
                // still opens with default placement.
                this.IsMinimized = Properties.Settings.Default.CaptureMinimized;        // 2016/8/30 Add
                this.Location = Properties.Settings.Default.CaptureLocation;            // 2016/8/30 Add
            } catch { }

            // リモートボタンのコンテキストメニュー
            itemDL = new ToolStripMenuItem();
            // This Name is the key that selectJump switches on, so it must stay in step with the
            // cases there.
            itemDL.Name = "DL";
            itemDL.Size = new System.Drawing.Size(140, 22);
            // The "..." suffix is appended to the text taken from StringTable. The same pattern is
            // used for the other two items.
            itemDL.Text = StringTable.STR_SELECTED_IMAGE_DL + "...";
            itemQR = new ToolStripMenuItem();
            itemQR.Name = "QR";
            itemQR.Size = new System.Drawing.Size(140, 22);
            itemQR.Text = StringTable.STR_QUICKREVIEW + "...";
            itemTS = new ToolStripMenuItem();
            itemTS.Name = "TS";
            itemTS.Size = new System.Drawing.Size(140, 22);
            itemTS.Text = StringTable.STR_TEST_SHOT + "...";

            // 2014/11/27 Add リモート動画のツールチップ
            this.toolTipRemoteMovie.SetToolTip(this.btnPCMovie, StringTable.STR_REMOTE_MOVIE_RECORDING);

        }

        /// <summary>
        /// Write-only. The value goes straight to saveFolderLabel and is not stored here.
        /// </summary>
        public string SaveFolder
        {
            set
            {
                this.saveFolderLabel.SaveFolderName = value;
            }
        }
        /// <summary>
        /// Write-only. openAppSetting and doDownload use the stored dialog.
        /// </summary>
        public ApplicationSettings AppSettingDlg
        {
            set
            {
                this.appSetting = value;
            }
        }
        /// <summary>
        /// Plain flag. Only showTimerShootingDlg sets it, true for the length of its dialogs.
        /// </summary>
        public bool CloseCancel
        {
            get
            {
                return this.closeCancel;
            }
            set
            {
                this.closeCancel = value;
            }
        }


        #region IsMinimized
        /// <summary>
        /// SettingsBindable marks the property as eligible for application-settings binding, which
        /// the constructor's binding relies on.
        /// </summary>
        [System.ComponentModel.SettingsBindable(true)]
        public bool IsMinimized
        {
            get
            {
                return this.isMinimized;
            }
            set
            {
                // Minimize must run before the field changes, because it compares the request with
                // the current IsMinimized. For example, with the window expanded, setting true
                // shrinks it; if the field were updated first, both branches would be skipped.
                this.Minimize(value);
                this.isMinimized = value;

                // 変更通知
                if (this.PropertyChanged != null)
                {
                    // This notification is what the OnPropertyChanged binding listens for to store
                    // the new value in the settings.
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsMinimized"));
                }
            }
        }
        #endregion

        #region PropertyChanged
        /// <summary>
        /// Raised only from the IsMinimized setter.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion



        // 20140115AdobeL230対応 追加
        #region ShowMainMenu
        public event EventHandler ShowMainMenu;
        #endregion
        #region ShowSelectDownload
        /// <summary>
        /// Raised by showImport after the save mode has been switched to 1 and the lock released.
        /// </summary>
        public event EventHandler ShowSelectDownload;
        #endregion
        #region ShowQuickReview
        /// <summary>
        /// Raised from the btnEtc menu's "QR" item. Nothing happens when no handler is attached.
        /// </summary>
        public event EventHandler ShowQuickReview;
        #endregion
        #region StartDownloadMovie
        /// <summary>
        /// Raised by doDownload just before the DownloadProgress dialog opens.
        /// CompleteDownloadMovie follows when that dialog closes.
        /// </summary>
        public event EventHandler StartDownloadMovie;
        #endregion
        #region CompleteDownloadMovie
        public event EventHandler CompleteDownloadMovie;
        #endregion

        #region setCameraController()

        /// <summary>
        /// Must be called before the form loads, because Load runs init only when a controller is
        /// present. A null controller is ignored. Each call subscribes every handler again, so the
        /// method is meant to be called once per window.
        /// </summary>
        public void setCameraController(CameraController controller)
        {
            if (controller == null)
            {
                return;
            }
            this.cameraController = controller;

            // カメラからのイベント登録
            this.cameraController.CameraModel.ShutDown += cameraShutDownEventHandler;
            // These model events can fire on other threads. Each handler checks InvokeRequired and
            // re-posts itself to the UI thread.
            this.cameraController.CameraModel.SessionClosed += this.sessionClosed;
            this.cameraController.CameraModel.PropertyChanged += this.cameraPropertyChangedEventHandler;
            this.cameraController.CameraModel.SpecialPropertyChanged += this.cameraSpecialPropertyChangedEventHandler;
            this.cameraController.CameraModel.JobStatusChanged += this.cameraJobStatusChangedEventHandler;
            this.cameraController.CameraModel.CaptureClosing += this.cameraCaptrueClosingEventHandler;
            this.cameraController.CameraModel.AfOnResult += new VirtualCameraEventHandler(afOnResult);


            // コントロールにカメラ登録
            this.saveFolderLabel.SetCameraController(this.cameraController);
            // Every control gets the same controller. olcWarning is the exception: it is wired in
            // CaptureView_Load instead.
            this.takePictureButton.setCameraController(this.cameraController);
            this.ledWarning.setCameraController(this.cameraController);
            this.rotateButton.setCameraController(this.cameraController);
            // TypeOfRelease 0 hides the AF/MF switch, and the switch never receives the
            // controller.
            if (this.cameraController.CameraModel.TypeOfRelease == 0)
            {
                this.afMfSwitch1.Visible = false;
            }
            else
            {
                this.afMfSwitch1.setCameraController(this.cameraController);
            }
            this.olcAvailableShots.setCameraController(this.cameraController);
            this.olcAFMode.setCameraController(this.cameraController);
            this.olcBattery.setCameraController(this.cameraController);
            this.olcBracketMode.setCameraController(this.cameraController);
            this.olcDriveMode.setCameraController(this.cameraController);
            this.olcMirrorUp.setCameraController(this.cameraController);
            this.olcAEMode.setCameraController(this.cameraController);
            this.olcAv.setCameraController(this.cameraController);
            this.olcWhiteBalance.setCameraController(this.cameraController);
            this.olcSave.setCameraController(this.cameraController);
            this.olcExposureCompensation.setCameraController(this.cameraController);
            this.olcImageQuality.setCameraController(this.cameraController);
            this.olcMeteringMode.setCameraController(this.cameraController);
            this.olcColorTemp.setCameraController(this.cameraController);
            this.olcIso.setCameraController(this.cameraController);
            this.olcTv.setCameraController(this.cameraController);
            this.olcDarkBright1.setCameraController(this.cameraController);
            this.olcBlurredSharp1.setCameraController(this.cameraController);
            this.olcFlashCharging1.setCameraController(this.cameraController);   //ADD 2012-1/24

            // Menus and detail pages share the same controller. The pages reached through the
            // menus raise BackToMenu, which is handled further down.
            this.shootingMenu.SetCameraController(this.cameraController);
            this.settingMenu.SetCameraController(this.cameraController);
            this.pictureStyle.setCameraController(this.cameraController);
            this.pictureStyleForAutoModel.setCameraController(this.cameraController);
            this.pictureStyleDesc1.setCameraController(this.cameraController);
            this.jpegQuality.setCameraController(this.cameraController);
            this.whiteBalanceShift.setCameraController(this.cameraController);
            this.ownerName.setCameraController(this.cameraController);
            this.firmwareUpdate.setCameraController(this.cameraController);
            this.myMenu.SetCameraController(this.cameraController);
            this.liveViewSetting.SetCameraController(this.cameraController);
            this.cardFormat.SetCameraController(this.cameraController);
            this.artistEdit1.setCameraController(this.cameraController);
            this.copyrightEdit1.setCameraController(this.cameraController);
            this.stroboBuiltinStroboMode.setCameraController(this.cameraController);


            // The strobo tab is added or removed according to the model. The Contains checks keep
            // the tab collection free of duplicates and avoid removing a missing page.
            if (this.cameraController.CameraModel.IsSupportStroboSetting)
            {
                if (!this.cameraSettingTab.Controls.Contains(this.tabPageStroboSetting))
                {
                    this.cameraSettingTab.Controls.Add(this.tabPageStroboSetting);
                }
                this.stroboSettingMenu.SetCameraController(this.cameraController);
                this.stroboBuiltinStroboMode.setCameraController(this.cameraController);
            }
            else
            {
                if (this.cameraSettingTab.Controls.Contains(this.tabPageStroboSetting))
                {
                    this.cameraSettingTab.Controls.Remove(this.tabPageStroboSetting);
                }
            }

            // イベント登録
            this.ownerName.BackToMenu += this.returnMenuEvnetHandler;
            // Every detail page returns through returnMenuEvnetHandler, which resets all three
            // menu stacks and restores focus to the item that opened the page.
            this.firmwareUpdate.BackToMenu += this.returnMenuEvnetHandler;
            this.liveViewSetting.BackToMenu += this.returnMenuEvnetHandler;
            this.pictureStyle.BackToMenu += this.returnMenuEvnetHandler;
            this.pictureStyleForAutoModel.BackToMenu += this.returnMenuEvnetHandler;
            this.pictureStyleDesc1.BackToMenu += this.returnMenuEvnetHandler;
            this.jpegQuality.BackToMenu += this.returnMenuEvnetHandler;
            this.whiteBalanceShift.BackToMenu += this.returnMenuEvnetHandler;
            this.ownerName.BackToMenu += this.returnMenuEvnetHandler;
            this.cardFormat.BackToMenu += this.returnMenuEvnetHandler;
            this.shootingMenu.SelectMenuChanged += this.shootingMenuChangedEventHandler;
            this.settingMenu.SelectMenuChanged += this.settingMenuChangedEventHandler;
            this.stroboSettingMenu.SelectMenuChanged += this.stroboMenuChangedEventHandler;
            this.artistEdit1.BackToMenu += this.returnMenuEvnetHandler;
            this.copyrightEdit1.BackToMenu += this.returnMenuEvnetHandler;
            this.stroboBuiltinStroboMode.BackToMenu += this.returnMenuEvnetHandler;
            this.stroboBuiltinStroboMode.BuiltinStroboModeChanged += this.BuiltinStroboModeChanged;


            // Entering the release button clears focus from the operation items, in the same way
            // the timer does.
            this.takePictureButton.MouseEnter += this.takePictureButton_MouseEnter;

            // Application.Idle drives the periodic capacity refresh in idle. The handler is
            // attached for the life of the process.
            Application.Idle += this.idle;
            // Tabs are set up once from the current model state. Later AE-mode changes re-run this
            // from the property handler.
            updateSettingTabControls();

            this.initLiveViewBtn();

        }


        /// <summary>
        /// Shows the live-view button only when the model reports live-view support. It does
        /// nothing while no controller is set.
        /// </summary>
        private void initLiveViewBtn()
        {
            if (this.cameraController != null)
            {
                this.btnLiveView.Visible = false;
                this.btnLiveView.Visible = this.cameraController.CameraModel.IsSupportLiveView;
            }
        }

        #endregion
        #region CaptureView_Load()

        /// <summary>
        /// Finishes setup once the window exists: it places the window on screen, queries the
        /// camera, and starts the test-shot view and the focus timer.
        /// </summary>
        private void CaptureView_Load(object sender, EventArgs e)
        {
            this.olcWarning.setCameraController(this.cameraController);
            this.olcWarning.WarningStatusChanged += this.warningStatusChangedEventHanlder;


            #region 26107Aで表示されない不具合対処
            // 画面サイズ取得
            Screen[] screens = Screen.AllScreens;
            // Builds the union of all monitors. The off-screen check below still measures against
            // the primary screen only.
            foreach (Screen screen in screens)
            {
                rectAllWindow = Rectangle.Union(rectAllWindow, screen.Bounds);	// 全ての画面を包括する領域を得る
            }
            // プライマリーの縦横幅を取得
            int nWindowHeight = Screen.PrimaryScreen.Bounds.Height;
            int nWindowWidth = Screen.PrimaryScreen.Bounds.Width;

            // Worked example: with a 1920-pixel-wide primary screen, a window at Left 1915 is past
            // 1910 and is moved to the primary's top-right corner. A window at Left 1900 stays
            // where it is.
            if ((this.Bounds.Left > (nWindowWidth - 10)) ||       //ウィンドウ右端はみ出し
                (this.Bounds.Top > (nWindowHeight - 10)) ||       //ウィンドウ下端はみ出し
                (this.Bounds.Right < 0) ||                        //左端はみ出し
                (this.Bounds.Bottom < 0))                         //上端はみ出し
            {

                //プライマリーの右上に位置づけ
                Location = new Point(nWindowWidth - (this.Bounds.Right - this.Bounds.Left) - SystemInformation.SizingBorderWidth + 1,
                                     SystemInformation.SizingBorderWidth - 1
                                    );
            }
            #endregion


            // Without a controller the error is shown and Close is called, but the rest of Load
            // still runs after Close returns.
            if (this.cameraController != null)
            {
                // カメラオブジェクトが設定された場合
                this.init();
            }
            else
            {
                MessageBox.Show(this,
                    StringTable.MSG_FAIL_COMMUNICATION.Replace("\\n", "\n"),            // 2016/7/26 Add
                    "EOS Utility");

                this.Close();
            }

            // LvWbPanel is static, so this subscription is shared by every live-view panel, and a
            // test-shot request from any of them reaches btnTestShotClicked.
            LvWbPanel.DoTestShot += this.btnTestShotClicked;

            // 2014/4/30 ソフト起動時にフォルダファイルナンバーをチェックしないと起動時のナンバーが挿入されないためこのタイミングで判定
            this.filenameCheck();


            //UI表示直後の選択状態を解除
            this.ActiveControl = this.btnSaveOpen;
            // The test-shot window is created hidden. btnTestShotClicked shows it on first use.
            this.testShotView = new TSMain(null);
            this.testShotView.setCameraController(this.cameraController);
            this.testShotView.ShowOwnerWindow += this.ShowOwnerWindow;

            // Must run after init, because startSettingTimer attaches to panelOlc2's children as
            // they exist at this point.
            this.startSettingTimer();

            LvWbPanel.LinkCheck = AppSettings.Default.LvLinkWB;

        }

        /// <summary>
        /// Runs every time the window is shown again, for example on return from the main menu. It
        /// re-applies the movie button and save-to mode and re-arms file watching while live-view
        /// output is active.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                InitPCMovieSw();
                if (this.cameraController.CameraModel.EvfOutputDevice != 0)
                {
                    this.setDirectoryItemChangeEvent();
                }
            }
        }

        /// <summary>
        /// Passing true to setPCMovieReady forces a save-mode command even when SaveTo already
        /// matches the target.
        /// </summary>
        private void InitPCMovieSw()
        {
            if (this.cameraController.CameraModel.IsSupportVirtualMovieCtrl)
            {
                this.btnPCMovie.Visible = true;
                this.setPCMovieReady(true);
            }
            else
            {
                this.btnPCMovie.Visible = false;
            }
        }

        /// <summary>
        /// The timer is created here but not started. The first mouse entry on the operation panel
        /// starts it. Creating it in components means the form's Dispose also disposes the timer.
        /// </summary>
        private void startSettingTimer()
        {
            // 操作パネルを消すための方策
            this.settingTimer = new System.Windows.Forms.Timer(this.components);
            this.settingTimer.Tick += this.SettingTimer_Tick;
            this.settingTimer.Interval = 1000;
            this.panelOlc2.MouseEnter += this.olc_MouseEnter;
            this.panelBackOlc2.MouseEnter += this.olc_MouseEnter;

            // The foreach casts each child of panelOlc2 to OLCItem, so every control placed there
            // must derive from OLCItem.
            foreach (OLCItem ctrl in this.panelOlc2.Controls)
            {
                ctrl.KeyUp += this.olc_KeyUp;
            }
        }

        /// <summary>
        /// A key released on a focused operation item while the countdown is running stops the
        /// timer. Keyboard users therefore keep focus until the mouse re-enters the panel and
        /// starts a new countdown.
        /// </summary>
        private void olc_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.settingTimerCount != INIT_TIME_CLEARTIMER)
            {
                OLCItem olcItem = (OLCItem)sender;
                if (olcItem.Focused == true)
                {
                    this.settingTimerCount = INIT_TIME_CLEARTIMER;
                    this.settingTimer.Stop();
                }
            }
        }

        /// <summary>
        /// Each entry restarts the countdown from the sentinel. Only the ticks after the mouse
        /// leaves again advance it.
        /// </summary>
        private void olc_MouseEnter(object sender, EventArgs e)
        {
            this.settingTimerCount = INIT_TIME_CLEARTIMER;
            if (!this.settingTimer.Enabled)
            {
                this.settingTimer.Start();
            }
        }

        /// <summary>
        /// Converts the screen mouse position to ctrl's client coordinates. A point on the top or
        /// left edge (0) counts as outside, and a point exactly at Width or Height counts as
        /// inside. With Width 200, X = 200 is inside and X = 0 is outside.
        /// </summary>
        private bool IsMouseAtClientArea(Control ctrl)
        {
            Point mousePoint = ctrl.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
            if (mousePoint.X <= 0 || mousePoint.Y <= 0 || mousePoint.X > ctrl.Width || mousePoint.Y > ctrl.Height)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// While the mouse stays over panelBackOlc2 the counter is left alone, so the countdown
        /// only advances on ticks where the mouse is outside.
        /// </summary>
        private void SettingTimer_Tick(object sender, EventArgs e)
        {
            if (this.IsMouseAtClientArea(this.panelBackOlc2) == false)
            {
                if (this.settingTimerCount == INIT_TIME_CLEARTIMER)
                {
                    this.settingTimerCount = 0;
                    return;
                }
                this.settingTimerCount++;
                if (this.settingTimerCount >= SETTING_CLEAR_TIME)
                {
                    // Focus is cleared only when this window is the active form, so it is never
                    // pulled from another window. Otherwise the counter keeps rising and the check
                    // repeats on each tick.
                    if (Form.ActiveForm == this)
                    {
                        // アプリ起動中のみフォーカスをクリアする。
                        this.clearOlcPanelFocus(); 
                    }
                }
            }
        }

        private void takePictureButton_MouseEnter(object sender, EventArgs e)
        {
            this.clearOlcPanelFocus();
        }

        /// <summary>
        /// Moving focus to btnSaveOpen is how an operation item loses selection. The timer then
        /// stays stopped until the next mouse entry.
        /// </summary>
        private void clearOlcPanelFocus()
        {
            this.btnSaveOpen.Focus();//Aperture:Avを選択していたら元に戻す
            this.settingTimerCount = INIT_TIME_CLEARTIMER;
            this.settingTimer.Stop();
        }

        #endregion
        #region CaptureView_FormClosing()
        /// <summary>
        /// The first close request is normally cancelled and turned into an asynchronous shutdown
        /// handshake with the camera. The window really closes only when appTerminate is already
        /// true or the handshake calls Close again. The test-shot close, live-view detach and
        /// settings save at the end run on every pass, including cancelled ones.
        /// </summary>
        private void CaptureView_FormClosing(object sender, FormClosingEventArgs e)
        {
            //20171002 Add ミラーアップ状態時Warning表示させ撮影キャンセル  ただし強制終了時はA無視させる。
            if (this.cameraController.CameraModel.MirrorUpStetus == 2)
            {
                // Mirror-up status 2 shows warning 129 and cancels the close before anything else
                // is touched.
                this.cameraController.actionPerformed("Warning", new WarningEventArgs(129));
                e.Cancel = true;
                return;
            }

            if (this.cameraController != null)
            {
                // バルブ中ならシャッター開放
                if (this.cameraController.CameraModel.IsBulb)
                {
                    // Clicking the release button while IsBulb is set is how an open bulb exposure
                    // is ended before closing.
                    this.takePictureButton.PerformClick();
                }

                //AF状態はロック状態において撮影中はAFを停止させる
                if (this.cameraController.CameraModel.IsAFOn)
                {
                    this.cameraController.actionPerformed("AFOff");
                }
            }

            if (this.cameraController != null)
            {
                // Closing these windows raises LiveView_Close for each, which may end live view
                // through the adopter.
                if (this.fitView != null)
                {
                    this.fitView.Close();
                }

                if (this.zoomView != null)
                {
                    this.zoomView.Close();
                }
            }

            // First pass: the close is cancelled, CaptureClosingCommand is sent, and a UILock is
            // requested with CaptureClosing as its callback. The controls are disabled so nothing
            // new can be started while the handshake runs.
            if (this.appTerminate == false && this.cameraController != null)
            {
                this.cameraController.actionPerformed(new CaptureClosingCommand(this.cameraController.CameraModel));
                this.cameraController.actionPerformed("UILock", new UILockedEventArgs(), new System.AsyncCallback(CaptureClosing));
                this.panelBackJump.Enabled = false;
                this.panelBackBottom.Enabled = false;
                this.rotateButton.Enabled = false;
                this.afMfSwitch1.Enabled = false;
                this.saveFolderLabel.Enabled = false;
                e.Cancel = true;
            }

            // TS を閉じる
            if (this.testShotView != null)
            {
                // Runs even when the close was cancelled above, so the test-shot window is closed
                // on the first attempt.
                this.testShotView.Close();
            }

            if (this.lvAdopter != null)
            {
                this.lvAdopter.EvfImageUpdate -= this.evfImageEventHandler;
                this.lvAdopter = null;
            }

            // Stores the live-view white-balance link flag on every close attempt.
            AppSettings.Default.LvLinkWB = LvWbPanel.LinkCheck;
            AppSettings.Default.Save();
        }

        /// <summary>
        /// Callback of the closing UILock. On EDS_ERR_OK it sends "terminate". If a movie is still
        /// recording, it writes 0 to the record property with CaptureClosingRecordStopSec as the
        /// callback. Otherwise it requests the lock again with itself as the callback, so it keeps
        /// retrying until one of the first two cases applies.
        /// </summary>
        private void CaptureClosing(System.IAsyncResult result)
        {
            // Like the other callbacks here, the result code is carried in AsyncState and
            // converted to uint.
            uint ret = Convert.ToUInt32(result.AsyncState);
            if (ret == EDSDK.EDS_ERR_OK)
            {
                this.cameraController.actionPerformed("terminate");
                return;
            }
            // 動画記録中のカメラ電源オフまたは再生画面に切り替わった時
            //動画撮影中であれば動画撮影停止する
            if (this.cameraController.CameraModel.Record == EDSDK.RecordStart)
            {//20151002 Mod 動画部分判定追加
                // Writes 0 to the record property and lets CaptureClosingRecordStopSec poll for
                // the result, instead of retrying the lock.
                this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_Record, 0, 4, 0),
                                                      new AsyncCallback(CaptureClosingRecordStopSec));
                return;
            }
            this.cameraController.actionPerformed("UILock", new UILockedEventArgs(), new System.AsyncCallback(CaptureClosing));
            return;
        }

        /// <summary>
        /// Runs on the UI thread because it may call Close. While Record stays at 4, it re-queues
        /// itself through a 300 ms "delay", so Record is checked about every 300 ms; after a busy
        /// answer (129) to the stop request it sends the stop again instead. Once Record leaves 4,
        /// it closes the form, which goes through CaptureView_FormClosing again.
        /// </summary>
        private void CaptureClosingRecordStopSec(System.IAsyncResult result)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new System.AsyncCallback(CaptureClosingRecordStopSec), result);
                return;
            }
            // Read after the thread check so that the retry decision and the Close call both run
            // on the UI thread.
            uint ret = Convert.ToUInt32(result.AsyncState);
            // カメラから終了してローカルから終了していない対策
            if (this.cameraController.CameraModel.Record == EDSDK.RecordStart)  //20151002動画撮影中かチェック追加
            {
                // 撮影停止処理をリトライ
                if (ret == EDSDK.EDS_ERR_DEVICE_BUSY)
                {
                    this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_Record, 0, 4, 0),
                                                          new AsyncCallback(CaptureClosingRecordStopSec));
                    return;
                }

                // 撮影停止が完了するまで、待機→撮影停止処理
                this.cameraController.actionPerformed("delay", new DelayEventArgs(300),
                                                              new System.AsyncCallback(CaptureClosingRecordStopSec));

            }
            else
            {
                this.Close();
            }
        }

        #endregion

        #region CaptureView_KeyDown(), CaptureView_KeyUp()
        /// <summary>
        /// KeyPreview is set on the form, so these shortcuts see key presses before the focused
        /// control. Space releases the shutter, C steps Av forward and O steps it back, and Escape
        /// moves focus to btnSaveOpen.
        /// </summary>
        private void CaptureView_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.cameraController == null)
            {
                return;
            }

            //@SelnevelSDK イベント状態取得で設定シーケンス実行の場合は無視する
            if (this.ActiveControl == this.panelsSettingMenu)
            {
                if (this.panelsSettingMenu.SelectedPage == this.panelOwnerName ||
                    this.panelsSettingMenu.SelectedPage == this.panelCopyrigt ||
                    this.panelsSettingMenu.SelectedPage == this.panelArtist)
                {
                    return;
                }
            }

            // スペース:シャッター
            if (e.KeyData == Keys.Space)
            {
                // keyDown stops auto-repeat from firing the shutter again while Space is held.
                // Handled is set in either case so no button also reacts to the Space key.
                if (!this.keyDown && this.takePictureButton.Enabled)
                {
                    this.takePictureButton.PerformClick();
                }
                e.Handled = true;
            }

            // c: av apert >
            if (e.KeyData == Keys.C)
            {
                // The Av shortcuts apply only while olcAv is visible. enableWindow hides it during
                // capture closing, and the canNext/canPrev checks keep the value inside its range.
                if (!this.keyDown && this.olcAv.Visible)
                {
                    if (this.olcAv.canNext())
                    {
                        this.olcAv.next();
                    }
                }
                e.Handled = true;
            }
            // o: av apert <
            if (e.KeyData == Keys.O)
            {
                if (!this.keyDown && this.olcAv.Visible)
                {
                    if (this.olcAv.canPrev())
                    {
                        this.olcAv.prev();
                    }
                }
                e.Handled = true;
            }

            // Escape moves focus but is not marked handled, so the focused control still receives
            // it.
            if (e.KeyData == Keys.Escape)
            {
                this.btnSaveOpen.Focus();
            }

            // Keys that returned early above (no controller, text-entry page) never set this flag.
            this.keyDown = true;
        }

        private void CaptureView_KeyUp(object sender, KeyEventArgs e)
        {
            this.keyDown = false;
        }

        /// <summary>
        /// Attached to the bottom, timer and save buttons. Marking Space as handled there stops it
        /// from acting on those buttons, so Space only works through the form's shutter shortcut.
        /// </summary>
        private void Controls_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                e.Handled = true; // 一部のボタンでスペースキー押下の動作を無効
            }
        }

        #endregion
        #region SetSaveToMode()

        /// <summary>
        /// The same mapping as init and savetoBackup: SaveCF true selects 3, otherwise 2.
        /// </summary>
        public void SetSaveToMode()
        {
            this.olcSave.setValue(AppSettings.Default.SaveCF ? 3U : 2U);
        }

        /// <summary>
        /// Blocking variant that returns olcSave's result code to the caller.
        /// </summary>
        public uint SetSaveToModeSync()
        {
            return this.olcSave.setValueSync(AppSettings.Default.SaveCF ? 3U : 2U);
        }

        #endregion
        #region init()

        public void init()
        {
            // Only queues reads; the values arrive later through PropertyChanged events on the
            // model. Some IDs are numeric literals, and the same ID is requested more than once
            // with different second arguments, for example 0x00000101 with 0, 5, 6 and 2.
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.ProductName, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.AEMode, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.Tv, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.Av, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.ISOSpeed, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.MeteringMode, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.ExposureCompensation, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.WhiteBalance, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.ColorTemperature, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.DriveMode, 0));     // @SelnevelSDK -2014/03/31
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.BatteryLevel, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x0000040A, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000007, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000004, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000404, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000006, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.PictureStyle, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.WhiteBalanceShift, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.ImageQuality, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.DepthOfField, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x0100041C, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x0000040A, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x0000040B, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000101, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000101, 5));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000101, 6));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000101, 2));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000021, 0));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.EvfMode));


            // The two extra reads are queued only when TypeOfCopyright is nonzero.
            if (this.cameraController.CameraModel.TypeOfCopyright != 0)  //2012/08/28
            {
                // 著作権
                this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000418));
                this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000419));
            }

            // Descriptor requests fetch the allowed values that the operation items step through,
            // such as olcAv's canNext and canPrev.
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropertyID.AEMode));
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropertyID.Tv));
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropertyID.Av));
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropertyID.ISOSpeed));
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropertyID.MeteringMode));
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropertyID.ExposureCompensation));
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropertyID.WhiteBalance));
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropertyID.ColorTemperature));
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropertyID.ImageQuality));
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropertyID.DepthOfField));
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(0x0100041C));
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropertyID.DriveMode));  // @SelnevelSDK -2014/03/31

            this.cameraController.actionPerformed("GetSpecialProperty", new SpecialPropertyChangedEventArgs("mirrorup"));
            this.cameraController.actionPerformed("getVolumeInfo");
            // Writes the save mode from the application setting before the later reads are queued.
            this.olcSave.setValue(AppSettings.Default.SaveCF ? 3U : 2U);

            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000203, 0x21));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000203, 0x22));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000203, 0x23));

            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000210, 0));

            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000115, 0x81));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000115, 0x82));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000115, 0x83));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000115, 0x84));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000115, 0x85));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000115, 0x86));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000115, 0x87));

            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000115, 0x21));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000115, 0x22));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000115, 0x23));

            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.PictureStyle, 0x21));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.PictureStyle, 0x22));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.PictureStyle, 0x23));

            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(PropertyID.PictureStyle, 0));
            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(PropertyID.PictureStyle));

            this.cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(0x0000040E));
            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x0000040E, 0));

            // Models with IsSupportManualWhiteBalance get one read of 0x01000204. Others get five
            // reads of 0x01000201 with second arguments 1 to 5.
            if (this.cameraController.CameraModel.IsSupportManualWhiteBalance == true)
            {
                this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000204, 0));
            }
            else
            {
                this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000201, 0x01));
                this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000201, 0x02));
                this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000201, 0x03));
                this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000201, 0x04));
                this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000201, 0x05));
            }

            this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000434, 0));

            // Seeds the value that setPCMovieReady restores, before the camera has reported any
            // SaveTo change.
            this.savetoBackup = AppSettings.Default.SaveCF ? 3U : 2U;

        }


        /// <summary>
        /// Setting appTerminate before Close makes CaptureView_FormClosing skip the handshake, so
        /// this close is not cancelled.
        /// </summary>
        private void sessionClosed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(sessionClosed), new object[] { sender, e });
                return;
            }
            this.appTerminate = true;
            this.Close();
        }
        #endregion
        #region cameraPropertyChangedEventHandler()

        /// <summary>
        /// One handler for all property changes, dispatched by PropertyID. Each branch re-reads the
        /// model passed as sender to refresh the buttons it affects. Several IDs are numeric
        /// literals and are used as they stand.
        /// </summary>
        private void cameraPropertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            String modelName;
            CameraModel model;
            uint data;

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PropertyChangedEventHandler(cameraPropertyChangedEventHandler), new object[] { sender, e });
                return;
            }

            // モデル名変更
            if (e.PropertyID == PropertyID.ProductName)
            {
                // The product name becomes the window title, and Invalidate repaints it.
                modelName = (String)e.Data;
                if (String.Compare(modelName.Substring(0, 5), "SELNEVEL", true) == 0)
                {
                    modelName = modelName.Remove(0, 5);
                }
                this.Text = modelName;
                this.Invalidate();
            }

            // タイマースイッチ切替
            if (e.PropertyID == PropertyID.DriveMode || e.PropertyID == 0x0000040A)
            {
                // DriveMode and 0x0000040A changes can enable or disable the self-timer button.
                this.updateTimerButton((CameraModel)sender);
            }

            // ジャンプ切替処理
            if (e.PropertyID == PropertyID.AEMode)
            {
                // An AE-mode change affects the jump, movie and timer buttons and which setting
                // tabs are shown.
                model = (CameraModel)sender;
                this.updateJumpButton(model);
                this.updatePCMovieButton(model);
                this.updateTimerButton(model);
                this.updateSettingTabControls();

                // ライブビューからの切り替え禁止モードの場合はライブビューを終了
                if (model.ImageMode && this.isLiveView && model.IsSupportImageModeLvAutoOff && this.lvAdopter != null)
                {
                    // When ImageMode forbids live view and the model supports automatic stop, live
                    // view is ended here and frame delivery is detached at once. The adopter is
                    // disposed later in LiveViewCloseCallback.
                    this.lvAdopter.endLiveView(new AsyncCallback(LiveViewCloseCallback));
                    this.lvAdopter.EvfImageUpdate -= this.evfImageEventHandler;
                    this.isLiveView = false;
                }

            }

            // ライブビュー切り替えによる設定変更
            if (e.PropertyID == PropertyID.EvfOutputDevice)
            {
                // From here data holds the new output-device value. It may be cleared to 0 below,
                // while preEvfOutputDevice keeps the raw value.
                this.updateTimerButton((CameraModel)sender);
                this.updateJumpButton((CameraModel)sender);

                data = (UInt32)e.Data;

                if (AppSettings.Default.IsSyncWithStartOfCameraLV == true)     // プロパティに同期することを保証する
                {
                    // Worked bits: with previous value 0 or 2 (bit 0 clear) and new value 1 (low
                    // two bits 01), live view is started on the PC. With previous value 3, or a
                    // new value of 3, it is not.
                    if (((preEvfOutputDevice & (UInt32)1 << 0) == 0) && ((data & (UInt32)3 << 0) == ((UInt32)1 << 0)))      // 前回値LCD 今回値PC
                    {
                        if (this.isMinimized == true)    // 最小化状態の場合
                        {
                            // When minimized, panelBackJump is hidden. PerformClick does nothing
                            // on a button that cannot be selected, so the handler is called
                            // directly.
                            this.btnLiveView_Click(null, EventArgs.Empty);
                        }
                        else
                        {
                            this.btnLiveView.PerformClick();
                        }
                    }
                }

                else   // ボタンに同期する
                {
                    // When not syncing with the camera, a change while the movie switch is active
                    // still starts PC live view through the button.
                    if (this.IsMovieSwOperation == true)
                    {
                        this.btnLiveView.PerformClick();
                    }
                }


                if (AppSettings.Default.IsSyncWithEndOfCameraLV == true)     // プロパティに同期することを保証する
                {
                    if ((data & (UInt32)3 << 0) == ((UInt32)2 << 0))     // カメラ側が終了された
                    {
                        // With sync-with-end on, a new value whose low two bits are 10 (for
                        // example 2) is treated as 0. Bit 1 is then clear, so the windows are
                        // closed below.
                        data = (UInt32)0;           // ローカルも終了させるためPCを除く
                    }
                }

                // With bit 1 clear and no movie-switch operation, both live-view windows are
                // closed. Their FormClosed handlers then end the live-view stream.
                if ((data & ((UInt32)1 << 1)) == 0 && this.IsMovieSwOperation == false)     // カメラ側が終了された
                {
                    this.isLiveView = false;
                    if (this.fitView != null)
                    {
                        this.fitView.Close();
                    }

                    if (this.zoomView != null)
                    {
                        this.zoomView.Close();
                    }
                }

                // Models without the TFT movie warning always refresh the save-to mode. Models
                // with it refresh only when the output changes from nonzero to 0.
                if (!this.cameraController.CameraModel.IsMovieWarningOnTFT ||
                   (this.preEvfOutputDevice != 0 && data == 0))
                {
                    this.setPCMovieReady(true);
                }

                // Stores the raw event value, so the next transition test compares against what
                // the camera actually reported.
                preEvfOutputDevice = (UInt32)e.Data;
                this.setDirectoryItemChangeEvent();

            }

            if (e.PropertyID == 0x01000415)
            {
                // Value 3 while the movie switch is active clicks btnPCMovie, which goes through
                // setMovieSwOperation and can send SelectMovieOff.
                if (((UInt32)e.Data == 3) && this.IsMovieSwOperation == true)
                {
                    this.btnPCMovie.PerformClick();  //撮影によるライブビュー終了時ボタンを連動して終了させる
                }
            }
            //保存モードが変更された場合
            if (e.PropertyID == PropertyID.SaveTo)
            {
                // SaveTo 1 is never remembered, so savetoBackup always holds a non-1 mode that
                // setPCMovieReady can restore.
                if ((UInt32)e.Data != 1)
                {
                    savetoBackup = (UInt32)e.Data;
                }

                this.updateJumpButton((CameraModel)sender);
            }

            if (e.PropertyID == PropertyID.EvfMode)
            {
                // setPCMovieReady(false) sends a save-mode command only when SaveTo differs from
                // the target it computes.
                if (this.cameraController.CameraModel.IsSupportMovie)
                {
                    this.setPCMovieReady(false);
                }
            }

            if (e.PropertyID == 0x01000513)
            {
                if (this.cameraController.CameraModel.IsSupportMovie)
                {
                    this.setPCMovieReady(false);
                }
            }

            // These IDs only re-evaluate whether the movie button may be pressed.
            if (e.PropertyID == 0x00000504)
            {
                this.updatePCMovieButton((CameraModel)sender);
            }

            // 動画記録状態の変更時にカメラに表示させる動画モード押下可不可信号を制御する
            if (e.PropertyID == 0x01000510)
            {
                this.updatePCMovieButton((CameraModel)sender);
            }

            // MovieSw押下時のステータス変更で動画モード押下可不可信号を制御する
            if (e.PropertyID == 0x01000422)
            {
                // Re-checks the save-to target, then refreshes the movie button's enabled state.
                this.setPCMovieReady(false);
                this.updatePCMovieButton((CameraModel)sender);
            }

            if (e.PropertyID == 0x00000416)
            {
                // Data 0 while the movie switch is active calls setMovieSwOperation. With the
                // button checked and MovieSwStatus On, that sends SelectMovieOff and clears the
                // flag.
                if (this.IsMovieSwOperation == true && (UInt32)e.Data == 0)
                {
                   this.setMovieSwOperation();
                }

                model = (CameraModel)sender;
                this.updatePCMovieButton(model);
            }

            if (e.PropertyID == 0x01000421)
            {
                this.updatePCMovieButton((CameraModel)sender);
            }
        }

        // 操作パネルの更新
        private void updateSettingTabControls()
        {
            // Chooses the visible setting tabs from ImageMode, IsSupportLensAdjust and the AE
            // mode. addTabMenu and removeTabMenu skip tabs the model does not support.
            CameraModel model = this.cameraController.CameraModel;

            // In ImageMode without lens adjustment, the shooting and My Menu tabs are removed and
            // the setting tab is left as it is.
            if (model.ImageMode)
            {
                // ライブビューからの切り替え禁止モード
                if (model.IsSupportLensAdjust == true)        // 2016/9/12 Add レンズ補正を有しているカメラのみ
                {
                    this.addTabMenu(this.tabPageShooting);
                    this.addTabMenu(this.tabPageSetting);
                    this.removeTabMenu(this.tabPageMyMenu);
                }
                else
                {
                    this.removeTabMenu(this.tabPageShooting);
                    this.removeTabMenu(this.tabPageMyMenu);
                }
            }
            else
            {

                // Movie AE mode keeps the shooting and setting tabs but drops My Menu. Every other
                // AE mode shows all three.
                if (model.AEMode == CameraSettingConst.AEModeValue.Movie)
                {
                    addTabMenu(this.tabPageShooting);
                    addTabMenu(this.tabPageSetting);
                    removeTabMenu(this.tabPageMyMenu);
                }
                else
                {
                    addTabMenu(this.tabPageShooting);
                    addTabMenu(this.tabPageSetting);
                    addTabMenu(this.tabPageMyMenu);
                }
            }
        }


        // 2014-04/15-SwCRオプション変更禁止事項追加 
        private bool supportCheck(Control tab)
        {
            // Only My Menu and the strobo tab depend on the model. Every other tab passes the
            // check.
            bool retVal = true;
            if (tab == this.tabPageMyMenu)
            {
                retVal = this.cameraController.CameraModel.IsSupportMyMenu;
            }

            if (tab == this.tabPageStroboSetting)
            {
                retVal = this.cameraController.CameraModel.IsSupportStroboSetting;
            }

            return retVal;
        }



        //2014/5/1 fnctionization
        private bool addTabMenu(Control tab)
        {
            // Both add and remove act only when supportCheck passes and the page's presence
            // differs from the request. Controls.Add appends, so a tab that is added again appears
            // at the end of the strip.
            bool retVal = false;
            if (this.supportCheck(tab) && !this.cameraSettingTab.Controls.Contains(tab))
            {
                this.cameraSettingTab.ImageList = null;
                this.cameraSettingTab.Controls.Add(tab);
                this.cameraSettingTab.ImageList = imageListTabNormal;
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Returns true only when the page was actually removed.
        /// </summary>
        private bool removeTabMenu(Control tab)
        {
            bool retVal = false;
            if (this.supportCheck(tab) && this.cameraSettingTab.Controls.Contains(tab))
            {
                this.cameraSettingTab.Controls.Remove(tab);
                retVal = true;
            }
            return retVal;
        }

        // 操作パネルの更新
        private void updateOperationPanel(CameraModel model)
        {
            // Locks the settings tabs and the lower operation panel during bulb exposure and while
            // a job is running.
            if (model.IsBulb)
            {
                // Focus is moved off an operation item before panelOlc2 is disabled.
                if (this.ActiveControl.Parent == this.panelOlc2)
                {
                    this.btnSaveOpen.Focus();
                }
            }
            // バルブ撮影中は操作できない
            this.cameraSettingTab.Enabled = !model.IsBulb;
            // panelOlc2 follows the bulb flag. The JobStatus check below runs last, so
            // cameraSettingTab ends up enabled exactly when JobStatus is 0.
            this.panelOlc2.Enabled = !model.IsBulb;

            if (model.JobStatus != 0)
            {
                this.cameraSettingTab.Enabled = false;
            }
            else
            {
                this.cameraSettingTab.Enabled = true;
            }
        }
        /// <summary>
        /// Disables the application-settings button while a job runs. If this window is active and
        /// its ActiveControl has lost focus, focus is restored to that control.
        /// </summary>
        private void updateAppSettingButton(CameraModel model)
        {
            uint jobStatus = model.JobStatus;
            this.btnAppSetting.Enabled = ((jobStatus == 0));
            if (Form.ActiveForm == this &&                                      // アプリ起動中だけ
                this.ActiveControl != null &&                                   // フォーカスがあるコントロールなしは除く
                this.ActiveControl.Focused == false)
            {
                this.ActiveControl.Focus();
            }
        }

        /// <summary>
        /// Jump-area buttons: main menu and the download menu item need EvfOutputDevice 0 and
        /// JobStatus 0. btnEtc and btnAppSetting are disabled while SaveTo is 1.
        /// </summary>
        private void updateJumpButton(CameraModel model)
        {
            uint evfOutputDevice = model.EvfOutputDevice;
            uint jobStatus = model.JobStatus;
            this.itemDL.Enabled = ((evfOutputDevice == 0) && (jobStatus == 0));
            this.btnMainMenu.Enabled = ((evfOutputDevice == 0) && (jobStatus == 0));
            // Live view needs IsLiveViewEnable. A CameraModelK250 that shows the TFT movie warning
            // is also refused.
            this.btnLiveView.Enabled = ((model.IsLiveViewEnable) && (!model.IsMovieWarningOnTFT || !((object)model is CameraModelK250)));
            // cameraJobStatusChangedEventHandler calls updateAppSettingButton after this method,
            // so in that path the JobStatus rule decides btnAppSetting last.
            this.btnEtc.Enabled = (model.SaveTo != 1);
            this.btnAppSetting.Enabled = (model.SaveTo != 1);       //Ctrl8998
        }

        private void updateRotateButton(CameraModel model)
        {
            uint jobStatus = model.JobStatus;
            this.rotateButton.JobStatus = (jobStatus != 0);
        }

        /// <summary>
        /// Enables the movie button only when every condition holds: no job, no movie AE mode or
        /// camera movie switch that this window did not start, Record not 4, a lens state other
        /// than Null, mirror-up status not 2, and no depth-of-field preview.
        /// </summary>
        private void updatePCMovieButton(CameraModel model)
        {
            uint jobStatus = model.JobStatus;
            uint recStatus = model.Record;
            // While IsMovieSwOperation is true, both parts are false, so a movie mode the window
            // entered itself does not lock the button.
            bool isAEMovieMode = ((this.IsMovieSwOperation == false) && (model.AEMode == CameraSettingConst.AEModeValue.Movie)) ||          //押下状態の場合自身の起動によりAE動画モードになった場合は無視
                                 ((this.IsMovieSwOperation == false) && (model.MovieSwStatus != CameraSettingConst.MovieSwStatus.Off));
            bool isLensOn =  !(cameraController.CameraModel.LensStatus == CameraSettingConst.LensStatus.Null );                //レンズ状態0（CAMERA_PREPARING）は動画NG
            uint mirrorup = cameraController.CameraModel.MirrorUpStetus;
            uint depthPreview = this.cameraController.CameraModel.EvfDepthOfFieldPreview;  // 被写界深度プレビュー中は動画NG

            // Example: JobStatus 0, Record 4 and everything else fine still gives false, so the
            // button stays disabled while recording.
            this.btnPCMovie.Enabled = ((jobStatus == 0) && (isAEMovieMode == false) && (recStatus != 4) && isLensOn != false && mirrorup != 2
                                                        && depthPreview == 0 ); // 2017.10.17 Add
        }

        /// <summary>
        /// Disables the self-timer button for the listed drive-mode codes, movie AE mode,
        /// mirror-up, a running job, zero available shots, or any live-view output. Invalidate
        /// repaints the bitmap button with its new state.
        /// </summary>
        private void updateTimerButton(CameraModel model)
        {
            uint driveMode = model.DriveMode;
            uint jobStatus = model.JobStatus;
            uint availableShots = model.AvailableShots;
            uint evfDevice = model.EvfOutputDevice;
            uint aeMode = model.AEMode;

            // For example, driveMode 0x10 disables the button regardless of every other value,
            // while driveMode 0 with all the other checks clear enables it.
            if (driveMode == 0x10 ||
                driveMode == 0x11 ||
                driveMode == 0x07 ||
                driveMode == 0x06 ||
                aeMode == CameraSettingConst.AEModeValue.Movie ||
                model.IsMirrorUp ||
                jobStatus != 0 ||
                availableShots == 0 ||
                evfDevice != 0)
            {
                this.btnTimer.Enabled = false;
            }
            else
            {
                this.btnTimer.Enabled = true;
            }

            this.btnTimer.Invalidate();
        }

        /// <summary>
        /// Special-property changes, such as the "mirrorup" value requested in init, can change
        /// IsMirrorUp, so only the timer button is refreshed.
        /// </summary>
        private void cameraSpecialPropertyChangedEventHandler(object sender, SpecialPropertyChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SpecialPropertyChangedEventHandler(cameraSpecialPropertyChangedEventHandler), new object[] { sender, e });
                return;
            }

            this.updateTimerButton((CameraModel)sender);
        }

        /// <summary>
        /// A job-status change re-evaluates every button that depends on JobStatus, in this order.
        /// </summary>
        private void cameraJobStatusChangedEventHandler(object sender, StateEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new StateEventHandler(cameraJobStatusChangedEventHandler), new object[] { sender, e });
                return;
            }

            // updateJumpButton runs before updateAppSettingButton, so btnAppSetting's final state
            // comes from JobStatus.
            this.updateOperationPanel((CameraModel)sender);
            this.updateTimerButton((CameraModel)sender);
            this.updateJumpButton((CameraModel)sender);
            this.updateRotateButton((CameraModel)sender);
            this.updateAppSettingButton((CameraModel)sender);
            this.updatePCMovieButton((CameraModel)sender);
        }


        /// <summary>
        /// The camera has shut down: appTerminate is set so any later close is not cancelled, and
        /// "join" is sent to the controller.
        /// </summary>
        private void cameraShutDownEventHandler(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(cameraShutDownEventHandler), new object[] { sender, e });
                return;
            }

            this.appTerminate = true;

            if (this.cameraController != null)
            {
                // Sent synchronously from the UI thread before shutDown is posted.
                this.cameraController.actionPerformed("join");
            }

            try
            {
                // BeginInvoke fails once the window handle is gone; the exception is ignored.
                this.BeginInvoke(new EventHandler(shutDown));
            }
            catch { }
        }

        /// <summary>
        /// Disables shooting controls and hides the readouts while the camera is closing the
        /// capture session.
        /// </summary>
        private void cameraCaptrueClosingEventHandler(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(cameraCaptrueClosingEventHandler), new object[] { sender, e });
                return;
            }

            this.enableWindow(false);
        }

        /// <summary>
        /// Posted from cameraShutDownEventHandler and has no body.
        /// </summary>
        private void shutDown(object sender, EventArgs e)
        {
        }
        #endregion

        #region btnLiveView_Click()

        /// <summary>
        /// Starts PC live view. Recording blocks it with warning 129. Movie-capable models with
        /// EvfMode 0 first get a model-specific setup dialog. If EvfMode is still 0 afterwards, a
        /// Yes/No prompt offers to enable it. Otherwise the stream starts at once. The self-timer
        /// button is disabled on every path that gets past the early returns.
        /// </summary>
        private void btnLiveView_Click(object sender, EventArgs e)
        {
            if (this.cameraController == null)
            {
                return;
            }

            //動画記録中となればライブビューは開始できない
            if (this.cameraController.CameraModel.Record == 4)
            {
                // Record value 4 refuses live view with warning 129 and leaves the view unchanged.
                this.cameraController.actionPerformed("Warning", new WarningEventArgs(129));
                return;
            }

            // The download prompt is hidden, not closed, so checkDownloadbleFiles can show it
            // again after live view ends.
            if (this.DownloadDlg != null)
            {
                if (this.DownloadDlg.Visible)
                {
                    this.DownloadDlg.Hide();
                }
            }

            // This block is skipped while the movie switch is active and for SelnevelEOS7D2, so
            // for that model the switch below never runs from here.
            if (this.cameraController.CameraModel.IsSupportMovie && this.cameraController.CameraModel.EvfMode == 0
                && this.IsMovieSwOperation == false 
                && this.cameraController.CameraModel.ModelID != CameraSettingConst.ModelID.SelnevelEOS7D2)           // 2016/6/30 7D2機能制限 
            {

                // A synchronous UILock brackets the modal dialog; a nonzero result aborts before
                // the dialog opens.
                uint ret = this.cameraController.actionPerformedSync("UILock", new UILockedEventArgs());
                if (ret != 0)
                {
                    return;
                }

                // 2016/6/30 7D2機能制限 
                switch (this.cameraController.CameraModel.ModelID)
                {
                    // SelnevelEOS7D uses LiveViewMovieFuncSetting and other models use the
                    // extended dialog. Both are disposed when their using block ends.
                    case CameraSettingConst.ModelID.SelnevelEOS7D:
                        using (LiveViewMovieFuncSetting liveMovieSettingDialog = new LiveViewMovieFuncSetting())
                        {
                            liveMovieSettingDialog.SetCameraController(this.cameraController);
                            liveMovieSettingDialog.ShowDialog();
                        }
                        break;

                    case CameraSettingConst.ModelID.SelnevelEOS7D2:
                        break;

                    default:
                        using (LiveViewMovieFuncSettingEx liveMovieSettingDialog = new LiveViewMovieFuncSettingEx())
                        {
                            liveMovieSettingDialog.SetCameraController(this.cameraController);
                            liveMovieSettingDialog.ShowDialog();
                        }
                        break;
                }


                // After the dialog, EvfMode is checked again. If the user left it at 0, nothing
                // starts.
                this.cameraController.actionPerformedSync("UIUnLock", new UILockedEventArgs());
                if (this.cameraController.CameraModel.EvfMode == 0)
                {
                    return;
                }
            }

            // Reached with EvfMode 0 only when the block above was skipped, for example on models
            // without movie support or on the 7D2.
            if (this.cameraController.CameraModel.EvfMode == 0 && this.IsMovieSwOperation == false)
            {
                uint ret = this.cameraController.actionPerformedSync("UILock", new UILockedEventArgs());
                if (ret != 0)
                {
                    return;
                }

                // The prompt runs under a UILock, which is released before the answer is checked.
                DialogResult openResult = MessageBox.Show(this,
                                                          StringTable.MSG_LV_INVALID_SETTING,
                                                          "EOS Utility",
                                                          MessageBoxButtons.YesNo);
                this.cameraController.actionPerformedSync("UIUnLock", new UILockedEventArgs());
                if (openResult == DialogResult.No)
                {
                    return;
                }

                // In ImageMode the prompt is accepted but EvfMode is not changed, so live view
                // does not start.
                if (this.cameraController.CameraModel.ImageMode)
                {

                    return;
                }

                // EvfMode is written as 1 asynchronously. setLiveViewSettingCallback starts the
                // stream only if the write returns 0.
                this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(PropertyID.EvfMode,
                                                                                                0, 4, 1),
                                                                    new AsyncCallback(setLiveViewSettingCallback));
            }
            else
            {
                // The stream starts first, then property 0x01000505 is written as 0.
                this.LiveViewStart();
                this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x01000505,
                                                                                                0, 4, 0));
            }
            // The timer button is disabled on this path; later property changes re-evaluate it.
            this.btnTimer.Enabled = false;
        }

        /// <summary>
        /// Callback of the EvfMode write. Nonzero results leave live view off with no message.
        /// </summary>
        private void setLiveViewSettingCallback(IAsyncResult ar)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(setLiveViewSettingCallback), new object[] { ar });
                return;
            }

            uint ret = Convert.ToUInt32(ar.AsyncState);
            if (ret == 0)
            {
                this.LiveViewStart();
            }

        }

        /// <summary>
        /// A closing adopter blocks the start entirely. Otherwise any previous adopter is disposed
        /// and a fresh one is wired to evfImageEventHandler.
        /// </summary>
        private void LiveViewStart()
        {
            if (this.lvAdopter != null && this.lvAdopter.Closing)
            {
                return;
            }
            if (this.lvAdopter != null)
            {
                this.lvAdopter.Dispose();
            }

            // Resetting to 0 makes the first frame's zoom differ from the stored value, which is
            // what lets evfImageEventHandler create the first window.
            this.preZoomFactor = 0;

            this.isLiveView = true;
            this.lvAdopter = new LiveViewAdopter();
            this.lvAdopter.SetCameraController(this.cameraController);
            this.lvAdopter.EvfImageUpdate += this.evfImageEventHandler;
            this.lvAdopter.ActiveView = this;
            // The rotation type from AppSettings is applied to the static
            // LiveViewAdopter.RotateType, so it affects every adopter.
            LiveViewAdopter.RotateType = (RotateFlipType)AppSettings.Default.LvRotateType;

            this.lvAdopter.startLiveView();
            // The UI thread blocks for one second after the start request.
            Thread.Sleep(1000);

        }

        /// <summary>
        /// While live-view output is active, subscribes to directory changes so new movie files are
        /// collected. With output off, it checks whether any collected files should be offered for
        /// download.
        /// </summary>
        private void setDirectoryItemChangeEvent()
        {
            if (this.cameraController.CameraModel.IsSupportMovie)
            {
                if (this.cameraController.CameraModel.EvfOutputDevice != 0)
                {
                    if (this.movieFileItems == null)
                    {
                        this.movieFileItems = new List<ObjectItemInfo>();
                    }
                    // Removing before adding keeps exactly one subscription however often this
                    // runs.
                    this.cameraController.CameraModel.DirectoryItemChange -= this.directoryItemChanged;
                    this.cameraController.CameraModel.DirectoryItemChange += this.directoryItemChanged;
                }
                else
                {
                    // With output at 0, collected items are offered right away through
                    // checkDownloadbleFiles.
                    this.checkDownloadbleFiles();
                }
            }
        }

        /// <summary>
        /// Stores the newest frame for the drawing side. If an unread frame was waiting, its bitmap
        /// is disposed and false is returned, so a slow reader only ever sees the latest frame.
        /// Example: three pushes with no pop return true, false, false, and only the third frame
        /// stays.
        /// </summary>
        public bool pushDrawEvent(EvfImageEventArgs inEvent)
        {
            Monitor.Enter(this.syncObject);
            bool result = true;
            // The disposal happens inside the lock, so a concurrent pop cannot take a frame whose
            // bitmap is being released.
            if (this.drawEvent != null)
            {
                this.drawEvent.Bitmap.Dispose();
                result = false;
            }
            this.drawEvent = inEvent;
            Monitor.Exit(this.syncObject);
            return result;

        }

        /// <summary>
        /// Takes the waiting frame and empties the slot. outEvent is null when nothing was pushed
        /// since the last pop.
        /// </summary>
        public void popDrawEvent(out EvfImageEventArgs outEvent)
        {
            Monitor.Enter(this.syncObject);
            outEvent = drawEvent;
            this.drawEvent = null;
            Monitor.Exit(this.syncObject);
        }

        /// <summary>
        /// Routes each live-view frame. A change in zoom factor counts as a view change. Zoom 1
        /// opens or raises the fit window, and any other zoom opens or raises the zoom window.
        /// Every open window then receives the frame's zoom rectangle, focus point and image.
        /// </summary>
        private void evfImageEventHandler(object sender, EvfImageEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EvfImageEventHandler(evfImageEventHandler), new object[] { sender, e });
                return;
            }

            // A window is created only on a view change. After the user closes the fit window,
            // frames that stay at zoom 1 do not reopen it; a switch to another zoom and back does.
            bool isViewChange = false;
            if (this.preZoomFactor != e.ZoomFactor)
            {
                isViewChange = true;
            }

            this.preZoomFactor = e.ZoomFactor;

            // ZoomRate=1.5の時にFitWindow画面を切り替えるとZoomWindowにならないのを制御
            if (this.fitView != null && this.fitView.Visible)
            {
                // The fit window is disabled while a zoom window that keeps zoom is open.
                // Otherwise it is enabled again and takes focus when no zoom window exists.
                bool enabled = false;
                if (this.zoomView != null && this.zoomView.IsKeepZoom)
                {
                    enabled = true;
                }

                // Fitは消したがZoomがFocus時 lv×1状態でキー操作と右クリックZoomを確実に通す
                if (this.fitView.Enabled != !enabled)
                {
                    // The Enabled state is written only when it has to change, so focus is not
                    // re-taken on every frame.
                    this.fitView.Enabled = !enabled;
                    if (this.fitView.Enabled == true && this.zoomView == null)
                    {
                        this.fitView.Focus();
                    }
                }
            }

            // Zoom 1 path: a new fit window is counted in viewCount and closes through
            // LiveView_Close like the zoom window.
            if (e.ZoomFactor == 1)
            {
                if (this.fitView == null)
                {
                    // Without a view change no window is created, so a closed fit window stays
                    // closed.
                    if (isViewChange)
                    {
                        this.fitView = new FitView();
                        this.fitView.Parent = this.Parent;
                        this.fitView.SetCameraController(this.cameraController);
                        this.fitView.ShowOwnerWindow += this.ShowOwnerWindow;
                        this.fitView.FormClosed += this.LiveView_Close;
                        this.viewCount++;
                    }
                }

                if (this.fitView != null)
                {
                    if (!this.fitView.Visible)
                    {
                        this.fitView.Show();
                        this.fitView.Focus();
                        this.fitView.BringToFront();
                    }

                    // On a view change a minimized window is restored and brought to the front.
                    if (isViewChange)
                    {
                        if (this.fitView.WindowState == FormWindowState.Minimized)
                        {
                            this.fitView.WindowState = FormWindowState.Normal;
                        }
                        this.fitView.BringToFront();
                    }
                }

                // A visible zoom window is closed when the camera reports EvfAFMode 2 and AFMode 3
                // together.
                if (this.zoomView != null)
                {
                    // Both values are read from the model on every zoom-1 frame.
                    bool isEvfAfServo = this.cameraController.CameraModel.EvfAFMode == 2;
                    bool isAfServo = this.cameraController.CameraModel.AFMode == 3;
                    if (this.zoomView.Visible)
                    {
                        if (isEvfAfServo)
                        {
                            if (isAfServo)
                            {
                                this.zoomView.Close();
                            }
                        }
                    }
                }
            }
            else
            {
                // Every zoom other than 1 uses the zoom window, with the same create, show and
                // restore steps as the fit window.
                if (this.zoomView == null)
                {
                    if (isViewChange)
                    {
                        this.zoomView = new ZoomView();
                        this.zoomView.Parent = this.Parent;
                        this.zoomView.SetCameraController(this.cameraController);
                        this.zoomView.ShowOwnerWindow += this.ShowOwnerWindow;
                        this.zoomView.FormClosed += this.LiveView_Close;
                        this.viewCount++;
                    }
                }

                if (this.zoomView != null)
                {
                    if (!this.zoomView.Visible)
                    {
                        this.zoomView.Show();
                        this.zoomView.Focus();
                        this.zoomView.BringToFront();
                    }

                    if (isViewChange)
                    {
                        if (this.zoomView.WindowState == FormWindowState.Minimized)
                        {
                            this.zoomView.WindowState = FormWindowState.Normal;
                        }
                        this.zoomView.BringToFront();
                    }
                }
            }

            // Both windows get every frame whatever the zoom, so a window that stays open keeps
            // updating.
            if (this.zoomView != null)
            {
                this.zoomView.ZommRect = e.ZoomRect;
                this.zoomView.FocusPoint = e.FocusPoint;
                this.zoomView.OnUpdateImage(sender, e);
            }

            if (this.fitView != null)
            {
                this.fitView.ZommRect = e.ZoomRect;
                this.fitView.FocusPoint = e.FocusPoint;
                this.fitView.OnUpdateImage(sender, e);
            }

        }

        /// <summary>
        /// Restores and raises this window at the request of a child view. The request is re-posted
        /// when it comes from another thread.
        /// </summary>
        private void ShowOwnerWindow(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(ShowOwnerWindow), new object[] { sender, e });
                return;
            }

            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.BringToFront();
        }

        /// <summary>
        /// Cleans up whichever live-view window closed and hands focus to the other one. When
        /// viewCount reaches 0, it ends an open bulb exposure, turns off the movie switch unless
        /// recording, and ends live view. isLiveView is cleared on every window close, not only the
        /// last.
        /// </summary>
        private void LiveView_Close(object sender, FormClosedEventArgs e)
        {
            // fitViewを閉じたら フォーカスをzoomView側に移す
            if (sender == this.fitView)
            {
                // The window is disabled and unhooked before Dispose, so no late frame or owner
                // request reaches it.
                this.fitView.Enabled = false;
                this.fitView.ShowOwnerWindow -= this.ShowOwnerWindow;
                this.fitView.FormClosed -= this.LiveView_Close;
                this.fitView.Dispose();
                this.fitView = null;

                if (this.zoomView != null)
                {
                    this.zoomView.Focus();
                }
            }

            if (sender == this.zoomView)
            {
                // IsKeepZoom is read before disposal and decides whether the fit window is
                // re-enabled.
                bool isKeepZoom = this.zoomView.IsKeepZoom;
                this.zoomView.Enabled = false;

                this.zoomView.ShowOwnerWindow -= this.ShowOwnerWindow;
                this.zoomView.FormClosed -= this.LiveView_Close;
                this.zoomView.Dispose();
                this.zoomView = null;

                if (this.fitView != null)
                {
                    this.fitView.Enabled = !isKeepZoom;
                    this.fitView.Focus();
                }
            }

            // Example: fit and zoom both open gives viewCount 2. Closing one gives 1 and the
            // stream continues. Closing the other gives 0 and live view ends.
            this.viewCount--;
            if (viewCount == 0)
            {
                // An open bulb exposure is ended through the release button. The UI thread then
                // waits 100 ms.
                if (this.cameraController != null && this.cameraController.CameraModel.IsBulb)
                {
                    this.takePictureButton.PerformClick();
                    Thread.Sleep(100);
                }

                // The movie switch is turned off unless Record is 4, and a 500 ms "delay" action
                // is queued after it.
                if (this.IsMovieSwOperation == true &&
                    this.cameraController.CameraModel.Record != 4)            //動画記録中以外 認識するので Mod 2015/11/8
                {
                    this.setMovieSwOperation();
                    cameraController.actionPerformed("delay", new DelayEventArgs(500));
                }

                // endLiveView runs asynchronously. LiveViewCloseCallback disposes the adopter once
                // it succeeds.
                if (this.lvAdopter != null)
                {
                    lvAdopter.endLiveView(new AsyncCallback(LiveViewCloseCallback));
                    this.lvAdopter.EvfImageUpdate -= this.evfImageEventHandler;
                }
            }
            this.isLiveView = false;
        }

        /// <summary>
        /// Callback of endLiveView. A nonzero result repeats the request with the same callback, so
        /// it retries until the camera returns 0. On 0, the adopter is disposed and the zoom memory
        /// is reset. Pending movie downloads are checked on every call.
        /// </summary>
        private void LiveViewCloseCallback(IAsyncResult ar)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(LiveViewCloseCallback), new object[] { ar });
                return;
            }

            uint ret = Convert.ToUInt32(ar.AsyncState);
            // Each failed attempt calls endLiveView again with no delay and no retry limit.
            if (ret != 0 && this.lvAdopter != null)
            {
                lvAdopter.endLiveView(new AsyncCallback(LiveViewCloseCallback));
            }

            // GC.Collect runs after disposal, so the adopter's frame memory is reclaimed now.
            if (ret == 0)
            {
                if (this.lvAdopter != null)
                {
                    this.lvAdopter.EvfImageUpdate -= this.evfImageEventHandler;
                    this.lvAdopter.Dispose();
                    this.lvAdopter = null;
                    GC.Collect();
                }
                this.preZoomFactor = 0;
            }

            // Runs on failures too. The prompt itself only appears when items are collected and
            // Record is not 4.
            checkDownloadbleFiles();
            return;
        }

        /// <summary>
        /// Shows the download prompt when movie files are waiting and no confirm step is running.
        /// The prompt is created once and reused until it closes, and it stays hidden while this
        /// window is hidden or Record is 4.
        /// </summary>
        private void checkDownloadbleFiles()
        {
            // An empty or never-created list means nothing to offer.
            if (this.movieFileItems != null && this.movieFileItems.Count != 0 && !this.IsShowDownloadMovieConfirmDlg)
            {
                if (this.DownloadDlg == null)
                {
                    this.DownloadDlg = new DownloadMessageDlg();
                    this.DownloadDlg.SetCameraController(this.cameraController);
                    this.DownloadDlg.FormClosed += this.DownloadDlg_FormClosed;
                }

                // The dialog object can exist while it stays hidden. A later call shows the same
                // instance.
                if (this.DownloadDlg != null && this.Visible == true && this.cameraController.CameraModel.Record != 4)
                {
                    this.DownloadDlg.Show();
                }
            }
        }

        /// <summary>
        /// A Yes answer (IsDownload) starts the download sequence. Any other answer drops the
        /// collected items. Either way the prompt is disposed and the field reset, so the next
        /// check creates a new one.
        /// </summary>
        private void DownloadDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            DownloadMessageDlg dlg = (DownloadMessageDlg)sender;
            // movieAutoDounload keeps the items, which doDownload later hands to the confirm
            // dialog.
            if (dlg.IsDownload)
            {
                this.movieAutoDounload();
            }
            else
            {
                this.movieFileItems.Clear();
            } 

            dlg.Dispose();
            this.DownloadDlg = null;
        }

        /// <summary>
        /// Stops collecting new files while the download runs, then requests a UILock whose
        /// callback is doDownload. The flag is set first, so checkDownloadbleFiles cannot show
        /// another prompt meanwhile.
        /// </summary>
        private void movieAutoDounload()
        {
            if (this.movieFileItems != null)
            {
                // doDownload subscribes again through setDirectoryItemChangeEvent when it finishes
                // or gives up.
                this.cameraController.CameraModel.DirectoryItemChange -= this.directoryItemChanged;
                if (this.movieFileItems.Count != 0)
                {
                    this.IsShowDownloadMovieConfirmDlg = true;
                    this.cameraController.actionPerformed("UILock", new UILockedEventArgs(), new System.AsyncCallback(this.doDownload));   //2016/9/16 αオート Add
                }
            }
        }
        #endregion

        #region btnMainMenu_Click()

        /// <summary>
        /// Leaves capture for the main menu. It is refused while a lock is pending, during a test
        /// shot, while the download prompt is visible (which only gets focus), or while JobStatus
        /// bit 0 or live view is active (warning 129).
        /// </summary>
        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            if (this.cameraController == null)
            {
                return;
            }

            // Guards against a second UILock request before the first callback arrives.
            if (this.uiLocking)  // 連続クリックは抑制
            {
                return;
            }

            if (TakeTestPictureCommand.IsTakeTestPicture == true)          // テストショット中 2016/1/7 Add
            {
                return;
            }

            //動画ダウンロード中であればFocusだけ入れる
            if (this.DownloadDlg != null)
            {
                if (this.DownloadDlg.Visible == true)
                {
                    this.DownloadDlg.Focus();
                    return;
                }
            }
            // ライブビュー中または画像表示中
            if (((this.cameraController.CameraModel.JobStatus & 1) != 0) || this.isLiveView)
            {
                // Example: JobStatus 3 has bit 0 set, so the warning is raised; JobStatus 2 passes
                // this check.
                this.cameraController.actionPerformed("Warning", new WarningEventArgs(129));
                return;
            }

            // uiLocking stays true until showMainMenu runs, whatever the lock result.
            this.uiLocking = true;
            this.cameraController.actionPerformed("UILock", new UILockedEventArgs(), new AsyncCallback(showMainMenu));
        }
        /// <summary>
        /// Callback of the main-menu UILock. On success it sets SaveTo to 1 on the camera and in
        /// the model, releases the lock, hides the test-shot and strobo windows, and raises
        /// ShowMainMenu. A failed lock only clears uiLocking.
        /// </summary>
        private void showMainMenu(IAsyncResult ar)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(showMainMenu), new object[] { ar });
                return;
            }

            this.uiLocking = false;

            uint ret = Convert.ToUInt32(ar.AsyncState);
            if (ret == 0)
            {
                if (this.cameraController != null)
                {
                    // メインメニューに戻るのにCF/SDに保存はない
                    this.cameraController.actionPerformedSync(new SetSaveModeCommand(this.cameraController.CameraModel, 1));
                    // The model is updated locally right away, so checks made before the camera
                    // reports the change already see SaveTo 1.
                    this.cameraController.CameraModel.SaveTo = 1;
                    this.cameraController.actionPerformedSync("UIUnLock", new UILockedEventArgs());
                }

                if (!(this.ShowMainMenu == null))
                {
                    // These windows are dismissed only when a ShowMainMenu handler is attached;
                    // otherwise they stay as they are.
                    if (this.testShotView.Visible == true)
                        this.testShotView.Hide();
                    if (this.stroboSettingMenu.StroboSettingView != null)
                        this.stroboSettingMenu.StroboSettingView.Close(); // 20150716 追加
                    this.ShowMainMenu(this, EventArgs.Empty);
                }
            }
        }


        #endregion

        #region btnImport_Click()
        /// <summary>
        /// Same guards as btnMainMenu_Click except the test-shot check. It is reached from the "DL"
        /// item of the btnEtc menu.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (this.cameraController == null)
            {
                return;
            }

            if (this.uiLocking)     // 連続クリックは抑制
            {
                return;
            }

            //動画ダウンロード中であればFocusだけ入れる
            if (this.DownloadDlg != null)
            {
                if (this.DownloadDlg.Visible == true)
                {
                    this.DownloadDlg.Focus();
                    return;
                }
            }

            // ライブビュー中または画像表示中
            if (((this.cameraController.CameraModel.JobStatus & 1) != 0) || this.isLiveView)
            {
                this.cameraController.actionPerformed("Warning", new WarningEventArgs(129));
                return;
            }

            this.uiLocking = true;
            this.cameraController.actionPerformed("UILock", new UILockedEventArgs(), new AsyncCallback(showImport));
        }

        /// <summary>
        /// Same sequence as showMainMenu, but it raises ShowSelectDownload.
        /// </summary>
        private void showImport(IAsyncResult ar)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(showImport), new object[] { ar });
                return;
            }

            this.uiLocking = false;

            uint ret = Convert.ToUInt32(ar.AsyncState);
            if (ret == 0)
            {
                if (this.cameraController != null)
                {
                    // SaveTo is switched to 1 here as in showMainMenu, before the download view
                    // opens.
                    this.cameraController.actionPerformedSync(new SetSaveModeCommand(this.cameraController.CameraModel, 1));
                    this.cameraController.CameraModel.SaveTo = 1;
                    this.cameraController.actionPerformedSync("UIUnLock", new UILockedEventArgs());
                }

                //ImportViewの開始変更 2014.11.10
                if (!(this.ShowSelectDownload == null))
                {
                    if (this.testShotView.Visible == true)
                        this.testShotView.Hide();
                    if (this.stroboSettingMenu.StroboSettingView != null)
                        this.stroboSettingMenu.StroboSettingView.Close(); // 20150716 追加
                    this.ShowSelectDownload(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region openAppSetting()

        /// <summary>
        /// Opens application settings on the Remote page from btnAppSetting and on the SaveFolder
        /// page from btnSaveOpen. It is refused while a lock is pending or a job runs. AF is turned
        /// off before the lock is requested.
        /// </summary>
        private void openAppSetting(object sender, EventArgs e)
        {
            if (this.uiLocking)
            {
                return;
            }

            // Any nonzero JobStatus refuses with warning 129, a stricter test than the main menu's
            // bit-0 check.
            if (this.cameraController.CameraModel.JobStatus != 0)
            {
                this.cameraController.actionPerformed("Warning", new WarningEventArgs(129));
                return;
            }

            if (this.appSetting != null)
            {
                // A sender other than these two buttons keeps whatever page the dialog had last.
                if (sender == this.btnAppSetting)
                {
                    this.appSetting.TabPage = ApplicationSettings.Page.Remote;
                }
                else if (sender == this.btnSaveOpen)
                {
                    this.appSetting.TabPage = ApplicationSettings.Page.SaveFolder;
                }

                //① メニューボタンを押下したら AF状態をロックに移行させる
                if (this.cameraController.CameraModel.IsAFOn)
                {
                    // Sent before the lock, so AF is already off when the modal dialog opens.
                    this.cameraController.actionPerformed("AFOff");
                }

                if (this.cameraController != null)
                {
                    // The dialog itself opens in showAppSettingDlg once the lock result arrives.
                    this.uiLocking = true;
                    this.cameraController.actionPerformed("UILock", new UILockedEventArgs(), new System.AsyncCallback(showAppSettingDlg));
                }
                else
                {
                    this.appSetting.SetCameraController(this.cameraController);
                    this.appSetting.ShowDialog();
                }
            }

            // Resetting to 0 makes idle request a capacity update on its next run.
            this.updateCapacityCount = 0;

        }

        /// <summary>
        /// Callback of the settings UILock. On success it shows the dialog modally, then sends
        /// "UIUnLock". On failure it only clears uiLocking.
        /// </summary>
        private void showAppSettingDlg(IAsyncResult ar)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(showAppSettingDlg), new object[] { ar });
                return;
            }

            this.uiLocking = false;

            uint ret = Convert.ToUInt32(ar.AsyncState);
            if (ret == 0)
            {
                if (this.appSetting != null)
                {
                    this.appSetting.SetCameraController(this.cameraController);
                    this.appSetting.ShowDialog();
                }

                if (this.cameraController != null)
                {
                    this.cameraController.actionPerformed("UIUnLock", new UILockedEventArgs());
                }
            }
            // Also reset when the lock fails, so the capacity readout is refreshed either way.
            this.updateCapacityCount = 0;   //撮影待機でQuickPreviewを選択 閉じた直後に残量表示が空白になる対処
        }
        #endregion

        #region btnShowQuickPreview()
        /// <summary>
        /// Reached from the "QR" menu item. Nothing happens when no ShowQuickReview handler is
        /// attached.
        /// </summary>
        private void btnShowQuickPreview(object sender, EventArgs e)
        {
            if (!(this.ShowQuickReview == null))
            {
                this.ShowQuickReview(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Handle_Click()

        /// <summary>
        /// Clicking the handle strip toggles the compact layout through the IsMinimized setter,
        /// which also stores the state.
        /// </summary>
        private void Handle_Click(object sender, EventArgs e)
        {
            this.IsMinimized = !this.isMinimized;
        }


        /// <summary>
        /// Shrinks or grows the window by the combined height of the five lower panels and hides or
        /// shows them. Requests that match the current state change nothing but the repaint.
        /// </summary>
        private void Minimize(bool min)
        {
            System.Drawing.Size winSize = this.Size;

            // Example: panel heights 100, 150, 40, 2 and 30 take a 500-pixel-tall window down to
            // 178. Focus moves to btnSaveOpen first so it is not left on a hidden control.
            if (min == true && this.IsMinimized == false)
            {
                this.btnSaveOpen.Focus();
                winSize.Height -= this.panelBackOlc2.Size.Height;
                winSize.Height -= this.panelBackSet.Size.Height;
                winSize.Height -= this.panelBackJump.Size.Height;
                winSize.Height -= this.panelFooterLine.Size.Height;
                winSize.Height -= this.panelBackBottom.Size.Height;

                this.panelBackOlc2.Visible = false;
                this.panelBackSet.Visible = false;
                this.panelBackJump.Visible = false;
                this.panelFooterLine.Visible = false;
                this.panelBackBottom.Visible = false;

                this.panelBackOlc2.Enabled = false;
                this.panelBackSet.Enabled = false;
                this.panelBackJump.Enabled = false;
                this.panelFooterLine.Enabled = false;
                this.panelBackBottom.Enabled = false;

                // isMinimized is written here as well, so a direct call to Minimize leaves the
                // field consistent.
                this.Size = winSize;
                this.isMinimized = min;
            }

            // Restoring adds the same five heights back, so the window returns to its earlier
            // height as long as the panels were not resized in between.
            if (min == false && this.IsMinimized == true)
            {
                winSize.Height += this.panelBackOlc2.Size.Height;
                winSize.Height += this.panelBackSet.Size.Height;
                winSize.Height += this.panelBackJump.Size.Height;
                winSize.Height += this.panelFooterLine.Size.Height;
                winSize.Height += this.panelBackBottom.Size.Height;

                this.panelBackOlc2.Visible = true;
                this.panelBackSet.Visible = true;
                this.panelBackJump.Visible = true;
                this.panelFooterLine.Visible = true;
                this.panelBackBottom.Visible = true;

                this.panelBackOlc2.Enabled = true;
                this.panelBackSet.Enabled = true;
                this.panelBackJump.Enabled = true;
                this.panelFooterLine.Enabled = true;
                this.panelBackBottom.Enabled = true;

                this.Size = winSize;
                this.isMinimized = min;
            }
            // Repaints in every case, including requests that changed nothing.
            this.Invalidate();
        }

        /// <summary>
        /// Follows olcWarning: the LED mirrors IsWarning, and the upper readout switches to the
        /// warning page while a warning is active and back to the normal page otherwise.
        /// </summary>
        private void warningStatusChangedEventHanlder(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(warningStatusChangedEventHanlder), new object[] { sender, e });
                return;
            }

            OLCWarning warning = (OLCWarning)sender;
            // The LED state is set before the page switch, and Invalidate at the end repaints it.
            this.ledWarning.WarningON = warning.IsWarning;
            if (warning.IsWarning)
            {
                // ShowPage is assigned only when the page actually has to change.
                if (this.panelsOlc.SelectedPage != this.panelWarning)
                {
                    this.panelsOlc.ShowPage = this.panelWarning;
                }

            }
            else
            {
                if (this.panelsOlc.SelectedPage != this.panelOlc)
                {
                    this.panelsOlc.ShowPage = this.panelOlc;
                }
            }
            this.ledWarning.Invalidate();
        }

        #endregion
        #region olcPanel_Click(), warningPanel_Click()

        /// <summary>
        /// Clicking a readout while a warning is active brings the warning page back. Focus then
        /// moves to btnSaveOpen as for any click on the lower panel.
        /// </summary>
        private void olcPanel_Click(object sender, EventArgs e)
        {
            if (this.olcWarning.IsWarning)
            {
                this.panelsOlc.ShowPage = this.panelWarning;
            }
            this.panelBackOlc1_Click(sender, e);
        }

        /// <summary>
        /// Clicking the warning page shows the normal readouts, even if the warning is still
        /// active, until the next status change.
        /// </summary>
        private void warningPanel_Click(object sender, EventArgs e)
        {

            this.panelsOlc.ShowPage = this.panelOlc;
            this.panelBackOlc1_Click(sender, e);
        }
        #endregion
        #region enableWindow()

        /// <summary>
        /// Enables or disables the shooting controls and shows or hides the readouts together. Only
        /// capture closing calls it, with false. Controls not listed here, such as
        /// olcFlashCharging1, olcBlurredSharp1 and olcDarkBright1, keep their state.
        /// </summary>
        private void enableWindow(bool enabled)
        {
            this.cameraSettingTab.Enabled = enabled;
            this.takePictureButton.Enabled = enabled;
            this.olcAvailableShots.Visible = enabled;
            this.olcBattery.Visible = enabled;
            this.olcAFMode.Visible = enabled;
            this.olcBracketMode.Visible = enabled;
            this.olcDriveMode.Visible = enabled;
            this.panelBackOlc2.Enabled = enabled;
            this.olcAEMode.Visible = enabled;
            this.olcAv.Visible = enabled;
            this.olcWhiteBalance.Visible = enabled;
            this.olcSave.Visible = enabled;
            this.olcExposureCompensation.Visible = enabled;
            this.olcImageQuality.Visible = enabled;
            this.olcMeteringMode.Visible = enabled;
            this.olcColorTemp.Visible = enabled;
            this.olcIso.Visible = enabled;
            this.olcTv.Visible = enabled;
            this.olcMirrorUp.Visible = enabled;
            this.btnTimer.Enabled = enabled;

            // Refresh repaints at once instead of waiting for the message loop.
            this.Refresh();
        }
        #endregion

        #region idle()
        /// <summary>
        /// Requests "updateCapacity" at most once per 10000 ms of Environment.TickCount, and only
        /// while a camera is attached and the window is visible.
        /// </summary>
        private void idle(object sender, EventArgs e)
        {
            if (this.cameraController != null && this.Visible == true)
            {
                int tick = Environment.TickCount;
                // Example: last request at tick 50000; idle at 55000 does nothing, idle at 60000
                // or later sends the request and stores the new tick.
                if (tick - this.updateCapacityCount >= 10000)
                {
                    this.cameraController.actionPerformed("updateCapacity");
                    this.updateCapacityCount = tick;
                }
            }
        }
        #endregion

        #region メニュー関係

        /// <summary>
        /// Opens the detail page for the chosen shooting item. The choice is stored in
        /// shootingMenu.Tag so returnMenuEvnetHandler can put focus back on it.
        /// </summary>
        private void shootingMenuChangedEventHandler(object sender, ShootingMenu.SelectMenuChangedEventArgs e)
        {
            // Models with IsSupportPictureStyleAuto use the separate picture-style page. Both
            // pages are first told the current PictureStyle.
            if (e.SelectMenu == ShootingMenu.MenuList.PictureStyle)
            {
                if (cameraController.CameraModel.IsSupportPictureStyleAuto)
                {
                    this.pictureStyleForAutoModel.SetActiveControl(this.cameraController.CameraModel.PictureStyle);
                    this.panelsShootingMenu.SelectedPage = this.panelPictureStyleForAutoModel;
                }
                else
                {
                    this.pictureStyle.SetActiveControl(this.cameraController.CameraModel.PictureStyle);
                    this.panelsShootingMenu.SelectedPage = this.panelPictureStyle;
                }
            }

            if (e.SelectMenu == ShootingMenu.MenuList.PSDesc)
            {
                this.panelsShootingMenu.SelectedPage = this.panelPictureStyleDesc;
            }

            if (e.SelectMenu == ShootingMenu.MenuList.JpegQuality)
            {
                this.panelsShootingMenu.SelectedPage = this.panelJpegQuality;
            }

            if (e.SelectMenu == ShootingMenu.MenuList.WhiteBalanceShift)
            {
                this.panelsShootingMenu.SelectedPage = this.panelWhiteBalanceShift;
            }
            // Stored even when no branch matched, so focus returns to that item later.
            this.shootingMenu.Tag = e.SelectMenu;
        }

        /// <summary>
        /// Same pattern for the setting menu. The live-view page is first given the current
        /// EvfMode.
        /// </summary>
        private void settingMenuChangedEventHandler(object sender, SettingMenu.SelectMenuChangedEventArgs e)
        {
            if (e.SelectMenu == SettingMenu.MenuList.OwnerName)
            {
                this.panelsSettingMenu.SelectedPage = panelOwnerName;
            }

            if (e.SelectMenu == SettingMenu.MenuList.Copyright)
            {
                this.panelsSettingMenu.SelectedPage = panelCopyrigt;
            }

            if (e.SelectMenu == SettingMenu.MenuList.Artist)
            {
                this.panelsSettingMenu.SelectedPage = panelArtist;
            }

            if (e.SelectMenu == SettingMenu.MenuList.LiveView)
            {
                this.liveViewSetting.SetActiveControl(this.cameraController.CameraModel.EvfMode);
                this.panelsSettingMenu.SelectedPage = panelLiveViewSetting;
            }

            if (e.SelectMenu == SettingMenu.MenuList.FirmwareVersion)
            {
                this.panelsSettingMenu.SelectedPage = panelFirmware;
            }

            if (e.SelectMenu == SettingMenu.MenuList.FormatCard)
            {
                this.panelsSettingMenu.SelectedPage = panelCardFormat;
            }

            // Read and cleared by returnMenuEvnetHandler.
            this.settingMenu.Tag = e.SelectMenu;
        }

        /// <summary>
        /// Same pattern for the strobo menu, which has one detail page.
        /// </summary>
        private void stroboMenuChangedEventHandler(object sender, StroboSettingMenu.SelectMenuChangedEventArgs e)
        {
            if (e.SelectMenu == StroboSettingMenu.MenuList.StroboBuiltinStroboMode)
            {
                this.stroboBuiltinStroboMode.SetActiveControl(this.cameraController.CameraModel.BuiltinStroboMode);
                this.panelsStroboMenu.SelectedPage = panelStroboBuiltinStroboMode;
            }

            this.stroboSettingMenu.Tag = e.SelectMenu;

        }

        /// <summary>
        /// Closes the strobo settings view, if one is open, whenever the built-in strobo mode
        /// changes.
        /// </summary>
        private void BuiltinStroboModeChanged(object sender, EventArgs e)
        {
            if (this.stroboSettingMenu.StroboSettingView != null)
            {
                this.stroboSettingMenu.StroboSettingView.Close(); // 20150716 
            }
        }


        /// <summary>
        /// Switching tabs returns all three menu stacks to their list pages and keeps focus on the
        /// tab strip.
        /// </summary>
        private void cameraSettingTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.panelsShootingMenu.SelectedPage = this.panelShootingMenuList;
            this.panelsSettingMenu.SelectedPage = this.panelSettingMenuList;
            this.panelsStroboMenu.SelectedPage = this.panelStroboMenuList;
            this.cameraSettingTab.Focus();
        }

        /// <summary>
        /// Every detail page's BackToMenu ends here. All stacks return to their lists, and focus
        /// goes back to the remembered item of the current tab, whose Tag is then cleared.
        /// </summary>
        private void returnMenuEvnetHandler(object sender, EventArgs e)
        {
            this.panelsSettingMenu.SelectedPage = this.panelSettingMenuList;
            this.panelsShootingMenu.SelectedPage = this.panelShootingMenuList;
            this.panelsStroboMenu.SelectedPage = this.panelStroboMenuList;

            // The Tag is only consumed when its tab is the one selected; the other tabs keep
            // theirs.
            if (this.cameraSettingTab.SelectedTab == this.tabPageShooting && this.shootingMenu.Tag != null)
            {
                this.shootingMenu.SetFoucs((ShootingMenu.MenuList)this.shootingMenu.Tag);
                this.shootingMenu.Tag = null;
            }

            if (this.cameraSettingTab.SelectedTab == this.tabPageSetting && this.settingMenu.Tag != null)
            {
                this.settingMenu.SetFoucs((SettingMenu.MenuList)this.settingMenu.Tag);
                this.settingMenu.Tag = null;
            }

            if (this.cameraSettingTab.SelectedTab == this.tabPageStroboSetting && this.stroboSettingMenu.Tag != null)
            {
                this.stroboSettingMenu.SetFoucs((StroboSettingMenu.MenuList)this.stroboSettingMenu.Tag);
                this.stroboSettingMenu.Tag = null;
            }

        }



        /// <summary>
        /// Starts the timer-shooting flow. A UILock is requested, and showTimerShootingDlg opens
        /// the dialogs once it is granted.
        /// </summary>
        private void timerShooting(object sender, EventArgs e)
        {
            if (this.cameraController != null)
            {
                // Shares the uiLocking guard with the other lock-based buttons.
                if (this.uiLocking)
                {
                    return;
                }

                this.uiLocking = true;
                this.cameraController.actionPerformed("UILock", new UILockedEventArgs(), new System.AsyncCallback(this.showTimerShootingDlg));
            }
        }
        /// <summary>
        /// Callback of the timer-shooting UILock. A nonzero result only clears uiLocking. On
        /// success, the drive mode may be switched to 0 for the dialogs and is restored afterwards,
        /// then the lock is released.
        /// </summary>
        private void showTimerShootingDlg(System.IAsyncResult ar)
        {
            uint result = Convert.ToUInt32(ar.AsyncState);
            // Cleared before the thread check, so a re-posted call clears it again.
            this.uiLocking = false;

            if (result == 0)
            {
                // Only a successful result is moved to the UI thread, because the dialogs must be
                // shown there.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new AsyncCallback(showTimerShootingDlg), new object[] { ar });
                    return;
                }

                // Stays true until both dialogs have closed.
                this.CloseCancel = true;

                using (TimerShootingSetting tsDlg = new TimerShootingSetting())
                {
                    // The original drive mode is saved so it can be uploaded again after the
                    // dialogs close.
                    uint drive = this.cameraController.CameraModel.DriveMode;
                    bool multiCont = false;

                    // シングルショット他にしたほうがBulbが出現するが駄目のでシングルショットにのみ出現させることにした。
                    if (this.cameraController.CameraModel.TypeOfRelease > 0 &&
                        this.cameraController.CameraModel.DriveMode != 0)
                    {
                        // If drive mode 0 appears among the allowed values while another mode is
                        // active, drive mode 0 is uploaded and multiCont records that it must be
                        // restored. Example: DriveMode 1 with 0 in the descriptor uploads 0 and
                        // later restores 1.
                        for (int i = 0; i < this.cameraController.CameraModel.DriveModeDesc.NumElements; i++)
                        {
                            if (this.cameraController.CameraModel.DriveModeDesc.PropDesc[i] == 0)
                            {
                                multiCont = true;
                                // UploadProperty is called for each 0 found in the descriptor.
                                this.cameraController.CameraModel.UploadProperty(PropertyID.DriveMode, 0, 4, (uint)0);
                            }
                        }
                    }

                    tsDlg.SetCameraCotroller(this.cameraController);
                    DialogResult res = tsDlg.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        // ShutDownDelay stays set while the status dialog runs the timed sequence
                        // and is cleared after it closes.
                        App.Instance.ShutDownDelay = true;
                        using (TimerShootingStatus tsStatus = new TimerShootingStatus())
                        {
                            tsStatus.SetCameraCotroller(this.cameraController);
                            tsStatus.DelayTimeSecond = tsDlg.DelayTimeSecond;
                            tsStatus.IntervalTimeSecond = tsDlg.IntervalTimeSecond;
                            tsStatus.ShootingCount = tsDlg.ShootingCount;
                            tsStatus.IsBulb = tsDlg.IsBulb;
                            tsStatus.BulbTimeSecond = tsDlg.BulbTimeSecond;
                            // Centres the status dialog over the settings dialog, which has
                            // already closed but still reports its last bounds.
                            tsStatus.Location = new Point(tsDlg.Left + (tsDlg.Width - tsStatus.Width) / 2,
                                                            tsDlg.Top + (tsDlg.Height - tsStatus.Height) / 2);
                            tsStatus.ShowDialog();
                        }
                        App.Instance.ShutDownDelay = false;
                    }

                    // Restored only when the drive mode was actually changed above.
                    if (this.cameraController.CameraModel.TypeOfRelease > 0)
                    {
                        if (multiCont == true)
                        {
                            this.cameraController.CameraModel.UploadProperty(PropertyID.DriveMode, 0, 4, drive);
                        }
                    }
                }

                if (this.cameraController != null)
                {
                    // Released whether or not the user confirmed the dialog.
                    this.cameraController.actionPerformed("UIUnLock", new UILockedEventArgs());
                }
                this.CloseCancel = false;
            }
        }
        #endregion
        #region afOnResult()
        /// <summary>
        /// Enables btnEtc when the AF result parameter is 0 and disables it for any other value.
        /// Nothing changes while SaveTo is 1, where updateJumpButton already keeps it disabled.
        /// </summary>
        private void afOnResult(object sender, VirtualCameraEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new VirtualCameraEventHandler(afOnResult), new object[] { sender, e });
                return;
            }

            // This check keeps an AF result from re-enabling btnEtc while SaveTo is 1.
            if (this.cameraController.CameraModel.SaveTo != 1)
            {
                switch (e.Param)
                {
                    case 0:
                        this.btnEtc.Enabled = true;
                        break;
                    default:
                        this.btnEtc.Enabled = false;
                        break;
                }
            }
        }

        #endregion
        #region テストショット機能領域
        /// <summary>
        /// Opens the test-shot window and takes a test shot on first use. When the window is
        /// already visible, it is raised, and if minimized it also has its window settings and
        /// enlarged image refreshed.
        /// </summary>
        private void btnTestShotClicked(object sender, System.EventArgs e)
        {
            this.testShotView.BringToFront();
            // A visible, non-minimized window is only brought to the front; no new shot is taken.
            if (!this.testShotView.Visible)
            {
                this.testShotView.Show();
                this.testShotView.ModifyWindowParam();
                this.testShotView.TakeTestShooting(this, EventArgs.Empty);
            }
            else
            {
                if (this.testShotView.WindowState == FormWindowState.Minimized)
                {
                    this.testShotView.ModifyWindowParam();
                    this.testShotView.MakeEnlargementImage();
                }
            }
        }
        #endregion

        #region panelBackOlc1_Click()
        /// <summary>
        /// A click on empty space in the lower panel moves focus to btnSaveOpen, which clears any
        /// selected operation item.
        /// </summary>
        private void panelBackOlc1_Click(object sender, EventArgs e)
        {
            this.btnSaveOpen.Focus();
        }

        #endregion

        #region btnEtc

        // 20140115AdobeL230対応 - ここから
        private void btnEtc_Click(object sender, EventArgs e)
        {
            // コンテキストメニュー
            this.context = new ContextMenuStrip();
            // Builds the context menu on each click from the three items created in the
            // constructor. Mouse clicks place it at the click point and other clicks at btnEtc's
            // Location, both converted with btnEtc.PointToScreen.
            this.context.Items.AddRange(new ToolStripItem[] {
                this.itemDL,
                this.itemQR,
                this.itemTS
            });
            this.context.ItemClicked += new ToolStripItemClickedEventHandler(this.selectJump);

            int mouseX, mouseY;
            // MouseEventArgs coordinates are relative to the button, which is what PointToScreen
            // expects.
            if (e is System.Windows.Forms.MouseEventArgs)
            {
                MouseEventArgs me = e as MouseEventArgs;
                mouseX = me.X;
                mouseY = me.Y;
            }
            else
            {
                // btnEtc.Location is relative to the parent panel, but it is still converted from
                // the button's own coordinates.
                mouseX = this.btnEtc.Location.X;
                mouseY = this.btnEtc.Location.Y;
            }
            this.context.Show(this.btnEtc.PointToScreen(new Point(mouseX, mouseY)));
        }


        /// <summary>
        /// Dispatches a chosen menu entry by its Name and disposes the menu first. Nothing happens
        /// while no controller is attached.
        /// </summary>
        private void selectJump(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem item = e.ClickedItem;

            // nullチェック
            if (this.cameraController != null)
            {
                // The menu that raised this event is disposed before the action runs.
                if (this.context != null)
                {
                    this.context.Dispose();
                }
                // 処理分岐
                switch (item.Name)
                {
                    // "DL" goes through the import guards, "QR" raises ShowQuickReview, and "TS"
                    // opens the test shot. Other names are ignored.
                    case "DL":
                        this.btnImport_Click(sender, EventArgs.Empty);
                        break;
                    case "QR":
                        this.btnShowQuickPreview(sender, EventArgs.Empty);
                        break;
                    case "TS":
                        this.btnTestShotClicked(sender, EventArgs.Empty);
                        break;
                }
            }
        }


        #endregion


        #region directoryItemChanged()

        /// <summary>
        /// Collects movie files that the camera reports as created, while the window is visible and
        /// SaveTo is 1. Volume events can empty the list when none of its files are still on the
        /// card. Afterwards the download prompt is checked if live view is available.
        /// </summary>
        protected void directoryItemChanged(object sender, ObjectItemInfoListArgs e)
        {

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ObjectItemInfoListHandler(directoryItemChanged), new object[] { sender, e });
                return;
            }

            // Events arriving while SaveTo is not 1 are dropped, not queued.
            if (this.cameraController.CameraModel.SaveTo != 1)
            {
                return;
            }

            if (!this.Visible)
            {
                return;
            }

            // Each entry is handled as a file event, a volume event, or neither.
            foreach (var si in e.ObjectList)
            {
                #region 追加動画ファイルを保存
                // Only plain files are collected; volumes, folders and .MRK files are skipped.
                if (si.IsVolume == false && si.DirectoryInfo.isFolder == 0 &&
                    System.IO.Path.GetExtension(si.SourcePath) != ".MRK")
                {

                    if (si.Event == ObjectItemEvent.Created)
                    {

                        // Looks for an already collected top-level file with the same GroupID.
                        ObjectItemInfo registObj = null;
                        for (int i = 0; i < this.movieFileItems.Count; i++)
                        {
                            if (this.movieFileItems[i].DirectoryInfo.GroupID == si.DirectoryInfo.GroupID)
                            {
                                registObj = this.movieFileItems[i];
                                break;
                            }
                        }

                        // 追加されたファイルがダウンロード対象ファイルに存在せず、新規画像であった場合
                        // または、同一ファイルが対象ファイルに存在しない場合
                        if (((registObj == null) || (si.DirectoryInfo.GroupID == 1)))
                        {
                            // A file starts a new top-level entry when its group is new or its
                            // GroupID is 1. Example: A with GroupID 5 is added here; a later B
                            // with GroupID 5 goes into A's Items instead.
                            this.movieFileItems.Add(si);
                            continue;
                        }

                        // 本体と違うモノで同じGROUP ID場合には配下に内部に入れ、
                        // ただし　同じGROUP IDで先頭で同じファイルの場合には何もしない。
                        if (registObj == si)
                        {
                            // The same object reported again as the group head is not added twice.
                            continue;
                        }

                        // Items is created on the first extra file of a group.
                        if (registObj.Items == null)
                        {
                            registObj.Items = new List<ObjectItemInfo>();
                        }

                        // Adds the file only if no entry with the same ObjectRef is already in the
                        // group.
                        int j = 0;
                        for (; j < registObj.Items.Count; j++)
                        {
                            if (registObj.Items[j].ObjectRef == si.ObjectRef)
                            {
                                break;
                            }
                        }

                        if (j == registObj.Items.Count)
                        {
                            registObj.Items.Add(si);
                        }
                    }
                    else if (si.Event == ObjectItemEvent.Removed)
                    {
                        // Removal matches top-level entries by ObjectRef; files held in a group's
                        // Items list are not searched.
                        for (int i = 0; i < this.movieFileItems.Count; i++)
                        {
                            if (si.ObjectRef == this.movieFileItems[i].ObjectRef)
                            {
                                this.movieFileItems.RemoveAt(i);
                            }
                        }
                    }
                }
                #endregion

                #region カードストレージ

                // Volume add and update events check that at least one collected file is still
                // readable and clear the list when none is.
                if (si.IsVolume)
                {
                    switch (si.Event)
                    {
                        case ObjectItemEvent.VolumeInfoChanged:
                        case ObjectItemEvent.Update:
                        case ObjectItemEvent.Created:

                            break;
                        case ObjectItemEvent.VolumeUpdate:
                        case ObjectItemEvent.VolumeAdded:
                            if (this.movieFileItems != null)
                            {
                                if (!this.IsExistItemInCamera())
                                {
                                    this.movieFileItems.Clear();
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
                #endregion
            }

            // The prompt is checked only while the live-view button is enabled.
            if (this.btnLiveView.Enabled)
            {
                this.checkDownloadbleFiles();
            }
        }
        #endregion

        #region IsExistItemInCamera(), doDownload()
        /// <summary>
        /// Returns true if EdsGetAttribute returns 0 for at least one collected file. An empty list
        /// returns false.
        /// </summary>
        private bool IsExistItemInCamera()
        {
            bool result = false;
            EDSDK.EdsFileAttribute attribute = EDSDK.EdsFileAttribute.Normal;
            foreach (var obj in this.movieFileItems)
            {
                IntPtr fileRef = obj.ObjectRef;
                // Only the error code matters; the attribute value is not used.
                uint err = EDSDK.EdsGetAttribute(fileRef, out attribute);
                if (err == 0)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Result 129 with UILockCount at 0 waits 300 ms on the UI thread and requests the lock
        /// again. With a nonzero count, it gives up: IsShowDownloadMovieConfirmDlg is cleared and
        /// DirectoryItemChange subscribed again. Any other nonzero result ends the attempt and
        /// clears IsShowDownloadMovieConfirmDlg.
        /// </summary>
        private void doDownload(IAsyncResult ar)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(doDownload), new object[] { ar });
                return;
            }

            uint retValue = Convert.ToUInt32(ar.AsyncState);
            if (retValue == EDSDK.EDS_ERR_DEVICE_BUSY) //Movieダウンロード中にライブビューを押したらLiveViewがロックされた際の対処。
            {
                if (this.cameraController.CameraModel.UILockCount == 0)
                {
                    System.Threading.Thread.Sleep(300);
                    this.cameraController.actionPerformed("UILock", new UILockedEventArgs(), new System.AsyncCallback(this.doDownload));
                }
                else
                {
                    this.IsShowDownloadMovieConfirmDlg = false;
                    this.setDirectoryItemChangeEvent();
                }
                return;
            }
            else if (retValue != EDSDK.EDS_ERR_OK)  // エラーが出た場合は何もしない
            {
                this.IsShowDownloadMovieConfirmDlg = false;
                return;
            }



            // The confirm dialog receives the shared list and returns the items the user selected.
            DownloadMovieConfirmDlg dmDlg = new DownloadMovieConfirmDlg();
            dmDlg.AppSettingDlg = this.appSetting;
            dmDlg.DownloadList = this.movieFileItems;
            appSetting.SetCameraController(this.cameraController);
            DialogResult retval = dmDlg.ShowDialog();
            // Cleared once the confirm dialog has closed, so new prompts are possible again, even
            // while the progress dialog still runs.
            this.IsShowDownloadMovieConfirmDlg = false;
            List<ObjectItemInfo> selectedItems = dmDlg.DownloadList;
            dmDlg.Dispose();

            // Only OK starts the progress dialog. StartDownloadMovie and CompleteDownloadMovie are
            // raised around its modal run.
            if (retval == DialogResult.OK)
            {
                DownloadProgress Dlg = new DownloadProgress();
                Dlg.DownloadList = selectedItems;
                Dlg.CameraController = this.cameraController;
                Dlg.ItemListArgs = new ObjectItemInfoListArgs(selectedItems, DownloadEventArgs.DownloadSource.CaptureMovie);

                this.StartDownloadMovie(this, EventArgs.Empty);
                Dlg.ShowDialog(this);
                this.CompleteDownloadMovie(this, EventArgs.Empty);
                Dlg.Dispose();
            }

            if (this.cameraController != null)
            {
                this.cameraController.actionPerformed("UIUnLock", new UILockedEventArgs());
            }

            // The collected files are dropped whether or not they were downloaded, and watching
            // resumes if live-view output is still active.
            this.movieFileItems.Clear();
            this.setDirectoryItemChangeEvent();
        }
        #endregion

        #region btnPCMovie_Click(),setPCMovieReady(),changeSaveToCallback(),IsCardInCamera()

        /// <summary>
        /// Turns the movie switch on or off, on models that support virtual movie control.
        /// </summary>
        private void btnPCMovie_Click(object sender, EventArgs e)
        {
            if (this.cameraController.CameraModel.IsSupportVirtualMovieCtrl)
            {
                this.setMovieSwOperation();
            }
        }

        /// <summary>
        /// Switches the camera's save-to mode to 1 when it is ready for movie recording, and back
        /// to savetoBackup otherwise. It needs a controller, a visible window and a usable card.
        /// Test shots and active AF refuse with warning 129. forceChange sends the command even
        /// when SaveTo already matches.
        /// </summary>
        private void setPCMovieReady(bool forceChange)
        {
            if (this.cameraController == null || this.Visible == false)
            {
                return;
            }

            // Refusal happens before the card check, so the warning appears even with no card
            // present.
            if (TakeTestPictureCommand.IsTakeTestPicture || (this.cameraController.CameraModel.IsAFOn == true))          // テストショット中 対応不要
            {
                this.cameraController.actionPerformed("Warning", new WarningEventArgs(129));    //2016/7/19 Mod
                return;
            }

            // Without a card reporting capacity, the save mode is left unchanged.
            if (this.IsCardInCamera())
            {
                // Example: IsReadyMovieRecoad false with savetoBackup 3 gives target 3. With
                // SaveTo already 3 and forceChange false, nothing is sent.
                uint targetSaveTo = this.cameraController.CameraModel.IsReadyMovieRecoad ? 1U : this.savetoBackup;
                if ((this.cameraController.CameraModel.SaveTo != targetSaveTo) || forceChange)
                {
                    // Each new request resets the retry budget used by changeSaveToCallback.
                    this.cahngeSaveToetrayCounter = 0;
                    this.cameraController.actionPerformed(new SetSaveModeCommand(this.cameraController.CameraModel, targetSaveTo),
                                                          new AsyncCallback(changeSaveToCallback));
                }
            }
        }

        /// <summary>
        /// Callback of the save-mode command. Result 129 leads to a retry after 500 ms unless the
        /// model shows the TFT movie warning. Retries stop once SaveTo matches the target or after
        /// 51 attempts (counter 0 to 50). Any other result ends the sequence.
        /// </summary>
        private void changeSaveToCallback(IAsyncResult ar)
        {
            uint ret = Convert.ToUInt32(ar.AsyncState);
            if (ret == 129)
            {
                uint targetSaveTo = this.cameraController.CameraModel.IsReadyMovieRecoad ? 1U : this.savetoBackup;

                // The target is recomputed first, so a retry follows the camera's current movie
                // readiness.
                if (this.cameraController.CameraModel.IsMovieWarningOnTFT)
                {
                    return;
                }
                // The sleep blocks whichever thread delivers the callback.
                System.Threading.Thread.Sleep(500);
                if ((this.cameraController.CameraModel.SaveTo != targetSaveTo) &&
                    this.cahngeSaveToetrayCounter <= 50)
                {
                    this.cameraController.actionPerformed(new SetSaveModeCommand(this.cameraController.CameraModel, targetSaveTo),
                                                      new AsyncCallback(changeSaveToCallback));
                    this.cahngeSaveToetrayCounter++;
                }
            }
        }

        /// <summary>
        /// Returns true when any volume has access other than Error and a MaxCapacity above 0. No
        /// controller, or no such volume, gives false.
        /// </summary>
        private bool IsCardInCamera()
        {
            if (cameraController == null)
            {
                return false;
            }

            bool result = false;
            List<EDSDK.EdsVolumeInfo> volumes = cameraController.CameraModel.VolumeInfo;
            foreach (EDSDK.EdsVolumeInfo vi in volumes)
            {
                // A volume whose access is Error, or whose capacity is 0, does not count as a
                // card.
                if (vi.Access != EDSDK.EdsAccess.Error && vi.MaxCapacity > 0)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }


        // <<PC-MOVIE>>UI処理　動画モード設定通知
        private void setMovieSwOperation()
        {
            // Toggles the camera's movie switch from btnPCMovie. Switching on is asynchronous and
            // finishes in selectMovieOnCallback. Switching off is sent at once and clears the flag
            // and button. Any other state combination does nothing.
            if (!cameraController.CameraModel.IsSupportVirtualMovieCtrl)
            {
                return;
            }

            // モードダイアルが動画モードのとき、動画ボタンをおしてはならない
            if (cameraController.CameraModel.AEMode == CameraSettingConst.AEModeValue.Movie && this.IsMovieSwOperation == false)
            {
                // With the mode dial already on movie and no window-started operation, the request
                // is ignored without a warning.
                return;
            }

            // Test shots, active AF and any outstanding UI lock refuse with warning 129.
            if (TakeTestPictureCommand.IsTakeTestPicture || (this.cameraController.CameraModel.IsAFOn == true) ||
                this.cameraController.CameraModel.UILockCount > 0)           // テストショット中 2016/1/7 Add
            {
                this.cameraController.actionPerformed("Warning", new WarningEventArgs(129));     // 2016/7/19 Mod
                return;
            }

            // Switching on requires an unchecked button and MovieSwStatus Off.
            if (this.btnPCMovie.Checked == false && this.cameraController.CameraModel.MovieSwStatus == CameraSettingConst.MovieSwStatus.Off)        //動画モードオフで動画スイッチがオン可能な状態
            {
                this.cameraController.actionPerformed("SelectMovieOn", EventArgs.Empty, new AsyncCallback(selectMovieOnCallback));
            }
            //動画モードオンで動画スイッチがオフ可能な状態
            else if (this.btnPCMovie.Checked == true && this.cameraController.CameraModel.MovieSwStatus == CameraSettingConst.MovieSwStatus.On && this.IsMovieSwOperation)
            {

                // Switching off requires a checked button, MovieSwStatus On and a window-started
                // operation. The local state is cleared without waiting for the camera's answer.
                this.cameraController.actionPerformed("SelectMovieOff");
                this.IsMovieSwOperation = false;
                this.btnPCMovie.Checked = false;
            }

        }

        /// <summary>
        /// Callback of SelectMovieOn. Result 0 checks the button, sets the flag and, after 200 ms,
        /// starts live view. Any other result leaves both cleared.
        /// </summary>
        private void selectMovieOnCallback(IAsyncResult ar)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(selectMovieOnCallback), new object[] { ar });
                return;
            }

            uint result = Convert.ToUInt32(ar.AsyncState);

            // The flag is set before live view starts, so btnLiveView_Click skips the EvfMode
            // prompts for this start.
            if (result == 0)
            {
                this.IsMovieSwOperation = true;
                this.btnPCMovie.Checked = true;
                System.Threading.Thread.Sleep(200);

                // CameraModelK250 goes through PerformClick, which requires the live-view button
                // to be visible and enabled. Other models call the handler directly, which works
                // even when the button is hidden.
                if (this.cameraController.CameraModel is CameraModelK250)
                {
                    this.btnLiveView.PerformClick();
                }
                else
                {
                    this.btnLiveView_Click(null, EventArgs.Empty);  //5D3用
                }
            }
            else
            {
                // A failed switch leaves the button unchecked so the user can try again.
                this.IsMovieSwOperation = false;
                this.btnPCMovie.Checked = false;
            }
        }

        #endregion

        #region filenameCheck()


        /// <summary>
        /// Sends the next file number to the camera, one higher than the largest number found in
        /// the save folder. Only runs with FileCustomizeIndex 0 and SubFolderCapture off.
        /// </summary>
        private void filenameCheck()
        {
            if (AppSettings.Default.FileCustomizeIndex == 0 && !AppSettings.Default.SubFolderCapture)     // ユーザー設定まで行った場合は、次ファイルナンバーのチェックをしない
            {
                // Only the top level of the save folder is scanned; subfolders are not searched.
                string[] files = System.IO.Directory.GetFiles(AppSettings.Default.SaveFolder, "*.*");

                int MaxNum = 0;

                // Only .CR2, .JPG, .CRW and .MOV files count, compared after ToUpper so the
                // extension's case does not matter.
                for (int i = 0; i < files.Length; i++)
                {
                    string ext = System.IO.Path.GetExtension(files[i]).ToUpper();
                    switch (ext)
                    {
                        case ".CR2":
                        case ".JPG":
                        case ".CRW":
                        case ".MOV":      // 20170523 定義追加
                            string fileName = System.IO.Path.GetFileNameWithoutExtension(files[i]);
                            bool isNumber = false;

                            // The name without extension must be 8 to 13 characters long, and
                            // everything after the first four characters must be digits.
                            if (fileName.Length >= 8 && fileName.Length <= 13)
                            {
                                isNumber = true;
                                // Example: "IMG_0042" is 8 characters and "0042" is all digits, so
                                // it counts as 42. "IMG_A042" fails at position 4 and is ignored.
                                for (int j = 4; j < fileName.Length; j++)
                                {
                                    if (!Char.IsDigit(fileName[j]))
                                    {
                                        isNumber = false;
                                        break;
                                    }
                                }
                            }

                            if (isNumber)
                            {
                                // At most nine digits follow the first four characters, so the
                                // parsed value fits in an Int32.
                                int fileNum = Int32.Parse(fileName.Substring(4, fileName.Length - 4));
                                if (MaxNum < fileNum)
                                {
                                    MaxNum = fileNum;
                                }
                            }
                            break;
                    }
                }

                // With no matching file, MaxNum stays 0 and 1 is uploaded. With 42 as the largest,
                // 43 is uploaded.
                MaxNum = MaxNum + 1;
                // Uploaded directly through the model rather than queued with actionPerformed.
                cameraController.CameraModel.UploadProperty(0x01000041, 0, 4, MaxNum);
            }
        }

        #endregion
    }
}
