namespace TaldeRia
{
    partial class OSKMenuDlg
    {
        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // OSKBackup
            // 
            this.OSKBackup.AccessibleDescription = null;
            this.OSKBackup.AccessibleName = null;
            resources.ApplyResources(this.OSKBackup, "OSKBackup");
            this.OSKBackup.BackgroundImage = null;
            this.OSKBackup.Name = "OSKBackup";
            this.OSKBackup.UseVisualStyleBackColor = true;
            this.OSKBackup.Click += new System.EventHandler(this.OSKBackup_Click);
            // 
            // OSKCopy
            // 
            this.OSKCopy.AccessibleDescription = null;
            this.OSKCopy.AccessibleName = null;
            resources.ApplyResources(this.OSKCopy, "OSKCopy");
            this.OSKCopy.BackgroundImage = null;
            this.OSKCopy.Name = "OSKCopy";
            this.OSKCopy.UseVisualStyleBackColor = true;
            this.OSKCopy.Click += new System.EventHandler(this.OSKCopy_Click);
            // 
            // userListView
            // 
            this.userListView.AccessibleDescription = null;
            this.userListView.AccessibleName = null;
            resources.ApplyResources(this.userListView, "userListView");
            this.userListView.BackgroundImage = null;
            this.userListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.userName,
            this.userAttribute});
            this.userListView.FullRowSelect = true;
            this.userListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("userListView.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("userListView.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("userListView.Items2")))});
            this.userListView.MultiSelect = false;
            this.userListView.Name = "userListView";
            this.userListView.UseCompatibleStateImageBehavior = false;
            this.userListView.View = System.Windows.Forms.View.Details;
            this.userListView.SelectedIndexChanged += new System.EventHandler(this.userListView_SelectedIndexChanged);
            this.userListView.DoubleClick += new System.EventHandler(this.UserEdit_Click);
            this.userListView.Enter += new System.EventHandler(this.userListView_SelectedIndexChanged);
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
            this.cameraListView.AccessibleDescription = null;
            this.cameraListView.AccessibleName = null;
            resources.ApplyResources(this.cameraListView, "cameraListView");
            this.cameraListView.BackgroundImage = null;
            this.cameraListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cameraModel,
            this.cameraSerial,
            this.cameraMemo});
            this.cameraListView.FullRowSelect = true;
            this.cameraListView.Name = "cameraListView";
            this.cameraListView.UseCompatibleStateImageBehavior = false;
            this.cameraListView.View = System.Windows.Forms.View.Details;
            this.cameraListView.SelectedIndexChanged += new System.EventHandler(this.cameraListView_SelectedIndexChanged);
            this.cameraListView.DoubleClick += new System.EventHandler(this.CameraEdit_Click);
            this.cameraListView.Enter += new System.EventHandler(this.cameraListView_SelectedIndexChanged);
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
            this.UserSet.AccessibleDescription = null;
            this.UserSet.AccessibleName = null;
            resources.ApplyResources(this.UserSet, "UserSet");
            this.UserSet.BackgroundImage = null;
            this.UserSet.Font = null;
            this.UserSet.Name = "UserSet";
            this.UserSet.UseVisualStyleBackColor = true;
            this.UserSet.Click += new System.EventHandler(this.UserSet_Click);
            this.UserSet.Enter += new System.EventHandler(this.userListView_Leave);
            // 
            // UserEdit
            // 
            this.UserEdit.AccessibleDescription = null;
            this.UserEdit.AccessibleName = null;
            resources.ApplyResources(this.UserEdit, "UserEdit");
            this.UserEdit.BackgroundImage = null;
            this.UserEdit.Font = null;
            this.UserEdit.Name = "UserEdit";
            this.UserEdit.UseVisualStyleBackColor = true;
            this.UserEdit.Click += new System.EventHandler(this.UserEdit_Click);
            // 
            // UserDel
            // 
            this.UserDel.AccessibleDescription = null;
            this.UserDel.AccessibleName = null;
            resources.ApplyResources(this.UserDel, "UserDel");
            this.UserDel.BackgroundImage = null;
            this.UserDel.Font = null;
            this.UserDel.Name = "UserDel";
            this.UserDel.UseVisualStyleBackColor = true;
            this.UserDel.Click += new System.EventHandler(this.UserDel_Click);
            // 
            // CameraAdd
            // 
            this.CameraAdd.AccessibleDescription = null;
            this.CameraAdd.AccessibleName = null;
            resources.ApplyResources(this.CameraAdd, "CameraAdd");
            this.CameraAdd.BackgroundImage = null;
            this.CameraAdd.Font = null;
            this.CameraAdd.Name = "CameraAdd";
            this.CameraAdd.UseVisualStyleBackColor = true;
            this.CameraAdd.Click += new System.EventHandler(this.CameraSet_Click);
            this.CameraAdd.Enter += new System.EventHandler(this.cameraListView_Leave);
            // 
            // CameraEdit
            // 
            this.CameraEdit.AccessibleDescription = null;
            this.CameraEdit.AccessibleName = null;
            resources.ApplyResources(this.CameraEdit, "CameraEdit");
            this.CameraEdit.BackgroundImage = null;
            this.CameraEdit.Font = null;
            this.CameraEdit.Name = "CameraEdit";
            this.CameraEdit.UseVisualStyleBackColor = true;
            this.CameraEdit.Click += new System.EventHandler(this.CameraEdit_Click);
            // 
            // CameraDel
            // 
            this.CameraDel.AccessibleDescription = null;
            this.CameraDel.AccessibleName = null;
            resources.ApplyResources(this.CameraDel, "CameraDel");
            this.CameraDel.BackgroundImage = null;
            this.CameraDel.Font = null;
            this.CameraDel.Name = "CameraDel";
            this.CameraDel.UseVisualStyleBackColor = true;
            this.CameraDel.Click += new System.EventHandler(this.CameraDel_Click);
            // 
            // OSKUtilExit
            // 
            this.OSKUtilExit.AccessibleDescription = null;
            this.OSKUtilExit.AccessibleName = null;
            resources.ApplyResources(this.OSKUtilExit, "OSKUtilExit");
            this.OSKUtilExit.BackgroundImage = null;
            this.OSKUtilExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OSKUtilExit.Font = null;
            this.OSKUtilExit.Name = "OSKUtilExit";
            this.OSKUtilExit.UseVisualStyleBackColor = true;
            this.OSKUtilExit.Click += new System.EventHandler(this.OSKUtilExit_Click);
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
            // menuStrip1
            // 
            this.menuStrip1.AccessibleDescription = null;
            this.menuStrip1.AccessibleName = null;
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.BackgroundImage = null;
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
            this.FileToolStripMenuItem.AccessibleDescription = null;
            this.FileToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.FileToolStripMenuItem, "FileToolStripMenuItem");
            this.FileToolStripMenuItem.BackgroundImage = null;
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.QuitApplicationToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // QuitApplicationToolStripMenuItem
            // 
            this.QuitApplicationToolStripMenuItem.AccessibleDescription = null;
            this.QuitApplicationToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.QuitApplicationToolStripMenuItem, "QuitApplicationToolStripMenuItem");
            this.QuitApplicationToolStripMenuItem.BackgroundImage = null;
            this.QuitApplicationToolStripMenuItem.Name = "QuitApplicationToolStripMenuItem";
            this.QuitApplicationToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.QuitApplicationToolStripMenuItem.Click += new System.EventHandler(this.OSKUtilExit_Click);
            // 
            // OSCardsToolStripMenuItem
            // 
            this.OSCardsToolStripMenuItem.AccessibleDescription = null;
            this.OSCardsToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.OSCardsToolStripMenuItem, "OSCardsToolStripMenuItem");
            this.OSCardsToolStripMenuItem.BackgroundImage = null;
            this.OSCardsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OSCardsBackupToolStripMenuItem,
            this.OSCardsCopyToolStripMenuItem,
            this.toolStripSeparator3,
            this.OSCardsInitializeToolStripMenuItem});
            this.OSCardsToolStripMenuItem.Name = "OSCardsToolStripMenuItem";
            this.OSCardsToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // OSCardsBackupToolStripMenuItem
            // 
            this.OSCardsBackupToolStripMenuItem.AccessibleDescription = null;
            this.OSCardsBackupToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.OSCardsBackupToolStripMenuItem, "OSCardsBackupToolStripMenuItem");
            this.OSCardsBackupToolStripMenuItem.BackgroundImage = null;
            this.OSCardsBackupToolStripMenuItem.Name = "OSCardsBackupToolStripMenuItem";
            this.OSCardsBackupToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.OSCardsBackupToolStripMenuItem.Click += new System.EventHandler(this.OSKBackup_Click);
            // 
            // OSCardsCopyToolStripMenuItem
            // 
            this.OSCardsCopyToolStripMenuItem.AccessibleDescription = null;
            this.OSCardsCopyToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.OSCardsCopyToolStripMenuItem, "OSCardsCopyToolStripMenuItem");
            this.OSCardsCopyToolStripMenuItem.BackgroundImage = null;
            this.OSCardsCopyToolStripMenuItem.Name = "OSCardsCopyToolStripMenuItem";
            this.OSCardsCopyToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.OSCardsCopyToolStripMenuItem.Click += new System.EventHandler(this.OSKCopy_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // OSCardsInitializeToolStripMenuItem
            // 
            this.OSCardsInitializeToolStripMenuItem.AccessibleDescription = null;
            this.OSCardsInitializeToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.OSCardsInitializeToolStripMenuItem, "OSCardsInitializeToolStripMenuItem");
            this.OSCardsInitializeToolStripMenuItem.BackgroundImage = null;
            this.OSCardsInitializeToolStripMenuItem.Name = "OSCardsInitializeToolStripMenuItem";
            this.OSCardsInitializeToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.OSCardsInitializeToolStripMenuItem.Click += new System.EventHandler(this.OSKInit_Click);
            // 
            // UserInfoToolStripMenuItem
            // 
            this.UserInfoToolStripMenuItem.AccessibleDescription = null;
            this.UserInfoToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.UserInfoToolStripMenuItem, "UserInfoToolStripMenuItem");
            this.UserInfoToolStripMenuItem.BackgroundImage = null;
            this.UserInfoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UserInfoAddToolStripMenuItem,
            this.UserInfoEditToolStripMenuItem,
            this.UserInfoDeleteToolStripMenuItem});
            this.UserInfoToolStripMenuItem.Name = "UserInfoToolStripMenuItem";
            this.UserInfoToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // UserInfoAddToolStripMenuItem
            // 
            this.UserInfoAddToolStripMenuItem.AccessibleDescription = null;
            this.UserInfoAddToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.UserInfoAddToolStripMenuItem, "UserInfoAddToolStripMenuItem");
            this.UserInfoAddToolStripMenuItem.BackgroundImage = null;
            this.UserInfoAddToolStripMenuItem.Name = "UserInfoAddToolStripMenuItem";
            this.UserInfoAddToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.UserInfoAddToolStripMenuItem.Click += new System.EventHandler(this.UserSet_Click);
            // 
            // UserInfoEditToolStripMenuItem
            // 
            this.UserInfoEditToolStripMenuItem.AccessibleDescription = null;
            this.UserInfoEditToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.UserInfoEditToolStripMenuItem, "UserInfoEditToolStripMenuItem");
            this.UserInfoEditToolStripMenuItem.BackgroundImage = null;
            this.UserInfoEditToolStripMenuItem.Name = "UserInfoEditToolStripMenuItem";
            this.UserInfoEditToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.UserInfoEditToolStripMenuItem.Click += new System.EventHandler(this.UserEdit_Click);
            // 
            // UserInfoDeleteToolStripMenuItem
            // 
            this.UserInfoDeleteToolStripMenuItem.AccessibleDescription = null;
            this.UserInfoDeleteToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.UserInfoDeleteToolStripMenuItem, "UserInfoDeleteToolStripMenuItem");
            this.UserInfoDeleteToolStripMenuItem.BackgroundImage = null;
            this.UserInfoDeleteToolStripMenuItem.Name = "UserInfoDeleteToolStripMenuItem";
            this.UserInfoDeleteToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.UserInfoDeleteToolStripMenuItem.Click += new System.EventHandler(this.UserDel_Click);
            // 
            // CameraInfoToolStripMenuItem
            // 
            this.CameraInfoToolStripMenuItem.AccessibleDescription = null;
            this.CameraInfoToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.CameraInfoToolStripMenuItem, "CameraInfoToolStripMenuItem");
            this.CameraInfoToolStripMenuItem.BackgroundImage = null;
            this.CameraInfoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CameraInfoAddToolStripMenuItem1,
            this.CameraInfoEditToolStripMenuItem,
            this.CameraInfoDeleteToolStripMenuItem});
            this.CameraInfoToolStripMenuItem.Name = "CameraInfoToolStripMenuItem";
            this.CameraInfoToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // CameraInfoAddToolStripMenuItem1
            // 
            this.CameraInfoAddToolStripMenuItem1.AccessibleDescription = null;
            this.CameraInfoAddToolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.CameraInfoAddToolStripMenuItem1, "CameraInfoAddToolStripMenuItem1");
            this.CameraInfoAddToolStripMenuItem1.BackgroundImage = null;
            this.CameraInfoAddToolStripMenuItem1.Name = "CameraInfoAddToolStripMenuItem1";
            this.CameraInfoAddToolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.CameraInfoAddToolStripMenuItem1.Click += new System.EventHandler(this.CameraSet_Click);
            // 
            // CameraInfoEditToolStripMenuItem
            // 
            this.CameraInfoEditToolStripMenuItem.AccessibleDescription = null;
            this.CameraInfoEditToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.CameraInfoEditToolStripMenuItem, "CameraInfoEditToolStripMenuItem");
            this.CameraInfoEditToolStripMenuItem.BackgroundImage = null;
            this.CameraInfoEditToolStripMenuItem.Name = "CameraInfoEditToolStripMenuItem";
            this.CameraInfoEditToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.CameraInfoEditToolStripMenuItem.Click += new System.EventHandler(this.CameraEdit_Click);
            // 
            // CameraInfoDeleteToolStripMenuItem
            // 
            this.CameraInfoDeleteToolStripMenuItem.AccessibleDescription = null;
            this.CameraInfoDeleteToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.CameraInfoDeleteToolStripMenuItem, "CameraInfoDeleteToolStripMenuItem");
            this.CameraInfoDeleteToolStripMenuItem.BackgroundImage = null;
            this.CameraInfoDeleteToolStripMenuItem.Name = "CameraInfoDeleteToolStripMenuItem";
            this.CameraInfoDeleteToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.CameraInfoDeleteToolStripMenuItem.Click += new System.EventHandler(this.CameraDel_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.AccessibleDescription = null;
            this.HelpToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.HelpToolStripMenuItem, "HelpToolStripMenuItem");
            this.HelpToolStripMenuItem.BackgroundImage = null;
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VersionInfoToolStripMenuItem,
            this.CardInfoToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // VersionInfoToolStripMenuItem
            // 
            this.VersionInfoToolStripMenuItem.AccessibleDescription = null;
            this.VersionInfoToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.VersionInfoToolStripMenuItem, "VersionInfoToolStripMenuItem");
            this.VersionInfoToolStripMenuItem.BackgroundImage = null;
            this.VersionInfoToolStripMenuItem.Name = "VersionInfoToolStripMenuItem";
            this.VersionInfoToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.VersionInfoToolStripMenuItem.Click += new System.EventHandler(this.VersionInfoToolStripMenuItem_Click);
            // 
            // CardInfoToolStripMenuItem
            // 
            this.CardInfoToolStripMenuItem.AccessibleDescription = null;
            this.CardInfoToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.CardInfoToolStripMenuItem, "CardInfoToolStripMenuItem");
            this.CardInfoToolStripMenuItem.BackgroundImage = null;
            this.CardInfoToolStripMenuItem.Name = "CardInfoToolStripMenuItem";
            this.CardInfoToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.CardInfoToolStripMenuItem.Click += new System.EventHandler(this.cardInfoToolStripMenuItem_Click);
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
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // pictureBox2
            // 
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackgroundImage = null;
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Font = null;
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
            // 
            // pictureBox3
            // 
            this.pictureBox3.AccessibleDescription = null;
            this.pictureBox3.AccessibleName = null;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackgroundImage = null;
            this.pictureBox3.ErrorImage = null;
            this.pictureBox3.Font = null;
            this.pictureBox3.ImageLocation = null;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox3_Paint);
            // 
            // OSKMenuDlg
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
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
    }
}
