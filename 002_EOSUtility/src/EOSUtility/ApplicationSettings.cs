/*
 * Settings dialog that copies the application settings into six tabs of controls, lets the user
 * edit them, and writes them back when OK is clicked. The constructor first normalizes the stored
 * save folder and linked-app choice and saves them. Load then creates the three customizing
 * dialogs, load() fills the controls from AppSettings.Default, and update() works out which
 * controls are enabled and redraws the folder and file name previews. Most change handlers end in
 * update(). Rule strings edited in the folder and file name dialogs stay in private fields until
 * save() copies them back. An optional camera controller adds AutoPlay control and a title change
 * on disconnect.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EDSDKLib;

#endregion

namespace EOSUtility
{
	public class ApplicationSettings : Form
	{
		#region EventHandler

		private void shutDownEventHandler(Object sender, EventArgs e)
		{
			// Camera events may arrive off the UI thread, so the handler re-posts itself before
			// touching the form; a form closed again has no window to post to (Mono), as before it
			// was first shown.
			if (this.InvokeRequired && this.IsHandleCreated)
			{
				this.BeginInvoke(new EventHandler(shutDownEventHandler), sender, e);
			}
			else
			{
				this.Text = StringTable.STR_DEVICE_DISCONNECTED;
			}
		}

		/// <summary>
		/// Uses the same re-post pattern as shutDownEventHandler. Error code 0xC1 is treated as a
		/// disconnect and changes the title. Every other code is ignored here.
		/// </summary>
		private void errorEventHandler(object sender, ErrorEventArgs e)
		{
			if (this.InvokeRequired && this.IsHandleCreated)
			{
				this.BeginInvoke(new ErrorEventHandler(errorEventHandler), sender, e);
			}
			else
			{
				if (e.ErrorCode == 0xC1)
				{
					shutDownEventHandler(sender, e);
				}
			}
		}

		#endregion

		#region styles

		/// <summary>
		/// Return values of the Win32 GetDriveType call. checkSavePath rejects the unknown,
		/// no-root-dir and CD-ROM cases.
		/// </summary>
		private const int DRIVE_UNKNOWN = 0x0;
		private const int DRIVE_NO_ROOT_DIR = 0x1;
		private const int DRIVE_REMOVABLE = 0x2;
		private const int DRIVE_FIXED = 0x3;
		private const int DRIVE_REMOTE = 0x4;
		private const int DRIVE_CDROM = 0x5;
		private const int DRIVE_RAMDISK = 0x6;

		#endregion

		#region DllImport

		/// <summary>
		/// With a null root path, GetDriveType reports the drive of the process's current
		/// directory. checkSavePath depends on this.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		private static extern int GetDriveType([MarshalAs(UnmanagedType.LPTStr)]string drive);

		#endregion

		/// <summary>
		/// Values are cast straight to tab indexes by the TabPage setter, so their order must match
		/// the order of the pages in tabControl1.
		/// </summary>
		public enum Page
		{
			Base,
			SaveFolder,
			FileName,
			Download,
			Remote,
			LinkedApp,
		}

		/// <summary>
		/// Set this before the form is shown. When it is true, Load skips the no-camera warning.
		/// </summary>
		public bool IsFolderWatcher
		{
			set
			{
				this.isFolderWatcher = value;
			}
		}

		private string SaveFolder
		{
			get
			{
				return this.textSaveFolder.Text;
			}
			set
			{
				this.textSaveFolder.Text = value;
			}
		}

		/// <summary>
		/// Both the folder next to the executing assembly and the program/shortcut base name.
		/// getWFTAppPath builds "&lt;assembly dir&gt;\WFTPairing\WFTPairing.exe" from them.
		/// </summary>
		private const string WFT_PAIRING_FOLDER = "WFTPairing";
		private const string WFT_PAIRING_APP_NAME = "WFTPairing";

		private CameraController cameraController;
		private FolderNameCustomizeDlg folderNameDlg;
		private FileNameCustomizeDlg fileNameDlg;
		private LinkedAppSelectDlg linkedAppDlg;
		/// <summary>
		/// Working copies of the three folder and three file naming rules. The customize dialogs
		/// edit these, and save() writes them back to AppSettings only on OK.
		/// </summary>
		private string folderCustomize1;
		private string folderCustomize2;
		private string folderCustomize3;
		private string fileCustomize1;
		private string fileCustomize2;
		private string fileCustomize3;
		private bool isFolderWatcher;

		/// <summary>
		/// Positions of the fixed entries in comboLinkedApplication. The 0/1/2 defaults match the
		/// three designer items, which stay when no linked app path is stored and load() skips the
		/// rebuild. -1 means there is no "other application" entry.
		/// </summary>
		private int indexDPP;
		private int indexZB = 1;
		private int indexNA = 2;
		private int indexOther = -1;

		/// <summary>
		/// Map a combo position to the rule's slot in the dialog's getText() list, skipping empty
		/// rules. Example: texts ["A", "", "C"] give combo items A, C and map [0]=0, [1]=2.
		/// </summary>
		private int[] indexFileCustomize = new int[10];
		private int[] indexFolderCustomize = new int[10];

		/// <summary>
		/// Settings are normalized and persisted here, before Load, so an invalid save folder or
		/// missing linked app is corrected even if the dialog is never confirmed.
		/// </summary>
		public ApplicationSettings()
			: base()
		{
			InitializeComponent();

			checkSaveFolderSetting();
			checkSelectLinkedApp();
			AppSettings.Default.Save();
		}

		/// <summary>
		/// Call before showing the form: Load, load() and update() read cameraController to decide
		/// on the warning, AutoPlay and the WFT shortcut. Null is accepted and subscribes nothing.
		/// </summary>
		public void SetCameraController( CameraController cameraController )
		{
			this.cameraController = cameraController;
			if (cameraController != null)
			{
				this.cameraController.CameraModel.ShutDown += shutDownEventHandler;
				this.cameraController.CameraModel.Error += errorEventHandler;
			}
		}

		private void ApplicationSettings_Load(object sender, EventArgs e)
		{
			// Held true while the dialog is open and cleared in FormClosed.
			App.Instance.ShutDownDelay = true;
			if( cameraController == null && !isFolderWatcher )
			{
				MessageBox.Show(this, StringTable.MSG_SETUPWARNING.Replace("\\n", "\n"), "EOS Utility");
			}
			// The dialogs must exist before load(), which pushes the stored rules and linked-app
			// options into them.
			folderNameDlg = new FolderNameCustomizeDlg();
			fileNameDlg = new FileNameCustomizeDlg();
			linkedAppDlg = new LinkedAppSelectDlg();

			this.load();
			this.update();
		}

		private void ApplicationSettings_FormClosed(object sender, FormClosedEventArgs e)
		{
			App.Instance.ShutDownDelay = false;
		}

		/// <summary>
		/// Picks the save folder by falling back in order: the stored setting, My Pictures, then
		/// Personal. Example: a stored path on an unplugged drive fails Directory.Exists, so My
		/// Pictures is used. Whenever a fallback replaces the stored value, BackupSaveFolder is
		/// updated too. The result is written to the setting and returned.
		/// </summary>
		private String checkSaveFolderSetting()
		{
			string folder = "";

			if (AppSettings.Default.SaveFolder == String.Empty)
			{
				folder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
				NotifyDigitalPhotoProfessional.BackupSaveFolder = folder;
			}
			else
			{
				folder = AppSettings.Default.SaveFolder;
			}

			if (Directory.Exists(folder) == false)
			{
				folder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
				if (Directory.Exists(folder) == false)
				{
					folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				}
				NotifyDigitalPhotoProfessional.BackupSaveFolder = folder;
			}
			AppSettings.Default.SaveFolder = folder;
			return folder;
		}

		/// <summary>
		/// If "other application" is selected but its stored executable no longer exists, the
		/// choice is switched to "no linked application". An empty LinkedApp path is left alone.
		/// </summary>
		private void checkSelectLinkedApp()
		{
			if (AppSettings.Default.LinkedApp != String.Empty)
			{
				if (!File.Exists(AppSettings.Default.LinkedApp) && AppSettings.Default.IsLinkedAppOther == true)
				{
					AppSettings.Default.IsLinkedAppOther = false;
					AppSettings.Default.IsLinkedAppNA = true;
				}
			}
		}

		private void load()
		{
			// Modified is reset so btnOK_Click updates BackupSaveFolder only if
			// btnSaveFolder_Click picks a new folder later.
			textSaveFolder.Text				= checkSaveFolderSetting();
			textSaveFolder.Modified			= false;
			radioLaunchActionMain.Checked	= AppSettings.Default.LaunchActionMainMenu;
			radioLaunchActionSelectDownload.Checked = AppSettings.Default.LaunchActionSelectDownload;
			radioLaunchActionCapture.Checked = AppSettings.Default.LaunchActionCapture;
			radioLaunchActionDownload.Checked = AppSettings.Default.LaunchActionDownload;
			checkAutoPowerOff.Checked		= AppSettings.Default.AutoPowerOFF;
			checkAutoLaunchQuickPreview.Checked = AppSettings.Default.AutoLaunchQuickPreview;
			checkSubFolderDownload.Checked	= AppSettings.Default.SubFolderDownload;
			checkSubFolderCapture.Checked	= AppSettings.Default.SubFolderCapture;
			checkSubFolderFolderWatcher.Checked = AppSettings.Default.SubFolderFolderWatcher;

			folderNameDlg.setRule(1, AppSettings.Default.FolderCustomize1);
			folderNameDlg.setRule(2, AppSettings.Default.FolderCustomize2);
			folderNameDlg.setRule(3, AppSettings.Default.FolderCustomize3);
			folderCustomize1 = AppSettings.Default.FolderCustomize1;
			folderCustomize2 = AppSettings.Default.FolderCustomize2;
			folderCustomize3 = AppSettings.Default.FolderCustomize3;

			int no = 0;
			this.comboFolderCustomize.Items.Clear();
			// Rebuilds the combo from the dialog's rule texts. Empty rules get no entry, and
			// indexFolderCustomize records which rule slot each entry came from.
			foreach (String folderNameFormat in folderNameDlg.getText())
			{
				if (!String.IsNullOrEmpty(folderNameFormat))
				{
					indexFolderCustomize[this.comboFolderCustomize.Items.Add(folderNameFormat)] = no;
				}
				no++;
			}
			// Setting SelectedIndex raises SelectedIndexChanged, which runs update() before the
			// rest of the controls are filled.
			comboFolderCustomize.SelectedIndex = AppSettings.Default.FolderCustomizeSelectedIndex;

			fileNameDlg.setRule(1, AppSettings.Default.FileCustomize1);
			fileNameDlg.setRule(2, AppSettings.Default.FileCustomize2);
			fileNameDlg.setRule(3, AppSettings.Default.FileCustomize3);
			fileCustomize1 = AppSettings.Default.FileCustomize1;
			fileCustomize2 = AppSettings.Default.FileCustomize2;
			fileCustomize3 = AppSettings.Default.FileCustomize3;

			no = 0;
			this.comboFileCustomize.Items.Clear();
			foreach( String fileNameFormat in fileNameDlg.getText() )
			{
				if (!String.IsNullOrEmpty(fileNameFormat))
				{
					indexFileCustomize[this.comboFileCustomize.Items.Add(fileNameFormat)] = no;
				}
				no++;
			}

			comboFileCustomize.SelectedIndex = AppSettings.Default.FileCustomizeSelectedIndex;

			textFileNamePrefix.Text = AppSettings.Default.FileNamePrefix;
			textFileNameFigure.Text = AppSettings.Default.FileNameFigure.ToString();
			textFileNameNumber.Text = AppSettings.Default.FileNameNumber.ToString();

			comboDownloadTarget.SelectedIndex = AppSettings.Default.DownloadSource;

			checkBoxSaveCF.Checked		= AppSettings.Default.SaveCF;
			checkBoxOnlyTransferJpeg.Checked = AppSettings.Default.OnlyTransferJpeg;
			// The JPEG-only option is enabled only while the CF option is checked.
			// checkBoxSaveCF_CheckedChanged keeps this in step afterwards.
			checkBoxOnlyTransferJpeg.Enabled = checkBoxSaveCF.Checked;
			checkBoxRotate.Checked 		= AppSettings.Default.Rotate;
			checkSyncLVStart.Checked	= AppSettings.Default.IsSyncWithStartOfCameraLV;
			checkSyncLVEnd.Checked		= AppSettings.Default.IsSyncWithEndOfCameraLV;

			// The list is rebuilt only when a linked app path is stored. The custom entry is added
			// only if that file still exists, so indexNA shifts from 2 to 3 when it is present.
			if (AppSettings.Default.LinkedApp != String.Empty)
			{
				comboLinkedApplication.Items.Clear();
				indexDPP = this.comboLinkedApplication.Items.Add("Digital Photo Professional");
				indexZB  = this.comboLinkedApplication.Items.Add("ZoomBrowser EX");
				if (File.Exists(AppSettings.Default.LinkedApp))
					indexOther = this.comboLinkedApplication.Items.Add(Path.GetFileName(AppSettings.Default.LinkedApp));
				indexNA = this.comboLinkedApplication.Items.Add(StringTable.STR_NO_LINKEDAPP);
			}

			checkSelectLinkedApp();
			// The flags are tested in this order and each one overwrites SelectedIndex, so if
			// several are set the last true one wins. "Other" applies only when its entry was
			// actually added.
			if (AppSettings.Default.IsLinkedAppZB)
				comboLinkedApplication.SelectedIndex = indexZB;
			if (AppSettings.Default.IsLinkedAppDPP)
				comboLinkedApplication.SelectedIndex = indexDPP;
			if (AppSettings.Default.IsLinkedAppNA)
				comboLinkedApplication.SelectedIndex = indexNA;
			if (AppSettings.Default.IsLinkedAppOther && indexOther != -1)
				comboLinkedApplication.SelectedIndex = indexOther;

			radioZbDispFolder.Checked = AppSettings.Default.IsZbDispFolder;
			radioZbSelectAction.Checked = AppSettings.Default.IsZbSelectAction;

			linkedAppDlg.LinkedApplicationName		= AppSettings.Default.LinkedApp;
			linkedAppDlg.CheckJPEG					= AppSettings.Default.NotifyJPG;
			linkedAppDlg.CheckCRW					= AppSettings.Default.NotifyCRW;
			linkedAppDlg.CheckCR2					= AppSettings.Default.NotifyCR2;
			linkedAppDlg.CheckTIF					= AppSettings.Default.NotifyTIF;
			AppSettings.Default.Save();

			// The box is checked when any file named WFTPairing exists in the Startup folder,
			// whatever its extension.
			checkRegisterShortcut.Checked = getWFTShortcutPath() != string.Empty;
			if (cameraController != null)
			{
				// A camera reporting TypeOfWFT 0 disables the shortcut option.
				if (cameraController.CameraModel.TypeOfWFT == 0)
				{
					checkRegisterShortcut.Enabled = false;
				}
			}
			if (cameraController != null)
			{
				checkAutoLaunch.Checked = DeviceHelper.IsAutoPlay(cameraController.CameraModel.DeviceInfo);
			}
		}

		/// <summary>
		/// Writes every control back to AppSettings and saves. The combo selections are saved
		/// twice: once as the combo position and once, through the index maps, as the rule slot.
		/// Int32.Parse throws if either number box is empty.
		/// </summary>
		private void save()
		{
			AppSettings.Default.LaunchActionMainMenu		= radioLaunchActionMain.Checked;
			AppSettings.Default.LaunchActionSelectDownload	= radioLaunchActionSelectDownload.Checked;
			AppSettings.Default.LaunchActionCapture			= radioLaunchActionCapture.Checked;
			AppSettings.Default.LaunchActionDownload		= radioLaunchActionDownload.Checked;
			AppSettings.Default.AutoLaunch					= this.checkAutoLaunch.Checked;
			AppSettings.Default.AutoPowerOFF				= this.checkAutoPowerOff.Checked;
			AppSettings.Default.AutoLaunchQuickPreview		= this.checkAutoLaunchQuickPreview.Checked;
			AppSettings.Default.SaveFolder					= textSaveFolder.Text;
			AppSettings.Default.SubFolderDownload			= checkSubFolderDownload.Checked;
			AppSettings.Default.SubFolderCapture			= checkSubFolderCapture.Checked;
			AppSettings.Default.SubFolderFolderWatcher		= checkSubFolderFolderWatcher.Checked;

			AppSettings.Default.FolderCustomize1			= folderCustomize1;
			AppSettings.Default.FolderCustomize2			= folderCustomize2;
			AppSettings.Default.FolderCustomize3			= folderCustomize3;
			AppSettings.Default.FolderCustomizeSelectedIndex = comboFolderCustomize.SelectedIndex;
			AppSettings.Default.FolderCustomizeIndex		= indexFolderCustomize[comboFolderCustomize.SelectedIndex];

			AppSettings.Default.FileCustomize1				= fileCustomize1;
			AppSettings.Default.FileCustomize2				= fileCustomize2;
			AppSettings.Default.FileCustomize3				= fileCustomize3;
			AppSettings.Default.FileCustomizeSelectedIndex	= comboFileCustomize.SelectedIndex;
			AppSettings.Default.FileCustomizeIndex			= indexFileCustomize[comboFileCustomize.SelectedIndex];

			AppSettings.Default.FileNamePrefix				= textFileNamePrefix.Text;
			AppSettings.Default.FileNameFigure				= Int32.Parse(textFileNameFigure.Text);
			AppSettings.Default.FileNameNumber				= Int32.Parse(textFileNameNumber.Text);

			AppSettings.Default.DownloadSource				= comboDownloadTarget.SelectedIndex;

			AppSettings.Default.SaveCF						= checkBoxSaveCF.Checked;
			AppSettings.Default.OnlyTransferJpeg			= checkBoxOnlyTransferJpeg.Checked;
			AppSettings.Default.Rotate						= checkBoxRotate.Checked;
			AppSettings.Default.IsSyncWithStartOfCameraLV	= checkSyncLVStart.Checked;
			AppSettings.Default.IsSyncWithEndOfCameraLV		= checkSyncLVEnd.Checked;
			// The linked-app choice is written only when neither linked app reports a connection
			// and the combo is enabled. Otherwise the stored flags are kept.
			if (!NotifyDigitalPhotoProfessional.ConnectFlag && !NotifyZoomBrowserEX.ConnectFlag && this.comboLinkedApplication.Enabled)
			{
				AppSettings.Default.IsLinkedAppZB  = comboLinkedApplication.SelectedIndex == indexZB;
				AppSettings.Default.IsLinkedAppDPP = comboLinkedApplication.SelectedIndex == indexDPP;
				AppSettings.Default.IsLinkedAppNA  = comboLinkedApplication.SelectedIndex == indexNA;
				AppSettings.Default.IsLinkedAppOther = comboLinkedApplication.SelectedIndex == indexOther;
			}
			AppSettings.Default.LinkedApp					= linkedAppDlg.LinkedApplicationName;
			AppSettings.Default.NotifyJPG					= linkedAppDlg.CheckJPEG;
			AppSettings.Default.NotifyCRW					= linkedAppDlg.CheckCRW;
			AppSettings.Default.NotifyCR2					= linkedAppDlg.CheckCR2;
			AppSettings.Default.NotifyTIF					= linkedAppDlg.CheckTIF;
			AppSettings.Default.IsZbDispFolder				= radioZbDispFolder.Checked;
			AppSettings.Default.IsZbSelectAction			= radioZbSelectAction.Checked;
			AppSettings.Default.Save();
		}

		/// <summary>
		/// Recomputes enabled and visible states and previews from the current control values. It
		/// is called from many change handlers, so it must keep working with partly filled
		/// controls.
		/// </summary>
		private void update()
		{
			if (cameraController != null)
			{
				this.checkAutoLaunch.Enabled = true;
			}
			else
			{
				this.checkAutoLaunch.Enabled = false;
				this.checkAutoLaunch.Checked = false;
			}
			if (cameraController != null)
            {
				// DeviceSubType 0x2 disables the AutoPlay option even with a camera present.
				if (cameraController.CameraModel.DeviceInfo.DeviceSubType == 0x2)
				{
					this.checkAutoLaunch.Enabled = false;
				}
			}

			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				// The shortcut option is disabled on Windows NT version 5.0.
				if ((Environment.OSVersion.Version.Major == 5) && (Environment.OSVersion.Version.Minor == 0))
				{
					checkRegisterShortcut.Enabled = false;
				}
				
			}

			// While the DPP link reports a connection, the subfolder options are locked.
			Boolean ok = (!NotifyDigitalPhotoProfessional.ConnectFlag);

			checkSubFolderCapture.Enabled  = ok;
			checkSubFolderDownload.Enabled = ok;
			checkSubFolderFolderWatcher.Enabled = ok;
			// The folder naming combo is usable only when at least one subfolder option is
			// checked.
			comboFolderCustomize.Enabled = ok && (checkSubFolderDownload.Checked || checkSubFolderCapture.Checked || checkSubFolderFolderWatcher.Checked);
			this.folderDisplayPanel.Clear();
			String template = String.Empty;
			if (this.comboFolderCustomize.Enabled)
			{
				// The '|' separators are stripped from the combo text before the rule is
				// converted. With no active rule, the preview is built from an empty template.
				template = RenamingService.ConvertRule(this.comboFolderCustomize.Text.Replace("|", ""));
			}
			this.folderDisplayPanel.AddRange(RenameCountroller.GetFolderSample(this.textSaveFolder.Text, template));
			this.folderDisplayPanel.Invalidate();

			// Index 0 of the file naming combo hides the three sample labels.
			this.label8.Visible = this.comboFileCustomize.SelectedIndex != 0;
			this.label9.Visible = this.comboFileCustomize.SelectedIndex != 0;
			this.label10.Visible = this.comboFileCustomize.SelectedIndex != 0;

			this.textFileNamePrefix.Enabled = RenamingService.HasPrefix(this.comboFileCustomize.Text);
			this.textFileNameFigure.Enabled = RenamingService.HasSequentialNumber(this.comboFileCustomize.Text);
			this.textFileNameNumber.Enabled = RenamingService.HasSequentialNumber(this.comboFileCustomize.Text);

			// A connected linked app forces its own entry and locks the combo and browse button.
			// If both are connected, the ZB block runs second and wins.
			if (NotifyDigitalPhotoProfessional.ConnectFlag)
			{
				this.comboLinkedApplication.SelectedIndex = indexDPP;
				this.comboLinkedApplication.Enabled = false;
				this.btnOpenLinkedApp.Enabled = false;
			}
			if (NotifyZoomBrowserEX.ConnectFlag)
			{
				this.comboLinkedApplication.SelectedIndex = indexZB;
				this.comboLinkedApplication.Enabled = false;
				this.btnOpenLinkedApp.Enabled = false;
			}
			if (!NotifyZoomBrowserEX.ConnectFlag && !NotifyDigitalPhotoProfessional.ConnectFlag)
			{
				this.comboLinkedApplication.Enabled = true;
				this.btnOpenLinkedApp.Enabled = true;
			}

			// The panel with the ZB-specific options shows only while ZB is the selected linked
			// app.
			panel1.Visible = comboLinkedApplication.SelectedIndex == indexZB;
			btnZbSelectAction.Enabled = radioZbSelectAction.Checked;
		}

		public Page TabPage
		{
			set
			{
				this.tabControl1.SelectedIndex = (int)value;
			}
		}

		/// <summary>
		/// Creates WFTPairing.lnk in the user's Startup folder through Windows Script Host and
		/// starts the program at once. Nothing is created or launched if the program is missing
		/// next to the assembly.
		/// </summary>
		private void registerShortcut()
		{
			string startup = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
			string shortcut = Path.Combine(startup, WFT_PAIRING_APP_NAME + ".lnk");

			IWshRuntimeLibrary.WshShellClass shell = new IWshRuntimeLibrary.WshShellClass();
			IWshRuntimeLibrary.WshShortcut sc = (IWshRuntimeLibrary.WshShortcut)shell.CreateShortcut(shortcut);
			string dest = getWFTAppPath();
			if (File.Exists(dest))
			{
				sc.TargetPath = dest;
				sc.Description = StringTable.STR_WFT_DESCRIPTION;
				sc.Save();
				Process.Start(dest);
			}
		}

		/// <summary>
		/// Deletes the Startup shortcut, ignoring any failure. It then asks running WFTPairing
		/// processes to close their main window, but only those whose executable path matches
		/// getWFTAppPath case-insensitively.
		/// </summary>
		private void removeShortcut()
		{
			string shortcut = getWFTShortcutPath();
			if (shortcut != string.Empty)
			{
				try
				{
					File.Delete(shortcut);
				}
				catch
				{
				}

				Process[] ps = Process.GetProcessesByName(WFT_PAIRING_APP_NAME);
				foreach (Process p in ps)
				{
					if (String.Compare(p.MainModule.FileName, getWFTAppPath(), true) == 0)
					{
						p.CloseMainWindow();
					}
				}
			}
		}

		/// <summary>
		/// Scans the Startup folder for a file whose name without extension equals WFTPairing,
		/// compared case-insensitively. If several match, the last one listed is returned. Returns
		/// an empty string when none is found.
		/// </summary>
		private string getWFTShortcutPath()
		{
			string ret = String.Empty;

			string startup = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
			// A system without a Startup folder (Mono on Linux gives an empty path) has none.
			if (!Directory.Exists(startup))
			{
				return ret;
			}
			string[] files = Directory.GetFiles(startup);
			foreach(string shortcut in files)
			{
				string name = Path.GetFileNameWithoutExtension(shortcut);
				if (String.Compare(name, WFT_PAIRING_APP_NAME, true) == 0)
				{
					ret = shortcut;
				}
			}
			return ret;
		}

		private string getWFTAppPath()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			string folder = Path.Combine(Path.GetDirectoryName(assembly.Location), WFT_PAIRING_FOLDER);
			string dest = Path.Combine(folder, WFT_PAIRING_APP_NAME + ".exe");
			return dest;
		}

		/// <summary>
		/// Keeps reopening the folder browser until the user cancels or picks a folder that passes
		/// all checks.
		/// </summary>
		private void btnSaveFolder_Click(object sender, EventArgs e)
		{
			CustomControl.FolderBrowser dlg = new CustomControl.FolderBrowser();
			dlg.SelectedPath = this.textSaveFolder.Text;

			var isValid = true;

			do
			{
				System.Windows.Forms.DialogResult result = dlg.ShowDialog();
				if (result != System.Windows.Forms.DialogResult.OK)
				{
					break;
				}

				isValid = true;
				if (isValid)
				{
					// checkSavePath also changes the process's current directory to the chosen
					// folder as a side effect.
					isValid = checkSavePath(dlg.SelectedPath);
					if (!isValid)
					{
						MessageBox.Show(this, StringTable.MSG_INVALID_SAVE_PATH.Replace("\\n", "\n"), "EOS Utility");
					}
				}

				// When ZB is the linked app and the path looks like a camera DCIM folder, the user
				// must confirm with OK. Cancel reopens the browser.
				if (isValid && this.comboLinkedApplication.SelectedIndex == indexZB && !isBrowsableZB(dlg.SelectedPath))
				{
					DialogResult yesorno = MessageBox.Show(this, StringTable.MSG_ZB_NOT_BROWSABLE, "EOS Utility", MessageBoxButtons.OKCancel);
					if (yesorno != DialogResult.OK)
					{
						isValid = false;
					}
				}

				if( isValid )
				{
					this.textSaveFolder.Text = dlg.SelectedPath;
					this.textSaveFolder.Modified = true;
					// Refreshes the folder preview for the new path through update().
					comboFolderCustomize_SelectedIndexChanged(this, EventArgs.Empty);
				}

			} while (isValid == false);
		}

		/// <summary>
		/// Removes trailing ASCII spaces and ideographic spaces U+3000 from a rule while keeping
		/// its '|' separators. It acts only if the text without separators ends in a space.
		/// Example: "AB| |" becomes "AB||". Index 0 is never examined by the loop.
		/// </summary>
		private string lastSpaceCut(string rule)
		{
			var tmpRule = rule.Replace("|", "");

			if (tmpRule.Length > 0)
			{
				char tail = tmpRule[tmpRule.Length - 1];
				if (tail == ' ' || tail == '　')
				{
					for (int i = rule.Length - 1; i > 0; i--)
					{
						tail = rule[i];
						if (tail != '|' && tail != ' ' && tail != '　')
						{
							break;
						}
						if (tail != '|')
						{
							rule = rule.Remove(i, 1);
						}
					}
				}
			}
			return rule;
		}

		/// <summary>
		/// The rule slot behind the current combo item is remembered so the same slot can be
		/// reselected after the combo is rebuilt. Edits are applied only on OK, with trailing
		/// spaces cut.
		/// </summary>
		private void btnFolderCustomize_Click(object sender, EventArgs e)
		{
			int selectIdx = indexFolderCustomize[comboFolderCustomize.SelectedIndex];
			folderNameDlg.setRule(1, folderCustomize1);
			folderNameDlg.setRule(2, folderCustomize2);
			folderNameDlg.setRule(3, folderCustomize3);

			folderNameDlg.TabPageIndex = selectIdx;
			DialogResult dr = folderNameDlg.ShowDialog();
			if (DialogResult.OK == dr)
			{
				this.folderCustomize1 = lastSpaceCut(folderNameDlg.getRule(1));
				this.folderCustomize2 = lastSpaceCut(folderNameDlg.getRule(2));
				this.folderCustomize3 = lastSpaceCut(folderNameDlg.getRule(3));
                folderNameDlg.setRule(1, this.folderCustomize1);
                folderNameDlg.setRule(2, this.folderCustomize2);
                folderNameDlg.setRule(3, this.folderCustomize3);

                int no = 0;
                this.comboFolderCustomize.Items.Clear();
                foreach (String folderNameFormat in folderNameDlg.getText())
                {
                    if (!String.IsNullOrEmpty(folderNameFormat))
                    {
                        indexFolderCustomize[this.comboFolderCustomize.Items.Add(folderNameFormat)] = no;
                    }
                    no++;
                }
                // Falls back to the first entry when the previously selected rule is now empty and
                // has no entry.
                this.comboFolderCustomize.SelectedIndex = 0;

                no = 0; ;
                while (no < this.comboFolderCustomize.Items.Count)
                {
                    if (indexFolderCustomize[no] == selectIdx)
                    {
                        this.comboFolderCustomize.SelectedIndex = no;
                        break;
                    }
                    no++;
                }
			}
		}

		private void checkSubFolder_CheckedChanged(object sender, EventArgs e)
		{
			update();
		}

		/// <summary>
		/// The number boxes are parsed before the dialog opens, so an empty box throws here. Unlike
		/// folder rules, file rules are kept without trimming trailing spaces.
		/// </summary>
		private void btnFileNameCustomize_Click(object sender, EventArgs e)
		{
			int selectIdx = indexFileCustomize[comboFileCustomize.SelectedIndex];
			fileNameDlg.SequentialNumber = Int32.Parse( textFileNameNumber.Text );
			fileNameDlg.FigureNumber = Int32.Parse( textFileNameFigure.Text );
			fileNameDlg.setRule(1, fileCustomize1);
			fileNameDlg.setRule(2, fileCustomize2);
			fileNameDlg.setRule(3, fileCustomize3);

			fileNameDlg.TabPageIndex = selectIdx;
			DialogResult dr = fileNameDlg.ShowDialog();
			if (DialogResult.OK == dr)
			{
				this.fileCustomize1 = fileNameDlg.getRule(1);
				this.fileCustomize2 = fileNameDlg.getRule(2);
				this.fileCustomize3 = fileNameDlg.getRule(3);

				this.comboFileCustomize.Items.Clear();
				int no = 0;
				foreach (String fileNameFormat in fileNameDlg.getText())
				{
					if (!String.IsNullOrEmpty(fileNameFormat))
					{
						indexFileCustomize[this.comboFileCustomize.Items.Add(fileNameFormat)] = no;
					}
					no++;
				}
				this.comboFileCustomize.SelectedIndex = 0;

				no = 0; ;
				while (no < this.comboFileCustomize.Items.Count)
				{
					if (indexFileCustomize[no] == selectIdx)
					{
						this.comboFileCustomize.SelectedIndex = no;
						break;
					}
					no++;
				}
			}
		}

		private void textFileNamePrefix_TextChanged(object sender, EventArgs e)
		{
			// Removes characters that are not allowed in file names, rebuilding the text from the
			// allowed ones. Because '^' after the first position of a character class is literal,
			// carets are stripped too. Assigning Text raises TextChanged again, and the second
			// pass finds clean text.
			if (!Regex.IsMatch(textFileNamePrefix.Text, @"^[^\\^/^:^*^<^>^|^?^\x22]+$"))
			{
				MatchCollection mc = Regex.Matches(
					textFileNamePrefix.Text, @"[^\\^/^:^*^<^>^|^?^\x22]");
				String chars = String.Empty;
				foreach (Match m in mc)
				{
					chars += m.Value;
				}

				textFileNamePrefix.Text = chars;
			}

			// A leading space or dot is reported and dropped one character at a time. Each removal
			// re-enters this handler, so repeated leading characters are all removed.
			if (textFileNamePrefix.Text.Length > 0)
			{
				String c1 = textFileNamePrefix.Text.Substring(0, 1);

				if (c1 == " " || c1 == ".")
				{
					MessageBox.Show(this, StringTable.MSG_FC_INVALIDNAME.Replace("\\n", "\n"), "EOS Utility");
					textFileNamePrefix.Text =
						textFileNamePrefix.Text.Substring(1, textFileNamePrefix.Text.Length - 1);
				}
			}
			comboFileCustomize_SelectedIndexChanged(this, EventArgs.Empty);
		}

		private void textFileNameFigure_Leave(object sender, EventArgs e)
		{
			updateFileName();
		}

		private void textFileNameFigure_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				updateFileName();
				e.Handled = true;
			}
		}

		private void textFileNameNumber_Leave(object sender, EventArgs e)
		{
			if (textFileNameNumber.Text == string.Empty)
			{
				textFileNameNumber.Text = "0";
			}
			updateFileName();
		}

		private void textFileNameNumber_TextChanged(object sender, EventArgs e)
		{
			updateFileName();
		}

		/// <summary>
		/// Checks the digit count, clamps the start number, and refreshes the sample. It returns
		/// early while the number box is empty, because textFileNameNumber_Leave later puts "0"
		/// there.
		/// </summary>
		private void updateFileName()
		{
			if (textFileNameNumber.Text == string.Empty)
			{
				return;
			}

			Int32 fss = 0;

			if (textFileNameFigure.Text.Length != 0) {
				fss = Int32.Parse( textFileNameFigure.Text );
			}

			// The digit count must be 1 to 9. An empty box counts as 0 and is reset to the stored
			// value with a warning.
			if (fss < 1 || fss > 9)
			{
				textFileNameFigure.Text = AppSettings.Default.FileNameFigure.ToString();
				textFileNameFigure.SelectAll();
				MessageBox.Show(this, StringTable.MSG_INVALID_NUMBER_FIGURE.Replace("\\n","\n"), "EOS Utility");
			}

			Int32 fileNumber = Int32.Parse(textFileNameNumber.Text);
			Int32 digitCount = Int32.Parse(textFileNameFigure.Text);
			// The highest start number the digit count can show. Example: 3 digits gives 10^3 - 1
			// = 999, so 1234 is clamped to 999.
			int maxNo = (int)Math.Pow(10.0, (Double)digitCount) -1;
			if (fileNumber > maxNo)
			{
				fileNumber = maxNo;
				textFileNameNumber.Text = maxNo.ToString();
			}

			// Limits typing in the number box to as many characters as the chosen digit count.
			textFileNameNumber.MaxLength = Int32.Parse(textFileNameFigure.Text);
			comboFileCustomize_SelectedIndexChanged(this, EventArgs.Empty);
		}

		private void textFileNamePrefix_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Blocks typed characters that are not allowed in file names. Pasted text is handled
			// by the TextChanged filter instead.
			if (e.KeyChar == '\\' || e.KeyChar == '/' ||
				e.KeyChar == ':' ||
				e.KeyChar == '*' ||
				e.KeyChar == '<' || e.KeyChar == '>' || e.KeyChar == '|' ||
				e.KeyChar == '?' ||
				e.KeyChar == '"')
			{
				e.Handled = true;
			}
		}

		private void textFileName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Accepts only the digits 0 to 9 and backspace (character 8).
			if (e.KeyChar != '0' && e.KeyChar != '1' && e.KeyChar != '2' &&
				e.KeyChar != '3' && e.KeyChar != '4' && e.KeyChar != '5' &&
				e.KeyChar != '6' && e.KeyChar != '7' &&
				e.KeyChar != '8' && e.KeyChar != '9' &&
				e.KeyChar != 8)
			{
				e.Handled = true;
			}
		}

		private void textFileName_Enter(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			textBox.SelectAll();
		}

		/// <summary>
		/// An empty application name rebuilds the list without an "other" entry and selects "no
		/// linked application". A name rebuilds it with the file name as the custom entry and
		/// selects that entry.
		/// </summary>
		private void btnOpenLinkedApp_Click(object sender, EventArgs e)
		{
			if (linkedAppDlg.ShowDialog() == DialogResult.OK)
			{
				string name = linkedAppDlg.LinkedApplicationName;

				if (name == null || name == String.Empty)
				{
					comboLinkedApplication.Items.Clear();
					indexDPP = this.comboLinkedApplication.Items.Add("Digital Photo Professional");
					indexZB  = this.comboLinkedApplication.Items.Add("ZoomBrowser EX");
					indexNA = this.comboLinkedApplication.Items.Add(StringTable.STR_NO_LINKEDAPP);
					indexOther = -1;
					comboLinkedApplication.SelectedIndex = indexNA;
				}
				if (name != null && name != String.Empty)
				{
					comboLinkedApplication.Items.Clear();
					indexDPP = this.comboLinkedApplication.Items.Add("Digital Photo Professional");
					indexZB  = this.comboLinkedApplication.Items.Add("ZoomBrowser EX");
					indexOther = this.comboLinkedApplication.Items.Add(Path.GetFileName(name));
					indexNA = this.comboLinkedApplication.Items.Add(StringTable.STR_NO_LINKEDAPP);
					comboLinkedApplication.SelectedIndex = indexOther;
				}
			}
		}

		private void comboLinkedApplication_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.update();
		}

		private void radioButton6_CheckedChanged(object sender, EventArgs e)
		{
			this.update();
		}

		/// <summary>
		/// btnOK carries DialogResult.OK, so the form closes after this handler returns. AutoPlay
		/// and the shortcut are changed only when the checkbox differs from the current system
		/// state.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.save();
			if (cameraController != null)
			{
				bool currentAutoPlayHandlerEnabled = DeviceHelper.IsAutoPlay(cameraController.CameraModel.DeviceInfo);
				if (checkAutoLaunch.Checked)
				{
					if (!currentAutoPlayHandlerEnabled)
					{
						DeviceHelper.SetAutoPlayHandler(cameraController.CameraModel.DeviceInfo, true);
					}
				}
				else
				{
					if (currentAutoPlayHandlerEnabled)
					{
						DeviceHelper.SetAutoPlayHandler(cameraController.CameraModel.DeviceInfo, false);
					}
				}
			}

			if (checkRegisterShortcut.Enabled)
			{
				bool currentRegistered = !String.IsNullOrEmpty(this.getWFTShortcutPath());
				if (checkRegisterShortcut.Checked)
				{
					if (!currentRegistered)
					{
						registerShortcut();
					}
				}
				else
				{
					if (currentRegistered)
					{
						removeShortcut();
					}
				}
			}

			if (textSaveFolder.Modified)
			{
				NotifyDigitalPhotoProfessional.BackupSaveFolder = AppSettings.Default.SaveFolder;
			}
			return;
		}

		/// <summary>
		/// Looks at the first path component after the root, case-insensitively. Example:
		/// "E:\DCIM\100CANON" splits into ["E:", "DCIM", "100CANON"] and returns false.
		/// </summary>
		public Boolean isBrowsableZB(String directoryName)
		{
			String[] tmp = directoryName.Split(new char[1]{Path.DirectorySeparatorChar});
			if (tmp.Length > 1 && String.Compare(tmp[1],"DCIM",true) == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A path is usable when it can become the current directory, lies on a drive type other
		/// than unknown, no-root-dir or CD-ROM, and, unless it is a drive root, does not carry the
		/// System attribute. Example: "C:\" equals its own root, so its attributes are not checked.
		/// </summary>
		public static bool checkSavePath(string directoryName)
		{
			try
			{
				Directory.SetCurrentDirectory(directoryName);
			}
			catch
			{
				return false;
			}

			int iDrive = GetDriveType(null);

			switch (iDrive)
			{
				case DRIVE_UNKNOWN:		/* The drive type cannot be determined.					*/
				case DRIVE_CDROM:		/* The drive is a CD-ROM drive.	*/
				case DRIVE_NO_ROOT_DIR:	/* The root path is invalid; for example, there is no volume mounted at the specified path. */
					return false;

				default:
					break;
			}

			string directoryRootName = Path.GetPathRoot(directoryName);

			if (String.Compare(directoryRootName, directoryName, true) != 0)
			{
				FileAttributes attr = File.GetAttributes(directoryName);
				if ((attr & FileAttributes.System) != 0)
				{
					return false;
				}
			}
			return true;
		}

		private void btnZbSelectAction_Click(object sender, EventArgs e)
		{
			NotifyZoomBrowserEX.ActionDialog(this.Handle);
		}

		private void comboFolderCustomize_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.update();
		}

		/// <summary>
		/// Builds the sample file name with the typed prefix swapped into
		/// RenamingService.UserPrefix and restores it afterwards. Any exception, such as parsing an
		/// empty number box, is swallowed and leaves the sample label unchanged.
		/// </summary>
		private void comboFileCustomize_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.comboFileCustomize.SelectedIndex != 0)
				{
					String prefix = RenamingService.UserPrefix;
					RenamingService.UserPrefix = this.textFileNamePrefix.Text;
					this.label9.Text = RenameCountroller.GetFileSample(
						RenamingService.ConvertRule(this.comboFileCustomize.Text),
						Int32.Parse(this.textFileNameFigure.Text),
						Int32.Parse(this.textFileNameNumber.Text)
						);
					RenamingService.UserPrefix = prefix;
					this.label8.Show();
					this.label9.Show();
					this.label10.Show();
				}
			}
			catch
			{
			}
			update();
		}

		private void btnVersion_Click(object sender, EventArgs e)
		{
			VersionDialog vDlg = new VersionDialog();
			vDlg.ShowDialog();

			vDlg.Dispose();
		}

		private void checkBoxSaveCF_CheckedChanged(object sender, EventArgs e)
		{
			checkBoxOnlyTransferJpeg.Enabled = checkBoxSaveCF.Checked;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Holds components created by the designer and is disposed together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: builds the six tab pages and OK, Cancel and Version buttons, applies
		/// localized resources, and wires the change handlers that drive update(). The designer
		/// sets the OK and Cancel buttons' dialog results, so they close the form.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationSettings));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.checkRegisterShortcut = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkAutoPowerOff = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkAutoLaunchQuickPreview = new System.Windows.Forms.CheckBox();
			this.checkAutoLaunch = new System.Windows.Forms.CheckBox();
			this.radioLaunchActionDownload = new System.Windows.Forms.RadioButton();
			this.radioLaunchActionCapture = new System.Windows.Forms.RadioButton();
			this.radioLaunchActionSelectDownload = new System.Windows.Forms.RadioButton();
			this.radioLaunchActionMain = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.folderDisplayPanel = new FolderDisplayPanel();
			this.label7 = new System.Windows.Forms.Label();
			this.btnFolderCustomize = new System.Windows.Forms.Button();
			this.comboFolderCustomize = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.btnSaveFolder = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.textSaveFolder = new System.Windows.Forms.TextBox();
			this.checkSubFolderFolderWatcher = new System.Windows.Forms.CheckBox();
			this.checkSubFolderCapture = new System.Windows.Forms.CheckBox();
			this.checkSubFolderDownload = new System.Windows.Forms.CheckBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.textFileNameNumber = new CustomControl.NumericTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.textFileNameFigure = new CustomControl.NumericTextBox();
			this.textFileNamePrefix = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.btnFileNameCustomize = new System.Windows.Forms.Button();
			this.comboFileCustomize = new System.Windows.Forms.ComboBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.comboDownloadTarget = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.labelSyncCamera = new System.Windows.Forms.Label();
			this.checkSyncLVEnd = new System.Windows.Forms.CheckBox();
			this.checkSyncLVStart = new System.Windows.Forms.CheckBox();
			this.checkBoxRotate = new System.Windows.Forms.CheckBox();
			this.checkBoxOnlyTransferJpeg = new System.Windows.Forms.CheckBox();
			this.checkBoxSaveCF = new System.Windows.Forms.CheckBox();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnZbSelectAction = new System.Windows.Forms.Button();
			this.radioZbSelectAction = new System.Windows.Forms.RadioButton();
			this.radioZbDispFolder = new System.Windows.Forms.RadioButton();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnOpenLinkedApp = new System.Windows.Forms.Button();
			this.comboLinkedApplication = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnVersion = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = null;
			this.tabControl1.AccessibleName = null;
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.BackgroundImage = null;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Font = null;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.AccessibleDescription = null;
			this.tabPage1.AccessibleName = null;
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.BackgroundImage = null;
			this.tabPage1.Controls.Add(this.groupBox6);
			this.tabPage1.Controls.Add(this.checkRegisterShortcut);
			this.tabPage1.Controls.Add(this.groupBox4);
			this.tabPage1.Controls.Add(this.checkAutoPowerOff);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.checkAutoLaunchQuickPreview);
			this.tabPage1.Controls.Add(this.checkAutoLaunch);
			this.tabPage1.Controls.Add(this.radioLaunchActionDownload);
			this.tabPage1.Controls.Add(this.radioLaunchActionCapture);
			this.tabPage1.Controls.Add(this.radioLaunchActionSelectDownload);
			this.tabPage1.Controls.Add(this.radioLaunchActionMain);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Font = null;
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.AccessibleDescription = null;
			this.groupBox6.AccessibleName = null;
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.BackgroundImage = null;
			this.groupBox6.Font = null;
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			// 
			// checkRegisterShortcut
			// 
			this.checkRegisterShortcut.AccessibleDescription = null;
			this.checkRegisterShortcut.AccessibleName = null;
			resources.ApplyResources(this.checkRegisterShortcut, "checkRegisterShortcut");
			this.checkRegisterShortcut.BackgroundImage = null;
			this.checkRegisterShortcut.Font = null;
			this.checkRegisterShortcut.Name = "checkRegisterShortcut";
			this.checkRegisterShortcut.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.AccessibleDescription = null;
			this.groupBox4.AccessibleName = null;
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.BackgroundImage = null;
			this.groupBox4.Font = null;
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// checkAutoPowerOff
			// 
			this.checkAutoPowerOff.AccessibleDescription = null;
			this.checkAutoPowerOff.AccessibleName = null;
			resources.ApplyResources(this.checkAutoPowerOff, "checkAutoPowerOff");
			this.checkAutoPowerOff.BackgroundImage = null;
			this.checkAutoPowerOff.Font = null;
			this.checkAutoPowerOff.Name = "checkAutoPowerOff";
			this.checkAutoPowerOff.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// checkAutoLaunchQuickPreview
			// 
			this.checkAutoLaunchQuickPreview.AccessibleDescription = null;
			this.checkAutoLaunchQuickPreview.AccessibleName = null;
			resources.ApplyResources(this.checkAutoLaunchQuickPreview, "checkAutoLaunchQuickPreview");
			this.checkAutoLaunchQuickPreview.BackgroundImage = null;
			this.checkAutoLaunchQuickPreview.Checked = true;
			this.checkAutoLaunchQuickPreview.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkAutoLaunchQuickPreview.Font = null;
			this.checkAutoLaunchQuickPreview.Name = "checkAutoLaunchQuickPreview";
			this.checkAutoLaunchQuickPreview.UseVisualStyleBackColor = true;
			// 
			// checkAutoLaunch
			// 
			this.checkAutoLaunch.AccessibleDescription = null;
			this.checkAutoLaunch.AccessibleName = null;
			resources.ApplyResources(this.checkAutoLaunch, "checkAutoLaunch");
			this.checkAutoLaunch.BackgroundImage = null;
			this.checkAutoLaunch.Checked = true;
			this.checkAutoLaunch.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkAutoLaunch.Font = null;
			this.checkAutoLaunch.Name = "checkAutoLaunch";
			this.checkAutoLaunch.UseVisualStyleBackColor = true;
			// 
			// radioLaunchActionDownload
			// 
			this.radioLaunchActionDownload.AccessibleDescription = null;
			this.radioLaunchActionDownload.AccessibleName = null;
			resources.ApplyResources(this.radioLaunchActionDownload, "radioLaunchActionDownload");
			this.radioLaunchActionDownload.BackgroundImage = null;
			this.radioLaunchActionDownload.Font = null;
			this.radioLaunchActionDownload.Name = "radioLaunchActionDownload";
			this.radioLaunchActionDownload.TabStop = true;
			this.radioLaunchActionDownload.UseVisualStyleBackColor = true;
			// 
			// radioLaunchActionCapture
			// 
			this.radioLaunchActionCapture.AccessibleDescription = null;
			this.radioLaunchActionCapture.AccessibleName = null;
			resources.ApplyResources(this.radioLaunchActionCapture, "radioLaunchActionCapture");
			this.radioLaunchActionCapture.BackgroundImage = null;
			this.radioLaunchActionCapture.Font = null;
			this.radioLaunchActionCapture.Name = "radioLaunchActionCapture";
			this.radioLaunchActionCapture.TabStop = true;
			this.radioLaunchActionCapture.UseVisualStyleBackColor = true;
			// 
			// radioLaunchActionSelectDownload
			// 
			this.radioLaunchActionSelectDownload.AccessibleDescription = null;
			this.radioLaunchActionSelectDownload.AccessibleName = null;
			resources.ApplyResources(this.radioLaunchActionSelectDownload, "radioLaunchActionSelectDownload");
			this.radioLaunchActionSelectDownload.BackgroundImage = null;
			this.radioLaunchActionSelectDownload.Font = null;
			this.radioLaunchActionSelectDownload.Name = "radioLaunchActionSelectDownload";
			this.radioLaunchActionSelectDownload.TabStop = true;
			this.radioLaunchActionSelectDownload.UseVisualStyleBackColor = true;
			// 
			// radioLaunchActionMain
			// 
			this.radioLaunchActionMain.AccessibleDescription = null;
			this.radioLaunchActionMain.AccessibleName = null;
			resources.ApplyResources(this.radioLaunchActionMain, "radioLaunchActionMain");
			this.radioLaunchActionMain.BackgroundImage = null;
			this.radioLaunchActionMain.Checked = true;
			this.radioLaunchActionMain.Font = null;
			this.radioLaunchActionMain.Name = "radioLaunchActionMain";
			this.radioLaunchActionMain.TabStop = true;
			this.radioLaunchActionMain.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// tabPage2
			// 
			this.tabPage2.AccessibleDescription = null;
			this.tabPage2.AccessibleName = null;
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.BackgroundImage = null;
			this.tabPage2.Controls.Add(this.folderDisplayPanel);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.btnFolderCustomize);
			this.tabPage2.Controls.Add(this.comboFolderCustomize);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.btnSaveFolder);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.textSaveFolder);
			this.tabPage2.Controls.Add(this.checkSubFolderFolderWatcher);
			this.tabPage2.Controls.Add(this.checkSubFolderCapture);
			this.tabPage2.Controls.Add(this.checkSubFolderDownload);
			this.tabPage2.Font = null;
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// folderDisplayPanel
			// 
			this.folderDisplayPanel.AccessibleDescription = null;
			this.folderDisplayPanel.AccessibleName = null;
			resources.ApplyResources(this.folderDisplayPanel, "folderDisplayPanel");
			this.folderDisplayPanel.BackgroundImage = null;
			this.folderDisplayPanel.Collection = (IEnumerable<string>)resources.GetObject("folderDisplayPanel.Collection");
			this.folderDisplayPanel.FileIcon = (System.Drawing.Icon)resources.GetObject("folderDisplayPanel.FileIcon");
			this.folderDisplayPanel.FolderIcon = (System.Drawing.Icon)resources.GetObject("folderDisplayPanel.FolderIcon");
			this.folderDisplayPanel.Font = null;
			this.folderDisplayPanel.Name = "folderDisplayPanel";
			this.folderDisplayPanel.TabStop = false;
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Font = null;
			this.label7.Name = "label7";
			// 
			// btnFolderCustomize
			// 
			this.btnFolderCustomize.AccessibleDescription = null;
			this.btnFolderCustomize.AccessibleName = null;
			resources.ApplyResources(this.btnFolderCustomize, "btnFolderCustomize");
			this.btnFolderCustomize.BackgroundImage = null;
			this.btnFolderCustomize.Font = null;
			this.btnFolderCustomize.Name = "btnFolderCustomize";
			this.btnFolderCustomize.UseVisualStyleBackColor = true;
			this.btnFolderCustomize.Click += new System.EventHandler(this.btnFolderCustomize_Click);
			// 
			// comboFolderCustomize
			// 
			this.comboFolderCustomize.AccessibleDescription = null;
			this.comboFolderCustomize.AccessibleName = null;
			resources.ApplyResources(this.comboFolderCustomize, "comboFolderCustomize");
			this.comboFolderCustomize.BackgroundImage = null;
			this.comboFolderCustomize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFolderCustomize.Font = null;
			this.comboFolderCustomize.FormattingEnabled = true;
			this.comboFolderCustomize.Name = "comboFolderCustomize";
			this.comboFolderCustomize.SelectedIndexChanged += new System.EventHandler(this.comboFolderCustomize_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// btnSaveFolder
			// 
			this.btnSaveFolder.AccessibleDescription = null;
			this.btnSaveFolder.AccessibleName = null;
			resources.ApplyResources(this.btnSaveFolder, "btnSaveFolder");
			this.btnSaveFolder.BackgroundImage = null;
			this.btnSaveFolder.Font = null;
			this.btnSaveFolder.Name = "btnSaveFolder";
			this.btnSaveFolder.UseVisualStyleBackColor = true;
			this.btnSaveFolder.Click += new System.EventHandler(this.btnSaveFolder_Click);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// textSaveFolder
			// 
			this.textSaveFolder.AccessibleDescription = null;
			this.textSaveFolder.AccessibleName = null;
			resources.ApplyResources(this.textSaveFolder, "textSaveFolder");
			this.textSaveFolder.BackColor = System.Drawing.SystemColors.Control;
			this.textSaveFolder.BackgroundImage = null;
			this.textSaveFolder.Font = null;
			this.textSaveFolder.Name = "textSaveFolder";
			this.textSaveFolder.ReadOnly = true;
			this.textSaveFolder.TabStop = false;
			// 
			// checkSubFolderFolderWatcher
			// 
			this.checkSubFolderFolderWatcher.AccessibleDescription = null;
			this.checkSubFolderFolderWatcher.AccessibleName = null;
			resources.ApplyResources(this.checkSubFolderFolderWatcher, "checkSubFolderFolderWatcher");
			this.checkSubFolderFolderWatcher.BackgroundImage = null;
			this.checkSubFolderFolderWatcher.Font = null;
			this.checkSubFolderFolderWatcher.Name = "checkSubFolderFolderWatcher";
			this.checkSubFolderFolderWatcher.UseVisualStyleBackColor = true;
			this.checkSubFolderFolderWatcher.CheckedChanged += new System.EventHandler(this.checkSubFolder_CheckedChanged);
			// 
			// checkSubFolderCapture
			// 
			this.checkSubFolderCapture.AccessibleDescription = null;
			this.checkSubFolderCapture.AccessibleName = null;
			resources.ApplyResources(this.checkSubFolderCapture, "checkSubFolderCapture");
			this.checkSubFolderCapture.BackgroundImage = null;
			this.checkSubFolderCapture.Font = null;
			this.checkSubFolderCapture.Name = "checkSubFolderCapture";
			this.checkSubFolderCapture.UseVisualStyleBackColor = true;
			this.checkSubFolderCapture.CheckedChanged += new System.EventHandler(this.checkSubFolder_CheckedChanged);
			// 
			// checkSubFolderDownload
			// 
			this.checkSubFolderDownload.AccessibleDescription = null;
			this.checkSubFolderDownload.AccessibleName = null;
			resources.ApplyResources(this.checkSubFolderDownload, "checkSubFolderDownload");
			this.checkSubFolderDownload.BackgroundImage = null;
			this.checkSubFolderDownload.Checked = true;
			this.checkSubFolderDownload.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkSubFolderDownload.Font = null;
			this.checkSubFolderDownload.Name = "checkSubFolderDownload";
			this.checkSubFolderDownload.UseVisualStyleBackColor = true;
			this.checkSubFolderDownload.CheckedChanged += new System.EventHandler(this.checkSubFolder_CheckedChanged);
			// 
			// tabPage3
			// 
			this.tabPage3.AccessibleDescription = null;
			this.tabPage3.AccessibleName = null;
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.BackgroundImage = null;
			this.tabPage3.Controls.Add(this.label10);
			this.tabPage3.Controls.Add(this.label9);
			this.tabPage3.Controls.Add(this.label8);
			this.tabPage3.Controls.Add(this.label14);
			this.tabPage3.Controls.Add(this.label13);
			this.tabPage3.Controls.Add(this.textFileNameNumber);
			this.tabPage3.Controls.Add(this.label12);
			this.tabPage3.Controls.Add(this.textFileNameFigure);
			this.tabPage3.Controls.Add(this.textFileNamePrefix);
			this.tabPage3.Controls.Add(this.label11);
			this.tabPage3.Controls.Add(this.btnFileNameCustomize);
			this.tabPage3.Controls.Add(this.comboFileCustomize);
			this.tabPage3.Font = null;
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.AccessibleDescription = null;
			this.label10.AccessibleName = null;
			resources.ApplyResources(this.label10, "label10");
			this.label10.Font = null;
			this.label10.Name = "label10";
			// 
			// label9
			// 
			this.label9.AccessibleDescription = null;
			this.label9.AccessibleName = null;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Font = null;
			this.label9.Name = "label9";
			this.label9.UseMnemonic = false;
			// 
			// label8
			// 
			this.label8.AccessibleDescription = null;
			this.label8.AccessibleName = null;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Font = null;
			this.label8.Name = "label8";
			// 
			// label14
			// 
			this.label14.AccessibleDescription = null;
			this.label14.AccessibleName = null;
			resources.ApplyResources(this.label14, "label14");
			this.label14.Font = null;
			this.label14.Name = "label14";
			// 
			// label13
			// 
			this.label13.AccessibleDescription = null;
			this.label13.AccessibleName = null;
			resources.ApplyResources(this.label13, "label13");
			this.label13.Font = null;
			this.label13.Name = "label13";
			// 
			// textFileNameNumber
			// 
			this.textFileNameNumber.AccessibleDescription = null;
			this.textFileNameNumber.AccessibleName = null;
			resources.ApplyResources(this.textFileNameNumber, "textFileNameNumber");
			this.textFileNameNumber.BackgroundImage = null;
			this.textFileNameNumber.Font = null;
			this.textFileNameNumber.Name = "textFileNameNumber";
			this.textFileNameNumber.Pastable = false;
			this.textFileNameNumber.TextChanged += new System.EventHandler(this.textFileNameNumber_TextChanged);
			this.textFileNameNumber.Leave += new System.EventHandler(this.textFileNameNumber_Leave);
			this.textFileNameNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textFileName_KeyPress);
			this.textFileNameNumber.Enter += new System.EventHandler(this.textFileName_Enter);
			// 
			// label12
			// 
			this.label12.AccessibleDescription = null;
			this.label12.AccessibleName = null;
			resources.ApplyResources(this.label12, "label12");
			this.label12.Font = null;
			this.label12.Name = "label12";
			// 
			// textFileNameFigure
			// 
			this.textFileNameFigure.AccessibleDescription = null;
			this.textFileNameFigure.AccessibleName = null;
			resources.ApplyResources(this.textFileNameFigure, "textFileNameFigure");
			this.textFileNameFigure.BackgroundImage = null;
			this.textFileNameFigure.Font = null;
			this.textFileNameFigure.Name = "textFileNameFigure";
			this.textFileNameFigure.Pastable = false;
			this.textFileNameFigure.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textFileNameFigure_KeyDown);
			this.textFileNameFigure.Leave += new System.EventHandler(this.textFileNameFigure_Leave);
			this.textFileNameFigure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textFileName_KeyPress);
			this.textFileNameFigure.Enter += new System.EventHandler(this.textFileName_Enter);
			// 
			// textFileNamePrefix
			// 
			this.textFileNamePrefix.AccessibleDescription = null;
			this.textFileNamePrefix.AccessibleName = null;
			resources.ApplyResources(this.textFileNamePrefix, "textFileNamePrefix");
			this.textFileNamePrefix.BackColor = System.Drawing.SystemColors.Window;
			this.textFileNamePrefix.BackgroundImage = null;
			this.textFileNamePrefix.Font = null;
			this.textFileNamePrefix.Name = "textFileNamePrefix";
			this.textFileNamePrefix.TextChanged += new System.EventHandler(this.textFileNamePrefix_TextChanged);
			this.textFileNamePrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textFileNamePrefix_KeyPress);
			// 
			// label11
			// 
			this.label11.AccessibleDescription = null;
			this.label11.AccessibleName = null;
			resources.ApplyResources(this.label11, "label11");
			this.label11.Font = null;
			this.label11.Name = "label11";
			// 
			// btnFileNameCustomize
			// 
			this.btnFileNameCustomize.AccessibleDescription = null;
			this.btnFileNameCustomize.AccessibleName = null;
			resources.ApplyResources(this.btnFileNameCustomize, "btnFileNameCustomize");
			this.btnFileNameCustomize.BackgroundImage = null;
			this.btnFileNameCustomize.Font = null;
			this.btnFileNameCustomize.Name = "btnFileNameCustomize";
			this.btnFileNameCustomize.UseVisualStyleBackColor = true;
			this.btnFileNameCustomize.Click += new System.EventHandler(this.btnFileNameCustomize_Click);
			// 
			// comboFileCustomize
			// 
			this.comboFileCustomize.AccessibleDescription = null;
			this.comboFileCustomize.AccessibleName = null;
			resources.ApplyResources(this.comboFileCustomize, "comboFileCustomize");
			this.comboFileCustomize.BackgroundImage = null;
			this.comboFileCustomize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFileCustomize.Font = null;
			this.comboFileCustomize.FormattingEnabled = true;
			this.comboFileCustomize.Name = "comboFileCustomize";
			this.comboFileCustomize.SelectedIndexChanged += new System.EventHandler(this.comboFileCustomize_SelectedIndexChanged);
			// 
			// tabPage4
			// 
			this.tabPage4.AccessibleDescription = null;
			this.tabPage4.AccessibleName = null;
			resources.ApplyResources(this.tabPage4, "tabPage4");
			this.tabPage4.BackgroundImage = null;
			this.tabPage4.Controls.Add(this.comboDownloadTarget);
			this.tabPage4.Controls.Add(this.label3);
			this.tabPage4.Controls.Add(this.label2);
			this.tabPage4.Font = null;
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// comboDownloadTarget
			// 
			this.comboDownloadTarget.AccessibleDescription = null;
			this.comboDownloadTarget.AccessibleName = null;
			resources.ApplyResources(this.comboDownloadTarget, "comboDownloadTarget");
			this.comboDownloadTarget.BackgroundImage = null;
			this.comboDownloadTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDownloadTarget.Font = null;
			this.comboDownloadTarget.FormattingEnabled = true;
			this.comboDownloadTarget.Items.AddRange(new object[] {
				resources.GetString("comboDownloadTarget.Items"),
				resources.GetString("comboDownloadTarget.Items1"),
				resources.GetString("comboDownloadTarget.Items2"),
				resources.GetString("comboDownloadTarget.Items3")});
			this.comboDownloadTarget.Name = "comboDownloadTarget";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// tabPage5
			// 
			this.tabPage5.AccessibleDescription = null;
			this.tabPage5.AccessibleName = null;
			resources.ApplyResources(this.tabPage5, "tabPage5");
			this.tabPage5.BackgroundImage = null;
			this.tabPage5.Controls.Add(this.groupBox5);
			this.tabPage5.Controls.Add(this.labelSyncCamera);
			this.tabPage5.Controls.Add(this.checkSyncLVEnd);
			this.tabPage5.Controls.Add(this.checkSyncLVStart);
			this.tabPage5.Controls.Add(this.checkBoxRotate);
			this.tabPage5.Controls.Add(this.checkBoxOnlyTransferJpeg);
			this.tabPage5.Controls.Add(this.checkBoxSaveCF);
			this.tabPage5.Font = null;
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.AccessibleDescription = null;
			this.groupBox5.AccessibleName = null;
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.BackgroundImage = null;
			this.groupBox5.Font = null;
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// labelSyncCamera
			// 
			this.labelSyncCamera.AccessibleDescription = null;
			this.labelSyncCamera.AccessibleName = null;
			resources.ApplyResources(this.labelSyncCamera, "labelSyncCamera");
			this.labelSyncCamera.Font = null;
			this.labelSyncCamera.Name = "labelSyncCamera";
			// 
			// checkSyncLVEnd
			// 
			this.checkSyncLVEnd.AccessibleDescription = null;
			this.checkSyncLVEnd.AccessibleName = null;
			resources.ApplyResources(this.checkSyncLVEnd, "checkSyncLVEnd");
			this.checkSyncLVEnd.BackgroundImage = null;
			this.checkSyncLVEnd.Font = null;
			this.checkSyncLVEnd.Name = "checkSyncLVEnd";
			this.checkSyncLVEnd.UseVisualStyleBackColor = true;
			// 
			// checkSyncLVStart
			// 
			this.checkSyncLVStart.AccessibleDescription = null;
			this.checkSyncLVStart.AccessibleName = null;
			resources.ApplyResources(this.checkSyncLVStart, "checkSyncLVStart");
			this.checkSyncLVStart.BackgroundImage = null;
			this.checkSyncLVStart.Font = null;
			this.checkSyncLVStart.Name = "checkSyncLVStart";
			this.checkSyncLVStart.UseVisualStyleBackColor = true;
			// 
			// checkBoxRotate
			// 
			this.checkBoxRotate.AccessibleDescription = null;
			this.checkBoxRotate.AccessibleName = null;
			resources.ApplyResources(this.checkBoxRotate, "checkBoxRotate");
			this.checkBoxRotate.BackgroundImage = null;
			this.checkBoxRotate.Font = null;
			this.checkBoxRotate.Name = "checkBoxRotate";
			this.checkBoxRotate.UseVisualStyleBackColor = true;
			// 
			// checkBoxOnlyTransferJpeg
			// 
			this.checkBoxOnlyTransferJpeg.AccessibleDescription = null;
			this.checkBoxOnlyTransferJpeg.AccessibleName = null;
			resources.ApplyResources(this.checkBoxOnlyTransferJpeg, "checkBoxOnlyTransferJpeg");
			this.checkBoxOnlyTransferJpeg.BackgroundImage = null;
			this.checkBoxOnlyTransferJpeg.Font = null;
			this.checkBoxOnlyTransferJpeg.Name = "checkBoxOnlyTransferJpeg";
			this.checkBoxOnlyTransferJpeg.UseVisualStyleBackColor = true;
			// 
			// checkBoxSaveCF
			// 
			this.checkBoxSaveCF.AccessibleDescription = null;
			this.checkBoxSaveCF.AccessibleName = null;
			resources.ApplyResources(this.checkBoxSaveCF, "checkBoxSaveCF");
			this.checkBoxSaveCF.BackgroundImage = null;
			this.checkBoxSaveCF.Font = null;
			this.checkBoxSaveCF.Name = "checkBoxSaveCF";
			this.checkBoxSaveCF.UseVisualStyleBackColor = true;
			this.checkBoxSaveCF.CheckedChanged += new System.EventHandler(this.checkBoxSaveCF_CheckedChanged);
			// 
			// tabPage6
			// 
			this.tabPage6.AccessibleDescription = null;
			this.tabPage6.AccessibleName = null;
			resources.ApplyResources(this.tabPage6, "tabPage6");
			this.tabPage6.BackgroundImage = null;
			this.tabPage6.Controls.Add(this.panel1);
			this.tabPage6.Controls.Add(this.btnOpenLinkedApp);
			this.tabPage6.Controls.Add(this.comboLinkedApplication);
			this.tabPage6.Controls.Add(this.label15);
			this.tabPage6.Font = null;
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.btnZbSelectAction);
			this.panel1.Controls.Add(this.radioZbSelectAction);
			this.panel1.Controls.Add(this.radioZbDispFolder);
			this.panel1.Controls.Add(this.label17);
			this.panel1.Controls.Add(this.label16);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// btnZbSelectAction
			// 
			this.btnZbSelectAction.AccessibleDescription = null;
			this.btnZbSelectAction.AccessibleName = null;
			resources.ApplyResources(this.btnZbSelectAction, "btnZbSelectAction");
			this.btnZbSelectAction.BackgroundImage = null;
			this.btnZbSelectAction.Font = null;
			this.btnZbSelectAction.Name = "btnZbSelectAction";
			this.btnZbSelectAction.UseVisualStyleBackColor = true;
			this.btnZbSelectAction.Click += new System.EventHandler(this.btnZbSelectAction_Click);
			// 
			// radioZbSelectAction
			// 
			this.radioZbSelectAction.AccessibleDescription = null;
			this.radioZbSelectAction.AccessibleName = null;
			resources.ApplyResources(this.radioZbSelectAction, "radioZbSelectAction");
			this.radioZbSelectAction.BackgroundImage = null;
			this.radioZbSelectAction.Font = null;
			this.radioZbSelectAction.Name = "radioZbSelectAction";
			this.radioZbSelectAction.UseVisualStyleBackColor = true;
			this.radioZbSelectAction.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
			// 
			// radioZbDispFolder
			// 
			this.radioZbDispFolder.AccessibleDescription = null;
			this.radioZbDispFolder.AccessibleName = null;
			resources.ApplyResources(this.radioZbDispFolder, "radioZbDispFolder");
			this.radioZbDispFolder.BackgroundImage = null;
			this.radioZbDispFolder.Checked = true;
			this.radioZbDispFolder.Font = null;
			this.radioZbDispFolder.Name = "radioZbDispFolder";
			this.radioZbDispFolder.TabStop = true;
			this.radioZbDispFolder.UseVisualStyleBackColor = true;
			// 
			// label17
			// 
			this.label17.AccessibleDescription = null;
			this.label17.AccessibleName = null;
			resources.ApplyResources(this.label17, "label17");
			this.label17.Font = null;
			this.label17.Name = "label17";
			// 
			// label16
			// 
			this.label16.AccessibleDescription = null;
			this.label16.AccessibleName = null;
			resources.ApplyResources(this.label16, "label16");
			this.label16.Font = null;
			this.label16.Name = "label16";
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Font = null;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// btnOpenLinkedApp
			// 
			this.btnOpenLinkedApp.AccessibleDescription = null;
			this.btnOpenLinkedApp.AccessibleName = null;
			resources.ApplyResources(this.btnOpenLinkedApp, "btnOpenLinkedApp");
			this.btnOpenLinkedApp.BackgroundImage = null;
			this.btnOpenLinkedApp.Font = null;
			this.btnOpenLinkedApp.Name = "btnOpenLinkedApp";
			this.btnOpenLinkedApp.UseVisualStyleBackColor = true;
			this.btnOpenLinkedApp.Click += new System.EventHandler(this.btnOpenLinkedApp_Click);
			// 
			// comboLinkedApplication
			// 
			this.comboLinkedApplication.AccessibleDescription = null;
			this.comboLinkedApplication.AccessibleName = null;
			resources.ApplyResources(this.comboLinkedApplication, "comboLinkedApplication");
			this.comboLinkedApplication.BackgroundImage = null;
			this.comboLinkedApplication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLinkedApplication.Font = null;
			this.comboLinkedApplication.FormattingEnabled = true;
			this.comboLinkedApplication.Items.AddRange(new object[] {
				resources.GetString("comboLinkedApplication.Items"),
				resources.GetString("comboLinkedApplication.Items1"),
				resources.GetString("comboLinkedApplication.Items2")});
			this.comboLinkedApplication.Name = "comboLinkedApplication";
			this.comboLinkedApplication.SelectedIndexChanged += new System.EventHandler(this.comboLinkedApplication_SelectedIndexChanged);
			// 
			// label15
			// 
			this.label15.AccessibleDescription = null;
			this.label15.AccessibleName = null;
			resources.ApplyResources(this.label15, "label15");
			this.label15.Font = null;
			this.label15.Name = "label15";
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnVersion
			// 
			this.btnVersion.AccessibleDescription = null;
			this.btnVersion.AccessibleName = null;
			resources.ApplyResources(this.btnVersion, "btnVersion");
			this.btnVersion.BackgroundImage = null;
			this.btnVersion.Font = null;
			this.btnVersion.Name = "btnVersion";
			this.btnVersion.UseVisualStyleBackColor = true;
			this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
			// 
			// ApplicationSettings
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.btnVersion);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ApplicationSettings";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ApplicationSettings_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ApplicationSettings_FormClosed);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Designer-created controls. load() and save() map most of them one to one onto
		/// AppSettings.Default properties.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox checkAutoLaunch;
		private System.Windows.Forms.RadioButton radioLaunchActionDownload;
		private System.Windows.Forms.RadioButton radioLaunchActionCapture;
		private System.Windows.Forms.RadioButton radioLaunchActionSelectDownload;
		private System.Windows.Forms.RadioButton radioLaunchActionMain;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textSaveFolder;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnSaveFolder;
		private System.Windows.Forms.Button btnFolderCustomize;
		private System.Windows.Forms.ComboBox comboFolderCustomize;
		private System.Windows.Forms.CheckBox checkSubFolderFolderWatcher;
		private System.Windows.Forms.CheckBox checkSubFolderCapture;
		private System.Windows.Forms.CheckBox checkSubFolderDownload;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btnFileNameCustomize;
		private System.Windows.Forms.ComboBox comboFileCustomize;
		private CustomControl.NumericTextBox textFileNameNumber;
		private System.Windows.Forms.Label label12;
		private CustomControl.NumericTextBox textFileNameFigure;
		private System.Windows.Forms.TextBox textFileNamePrefix;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox comboDownloadTarget;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBoxRotate;
		private System.Windows.Forms.CheckBox checkBoxSaveCF;
		private System.Windows.Forms.Button btnOpenLinkedApp;
		private System.Windows.Forms.ComboBox comboLinkedApplication;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkAutoPowerOff;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnZbSelectAction;
		private System.Windows.Forms.RadioButton radioZbSelectAction;
		private System.Windows.Forms.RadioButton radioZbDispFolder;
		private System.Windows.Forms.Label label17;
		private FolderDisplayPanel folderDisplayPanel;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnVersion;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkRegisterShortcut;
		private System.Windows.Forms.CheckBox checkSyncLVEnd;
		private System.Windows.Forms.CheckBox checkSyncLVStart;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label labelSyncCamera;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.CheckBox checkAutoLaunchQuickPreview;
		private System.Windows.Forms.CheckBox checkBoxOnlyTransferJpeg;

		#endregion
	}
}
