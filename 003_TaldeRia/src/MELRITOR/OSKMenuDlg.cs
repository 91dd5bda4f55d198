/*
 * A dialog that lists users and cameras and turns every button and menu command into an event for
 * a host window, so the host performs the work and refreshes the lists. The host fills each list
 * by calling InitUserView or InitCameraView and then SetUserListItem or SetCameraListItem once per
 * row. In its handlers it reads SelectedUserIndex or SelectedCameraIndex. Selecting or entering a
 * list records the row index and enables or disables the matching edit and delete commands.
 * Closing goes through a Yes/No question whose answer sets m_Close, which FormClosing uses to
 * allow or cancel the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELRITOR
{
	/// <summary>
	/// OS통합카드 받는 사람, 보내는 사람 운영 성명을 보여주는 화면
	/// XMC:OS통합카드, User:사용자, Camera:카메라
	/// </summary>
	public class OSKMenuDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each event is raised with this form as sender and empty EventArgs, and only when a
		/// handler is attached, so a command with no subscriber does nothing.
		/// </summary>
		public event System.EventHandler XMCInitEvent;
		public event System.EventHandler XMCCopyEvent;
		public event System.EventHandler XMCBackupEvent;
		public event System.EventHandler XMCRestoreEvent;
		public event System.EventHandler UserSetEvent;
		public event System.EventHandler UserDelEvent;
		public event System.EventHandler UserEditEvent;
		public event System.EventHandler CameraSetEvent;
		public event System.EventHandler CameraEditEvent;
		public event System.EventHandler CameraDelEvent;

		public event System.EventHandler VersionInfoEvent;
		public event System.EventHandler CardInfoEvent;

		/// <summary>
		/// FormCloseEvent is raised after the user answers Yes to the closing question, and
		/// FormCloseCancelEvent after No.
		/// </summary>
		public event System.EventHandler FormCloseEvent;
		public event System.EventHandler FormCloseCancelEvent;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Button OSKBackup;
		private System.Windows.Forms.Button OSKCopy;
		private System.Windows.Forms.ListView userListView;
		private System.Windows.Forms.ColumnHeader userName;
		private System.Windows.Forms.ColumnHeader userAttribute;
		private System.Windows.Forms.ListView cameraListView;
		private System.Windows.Forms.ColumnHeader cameraModel;
		private System.Windows.Forms.ColumnHeader cameraSerial;
		private System.Windows.Forms.ColumnHeader cameraMemo;
		private System.Windows.Forms.Button UserSet;
		private System.Windows.Forms.Button UserEdit;
		private System.Windows.Forms.Button UserDel;
		private System.Windows.Forms.Button CameraAdd;
		private System.Windows.Forms.Button CameraEdit;
		private System.Windows.Forms.Button CameraDel;
		private System.Windows.Forms.Button OSKUtilExit;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem QuitApplicationToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem OSCardsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem OSCardsBackupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem OSCardsCopyToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem OSCardsInitializeToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem UserInfoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem UserInfoAddToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem UserInfoEditToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem UserInfoDeleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CameraInfoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CameraInfoAddToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem CameraInfoEditToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CameraInfoDeleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem VersionInfoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CardInfoToolStripMenuItem;
		/// <summary>
		/// Zero-based position of the selected row in userListView, starting at 0; an empty
		/// selection returns early in the handler, so this keeps the last selected index.
		/// </summary>
		private uint m_SelectedUserIndex;
		private uint m_SelectedCameraIndex;
		/// <summary>
		/// Shared by the three picture-box paint handlers; each one disposes the previous bitmap
		/// before loading its own.
		/// </summary>
		private System.Drawing.Bitmap bitmap;

		/// <summary>
		/// True once closing has been confirmed or requested by the host; FormClosing lets the
		/// close proceed and resets it in its else branch.
		/// </summary>
		private bool m_Close = false;
		private GroupBox groupBox1;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private PictureBox pictureBox3;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OSKMenuDlg));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.OSKBackup = new System.Windows.Forms.Button();
			this.OSKCopy = new System.Windows.Forms.Button();
			this.userListView = new System.Windows.Forms.ListView();
			this.userName = new System.Windows.Forms.ColumnHeader();
			this.userAttribute = new System.Windows.Forms.ColumnHeader();
			this.cameraListView = new System.Windows.Forms.ListView();
			this.cameraModel = new System.Windows.Forms.ColumnHeader();
			this.cameraSerial = new System.Windows.Forms.ColumnHeader();
			this.cameraMemo = new System.Windows.Forms.ColumnHeader();
			this.UserSet = new System.Windows.Forms.Button();
			this.UserEdit = new System.Windows.Forms.Button();
			this.UserDel = new System.Windows.Forms.Button();
			this.CameraAdd = new System.Windows.Forms.Button();
			this.CameraEdit = new System.Windows.Forms.Button();
			this.CameraDel = new System.Windows.Forms.Button();
			this.OSKUtilExit = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.QuitApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
	
			this.OSCardsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OSCardsBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OSCardsCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.OSCardsInitializeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

			this.UserInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UserInfoAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UserInfoEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UserInfoDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CameraInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CameraInfoAddToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.CameraInfoEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CameraInfoDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

			this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.VersionInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CardInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// OSKBackup
			// 
			resources.ApplyResources(this.OSKBackup, "OSKBackup");
			this.OSKBackup.Name = "OSKBackup";
			this.OSKBackup.UseVisualStyleBackColor = true;
			this.OSKBackup.Click += new System.EventHandler(this.OSKBackup_Click);
			//
			// OSKCopy
			// 
			resources.ApplyResources(this.OSKCopy, "OSKCopy");
			this.OSKCopy.Name = "OSKCopy";
			this.OSKCopy.UseVisualStyleBackColor = true;
			this.OSKCopy.Click += new System.EventHandler(this.OSKCopy_Click);
			// 
			// userListView
			// 
			this.userListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.userName,
            this.userAttribute});
			resources.ApplyResources(this.userListView, "userListView");
			this.userListView.FullRowSelect = true;
			this.userListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("userListView.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("userListView.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("userListView.Items2")))});
			this.userListView.MultiSelect = false;
			this.userListView.Name = "userListView";
			this.userListView.UseCompatibleStateImageBehavior = false;
			this.userListView.View = System.Windows.Forms.View.Details;
			this.userListView.DoubleClick += new System.EventHandler(this.UserEdit_Click);
			this.userListView.Enter += new System.EventHandler(this.userListView_SelectedIndexChanged);
			this.userListView.SelectedIndexChanged += new System.EventHandler(this.userListView_SelectedIndexChanged);
			// 
			// userName
			// 
			resources.ApplyResources(this.userName, "userName");
			// 
			// userAttribute
			// 
			resources.ApplyResources(this.userAttribute, "userAttribute");
			// 
			// cameraListView
			// 
			this.cameraListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cameraModel,
            this.cameraSerial,
            this.cameraMemo});
			resources.ApplyResources(this.cameraListView, "cameraListView");
			this.cameraListView.FullRowSelect = true;
			this.cameraListView.Name = "cameraListView";
			this.cameraListView.UseCompatibleStateImageBehavior = false;
			this.cameraListView.View = System.Windows.Forms.View.Details;
			this.cameraListView.DoubleClick += new System.EventHandler(this.CameraEdit_Click);
			this.cameraListView.Enter += new System.EventHandler(this.cameraListView_SelectedIndexChanged);
			this.cameraListView.SelectedIndexChanged += new System.EventHandler(this.cameraListView_SelectedIndexChanged);
			// 
			// cameraModel
			// 
			resources.ApplyResources(this.cameraModel, "cameraModel");
			// 
			// cameraSerial
			// 
			resources.ApplyResources(this.cameraSerial, "cameraSerial");
			// 
			// cameraMemo
			// 
			resources.ApplyResources(this.cameraMemo, "cameraMemo");
			// 
			// UserSet
			// 
			resources.ApplyResources(this.UserSet, "UserSet");
			this.UserSet.Name = "UserSet";
			this.UserSet.UseVisualStyleBackColor = true;
			this.UserSet.Click += new System.EventHandler(this.UserSet_Click);
			// 
			// UserEdit
			// 
			resources.ApplyResources(this.UserEdit, "UserEdit");
			this.UserEdit.Name = "UserEdit";
			this.UserEdit.UseVisualStyleBackColor = true;
			this.UserEdit.Click += new System.EventHandler(this.UserEdit_Click);
			// 
			// UserDel
			// 
			resources.ApplyResources(this.UserDel, "UserDel");
			this.UserDel.Name = "UserDel";
			this.UserDel.UseVisualStyleBackColor = true;
			this.UserDel.Click += new System.EventHandler(this.UserDel_Click);
			// 
			// CameraAdd
			// 
			resources.ApplyResources(this.CameraAdd, "CameraAdd");
			this.CameraAdd.Name = "CameraAdd";
			this.CameraAdd.UseVisualStyleBackColor = true;
			this.CameraAdd.Click += new System.EventHandler(this.CameraSet_Click);
			// 
			// CameraEdit
			// 
			resources.ApplyResources(this.CameraEdit, "CameraEdit");
			this.CameraEdit.Name = "CameraEdit";
			this.CameraEdit.UseVisualStyleBackColor = true;
			this.CameraEdit.Click += new System.EventHandler(this.CameraEdit_Click);
			// 
			// CameraDel
			// 
			resources.ApplyResources(this.CameraDel, "CameraDel");
			this.CameraDel.Name = "CameraDel";
			this.CameraDel.UseVisualStyleBackColor = true;
			this.CameraDel.Click += new System.EventHandler(this.CameraDel_Click);
			// 
			// OSKUtilExit
			// 
			this.OSKUtilExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.OSKUtilExit, "OSKUtilExit");
			this.OSKUtilExit.Name = "OSKUtilExit";
			this.OSKUtilExit.UseVisualStyleBackColor = true;
			this.OSKUtilExit.Click += new System.EventHandler(this.OSKUtilExit_Click);
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			//
			// menuStrip1
			// 
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.OSCardsToolStripMenuItem, 
			this.UserInfoToolStripMenuItem,
			this.CameraInfoToolStripMenuItem,
            this.HelpToolStripMenuItem});
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Stretch = false;
			//
			// FileToolStripMenuItem
			// 
			this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.QuitApplicationToolStripMenuItem});
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			resources.ApplyResources(this.FileToolStripMenuItem, "FileToolStripMenuItem");
			// 
			// QuitApplicationToolStripMenuItem
			// 
			this.QuitApplicationToolStripMenuItem.Name = "QuitApplicationToolStripMenuItem";
			resources.ApplyResources(this.QuitApplicationToolStripMenuItem, "QuitApplicationToolStripMenuItem");
			this.QuitApplicationToolStripMenuItem.Click += new System.EventHandler(this.OSKUtilExit_Click);
			// 
			// OSCardsToolStripMenuItem 
			// 
			this.OSCardsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.OSCardsBackupToolStripMenuItem,
			this.OSCardsCopyToolStripMenuItem,
            this.toolStripSeparator3,
            this.OSCardsInitializeToolStripMenuItem});
			this.OSCardsToolStripMenuItem.Name = "OSCardsToolStripMenuItem";
			resources.ApplyResources(this.OSCardsToolStripMenuItem, "OSCardsToolStripMenuItem");
			// 
			// OSCardsBackupToolStripMenuItem 
			// 
			this.OSCardsBackupToolStripMenuItem.Name = "OSCardsBackupToolStripMenuItem";
			resources.ApplyResources(this.OSCardsBackupToolStripMenuItem, "OSCardsBackupToolStripMenuItem");
			this.OSCardsBackupToolStripMenuItem.Click += new System.EventHandler(this.OSKBackup_Click);
			// 
			// OSCardsCopyToolStripMenuItem 
			// 
			this.OSCardsCopyToolStripMenuItem.Name = "OSCardsCopyToolStripMenuItem";
			resources.ApplyResources(this.OSCardsCopyToolStripMenuItem, "OSCardsCopyToolStripMenuItem");
			this.OSCardsCopyToolStripMenuItem.Click += new System.EventHandler(this.OSKCopy_Click);
			// 
			// toolStripSeparator3 
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// OSCardsInitializeToolStripMenuItem 
			// 
			this.OSCardsInitializeToolStripMenuItem.Name = "OSCardsInitializeToolStripMenuItem";
			resources.ApplyResources(this.OSCardsInitializeToolStripMenuItem, "OSCardsInitializeToolStripMenuItem");
			this.OSCardsInitializeToolStripMenuItem.Click += new System.EventHandler(this.OSKInit_Click);
			// 
			// UserInfoToolStripMenuItem 
			// 
			this.UserInfoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.UserInfoAddToolStripMenuItem,
			this.UserInfoEditToolStripMenuItem,
			this.UserInfoDeleteToolStripMenuItem});
			this.UserInfoToolStripMenuItem.Name = "UserInfoToolStripMenuItem";
			resources.ApplyResources(this.UserInfoToolStripMenuItem, "UserInfoToolStripMenuItem");
			// 
			// UserInfoAddToolStripMenuItem 
			// 
			this.UserInfoAddToolStripMenuItem.Name = "UserInfoAddToolStripMenuItem";
			resources.ApplyResources(this.UserInfoAddToolStripMenuItem, "UserInfoAddToolStripMenuItem");
			this.UserInfoAddToolStripMenuItem.Click += new System.EventHandler(this.UserSet_Click);
			// 
			// UserInfoEditToolStripMenuItem 
			// 
			resources.ApplyResources(this.UserInfoEditToolStripMenuItem, "UserInfoEditToolStripMenuItem");
			this.UserInfoEditToolStripMenuItem.Name = "UserInfoEditToolStripMenuItem";
			this.UserInfoEditToolStripMenuItem.Click += new System.EventHandler(this.UserEdit_Click);
			// 
			// UserInfoDeleteToolStripMenuItem 
			// 
			resources.ApplyResources(this.UserInfoDeleteToolStripMenuItem, "UserInfoDeleteToolStripMenuItem");
			this.UserInfoDeleteToolStripMenuItem.Name = "UserInfoDeleteToolStripMenuItem";
			this.UserInfoDeleteToolStripMenuItem.Click += new System.EventHandler(this.UserDel_Click);
			// 
			// CameraInfoToolStripMenuItem 
			// 
			this.CameraInfoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.CameraInfoAddToolStripMenuItem1,
			this.CameraInfoEditToolStripMenuItem,
			this.CameraInfoDeleteToolStripMenuItem});
			this.CameraInfoToolStripMenuItem.Name = "CameraInfoToolStripMenuItem";
			resources.ApplyResources(this.CameraInfoToolStripMenuItem, "CameraInfoToolStripMenuItem");
			// 
			// CameraInfoAddToolStripMenuItem1 
			// 
			this.CameraInfoAddToolStripMenuItem1.Name = "CameraInfoAddToolStripMenuItem1";
			resources.ApplyResources(this.CameraInfoAddToolStripMenuItem1, "CameraInfoAddToolStripMenuItem1");
			this.CameraInfoAddToolStripMenuItem1.Click += new System.EventHandler(this.CameraSet_Click);
			// 
			// CameraInfoEditToolStripMenuItem 
			// 
			resources.ApplyResources(this.CameraInfoEditToolStripMenuItem, "CameraInfoEditToolStripMenuItem");
			this.CameraInfoEditToolStripMenuItem.Name = "CameraInfoEditToolStripMenuItem";
			this.CameraInfoEditToolStripMenuItem.Click += new System.EventHandler(this.CameraEdit_Click);
			// 
			// CameraInfoDeleteToolStripMenuItem 
			// 
			resources.ApplyResources(this.CameraInfoDeleteToolStripMenuItem, "CameraInfoDeleteToolStripMenuItem");
			this.CameraInfoDeleteToolStripMenuItem.Name = "CameraInfoDeleteToolStripMenuItem";
			this.CameraInfoDeleteToolStripMenuItem.Click += new System.EventHandler(this.CameraDel_Click);
			// 
			// HelpToolStripMenuItem 
			// 
			this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.VersionInfoToolStripMenuItem,
			this.CardInfoToolStripMenuItem});
			this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
			resources.ApplyResources(this.HelpToolStripMenuItem, "HelpToolStripMenuItem");
			// 
			// VersionInfoToolStripMenuItem 
			// 
			this.VersionInfoToolStripMenuItem.Name = "VersionInfoToolStripMenuItem";
			resources.ApplyResources(this.VersionInfoToolStripMenuItem, "VersionInfoToolStripMenuItem");
			this.VersionInfoToolStripMenuItem.Click += new System.EventHandler(this.VersionInfoToolStripMenuItem_Click);
			// 
			// CardInfoToolStripMenuItem 
			// 
			this.CardInfoToolStripMenuItem.Name = "CardInfoToolStripMenuItem";
			resources.ApplyResources(this.CardInfoToolStripMenuItem, "CardInfoToolStripMenuItem");
			this.CardInfoToolStripMenuItem.Click += new System.EventHandler(this.cardInfoToolStripMenuItem_Click);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.InitialImage = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			// 
			// pictureBox2
			// 
			this.pictureBox2.ErrorImage = null;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.InitialImage = null;
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
			// 
			// pictureBox3
			// 
			this.pictureBox3.ErrorImage = null;
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.InitialImage = null;
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox3_Paint);
			// 
			// OSKMenuDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.cameraListView);
			this.Controls.Add(this.userListView);
			this.Controls.Add(this.OSKUtilExit);
			this.Controls.Add(this.CameraDel);
			this.Controls.Add(this.UserDel);
			this.Controls.Add(this.CameraEdit);
			this.Controls.Add(this.UserEdit);
			this.Controls.Add(this.CameraAdd);
			this.Controls.Add(this.UserSet);
			this.Controls.Add(this.OSKCopy);
			this.Controls.Add(this.OSKBackup);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OSKMenuDlg";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OSKMenuDlg_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		public OSKMenuDlg()
		{
			InitializeComponent();
		}

		public uint SelectedUserIndex
		{
			get{return m_SelectedUserIndex;}
		}

		/// <summary>
		/// A host can set this to true before closing the form to skip the question, because
		/// FormClosing then takes its else branch, clears the flag and leaves e.Cancel untouched.
		/// </summary>
		public bool CloseFlag
		{
			set{m_Close = value;}
			get{return m_Close;}
		}

		public uint SelectedCameraIndex
		{
			get{return m_SelectedCameraIndex;}
		}

		/// <summary>
		/// Resets the user list before it is refilled; m_SelectedUserIndex is not cleared here, so
		/// it still holds the previous index until a new row is selected.
		/// </summary>
		public void InitUserView()
		{
			UserEdit.Enabled = false;
			UserDel.Enabled = false;

			UserInfoEditToolStripMenuItem.Enabled = false;
			UserInfoDeleteToolStripMenuItem.Enabled = false;
			userListView.Items.Clear();
		}

		public void InitCameraView()
		{
			CameraEdit.Enabled = false;
			CameraDel.Enabled = false;

			CameraInfoEditToolStripMenuItem.Enabled = false;
			CameraInfoDeleteToolStripMenuItem.Enabled = false;

			cameraListView.Items.Clear();
		}

		/// <summary>
		/// Elements fill the columns in order, element 0 under userName and element 1 under
		/// userAttribute; image index -1 means no icon, and the row is appended, so its index
		/// equals the row count before the call.
		/// </summary>
		public void SetUserListItem(string[] l_str)
		{
			System.Windows.Forms.ListViewItem	l_OtaItem = new System.Windows.Forms.ListViewItem(l_str, -1);
			userListView.Items.AddRange(new System.Windows.Forms.ListViewItem[]{l_OtaItem});
		}

		public void SetCameraListItem(string[] l_str)
		{
			System.Windows.Forms.ListViewItem	l_OtaItem = new System.Windows.Forms.ListViewItem(l_str, -1);
			cameraListView.Items.AddRange(new System.Windows.Forms.ListViewItem[]{l_OtaItem});
		}

		private void OSKUtilExit_Click(object sender, System.EventArgs e)
		{
			// Shared by the exit button and the File menu quit item.
			MessageClosingQuestion2();
		}

		/// <summary>
		/// 운용통합정보 백업 메시지를 호스트 윈도우에 전달하는 함수
		/// </summary>
		private void OSKBackup_Click(object sender, System.EventArgs e)
		{
			if(XMCBackupEvent != null)	XMCBackupEvent(this, new System.EventArgs());
		}

		/// <summary>
		/// 운용통합정보 리스토어 메시지를 호스트 윈도우에 전달하는 함수
		/// </summary>
		private void OSKRestore_Click(object sender, System.EventArgs e)
		{
			if(XMCRestoreEvent != null)	XMCRestoreEvent(this, new System.EventArgs());
		}

		/// <summary>
		/// OS통합 정보 카피 메시지를 호스트 윈도우에 전달하는 함수
		/// </summary>
		private void OSKCopy_Click(object sender, System.EventArgs e)
		{
			if(XMCCopyEvent != null)	XMCCopyEvent(this, new System.EventArgs());
		}

		/// <summary>
		/// OS통합 정보 초기화 메시지를 호스트 윈도우에 전달하는 함수
		/// </summary>
		private void OSKInit_Click(object sender, System.EventArgs e)
		{
			if(XMCInitEvent != null)	XMCInitEvent(this, new System.EventArgs());
		}

		/// <summary>
		/// 사람 정보 추가 메시지를 호스트 윈도우에 전달하는 함수
		/// </summary>
		private void UserSet_Click(object sender, System.EventArgs e)
		{
			if(UserSetEvent != null)	UserSetEvent(this, new System.EventArgs());
		}

		/// <summary>
		/// 사람 정보 수정 메시지를 호스트 윈도우에 전달하는 함수
		/// </summary>
		private void UserEdit_Click(object sender, System.EventArgs e)
		{
			if(UserEditEvent != null)	UserEditEvent(this, new System.EventArgs());
		}			

		/// <summary>
		/// 사람 정보 삭제 메시지를 호스트 윈도우에 전달하는 함수
		/// </summary>
		private void UserDel_Click(object sender, System.EventArgs e)
		{
			// Row 0 is never forwarded for deletion, matching the selection handler that keeps
			// delete disabled for it; a double-click on the list reaches UserEdit_Click directly
			// whatever the buttons' state.
			if(UserDelEvent != null && m_SelectedUserIndex != 0)	UserDelEvent(this, new System.EventArgs());
		}

		/// <summary>
		/// 카메라 정보 추가 메시지를 호스트 윈도우에 전달하는 함수
		/// </summary>
		private void CameraSet_Click(object sender, System.EventArgs e)
		{
			if(CameraSetEvent != null)	CameraSetEvent(this, new System.EventArgs());
		}

		/// <summary>
		/// 카메라 정보 수정 메시지를 호스트 윈도우에 전달하는 함수
		/// </summary>
		private void CameraEdit_Click(object sender, System.EventArgs e)
		{
			if(CameraEditEvent != null)	CameraEditEvent(this, new System.EventArgs());
		}

		/// <summary>
		/// 카메라 정보 삭제 메시지를 호스트 윈도우에 전달하는 함수
		/// </summary>
		private void CameraDel_Click(object sender, System.EventArgs e)
		{
			if(CameraDelEvent != null)	CameraDelEvent(this, new System.EventArgs());
		}

		/// <summary>
		/// Wired to both Enter and SelectedIndexChanged. It first disables the camera edit and
		/// delete commands so that row commands are enabled for only one list at a time.
		/// MultiSelect is false, so the loop sees at most one item.
		/// </summary>
		private void userListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CameraEdit.Enabled = false;
			CameraDel.Enabled = false;
			CameraInfoEditToolStripMenuItem.Enabled = false;
			CameraInfoDeleteToolStripMenuItem.Enabled = false;
			uint i = 100;
			System.Windows.Forms.ListView.SelectedListViewItemCollection l_svic = userListView.SelectedItems;
			if (l_svic.Count == 0) return;

			foreach (System.Windows.Forms.ListViewItem eachItem in l_svic)
			{
				i = (uint)userListView.Items.IndexOf(eachItem);
				m_SelectedUserIndex = i;
			}

			// Example: selecting row 0 enables edit only, row 3 enables edit and delete, and row
			// 12 falls to the last branch and disables both.
			if(m_SelectedUserIndex == 0)
			{
				UserEdit.Enabled = true;
				UserDel.Enabled = false;
				UserInfoEditToolStripMenuItem.Enabled = true;
				UserInfoDeleteToolStripMenuItem.Enabled = false;
			}
			else if(m_SelectedUserIndex >= 1 && m_SelectedUserIndex <= 9)
			{
				UserEdit.Enabled = true;
				UserDel.Enabled=true;
				UserInfoEditToolStripMenuItem.Enabled = true;
				UserInfoDeleteToolStripMenuItem.Enabled = true;
			}
			else
			{
				UserEdit.Enabled = false;
				UserDel.Enabled = false;
				UserInfoEditToolStripMenuItem.Enabled = false;
				UserInfoDeleteToolStripMenuItem.Enabled = false;
			}
		}

		/// <summary>
		/// Mirrors the user handler with the roles swapped, disabling the user edit and delete
		/// commands first.
		/// </summary>
		private void cameraListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UserEdit.Enabled = false;
			UserDel.Enabled = false;
			UserInfoEditToolStripMenuItem.Enabled = false;
			UserInfoDeleteToolStripMenuItem.Enabled = false;
			uint i=100;
			System.Windows.Forms.ListView.SelectedListViewItemCollection l_svic = cameraListView.SelectedItems;
			if (l_svic.Count == 0) return;
			// MultiSelect keeps its default here, so several rows can be selected, and the stored
			// index is the one of the last item in the selected collection.
			foreach (System.Windows.Forms.ListViewItem eachItem in l_svic)
			{
				i = (uint)cameraListView.Items.IndexOf(eachItem);
				m_SelectedCameraIndex = i;
			}
			// Any index from 0 to 9 enables edit and delete, row 0 included; an index of 10 or
			// more disables both.
			if(m_SelectedCameraIndex <= 9)
			{
				CameraEdit.Enabled = true;
				CameraDel.Enabled=true;
				CameraInfoEditToolStripMenuItem.Enabled = true;
				CameraInfoDeleteToolStripMenuItem.Enabled = true;
			}
			else
			{
				CameraEdit.Enabled = false;
				CameraDel.Enabled = false;
				CameraInfoEditToolStripMenuItem.Enabled = false;
				CameraInfoDeleteToolStripMenuItem.Enabled = false;
			}
		}

		private void VersionInfoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(VersionInfoEvent != null)	VersionInfoEvent(this, new System.EventArgs());
		}

		private void cardInfoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (CardInfoEvent != null) CardInfoEvent(this, new System.EventArgs());
		}

		/// <summary>
		/// Runs on every repaint. It loads a fresh copy of the resource image, makes its magenta
		/// pixels transparent and draws it at the box's top-left corner.
		/// </summary>
		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			if (bitmap != null) bitmap.Dispose();
			bitmap = new Bitmap(MELRITOR.Properties.Resources.EU_OSK_CARD);
			bitmap.MakeTransparent(Color.Magenta);
			e.Graphics.DrawImage(bitmap, new Point(0, 0));
		}

		private void pictureBox2_Paint(object sender, PaintEventArgs e)
		{
			if (bitmap != null) bitmap.Dispose();
			bitmap = new Bitmap(MELRITOR.Properties.Resources.EU_OSK_USER);
			bitmap.MakeTransparent(Color.Magenta);
			e.Graphics.DrawImage(bitmap, new Point(0, 0));
		}

		private void pictureBox3_Paint(object sender, PaintEventArgs e)
		{
			if (bitmap != null) bitmap.Dispose();
			bitmap = new Bitmap(MELRITOR.Properties.Resources.EU_OSK_CAMERA);
			bitmap.MakeTransparent(Color.Magenta);
			e.Graphics.DrawImage(bitmap, new Point(0, 0));
		}

		/// <summary>
		/// When the user closes the window, DialogResult is None and m_Close is false, so the
		/// question is asked. Yes sets m_Close and the close goes ahead. No leaves m_Close false
		/// and the close is cancelled. A close already cancelled by another handler skips the
		/// question.
		/// </summary>
		private void OSKMenuDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult==DialogResult.None && m_Close==false)
			{
				if (e.Cancel == false && m_Close == false)
				{
					MessageClosingQuestion2();
					if(m_Close==false)
					{
						e.Cancel = true;
					}
				}
			}
			else
			{
				// Clearing the flag makes the next close attempt ask again unless the host sets
				// CloseFlag once more.
				m_Close = false;
			}
		}

		//화면 종료 (응용프로그램 종료)
		private void MessageClosingQuestion2()
		{
			// Only Yes and No are handled; any other answer changes neither m_Close nor
			// DialogResult and raises no event.
			DialogResult result = UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication);
			
			switch(result)
			{
				case DialogResult.Yes:
				{
					// Set before raising FormCloseEvent, so a host that closes the form from that
					// handler passes straight through FormClosing.
					m_Close = true;
					if(FormCloseEvent != null)	FormCloseEvent(this, new System.EventArgs());
				}
					break;
				case DialogResult.No:
					// Clears any result already assigned, such as the Cancel carried by the exit
					// button, so FormClosing sees None and cancels the close.
					DialogResult = DialogResult.None;
					m_Close = false;
					if(FormCloseCancelEvent != null)	FormCloseCancelEvent(this, new System.EventArgs());
					break;
			}
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			bitmap = new Bitmap(MELRITOR.Properties.Resources.EU_OSK_CARD);
			bitmap.MakeTransparent(Color.Magenta);
			e.Graphics.DrawImage(bitmap, new Point(0, 0));
		}

		private void panel2_Paint(object sender, PaintEventArgs e)
		{
			bitmap = new Bitmap(MELRITOR.Properties.Resources.EU_OSK_USER);
			bitmap.MakeTransparent(Color.Magenta);
			e.Graphics.DrawImage(bitmap, new Point(0, 0));
		}

		private void panel3_Paint(object sender, PaintEventArgs e)
		{
			bitmap = new Bitmap(MELRITOR.Properties.Resources.EU_OSK_CAMERA);
			bitmap.MakeTransparent(Color.Magenta);
			e.Graphics.DrawImage(bitmap, new Point(0, 0));
		}

		private void userListView_Leave(object sender, EventArgs e)
		{
			UserEdit.Enabled = false;
			UserDel.Enabled = false;
			UserInfoEditToolStripMenuItem.Enabled = false;
			UserInfoDeleteToolStripMenuItem.Enabled = false;
		}

		private void cameraListView_Leave(object sender, EventArgs e)
		{
			CameraEdit.Enabled = false;
			CameraDel.Enabled = false;
			CameraInfoEditToolStripMenuItem.Enabled = false;
			CameraInfoDeleteToolStripMenuItem.Enabled = false;
		}
	}
}
