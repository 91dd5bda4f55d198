/*
 * Edits the application's stored settings in a six-tab modal form. When the form loads, load()
 * copies AppSettings.Default into the controls; update() then works out which controls are enabled
 * or visible and redraws the folder and file-name samples; save() writes the controls back when OK
 * is pressed. Nearly every change handler ends in update(), so that method runs many times,
 * sometimes while controls are only partly filled. Folder and file naming rules are kept in
 * working strings and two customize dialogs, and index arrays map combo positions to rule slots.
 * OK also switches the camera's AutoPlay handler and a Startup-folder shortcut to a bundled
 * WFTPairing program.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Diagnostics;

using System.IO;
using System.Reflection;

using EOSDigital.API;

using IWshRuntimeLibrary;

using File = System.IO.File;


namespace EOSUtility
{
    public class ApplicationSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Return codes of the Win32 GetDriveType call imported below; checkSavePath rejects a
        /// folder only for UNKNOWN, NO_ROOT_DIR and CDROM.
        /// </summary>
        private const int DRIVE_UNKNOWN = 0;
        private const int DRIVE_NO_ROOT_DIR = 1;
        private const int DRIVE_REMOVABLE = 2;
        private const int DRIVE_FIXED = 3;
        private const int DRIVE_REMOTE = 4;
        private const int DRIVE_CDROM = 5;
        private const int DRIVE_RAMDISK = 6;

        //D3 upd for Ex
        private readonly string WFTPairingFolder = "WFTPairing";
        /// <summary>
        /// Base name used three ways: getWFTAppPath appends ".exe", registerShortcut appends
        /// ".lnk", and removeShortcut finds running processes by this name.
        /// </summary>
        private readonly string WFTPairingAppName = "WFTPairing";

        private System.ComponentModel.IContainer components;
        #region Fields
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
        /// <summary>
        /// Numeric boxes with pasting turned off; textFileName_KeyPress further limits typed input
        /// to digits and Backspace.
        /// </summary>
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
        /// <summary>
        /// Preview of the resulting folder tree, cleared and refilled on every update().
        /// </summary>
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
        #endregion

        /// <summary>
        /// Order must match the order in which tabPage1 to tabPage6 are added to tabControl1,
        /// because the TabPage setter casts a member straight to SelectedIndex (Base = 0 ...
        /// LinkedApp = 5).
        /// </summary>
        public enum Page
        {
            Base,
            SaveFolder,
            FileName,
            Download,
            Remote,
            LinkedApp
        }


        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox checkAutoLaunchQuickPreview;

        /// <summary>
        /// Null when the form runs without a connected camera; load, update and btnOK_Click then
        /// skip every AutoPlay and camera-specific step.
        /// </summary>
        private CameraController cameraController;

        /// <summary>
        /// Created anew in each Load and used to carry rules between the customize buttons, load
        /// and save, so none of them exists before Load runs.
        /// </summary>
        private FolderNameCustomizeDlg folderNameDlg;
        private FileNameCustomizeDlg fileNameDlg;
        private LinkedAppSelectDlg linkedAppDlg;

        /// <summary>
        /// Positions of the fixed entries in comboLinkedApplication. The defaults 0, 1 and 2 match
        /// the three designer items, which stay as they are when no LinkedApp path is stored;
        /// indexOther is -1 whenever the combo lists no user-chosen program.
        /// </summary>
        private int indexDPP;
        private int indexZB = 1;
        private int indexNA = 2;
        private int indexOther = -1;
        /// <summary>
        /// Maps a combo position to the rule's position in the dialog's getText() list, since empty
        /// rule lines are skipped when the combo is filled. Example: texts "A", "", "C" give combo
        /// items A and C with entries [0] = 0 and [1] = 2; save stores the mapped slot as the
        /// Customize index and the raw position as the SelectedIndex setting.
        /// </summary>
        private int[] indexFileCustomize = new int[10];
        private int[] indexFolderCustomize = new int[10];


        /// <summary>
        /// Working copies of the folder rules; they change only when the folder customize dialog
        /// closes with OK and reach AppSettings only in save, so Cancel on this form drops them.
        /// </summary>
        private string folderCustomize1;
        private string folderCustomize2;
        private string folderCustomize3;

        private string fileCustomize1;
        private string fileCustomize2;
        private string fileCustomize3;

        /// <summary>
        /// Set through IsFolderWatcher; its only effect is to suppress the no-camera warning in
        /// Load.
        /// </summary>
        private bool isFolderWatcher;

        /// <summary>
        /// With a null argument the Win32 call reports the drive of the process's current
        /// directory, which is why checkSavePath changes that directory first.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetDriveType", CharSet = CharSet.Auto)]
        private static extern int GetDriveType([MarshalAs(UnmanagedType.LPTStr)] string drive);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the six tab pages and their controls, applies texts and layout from the form's
        /// resources and wires the change handlers; designer defaults such as the checked boxes and
        /// the three linked-app items stay on screen until load overwrites them.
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
            this.folderDisplayPanel = new EOSUtility.FolderDisplayPanel();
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
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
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
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // checkRegisterShortcut
            // 
            resources.ApplyResources(this.checkRegisterShortcut, "checkRegisterShortcut");
            this.checkRegisterShortcut.Name = "checkRegisterShortcut";
            this.checkRegisterShortcut.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // checkAutoPowerOff
            // 
            resources.ApplyResources(this.checkAutoPowerOff, "checkAutoPowerOff");
            this.checkAutoPowerOff.Name = "checkAutoPowerOff";
            this.checkAutoPowerOff.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkAutoLaunchQuickPreview
            // 
            resources.ApplyResources(this.checkAutoLaunchQuickPreview, "checkAutoLaunchQuickPreview");
            this.checkAutoLaunchQuickPreview.Checked = true;
            this.checkAutoLaunchQuickPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAutoLaunchQuickPreview.Name = "checkAutoLaunchQuickPreview";
            this.checkAutoLaunchQuickPreview.UseVisualStyleBackColor = true;
            // 
            // checkAutoLaunch
            // 
            resources.ApplyResources(this.checkAutoLaunch, "checkAutoLaunch");
            this.checkAutoLaunch.Checked = true;
            this.checkAutoLaunch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAutoLaunch.Name = "checkAutoLaunch";
            this.checkAutoLaunch.UseVisualStyleBackColor = true;
            // 
            // radioLaunchActionDownload
            // 
            resources.ApplyResources(this.radioLaunchActionDownload, "radioLaunchActionDownload");
            this.radioLaunchActionDownload.Name = "radioLaunchActionDownload";
            this.radioLaunchActionDownload.TabStop = true;
            this.radioLaunchActionDownload.UseVisualStyleBackColor = true;
            // 
            // radioLaunchActionCapture
            // 
            resources.ApplyResources(this.radioLaunchActionCapture, "radioLaunchActionCapture");
            this.radioLaunchActionCapture.Name = "radioLaunchActionCapture";
            this.radioLaunchActionCapture.TabStop = true;
            this.radioLaunchActionCapture.UseVisualStyleBackColor = true;
            // 
            // radioLaunchActionSelectDownload
            // 
            resources.ApplyResources(this.radioLaunchActionSelectDownload, "radioLaunchActionSelectDownload");
            this.radioLaunchActionSelectDownload.Name = "radioLaunchActionSelectDownload";
            this.radioLaunchActionSelectDownload.TabStop = true;
            this.radioLaunchActionSelectDownload.UseVisualStyleBackColor = true;
            // 
            // radioLaunchActionMain
            // 
            resources.ApplyResources(this.radioLaunchActionMain, "radioLaunchActionMain");
            this.radioLaunchActionMain.Checked = true;
            this.radioLaunchActionMain.Name = "radioLaunchActionMain";
            this.radioLaunchActionMain.TabStop = true;
            this.radioLaunchActionMain.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabPage2
            // 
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
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // folderDisplayPanel
            // 
            this.folderDisplayPanel.Collection = ((System.Collections.Generic.IEnumerable<string>)(resources.GetObject("folderDisplayPanel.Collection")));
            this.folderDisplayPanel.FileIcon = ((System.Drawing.Icon)(resources.GetObject("folderDisplayPanel.FileIcon")));
            this.folderDisplayPanel.FolderIcon = ((System.Drawing.Icon)(resources.GetObject("folderDisplayPanel.FolderIcon")));
            resources.ApplyResources(this.folderDisplayPanel, "folderDisplayPanel");
            this.folderDisplayPanel.Name = "folderDisplayPanel";
            this.folderDisplayPanel.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btnFolderCustomize
            // 
            resources.ApplyResources(this.btnFolderCustomize, "btnFolderCustomize");
            this.btnFolderCustomize.Name = "btnFolderCustomize";
            this.btnFolderCustomize.UseVisualStyleBackColor = true;
            this.btnFolderCustomize.Click += new System.EventHandler(this.btnFolderCustomize_Click);
            // 
            // comboFolderCustomize
            // 
            this.comboFolderCustomize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFolderCustomize.FormattingEnabled = true;
            resources.ApplyResources(this.comboFolderCustomize, "comboFolderCustomize");
            this.comboFolderCustomize.Name = "comboFolderCustomize";
            this.comboFolderCustomize.SelectedIndexChanged += new System.EventHandler(this.comboFolderCustomize_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btnSaveFolder
            // 
            resources.ApplyResources(this.btnSaveFolder, "btnSaveFolder");
            this.btnSaveFolder.Name = "btnSaveFolder";
            this.btnSaveFolder.UseVisualStyleBackColor = true;
            this.btnSaveFolder.Click += new System.EventHandler(this.btnSaveFolder_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textSaveFolder
            // 
            this.textSaveFolder.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textSaveFolder, "textSaveFolder");
            this.textSaveFolder.Name = "textSaveFolder";
            this.textSaveFolder.ReadOnly = true;
            this.textSaveFolder.TabStop = false;
            // 
            // checkSubFolderFolderWatcher
            // 
            resources.ApplyResources(this.checkSubFolderFolderWatcher, "checkSubFolderFolderWatcher");
            this.checkSubFolderFolderWatcher.Name = "checkSubFolderFolderWatcher";
            this.checkSubFolderFolderWatcher.UseVisualStyleBackColor = true;
            this.checkSubFolderFolderWatcher.CheckedChanged += new System.EventHandler(this.checkSubFolder_CheckedChanged);
            // 
            // checkSubFolderCapture
            // 
            resources.ApplyResources(this.checkSubFolderCapture, "checkSubFolderCapture");
            this.checkSubFolderCapture.Name = "checkSubFolderCapture";
            this.checkSubFolderCapture.UseVisualStyleBackColor = true;
            this.checkSubFolderCapture.CheckedChanged += new System.EventHandler(this.checkSubFolder_CheckedChanged);
            // 
            // checkSubFolderDownload
            // 
            resources.ApplyResources(this.checkSubFolderDownload, "checkSubFolderDownload");
            this.checkSubFolderDownload.Checked = true;
            this.checkSubFolderDownload.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSubFolderDownload.Name = "checkSubFolderDownload";
            this.checkSubFolderDownload.UseVisualStyleBackColor = true;
            this.checkSubFolderDownload.CheckedChanged += new System.EventHandler(this.checkSubFolder_CheckedChanged);
            // 
            // tabPage3
            // 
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
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.label9.UseMnemonic = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // textFileNameNumber
            // 
            resources.ApplyResources(this.textFileNameNumber, "textFileNameNumber");
            this.textFileNameNumber.Name = "textFileNameNumber";
            this.textFileNameNumber.Pastable = false;
            this.textFileNameNumber.TextChanged += new System.EventHandler(this.textFileNameNumber_TextChanged);
            this.textFileNameNumber.Leave += new System.EventHandler(this.textFileNameNumber_Leave);
            this.textFileNameNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textFileName_KeyPress);
            this.textFileNameNumber.Enter += new System.EventHandler(this.textFileName_Enter);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // textFileNameFigure
            // 
            resources.ApplyResources(this.textFileNameFigure, "textFileNameFigure");
            this.textFileNameFigure.Name = "textFileNameFigure";
            this.textFileNameFigure.Pastable = false;
            this.textFileNameFigure.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textFileNameFigure_KeyDown);
            this.textFileNameFigure.Leave += new System.EventHandler(this.textFileNameFigure_Leave);
            this.textFileNameFigure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textFileName_KeyPress);
            this.textFileNameFigure.Enter += new System.EventHandler(this.textFileName_Enter);
            // 
            // textFileNamePrefix
            // 
            this.textFileNamePrefix.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textFileNamePrefix, "textFileNamePrefix");
            this.textFileNamePrefix.Name = "textFileNamePrefix";
            this.textFileNamePrefix.TextChanged += new System.EventHandler(this.textFileNamePrefix_TextChanged);
            this.textFileNamePrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textFileNamePrefix_KeyPress);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // btnFileNameCustomize
            // 
            resources.ApplyResources(this.btnFileNameCustomize, "btnFileNameCustomize");
            this.btnFileNameCustomize.Name = "btnFileNameCustomize";
            this.btnFileNameCustomize.UseVisualStyleBackColor = true;
            this.btnFileNameCustomize.Click += new System.EventHandler(this.btnFileNameCustomize_Click);
            // 
            // comboFileCustomize
            // 
            this.comboFileCustomize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFileCustomize.FormattingEnabled = true;
            resources.ApplyResources(this.comboFileCustomize, "comboFileCustomize");
            this.comboFileCustomize.Name = "comboFileCustomize";
            this.comboFileCustomize.SelectedIndexChanged += new System.EventHandler(this.comboFileCustomize_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.comboDownloadTarget);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.label2);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // comboDownloadTarget
            // 
            this.comboDownloadTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDownloadTarget.FormattingEnabled = true;
            resources.ApplyResources(this.comboDownloadTarget, "comboDownloadTarget");
            this.comboDownloadTarget.Items.AddRange(new object[] {
            resources.GetString("comboDownloadTarget.Items"),
            resources.GetString("comboDownloadTarget.Items1"),
            resources.GetString("comboDownloadTarget.Items2"),
            resources.GetString("comboDownloadTarget.Items3")});
            this.comboDownloadTarget.Name = "comboDownloadTarget";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox5);
            this.tabPage5.Controls.Add(this.labelSyncCamera);
            this.tabPage5.Controls.Add(this.checkSyncLVEnd);
            this.tabPage5.Controls.Add(this.checkSyncLVStart);
            this.tabPage5.Controls.Add(this.checkBoxRotate);
            this.tabPage5.Controls.Add(this.checkBoxSaveCF);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // labelSyncCamera
            // 
            resources.ApplyResources(this.labelSyncCamera, "labelSyncCamera");
            this.labelSyncCamera.Name = "labelSyncCamera";
            // 
            // checkSyncLVEnd
            // 
            resources.ApplyResources(this.checkSyncLVEnd, "checkSyncLVEnd");
            this.checkSyncLVEnd.Name = "checkSyncLVEnd";
            this.checkSyncLVEnd.UseVisualStyleBackColor = true;
            // 
            // checkSyncLVStart
            // 
            resources.ApplyResources(this.checkSyncLVStart, "checkSyncLVStart");
            this.checkSyncLVStart.Name = "checkSyncLVStart";
            this.checkSyncLVStart.UseVisualStyleBackColor = true;
            // 
            // checkBoxRotate
            // 
            resources.ApplyResources(this.checkBoxRotate, "checkBoxRotate");
            this.checkBoxRotate.Name = "checkBoxRotate";
            this.checkBoxRotate.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveCF
            // 
            resources.ApplyResources(this.checkBoxSaveCF, "checkBoxSaveCF");
            this.checkBoxSaveCF.Name = "checkBoxSaveCF";
            this.checkBoxSaveCF.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.panel1);
            this.tabPage6.Controls.Add(this.btnOpenLinkedApp);
            this.tabPage6.Controls.Add(this.comboLinkedApplication);
            this.tabPage6.Controls.Add(this.label15);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZbSelectAction);
            this.panel1.Controls.Add(this.radioZbSelectAction);
            this.panel1.Controls.Add(this.radioZbDispFolder);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnZbSelectAction
            // 
            resources.ApplyResources(this.btnZbSelectAction, "btnZbSelectAction");
            this.btnZbSelectAction.Name = "btnZbSelectAction";
            this.btnZbSelectAction.UseVisualStyleBackColor = true;
            this.btnZbSelectAction.Click += new System.EventHandler(this.btnZbSelectAction_Click);
            // 
            // radioZbSelectAction
            // 
            resources.ApplyResources(this.radioZbSelectAction, "radioZbSelectAction");
            this.radioZbSelectAction.Name = "radioZbSelectAction";
            this.radioZbSelectAction.UseVisualStyleBackColor = true;
            this.radioZbSelectAction.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // radioZbDispFolder
            // 
            resources.ApplyResources(this.radioZbDispFolder, "radioZbDispFolder");
            this.radioZbDispFolder.Checked = true;
            this.radioZbDispFolder.Name = "radioZbDispFolder";
            this.radioZbDispFolder.TabStop = true;
            this.radioZbDispFolder.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnOpenLinkedApp
            // 
            resources.ApplyResources(this.btnOpenLinkedApp, "btnOpenLinkedApp");
            this.btnOpenLinkedApp.Name = "btnOpenLinkedApp";
            this.btnOpenLinkedApp.UseVisualStyleBackColor = true;
            this.btnOpenLinkedApp.Click += new System.EventHandler(this.btnOpenLinkedApp_Click);
            // 
            // comboLinkedApplication
            // 
            this.comboLinkedApplication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLinkedApplication.FormattingEnabled = true;
            this.comboLinkedApplication.Items.AddRange(new object[] {
            resources.GetString("comboLinkedApplication.Items"),
            resources.GetString("comboLinkedApplication.Items1"),
            resources.GetString("comboLinkedApplication.Items2")});
            resources.ApplyResources(this.comboLinkedApplication, "comboLinkedApplication");
            this.comboLinkedApplication.Name = "comboLinkedApplication";
            this.comboLinkedApplication.SelectedIndexChanged += new System.EventHandler(this.comboLinkedApplication_SelectedIndexChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnVersion
            // 
            resources.ApplyResources(this.btnVersion, "btnVersion");
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
            // 
            // ApplicationSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnVersion);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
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


        #region Property
        /// <summary>
        /// Setter only; set it before the form is shown, since Load reads it.
        /// </summary>
        public bool IsFolderWatcher
        {
            set { this.isFolderWatcher = value; }
        }

        /// <summary>
        /// Wraps the read-only path box; the browse button is the only way the user can change it.
        /// </summary>
        private string SaveFolder
        {
            get { return this.textSaveFolder.Text; }
            set { this.textSaveFolder.Text = value; }
        }

        /// <summary>
        /// Before the form is ever shown, repairs the stored save folder and linked-app flags and
        /// persists them, so just creating the form can rewrite AppSettings.
        /// </summary>
        public ApplicationSettings()
        {
            InitializeComponent();
            this.checkSaveFolderSetting();
            this.checkSelectLinkedApp();
            AppSettings.Default.Save();
        }

        /// <summary>
        /// Subscribes to the camera model's shutdown and error events so the title can report a
        /// disconnect; pass null to run without a camera. Call before showing the form, because
        /// Load, load and update read the controller.
        /// </summary>
        public void SetCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController; //D3
            if (cameraController != null) //D3 add for Ex
            {
                this.cameraController.CameraModel.ShutDown += new System.EventHandler(shutDownEventHandler); //D3 
                this.cameraController.CameraModel.Error += new ErrorEventHandler(errorEventHandler); //D3 
            }
        }
        #endregion

        #region private Method

        /// <summary>
        /// ShutDownDelay stays true from here until FormClosed. The three dialogs must exist before
        /// load(), which pushes rules into them, and update() runs last so enablement reflects the
        /// fully loaded values.
        /// </summary>
        private void ApplicationSettings_Load(object sender, System.EventArgs e)
        {
            App.Instance.ShutDownDelay = true;

            if (this.cameraController == null && !this.isFolderWatcher) //D3
            {
                // Replace turns the two-character backslash-n sequence held in the string table
                // into real line breaks; every message on this form does the same.
                System.Windows.Forms.MessageBox.Show(this, StringTable.MSG_SETUPWARNING.Replace("\\n", "\n"), "EOS Utility");
            }

            this.folderNameDlg = new FolderNameCustomizeDlg();
            this.fileNameDlg = new FileNameCustomizeDlg();
            this.linkedAppDlg = new LinkedAppSelectDlg();


            this.load();
            this.update();
        }

        private void ApplicationSettings_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Pairs with Load and ends the shutdown delay however the form is closed.
            App.Instance.ShutDownDelay = false;
        }


        /// <summary>
        /// Returns a save folder that exists. It uses the stored one; if none is stored or the
        /// stored folder is missing, it uses My Pictures, and falls back to the documents folder if
        /// that is missing too. Whenever a default is substituted, BackupSaveFolder receives the
        /// same path. The result is written to AppSettings but not saved here.
        /// </summary>
        private string checkSaveFolderSetting()
        {
            string saveFolder = "";
            // SetDefault的な
            if (AppSettings.Default.SaveFolder == string.Empty)
            {
                // ないので「ピクチャ」を突っ込む
                saveFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                NotifyDigitalPhotoProfessional.BackupSaveFolder = saveFolder;
            }
            else
            {
                // あるのでそのフォルダを指定
                saveFolder = AppSettings.Default.SaveFolder;
            }

            // Also runs for the default, so a missing Pictures folder still falls through to
            // Personal.
            if (!Directory.Exists(saveFolder))
            {
                saveFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                if (!Directory.Exists(saveFolder))
                {
                    saveFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                NotifyDigitalPhotoProfessional.BackupSaveFolder = saveFolder;
            }
            AppSettings.Default.SaveFolder = saveFolder;

            return saveFolder;
        }

        /// <summary>
        /// Demotes the "other program" choice to no linked app when the stored program file no
        /// longer exists; the DPP and ZB flags are left alone.
        /// </summary>
        private void checkSelectLinkedApp() //linkedAppがない時、NAにしておく
        {
            if (AppSettings.Default.LinkedApp != string.Empty &&
                !File.Exists(AppSettings.Default.LinkedApp) &&
                AppSettings.Default.IsLinkedAppOther)
            {
                AppSettings.Default.IsLinkedAppOther = false;
                AppSettings.Default.IsLinkedAppNA = true;
            }
        }

        /// <summary>
        /// Copies every setting into its control. Many assignments raise change handlers that call
        /// update() or updateFileName() before later controls are filled, so the order matters, and
        /// the final update() in Load settles the end state.
        /// </summary>
        private void load()
        {
            //------------------------保存先設定
            // 保存先をチェックしておく
            this.textSaveFolder.Text = checkSaveFolderSetting();
            // Reset so that btnOK_Click updates BackupSaveFolder only after the user actually
            // picks a folder.
            this.textSaveFolder.Modified = false;
            //------------------------撮影時・保存時の動作
            this.radioLaunchActionMain.Checked = AppSettings.Default.LaunchActionMainMenu;
            this.radioLaunchActionSelectDownload.Checked = AppSettings.Default.LaunchActionSelectDownload;
            this.radioLaunchActionCapture.Checked = AppSettings.Default.LaunchActionCapture;
            this.radioLaunchActionDownload.Checked = AppSettings.Default.LaunchActionDownload;

            //電源自動オフ接続
            this.checkAutoPowerOff.Checked = AppSettings.Default.AutoPowerOFF;

            //------------------------撮影後のQuickPreview
            this.checkAutoLaunchQuickPreview.Checked = AppSettings.Default.AutoLaunchQuickPreview;



            //------------------------保存システム設定
            //------------------------保存先設定
            // サブフォルダ NotifyDigitalPhotoProfessional.ConnectFlag
            this.checkSubFolderDownload.Checked = AppSettings.Default.SubFolderDownload;
            this.checkSubFolderCapture.Checked = AppSettings.Default.SubFolderCapture;
            this.checkSubFolderFolderWatcher.Checked = AppSettings.Default.SubFolderFolderWatcher;

            //サブフォルダ
            this.folderNameDlg.setRule(1, AppSettings.Default.FolderCustomize1);
            this.folderNameDlg.setRule(2, AppSettings.Default.FolderCustomize2);
            this.folderNameDlg.setRule(3, AppSettings.Default.FolderCustomize3);
            this.folderCustomize1 = AppSettings.Default.FolderCustomize1;
            this.folderCustomize2 = AppSettings.Default.FolderCustomize2;
            this.folderCustomize3 = AppSettings.Default.FolderCustomize3;

            // Fills the folder combo from the dialog's rule texts, skipping empty ones and
            // recording each item's rule slot in indexFolderCustomize.
            int index = 0;

            this.comboFolderCustomize.Items.Clear();
            foreach (string line in this.folderNameDlg.getText())
            {
                if (!string.IsNullOrEmpty(line))
                {
                    this.indexFolderCustomize[this.comboFolderCustomize.Items.Add(line)] = index;
                }
                index++;
            }

            // The stored value is a combo position, not a slot; assigning it raises
            // comboFolderCustomize_SelectedIndexChanged and so an early update().
            this.comboFolderCustomize.SelectedIndex = AppSettings.Default.FolderCustomizeSelectedIndex;


            //------------------------ファイル名設定
            this.fileNameDlg.setRule(1, AppSettings.Default.FileCustomize1);
            this.fileNameDlg.setRule(2, AppSettings.Default.FileCustomize2);
            this.fileNameDlg.setRule(3, AppSettings.Default.FileCustomize3);
            this.fileCustomize1 = AppSettings.Default.FileCustomize1;
            this.fileCustomize2 = AppSettings.Default.FileCustomize2;
            this.fileCustomize3 = AppSettings.Default.FileCustomize3;

            index = 0;

            this.comboFileCustomize.Items.Clear();
            foreach (string line in this.fileNameDlg.getText())
            {
                if (!string.IsNullOrEmpty(line))
                {
                    this.indexFileCustomize[this.comboFileCustomize.Items.Add(line)] = index;
                }
                index++;
            }

            this.comboFileCustomize.SelectedIndex = AppSettings.Default.FileCustomizeSelectedIndex;

            //EOS_DIGITAL固定
            this.textFileNamePrefix.Text = AppSettings.Default.FileNamePrefix;
            // The figure is set before the number because the number's TextChanged runs
            // updateFileName, which range-checks the figure text and clamps the number to it.
            this.textFileNameFigure.Text = AppSettings.Default.FileNameFigure.ToString();
            this.textFileNameNumber.Text = AppSettings.Default.FileNameNumber.ToString();
            //------------------------Download設定
            this.comboDownloadTarget.SelectedIndex = AppSettings.Default.DownloadSource;
            //------------------------カメラ画像の処理設定
            this.checkBoxSaveCF.Checked = AppSettings.Default.SaveCF;
            this.checkBoxRotate.Checked = AppSettings.Default.Rotate;
            this.checkSyncLVStart.Checked = AppSettings.Default.IsSyncWithStartOfCameraLV;
            this.checkSyncLVEnd.Checked = AppSettings.Default.IsSyncWithEndOfCameraLV;


            //------------------------ほかのアプリとの連携
            //連携したアプリケーションの登録

            if (AppSettings.Default.LinkedApp != string.Empty) //linkedAppがある
            {
                // With a stored program path the combo is rebuilt as DPP, ZB, the program's file
                // name (only if the file still exists) and "no linked app", and the resulting
                // positions go into the index fields. Example: file present gives DPP 0, ZB 1,
                // Other 2, NA 3; file missing gives NA 2 with indexOther left at -1.
                this.comboLinkedApplication.Items.Clear();
                this.indexDPP = this.comboLinkedApplication.Items.Add("Digital Photo Professional");
                this.indexZB = this.comboLinkedApplication.Items.Add("ZoomBrowser EX");
                if (File.Exists(AppSettings.Default.LinkedApp))
                {
                    this.indexOther = this.comboLinkedApplication.Items.Add(Path.GetFileName(AppSettings.Default.LinkedApp));
                }//"その他" があるがファイルがないならbkup
                this.indexNA = this.comboLinkedApplication.Items.Add(StringTable.STR_NO_LINKEDAPP);
            }

            // Repeated here so that the flags checked below cannot select an "other" entry that
            // was not added.
            this.checkSelectLinkedApp(); //linkedAppがない時、NAにしておく

            // Later branches override earlier ones, so when several flags are set the priority is
            // Other (if listed), then NA, then DPP, then ZB.
            if (AppSettings.Default.IsLinkedAppZB)
            {
                this.comboLinkedApplication.SelectedIndex = this.indexZB;
            }
            if (AppSettings.Default.IsLinkedAppDPP)
            {
                this.comboLinkedApplication.SelectedIndex = this.indexDPP;
            }
            if (AppSettings.Default.IsLinkedAppNA)
            {
                this.comboLinkedApplication.SelectedIndex = this.indexNA;
            }
            if (AppSettings.Default.IsLinkedAppOther && this.indexOther != -1)
            {
                this.comboLinkedApplication.SelectedIndex = this.indexOther;
            }

            this.radioZbDispFolder.Checked = AppSettings.Default.IsZbDispFolder;
            this.radioZbSelectAction.Checked = AppSettings.Default.IsZbSelectAction;

            this.linkedAppDlg.LinkedApplicationName = AppSettings.Default.LinkedApp;
            this.linkedAppDlg.CheckJPEG = AppSettings.Default.NotifyJPG;
            this.linkedAppDlg.CheckCRW = AppSettings.Default.NotifyCRW;
            this.linkedAppDlg.CheckCR2 = AppSettings.Default.NotifyCR2;
            this.linkedAppDlg.CheckTIF = AppSettings.Default.NotifyTIF;

            // Persists the repairs made by checkSaveFolderSetting and checkSelectLinkedApp.
            AppSettings.Default.Save();


            // shortcutの登録チェック.
            this.checkRegisterShortcut.Checked = (this.getWFTShortcutPath() != string.Empty);

            // WFTの場合はチェック状態を固定にして触れない。
            if (cameraController != null && cameraController.CameraModel.TypeOfWFT == EOSDigital.API.WFTServerType.WFT_E4) //KISS
            {
                // For a WFT_E4 camera the shortcut box is frozen at the state found in the Startup
                // folder, and because it is disabled btnOK_Click leaves the shortcut alone.
                this.checkRegisterShortcut.Enabled = false;
            }
            // AutoPlayの設定により、Check状態を変化させる
            if (cameraController != null) //D3 //Comment: 起動時の状態取得
            {
                // Shows the device's current AutoPlay registration, not the stored AutoLaunch
                // value; without a camera the box keeps its designer default until update clears
                // it.
                this.checkAutoLaunch.Checked = DeviceHelper.IsAutoPlay(this.cameraController.CameraModel.DeviceInfo);
            }

        }

        /// <summary>
        /// Writes the controls back to AppSettings and saves. The Customize index settings are
        /// translated through the index arrays to rule slots, and the two numeric boxes are read
        /// with int.Parse.
        /// </summary>
        private void save()
        {
            //------------------------撮影時・保存時の動作
            AppSettings.Default.LaunchActionMainMenu = this.radioLaunchActionMain.Checked;
            AppSettings.Default.LaunchActionSelectDownload = this.radioLaunchActionSelectDownload.Checked;
            AppSettings.Default.LaunchActionCapture = this.radioLaunchActionCapture.Checked;
            AppSettings.Default.LaunchActionDownload = this.radioLaunchActionDownload.Checked;
            AppSettings.Default.AutoLaunch = this.checkAutoLaunch.Checked;
            AppSettings.Default.AutoPowerOFF = this.checkAutoPowerOff.Checked;

            //------------------------撮影時・保存時の動作
            AppSettings.Default.AutoLaunchQuickPreview = this.checkAutoLaunchQuickPreview.Checked;

            //------------------------保存先設定
            AppSettings.Default.SaveFolder = this.textSaveFolder.Text;
            AppSettings.Default.SubFolderDownload = this.checkSubFolderDownload.Checked;
            AppSettings.Default.SubFolderCapture = this.checkSubFolderCapture.Checked;
            AppSettings.Default.SubFolderFolderWatcher = this.checkSubFolderFolderWatcher.Checked;

            AppSettings.Default.FolderCustomize1 = this.folderCustomize1;
            AppSettings.Default.FolderCustomize2 = this.folderCustomize2;
            AppSettings.Default.FolderCustomize3 = this.folderCustomize3;
            AppSettings.Default.FolderCustomizeSelectedIndex = this.comboFolderCustomize.SelectedIndex;
            // Example: combo items A and C from slots 0 and 2 with C selected store
            // FolderCustomizeSelectedIndex 1 and FolderCustomizeIndex 2.
            AppSettings.Default.FolderCustomizeIndex = this.indexFolderCustomize[this.comboFolderCustomize.SelectedIndex];

            //------------------------ファイル名設定
            AppSettings.Default.FileCustomize1 = this.fileCustomize1;
            AppSettings.Default.FileCustomize2 = this.fileCustomize2;
            AppSettings.Default.FileCustomize3 = this.fileCustomize3;
            AppSettings.Default.FileCustomizeSelectedIndex = this.comboFileCustomize.SelectedIndex;
            AppSettings.Default.FileCustomizeIndex = this.indexFileCustomize[this.comboFileCustomize.SelectedIndex];
            //EOS_DIGITAL固定
            AppSettings.Default.FileNamePrefix = this.textFileNamePrefix.Text;
            AppSettings.Default.FileNameFigure = int.Parse(this.textFileNameFigure.Text);
            AppSettings.Default.FileNameNumber = int.Parse(this.textFileNameNumber.Text);
            //------------------------Download設定
            AppSettings.Default.DownloadSource = this.comboDownloadTarget.SelectedIndex;
            //------------------------カメラ画像の処理設定
            AppSettings.Default.SaveCF = this.checkBoxSaveCF.Checked;
            AppSettings.Default.Rotate = this.checkBoxRotate.Checked;
            AppSettings.Default.IsSyncWithStartOfCameraLV = this.checkSyncLVStart.Checked;
            AppSettings.Default.IsSyncWithEndOfCameraLV = this.checkSyncLVEnd.Checked;

            //------------------------ほかのアプリとの連携
            //linkedAppどれか1つ true //init: linkedAppオプションを変更しない
            if (!NotifyDigitalPhotoProfessional.ConnectFlag && !NotifyZoomBrowserEX.ConnectFlag && comboLinkedApplication.Enabled)
            {
                // Only done while the user can choose freely; while DPP or ZB is connected, update
                // forces and disables the combo, and the stored choice is kept. With no program
                // listed, indexOther is -1, so IsLinkedAppOther comes out false whenever an entry
                // is selected.
                AppSettings.Default.IsLinkedAppZB = this.comboLinkedApplication.SelectedIndex == this.indexZB;
                AppSettings.Default.IsLinkedAppDPP = this.comboLinkedApplication.SelectedIndex == this.indexDPP;
                AppSettings.Default.IsLinkedAppNA = this.comboLinkedApplication.SelectedIndex == this.indexNA;
                AppSettings.Default.IsLinkedAppOther = this.comboLinkedApplication.SelectedIndex == this.indexOther;
            }
            // The program path and file-type flags come from the dialog's state whether or not the
            // combo could be edited.
            AppSettings.Default.LinkedApp = this.linkedAppDlg.LinkedApplicationName;
            AppSettings.Default.NotifyJPG = this.linkedAppDlg.CheckJPEG;
            AppSettings.Default.NotifyCRW = this.linkedAppDlg.CheckCRW;
            AppSettings.Default.NotifyCR2 = this.linkedAppDlg.CheckCR2;
            AppSettings.Default.NotifyTIF = this.linkedAppDlg.CheckTIF;

            AppSettings.Default.IsZbDispFolder = this.radioZbDispFolder.Checked;
            AppSettings.Default.IsZbSelectAction = this.radioZbSelectAction.Checked;

            AppSettings.Default.Save();
        }

        /// <summary>
        /// Works out enablement, visibility and the preview samples from the controls and the
        /// DPP/ZB connection flags. It writes no settings, so its many calls from change handlers
        /// only refresh the view.
        /// </summary>
        private void update()
        {
            //リモートでオフにしているので、もしFolverWatcherで起動した場合はこれも機能はずす
            if (this.cameraController != null)
            {
                this.checkAutoLaunch.Enabled = true; //D3 カメラ未接続で起動した場合、これをOFFにする
            }
            else
            {
                // Without a camera there is no device whose AutoPlay could change, so the box is
                // cleared and locked, and save then stores AutoLaunch as false.
                this.checkAutoLaunch.Enabled = false;
                this.checkAutoLaunch.Checked = false;
            }

            //D3 デバイスの接続が完了していると

            if (this.cameraController != null && this.cameraController.CameraModel.DeviceInfo.DeviceSubType == 0x00000002) //WFT
            {
                // A DeviceSubType of 2 locks the box but keeps the checked state that load read
                // from the device.
                this.checkAutoLaunch.Enabled = false;
            }

            //OSのバージョンが判定できて2000ならば無効
            if (Environment.OSVersion.Platform == PlatformID.Win32NT &&
                Environment.OSVersion.Version.Major == 5 &&
                Environment.OSVersion.Version.Minor == 0)
            {
                // Disabling the box also makes btnOK_Click skip the shortcut step entirely.
                this.checkRegisterShortcut.Enabled = false;
            }

            // While DPP is connected, all three subfolder options are frozen and so is the folder
            // rule combo below.
            this.checkSubFolderCapture.Enabled
                = this.checkSubFolderDownload.Enabled
                = this.checkSubFolderFolderWatcher.Enabled
                = !NotifyDigitalPhotoProfessional.ConnectFlag;

            //whether Download or Capture or WFT Auto Download
            this.comboFolderCustomize.Enabled = !NotifyDigitalPhotoProfessional.ConnectFlag
                                                && (this.checkSubFolderDownload.Checked
                                                || this.checkSubFolderCapture.Checked
                                                || this.checkSubFolderFolderWatcher.Checked);

            // Rebuilds the folder preview: '|' separators are removed from the shown rule text
            // before RenamingService converts it, and an empty rule is passed when the folder
            // combo is disabled.
            folderDisplayPanel.Clear();
            string customizedBottomFolderRule = string.Empty;
            if (this.comboFolderCustomize.Enabled)
            {
                customizedBottomFolderRule = RenamingService.ConvertRule(this.comboFolderCustomize.Text.Replace("|", ""));
            }

            this.folderDisplayPanel.AddRange(RenameCountroller.GetFolderSample(this.textSaveFolder.Text, customizedBottomFolderRule));

            this.folderDisplayPanel.Invalidate();

            // The first file-name entry shows no sample. The prefix, figure and number boxes are
            // enabled only when RenamingService finds those parts in the selected rule text.
            this.label8.Visible = (this.comboFileCustomize.SelectedIndex != 0);
            this.label9.Visible = (this.comboFileCustomize.SelectedIndex != 0);
            this.label10.Visible = (this.comboFileCustomize.SelectedIndex != 0);
            this.textFileNamePrefix.Enabled = RenamingService.HasPrefix(this.comboFileCustomize.Text);
            this.textFileNameFigure.Enabled = RenamingService.HasSequentialNumber(this.comboFileCustomize.Text);
            this.textFileNameNumber.Enabled = RenamingService.HasSequentialNumber(this.comboFileCustomize.Text);

            //リモートに入っていれば、リンクを
            if (NotifyDigitalPhotoProfessional.ConnectFlag)
            {
                // Assigning SelectedIndex re-enters update through
                // comboLinkedApplication_SelectedIndexChanged; the nested pass assigns the same
                // index, which raises no further event. If both flags are set, the ZB selection is
                // applied last.
                this.comboLinkedApplication.SelectedIndex = this.indexDPP;
                this.comboLinkedApplication.Enabled = false;
                this.btnOpenLinkedApp.Enabled = false;
            }
            if (NotifyZoomBrowserEX.ConnectFlag)
            {
                this.comboLinkedApplication.SelectedIndex = this.indexZB;
                this.comboLinkedApplication.Enabled = false;
                this.btnOpenLinkedApp.Enabled = false;
            }
            if (!NotifyZoomBrowserEX.ConnectFlag && !NotifyDigitalPhotoProfessional.ConnectFlag)
            {
                this.comboLinkedApplication.Enabled = true;
                this.btnOpenLinkedApp.Enabled = true;
            }

            // 連携アプリで Zoom Browser を選んでいる場合、Display と Fileactionの切り替え可能
            this.panel1.Visible = (this.comboLinkedApplication.SelectedIndex == this.indexZB);
            // panel1 with the ZB options shows only while ZB is selected, and its action button
            // works only in select-action mode.
            this.btnZbSelectAction.Enabled = this.radioZbSelectAction.Checked;
        }

        /// <summary>
        /// Write-only; selects the given tab, before or after the form is shown.
        /// </summary>
        public ApplicationSettings.Page TabPage
        {
            set
            {
                this.tabControl1.SelectedIndex = (int)value;
            }
        }

        /// <summary>
        /// Creates WFTPairing.lnk in the Startup folder through the Windows Script Host COM object,
        /// pointing at the path from getWFTAppPath. The shortcut is saved and the program started
        /// at once only if that executable exists; otherwise nothing is written, and the next load
        /// shows the box unchecked.
        /// </summary>
        private void registerShortcut()
        {
            // ファイルシステムの Startup ディレクトリにショートカットを作成する。
            string shortcutPlace = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
                
            // ショートカット自体の保存名
            string shortcutFile = Path.Combine(shortcutPlace, this.WFTPairingAppName + ".lnk");

            WshShellClass wshShellClass = new WshShellClass();
            IWshShortcut shortcut = (IWshShortcut)wshShellClass.CreateShortcut(shortcutFile);

            // Targetを指定するので、WFTPairingFolder内にWFTPairingExe.exe があることが前提になる
            string wftPairingApp = this.getWFTAppPath();

            if (File.Exists(wftPairingApp))
            {
                shortcut.TargetPath = wftPairingApp;
                shortcut.Description = StringTable.STR_WFT_DESCRIPTION;
                shortcut.Save();

                //WinXPからWin7への移行時の特殊対応：手動でアプリケーションを起動する
                Process.Start(wftPairingApp);
            }
        }

        /// <summary>
        /// Deletes the Startup entry found by getWFTShortcutPath, ignoring delete errors. It then
        /// asks each running process named WFTPairing whose executable path matches getWFTAppPath,
        /// ignoring case, to close its main window. Nothing happens when no Startup entry is found.
        /// </summary>
        private void removeShortcut()
        {
            string shortcutFile = this.getWFTShortcutPath();

            if (shortcutFile != string.Empty)
            {
                // /Startup内から削除する。ファイルが存在しない場合何も起きません。
                try
                {			
                    File.Delete(shortcutFile);
                }
                catch
                {
                }

                // Process停止
                foreach (Process proc in Process.GetProcessesByName(this.WFTPairingAppName))
                {
                    // The path comparison leaves an unrelated program of the same name running.
                    // CloseMainWindow only posts a close request and does not wait for the process
                    // to exit.
                    if (string.Compare(proc.MainModule.FileName, this.getWFTAppPath(), true) == 0)
                    {
                        // 本当に現在起動しているプロセスがWFTPairingかをチェックしてから停止すること。
                        proc.CloseMainWindow();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the full path of a Startup-folder file whose name, ignoring case and extension,
        /// is WFTPairing, or an empty string. If several match, the last one listed wins. load and
        /// btnOK_Click treat a non-empty result as "registered".
        /// </summary>
        private string getWFTShortcutPath()
        {
            string result = string.Empty;

            string startDir = Environment.GetFolderPath(Environment.SpecialFolder.Startup);

            string[] files = Directory.GetFiles(startDir);

            foreach (string file in files)
            {
                string fname = Path.GetFileNameWithoutExtension(file);

                // Startup 指定のディレクトリからWFTPairingの.lnkファイルを探して返す。
                if (string.Compare(fname, this.WFTPairingAppName, true) == 0)
                {
                    result = file;
                }
            }

            return result;
        }

        /// <summary>
        /// Expected location of the pairing program: a WFTPairing subfolder beside this assembly,
        /// so an assembly in &lt;dir&gt; gives &lt;dir&gt;\WFTPairing\WFTPairing.exe. Existence is
        /// not checked here.
        /// </summary>
        private string getWFTAppPath()
        {
            // Targetを指定するので、WFTPairingFolder内にWFTPairingExe.exe があることが前提になる
            // とりあえず Assemblyのある場所から探す
            Assembly selfDir = Assembly.GetExecutingAssembly();

            string subFolder = Path.Combine(Path.GetDirectoryName(selfDir.Location), this.WFTPairingFolder);

            string wftPairingApp = Path.Combine(subFolder, this.WFTPairingAppName + ".exe");

            return wftPairingApp;
        }


        #endregion

        #region EventHandler

        /// <summary>
        /// Shows the folder browser in a loop until the user cancels or a folder passes
        /// checkSavePath and, when ZB is the linked app, is either browsable by ZB or confirmed
        /// with OK. A rejected folder reopens the browser. Accepting a folder sets the path, marks
        /// it modified for btnOK_Click and refreshes the folder preview.
        /// </summary>
        private void btnSaveFolder_Click(object sender, System.EventArgs e)
        {
            CustomControl.FolderBrowser browser = new CustomControl.FolderBrowser();
            bool isOK = true;
            browser.SelectedPath = this.textSaveFolder.Text;

            do
            {
                DialogResult result = browser.ShowDialog();
                if (result != System.Windows.Forms.DialogResult.OK)
                {
                    break; //cancel
                }
                isOK = true;
                if (isOK)
                {
                    // An unusable folder shows a message, and the loop then reopens the browser.
                    isOK = checkSavePath(browser.SelectedPath); //ここで保存先をチェックして無効だったら最初から　2003からok 
                    if (isOK == false)
                    {
                        System.Windows.Forms.MessageBox.Show(this, StringTable.MSG_INVALID_SAVE_PATH.Replace("\\n", "\n"), "EOS Utility");
                    }
                }
                // The ZB check runs only for a valid folder; answering Cancel to its warning also
                // reopens the browser.
                if (isOK &&
                    this.comboLinkedApplication.SelectedIndex == this.indexZB &&
                    !this.isBrowsableZB(browser.SelectedPath) &&
                    DialogResult.OK != System.Windows.Forms.MessageBox.Show(this, StringTable.MSG_ZB_NOT_BROWSABLE, "EOS Utility", MessageBoxButtons.OKCancel))
                {
                    isOK = false;
                }

                if (isOK)
                {
                    this.textSaveFolder.Text = browser.SelectedPath;
                    this.textSaveFolder.Modified = true;
                    // Called directly to run update() and redraw the sample under the new root
                    // folder.
                    this.comboFolderCustomize_SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
            while (isOK == false);

        }

        // test code to remove trailing single whitespaces i.e. extra extra \ - not very elegant but it works...
        private string lastSpaceCut(string rule)
        {
            // 最後の文字を取得する。( |=分割文字なので除去した状態で判定する。)。最後の文字がスペースであれば
            // スペースでないものが出るまでスペースを削除し続ける。
            string subRule = rule.Replace("|", "");
            // Strips trailing half-width and full-width (U+3000) spaces from a rule while keeping
            // its '|' separators; the last character is judged with pipes removed. Example: "AB |"
            // has a space last once pipes are ignored; scanning back skips '|', removes the space
            // and stops at 'B', giving "AB|". The loop stops before index 0, so the first
            // character is never removed.
            if (subRule.Length > 0)
            {
                char lastSpace = subRule[subRule.Length - 1];
                if (lastSpace == ' ' || lastSpace == 0x3000)
                {
                    for (int i = rule.Length - 1; i > 0; i--)
                    {
                        lastSpace = rule[i];
                        if (lastSpace != '|' && lastSpace != ' ' && lastSpace != 0x3000) { break; }
                        else if (lastSpace != '|') { rule = rule.Remove(i, 1); }
                    }
                }
            }
            return rule;
        }


        /// <summary>
        /// Opens the folder dialog on the slot of the current selection, loaded with this form's
        /// working rules. On OK the rules are trimmed by lastSpaceCut and pushed back so getText
        /// shows the trimmed text; the combo is rebuilt, and the same slot is reselected if it
        /// still has text, otherwise the first entry. Cancel changes nothing.
        /// </summary>
        private void btnFolderCustomize_Click(object sender, System.EventArgs e)
        {
            int lastIndex = indexFolderCustomize[this.comboFolderCustomize.SelectedIndex];

            folderNameDlg.setRule(1, folderCustomize1);
            folderNameDlg.setRule(2, folderCustomize2);
            folderNameDlg.setRule(3, folderCustomize3);
            this.folderNameDlg.TabPageIndex = lastIndex;

            if (System.Windows.Forms.DialogResult.OK == this.folderNameDlg.ShowDialog())
            {
                folderCustomize1 = lastSpaceCut(this.folderNameDlg.getRule(1));
                folderCustomize2 = lastSpaceCut(this.folderNameDlg.getRule(2));
                folderCustomize3 = lastSpaceCut(this.folderNameDlg.getRule(3));

                this.folderNameDlg.setRule(1, folderCustomize1);
                this.folderNameDlg.setRule(2, folderCustomize2);
                this.folderNameDlg.setRule(3, folderCustomize3);

                int index = 0;

                this.comboFolderCustomize.Items.Clear();

                foreach (string line in this.folderNameDlg.getText())
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        this.indexFolderCustomize[this.comboFolderCustomize.Items.Add(line)] = index;
                    }
                    index++;
                }

                //先頭を選択状態に
                this.comboFolderCustomize.SelectedIndex = 0;
                // Example: previous slot 2 and new texts "A", "", "C" reselect C at position 1; if
                // slot 2 is now empty, position 0 stays selected. Each assignment raises the
                // index-change handler and so update().
                for (int i = 0; i < this.comboFolderCustomize.Items.Count; i++)
                {
                    if (this.indexFolderCustomize[i] == lastIndex)
                    {
                        this.comboFolderCustomize.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void checkSubFolder_CheckedChanged(object sender, System.EventArgs e)
        {
            this.update();
        }

        /// <summary>
        /// Same flow as the folder customize button, but it also hands the current start number and
        /// figure to the dialog, and the file rules are stored without lastSpaceCut trimming.
        /// </summary>
        private void btnFileNameCustomize_Click(object sender, System.EventArgs e)
        {
            int lastIndex = indexFileCustomize[this.comboFileCustomize.SelectedIndex];

            this.fileNameDlg.SequentialNumber = int.Parse(this.textFileNameNumber.Text);
            this.fileNameDlg.FigureNumber = int.Parse(this.textFileNameFigure.Text);
            this.fileNameDlg.setRule(1, fileCustomize1);
            this.fileNameDlg.setRule(2, fileCustomize2);
            this.fileNameDlg.setRule(3, fileCustomize3);
            this.fileNameDlg.TabPageIndex = lastIndex;

            if (System.Windows.Forms.DialogResult.OK == this.fileNameDlg.ShowDialog())
            {
                fileCustomize1 = this.fileNameDlg.getRule(1);
                fileCustomize2 = this.fileNameDlg.getRule(2);
                fileCustomize3 = this.fileNameDlg.getRule(3);
                this.comboFileCustomize.Items.Clear();

                int index = 0;
                foreach (string line in this.fileNameDlg.getText())
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        this.indexFileCustomize[this.comboFileCustomize.Items.Add(line)] = index;
                    }
                    index++;
                }

                //先頭を選択状態に
                this.comboFileCustomize.SelectedIndex = 0;
                for (int i = 0; i < this.comboFileCustomize.Items.Count; i++)
                {
                    if (this.indexFileCustomize[i] == lastIndex)
                    {
                        this.comboFileCustomize.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes reserved characters from typed or pasted prefix text, then drops one leading
        /// space or dot with a message. Each rewrite of Text raises this handler again, so "..ab"
        /// shows the message twice and ends as "ab". Ends by refreshing the file-name sample.
        /// </summary>
        private void textFileNamePrefix_TextChanged(object sender, System.EventArgs e)
        {
            // 入力できる文字
            // 0x0000?  0x0001~0x0019 | 0x0022(")0x002A(*)0x002F(/)0x003A(:)0x003C(<)0x003E(>)0x003F(?)0x005C(\)0x007C(|)
            if (!Regex.IsMatch(this.textFileNamePrefix.Text, "^[^\\\\^/^:^*^<^>^|^?^\\\"]+$"))
            {
                // Keeps only the characters outside the class, concatenated in order. An empty
                // prefix also fails the '+' pattern, but it rebuilds as empty, which leaves Text
                // unchanged and raises no further event.
                MatchCollection mc = Regex.Matches(this.textFileNamePrefix.Text, "[^\\\\^/^:^*^<^>^|^?^\\\"]");
                string tempText = string.Empty;

                foreach (Match m in mc)
                {
                    tempText += m.Value;
                }

                this.textFileNamePrefix.Text = tempText;
            }

            if (this.textFileNamePrefix.Text.Length > 0)
            {
                string tempText = this.textFileNamePrefix.Text.Substring(0, 1);

                if (tempText == " " || tempText == ".")
                {
                    System.Windows.Forms.MessageBox.Show(this, StringTable.MSG_FC_INVALIDNAME.Replace("\\n", "\n"), "EOS Utility");
                    this.textFileNamePrefix.Text = this.textFileNamePrefix.Text.Substring(1);
                }
            }
            this.comboFileCustomize_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void textFileNameFigure_Leave(object sender, System.EventArgs e)
        {
            this.updateFileName();
        }

        private void textFileNameFigure_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the figure at once; Handled stops the key from reaching the box.
            if (e.KeyCode == Keys.Return)
            {
                this.updateFileName();
                e.Handled = true;
            }
        }

        private void textFileNameNumber_Leave(object sender, System.EventArgs e)
        {
            // An empty number becomes 0 on leaving; that assignment already raises TextChanged and
            // updateFileName, which then runs a second time below.
            if (this.textFileNameNumber.Text == string.Empty)
            {
                this.textFileNameNumber.Text = "0";
            }

            this.updateFileName();
        }

        private void textFileNameNumber_TextChanged(object sender, System.EventArgs e)
        {
            this.updateFileName();
        }

        /// <summary>
        /// Checks the figure (digit count, 1 to 9), clamps the start number to fit it, then
        /// refreshes the sample. An empty number box is left for textFileNameNumber_Leave to fill.
        /// An empty or out-of-range figure is replaced by the saved FileNameFigure, with a message.
        /// </summary>
        private void updateFileName()
        {
            if (this.textFileNameNumber.Text == string.Empty)
            {
                return;
            }

            int figure = 0;
            if (this.textFileNameFigure.Text.Length != 0)
            {
                figure = int.Parse(this.textFileNameFigure.Text);
            }
            if (figure < 1 || 9 < figure)
            {
                this.textFileNameFigure.Text = AppSettings.Default.FileNameFigure.ToString();
                this.textFileNameFigure.SelectAll();
                System.Windows.Forms.MessageBox.Show(this, StringTable.MSG_INVALID_NUMBER_FIGURE.Replace("\\n", "\n"), "EOS Utility");
            }

            //暫定対応
            int number = int.Parse(this.textFileNameNumber.Text);
            int size = int.Parse(this.textFileNameFigure.Text);

            // 10の２乗
            // 10の３乗
            // 1000 - 1  // 999
            int changable = (int)(Math.Pow(10, size)) - 1;
            // Example: figure 3 gives 10^3 - 1 = 999, so 12345 becomes 999. Writing the number
            // text re-enters this method through TextChanged, and that pass finds the number in
            // range.
            if (number > changable)
            {
                number = changable;
                this.textFileNameNumber.Text = changable.ToString();
            }

            // Stops the user from typing more digits than the figure allows.
            this.textFileNameNumber.MaxLength = int.Parse(this.textFileNameFigure.Text);
            
            this.comboFileCustomize_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Blocks typing of the nine characters that Windows forbids in file names; pasted text is
        /// cleaned by textFileNamePrefix_TextChanged instead.
        /// </summary>
        private void textFileNamePrefix_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 0x0000? いけるぽ!
            //0x0001 ~ 0x0019 | 0x0022(") 0x002A(*) 0x002F(/) 0x003A(:) 0x003C(<) 0x003E(>) 0x003F(?) 0x005C(\) 0x007C(|)
            //013 0001 1 SOH (start of heading) | 034 022 " 042 002A * 047 002F / 072 003A : 074 003C < 076 003E > 077 3F ? 092 005C \ 124 007C |
            if (
            (e.KeyChar == (char)0x5C) ||		//"\"
            (e.KeyChar == (char)0x2F) ||		//"/"
            (e.KeyChar == (char)0x3A) ||		//":"
            (e.KeyChar == (char)0x2A) ||		//"*"
            (e.KeyChar == (char)0x3C) ||		//"<"
            (e.KeyChar == (char)0x3E) ||		//">"
            (e.KeyChar == (char)0x7C) ||		//"|"
            (e.KeyChar == (char)0x3F) ||		//"?"
            (e.KeyChar == (char)0x22)		    //"""
            )
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by the figure and number boxes: only the digits 0-9 and Backspace (0x8) get
        /// through; any other key is marked handled and dropped.
        /// </summary>
        private void textFileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 数字とBackSpaceのみ入力可能
            if (e.KeyChar != (char)0x30 &&
                e.KeyChar != (char)0x31 &&
                e.KeyChar != (char)0x32 &&
                e.KeyChar != (char)0x33 &&
                e.KeyChar != (char)0x34 &&
                e.KeyChar != (char)0x35 &&
                e.KeyChar != (char)0x36 &&
                e.KeyChar != (char)0x37 &&
                e.KeyChar != (char)0x38 &&
                e.KeyChar != (char)0x39
                )
            {
                if (e.KeyChar == 0x8) { return; }
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Selects the whole value on focus so that typing replaces it; the cast requires the
        /// sender to be a TextBox.
        /// </summary>
        private void textFileName_Enter(object sender, EventArgs e)
        {
            //O.K. select all when select
            TextBox tmpBox = (TextBox)sender;
            tmpBox.SelectAll();
        }

        //------------------------リンクしたアプリケーション設定
        private void btnOpenLinkedApp_Click(object sender, System.EventArgs e)
        {
            // After OK the combo is rebuilt from scratch. An empty path gives DPP 0, ZB 1, NA 2,
            // indexOther -1, with NA selected. A non-empty path gives DPP 0, ZB 1, the program's
            // file name 2, NA 3, with that entry selected. The new selection triggers update(),
            // and save later stores the path from the dialog.
            if (this.linkedAppDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string newLinkedApp = this.linkedAppDlg.LinkedApplicationName;

                if (newLinkedApp == null || newLinkedApp == string.Empty)
                {
                    this.comboLinkedApplication.Items.Clear();
                    this.indexDPP = this.comboLinkedApplication.Items.Add("Digital Photo Professional");
                    this.indexZB = this.comboLinkedApplication.Items.Add("ZoomBrowser EX");
                    this.indexNA = this.comboLinkedApplication.Items.Add(StringTable.STR_NO_LINKEDAPP);
                    this.indexOther = -1;
                    this.comboLinkedApplication.SelectedIndex = this.indexNA;
                }

                if (newLinkedApp != null && newLinkedApp != string.Empty)
                {
                    this.comboLinkedApplication.Items.Clear();
                    this.indexDPP = this.comboLinkedApplication.Items.Add("Digital Photo Professional");
                    this.indexZB = this.comboLinkedApplication.Items.Add("ZoomBrowser EX");
                    this.indexOther = this.comboLinkedApplication.Items.Add(Path.GetFileName(newLinkedApp));
                    this.indexNA = this.comboLinkedApplication.Items.Add(StringTable.STR_NO_LINKEDAPP);
                    this.comboLinkedApplication.SelectedIndex = this.indexOther;
                }
            }
        }

        private void comboLinkedApplication_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Refreshes the ZB panel and the other controls that depend on the linked-app choice.
            this.update();
        }

        #endregion

        /// <summary>
        /// Wired to radioZbSelectAction; update() enables the ZB action button only while this
        /// option is checked.
        /// </summary>
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            this.update();
        }

        /// <summary>
        /// btnOK's DialogResult closes the form after this runs. Settings are saved first; AutoPlay
        /// and the Startup shortcut are changed only where the checkbox differs from the current
        /// system state.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            save();

            if (cameraController != null) //D3 リモートとの接続を考慮
            {
                bool isAutoPlay = DeviceHelper.IsAutoPlay(cameraController.CameraModel.DeviceInfo);
                if (this.checkAutoLaunch.Checked)
                {
                    if (!isAutoPlay)
                    {
                        DeviceHelper.SetAutoPlayHandler(cameraController.CameraModel.DeviceInfo, true);
                    }
                }
                else
                {
                    if (isAutoPlay)
                    {
                        DeviceHelper.SetAutoPlayHandler(cameraController.CameraModel.DeviceInfo, false);
                    }
                }
            }

            if (this.checkRegisterShortcut.Enabled)
            {
                // 設定と状態が異なる場合のみ処理する。(変更した場合)
                bool isRegistered = (this.getWFTShortcutPath() != string.Empty);

                if (this.checkRegisterShortcut.Checked)
                {
                    if (!isRegistered)
                    {
                        this.registerShortcut();
                    }
                }
                else
                {
                    if (isRegistered)
                    {
                        this.removeShortcut();
                    }
                }
            }

            // 書き込み時のエラー回避のために、一つ序盤から見るようにさせておく
            if (this.textSaveFolder.Modified)
            {
                // Only after a folder was chosen in the browser during this session, since load
                // resets Modified.
                NotifyDigitalPhotoProfessional.BackupSaveFolder = AppSettings.Default.SaveFolder;
            }
        }

        /// <summary>
        /// Returns false when the second path segment is DCIM in any case, that is, a folder under
        /// a drive's DCIM folder. Example: D:\DCIM\100PHOTO splits into D:, DCIM, 100PHOTO and
        /// gives false; D:\Photos\DCIM gives true. Only the directory separator character splits
        /// the path.
        /// </summary>
        public bool isBrowsableZB(string directoryName)
        {
            // ZBでブラウズできない条件
            // ①DCIMタグが使われる
            // 例　D:/DCIM/100PHOTO/IMG_4025.JPG
            // 例　C:/DCIM/100PHOTO/IMG_4025.JPG

            string[] dirs = directoryName.Split(Path.DirectorySeparatorChar);
            if (dirs.Length > 1 && string.Compare(dirs[1], "DCIM", true) == 0) { return false; }

            return true;
        }

        /// <summary>
        /// Decides whether a folder can be used as the save target. SetCurrentDirectory serves as
        /// an existence and access probe and, as a side effect, changes the process's current
        /// directory, which GetDriveType(null) then inspects. A non-root folder carrying the System
        /// attribute is also rejected; the root itself skips that test.
        /// </summary>
        public static bool checkSavePath(string directoryName)
        {
            // プログラム的にチェックすることが可能なエラーとして、以下のものがある。
            // ①設定パスが、CD-ROM/RAMDISKドライブ(書き込み禁止)指定されている。					->NG
            // ②設定したパスのフォルダにアクセス権をもっていない。								->NG
            // ③設定したパスにアクセスフォルダがSYSTEMになっている。アクセス権がない状態。		->NG

            //パスが無い場合

            try
            {
                Directory.SetCurrentDirectory(directoryName);
            }
            catch
            {
                return false;
            }

            // ドライブの種類の取得(途中にアクセスがあると正しい結果が得られない)。
            int status = GetDriveType(null);
            // The three cases fall through to one return, so removable, fixed, remote and RAM-disk
            // drives all go on to the attribute check.
            switch (status)
            {
                case DRIVE_UNKNOWN:		// The drive type cannot be determined. 
                case DRIVE_NO_ROOT_DIR:	// The root directory does not exist.
                case DRIVE_CDROM:		// The drive is a CD-ROM drive.
                    return false;
            }

            // The root comparison ignores case, so choosing the drive root itself never reads
            // attributes.
            String rootPath = Path.GetPathRoot(directoryName);
            // RootDirectoryの属性の取得
            if (string.Compare(rootPath, directoryName, true) != 0)
            {
                FileAttributes fileAttribute = File.GetAttributes(directoryName);
                // 属性にSystemを含んでいないかをチェック
                if ((fileAttribute & FileAttributes.System) != 0)
                {
                    return false;
                }
            }
            return true;
        }

        private void btnZbSelectAction_Click(object sender, System.EventArgs e)
        {
            // Passes this form's window handle to the ZB action dialog call.
            NotifyZoomBrowserEX.ActionDialog(this.Handle);
        }

        private void comboFolderCustomize_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.update();
        }

        /// <summary>
        /// Builds the sample file name for every entry except the first. RenamingService.UserPrefix
        /// is swapped for the unsaved prefix text only for this call and restored once the sample
        /// is built. The empty catch covers parse failures while a numeric box is empty or
        /// half-loaded and leaves the previous sample; update() runs in every case.
        /// </summary>
        private void comboFileCustomize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.comboFileCustomize.SelectedIndex != 0)
                {
                    string backup = RenamingService.UserPrefix;
                    RenamingService.UserPrefix = this.textFileNamePrefix.Text;
                    this.label9.Text = RenameCountroller.GetFileSample(RenamingService.ConvertRule(this.comboFileCustomize.Text), int.Parse(this.textFileNameFigure.Text), int.Parse(this.textFileNameNumber.Text));
                    RenamingService.UserPrefix = backup;

                    this.label8.Show();
                    this.label9.Show();
                    this.label10.Show();
                }
            }
            catch
            {
            }

            this.update();
        }

        private void btnVersion_Click(object sender, EventArgs e)
        {
            // Modal version box, disposed as soon as it closes.
            VersionDialog dlg = new VersionDialog();
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void shutDownEventHandler(object sender, EventArgs e) //D3									// カメラのシャットダウンイベントハンドラ
        {
            // Camera events can arrive on another thread, so the call is re-posted to the UI
            // thread with BeginInvoke; there it only changes the window title to the disconnected
            // text.
            if (this.InvokeRequired)
            {
                EventHandler d = new EventHandler( this.shutDownEventHandler ); 
                this.BeginInvoke( d, new Object[] { sender, e } );
            }
            else {
                this.Text = StringTable.STR_DEVICE_DISCONNECTED;
            }
        }

        private void errorEventHandler(object sender, ErrorEventArgs e) //D3								// カメラの通信エラーのハンドラ
        {
            // Marshalled to the UI thread the same way; error code 0xC1 is handled as a shutdown,
            // and any other code is ignored here.
            if (this.InvokeRequired)
            {
                ErrorEventHandler errorEvent = new ErrorEventHandler(errorEventHandler);
                this.BeginInvoke(errorEvent, new object[] { sender, e });
            }
            else
            {
                if (e.ErrorCode == 0xC1)
                {
                    shutDownEventHandler(sender, e);
                }
            }
        }

    }
}
