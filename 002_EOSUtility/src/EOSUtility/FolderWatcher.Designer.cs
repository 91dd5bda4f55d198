namespace EOSUtility
{
    partial class FolderWatcher
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderWatcher));
			this.button3 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.checkSubFolder = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.buttonWatchFolder = new System.Windows.Forms.Button();
			this.buttonSaveFolder = new System.Windows.Forms.Button();
			this.textBoxFolderNameToWatch = new System.Windows.Forms.TextBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.folderDisplayPanel1 = new EOSUtility.FolderDisplayPanel();
			this.bitmapButtonStop = new CustomControl.BitmapToggleButton();
			this.bitmapButtonStart = new CustomControl.BitmapToggleButton();
			this.SuspendLayout();
			// 
			// button3
			// 
			this.button3.AccessibleDescription = null;
			this.button3.AccessibleName = null;
			resources.ApplyResources(this.button3, "button3");
			this.button3.BackgroundImage = null;
			this.button3.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button3.Font = null;
			this.button3.Name = "button3";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			this.label1.Click += new System.EventHandler(this.label1_Click);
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
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// checkSubFolder
			// 
			this.checkSubFolder.AccessibleDescription = null;
			this.checkSubFolder.AccessibleName = null;
			resources.ApplyResources(this.checkSubFolder, "checkSubFolder");
			this.checkSubFolder.BackgroundImage = null;
			this.checkSubFolder.Font = null;
			this.checkSubFolder.Name = "checkSubFolder";
			this.checkSubFolder.UseVisualStyleBackColor = true;
			this.checkSubFolder.CheckedChanged += new System.EventHandler(this.checkSubFolder_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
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
			// buttonWatchFolder
			// 
			this.buttonWatchFolder.AccessibleDescription = null;
			this.buttonWatchFolder.AccessibleName = null;
			resources.ApplyResources(this.buttonWatchFolder, "buttonWatchFolder");
			this.buttonWatchFolder.BackgroundImage = null;
			this.buttonWatchFolder.Font = null;
			this.buttonWatchFolder.Name = "buttonWatchFolder";
			this.buttonWatchFolder.UseVisualStyleBackColor = true;
			this.buttonWatchFolder.Click += new System.EventHandler(this.button1_Click);
			// 
			// buttonSaveFolder
			// 
			this.buttonSaveFolder.AccessibleDescription = null;
			this.buttonSaveFolder.AccessibleName = null;
			resources.ApplyResources(this.buttonSaveFolder, "buttonSaveFolder");
			this.buttonSaveFolder.BackgroundImage = null;
			this.buttonSaveFolder.Font = null;
			this.buttonSaveFolder.Name = "buttonSaveFolder";
			this.buttonSaveFolder.UseVisualStyleBackColor = true;
			this.buttonSaveFolder.Click += new System.EventHandler(this.buttonSaveFolder_Click);
			// 
			// textBoxFolderNameToWatch
			// 
			this.textBoxFolderNameToWatch.AcceptsReturn = true;
			this.textBoxFolderNameToWatch.AccessibleDescription = null;
			this.textBoxFolderNameToWatch.AccessibleName = null;
			resources.ApplyResources(this.textBoxFolderNameToWatch, "textBoxFolderNameToWatch");
			this.textBoxFolderNameToWatch.BackgroundImage = null;
			this.textBoxFolderNameToWatch.Font = null;
			this.textBoxFolderNameToWatch.Name = "textBoxFolderNameToWatch";
			this.textBoxFolderNameToWatch.ReadOnly = true;
			this.textBoxFolderNameToWatch.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Interval = 300;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// folderDisplayPanel1
			// 
			this.folderDisplayPanel1.AccessibleDescription = null;
			this.folderDisplayPanel1.AccessibleName = null;
			resources.ApplyResources(this.folderDisplayPanel1, "folderDisplayPanel1");
			this.folderDisplayPanel1.BackgroundImage = null;
			this.folderDisplayPanel1.Collection = ((System.Collections.Generic.IEnumerable<string>)(resources.GetObject("folderDisplayPanel1.Collection")));
			this.folderDisplayPanel1.FileIcon = ((System.Drawing.Icon)(resources.GetObject("folderDisplayPanel1.FileIcon")));
			this.folderDisplayPanel1.FolderIcon = ((System.Drawing.Icon)(resources.GetObject("folderDisplayPanel1.FolderIcon")));
			this.folderDisplayPanel1.Font = null;
			this.folderDisplayPanel1.Name = "folderDisplayPanel1";
			// 
			// bitmapButtonStop
			// 
			this.bitmapButtonStop.AccessibleDescription = null;
			this.bitmapButtonStop.AccessibleName = null;
			resources.ApplyResources(this.bitmapButtonStop, "bitmapButtonStop");
			this.bitmapButtonStop.AutoToggle = false;
			this.bitmapButtonStop.BackColor = System.Drawing.Color.Transparent;
			this.bitmapButtonStop.BackgroundImage = null;
			this.bitmapButtonStop.Checked = false;
			this.bitmapButtonStop.FlatAppearance.BorderSize = 0;
			this.bitmapButtonStop.Font = null;
			this.bitmapButtonStop.ForeColor = System.Drawing.Color.Transparent;
			this.bitmapButtonStop.Image = null;
			this.bitmapButtonStop.ImageClicked = null;
			this.bitmapButtonStop.ImageDisabled = global::EOSUtility.FolderWatcherResource.WACH_STOP_dis;
			this.bitmapButtonStop.ImageFocused = global::EOSUtility.FolderWatcherResource.WACH_STOP_nml;
			this.bitmapButtonStop.ImageFocusedChecked = global::EOSUtility.FolderWatcherResource.WACH_STOP_clk;
			this.bitmapButtonStop.ImageFocusedUnChecked = global::EOSUtility.FolderWatcherResource.WACH_STOP_nml;
			this.bitmapButtonStop.ImageMask = null;
			this.bitmapButtonStop.ImageMouseOver = global::EOSUtility.FolderWatcherResource.WACH_STOP_nml;
			this.bitmapButtonStop.ImageMouseOverChecked = global::EOSUtility.FolderWatcherResource.WACH_STOP_clk;
			this.bitmapButtonStop.ImageMouseOverUnChecked = global::EOSUtility.FolderWatcherResource.WACH_STOP_nml;
			this.bitmapButtonStop.ImageNormal = global::EOSUtility.FolderWatcherResource.WACH_STOP_nml;
			this.bitmapButtonStop.ImageNormalChecked = global::EOSUtility.FolderWatcherResource.WACH_STOP_clk;
			this.bitmapButtonStop.ImageNormalUnChecked = global::EOSUtility.FolderWatcherResource.WACH_STOP_nml;
			this.bitmapButtonStop.Name = "bitmapButtonStop";
			this.bitmapButtonStop.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.bitmapButtonStop.TransparentColor = System.Drawing.Color.Fuchsia;
			this.bitmapButtonStop.UseVisualStyleBackColor = true;
			this.bitmapButtonStop.Click += new System.EventHandler(this.bitmapButtonStop_Click);
			// 
			// bitmapButtonStart
			// 
			this.bitmapButtonStart.AccessibleDescription = null;
			this.bitmapButtonStart.AccessibleName = null;
			resources.ApplyResources(this.bitmapButtonStart, "bitmapButtonStart");
			this.bitmapButtonStart.AutoToggle = false;
			this.bitmapButtonStart.BackColor = System.Drawing.Color.Transparent;
			this.bitmapButtonStart.BackgroundImage = null;
			this.bitmapButtonStart.Checked = false;
			this.bitmapButtonStart.FlatAppearance.BorderSize = 0;
			this.bitmapButtonStart.Font = null;
			this.bitmapButtonStart.ForeColor = System.Drawing.Color.Transparent;
			this.bitmapButtonStart.Image = null;
			this.bitmapButtonStart.ImageClicked = null;
			this.bitmapButtonStart.ImageDisabled = global::EOSUtility.FolderWatcherResource.WACH_TAKE_dis;
			this.bitmapButtonStart.ImageFocused = global::EOSUtility.FolderWatcherResource.WACH_TAKE_nml;
			this.bitmapButtonStart.ImageFocusedChecked = global::EOSUtility.FolderWatcherResource.WACH_TAKE_clk;
			this.bitmapButtonStart.ImageFocusedUnChecked = global::EOSUtility.FolderWatcherResource.WACH_TAKE_nml;
			this.bitmapButtonStart.ImageMask = null;
			this.bitmapButtonStart.ImageMouseOver = global::EOSUtility.FolderWatcherResource.WACH_TAKE_nml;
			this.bitmapButtonStart.ImageMouseOverChecked = global::EOSUtility.FolderWatcherResource.WACH_TAKE_clk;
			this.bitmapButtonStart.ImageMouseOverUnChecked = global::EOSUtility.FolderWatcherResource.WACH_TAKE_nml;
			this.bitmapButtonStart.ImageNormal = global::EOSUtility.FolderWatcherResource.WACH_TAKE_nml;
			this.bitmapButtonStart.ImageNormalChecked = global::EOSUtility.FolderWatcherResource.WACH_TAKE_clk;
			this.bitmapButtonStart.ImageNormalUnChecked = global::EOSUtility.FolderWatcherResource.WACH_TAKE_nml;
			this.bitmapButtonStart.Name = "bitmapButtonStart";
			this.bitmapButtonStart.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.bitmapButtonStart.TransparentColor = System.Drawing.Color.Fuchsia;
			this.bitmapButtonStart.UseVisualStyleBackColor = true;
			this.bitmapButtonStart.Click += new System.EventHandler(this.bitmapButtonStart_Click);
			// 
			// FolderWatcher
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.ControlBox = false;
			this.Controls.Add(this.folderDisplayPanel1);
			this.Controls.Add(this.buttonSaveFolder);
			this.Controls.Add(this.buttonWatchFolder);
			this.Controls.Add(this.bitmapButtonStop);
			this.Controls.Add(this.bitmapButtonStart);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.checkSubFolder);
			this.Controls.Add(this.textBoxFolderNameToWatch);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FolderWatcher";
			this.Load += new System.EventHandler(this.FolderWatcher_Load);
			this.Shown += new System.EventHandler(this.FolderWatcher_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxFolderNameToWatch;
		private System.Windows.Forms.CheckBox checkSubFolder;
		private System.Windows.Forms.Label label3;
		private CustomControl.BitmapToggleButton bitmapButtonStart;
		private CustomControl.BitmapToggleButton bitmapButtonStop;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button buttonWatchFolder;
		private System.Windows.Forms.Button buttonSaveFolder;
		private EOSUtility.FolderDisplayPanel folderDisplayPanel1;
		private System.Windows.Forms.Timer timer1;
		private string saveFolder;
		private FolderWatcherService watcher;
		private ApplicationSettings appSetting;
    }
}
