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
                }

                mainMenu = new MainMenu();
                mainMenu.setCameraController(controller);
                mainMenu.FormClosed += windowClosed;
                mainMenu.Show();
                mainMenu.PerformLaunchAction();
            }
            return true;
        }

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
        /// cleared.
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
            if (!ShutDownDelay)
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
        /// Closes the session, the camera thread and the SDK, then the windows and the loop. (The
        /// listening window stays: Mono can't destroy a window that is no control's.)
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
            if (controller != null)
            {
                controller.actionPerformedSync("terminate", EventArgs.Empty);
                controller.actionPerformed("join");
            }
            if (sdkInitialized)
            {
                EDSDK.EdsTerminateSDK();
            }
            if (!mainMenu.IsDisposed)
            {
                mainMenu.Close();
            }
            base.ExitThreadCore();
        }
    }
}
