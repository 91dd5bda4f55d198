/*
 * Shows the images downloaded after a camera test shot and lets the user zoom, rotate, scroll,
 * save them as a JPG/CR2 pair and open a click white balance dialog on them. setCameraController
 * must run first: it subscribes this form to the camera model's events, and most handlers then
 * read cameraController without a null check. A shot starts in TakeTestShooting. The
 * download-complete event passes each file to NewImage, which loads it through JPGFileAdd or
 * CR2FileAdd, and then DisplayImage enables the tool palette. viewController holds the image,
 * magnification and scroll state; its syncObject is locked whenever its resources are released,
 * loaded or cloned for painting. Camera events can arrive off the UI thread, so handlers re-post
 * themselves with BeginInvoke, and every close path ends in CommonProcessForClosing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace EOSUtility {
	public partial class TSMain : System.Windows.Forms.Form {
		public const int MAX_PATH = 512;
		/// <summary>
		/// ProcessCmdKey compares msg.Msg with this value, so its shortcuts only act on key-down
		/// messages; all other messages go straight to the base class.
		/// </summary>
		private const int WM_KEYDOWN = 0x0100;

		/// <summary>
		/// Owns the displayed image, magnification, fit mode and scroll offsets; it is created in
		/// the constructor from the size of MainPanel2.
		/// </summary>
		private ViewController viewController;
		/// <summary>
		/// Set by TakeTestShooting() and cleared when the image is displayed, when an error is
		/// shown or when a warning arrives; while it is set, close, save and click-WB requests are
		/// refused.
		/// </summary>
		private bool fIsTakeTestShooting;
		private string caption;
		/// <summary>
		/// Passed to SetUserWhiteBalance, where values 1 to 5 pick a white balance value and any
		/// other index gives 0.
		/// </summary>
		private int pcSetIndex;
		/// <summary>
		/// Together with viewController.FlagDisp, this gates nearly every mouse, key and button
		/// handler; it is false between the start of a shot and the display of its image.
		/// </summary>
		private bool fDispImage;
		/// <summary>
		/// True while a left-button drag scrolls an image that is larger than the panel; cleared on
		/// mouse up, on mouse leave, or on a move without the left button.
		/// </summary>
		private bool fMove;
		private TSClickWB tsClickWB;
		/// <summary>
		/// Static copy of fOpenClickWBDialog, kept in step by the FlagOpenClickWBDialog setter so
		/// code without a form reference can read it.
		/// </summary>
		public static bool IsClickWBDialogOpened;
		private bool fOpenClickWBDialog;
		/// <summary>
		/// True once a click on the image has registered a white point; it is copied to the
		/// dialog's register button and gates the Ctrl+Space register-and-shoot shortcut.
		/// </summary>
		private bool fRegisterCamera;
		private Point pClickWBLocation;
		/// <summary>
		/// Drag state used while the click WB dialog is open, when dragging needs Space held
		/// (fSpecialKey).
		/// </summary>
		private bool fMoveInClickWB;
		/// <summary>
		/// fJPEG and fCR2 record which files of the current shot loaded; saving copies only the
		/// flagged files.
		/// </summary>
		private bool fJPEG;
		private bool fCR2;
		/// <summary>
		/// Set while Space is held with the click WB dialog open; it switches left-button actions
		/// on the image from picking a white point to dragging.
		/// </summary>
		private bool fSpecialKey;
		private CameraController cameraController;
		/// <summary>
		/// recording and auto_focusing each keep the form disabled; the form is re-enabled only
		/// when the other flag is also false.
		/// </summary>
		private bool recording;
		private bool auto_focusing;
		/// <summary>
		/// True while SetUserWhiteBalance writes camera properties, so the 0x00000502 notifications
		/// it causes do not refresh the dialog midway.
		/// </summary>
		private bool fLVWhiteBalance;
		/// <summary>
		/// Percent shown by PictureBox_Progress_Paint; it stays between 0 and 99 because 100 or
		/// more is reset to 0.
		/// </summary>
		private int progress;
		private object syncObject = new object();
		/// <summary>
		/// Last pointer position on MainPanel2; (65535, 65535) marks the pointer as off the
		/// picture, so ChangeCursor's hit test fails.
		/// </summary>
		private Point presentPoint = default(Point);
		/// <summary>
		/// Union of all screen bounds, built in TSMain_Load; it is used to check saved window
		/// geometry and to place the click WB dialog.
		/// </summary>
		private Rectangle rectAllWindow = default(Rectangle);

		public event EventHandler ShowOwnerWindow;

		public enum IsOpenTestShootWindow : int {
			CLOSE = 10,
			OPEN = 20,
		}

		public delegate void NewImageEventHandler(string ss);

		public bool IsTakeTestShooting {
			get { return fIsTakeTestShooting; }
			set { fIsTakeTestShooting = value; }
		}

		public string Caption {
			get { return caption; }
			set { caption = value; }
		}

		public int PCSetIndex {
			get { return pcSetIndex; }
			set { pcSetIndex = value; }
		}

		public bool FlagDispImage {
			get { return fDispImage; }
			set { fDispImage = value; }
		}

		public bool FlagMove {
			get { return fMove; }
		}

		/// <summary>
		/// The setter keeps the static IsClickWBDialogOpened in step and switches the WB and shoot
		/// buttons only while an image is displayed; clearing the flag also blanks the white-point
		/// warning text.
		/// </summary>
		public bool FlagOpenClickWBDialog {
			get { return fOpenClickWBDialog; }
			set {
				fOpenClickWBDialog = value;
				IsClickWBDialogOpened = value;
				if (viewController.FlagDisp) {
					BitmapButton_OpenClickWBDialog.Enabled = !fOpenClickWBDialog;
					this.TakeTestPictureButton.Visible = !fOpenClickWBDialog;
				}
				if (!value) {
					antiAliasLabel1.Text = string.Empty;
				}
			}
		}

		public bool FlagRegisterCamera {
			get { return fRegisterCamera; }
			set { fRegisterCamera = value; }
		}

		public Point ClickWBLocation {
			get { return pClickWBLocation; }
			set { pClickWBLocation = value; }
		}

		public bool FlagMoveInClickWB {
			get { return fMoveInClickWB; }
		}

		public bool FlagSpecialKey {
			set { fSpecialKey = value; }
		}

		public bool IsShowMessage {
			get { return fIsShowMessage; }
			set { fIsShowMessage = value; }
		}

		public UMessage.AppError ErrorID {
			get { return errID; }
			set { errID = value; }
		}

		/// <summary>
		/// InitializeComponent must run first because the view controller is sized from
		/// MainPanel2.ClientSize. MouseWheel is wired here in code rather than in
		/// InitializeComponent.
		/// </summary>
		public TSMain(string[] args) {
			InitializeComponent();
			viewController = new ViewController(MainPanel2.ClientSize);
			toolTipJumpCPButton.SetToolTip(BmpJUMPCPButton, StringTable.STR_CAPTURE_VIEW);
			viewController.UpdateMainView += new EventHandler(UpdateMainView);
			viewController.DelayedUpdateMainView += new EventHandler(DelayedUpdateMainView);
			this.TakeTestPictureButton.ChangeToolPallet += new EventHandler(ChangeToolPalletFromTakeTestShooting);
			viewController.UpdateRGBData += new ColorEventHandler(UpdateRGBData);
			viewController.UpdateXYPointData += new MouseEventHandler(UpdateXYPointData);
			// The Grab and Picker cursors are built from embedded byte arrays through
			// MemoryStreams; ChangeCursor switches between them.
			Grab = new Cursor(new MemoryStream(TestShootResource.Grab));
			Picker = new Cursor(new MemoryStream(TestShootResource.Picker));
			MainPanel2.MouseWheel += new MouseEventHandler(MainPanel2_MouseWheel);
			progressImage = TestShootResource.TS_STATUSBAR;
			this.Enabled = true;
		}

		/// <summary>
		/// Returns false when no camera is set. Drive mode 6 is accepted only if the model supports
		/// silent-mode test shots, and modes 7, 16 and 17 are always refused; for example,
		/// DriveMode 6 without silent support gives false.
		/// </summary>
		public bool IsAvailTestShotDriveMode() {
			bool fAvail = false;
			if (cameraController != null) {
				CameraModel model = cameraController.CameraModel;
				if (model.IsSupportSilentModeTestShot || model.DriveMode != 6) {
					if (model.DriveMode != 7 && model.DriveMode != 16 && model.DriveMode != 17) {
						fAvail = true;
					}
				}
			}
			return fAvail;
		}

		/// <summary>
		/// Shared cleanup for the close button, FormClosing and hiding. It can run twice for one
		/// close, because FormClosing hides the form and so fires VisibleChanged, which also calls
		/// it. The order is: close the dialog, reset the UI and view flags, then release the image
		/// under the view lock before the temp files go.
		/// </summary>
		private void CommonProcessForClosing() {
			if (fOpenClickWBDialog && tsClickWB != null) {
				tsClickWB.Close();
			}
			InitializeForUserClosing();
			viewController.EraseOldImage();
			lock (viewController.syncObject) {
				viewController.ReleaseResource();
			}
			// Temporary shot files are removed only when the camera reports JobStatus 0; otherwise
			// they are left in place.
			if (cameraController.CameraModel.JobStatus == 0) {
				TakeTestPictureCommand.RemoveTemp();
			}
			if (ShowOwnerWindow != null) {
				ShowOwnerWindow(this, EventArgs.Empty);
			}
			// Geometry is stored before Settings.Save so the saved values are the current ones.
			CheckContainWindow();
			EOSUtility.Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Called once per downloaded file. A shot yields a JPG and/or a CR2 with the same base
		/// name, and the first file with a new base name resets the view. For example, after
		/// IMG_0001.*, the file IMG_0002.JPG triggers a reset and a JPEG load, and then
		/// IMG_0002.CR2 matches sPreJPGPath, so it only adds the raw file. On the first shot both
		/// previous paths are null and GetFileNameWithoutExtension returns null, so any name counts
		/// as new.
		/// </summary>
		public void NewImage(string sPath) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new NewImageEventHandler(NewImage), new object[] { sPath });
				return;
			}
			string sName = Path.GetFileNameWithoutExtension(sPath);
			string sExt = Path.GetExtension(sPath);
			if (sName != Path.GetFileNameWithoutExtension(sPreJPGPath) && sName != Path.GetFileNameWithoutExtension(sPreCR2Path)) {
				lock (viewController.syncObject) {
					viewController.ReleaseResource();
				}
				// Besides disabling the palette, this deletes the previous shot's files from disk,
				// which is why sPre*Path still names the old files at this point.
				InitializeForTakeTestShooting();
				fJPEG = false;
				fCR2 = false;
			}
			if (sExt.ToUpper() == ".JPG" && sName != Path.GetFileNameWithoutExtension(sPreJPGPath)) {
				sPreJPGPath = sPath;
				JPGFileAdd();
				return;
			}
			if (sExt.ToUpper() == ".CR2" && sName != Path.GetFileNameWithoutExtension(sPreCR2Path)) {
				sPreCR2Path = sPath;
				CR2FileAdd();
				return;
			}
			// Reached when the file repeats a name and extension already loaded: both flags are
			// cleared and Close is re-enabled, so the shot ends without a display.
			fJPEG = false;
			fCR2 = false;
			fIsTakeTestShooting = false;
			BmpCloseButton.Enabled = true;
		}

		/// <summary>
		/// Loads the JPEG (type 1). A failure clears both flags, so DisplayImage takes its
		/// restore-close-button path instead of showing the view. BeginInvoke throws if the window
		/// handle is gone; that exception is ignored.
		/// </summary>
		private void JPGFileAdd() {
			bool fAdded = viewController.FileAdd(1, sPreJPGPath);
			antiAliasLabel1.Text = string.Empty;
			if (fAdded) {
				fJPEG = true;
			} else {
				fJPEG = false;
				fCR2 = false;
			}
			try {
				this.BeginInvoke(new EventHandler(DisplayImage), new object[] { this, EventArgs.Empty });
			} catch {
			}
		}

		/// <summary>
		/// The raw load (type 2) runs under the view lock, which MainPanel2_Paint also takes, so
		/// painting cannot clone DispImage while the raw file is loading.
		/// </summary>
		private void CR2FileAdd() {
			bool fAdded;
			lock (viewController.syncObject) {
				fAdded = viewController.FileAdd(2, sPreCR2Path);
				antiAliasLabel1.Text = string.Empty;
			}
			if (fAdded) {
				fCR2 = true;
			} else {
				fJPEG = false;
				fCR2 = false;
			}
			try {
				this.BeginInvoke(new EventHandler(DisplayImage), new object[] { this, EventArgs.Empty });
			} catch {
			}
		}

		/// <summary>
		/// Builds the view once per shot: FlagDispImage is cleared by
		/// InitializeForTakeTestShooting, so only the first successful JPEG runs the setup block. A
		/// CR2 that arrives after it only updates the click WB button. A CR2 without a JPEG never
		/// reaches the display setup.
		/// </summary>
		private void DisplayImage(object sender, EventArgs e) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new EventHandler(DisplayImage), new object[] { this, EventArgs.Empty });
				return;
			}
			if (!fJPEG && !fCR2) {
				fIsTakeTestShooting = false;
				BmpCloseButton.Enabled = true;
				this.BringToFront();
				return;
			}
			if (fJPEG) {
				if (fCR2) {
					BitmapButton_OpenClickWBDialog.Enabled = !fOpenClickWBDialog & viewController.IsRawOpen;
				}
				if (!FlagDispImage) {
					FlagDispImage = true;
					if (!viewController.FlagDisp) {
						viewController.FlagDisp = true;
					}
					FlagRegisterCamera = false;
					// The palette is enabled first, then zoom buttons are set from the
					// magnification, then camera-dependent restrictions are applied on top, so
					// those restrictions win.
					ChangeToolPalletFromTakeTestShooting(true);
					ControlButtonEnabled(viewController.Magnification);
					ChangeToolPalletFromCameraEvent();
					MakeEnlargementImage(false);
					MainPanel2.Refresh();
					MainPanel2.Enabled = true;
					fIsShowMessage = false;
					errID = UMessage.AppError.ERR_OK;
					fIsTakeTestShooting = false;
					// Focus starts on the anticlockwise rotate button, and fBmpRotAntiClkButton
					// records that for the Tab tracking in ProcessCmdKey.
					BmpRotAntiClkButton.Focus();
					fBmpRotAntiClkButton = true;
					this.BringToFront();
				}
			}
		}

		/// <summary>
		/// The designer wires this handler to the clockwise rotate button and BmpLeftButton_Click
		/// to the anticlockwise one.
		/// </summary>
		private void BmpRightButton_Click(object sender, EventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			viewController.PushRightButton();
		}

		private void BmpLeftButton_Click(object sender, EventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			viewController.PushLeftButton();
		}

		/// <summary>
		/// At magnification 1 ControlButtonEnabled disables the 1:1 button itself, so focus moves
		/// to the fit button instead of staying on a disabled control.
		/// </summary>
		private void BmpOrgDispButton_Click(object sender, EventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			viewController.PushToubaiButton();
			ControlButtonEnabled(viewController.Magnification);
			BmpFitDispButton.Focus();
		}

		/// <summary>
		/// Fit mode disables the fit button through ControlButtonEnabled, so focus moves to the 1:1
		/// button.
		/// </summary>
		private void BmpFitButton_Click(object sender, EventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			viewController.PushFitButton();
			ControlButtonEnabled(viewController.Magnification);
			BmpOrgDispButton.Focus();
		}

		private void BmpExpandButton_Click(object sender, EventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			viewController.PushExpandButton();
			ControlButtonEnabled(viewController.Magnification);
		}

		private void BmpShrinkButton_Click(object sender, EventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			viewController.PushShrinkButton();
			ControlButtonEnabled(viewController.Magnification);
		}

		/// <summary>
		/// The checks run in order: view shown, no shot running, camera JobStatus 0, no open
		/// attempt already pending. Monitor.TryEnter only tests whether the view lock is free,
		/// meaning no load or release is in progress, and gives it back at once.
		/// </summary>
		private void BitmapButton_OpenClickWBDialog_Click(object sender, EventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			if (TakeTestPictureCommand.IsTakeTestPicture || fIsTakeTestShooting) {
				return;
			}
			if (cameraController.CameraModel.JobStatus != 0) {
				return;
			}
			if (fTryToOpenClickWBDialog) {
				return;
			}
			if (!Monitor.TryEnter(viewController.syncObject)) {
				return;
			}
			Monitor.Exit(viewController.syncObject);
			if (cameraController.CameraModel.ImageMode) {
				UMessage.ShowAppErrorMessageEx(this, UMessage.AppError.ERR_CLICKWB_IMAGE_MODE);
				return;
			}
			if (!fCR2) {
				UMessage.ShowAppErrorMessageEx(this, UMessage.AppError.ERR_CLICKWB_NO_RAW_SHOOTED);
				return;
			}
			// Marks an attempt in progress; a warning that arrives during it sets
			// fErrorInOpenClickWBDialog, and OpenClickWBDialog checks that flag.
			fTryToOpenClickWBDialog = true;
			OpenClickWBDialog();
		}

		/// <summary>
		/// Opens at most one dialog and always clears both attempt flags on exit. The dialog goes
		/// to the right of this form, clamped to the desktop. For example, with a desktop 1920
		/// wide, this form at Left 1500 with Width 600, and a dialog 300 wide, Left is min(1620,
		/// 2100) = 1620. Top is the form's top, kept between the desktop's top and bottom edges.
		/// </summary>
		private void OpenClickWBDialog() {
			if (fErrorInOpenClickWBDialog) {
				fTryToOpenClickWBDialog = false;
				fErrorInOpenClickWBDialog = false;
				return;
			}
			if (!fOpenClickWBDialog) {
				tsClickWB = new TSClickWB(this, cameraController);
				tsClickWB.Left = Math.Min(rectAllWindow.X + rectAllWindow.Width - tsClickWB.Width, this.Left + this.Width);
				tsClickWB.Top = Math.Min(Math.Max(rectAllWindow.Y, this.Top), rectAllWindow.Y + rectAllWindow.Height - tsClickWB.Height);
				tsClickWB.Owner = this;
				tsClickWB.Show();
				FlagOpenClickWBDialog = true;
				BitmapButton_OpenClickWBDialog.Enabled = false;
			}
			fTryToOpenClickWBDialog = false;
			fErrorInOpenClickWBDialog = false;
		}

		/// <summary>
		/// Loops until the files are written, the user cancels, or a write fails. The typed
		/// extension is dropped and .JPG and/or .CR2 are added for whichever files loaded; typing
		/// C:\out\shot.png gives C:\out\shot.JPG and C:\out\shot.CR2.
		/// </summary>
		private void BitmapButton_SaveFiles_Click(object sender, EventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			if (TakeTestPictureCommand.IsTakeTestPicture || fIsTakeTestShooting) {
				return;
			}
			saveFileDialog1.Filter = "";
			saveFileDialog1.InitialDirectory = AppSettings.Default.SaveFolder;
			string sJpgPath = string.Empty;
			string sCr2Path = string.Empty;
			string sExistFiles = string.Empty;
			string sFileName = Path.GetFileNameWithoutExtension(viewController.GetJpegFileName());
			while (true) {
				saveFileDialog1.FileName = sFileName;
				saveFileDialog1.RestoreDirectory = true;
				// The built-in overwrite prompt is off because existence is checked below for the
				// computed JPG/CR2 paths, not for the name typed in the dialog.
				saveFileDialog1.OverwritePrompt = false;
				if (saveFileDialog1.ShowDialog() != DialogResult.OK) {
					return;
				}
				// A name that starts with a dot re-opens the dialog, using that full path as the
				// new default name.
				if (Path.GetFileName(saveFileDialog1.FileName).StartsWith(".")) {
					sFileName = saveFileDialog1.FileName;
					continue;
				}
				sFileName = Path.GetDirectoryName(saveFileDialog1.FileName) + "\\" + Path.GetFileNameWithoutExtension(saveFileDialog1.FileName);
				if (fJPEG) {
					sJpgPath = sFileName + ".JPG";
				}
				if (fCR2) {
					sCr2Path = sFileName + ".CR2";
				}
				sExistFiles = string.Empty;
				if (File.Exists(sJpgPath)) {
					sExistFiles = sJpgPath;
				}
				if (File.Exists(sCr2Path)) {
					if (string.IsNullOrEmpty(sExistFiles)) {
						sExistFiles = sCr2Path;
					} else {
						sExistFiles = sExistFiles + ",\r\n" + sCr2Path;
					}
				}
				// If a copy fails after an earlier copy succeeded, the first file stays at its
				// destination; one error message is shown and the method returns.
				if (!File.Exists(sJpgPath) && !File.Exists(sCr2Path)) {
					try {
						if (fJPEG) {
							File.Copy(sPreJPGPath, sJpgPath);
						}
						if (fCR2) {
							File.Copy(sPreCR2Path, sCr2Path);
						}
					} catch {
						UMessage.ShowAppErrorMessage(UMessage.AppError.ERR_WRITE_FAILED);
					}
					return;
				}
				// Answering anything but Yes goes back to the top of the loop and shows the save
				// dialog again.
				if (UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.Q_EXISTFILE, sExistFiles) == DialogResult.Yes) {
					try {
						if (fJPEG) {
							if (File.Exists(sJpgPath)) {
								File.Delete(sJpgPath);
							}
							File.Copy(sPreJPGPath, sJpgPath);
						}
						if (fCR2) {
							if (File.Exists(sCr2Path)) {
								File.Delete(sCr2Path);
							}
							File.Copy(sPreCR2Path, sCr2Path);
						}
					} catch {
						UMessage.ShowAppErrorMessage(UMessage.AppError.ERR_WRITE_FAILED);
					}
					return;
				}
			}
		}

		private void BmpCloseButton_Click(object sender, EventArgs e) {
			if (TakeTestPictureCommand.IsTakeTestPicture || fIsTakeTestShooting) {
				return;
			}
			CommonProcessForClosing();
			Close();
		}

		/// <summary>
		/// Raised by viewController. If the scroll size has not changed, it only repaints. If the
		/// view is changing the window scroll itself, it sets the new size without repainting.
		/// Otherwise it sets the size and then repaints. Scrollbars are off in fit mode.
		/// </summary>
		private void UpdateMainView(object sender, EventArgs e) {
			if (MainPanel2.AutoScrollMinSize == viewController.GetPanelMinSize()) {
				MainPanel2.Refresh();
				MainPanel2.AutoScroll = !viewController.FFit;
				return;
			}
			if (viewController.FlagChangeWindowScroll) {
				MainPanel2.AutoScrollMinSize = viewController.GetPanelMinSize();
				return;
			}
			MainPanel2.AutoScrollMinSize = viewController.GetPanelMinSize();
			MainPanel2.Refresh();
			MainPanel2.AutoScroll = !viewController.FFit;
		}

		private void DelayedUpdateMainView(object sender, EventArgs e) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new EventHandler(DelayedUpdateMainView));
				return;
			}
			MainPanel2.Refresh();
		}

		/// <summary>
		/// rectAllWindow must be built before ModifyWindowParam checks the saved geometry. Because
		/// it starts as the empty rectangle at (0,0), the union always includes the origin; for
		/// example, a single screen at (100,100,200,200) gives (0,0,300,300).
		/// </summary>
		private void TSMain_Load(object sender, EventArgs e) {
			LabelRGB.Visible = true;
			LabelRGB.Text = string.Empty;
			LabelXYPosition.Visible = true;
			LabelXYPosition.Text = string.Empty;
			foreach (Screen screen in Screen.AllScreens) {
				rectAllWindow = Rectangle.Union(rectAllWindow, screen.Bounds);
			}
			ModifyWindowParam();
		}

		/// <summary>
		/// Closing is cancelled while a shot is in progress. A user close only hides the form so it
		/// can be reused; other close reasons let it close. Cleanup runs in both cases.
		/// </summary>
		private void TSMain_FormClosing(object sender, FormClosingEventArgs e) {
			if (TakeTestPictureCommand.IsTakeTestPicture || fIsTakeTestShooting) {
				e.Cancel = true;
				return;
			}
			if (e.CloseReason == CloseReason.UserClosing) {
				this.Hide();
				e.Cancel = true;
			}
			CommonProcessForClosing();
		}

		/// <summary>
		/// Size and location are saved only when the whole window lies inside the desktop union, so
		/// an off-screen window does not reopen off-screen.
		/// </summary>
		private void CheckContainWindow() {
			if (rectAllWindow.Contains(new Rectangle(Location, Size))) {
				EOSUtility.Properties.Settings.Default.TSMainSize = Size;
				EOSUtility.Properties.Settings.Default.TSMainLocation = Location;
			}
		}

		/// <summary>
		/// Showing the form resets the scroll area. Hiding it closes the click WB dialog and runs
		/// the shared cleanup.
		/// </summary>
		private void TSMain_VisibleChanged(object sender, EventArgs e) {
			if (this.Visible) {
				MainPanel2.AutoScrollMinSize = new Size(0, 0);
				return;
			}
			if (FlagOpenClickWBDialog) {
				FlagOpenClickWBDialog = false;
				FlagRegisterCamera = false;
				if (tsClickWB != null) {
					tsClickWB.Close();
				}
			}
			CommonProcessForClosing();
		}

		/// <summary>
		/// The window state is set back to Normal first so the stored Size and Location take
		/// effect. If the stored rectangle is not fully on the desktop, it falls back to 600x550 at
		/// the primary screen's origin. Exceptions are ignored.
		/// </summary>
		public void ModifyWindowParam() {
			try {
				if (WindowState == FormWindowState.Minimized || WindowState == FormWindowState.Maximized) {
					WindowState = FormWindowState.Normal;
				}
				Size = EOSUtility.Properties.Settings.Default.TSMainSize;
				Location = EOSUtility.Properties.Settings.Default.TSMainLocation;
				if (!rectAllWindow.Contains(new Rectangle(Location, Size))) {
					Size = new Size(600, 550);
					Location = Screen.PrimaryScreen.Bounds.Location;
				}
			} catch {
			}
		}

		public void MakeEnlargementImage(bool fClickedImage) {
			viewController.MakeEnlargementImage(fClickedImage);
		}

		public void MakeEnlargementImage() {
			viewController.MakeEnlargementImage();
		}

		private void TSMain_ResizeEnd(object sender, EventArgs e) {
			// The size is stored even when no image is shown, so the next image is laid out for
			// the current panel size.
			viewController.WindowSize = MainPanel2.ClientSize;
			if (!viewController.FlagDisp) {
				return;
			}
			if (viewController != null) {
				viewController.ResizeEnd();
			}
		}

		private void MainPanel2_DuringResize(object sender, EventArgs e) {
			viewController.WindowSize = MainPanel2.ClientSize;
			if (!viewController.FlagDisp) {
				return;
			}
			if (viewController != null) {
				viewController.WindowState = WindowState;
				viewController.DuringResize();
			}
		}

		private void MainPanel2_Scroll(object sender, ScrollEventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			if (viewController != null) {
				viewController.ScrollBarChanged(e.ScrollOrientation, e.Type, e.NewValue);
			}
		}

		/// <summary>
		/// The wheel scrolls vertically only, and does nothing in fit mode. The new value is Value
		/// - Delta, clamped to [Minimum, Maximum - LargeChange]; for example, Value 100 with Delta
		/// 120 gives -20, which clamps to Minimum. It applies only when no mouse button is held.
		/// </summary>
		private void MainPanel2_MouseWheel(object sender, MouseEventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			if (viewController.FFit) {
				return;
			}
			if (viewController != null) {
				int value = MainPanel2.VerticalScroll.Value - e.Delta;
				if (value > MainPanel2.VerticalScroll.Maximum - MainPanel2.VerticalScroll.LargeChange) {
					value = MainPanel2.VerticalScroll.Maximum - MainPanel2.VerticalScroll.LargeChange;
				}
				if (value < MainPanel2.VerticalScroll.Minimum) {
					value = MainPanel2.VerticalScroll.Minimum;
				}
				if (e.Button == MouseButtons.None) {
					MainPanel2.VerticalScroll.Value = value;
					viewController.MouseDeltaY(value);
				}
			}
		}

		/// <summary>
		/// A right click closes the click WB dialog through the same handler as its own close
		/// button.
		/// </summary>
		private void MainPanel2_MouseClick(object sender, MouseEventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			if (e.Button == MouseButtons.Right) {
				CancelClickWB();
			}
		}

		/// <summary>
		/// With the dialog open, only Space plus a left double click acts, at the clicked point.
		/// Otherwise, a left double click uses presentPoint from the last move. The zoom buttons
		/// are then re-synced because a double click can change the magnification.
		/// </summary>
		private void MainPanel2_MouseDoubleClick(object sender, MouseEventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			if (FlagOpenClickWBDialog) {
				if (fSpecialKey && e.Button == MouseButtons.Left) {
					presentPoint = new Point(e.X, e.Y);
					viewController.MouseDoubleClick(new Point(e.X, e.Y));
				}
			} else if (e.Button == MouseButtons.Left) {
				viewController.MouseDoubleClick(presentPoint);
			}
			ControlButtonEnabled(viewController.Magnification);
		}

		/// <summary>
		/// A drag starts only outside fit mode and only when the image is wider or taller than the
		/// panel; with the dialog open, Space must also be held.
		/// </summary>
		private void MainPanel2_MouseDown(object sender, MouseEventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			if (viewController != null) {
				viewController.MouseDown(new Point(e.X, e.Y));
				if (fOpenClickWBDialog) {
					if (!viewController.FFit && fSpecialKey && (viewController.FlagOverWindowSizeW || viewController.FlagOverWindowSizeH)) {
						fMoveInClickWB = true;
					}
				} else if (!viewController.FFit) {
					if (viewController.FlagOverWindowSizeW || viewController.FlagOverWindowSizeH) {
						fMove = true;
					}
				}
				ChangeCursor();
			}
		}

		private void MainPanel2_MouseMove(object sender, MouseEventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			if (viewController != null) {
				// When another application has focus, the Space key-up may never arrive here, so
				// the drag and Space states are dropped.
				if (Form.ActiveForm != this && Form.ActiveForm != tsClickWB) {
					fSpecialKey = false;
					fMove = false;
					fMoveInClickWB = false;
				}
				if ((fOpenClickWBDialog && !fSpecialKey) || (!fOpenClickWBDialog && e.Button != MouseButtons.Left)) {
					fSpecialKey = false;
					fMove = false;
					fMoveInClickWB = false;
				}
				// The two-argument MouseMove drags only when the current mode allows it; the
				// one-argument overload at the end runs on every move.
				presentPoint = new Point(e.X, e.Y);
				if (FlagOpenClickWBDialog) {
					if (e.Button == MouseButtons.Left && fSpecialKey) {
						viewController.MouseMove(presentPoint, e.Button);
					}
				} else if (e.Button == MouseButtons.Left) {
					viewController.MouseMove(presentPoint, e.Button);
				}
				ChangeCursor();
			}
			viewController.MouseMove(new Point(e.X, e.Y));
		}

		/// <summary>
		/// With the dialog open, a plain left click on the picture (no Space, no drag) picks a
		/// white point. It shows or clears the warning, records whether a point registered, and
		/// rebuilds the enlargement. A release that ends a drag only clears the drag flag.
		/// </summary>
		private void MainPanel2_MouseUp(object sender, MouseEventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			if (TakeTestPictureCommand.IsTakeTestPicture || fIsTakeTestShooting) {
				return;
			}
			Point point = new Point(e.X, e.Y);
			if (viewController.JudgePointIsOnThePicture(point)) {
				if (viewController != null) {
					if (fOpenClickWBDialog) {
						if (Form.ActiveForm != this && Form.ActiveForm != tsClickWB) {
							return;
						}
						if (!fSpecialKey && e.Button == MouseButtons.Left) {
							if (!fMoveInClickWB) {
								if (viewController.IsWarningWhiteBalance(point)) {
									antiAliasLabel1.Text = StringTable.MSG_WB_POINT_WARNING;
								} else {
									antiAliasLabel1.Text = string.Empty;
								}
								bool fClicked = viewController.ClickPanelWithClickWB(point);
								FlagRegisterCamera = fClicked;
								viewController.MakeEnlargementImage(fClicked);
								if (tsClickWB != null) {
									CameraModel model = cameraController.CameraModel;
									// The register button is enabled only when the camera could
									// take a test shot, using the same mirror/output and
									// drive-mode checks as TakeTestShooting, without its
									// release-type check.
									if ((!model.IsMirrorUp || model.EvfOutputDevice != 0) && IsAvailTestShotDriveMode()) {
										tsClickWB.RegisterCameraButtonEnable = true;
									}
								}
							} else {
								fMoveInClickWB = false;
							}
						} else {
							fMoveInClickWB = false;
						}
					} else {
						fMove = false;
					}
				}
			} else if (fMove || fMoveInClickWB) {
				fMove = fMoveInClickWB = false;
				presentPoint = new Point(65535, 65535);
				this.Cursor = Cursors.Default;
			}
			ChangeCursor();
		}

		/// <summary>
		/// If the panel had focus outside fit mode, focus moves to an enabled zoom button. The
		/// readouts are cleared, and the cursor is reset unless a drag is still in progress.
		/// </summary>
		private void MainPanel2_MouseLeave(object sender, EventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			if (Form.ActiveForm == this && !viewController.FFit && MainPanel2.Focused) {
				if (BmpExpandButton.Visible && BmpExpandButton.Enabled) {
					BmpExpandButton.Focus();
				} else if (BmpShrinkButton.Visible && BmpShrinkButton.Enabled) {
					BmpShrinkButton.Focus();
				}
			}
			LabelXYPosition.Text = string.Empty;
			LabelRGB.Text = string.Empty;
			if (!fMove && !fMoveInClickWB) {
				presentPoint = new Point(65535, 65535);
				this.Cursor = Cursors.Default;
			}
			ChangeCursor();
		}

		private void MainPanel1_MouseDown(object sender, MouseEventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			if (Form.ActiveForm == this && !viewController.FFit && MainPanel2.Focused) {
				if (BmpExpandButton.Visible && BmpExpandButton.Enabled) {
					BmpExpandButton.Focus();
					return;
				}
				if (BmpShrinkButton.Visible && BmpShrinkButton.Enabled) {
					BmpShrinkButton.Focus();
				}
			}
		}

		/// <summary>
		/// Wired to the form and most of its labels and panels, so a right click almost anywhere
		/// cancels click WB.
		/// </summary>
		private void TSMain_MouseClick(object sender, MouseEventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			if (e.Button == MouseButtons.Right) {
				CancelClickWB();
			}
		}

		/// <summary>
		/// On the picture with the dialog open: Space gives Grab if the image overflows the panel,
		/// otherwise Default; without Space it gives Picker. Without the dialog: Grab when the
		/// image overflows or a drag is active, otherwise Default. Off the picture, the readouts
		/// are cleared and the cursor is kept only during a drag.
		/// </summary>
		public void ChangeCursor() {
			if (viewController.JudgePointIsOnThePicture(presentPoint)) {
				if (FlagOpenClickWBDialog) {
					if (fSpecialKey) {
						if (viewController.FlagOverWindowSizeW || viewController.FlagOverWindowSizeH) {
							this.Cursor = Grab;
							return;
						}
						this.Cursor = Cursors.Default;
						return;
					}
					this.Cursor = Picker;
					return;
				}
				if (viewController.FlagOverWindowSizeW || viewController.FlagOverWindowSizeH) {
					this.Cursor = Grab;
					return;
				}
				if (fMove) {
					this.Cursor = Grab;
					return;
				}
				this.Cursor = Cursors.Default;
				return;
			}
			LabelXYPosition.Text = string.Empty;
			LabelRGB.Text = string.Empty;
			if (!fMove && !fMoveInClickWB) {
				this.Cursor = Cursors.Default;
			}
		}

		private void CancelClickWB() {
			if (tsClickWB != null) {
				tsClickWB.BitmapButton_Close_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Draws a clone made under the view lock, so the bitmap cannot be released mid-draw.
		/// Scroll positions are synced to ImageXY only when both coordinates fit within the scroll
		/// maxima, and are clamped to [0, Maximum].
		/// </summary>
		private void MainPanel2_Paint(object sender, PaintEventArgs e) {
			if (!viewController.FlagDisp) {
				return;
			}
			lock (viewController.syncObject) {
				if (viewController.DispImage == null) {
					return;
				}
				using (Bitmap image = (Bitmap)viewController.DispImage.Clone()) {
					TPMagnificationLabel.Text = viewController.GetMagnification();
					if (MainPanel2.HorizontalScroll.Maximum >= viewController.ImageXY.X) {
						if (MainPanel2.VerticalScroll.Maximum >= viewController.ImageXY.Y) {
							MainPanel2.HorizontalScroll.Value = Math.Min(Math.Max(0, viewController.ImageXY.X), MainPanel2.HorizontalScroll.Maximum);
							MainPanel2.VerticalScroll.Value = Math.Min(Math.Max(0, viewController.ImageXY.Y), MainPanel2.VerticalScroll.Maximum);
						}
					}
					e.Graphics.DrawImage(image, viewController.DrawXY.X, viewController.DrawXY.Y);
				}
			}
		}

		/// <summary>
		/// Ctrl+Space shoots; with the dialog open and a registered white point it registers and
		/// shoots instead, and it is swallowed while a shot runs. Space with the dialog open
		/// switches to drag mode. Tab and Shift+Tab only update the focus-tracking flags and still
		/// pass to the base class for normal navigation.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if (msg.Msg == WM_KEYDOWN) {
				if (keyData == (Keys.Space | Keys.Control)) {
					if (TakeTestPictureCommand.IsTakeTestPicture) {
						return true;
					}
					if (FlagOpenClickWBDialog && FlagRegisterCamera) {
						if (tsClickWB != null) {
							tsClickWB.RegistAndTakeTestShooting(this, EventArgs.Empty);
							return true;
						}
					} else if (!FlagOpenClickWBDialog) {
						TakeTestShooting(this, EventArgs.Empty);
						return true;
					}
				}
				if (keyData == Keys.Space && FlagOpenClickWBDialog) {
					fSpecialKey = true;
					ChangeCursor();
					return true;
				}
				if (keyData == (Keys.Tab | Keys.Shift)) {
					if (fBmpRotAntiClkButton) {
						fBmpCloseButton = true;
						fBmpRotAntiClkButton = false;
					} else {
						fBmpRotAntiClkButton = false;
						fBmpCloseButton = false;
					}
					if (BmpCloseButton.Focused) {
						fBmpCloseButton = true;
					} else if (BmpRotAntiClkButton.Focused) {
						fBmpRotAntiClkButton = true;
					}
				} else if (keyData == Keys.Tab) {
					if (fBmpCloseButton) {
						fBmpRotAntiClkButton = true;
						fBmpCloseButton = false;
					} else {
						fBmpRotAntiClkButton = false;
						fBmpCloseButton = false;
					}
					if (BmpCloseButton.Focused) {
						fBmpCloseButton = true;
					} else if (BmpRotAntiClkButton.Focused) {
						fBmpRotAntiClkButton = true;
					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void TSMain_KeyUp(object sender, KeyEventArgs e) {
			if (!fDispImage || !viewController.FlagDisp) {
				return;
			}
			// Releasing Space ends drag mode, so the cursor goes back to Picker.
			if (e.KeyData == Keys.Space) {
				fSpecialKey = false;
				ChangeCursor();
			}
			// Ctrl+1 to Ctrl+4 select preview sizes 2 to 5. Ctrl+4 also focuses the 1:1 button.
			if (e.Control && e.KeyCode == Keys.D1) {
				viewController.ChangePreviewSize(2);
				ControlButtonEnabled(viewController.Magnification);
				return;
			}
			if (e.Control && e.KeyCode == Keys.D2) {
				viewController.ChangePreviewSize(3);
				ControlButtonEnabled(viewController.Magnification);
				return;
			}
			if (e.Control && e.KeyCode == Keys.D3) {
				viewController.ChangePreviewSize(4);
				ControlButtonEnabled(viewController.Magnification);
				return;
			}
			if (e.Control && e.KeyCode == Keys.D4) {
				viewController.ChangePreviewSize(5);
				ControlButtonEnabled(viewController.Magnification);
				BmpOrgDispButton.Focus();
			}
		}

		private void UpdateRGBData(object sender, ColorEventArgs e) {
			string text = StringTable.STR_TS_RGB;
			// Each channel is right-aligned in three columns; for example, 5, 128 and 255 give ":
			// [  5,128,255]".
			text += string.Format(": [{0,3},{1,3},{2,3}]", e.Red, e.Green, e.Blue);
			LabelRGB.Text = text;
		}

		private void UpdateXYPointData(object sender, MouseEventArgs e) {
			LabelXYPosition.Text = "X:" + e.X + ", Y:" + e.Y;
		}

		/// <summary>
		/// Reads viewController.Magnification and tests it with exact equality. At 0.5 Shrink is
		/// disabled and focus moves to Expand; at 1 the 1:1 button is disabled; at 2 Expand is
		/// disabled and focus moves to Shrink. A value such as 0.4999 leaves all three enabled.
		/// </summary>
		private void ControlButtonEnabled(double mag) {
			if (viewController.Magnification < 0.5) {
				BmpShrinkButton.Enabled = true;
				BmpOrgDispButton.Enabled = true;
				BmpExpandButton.Enabled = true;
			} else if (viewController.Magnification == 0.5) {
				BmpShrinkButton.Enabled = false;
				BmpOrgDispButton.Enabled = true;
				BmpExpandButton.Enabled = true;
				BmpExpandButton.Focus();
			} else if (0.5 < viewController.Magnification && viewController.Magnification < 1d) {
				BmpShrinkButton.Enabled = true;
				BmpOrgDispButton.Enabled = true;
				BmpExpandButton.Enabled = true;
			} else if (viewController.Magnification == 1d) {
				BmpShrinkButton.Enabled = true;
				BmpOrgDispButton.Enabled = false;
				BmpExpandButton.Enabled = true;
			} else if (1d < viewController.Magnification && viewController.Magnification < 2d) {
				BmpShrinkButton.Enabled = true;
				BmpOrgDispButton.Enabled = true;
				BmpExpandButton.Enabled = true;
			} else if (viewController.Magnification == 2d) {
				BmpShrinkButton.Enabled = true;
				BmpOrgDispButton.Enabled = true;
				BmpExpandButton.Enabled = false;
				BmpShrinkButton.Focus();
			} else if (2d < viewController.Magnification) {
				BmpShrinkButton.Enabled = true;
				BmpOrgDispButton.Enabled = true;
				BmpExpandButton.Enabled = true;
			}
			BmpFitDispButton.Enabled = !viewController.FFit;
		}

		/// <summary>
		/// Groups: 1 is the view buttons, 2 is click WB and save, 3 is Close, and 9 is the dialog's
		/// tools. Any other index does nothing.
		/// </summary>
		private void ChangeToolPalletAndButtonEnable(int index, bool flag) {
			switch (index) {
			case 1:
				BmpRotAntiClkButton.Enabled = flag;
				BmpRotClkButton.Enabled = flag;
				BmpFitDispButton.Enabled = flag;
				BmpOrgDispButton.Enabled = flag;
				BmpShrinkButton.Enabled = flag;
				BmpExpandButton.Enabled = flag;
				break;
			case 2:
				BitmapButton_OpenClickWBDialog.Enabled = flag;
				BitmapButton_SaveRawFile.Enabled = flag;
				break;
			case 3:
				BmpCloseButton.Enabled = flag;
				break;
			case 9:
				if (tsClickWB != null) {
					tsClickWB.ClickWBToolsEnable = flag;
				}
				break;
			}
		}

		/// <summary>
		/// Runs when a new shot's first file arrives: it disables every group, the shoot button and
		/// the register button, then deletes the previous shot's files, ignoring delete errors.
		/// </summary>
		private void InitializeForTakeTestShooting() {
			FlagDispImage = false;
			ChangeToolPalletAndButtonEnable(1, false);
			ChangeToolPalletAndButtonEnable(2, false);
			ChangeToolPalletAndButtonEnable(3, false);
			ChangeToolPalletAndButtonEnable(9, false);
			this.TakeTestPictureButton.Enabled = false;
			if (fOpenClickWBDialog && tsClickWB != null) {
				tsClickWB.RegisterCameraButtonEnable = false;
			}
			if (!string.IsNullOrEmpty(sPreJPGPath) && File.Exists(sPreJPGPath)) {
				try {
					File.Delete(sPreJPGPath);
				} catch {
				}
			}
			if (!string.IsNullOrEmpty(sPreCR2Path) && File.Exists(sPreCR2Path)) {
				try {
					File.Delete(sPreCR2Path);
				} catch {
				}
			}
		}

		/// <summary>
		/// Resets the view to fit mode with no overflow, and clears the dialog flag through its
		/// property so the static flag and the warning text are reset too.
		/// </summary>
		private void InitializeForUserClosing() {
			fDispImage = false;
			ChangeToolPalletAndButtonEnable(1, false);
			ChangeToolPalletAndButtonEnable(2, false);
			ChangeToolPalletAndButtonEnable(3, false);
			ChangeToolPalletAndButtonEnable(9, false);
			TPMagnificationLabel.Text = "";
			viewController.InitialPointForUserClosing();
			viewController.FlagDisp = false;
			viewController.FFit = true;
			viewController.FlagChangeWindowScroll = false;
			viewController.FlagOverWindowSizeH = false;
			viewController.FlagOverWindowSizeW = false;
			fJPEG = false;
			fCR2 = false;
			FlagOpenClickWBDialog = false;
			FlagRegisterCamera = false;
		}

		/// <summary>
		/// Puts the caption into the userset data from the view, then writes it to the camera under
		/// pcSetIndex.
		/// </summary>
		public void SetUsersetDataToCamera() {
			EDSDKLib.EDSDK.EdsUsersetData userData = viewController.UserData;
			userData.szCaption = caption;
			SetUserWhiteBalance(pcSetIndex, userData);
		}

		/// <summary>
		/// Returns false unless the camera supports movies with a nonzero parameter type. In
		/// EvfMode 2 it decodes MovieParam and reports true for mode 8 when no TFT warning is
		/// shown.
		/// </summary>
		private bool isMovieCropMode() {
			CameraModel model = cameraController.CameraModel;
			if (!model.IsSupportMovie || model.TypeOfMovieParam == 0) {
				return false;
			}
			bool fCrop = false;
			if (model.EvfMode == 2) {
				fCrop = LiveViewMovieFuncSettingEx.decodeMovieParam(model.MovieParam).mode == 8 && !model.IsMovieWarningOnTFT;
			}
			return fCrop;
		}

		/// <summary>
		/// Keyboard entry point (Ctrl+Space). It refuses while a drag is active and shows any error
		/// at once, because no mouse-up follows a key press.
		/// </summary>
		public void TakeTestShooting(object sender, EventArgs e) {
			CameraModel model = cameraController.CameraModel;
			if (TakeTestPictureCommand.IsTakeTestPicture) {
				return;
			}
			// When the camera cannot test-shoot, the shoot button is disabled and Close is
			// re-enabled, so the user is not left without a way out.
			if ((model.IsMirrorUp && model.EvfOutputDevice == 0 && model.TypeOfRelease == 0) || isMovieCropMode() || !IsAvailTestShotDriveMode()) {
				this.TakeTestPictureButton.Enabled = false;
				BmpCloseButton.Enabled = true;
				return;
			}
			if (fMove || fMoveInClickWB) {
				return;
			}
			TakeTestShooting();
			ShowErrorMessage();
		}

		/// <summary>
		/// Mouse-down entry point; only the left button shoots, and any error is shown later by
		/// TakeTestPictureButton_MouseUp.
		/// </summary>
		public void TakeTestShooting(object sender, MouseEventArgs e) {
			CameraModel model = cameraController.CameraModel;
			if (TakeTestPictureCommand.IsTakeTestPicture) {
				return;
			}
			if ((model.IsMirrorUp && model.EvfOutputDevice == 0 && model.TypeOfRelease == 0) || isMovieCropMode() || !IsAvailTestShotDriveMode()) {
				this.TakeTestPictureButton.Enabled = false;
				BmpCloseButton.Enabled = true;
				return;
			}
			if (e.Button != MouseButtons.Left) {
				return;
			}
			TakeTestShooting();
		}

		/// <summary>
		/// The panel and view are disabled first. Each camera check runs only if the previous one
		/// returned ERR_OK, and the first failure is kept in errID for ShowErrorMessage.
		/// </summary>
		private void TakeTestShooting() {
			MainPanel2.Enabled = false;
			fIsTakeTestShooting = true;
			fDispImage = false;
			UMessage.AppError error = this.TakeTestPictureButton.CheckCameraStatus(cameraController);
			if (error == UMessage.AppError.ERR_OK) {
				error = this.TakeTestPictureButton.CheckAvailableList(cameraController);
			}
			if (error == UMessage.AppError.ERR_OK) {
				error = this.TakeTestPictureButton.TakeTestShooting(cameraController);
			}
			if (error != UMessage.AppError.ERR_OK) {
				errID = error;
			}
		}

		private void TakeTestPictureButton_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button != MouseButtons.Left) {
				return;
			}
			ShowErrorMessage();
		}

		/// <summary>
		/// On an error, it shows the message and restores the panel, view and palette. On success,
		/// it sets fIsShowMessage, so a warning that updateWarning receives for this shot is shown
		/// at once.
		/// </summary>
		public void ShowErrorMessage() {
			if (errID != UMessage.AppError.ERR_OK) {
				UMessage.ShowAppErrorMessageEx(this, errID);
				fIsShowMessage = false;
				MainPanel2.Enabled = true;
				fDispImage = viewController.FlagDisp;
				fIsTakeTestShooting = false;
				errID = UMessage.AppError.ERR_OK;
				ChangeToolPalletFromTakeTestShooting(true);
				return;
			}
			fIsShowMessage = true;
		}

		/// <summary>
		/// Returns true when no camera is set. It returns false when SaveTo is 1 with a nonzero EVF
		/// output device, or in movie crop mode.
		/// </summary>
		public bool IsAvailTestShotMovieMode() {
			bool fAvail = true;
			if (cameraController != null) {
				CameraModel model = cameraController.CameraModel;
				if (model.SaveTo == 1 && model.EvfOutputDevice != 0) {
					fAvail = false;
				}
				if (isMovieCropMode()) {
					fAvail = false;
				}
			}
			return fAvail;
		}

		/// <summary>
		/// Re-evaluates the palette after camera changes. When shooting is impossible, it closes
		/// the dialog and disables the shoot and WB buttons. Otherwise, the open dialog closes in
		/// image mode, after a pending shot whose quality check fails, or when the mirror is up;
		/// then the shoot and WB buttons follow the form's state.
		/// </summary>
		private void ChangeToolPalletFromCameraEvent() {
			CameraModel model = cameraController.CameraModel;
			if ((model.IsMirrorUp && model.EvfOutputDevice == 0 && model.TypeOfRelease == 0) || !IsAvailTestShotMovieMode() || !IsAvailTestShotDriveMode()) {
				if (FlagOpenClickWBDialog && tsClickWB != null) {
					tsClickWB.Close();
				}
				this.TakeTestPictureButton.Enabled = false;
				if (FlagOpenClickWBDialog) {
					tsClickWB.RegisterCameraButtonEnable = false;
				}
				if (!fDispImage) {
					return;
				}
				BitmapButton_OpenClickWBDialog.Enabled = false;
				return;
			}
			if (FlagOpenClickWBDialog) {
				if (model.ImageMode) {
					if (tsClickWB != null) {
						tsClickWB.Close();
					}
				} else if (fIsTakeTestShooting) {
					// Flips bit 0x00100000 and keeps the 0x00F00000 nibble, so the result is zero
					// only when that nibble equals 1. For example, 0x00100000 gives 0 and the
					// dialog closes, while 0x00200000 gives 0x00300000 and it stays open.
					uint quality = (TakeTestPictureCommand.ImageQualityTemp ^ 0x00100000u) & 0x00F00000u;
					if (quality == 0 && tsClickWB != null) {
						tsClickWB.Close();
					}
				} else if (model.IsMirrorUp && tsClickWB != null) {
					tsClickWB.Close();
				}
			}
			if (this.Enabled) {
				this.TakeTestPictureButton.Enabled = true;
			}
			if (tsClickWB != null) {
				tsClickWB.RegisterCameraButtonEnable = fRegisterCamera;
			}
			if (fDispImage && this.Enabled) {
				BitmapButton_OpenClickWBDialog.Enabled = !fOpenClickWBDialog;
			}
		}

		/// <summary>
		/// Raised by TakeTestPictureButton: the readouts are cleared and all palette groups are
		/// disabled.
		/// </summary>
		public void ChangeToolPalletFromTakeTestShooting(object sender, EventArgs e) {
			LabelRGB.Text = string.Empty;
			LabelXYPosition.Text = string.Empty;
			ChangeToolPalletFromTakeTestShooting(false);
		}

		/// <summary>
		/// Acts only when the camera cannot test-shoot; this check ignores TypeOfRelease. During
		/// this form's own shot it disables the palette; with no shot running it re-evaluates
		/// camera restrictions.
		/// </summary>
		private void ChangeToolPalletFromTakeTestShooting() {
			CameraModel model = cameraController.CameraModel;
			if ((model.IsMirrorUp && model.EvfOutputDevice == 0) || !IsAvailTestShotMovieMode() || !IsAvailTestShotDriveMode()) {
				if (TakeTestPictureCommand.IsTakeTestPicture) {
					if (fIsTakeTestShooting) {
						LabelRGB.Text = string.Empty;
						LabelXYPosition.Text = string.Empty;
						ChangeToolPalletFromTakeTestShooting(false);
					}
				} else {
					ChangeToolPalletFromCameraEvent();
				}
			}
		}

		/// <summary>
		/// The shoot button is changed only while the dialog is closed. Enabling always turns on
		/// Close, and turns on the view buttons, save and click WB (raw only) when an image is
		/// shown; disabling turns all four groups off.
		/// </summary>
		private void ChangeToolPalletFromTakeTestShooting(bool bval) {
			if (!fOpenClickWBDialog) {
				this.TakeTestPictureButton.Enabled = bval;
			}
			if (bval) {
				ChangeToolPalletAndButtonEnable(3, bval);
				if (viewController.FlagDisp) {
					ChangeToolPalletAndButtonEnable(1, bval);
					ChangeToolPalletAndButtonEnable(9, bval);
					BitmapButton_OpenClickWBDialog.Enabled = !fOpenClickWBDialog & viewController.IsRawOpen;
					BitmapButton_SaveRawFile.Enabled = true;
					ControlButtonEnabled(viewController.Magnification);
					// Tooltips are re-set from StringTable here, replacing the per-control texts
					// loaded from resources.
					toolTipJumpCPButton.SetToolTip(BmpJUMPCPButton, StringTable.STR_CAPTURE_VIEW);
					toolTipRotAntiClkButton.SetToolTip(BmpRotAntiClkButton, StringTable.STR_ROTATE_L);
					toolTipRotClkButton.SetToolTip(BmpRotClkButton, StringTable.STR_ROTATE_R);
					toolOrgDispButton.SetToolTip(BmpOrgDispButton, StringTable.STR_TS_WINDOWORG);
					toolFitDispButton.SetToolTip(BmpFitDispButton, StringTable.STR_TS_WINDOWFIT);
					toolShrinkButton.SetToolTip(BmpShrinkButton, StringTable.STR_TS_SHRINK);
					toolExpandButton.SetToolTip(BmpExpandButton, StringTable.STR_TS_EXPAND);
				}
			} else {
				ChangeToolPalletAndButtonEnable(1, bval);
				ChangeToolPalletAndButtonEnable(3, bval);
				ChangeToolPalletAndButtonEnable(9, bval);
				ChangeToolPalletAndButtonEnable(2, bval);
			}
		}

		/// <summary>
		/// Warnings are ignored while the form is hidden or when neither a shot nor a dialog open
		/// is pending. During an open attempt, the warning only flags it so OpenClickWBDialog
		/// aborts. Otherwise the code is mapped to errID: codes 0 and 36098–36106 add nothing, and
		/// unknown codes become release-failed.
		/// </summary>
		private void updateWarning(object sender, WarningEventArgs e) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new WarningEventHandler(updateWarning), new object[] { sender, e });
				return;
			}
			if (!this.Visible) {
				return;
			}
			if (!fIsTakeTestShooting && !fTryToOpenClickWBDialog) {
				return;
			}
			if (fIsTakeTestShooting) {
				fIsTakeTestShooting = false;
			} else if (fTryToOpenClickWBDialog) {
				fErrorInOpenClickWBDialog = true;
				return;
			}
			switch (e.WarningCode) {
			case 0:
				break;
			case 2:
				errID = UMessage.AppError.ERR_DIVIDE_FILE;
				if (viewController.FlagDisp) {
					fDispImage = true;
				}
				break;
			case 44:
				fIsShowMessage = true;
				errID = UMessage.AppError.ERR_ENCRYPTED_IMAGE;
				break;
			case 129:
				// This return comes after fIsTakeTestShooting was already cleared above.
				if (TakeTestPictureCommand.IsTakeTestPicture) {
					return;
				}
				errID = UMessage.AppError.ERR_BUSY;
				fIsShowMessage = true;
				if (viewController.FlagDisp) {
					fDispImage = true;
				}
				break;
			case 36097:
				errID = UMessage.AppError.ERR_UNFOCUS;
				if (viewController.FlagDisp) {
					fDispImage = true;
				}
				break;
			case 36098:
			case 36099:
			case 36100:
			case 36101:
			case 36102:
			case 36103:
			case 36104:
			case 36105:
			case 36106:
				break;
			default:
				errID = UMessage.AppError.ERR_RELEASE_FAILED;
				break;
			}
			// The mapped error is shown only when fIsShowMessage is set, either by
			// ShowErrorMessage after a successful shot or by codes 44 and 129; otherwise errID is
			// reset and the error is dropped.
			if (fIsShowMessage) {
				UMessage.ShowAppErrorMessageEx(this, errID);
				fIsShowMessage = false;
				MainPanel2.Enabled = true;
				fDispImage = viewController.FlagDisp;
				fIsTakeTestShooting = false;
				errID = UMessage.AppError.ERR_OK;
				ChangeToolPalletFromTakeTestShooting(true);
			} else {
				errID = UMessage.AppError.ERR_OK;
			}
			if (fOpenClickWBDialog) {
				tsClickWB.RegisterCameraButtonEnable = fRegisterCamera;
			}
		}

		/// <summary>
		/// A null controller is ignored. This method must run before any shooting or closing, since
		/// those paths read cameraController without a null check.
		/// </summary>
		public void setCameraController(CameraController controller) {
			if (controller == null) {
				return;
			}
			cameraController = controller;
			this.TakeTestPictureButton.setCameraController(controller);
			cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(cameraPropertyChangedEventHandler);
			cameraController.CameraModel.SpecialPropertyChanged += new SpecialPropertyChangedEventHandler(cameraSpecialPropertyChangedEventHandler);
			cameraController.CameraModel.DownloadTestPictureComplete += new DownloadEventHandler(cameraDownloadTestPictureCompleteEventHanlder);
			cameraController.CameraModel.Warning += new WarningEventHandler(updateWarning);
			cameraController.CameraModel.ProgressTS += new ProgressEventHandler(updateProgress);
			cameraController.CameraModel.AfOnResult += new VirtualCameraEventHandler(afOnResult);
			viewController.Warning += new WarningEventHandler(updateWarning);
			antiAliasLabel1.Text = string.Empty;
		}

		/// <summary>
		/// A hidden form is shown again before the file is processed, and any error state left from
		/// the shot is cleared.
		/// </summary>
		private void cameraDownloadTestPictureCompleteEventHanlder(object sender, DownloadEventArgs e) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new DownloadEventHandler(cameraDownloadTestPictureCompleteEventHanlder), new object[] { sender, e });
				return;
			}
			if (!this.Visible) {
				base.Show();
			}
			fIsShowMessage = false;
			errID = UMessage.AppError.ERR_OK;
			NewImage(e.FileName);
		}

		/// <summary>
		/// Dispatches on the property ID. Several IDs are skipped while a test picture is being
		/// taken. 0x00000502 is ignored while fLVWhiteBalance is set, and 0x00000502 and 0x00000106
		/// push the sending model into the dialog and refresh it.
		/// </summary>
		private void cameraPropertyChangedEventHandler(object sender, PropertyChangedEventArgs e) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new PropertyChangedEventHandler(cameraPropertyChangedEventHandler), new object[] { sender, e });
				return;
			}
			if (e.PropertyID == 0x00000400) {
				if (TakeTestPictureCommand.IsTakeTestPicture) {
					return;
				}
				ChangeToolPalletFromCameraEvent();
				fIsTakeTestShooting = false;
			}
			if (e.PropertyID == 0x00000500) {
				ChangeToolPalletFromCameraEvent();
			}
			if (e.PropertyID == 0x0000040A) {
				ChangeToolPalletFromTakeTestShooting();
			}
			if (e.PropertyID == 0x00000401) {
				if (TakeTestPictureCommand.IsTakeTestPicture) {
					return;
				}
				ChangeToolPalletFromCameraEvent();
			}
			if (e.PropertyID == 0x00000502) {
				if (fLVWhiteBalance) {
					return;
				}
				if (tsClickWB != null) {
					// The controller's model is replaced with the sender before the dialog reads
					// it.
					cameraController.CameraModel = (CameraModel)sender;
					tsClickWB.CameraModel = (CameraModel)sender;
					tsClickWB.updateProperty();
				}
			}
			if (e.PropertyID == 0x00000106 && tsClickWB != null) {
				tsClickWB.CameraModel = (CameraModel)sender;
				tsClickWB.updateProperty();
			}
			if (e.PropertyID == 0x0000000B) {
				ChangeToolPalletFromCameraEvent();
			}
			if (e.PropertyID == 0x01000510) {
				// Data 4 disables the form. Any other value re-enables it only if autofocus is not
				// running, mirroring afOnResult.
				if ((uint)e.Data == 4) {
					recording = true;
					this.Enabled = false;
					ChangeToolPalletFromTakeTestShooting(false);
					ChangeToolPalletFromCameraEvent();
				} else {
					recording = false;
					if (!auto_focusing) {
						this.Enabled = true;
						ChangeToolPalletFromTakeTestShooting(true);
						ChangeToolPalletFromCameraEvent();
					}
				}
			}
			if (e.PropertyID == 0x01000423) {
				ChangeToolPalletFromCameraEvent();
			}
		}

		/// <summary>
		/// Param 0 ends autofocus and re-enables the form unless recording; any other value
		/// disables it.
		/// </summary>
		private void afOnResult(object sender, VirtualCameraEventArgs e) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new VirtualCameraEventHandler(afOnResult), new object[] { sender, e });
				return;
			}
			if (e.Param == 0) {
				auto_focusing = false;
				if (!recording) {
					this.Enabled = true;
					ChangeToolPalletFromTakeTestShooting(true);
					ChangeToolPalletFromCameraEvent();
				}
			} else {
				auto_focusing = true;
				this.Enabled = false;
				ChangeToolPalletFromTakeTestShooting(false);
				ChangeToolPalletFromCameraEvent();
			}
		}

		/// <summary>
		/// Ignored during a test picture or in image mode; otherwise the camera restrictions are
		/// re-evaluated.
		/// </summary>
		private void cameraSpecialPropertyChangedEventHandler(object sender, SpecialPropertyChangedEventArgs e) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new SpecialPropertyChangedEventHandler(cameraSpecialPropertyChangedEventHandler), new object[] { sender, e });
				return;
			}
			if (TakeTestPictureCommand.IsTakeTestPicture) {
				return;
			}
			if (cameraController.CameraModel.ImageMode) {
				return;
			}
			ChangeToolPalletFromCameraEvent();
		}

		/// <summary>
		/// Always returns true. The EVF white balance is read before any write so it can be written
		/// back afterwards. Models with manual white balance receive the userset and the value 6;
		/// other models receive it under the index, where 1, 2, 3, 4 and 5 map to 10, 11, 12, 20
		/// and 21, and any other index maps to 0.
		/// </summary>
		private bool SetUserWhiteBalance(int index, EDSDKLib.EDSDK.EdsUsersetData userset) {
			if (cameraController != null) {
				fLVWhiteBalance = true;
				int evfWhiteBalance = cameraController.CameraModel.EvfWhiteBalance;
				if (cameraController.CameraModel.IsSupportManualWhiteBalance) {
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x01000104, 1, Marshal.SizeOf(userset), userset));
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x00000106, 0, 4, 6));
				} else {
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x01000101, index, Marshal.SizeOf(userset), userset));
					int whiteBalance = 0;
					switch (index) {
					case 1:
						whiteBalance = 10;
						break;
					case 2:
						whiteBalance = 11;
						break;
					case 3:
						whiteBalance = 12;
						break;
					case 4:
						whiteBalance = 20;
						break;
					case 5:
						whiteBalance = 21;
						break;
					}
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x00000106, 0, 4, whiteBalance));
				}
				// When LvWbPanel.LinkCheck is set, the EVF white balance is not restored.
				if (LvWbPanel.LinkCheck) {
					fLVWhiteBalance = false;
					return true;
				}
				if (cameraController.CameraModel.EvfOutputDevice != 0) {
					cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x00000502, 0, 4, evfWhiteBalance));
				}
				cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x00000502, 0, 4, evfWhiteBalance));
				fLVWhiteBalance = false;
			}
			return true;
		}

		private void BmpJumpCPButton_Click(object sender, EventArgs e) {
			if (ShowOwnerWindow != null) {
				ShowOwnerWindow(this, EventArgs.Empty);
			}
			// Toggling Active off and on hides a tooltip that is showing and keeps the tooltip
			// working for later hovers.
			toolTipJumpCPButton.Active = false;
			toolTipJumpCPButton.Active = true;
		}

		private void updateProgress(object sender, ProgressEventArgs e) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new ProgressEventHandler(updateProgress), new object[] { sender, e });
				return;
			}
			// A value of 100 or more resets progress to 0, so the bar empties once the transfer
			// completes.
			progress = e.PercentDone;
			if (e.PercentDone >= 100) {
				progress = 0;
			}
			PictureBox_Progress.Refresh();
		}

		private void PictureBox_Progress_Paint(object sender, PaintEventArgs e) {
			// Integer maths: the width is ClientSize.Width * progress / 100, so a width of 200 at
			// 37 percent gives 74 pixels. The same rectangle is used as source and destination, so
			// the bar image is clipped, not scaled.
			Rectangle rect = new Rectangle(0, 0, PictureBox_Progress.ClientSize.Width * progress / 100, PictureBox_Progress.ClientSize.Height);
			e.Graphics.DrawImage(progressImage, rect, rect, GraphicsUnit.Pixel);
		}
	}
}
