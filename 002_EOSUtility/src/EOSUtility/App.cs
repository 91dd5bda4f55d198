using System;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// The application object: reads the command line, shows the splash while it finds the camera
    /// and opens its session, owns the windows and switches between them, and ends the program
    /// when the camera goes away or the last window closes.
    /// </summary>
    public class App : ApplicationContext
    {
        /// <summary>
        /// The program's key under the local machine; it holds the culture the installer chose.
        /// </summary>
        private const string RegistryKeyName = @"SOFTWARE\Selnevel\EOS Utility";

        private static App instance;

        private readonly CommandLineParser commandLine = new CommandLineParser();
        private readonly CameraListController cameraList = new CameraListController();
        private StartupNextInstance nextInstance;
        private CameraController controller;
        private MainMenu mainMenu;
        private ApplicationSettings appSettings;
        private CaptureView captureView;
        private SelectedImageDownload selectDownload;
        private FolderWatcher folderWatcher;
        private RenameCountroller folderWatcherRename;
        private LinkedApplicationController linkedApp;
        private DirectTransfer directTransfer;
        private bool directTransferRunning;
        private readonly System.Collections.Generic.Queue<ObjectEventArgs> directTransferItems = new System.Collections.Generic.Queue<ObjectEventArgs>();
        private DownloadEventArgs directTransferLast;
        private RenameCountroller directTransferRename;
        private RenameCountroller captureRename;
        private Timer shutDownTimer;
        private bool sdkInitialized;
        private bool terminated;

        public App()
        {
            instance = this;
        }

        public static App Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Set while work must not be cut off (a settings dialog, a firmware update, timer
        /// shooting): the camera's shut down then ends the program only once it is cleared.
        /// </summary>
        public bool ShutDownDelay { get; set; }

        /// <summary>
        /// The connected camera, or null when there is none.
        /// </summary>
        public CameraController CameraController
        {
            get { return controller; }
        }

        public MainMenu MainMenu
        {
            get { return mainMenu; }
        }

        /// <summary>
        /// Starts the program and runs its message loop until it ends.
        /// </summary>
        public void Run(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (Start(args))
            {
                Application.Run(this);
            }
        }

        /// <summary>
        /// Everything up to the first window: the main window, then the screen the launch-action
        /// setting names. An event of a camera that is not supported ends here (false); without
        /// a camera the main window opens with the camera's screens off.
        /// </summary>
        public bool Start(string[] args)
        {
            commandLine.ParseCmdLine(args);
            CurrentCulture.GetCurrentCulture(RegistryKeyName);
            if (commandLine.From == CommandLineParser.LaunchFrom.STI && !commandLine.IsSupportCamera)
            {
                MessageBox.Show(StringTable.MSG_NO_SUPPORTED_CAMERA, "EOS Utility");
                return false;
            }

            nextInstance = new StartupNextInstance();
            nextInstance.StartupNextInst += startupNextInstance;
            CreateParams window = new CreateParams();
            window.Caption = "EOS Utility";
            nextInstance.CreateHandle(window);
            linkedApp = new LinkedApplicationController(nextInstance.Handle);
            linkedApp.SaveFolder = AppSettings.Default.SaveFolder;
            linkedApp.SetupLinkedApp();
            linkedApp.Load();
            DownloadProgress.Downloaded += downloaded;

            using (Splash splash = new Splash())
            {
                splash.Show();
                splash.Refresh();
                sdkInitialized = EDSDK.EdsInitializeSDK() == EDSDK.EDS_ERR_OK;
                IntPtr camera = sdkInitialized ? findCamera() : IntPtr.Zero;
                if (camera != IntPtr.Zero)
                {
                    controller = new CameraController(camera);
                    controller.CameraModel.ShutDown += cameraShutDown;
                    controller.CameraModel.SessionClosed += sessionClosed;
                    controller.CameraModel.RequestTransferDT += directTransferRequested;
                    controller.CameraModel.DownloadComplete += captureDownloadComplete;
                }
                AppSettings.Default.SettingsSaving += settingsSaving;

                appSettings = new ApplicationSettings();
                appSettings.SetCameraController(controller);
                appSettings.FormClosed += preferencesClosed;
                mainMenu = new MainMenu();
                mainMenu.setCameraController(controller);
                mainMenu.FormClosed += windowClosed;
                mainMenu.ShowCapture += showCapture;
                mainMenu.StartDownload += startDownload;
                mainMenu.ShowSelectDownload += showSelectDownload;
                mainMenu.ShowFolderWatcher += showFolderWatcher;
                mainMenu.ShowPreferences += showPreferences;
                mainMenu.Show();
                mainMenu.PerformLaunchAction();
            }
            return true;
        }

        public CaptureView CaptureView
        {
            get { return captureView; }
        }

        public SelectedImageDownload SelectedImageDownload
        {
            get { return selectDownload; }
        }

        public FolderWatcher FolderWatcher
        {
            get { return folderWatcher; }
        }

        public ApplicationSettings ApplicationSettings
        {
            get { return appSettings; }
        }

        #region Switching between the windows

        /// <summary>
        /// The window that asks for another one steps back while that one shows.
        /// </summary>
        private void switchTo(object sender, Form window)
        {
            ((Form)sender).Hide();
            window.Show();
            window.Activate();
        }

        private void showMainMenu(object sender, EventArgs e)
        {
            switchTo(sender, mainMenu);
        }

        /// <summary>
        /// The remote shooting window, made once with the camera and the shared preferences. Each
        /// time it opens, shots go to the computer again (and to the card as the preferences say):
        /// leaving it set them to the card alone.
        /// </summary>
        private void showCapture(object sender, EventArgs e)
        {
            if (captureView == null)
            {
                captureView = new CaptureView();
                captureView.AppSettingDlg = appSettings;
                captureView.setCameraController(controller);
                captureView.ShowMainMenu += showMainMenu;
                captureView.ShowSelectDownload += showSelectDownload;
                captureView.FormClosed += windowClosed;
                captureView.StartDownloadMovie += startDownloadMovie;
                captureView.CompleteDownloadMovie += completeDownloadMovie;
            }
            switchTo(sender, captureView);
            captureView.SetSaveToModeSync();
        }

        /// <summary>
        /// The selected-image download window, made once: it reads the card when it is made.
        /// </summary>
        private void showSelectDownload(object sender, EventArgs e)
        {
            if (selectDownload == null)
            {
                selectDownload = new SelectedImageDownload(controller);
                selectDownload.AppSettingDlg = appSettings;
                selectDownload.InitializeController();
                selectDownload.ShowMainMenu += showMainMenu;
                selectDownload.ShowCapture += showCapture;
                selectDownload.FormClosed += windowClosed;
            }
            switchTo(sender, selectDownload);
        }

        /// <summary>
        /// Downloads the images the preferences name (new, all, print- or transfer-marked).
        /// </summary>
        private void startDownload(object sender, EventArgs e)
        {
            new AutoDownloader(controller).Run(AppSettings.Default.DownloadSource);
        }

        /// <summary>
        /// Folder watch runs as a dialog over the main window; it keeps watching once closed.
        /// </summary>
        private void showFolderWatcher(object sender, EventArgs e)
        {
            if (folderWatcher == null)
            {
                folderWatcher = new FolderWatcher();
                folderWatcher.AppSettingDlg = appSettings;
                folderWatcher.Detect += folderWatcherDetect;
            }
            folderWatcher.ShowDialog(mainMenu);
        }

        /// <summary>
        /// A new file in the watched folder moves into the save folder under the name the
        /// preferences give, as a download from the camera does. A save folder that is gone or
        /// full stops the watch.
        /// </summary>
        private void folderWatcherDetect(object sender, DownloadEventArgs e)
        {
            if (folderWatcherRename == null)
            {
                folderWatcherRename = new RenameCountroller();
            }
            try
            {
                string path = folderWatcherRename.Execute(e.ItemInfo, AppSettings.Default.SubFolderFolderWatcher);
                if (path.Length != 0)
                {
                    downloaded(sender, new DownloadEventArgs(path, e.ItemInfo, e.Source));
                }
            }
            catch (System.IO.IOException)
            {
                e.Cancel = true;
                MessageBox.Show(folderWatcher, StringTable.MSG_DISK_FULL.Replace("\\n", "\n"), "EOS Utility");
            }
        }

        /// <summary>
        /// The camera saves its shots into the preferences' save folder; the preferences save
        /// the folder they checked when they are made and each time they change.
        /// </summary>
        private void settingsSaving(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (controller != null)
            {
                controller.CameraModel.SaveFolder = AppSettings.Default.SaveFolder;
            }
        }

        private void captureDownloadComplete(object sender, DownloadEventArgs e)
        {
            string path = renameCapture(e);
            if (path.Length != 0)
            {
                downloaded(sender, new DownloadEventArgs(path, e.ItemInfo, e.Source));
            }
        }

        /// <summary>
        /// A shot of remote shooting arrives as a temporary file in the save folder (on the
        /// camera thread): it takes the name the preferences give, in the remote-shooting
        /// subfolder when that is on, as a download does. Returns the final path (empty when the
        /// file is missing); a save folder that is gone or full is reported.
        /// </summary>
        private string renameCapture(DownloadEventArgs e)
        {
            if (captureRename == null)
            {
                captureRename = new RenameCountroller();
            }
            string path = string.Empty;
            try
            {
                path = captureRename.Execute(e.ItemInfo, AppSettings.Default.SubFolderCapture);
            }
            catch (System.IO.IOException)
            {
                mainMenu.BeginInvoke(new MethodInvoker(delegate { MessageBox.Show(StringTable.MSG_DISK_FULL.Replace("\\n", "\n"), "EOS Utility"); }));
            }
            if (path.Length != 0)
            {
                e.ItemInfo.DownloadPath = path;
            }
            return path;
        }

        private void showPreferences(object sender, EventArgs e)
        {
            appSettings.ShowDialog(mainMenu);
        }

        /// <summary>
        /// Whichever window opened the preferences, the linked application is the one they name
        /// once they close, and it keeps the save folder. (Mono closes the dialog as its OK button
        /// is clicked, before the click saves the settings: this waits for the click to end.)
        /// </summary>
        private void preferencesClosed(object sender, FormClosedEventArgs e)
        {
            mainMenu.BeginInvoke(new MethodInvoker(delegate
            {
                linkedApp.SaveFolder = AppSettings.Default.SaveFolder;
                linkedApp.SetupLinkedApp();
            }));
        }

        #endregion

        #region Handing downloaded files to the linked application

        /// <summary>
        /// A file downloaded or moved to its final place goes to the linked application, on the
        /// windows' thread (downloads end on the camera thread).
        /// </summary>
        private void downloaded(object sender, DownloadEventArgs e)
        {
            if (mainMenu.InvokeRequired)
            {
                mainMenu.BeginInvoke(new DownloadEventHandler(downloaded), sender, e);
                return;
            }
            linkedApp.DownloadSource(e.Source);
            linkedApp.Downloaded(e.FileName);
            linkedApp.Notify();
        }

        /// <summary>
        /// The remote shooting window downloads the movies just recorded: the linked application
        /// hears of them as movies of remote shooting, and is notified once they are all down.
        /// </summary>
        private void startDownloadMovie(object sender, EventArgs e)
        {
            linkedApp.DownloadSource(DownloadEventArgs.DownloadSource.CaptureMovie);
        }

        private void completeDownloadMovie(object sender, EventArgs e)
        {
            linkedApp.Notify();
        }

        #endregion

        /// <summary>
        /// The camera the device event names by its port, else the first one connected.
        /// </summary>
        private IntPtr findCamera()
        {
            string port = commandLine.PortName;
            if (port == string.Empty)
            {
                cameraList.updateConnectedCameraList();
                if (cameraList.ConnectedDeviceList.Count == 0)
                {
                    return IntPtr.Zero;
                }
                cameraList.SelectedDeviceInfo = cameraList.ConnectedDeviceList[0];
                port = cameraList.SelectedDeviceInfo.szPortName;
            }
            return cameraList.findCameraFromPort(port);
        }

        /// <summary>
        /// A second launch handed its command line over: this one comes to the front.
        /// </summary>
        private void startupNextInstance(object sender, StartupNextInstanceEventArgs e)
        {
            string[] args = new string[e.CommandLine.Count];
            e.CommandLine.CopyTo(args, 0);
            commandLine.ParseCmdLine(args);
            if (mainMenu.Visible)
            {
                mainMenu.Activate();
            }
        }

        #region Direct transfer

        /// <summary>
        /// The camera asks for an image by direct transfer (on the camera thread, as every step
        /// below). On a model that can, the first request of a run opens the direct-transfer
        /// window and puts the camera into the mode; the images are then downloaded one after the
        /// other, and the run leaves the mode once none is left.
        /// </summary>
        private void directTransferRequested(object sender, ObjectEventArgs e)
        {
            CameraModel model = controller.CameraModel;
            if (!model.IsSupportDirectTransder)
            {
                EDSDK.EdsRelease(e.Object);
                return;
            }
            directTransferItems.Enqueue(e);
            if (!directTransferRunning)
            {
                directTransferRunning = true;
                mainMenu.BeginInvoke(new MethodInvoker(startDirectTransfer));
            }
        }

        /// <summary>
        /// The window, made once, shows as a dialog; it closes itself when the run is complete.
        /// </summary>
        private void startDirectTransfer()
        {
            if (directTransfer == null)
            {
                directTransfer = new DirectTransfer();
                directTransfer.setCameraController(controller);
                directTransfer.VisibleChanged += directTransferShown;
            }
            directTransfer.ShowDialog();
        }

        /// <summary>
        /// The camera enters the mode once the window shows (and listens).
        /// </summary>
        private void directTransferShown(object sender, EventArgs e)
        {
            if (directTransfer.Visible)
            {
                controller.actionPerformed(new DirectTransferModeCommand(controller.CameraModel, true), directTransferEntered);
            }
        }

        /// <summary>
        /// A camera that can't enter the mode now (its mode dial) says so with CanNotDTDlg, which
        /// closes itself once the dial is turned; the run ends without its images.
        /// </summary>
        private void directTransferEntered(IAsyncResult result)
        {
            if (Convert.ToUInt32(result.AsyncState) == EDSDK.EDS_ERR_DEVICE_BUSY)
            {
                while (directTransferItems.Count > 0)
                {
                    EDSDK.EdsRelease(directTransferItems.Dequeue().Object);
                }
                mainMenu.BeginInvoke(new MethodInvoker(delegate
                {
                    CanNotDTDlg dialog = new CanNotDTDlg();
                    dialog.SetCameraController(controller);
                    dialog.Show();
                }));
            }
            directTransferNext();
        }

        private void directTransferNext()
        {
            CameraModel model = controller.CameraModel;
            if (directTransferItems.Count == 0)
            {
                model.notifyCompleteDT(directTransferLast);
                directTransferRunning = false;
                controller.actionPerformed(new DirectTransferModeCommand(model, false));
                return;
            }
            DirectTransferDownloadCommand download = new DirectTransferDownloadCommand(model, directTransferItems.Dequeue());
            controller.actionPerformed(download, delegate(IAsyncResult result)
            {
                if (download.LastError == EDSDK.EDS_ERR_OK)
                {
                    directTransferDownloaded(download.Args);
                }
                directTransferNext();
            });
        }

        /// <summary>
        /// An image of direct transfer takes the name the preferences give, in the download
        /// subfolder when that is on, as a download does.
        /// </summary>
        private void directTransferDownloaded(DownloadEventArgs e)
        {
            if (directTransferRename == null)
            {
                directTransferRename = new RenameCountroller();
            }
            try
            {
                e.ItemInfo.DownloadPath = directTransferRename.Execute(e.ItemInfo, AppSettings.Default.SubFolderDownload);
                directTransferLast = e;
                if (e.ItemInfo.DownloadPath.Length != 0)
                {
                    downloaded(this, new DownloadEventArgs(e.ItemInfo.DownloadPath, e.ItemInfo, e.Source));
                }
            }
            catch (System.IO.IOException)
            {
                mainMenu.BeginInvoke(new MethodInvoker(delegate { MessageBox.Show(StringTable.MSG_DISK_FULL.Replace("\\n", "\n"), "EOS Utility"); }));
            }
        }

        #endregion

        private void windowClosed(object sender, FormClosedEventArgs e)
        {
            ExitThread();
        }

        /// <summary>
        /// The session closed (a screen ended it): the program ends.
        /// </summary>
        private void sessionClosed(object sender, EventArgs e)
        {
            if (!terminated && mainMenu.IsHandleCreated)
            {
                mainMenu.BeginInvoke(new MethodInvoker(ExitThread));
            }
        }

        /// <summary>
        /// The camera was switched off or disconnected: the program ends, once ShutDownDelay is
        /// cleared and the remote shooting window's timer dialogs (CloseCancel) are closed.
        /// </summary>
        private void cameraShutDown(object sender, EventArgs e)
        {
            if (!terminated && mainMenu.IsHandleCreated)
            {
                mainMenu.BeginInvoke(new MethodInvoker(endWhenNotDelayed));
            }
        }

        private void endWhenNotDelayed()
        {
            if (!ShutDownDelay && (captureView == null || !captureView.CloseCancel))
            {
                ExitThread();
                return;
            }
            if (shutDownTimer == null)
            {
                shutDownTimer = new Timer();
                shutDownTimer.Interval = 500;
                shutDownTimer.Tick += delegate { endWhenNotDelayed(); };
                shutDownTimer.Start();
            }
        }

        /// <summary>
        /// Closes the windows, then the session, the camera thread and the SDK, saves the window
        /// places and ends the loop. The remote shooting window is left alone: it has run its own
        /// close (which ends the session) or is hidden behind the others. (The listening
        /// window stays: Mono can't destroy a window that is no control's.)
        /// </summary>
        protected override void ExitThreadCore()
        {
            if (terminated)
            {
                return;
            }
            terminated = true;
            if (shutDownTimer != null)
            {
                shutDownTimer.Dispose();
            }
            foreach (Form window in new Form[] { folderWatcher, selectDownload, mainMenu })
            {
                if (window != null && !window.IsDisposed)
                {
                    window.Close();
                }
            }
            foreach (Form window in new Form[] { folderWatcher, appSettings, directTransfer })
            {
                if (window != null)
                {
                    window.Dispose();
                }
            }
            if (controller != null)
            {
                controller.actionPerformedSync("terminate", EventArgs.Empty);
                controller.actionPerformed("join");
            }
            if (sdkInitialized)
            {
                EDSDK.EdsTerminateSDK();
            }
            DownloadProgress.Downloaded -= downloaded;
            linkedApp.Close();
            Properties.Settings.Default.Save();
            base.ExitThreadCore();
        }
    }
}
