/*
 * The main window shows the connected camera's description and five bitmap buttons; each click
 * raises one of the public events, and whoever subscribes does the work. Buttons are enabled once,
 * in the Load handler, so setCameraController and the event subscriptions must come before the
 * window is shown. The window's position is read from and written back to the application's saved
 * settings. Static helpers read registry values under two key roots and find folders beside the
 * program.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EOSUtility
{
    /// <summary>
    /// The main window: the connected camera and a button for each screen. A button raises its
    /// event and the application opens the screen; a button whose screen nobody opens, or that
    /// needs the camera while none is connected, is disabled.
    /// </summary>
    public class MainMenu : Form
    {
        /// <summary>
        /// Both keys are joined directly to a subkey, which is why each ends in a backslash; the
        /// second is where the 32-bit view of the registry appears on 64-bit Windows.
        /// </summary>
        private const string NewRegistryKey = @"SOFTWARE\Selnevel\";
        private const string OldRegistryKey = @"SOFTWARE\Wow6432Node\Selnevel\";

        public event EventHandler ShowCapture;
        public event EventHandler StartDownload;
        public event EventHandler ShowSelectDownload;
        public event EventHandler ShowFolderWatcher;
        public event EventHandler ShowPreferences;

        private CameraController cameraController;
        private Label labelCamera;
        private CustomControl.BitmapButton btnDownload;
        private CustomControl.BitmapButton btnSelectDownload;
        private CustomControl.BitmapButton btnCapture;
        private CustomControl.BitmapButton btnFolderWatcher;
        private CustomControl.BitmapButton btnPreferences;

        public MainMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The camera whose screens the buttons open; null when none is connected.
        /// </summary>
        public void setCameraController(CameraController controller)
        {
            this.cameraController = controller;
        }

        /// <summary>
        /// Opens the screen the launch-action setting names, as its button would.
        /// </summary>
        public void PerformLaunchAction()
        {
            // When several launch settings are on, capture takes precedence over download, which
            // takes precedence over selected download; with none on, the result is null and
            // nothing happens.
            Button button = AppSettings.Default.LaunchActionCapture ? this.btnCapture
                : AppSettings.Default.LaunchActionDownload ? this.btnDownload
                : AppSettings.Default.LaunchActionSelectDownload ? this.btnSelectDownload : null;
            // A disabled button is skipped, so a launch action that needs the camera does nothing
            // while none is connected.
            if (button != null && button.Enabled)
            {
                button.PerformClick();
            }
        }

        #region Registry and install folder

        /// <summary>
        /// A value under the maker's key of the local machine. A missing key throws
        /// NullReferenceException; a missing value gives null.
        /// </summary>
        public static string GetLocalMachineNewRegistry(string subKey, string valueName)
        {
            return getLocalMachineRegistry(NewRegistryKey + subKey, valueName);
        }

        /// <summary>
        /// The same value where the older 32-bit installs kept it.
        /// </summary>
        public static string GetLocalMachineOldRegistry(string subKey, string valueName)
        {
            return getLocalMachineRegistry(OldRegistryKey + subKey, valueName);
        }

        private static string getLocalMachineRegistry(string keyName, string valueName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
            {
                // The value is cast, so a registry value stored as anything but a string throws
                // InvalidCastException.
                return (string)key.GetValue(valueName);
            }
        }

        /// <summary>
        /// A folder installed beside the program, or an empty string when there is none.
        /// </summary>
        public static string GetInstallPath(string folderName)
        {
            // Example: folderName "Help" gives the Help folder under Application.StartupPath when
            // it exists, and an empty string otherwise.
            string path = Path.Combine(Application.StartupPath, folderName);
            return Directory.Exists(path) ? path : string.Empty;
        }

        #endregion

        private void MainMenu_Load(object sender, EventArgs e)
        {
            bool camera = this.cameraController != null;
            this.labelCamera.Text = camera ? this.cameraController.CameraModel.DeviceInfo.szDeviceDescription : StringTable.MSG_NOT_FOUND_CAMERA;
            // The camera buttons need both a camera and a subscriber; folder watch and preferences
            // need only a subscriber.
            this.btnDownload.Enabled = camera && this.StartDownload != null;
            this.btnSelectDownload.Enabled = camera && this.ShowSelectDownload != null;
            this.btnCapture.Enabled = camera && this.ShowCapture != null;
            this.btnFolderWatcher.Enabled = this.ShowFolderWatcher != null;
            this.btnPreferences.Enabled = this.ShowPreferences != null;

            // A saved place that no screen shows any more centres the window on the primary one.
            Rectangle screens = Rectangle.Empty;
            foreach (Screen screen in Screen.AllScreens)
            {
                screens = Rectangle.Union(screens, screen.Bounds);
            }
            Point location = Properties.Settings.Default.MainMenuLocation;
            // Example: with one 1920 by 1080 screen, a saved place of (1800, 100) puts a window
            // more than 300 pixels wide past the right edge, so it is centred at ((1920 - width) /
            // 2, (1080 - height) / 2).
            if (!screens.Contains(new Rectangle(location, this.Size)))
            {
                location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);
            }
            this.Location = location;
        }

        private void MainMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a normal window's Location is its place on screen, so the Location of a
            // minimized or maximized window is not saved.
            if (this.WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.MainMenuLocation = this.Location;
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            // Any sender that is none of the first four buttons falls through to ShowPreferences.
            EventHandler handler = sender == this.btnDownload ? this.StartDownload
                : sender == this.btnSelectDownload ? this.ShowSelectDownload
                : sender == this.btnCapture ? this.ShowCapture
                : sender == this.btnFolderWatcher ? this.ShowFolderWatcher
                : this.ShowPreferences;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Every button is 260 by 40 at x 20, uses one image for both hover and focus, and routes
        /// its click through button_Click.
        /// </summary>
        private CustomControl.BitmapButton createButton(string name, string text, int top, Image normal, Image over, Image clicked, Image disabled)
        {
            CustomControl.BitmapButton button = new CustomControl.BitmapButton();
            button.Name = name;
            button.Text = text;
            button.Location = new Point(20, top);
            button.Size = new Size(260, 40);
            button.ImageNormal = normal;
            button.ImageMouseOver = over;
            button.ImageFocused = over;
            button.ImageClicked = clicked;
            button.ImageDisabled = disabled;
            button.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            button.Click += new EventHandler(this.button_Click);
            this.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// The buttons are placed 50 pixels apart from top 40, and layout is suspended while the
        /// controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labelCamera = new Label();
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Location = new Point(20, 12);
            this.labelCamera.Size = new Size(260, 20);
            this.labelCamera.BackColor = Color.Transparent;
            this.Controls.Add(this.labelCamera);
            this.btnDownload = createButton("btnDownload", StringTable.STR_DOWNLOAD_IMAGES, 40,
                MainMenuResource.EU_MAIN_DOWNLOAD_N, MainMenuResource.EU_MAIN_DOWNLOAD_S, MainMenuResource.EU_MAIN_DOWNLOAD_C, MainMenuResource.EU_MAIN_DOWNLOAD_D);
            this.btnSelectDownload = createButton("btnSelectDownload", StringTable.STR_SELECTED_IMAGE_DL, 90,
                MainMenuResource.EU_MAIN_SELECT_DOWNLOAD_N, MainMenuResource.EU_MAIN_SELECT_DOWNLOAD_S, MainMenuResource.EU_MAIN_SELECT_DOWNLOAD_C, MainMenuResource.EU_MAIN_SELECT_DOWNLOAD_D);
            this.btnCapture = createButton("btnCapture", StringTable.STR_CAPTURE_VIEW, 140,
                MainMenuResource.EU_MAIN_CAPTURE_N, MainMenuResource.EU_MAIN_CAPTURE_S, MainMenuResource.EU_MAIN_CAPTURE_C, MainMenuResource.EU_MAIN_CAPTURE_D);
            this.btnFolderWatcher = createButton("btnFolderWatcher", StringTable.STR_FOLDER, 190,
                MainMenuResource.EU_MAIN_FOLDER_N, MainMenuResource.EU_MAIN_FOLDER_S, MainMenuResource.EU_MAIN_FOLDER_C, MainMenuResource.EU_MAIN_FOLDER_D);
            this.btnPreferences = createButton("btnPreferences", "btnPreferences", 240,
                Properties.Resources.EU_BTN_N, Properties.Resources.EU_BTN_R, Properties.Resources.EU_BTN_C, Properties.Resources.EU_BTN_D);
            this.BackgroundImage = MainMenuResource.EU_MAIN_BACK_CAMERA;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(300, 300);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainMenu";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = StringTable.STR_APP_NAME;
            this.Load += new EventHandler(this.MainMenu_Load);
            this.FormClosed += new FormClosedEventHandler(this.MainMenu_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
