/*
 * Runs the camera image browser window: it shows the folders of one storage volume (CF, SD or HDD
 * tab), draws their images as thumbnails fetched from the camera on demand, and lets the user
 * check images to download or delete. Volume and item data come from the static
 * CameraObjectTreeController in theTree, which every instance shares. Per-image view state is a
 * private ThumbnailData kept in each item's Incidental slot and created by GetThumbnailData.
 * Camera events may arrive off the UI thread and are re-posted with BeginInvoke. Load must come
 * first: it allocates the catalog info reference and subscribes the handlers that FormClosing
 * removes.
 */
namespace EOSUtility 
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Drawing;
    using System.Windows.Forms;
	using EOSUtility.Properties;
    using CustomControl;
    using TestShoot;
    using EDSDKLib;

	/// <summary>
	/// 画像ダウンロード・画像削除 画面
	/// </summary>
	public class SelectedImageDownload : System.Windows.Forms.Form
	{
		#region イベント追加

        /// <summary>
        /// メインメニュー表示通知
        /// </summary>
        public event EventHandler ShowMainMenu;

        /// <summary>
        /// 撮影表示通知
        /// </summary>
        public event EventHandler ShowCapture;

        /// <summary>
        /// QuickReview 表示通知
        /// </summary>
        public event EventHandler ShowQuickReview;

		#endregion

		#region 定数

		/// <summary>
		/// 正常終了
		/// </summary>
		private const uint EDS_ERR_OK = 0u;

		/// <summary>
		/// サムネール表示サイズ 小・中・大
		/// </summary>
		private const int THUMBNAIL_SIZE_S = 64;
		private const int THUMBNAIL_SIZE_M = 100;
		/// <summary>
		/// The large size also sets the canvas that downloadComplete pads to. Images whose sides
		/// both differ from 160 are drawn centred onto a 160x120 or 120x160 bitmap.
		/// </summary>
		private const int THUMBNAIL_SIZE_L = 160;

		/// <summary>
		/// プロパティID
		/// </summary>
		private const uint PropID_ProductName = 2u;
		private const uint PropID_BodyID = 3u;
		private const uint PropID_OwnerName = 4u;
		private const uint PropID_MakerName = 5u;
		private const uint PropID_DateTime = 6u;
		private const uint PropID_StorageType = 8u;
		private const uint PropID_HDDirStructure = 32u;
		private const uint PropID_ImageSource = 256u;
		private const uint PropID_ColorSpace = 269u;
		private const uint PropID_ISOSpeed = 1026u;
		private const uint PropID_Av = 1029u;
		private const uint PropID_Tv = 1030u;
		private const uint PropID_FocalLength = 1033u;
		private const uint PropID_AEBCompensation = 1035u;
		private const uint PropID_LensName = 1037u;
		/// <summary>
		/// Read per item from the catalog info reference in CtgInfoChanged. The value becomes
		/// ThumbnailData.Rating, which the rating selectors compare against the range 1 to 5.
		/// </summary>
		private const uint PropID_Rating = 0x01000212u;
		private const uint PropID_MovieTotalTime = 0x01000280u;

		/// <summary>
		/// 画像種別 sRAW / mRAW
		/// </summary>
		private const uint IMAGE_TYPE_SRAW = 612u;
		/// <summary>
		/// Both image-type values are compared in downloadComplete with the ImageSource property at
		/// parameters 0 and 1, to choose between the sRAW and mRAW icons.
		/// </summary>
		private const uint IMAGE_TYPE_MRAW = 356u;

		/// <summary>
		/// ジョブ状態 処理なし
		/// </summary>
		private const uint JOB_STATUS_NONE = 0u;

		/// <summary>
		/// 動画記録中
		/// </summary>
		private const uint RECORD_STATUS_RECORDING = 4u;

		/// <summary>
		/// 記録中警告
		/// </summary>
		private const uint WARNING_RECORD_STATE = 129u;

		#endregion

		#region フィールド

		/// <summary>
		/// カメラコントローラ
		/// </summary>
		private CameraController controller;

		/// <summary>
		/// カメラ・ボリューム情報リスト
		/// </summary>
		public static CameraObjectTreeController theTree;

		/// <summary>
		/// ダウンロード中か
		/// </summary>
		private bool				downloading = false;

        /// <summary>
        /// 警告メッセージ制御
        /// </summary>
		private WarningMsgController warmingController;

        /// <summary>
        /// ボタン押された時のガードフラグ
        /// </summary>
        private bool                     stateUILock = false;

        /// <summary>
        /// カメラ情報結果データの取得ポインタ
        /// </summary>
        private IntPtr refCtgInfo = System.IntPtr.Zero;

		/// <summary>
		/// ボリューム情報クラス
		/// </summary>
		private CameraObjectTreeController.VolumeInfo targetVolume;

		/// <summary>
		/// 対象アイテムリスト
		/// </summary>
		private List<ObjectItemInfo>	targetItemList = new List<ObjectItemInfo>();

		/// <summary>
		/// アクティブアイテムリスト
		/// </summary>
		private List<ObjectItemInfo>	activeList = new List<ObjectItemInfo>();

		/// <summary>
		/// アプリケーション設定ダイアログ
		/// </summary>
		private ApplicationSettings appSetting = null;

        /// <summary>
        /// 全スクリーンの領域保持
        /// </summary>
        private Rectangle rectAllWindow = new Rectangle();

        /// <summary>
        /// 保存される Splitter 位置
        /// </summary>
        private int originalSplitterDistance;

		#endregion

		#region コントロール

		private System.ComponentModel.IContainer components;
		private CustomControl.ThumbnailView thumbnailView1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.Panel panel2;
		private CustomControl.BitmapButton bitmapButtonMainMenu;
		private CustomControl.BitmapButton bitmapButtonCapture;
		private CustomControl.BitmapToggleButton bitmapButtonHD;
		private CustomControl.BitmapToggleButton bitmapButtonSD;
		private CustomControl.BitmapToggleButton bitmapButtonCF;
		private CustomControl.BitmapButton bitmapButtonDL;
		private CustomControl.BitmapButton bitmapButtonSmall;
		private CustomControl.BitmapButton bitmapButtonLarge;
		private CustomControl.BitmapButton bitmapButtonSplitMove;
		private CustomControl.BitmapButton bitmapButtonInvertSel;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Row 0 of this list is always the all-folders entry added by setItems, and rows from 1 on
		/// hold folder names. ActiveListUpdate passes the row text to Filter, where an empty string
		/// means every folder.
		/// </summary>
		private CustomControl.LensListView euFolderListView;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ComboBox directoryStructureComboBox;
		private CustomControl.BitmapButton bitmapButtonDelete;
		private System.Windows.Forms.Label labelThmSize;
		private System.Windows.Forms.Panel panel3;
		private CustomControl.BitmapToggleButton bitmapButtonSelectedOnly;
		private System.Windows.Forms.Label labelSelectCount;
		private CustomControl.BitmapButton bitmapButtonImageSelect;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem MenuItemPrint;
		private System.Windows.Forms.ToolStripMenuItem MenuItemSend;
		private System.Windows.Forms.ToolStripMenuItem MenuItemNotSelect;
		private CustomControl.BitmapButton bitmapButtonSetup;
		private System.Windows.Forms.ToolStripMenuItem MenuItemAll;
		private System.Windows.Forms.ToolStripMenuItem MenuItemNotDL;
		private System.Windows.Forms.ToolStripMenuItem MenuItemProtect;
		private System.Windows.Forms.ToolStripMenuItem MenuItemNotProtect;
		private CustomControl.BitmapButton bitmapButtonClose;
		private CustomControl.FocusGroupPanel focusGroupPanel1;
		private System.Windows.Forms.ToolStripMenuItem MenuItemFile;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDownload;
		private System.Windows.Forms.ToolStripMenuItem MenuItemSetup;
		private System.Windows.Forms.ToolStripMenuItem MenuItemOpenSavePath;
		private System.Windows.Forms.ToolStripMenuItem MenuItemExit;
		private System.Windows.Forms.ToolStripMenuItem MenuItemEdit;
		private System.Windows.Forms.ToolStripMenuItem MenuItemSelectImage;
		private System.Windows.Forms.ToolStripMenuItem MenuItemSelectReset;
		private System.Windows.Forms.ToolStripMenuItem MenuItemImageDelete;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDisplay;
		private System.Windows.Forms.ToolStripMenuItem MenuItemThmSize;
		private System.Windows.Forms.ToolStripMenuItem MenuItemThmSmall;
		private System.Windows.Forms.ToolStripMenuItem MenuItemThmMiddle;
		private System.Windows.Forms.ToolStripMenuItem MenuItemWindow;
		private System.Windows.Forms.ToolStripMenuItem MenuItemMainMenu;
		private System.Windows.Forms.ToolStripMenuItem MenuItemCapture;
		private System.Windows.Forms.ToolStripMenuItem MenuItemHelp;
		private System.Windows.Forms.ToolStripMenuItem MenuItemVersion;
		private System.Windows.Forms.ToolStripMenuItem MenuItemThmLarge;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private CustomControl.AntiAliasLabel antiAliasLabel1;
		private System.Windows.Forms.ToolTip toolTip1;
		private CustomControl.BitmapButton btnQuickReview;
		private System.Windows.Forms.ToolTip toolTipQR;
		private System.Windows.Forms.ToolStripMenuItem MenuItemRating1;
		private System.Windows.Forms.ToolStripMenuItem MenuItemRating2;
		private System.Windows.Forms.ToolStripMenuItem MenuItemRating3;
		private System.Windows.Forms.ToolStripMenuItem MenuItemRating4;
		private System.Windows.Forms.ToolStripMenuItem MenuItemRating5;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ctrl">カメラコントローラ</param>
		public SelectedImageDownload(CameraController ctrl)
		{
			// The controller is stored before InitializeComponent so every handler can reach it.
			// The settings bindings inside the try keep thumbnail size and window location in
			// two-way sync with Settings.Default. Any failure while binding is ignored, so the
			// form still opens with the designer defaults.
			this.controller = ctrl;
			InitializeComponent();

			try
			{
				// The view builds each of its item controls through CreateThumbnailItem, which
				// returns a fresh ThumbnailItem.
				this.thumbnailView1.createItem = new CustomControl.CreateThumbnailItem(this.CreateThumbnailItem);
				this.thumbnailView1.DataBindings.Add(new System.Windows.Forms.Binding("ThumbnailImageSize", Settings.Default, "ThumnailImageSize", true, DataSourceUpdateMode.OnPropertyChanged));
				this.DataBindings.Add(new System.Windows.Forms.Binding("Location", Settings.Default, "ThumbnailLocation", true, DataSourceUpdateMode.OnPropertyChanged));
				this.thumbnailView1.ThumbnailImageSize = Settings.Default.ThumnailImageSize;
				this.Location = Settings.Default.ThumbnailLocation;
			}
			catch
			{
			}

			this.antiAliasLabel1.Text = string.Empty;
			this.pictureBox3.Image = SelectedImageDownloadResource.Line2;
			this.pictureBox4.Image = SelectedImageDownloadResource.Handle_Bar_R;
			// The warning controller receives the camera controller later, in
			// InitializeController. Its WarningTextChanged event fills antiAliasLabel1 through
			// waringTextEventHandler.
			this.warmingController = new WarningMsgController(this.components);

			this.toolTip1.SetToolTip(this.bitmapButtonCapture, StringTable.STR_CAPTURE_VIEW);
			this.toolTipQR.SetToolTip(this.btnQuickReview, StringTable.STR_QUICKREVIEW);

			//メニュー活性状態をボタンに合わせる
			this.bitmapButtonDL.EnabledChanged += new EventHandler(this.menuItemEnableChanged);
			// Both buttons' EnabledChanged events run menuItemEnableChanged, so the Download menu
			// entry follows the DL button without controlUpdate setting it separately.
			this.bitmapButtonDelete.EnabledChanged += new EventHandler(this.menuItemEnableChanged);

			// Stays Zero until Load creates the catalog info reference; while it is Zero,
			// DownloadCtgInfo sends nothing.
			this.refCtgInfo = System.IntPtr.Zero;
		}

		/// <summary>
		/// メニュー活性状態更新
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void menuItemEnableChanged(object sender, EventArgs e)
		{
			// Copies the enabled state of the two buttons to the matching File and Edit menu
			// entries. It is called from their EnabledChanged events and once, explicitly, at
			// load.
			this.MenuItemDownload.Enabled = this.bitmapButtonDL.Enabled;
			this.MenuItemImageDelete.Enabled = this.bitmapButtonDelete.Enabled;
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// アプリケーション設定ダイアログをセットするプロパティ
		/// </summary>
		public ApplicationSettings AppSettingDlg
		{
			// doDownload and the settings handlers call into this dialog directly, so it has to be
			// set before a download or the settings button is used.
			set 
			{
				this.appSetting = value;
			}
		}

		/// <summary>
		/// ダウンロード中かを返すプロパティ
		/// </summary>
		public bool IsDownloading
		{
			get
			{
				// True only while the modal DownloadProgress dialog opened by doDownload is
				// showing.
				return this.downloading;
			}
		}

		#endregion

		#region メソッド

		/// <summary>
		/// ボリューム表示更新
		/// </summary>
		/// <param name="vol">ボリューム情報クラス</param>
		private void setItems(CameraObjectTreeController.VolumeInfo vol)
		{
            // Rebuilds the whole left pane for one volume. It refills the structure combo, checks
            // the matching tab and lists the volume's folders after an all-folders row. It then
            // sorts the volume's items, requests catalog info per folder and shows every item
            // unfiltered.
            this.euFolderListView.Items.Clear();

            //ディレクトリ構造ＵＩ制御
            this.directoryStructureComboBox.Enabled = false;

            //ボタンの活性化
            this.bitmapButtonImageSelect.Enabled = true;
            this.bitmapButtonInvertSel.Enabled = true;
            this.bitmapButtonSelectedOnly.Enabled = true;

            //ディレクトリ構造ＵＩデータ追加
            this.directoryStructureComboBox.Items.Clear();

            // The combo is filled with the camera's current structure, so its text equals the
            // camera value. Any SelectedIndexChanged this raises therefore sends no property
            // change.
            this.directoryStructureComboBox.Items.AddRange(controller.CameraModel.HDDirectoryStructureList.ToArray());
            this.directoryStructureComboBox.Text = controller.CameraModel.HDDirectoryStructure;

            //ボリューム表示を更新
            foreach (CameraObjectTreeController.VolumeInfo v in theTree.VolumeList)
            {
                BitmapToggleButton target = null;
                // Volume labels map to tabs by exact string: "CF:", "SD:" and "HDD:". Any other
                // label has no tab and is skipped.
                switch (v.Info.szVolumeLabel)
                {
                    case "CF:" : target = this.bitmapButtonCF; break;
                    case "SD:" : target = this.bitmapButtonSD; break;
                    case "HDD:": target = this.bitmapButtonHD; break;
                }
                if(target != null)
                {
                    if (v == vol)
                    {
                        if(target.Enabled)
                        {
                            // targetVolume only moves to a volume whose tab is enabled. A disabled
                            // volume leaves the previous target in place, and the print/send menus
                            // and CtgInfoCheckCompleted keep using it.
                            targetVolume = vol;
                        }
                        // The combo is editable only when the chosen volume is the HDD and its tab
                        // is enabled.
                        this.directoryStructureComboBox.Enabled = (target == this.bitmapButtonHD) && this.bitmapButtonHD.Enabled;
                    }
                    // Only the tab whose label matches vol ends up checked. The tabs have
                    // AutoToggle off, so this line alone gives them radio-button behaviour.
                    target.Checked  = (v.Info.szVolumeLabel == vol.Info.szVolumeLabel);
                }
            }

            //フォルダ表示を更新
            int imgIndex = 4;
            // Image index 4 is the fifth imageList1 entry and marks the all-folders row; the
            // folder rows below use index 0.
            this.euFolderListView.Items.Add(new ListViewItem(StringTable.STR_DL_ALL_FOLDER, imgIndex));

            imgIndex = 0;

            // targetItemList becomes the volume's own list, not a copy. Sorting it therefore
            // reorders vol.Items for every other reader. NumberSorter orders items first by folder
            // number, then by file number.
            targetItemList = vol.Items;
            targetItemList.Sort(NumberSorter);
            vol.Folders.Sort(FolderSorter);
            foreach (ObjectItemInfo item in vol.Folders)
            {
				string name = Path.GetFileName(Path.GetFileName(item.SourcePath));
                ListViewItem itm = new ListViewItem(name, imgIndex);
                // Each folder row is followed by a catalog info request for that folder. The
                // answer comes back through CtgInfoChanged, which fills in the ratings.
                this.euFolderListView.Items.Add(itm);

                //フォルダ内画像情報取り出し
                DownloadCtgInfo( item.ObjectRef, this.refCtgInfo );                 
            }

			//フォルダ選択更新
			this.euFolderListView.SelectedIndex = 0;
			// activeList is the full sorted volume list here, so the view first shows every image
			// of the volume whatever filter was active before.
			this.activeList = this.targetItemList;
			this.thumbnailView1.ItemCount = this.activeList.Count;
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		public void initialize(object sender, EventArgs e)
		{
            // Raised by the tree controller when a directory pass ends, possibly from another
            // thread. The call is therefore re-posted to the UI thread and this invocation
            // returns.
            if (this.InvokeRequired)
            {
				this.BeginInvoke(new EventHandler(this.initialize), new object[] { sender, e });
				return;
			}

            //ボリュームタブの表示更新
            foreach (CameraObjectTreeController.VolumeInfo v in theTree.VolumeList)
            {
                BitmapToggleButton target = null;
                switch (v.Info.szVolumeLabel)
                {
                    case "CF:"  : target = this.bitmapButtonCF; break;
                    case "SD:"  : target = this.bitmapButtonSD; break;
                    case "HDD:" : target = this.bitmapButtonHD; break;
                }

                if (target != null)
                {//アクセスなし || ボリューム容量なし時、無効表示
                    // A volume with Access Error or MaxCapacity 0 gets a disabled tab.
                    // IsCheckedItemCount skips such volumes as well, so their checks are not
                    // counted.
                    bool isEnable = (v.Info.Access != EDSDK.EdsAccess.Error) && (v.Info.MaxCapacity != 0);
                    if( target.Enabled != isEnable )
                    {//稼動状態が変更されていた場合は更新する
                        target.Enabled = isEnable;
                    }
                    if(target == this.bitmapButtonHD)
                    {
                        // The combo is cleared on every pass. It is refilled only when the HDD is
                        // usable, and it is enabled only if the HDD tab is also the checked one.
                        this.directoryStructureComboBox.Enabled = (isEnable) && (this.bitmapButtonHD.Checked);
                        this.directoryStructureComboBox.Items.Clear();
                        if(isEnable)
                        {
                            //ディレクトリ構造ＵＩデータ追加
                            this.directoryStructureComboBox.Items.AddRange(controller.CameraModel.HDDirectoryStructureList.ToArray());
                            this.directoryStructureComboBox.Text = controller.CameraModel.HDDirectoryStructure;
                        }
                    }
                }
            }

            // An empty folder list means no volume has been shown yet. Focusing the current
            // storage tab raises its Enter handler, which loads the volume. For example,
            // CurrentStorage "SD" becomes "SD:" and focuses the SD tab, while null falls back to
            // "CF:".
            if(this.euFolderListView.Items.Count == 0)
            {
                string volumeLabel = controller.CameraModel.CurrentStorage;
                if (volumeLabel != null)
                {
                    if(volumeLabel.IndexOf(':') < 0)
                    {
                        volumeLabel += ":";
                    }
                }
                else
                {
                    volumeLabel = "CF:";
                }
                switch (volumeLabel)
                {
                    case "CF:"  : this.bitmapButtonCF.Focus();  break;
                    case "SD:"  : this.bitmapButtonSD.Focus();  break;
                    case "HDD:" : this.bitmapButtonHD.Focus();  break;
                }

                this.euFolderListView.SelectedIndex = 0;
            }
            else if ((this.targetVolume != null) && (this.targetVolume.Folders.Count + 1 != this.euFolderListView.Items.Count))
            {
                // When the folder count no longer equals the list rows minus the all-folders row,
                // the tree has changed and the volume is rebuilt. For example, 3 folders against 3
                // rows (2 folders plus all-folders) triggers setItems. Otherwise only the filter
                // is reapplied.
                this.setItems(this.targetVolume);
            }
            else
            {
                this.ActiveListUpdate();
            }
            // Undoes the wait cursor that thumbnailView1_Load set before the tree was loaded.
            this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// ボリューム変更UI適用
		/// </summary>
		/// <param name="volname">変更先のボリューム名</param>
		private void volumeChange(string volname)
		{
            // Checked-only is switched off first, so the newly chosen volume is shown in full. A
            // label that matches no volume changes nothing else.
            this.bitmapButtonSelectedOnly.Checked = false;
			foreach (CameraObjectTreeController.VolumeInfo v in theTree.VolumeList)
			{
				if (v.Info.szVolumeLabel == volname)
				{
					this.setItems(v); 
					break;
				}
			}
		}

		/// <summary>
		/// CFボリューム選択ハンドラ
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void volumeOpenCF(object sender, EventArgs e)
		{
            this.volumeChange("CF:");
        }

		/// <summary>
		/// SDボリューム選択ハンドラ
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void volumeOpenSD(object sender, EventArgs e)
		{
            this.volumeChange("SD:");
        }

		/// <summary>
		/// HDボリューム選択ハンドラ
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void volumeOpenHD(object sender, EventArgs e)
		{
            this.volumeChange("HDD:");
		}

		/// <summary>
		/// Tabキー有効化対策 bitmapButtonCF
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">イベント引数</param>
		private void bitmapButtonCF_Enter(object sender, EventArgs e)
		{
            // Lets keyboard focus, from the Tab key or initialize's Focus call, open the volume.
            // The Checked test stops a reload when focus returns to the tab already shown.
            if (!this.bitmapButtonCF.Checked)
            {
                volumeOpenCF(sender, e);
            }
		}

		/// <summary>
		/// Tabキー有効化対策 bitmapButtonSD
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">イベント引数</param>
		private void bitmapButtonSD_Enter(object sender, EventArgs e)
		{
            // Same keyboard path for the SD tab.
            if (!this.bitmapButtonSD.Checked)
            {
                volumeOpenSD(sender, e);
            }
        }

		/// <summary>
		/// Tabキー有効化対策 bitmapButtonHD
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">イベント引数</param>
		private void bitmapButtonHD_Enter(object sender, EventArgs e)
		{
            // Same keyboard path for the HDD tab.
            if (!this.bitmapButtonHD.Checked)
            {
                volumeOpenHD(sender, e);
            }
		}

		/// <summary>
		/// 画像描画要求
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">画像描画要求引数</param>
		private void ThumbnailItemUpdateEvent(object sender, ThumbnailItemUpdateArgs e)
		{
			// Handles clicks and keys from the view for the item at e.Index of activeList. A
			// Shift+mouse click first tries a range. Items from the first selected-or-clicked item
			// to the next one are highlighted, and a MultiSelectContext dialog asks whether to
			// check (Yes) or uncheck (No) the whole range.
			ThumbnailData current = this.GetThumbnailData(this.activeList[e.Index]);

			//Shift＋左クリック範囲選択
			if ( !e.ByKeybord && e.Type == ThumbnailItemUpdateArgs.UpdateType.Select && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
			{
				// s is the first index that is selected or clicked, and k is the second. Items
				// before s are deselected, items s..k are highlighted, and the loop stops after k.
				// Example: item 2 selected, Shift+click on 5 gives s=2, k=5, with 2-5 highlighted.
				// With no other selected item, k stays -1.
				int n = 0; int s = -1; int k = -1;bool t = false;
				for (n = 0; n < this.activeList.Count && k == -1; n++)
				{//選択開始位置、終了位置
					ThumbnailData th = (ThumbnailData)this.activeList[n].Incidental;
					if (th.Selected || n == e.Index)
					{
						if (s == -1)
						{
							s = n; t = true;
						}
						else if (k == -1)
						{
							k = n;
						}
					}
					th.Selected = t;
				}

				if (s != -1 && k != -1) //範囲選択
				{
					this.thumbnailView1.RenewRetrieveItem();
					this.thumbnailView1.Invalidate();

					using (MultiSelectContext form = new MultiSelectContext())
					{   //チェックON/OFFダイアログ
						form.SetCameraController(this.controller);
						
						//ダイアログ位置補正
						form.Left = Cursor.Position.X - form.Width / 2;
						// The dialog is centred on the mouse pointer.
						form.Top  = Cursor.Position.Y - form.Height / 2;
						
						// The count is saved because the list can be replaced while the modal
						// dialog runs. If the count differs afterwards, s..k may no longer point
						// at the same items, so nothing is changed.
						int svc = this.activeList.Count;
						DialogResult r = form.ShowDialog();
						if (svc != this.activeList.Count)
						{
							return; //List-modified時は指定行がずれるため中止
						}
						if (r == DialogResult.Yes || r == DialogResult.No)
						{
						    for (n = s; n <= k; n++)
						    {//範囲選択→チェック状態更新
						        ThumbnailData th = (ThumbnailData)this.activeList[n].Incidental; 
                                th.Check = (r == DialogResult.Yes);
						    }
						}

						// Whatever the answer, all range highlights are cleared and only the
						// clicked item stays highlighted before the view is redrawn.
						foreach (ObjectItemInfo item in this.activeList)
						{ //範囲選択解除
							this.GetThumbnailData(item).Selected = false;
						}
						
						//選択行を再描画
						current.Selected = true;   
						this.thumbnailView1.RenewRetrieveItem();
						this.thumbnailView1.Invalidate();
						//コントロール表示更新
						this.controlUpdate();
					}
					return;
				}

                // Reached when the Shift click found no range: every highlight is cleared, and the
                // switch below highlights just the clicked item.
                foreach (ObjectItemInfo item in this.activeList)
                { //範囲選択解除
                    this.GetThumbnailData(item).Selected = false;
                }
			}

			switch (e.Type)
			{
			case ThumbnailItemUpdateArgs.UpdateType.Select:
			case ThumbnailItemUpdateArgs.UpdateType.NonSelect:
			case ThumbnailItemUpdateArgs.UpdateType.DoubleClick:
				{ //クリック選択時の処理
					// Select highlights the item, while NonSelect and DoubleClick clear it. The
					// check state is copied from the item control's checkBox1. When e.Control is
					// null, only the highlight changes.
					current.Selected = (e.Type == ThumbnailItemUpdateArgs.UpdateType.Select);
                    if (e.Control != null)//2回クリックケースがある
                    {
                        CheckBox checkBox1 = (CheckBox)((ThumbnailItem)e.Control).GetControl("checkBox1");
                        current.Check = checkBox1.Checked;
                        //コントロール表示更新
                        this.controlUpdate();
                    }
				}
				break;
            case ThumbnailItemUpdateArgs.UpdateType.SelectClear:
				// Skipped for a Shift mouse action so that the range logic above keeps its
				// highlights.
				if (e.ByKeybord || (Control.ModifierKeys & Keys.Shift) != Keys.Shift)
            {
                foreach (ObjectItemInfo item in this.activeList)
                { //範囲選択解除
                    this.GetThumbnailData(item).Selected = false;
                }
            }
				break;
			case ThumbnailItemUpdateArgs.UpdateType.EnterKey:
			case ThumbnailItemUpdateArgs.UpdateType.SpaceKey:
				{ //キー押下時の処理
					// Enter and Space flip the check of the focused item, then buttons and counts
					// are recomputed.
					current.Check = !current.Check;
                    //コントロール表示更新
					this.controlUpdate();
				}
				break;
			case ThumbnailItemUpdateArgs.UpdateType.DeleteKey:
				break;
			case ThumbnailItemUpdateArgs.UpdateType.SelectAll:
				break;
			case ThumbnailItemUpdateArgs.UpdateType.RightButtonClick:
				break;
			}
		}

		/// <summary>
		/// サムネール情報取得(未生成時は生成)
		/// </summary>
		/// <param name="item">対象アイテム</param>
		/// <returns>サムネール情報</returns>
		private ThumbnailData GetThumbnailData(ObjectItemInfo item)
		{
			// Creates the ThumbnailData on first use and stores it in Incidental, so later calls
			// for the item return the same object. The extension tests are case-sensitive: '.CR2'
			// and '.CRW' add RAW, and '.AVI' and '.MOV' add MOVE; '.cr2' adds neither.
			if (item.Incidental == null)
			{
				ThumbnailData th = new ThumbnailData(item);
				item.Incidental = th;
				string ext = Path.GetExtension(item.SourcePath);
				if (ext == ".CR2" || ext == ".CRW")
				{
					th.IconFlag |= ThumbnailItem.IconType.RAW;
				}
				if (ext == ".AVI" || ext == ".MOV")
				{
					th.IconFlag |= ThumbnailItem.IconType.MOVE;
				}
			}

			// A changed item drops its cached image, request flag and tooltip, so the next
			// RetrieveItem fetches a fresh thumbnail. Setting Event back to Created makes this
			// happen once per change.
			if (item.Event == ObjectItemEvent.ContentChanged || item.Event == ObjectItemEvent.Update)
			{ //内容変更時は再取得
				item.Event = ObjectItemEvent.Created;
				ThumbnailData th = (ThumbnailData)item.Incidental;
				th.Image = null;
				th.Requested = false;
				th.ToolTip = string.Empty;
				DownloadCtgInfo(item.ObjectRef, this.refCtgInfo);
			}

			((ThumbnailData)item.Incidental).IconFlag &= ~(ThumbnailItem.IconType.RAW_JPEG | ThumbnailItem.IconType.WAV);
			// RAW_JPEG and WAV are cleared and rebuilt from the related files on every call, so a
			// companion that disappears loses its icon. Example: X.CR2 with a related X.JPG loses
			// RAW and gains RAW_JPEG, and a related .WAV adds WAV.
			if (item.Items != null)
			{ //関連ファイルのアイコン反映
				foreach (ObjectItemInfo subitem in item.Items)
				{
					string ext = Path.GetExtension(subitem.SourcePath);
					if (ext == ".JPG")
					{
						((ThumbnailData)item.Incidental).IconFlag &= ~ThumbnailItem.IconType.RAW;
						((ThumbnailData)item.Incidental).IconFlag |= ThumbnailItem.IconType.RAW_JPEG;
					}
					if (ext == ".WAV")
					{
						((ThumbnailData)item.Incidental).IconFlag |= ThumbnailItem.IconType.WAV;
					}
				}
			}
			return (ThumbnailData)item.Incidental;
		}
		
		/// <summary>
		/// イメージ用関連情報取得
		/// </summary>
		/// <param name="dirItemRef">ObjectItemInfo Ref</param>
		/// <param name="ctgInfoRef">取得データポインタ</param>
		private void DownloadCtgInfo(IntPtr dirItemRef, IntPtr ctgInfoRef ){
            // A request is sent only when both the directory item and the catalog info reference
            // exist. With either one Zero the call does nothing, and no CtgInfoChanged follows.
            if ((dirItemRef != System.IntPtr.Zero)&&
                (ctgInfoRef != System.IntPtr.Zero))
            {
                this.controller.actionPerformed("DownloadCtgInfo", new CtgInfoEventArgs(dirItemRef, ctgInfoRef));
            }
		}

        /// <summary>
        /// 取得完了ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtgInfoCheckCompleted(object sender, ObjectEventArgs e)
        {
            // When the camera reports a completed check, catalog info is requested again for every
            // folder of targetVolume. This refreshes the ratings after each completed check.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ObjectEventHandler(this.CtgInfoCheckCompleted), new object[] { sender, e });
				return;
			}

            //フォルダ内画像情報取り出し
            foreach (ObjectItemInfo item in targetVolume.Folders)
            {
                DownloadCtgInfo(item.ObjectRef, this.refCtgInfo);
            }
        }

        /// <summary>
        /// 画像情報の変更ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtgInfoChanged(object sender, CtgInfoEventArgs e)
        {
            // Reads the rating from the shared catalog info reference for each item of the current
            // volume that already has ThumbnailData; other items get theirs once created and
            // refreshed. The item's ObjectRef, cast to int, is the property parameter that selects
            // its entry.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CtgInfoEventHandler(this.CtgInfoChanged), new object[] { sender, e });
				return;
			}

            //ファイル情報取り出し
            foreach (ObjectItemInfo item in targetItemList)
            {
                ThumbnailData thData = item.Incidental as ThumbnailData;
                if (thData != null)
                {
                    uint work = 0;//レーティング初期化
                    if (EDSDK.EdsGetPropertyData(this.refCtgInfo, PropID_Rating, (int)item.ObjectRef, out work) == EDS_ERR_OK)
                    {
                        thData.Rating = (int)work;
						#region メニュー項目動的追加
						//1回目のみ
						if (this.contextMenuStrip1.Items.Count == 7)
						{ //レーティング項目メニュー追加
							ToolStripMenuItem rating1 = new ToolStripMenuItem(MenuItemRating1.Text, MenuItemRating1.Image, new System.EventHandler(this.selectRating1), MenuItemRating1.ShortcutKeys);
							ToolStripMenuItem rating2 = new ToolStripMenuItem(MenuItemRating2.Text, MenuItemRating2.Image, new System.EventHandler(this.selectRating2), MenuItemRating2.ShortcutKeys);
							ToolStripMenuItem rating3 = new ToolStripMenuItem(MenuItemRating3.Text, MenuItemRating3.Image, new System.EventHandler(this.selectRating3), MenuItemRating3.ShortcutKeys);
							ToolStripMenuItem rating4 = new ToolStripMenuItem(MenuItemRating4.Text, MenuItemRating4.Image, new System.EventHandler(this.selectRating4), MenuItemRating4.ShortcutKeys);
							ToolStripMenuItem rating5 = new ToolStripMenuItem(MenuItemRating5.Text, MenuItemRating5.Image, new System.EventHandler(this.selectRating5), MenuItemRating5.ShortcutKeys);
							this.MenuItemSelectImage.DropDownItems.Add(rating1);
							this.MenuItemSelectImage.DropDownItems.Add(rating2);
							this.MenuItemSelectImage.DropDownItems.Add(rating3);
							this.MenuItemSelectImage.DropDownItems.Add(rating4);
							this.MenuItemSelectImage.DropDownItems.Add(rating5);
							//サブメニュー
							this.contextMenuStrip1.Items.Add(this.MenuItemRating1);
							this.contextMenuStrip1.Items.Add(this.MenuItemRating2);
							this.contextMenuStrip1.Items.Add(this.MenuItemRating3);
							this.contextMenuStrip1.Items.Add(this.MenuItemRating4);
							this.contextMenuStrip1.Items.Add(this.MenuItemRating5);
						}
						#endregion
                    }
                }
            }
            // Makes the view re-read every item so the new ratings are drawn.
            this.thumbnailView1.RenewRetrieveItem();
        }

		/// <summary>
		/// サムネール描画要求
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">サムネール描画要求引数</param>
		/// <returns>処理成否</returns>
		private bool thumbnailView1RetrieveItem(object sender, CustomControl.ThumbnailView.RetrieveItemArgs e)
		{
			// Fills view slot e.index and returns false only for an index past the end of
			// activeList. Images are requested only while the camera job status is none; otherwise
			// the slot is drawn without an image.
			bool result = false;
			if (e.index < this.activeList.Count)
			{
				ThumbnailData th;
				th = this.GetThumbnailData(this.activeList[e.index]);
				
				ThumbnailItem thumbnail = (ThumbnailItem)e.itemControl;
				if (th.Image == null)
				{
					if(controller.CameraModel.JobStatus == JOB_STATUS_NONE)
					{
						// A request goes out when none was made yet. It also goes out when one was
						// made and its temp file already exists but no image was loaded. A request
						// still waiting with no file is not repeated.
						if (!th.Requested || (th.Requested && File.Exists(th.DownloadPathname)))
						{
							th.Requested = true;
							controller.actionPerformed("downloadThumbnail", new ObjectEventArgs(this.activeList[e.index].ObjectRef, th.DownloadPathname));
						}
                        thumbnail.Image = null;
					}
				}
				else
				{
                    // The control gets a clone, so the cached bitmap in ThumbnailData can be
                    // replaced or disposed without affecting the one on screen.
                    thumbnail.Image = (Bitmap)th.Image.Clone();
				}
				thumbnail.LabelName = th.ImageLabel;
				thumbnail.Selected = th.Selected;
                thumbnail.LabelDuration = th.MovieDurationToString;
                thumbnail.Rating = th.Rating;
                e.toolTip = th.ToolTip;

                Control check = thumbnail.GetControl("checkBox1");

                // Icons combine the cached flags with file attributes. A cleared Archive bit adds
                // DOWNLOADED and a set ReadOnly bit adds PROTECTED, the same bits tested by
                // selectNonDownload and selectProtected.
                thumbnail.IconFlag = th.IconFlag |
                    (( this.activeList[e.index].Attribute & EDSDK.EdsFileAttribute.Archive  ) != 0 ? 0 : ThumbnailItem.IconType.DOWNLOADED) |
                    (((this.activeList[e.index].Attribute & EDSDK.EdsFileAttribute.ReadOnly ) != 0 ? ThumbnailItem.IconType.PROTECTED : 0)) ;

                ((CheckBox)check).Checked = th.Check;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// サムネール要表示化イベント
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Becoming visible again makes the view re-read all items, so changes made while the
			// window was hidden are drawn.
			if (this.Visible)
			{
				thumbnailView1.RenewRetrieveItem();
			}
		}

		/// <summary>
		/// フォルダ・ファイルフィルタ
		/// </summary>
		/// <param name="folder">フォルダ</param>
		/// <returns>リスト</returns>
		private List<ObjectItemInfo> Filter(string folder)
		{
			// Builds a new list from targetItemList and clears every highlight along the way. An
			// empty folder keeps all items; otherwise the item's parent directory name must equal
			// the row text. With checked-only on, an item also needs Check true, and its
			// ThumbnailData is created if missing.
			List<ObjectItemInfo> list = new List<ObjectItemInfo>();
			foreach (ObjectItemInfo item in targetItemList)
			{
				ThumbnailData th = (ThumbnailData)item.Incidental;
                if (th != null)
                {
                    th.Selected = false;
                }
				if (folder == string.Empty || ThumbnailData.folderName(item.SourcePath) == folder)
				{
					if (this.bitmapButtonSelectedOnly.Checked == false ||
						(this.bitmapButtonSelectedOnly.Checked == true && GetThumbnailData(item).Check == true))
					{
						list.Add(item);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// 数値リストソーター
		/// </summary>
		/// <param name="x">比較対象X</param>
		/// <param name="y">比較対象Y</param>
		/// <returns>大小結果</returns>
		private int NumberSorter(ObjectItemInfo x, ObjectItemInfo y)
		{
			// Orders items by the packed number from GetImageNumber. Example: folder 100 file 5
			// gives 6553605 and folder 101 file 1 gives 6619137, so folder order wins. Paths that
			// fail to parse give -1 and sort first.
			return ThumbnailData.GetImageNumber(x.SourcePath) - ThumbnailData.GetImageNumber(y.SourcePath);
		}

		/// <summary>
		/// フォルダ名リストソーター
		/// </summary>
		/// <param name="x">比較対象X</param>
		/// <param name="y">比較対象Y</param>
		/// <returns>大小結果</returns>
		private int FolderSorter(ObjectItemInfo x, ObjectItemInfo y)
		{
			// Folders are ordered by the first three characters of their names only, compared as
			// strings. Each name needs at least three characters.
			return String.Compare(x.DirectoryInfo.szFileName.Substring(0, 3), y.DirectoryInfo.szFileName.Substring(0, 3));
		}

		/// <summary>
		/// サムネール取得完了
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">サムネール取得引数</param>
		private void downloadComplete(object sender, DownloadEventArgs e)
		{
            // Runs when the camera has written a thumbnail file and is re-posted to the UI thread.
            // It then looks for the activeList item whose temp path equals e.FileName. Items
            // outside activeList are skipped here and are requested again when next drawn, since
            // their file now exists.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DownloadEventHandler(this.downloadComplete), new object[] { sender, e });
				return;
			}

			bool ret;
			for (int n = 0; n < this.activeList.Count; n++)
			{
				ThumbnailData th = this.GetThumbnailData(this.activeList[n]);
                if (th.DownloadPathname == e.FileName)
				{
                    // With no file on disk the handler ends and the item stays marked as
                    // requested; the next RetrieveItem decides whether to ask again.
                    if (!File.Exists(th.DownloadPathname))
                    {
                        return ;//次のコマンドで描画される
                    }
                    Bitmap thumbnailImage;
                    // After the thumbnail loads, the same file is opened again as an EdsImage to
                    // read metadata for the tooltip and the icons. The stream is disposed right
                    // after Create.
                    ret = EdsImageTools.GetImage(th.DownloadPathname, EDSDK.EdsImageSource.Thumbnail, out thumbnailImage);
					if (ret == true)
                    {
                        //追加情報取得
                        uint work;
                        string text;
                        
                        EdsImage sourceImage = new EdsImage();
                        EdsStream stream  = new EdsStream();
                        uint err = stream.CreateFileStream(th.DownloadPathname, EDSDK.EdsFileCreateDisposition.OpenExisting, EDSDK.EdsAccess.Read);
                        if (err == EDS_ERR_OK)
                        { 
                            err = sourceImage.Create(stream);
                        }
                        stream.Dispose();

                        // Each tooltip line is added only when its property reads with EDS_ERR_OK,
                        // so missing metadata just shortens the text. The date is written as
                        // month/day/year.
                        string toolTip = "FileName : "+th.Name+"\n";
                        if (sourceImage.GetProperty(PropID_MakerName, 0, out text) == EDS_ERR_OK)
                        {
                            toolTip += "MakerName : "+text+"\n";
                        }
                        if (sourceImage.GetProperty(PropID_ProductName, 0, out text) == EDS_ERR_OK)
                        {
                            toolTip += "ProductName : "+text+"\n";                                
                        }
                        EDSDK.EdsTime temptime;
                        if (sourceImage.GetProperty(PropID_DateTime, 0, out temptime) == EDS_ERR_OK)
                        {
                            toolTip += "DateTime : "
                                   +Convert.ToString(temptime.Month)+"/"
                                   +Convert.ToString(temptime.Day)+"/"
                                   +Convert.ToString(temptime.Year)+" "
                                   +Convert.ToString(temptime.Hour)+":"
                                   +Convert.ToString(temptime.Minute)+":"
                                   +Convert.ToString(temptime.Second)+"\n";
                        }
                        EDSDK.EdsRational getRational = new EDSDK.EdsRational();
                        if (sourceImage.GetProperty(PropID_Tv, 0, ref getRational) == EDS_ERR_OK)
                        {
                            toolTip += "Tv : "+Convert.ToString(getRational.Numerator)+"/"+Convert.ToString(getRational.Denominator)+"\n";
                        }
                        if (sourceImage.GetProperty(PropID_Av, 0, ref getRational) == EDS_ERR_OK)
                        {
                            // Av is shown as a decimal, so a rational of 56/10 prints 5.6. The
                            // EdsRational read for Tv is reused, and only a successful read
                            // overwrites it.
                            toolTip += "Av : "+Convert.ToString(((double)getRational.Numerator / (double)getRational.Denominator))+"\n";
                        }
                        if (sourceImage.GetProperty(PropID_ISOSpeed, 0, out work) == EDS_ERR_OK)
                        {
                            toolTip += "ISO : "+Convert.ToString(work)+"\n";
                        }
                        int [] FocalLength = new int[3];
                        if (sourceImage.GetProperty(PropID_FocalLength, 0, ref FocalLength) == EDS_ERR_OK)
                        {
                            // The focal length is the first array entry divided by the second, so
                            // 500 and 10 give 50mm.
                            toolTip += "FocalLength : "+ Convert.ToString( ((double)FocalLength[0]/ (double)FocalLength[1]) )+"mm\n";
                        }
                        if (sourceImage.GetProperty(PropID_LensName, 0, out text) == EDS_ERR_OK)
                        {
                            toolTip += "LensName : "+text+"\n";
                        }
                        if (sourceImage.GetProperty(PropID_BodyID, 0, out work) == EDS_ERR_OK)
                        {
                            toolTip += "BodyID : "+Convert.ToString(work)+"\n";
                        }
                        if (sourceImage.GetProperty(PropID_OwnerName, 0, out text) == EDS_ERR_OK)
                        {
                            toolTip += "OwnerName : "+text+"\n";
                        }
                        // The tooltip is complete at this point; the reads that follow only set
                        // icon flags, the movie length and the image.
                        th.ToolTip = toolTip;
                        //アイコン情報取得
                        if (sourceImage.GetProperty(PropID_AEBCompensation, 0, out work) == EDS_ERR_OK && (work != 0))
                        {
                            // AEB compensation of zero leaves the icon off; any other value sets
                            // it.
                            th.IconFlag |= ThumbnailItem.IconType.AEB;
                        }
                        if ( ((th.IconFlag & ThumbnailItem.IconType.MOVE   ) == ThumbnailItem.IconType.MOVE  ) &&
                             (sourceImage.GetProperty(PropID_MovieTotalTime, 0, out work) == EDS_ERR_OK))
                        {
                            // The duration is read only for items already flagged MOVE by their
                            // extension. Others keep uint.MaxValue, which shows as an empty label.
                            th.MovieDuration = work;
                        }
                        // Both ImageSource entries, at parameters 0 and 1, are checked, so either
                        // one can set an icon. MRAW counts as sRAW when the camera model is
                        // CameraModelK261, and as mRAW otherwise.
                        if (sourceImage.GetProperty(PropID_ImageSource, 0, out work) == EDS_ERR_OK)
                        {
                            if ((work == IMAGE_TYPE_SRAW) || (work == IMAGE_TYPE_MRAW && controller.CameraModel is CameraModelK261))
                            {
                                th.IconFlag |= ThumbnailItem.IconType.sRAW;
                            }
                            else if (work == IMAGE_TYPE_MRAW)
                            {
                                th.IconFlag |= ThumbnailItem.IconType.mRAW;
                            }
                        }
                        if (sourceImage.GetProperty(PropID_ImageSource, 1, out work) == EDS_ERR_OK)
                        {
                            if ((work == IMAGE_TYPE_SRAW) || (work == IMAGE_TYPE_MRAW && controller.CameraModel is CameraModelK261))
                            {
                                th.IconFlag |= ThumbnailItem.IconType.sRAW;
                            }
                            else if (work == IMAGE_TYPE_MRAW)
                            {
                                th.IconFlag |= ThumbnailItem.IconType.mRAW;
                            }
                        }
                        // Colour management runs only when the colour space can be read. If the
                        // property is missing or the result is null, the plain thumbnail is used
                        // instead.
                        if (sourceImage.GetProperty(PropID_ColorSpace, 0, out work) == EDS_ERR_OK)
                        {
                            ColorManagement color = new ColorManagement(work);
                            th.Image = color.ApplyColorManagement(thumbnailImage);
                        }
						if(th.Image == null)
						{
							th.Image = thumbnailImage;
						}

						// An image is padded only when neither side is 160. Example: a 120x90
						// image is landscape and goes onto 160x120 at x=(160-120)/2=20, y=0; a
						// 90x120 image goes onto 120x160 at y=20. The old bitmap is then disposed.
						if (th.Image.Width != THUMBNAIL_SIZE_L &&
							th.Image.Height != THUMBNAIL_SIZE_L)
						{
							Bitmap sourceImageNew;
							if (th.Image.Width >= th.Image.Height)
							{
								sourceImageNew = new Bitmap(160, 120);
								Graphics g = Graphics.FromImage(sourceImageNew);
								g.DrawImage(th.Image, (160 - th.Image.Width) / 2, 0, th.Image.Width, th.Image.Height);
							}
							else
							{
								sourceImageNew = new Bitmap(120, 160);
								Graphics g = Graphics.FromImage(sourceImageNew);
								g.DrawImage(th.Image, 0, (160 - th.Image.Height) / 2, th.Image.Width, th.Image.Height);
                            }
							th.Image.Dispose();
							th.Image = sourceImageNew;
						}

                        sourceImage.Dispose();
					}
					else
					{
						// An unreadable thumbnail gets the question-mark resource, so Image is no
						// longer null and the item is not requested again.
						th.Image = SelectedImageDownloadResource.EU_QUESTION;
					}
					// Only this slot is redrawn, and the search ends at the first match.
					this.thumbnailView1.RefreshItem(n);
					return;
				}
			}
		}

		/// <summary>
		/// 初期値
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void thumbnailView1_Load(object sender, EventArgs e)
		{
			// Called once from the form's Load. The wait cursor stays until initialize resets it.
			// The view handlers are attached before InitializeController, so tree events can
			// already draw items.
			this.Cursor = Cursors.WaitCursor;
			this.SetThumbnailImageSize(this.thumbnailView1.ThumbnailImageSize);

			this.thumbnailView1.ItemCount = 0;
			this.thumbnailView1.RetrieveItem += new CustomControl.ThumbnailView.RetrieveItemEventHandler(this.thumbnailView1RetrieveItem);
			this.thumbnailView1.ItemUpdate += new CustomControl.ThumbnailItemUpdateEventHandler(this.ThumbnailItemUpdateEvent);

			// isFirst must be read before InitializeController creates the static tree. The
			// explicit directoryTree request is sent only when a tree already existed from an
			// earlier window.
			bool isFirst = (SelectedImageDownload.theTree == null);
			InitializeController();
			if (!isFirst)
			{
				controller.actionPerformed("directoryTree", new EventArgs());
			}
			
			// Sets buttons and menus from the current, possibly empty, lists. The direct
			// menuItemEnableChanged call syncs the menus even if no Enabled value actually
			// changed.
			this.controlUpdate();

			//メニュー活性状態更新
			this.menuItemEnableChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void InitializeController()
        {
			// Wires this form to the shared camera state. The first instance creates theTree and
			// initializes it with the controller; later instances reuse it. Each call adds the
			// handlers again, and FormClosing removes one set, so this runs once per window.
			this.warmingController.setCameraController(this.controller);

			//ボタン表示変更
			this.warmingController.WarningTextChanged += new StringEventHandler(waringTextEventHandler);

			//カメラ・ボリューム情報をセットする
			if (SelectedImageDownload.theTree == null)
			{
				SelectedImageDownload.theTree = new CameraObjectTreeController();
				SelectedImageDownload.theTree.InitializeController(controller);
			}
			SelectedImageDownload.theTree.InitializeReturn += new CameraObjectTreeController.InitializeResultHandler(this.initialize);

			controller.CameraModel.DownloadCompleteThumbnail += new DownloadEventHandler(this.downloadComplete);
			controller.CameraModel.PropertyChanged += new PropertyChangedEventHandler(this.updateValue);

            controller.CameraModel.CtgInfoChanged += new CtgInfoEventHandler(this.CtgInfoChanged);//画像情報を表示アイコンに反映する
            controller.CameraModel.CtgInfoCheckCompleted += new ObjectEventHandler(this.CtgInfoCheckCompleted);//画像情報取得完了通知

			// Asks the camera for the product name and the storage type. The product name answer
			// arrives in updateValue and sets the window title.
			controller.actionPerformed("getproperty", new PropertyChangedEventArgs(PropID_ProductName, 0));
			controller.actionPerformed("getproperty", new PropertyChangedEventArgs(PropID_StorageType, 0));
        }

		/// <summary>
		/// フォームクローズハンドラ
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">イベント引数</param>
		private void SelectedImageDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            //動画記録中はクローズしない
            if ((controller != null) &&
                (controller.CameraModel.IsSupportMovie) &&
                (controller.CameraModel.Record == RECORD_STATUS_RECORDING)&&
                (this.Visible))
            {
                // While a movie is recording and the window is visible, closing is refused with a
                // warning. Otherwise the shared tree is terminated and the handlers are detached.
                // Removing them with new delegate instances works because delegates compare equal
                // by target and method.
                controller.actionPerformed("Warning", new WarningEventArgs(WARNING_RECORD_STATE));
                e.Cancel = true;
                return ;//クローズ停止
            }
            SelectedImageDownload.theTree.TerminateController();
			SelectedImageDownload.theTree.InitializeReturn -= new CameraObjectTreeController.InitializeResultHandler(this.initialize);
			    
			thumbnailView1.RetrieveItem -= new CustomControl.ThumbnailView.RetrieveItemEventHandler(this.thumbnailView1RetrieveItem);
			thumbnailView1.ItemUpdate -= new CustomControl.ThumbnailItemUpdateEventHandler(this.ThumbnailItemUpdateEvent);
			
			controller.CameraModel.DownloadCompleteThumbnail -= new DownloadEventHandler(this.downloadComplete);
			controller.CameraModel.PropertyChanged -= new PropertyChangedEventHandler(this.updateValue);

            controller.CameraModel.CtgInfoChanged -= new CtgInfoEventHandler(this.CtgInfoChanged);//画像情報を表示アイコンに反映する
            controller.CameraModel.CtgInfoCheckCompleted -= new ObjectEventHandler(this.CtgInfoCheckCompleted);//画像情報取得完了通知

            // Temp thumbnail files are removed and the window state saved. The catalog info
            // reference is released only if Load created it, then all settings are written.
            CameraObjectTreeController.RemoveTemp();
            
            this.saveWindowParam();

            //画像情報用解放
            if (this.refCtgInfo != System.IntPtr.Zero)
                EDSDK.EdsRelease(this.refCtgInfo);

            Settings.Default.Save();

        }

        /// <summary>
        /// ウィンドウ位置をプロパティに保存
        /// </summary>
        private void saveWindowParam()
        {
			//Size
			Properties.Settings.Default.ThumbnailViewSize = this.Size;
			// The location is stored only when the whole window lies inside the union of all
			// screens computed in Load. Otherwise (0,0) is saved, so the window cannot reopen
			// off-screen.
			if (rectAllWindow.Contains(new System.Drawing.Rectangle(
				this.Location, this.Size)) == true)
			{
				Properties.Settings.Default.ThumbnailLocation = this.Location;
            }
            else
            {
				Properties.Settings.Default.ThumbnailLocation = new System.Drawing.Point(0, 0);
            }
        }

        /// <summary>
        /// 非表示化、ウインド状態保存
        /// </summary>
        /// <param name="sender">送り側</param>
        /// <param name="e">イベント引数</param>
        private void SelectedImageDownload_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the window saves size and position right away, not only when it is closed.
            if (!this.Visible)
            {
                this.saveWindowParam();
                Settings.Default.Save();
            }
        }

		/// <summary>
		/// サムネール画像生成
		/// </summary>
		/// <returns>サムネール画像情報</returns>
		private IThumbnailItem CreateThumbnailItem()
		{
			return new ThumbnailItem();
		}

		/// <summary>
		/// 現在のサイズから1つ小さいサイズを選択するボタン処理
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		void buttonClickSmallSize(object sender, EventArgs e)
		{
			// One step smaller: L goes to M, M goes to S, and S stays S. Any other size does
			// nothing.
			switch (this.thumbnailView1.ThumbnailImageSize)
			{
			case THUMBNAIL_SIZE_S:
			case THUMBNAIL_SIZE_M:
				this.buttonSmallSize(sender, e);
				break;
			case THUMBNAIL_SIZE_L:
				this.buttonMiddleSize(sender, e);
				break;
			}
		}

		/// <summary>
		/// 現在のサイズから1つ大きいサイズを選択するボタン処理
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		void buttonClickLargeSize(object sender, EventArgs e)
		{
			// One step larger: S goes to M, M goes to L, and L stays L.
			switch (this.thumbnailView1.ThumbnailImageSize)
			{
			case THUMBNAIL_SIZE_S:
			    this.buttonMiddleSize(sender, e);
				break;
			case THUMBNAIL_SIZE_M:
			case THUMBNAIL_SIZE_L:
			    this.buttonLargeSize(sender, e);
				break;
			}
		}

		/// <summary>
		/// サムネール表示サイズ変更
		/// </summary>
		/// <param name="n"></param>
		private void SetThumbnailImageSize(int n)
		{
			// Applies the size and mirrors it in the label, the menu check marks and the zoom
			// buttons. Focus moves to the next control before the limit button is disabled, so it
			// does not rest on a disabled button. Any other value leaves all three menu items
			// unchecked.
			this.thumbnailView1.ThumbnailImageSize = n;
            this.MenuItemThmSmall.Checked = false;
            this.MenuItemThmMiddle.Checked = false;
            this.MenuItemThmLarge.Checked = false;
            switch (n)
			{
			case THUMBNAIL_SIZE_L:
				this.labelThmSize.Text = StringTable.STR_DL_THM_L;
				this.bitmapButtonSmall.Enabled = true;
				this.SelectNextControl((System.Windows.Forms.Control)bitmapButtonLarge, true, true, true, true);
				this.bitmapButtonLarge.Enabled = false;
                this.MenuItemThmLarge.Checked = true;
				break;
			case THUMBNAIL_SIZE_M:
				this.labelThmSize.Text = StringTable.STR_DL_THM_M;
				this.bitmapButtonSmall.Enabled = true;
				this.bitmapButtonLarge.Enabled = true;
                this.MenuItemThmMiddle.Checked = true;
                break;
			case THUMBNAIL_SIZE_S:
				this.labelThmSize.Text = StringTable.STR_DL_THM_S;
				this.bitmapButtonLarge.Enabled = true;
				this.SelectNextControl((System.Windows.Forms.Control)bitmapButtonSmall, true, true, true, true);
				this.bitmapButtonSmall.Enabled = false;
                this.MenuItemThmSmall.Checked = true;
                break;
            }
		}

		/// <summary>
		/// サムネール表示ボタン 大表示
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void buttonLargeSize(object sender, EventArgs e)
		{
			this.SetThumbnailImageSize(THUMBNAIL_SIZE_L);
		}

		/// <summary>
		/// サムネール表示ボタン 中表示
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void buttonMiddleSize(object sender, EventArgs e)
		{
			this.SetThumbnailImageSize(THUMBNAIL_SIZE_M);
		}

		/// <summary>
		/// サムネール表示ボタン 小表示
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void buttonSmallSize(object sender, EventArgs e)
		{
			this.SetThumbnailImageSize(THUMBNAIL_SIZE_S);
		}

		/// <summary>
		/// サムネール更新(先頭へ移動)
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void ActiveListUpdate(object sender, EventArgs e)
		{
            //ファイルビュー先頭に移動
            thumbnailView1.Seek(0);
            // Wired to folder selection and to the checked-only toggle. The view is sought to its
            // first item before the new filtered list replaces the old one.
            this.ActiveListUpdate();
		}
		
		/// <summary>
		/// コントロールの活性化・非活性化チェック
		/// </summary>
		private void controlUpdate()
		{
			//選択ボタン
			bool isActive = (0 != targetItemList.Count) && !this.bitmapButtonSelectedOnly.Checked;
			// Recomputes all enabled states from the current counts. Select and invert need items
			// in the volume and checked-only off. Download counts checks on every usable volume,
			// while delete counts only checks in activeList. Example: 3 checked on SD and 1 on CF
			// gives cnt=4 and the label "4 / total".
			this.bitmapButtonImageSelect.Enabled = isActive;
			this.bitmapButtonInvertSel.Enabled = isActive;
			this.MenuItemSelectImage.Enabled = isActive;
			this.MenuItemSelectReset.Enabled = isActive;

			//ダウンロード
			int total;
			int cnt = this.IsCheckedItemCount(out total);
			isActive = (0 != cnt);
			this.bitmapButtonDL.Enabled = isActive;

			//削除
			isActive = (0 != this.IsCheckedActiveItemCount());
			this.bitmapButtonDelete.Enabled = isActive;
			this.MenuItemImageDelete.Enabled = isActive;

			//プリント
			MenuItemPrint.Enabled = (this.targetVolume != null && this.targetVolume.PrintMark.Count != 0);
			// The print and send choices in the context menu and in the Edit submenu are enabled
			// only when the current volume has marks of that kind.
			this.toolStripMenuItem5.Enabled = MenuItemPrint.Enabled;

			//転送
			MenuItemSend.Enabled = (this.targetVolume != null && this.targetVolume.SendMark.Count != 0);
			this.toolStripMenuItem6.Enabled = MenuItemSend.Enabled;

			//全解除
			this.MenuItemNotSelect.Enabled = cnt != 0;
			// Both reset entries depend on checks on any volume, overriding the earlier value
			// given to MenuItemSelectReset.
			this.MenuItemSelectReset.Enabled = this.MenuItemNotSelect.Enabled;

            //選択数情報
			this.labelSelectCount.Text = cnt.ToString() + " / " + total.ToString() + " " + StringTable.STR_DL_SELECT_COUNT;
		}

        /// <summary>
        /// サムネール更新
        /// </summary>
        private void ActiveListUpdate()
        {
            string folder = string.Empty;
            
            // With no folder row selected nothing changes. Row 0 means all folders, which is the
            // empty string, and any other row filters by its text.
            if (this.euFolderListView.SelectedIndex < 0)
            {
                return;
            }
            if (this.euFolderListView.SelectedIndex != 0)
            {
                folder = this.euFolderListView.Items[this.euFolderListView.SelectedIndex].Text;
            }

            this.activeList = Filter(folder);
            this.thumbnailView1.ItemCount = this.activeList.Count;
            this.controlUpdate();
        }

		/// <summary>
		/// チェック状態反転 表示リスト
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void buttonClickInvertSelect(object sender, EventArgs e)
		{
			//反転
			foreach (ObjectItemInfo item in activeList)
			{
				// Flips Check on every shown item, then reapplies the filter. With checked-only
				// on, items that became unchecked leave the view.
				ThumbnailData thData = this.GetThumbnailData(item);
				thData.Check = !thData.Check;
			}
            //コントロール表示更新
            this.ActiveListUpdate();
			//サムネール表示 更新
			this.thumbnailView1.RenewRetrieveItem();
		}

		/// <summary>
		/// バージョン情報表示処理
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void showVersionDialog(object sender, EventArgs e)
		{
			// The version dialog is modal and disposed when it closes.
			using (VersionDialog dlg = new VersionDialog())
			{
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// CF SD HD 全体のItem数とチェックの付いているItem数を調べる
		/// </summary>
		/// <returns>ダウンロード対象アイテム数</returns>
		private int IsCheckedItemCount(out int total)
		{
			// Counts over all volumes except those with Access Error or zero MaxCapacity; total
			// receives the number of items visited. An exception ends counting and returns the
			// numbers reached so far.
			int result = 0;
			total = 0;
			try
			{
				foreach (CameraObjectTreeController.VolumeInfo v in theTree.VolumeList)
				{
					if ((v.Info.Access == EDSDK.EdsAccess.Error) || (v.Info.MaxCapacity == 0))
					{ //ストレージが稼動中のみ処理
						continue;
					}
					foreach (ObjectItemInfo item in v.Items)
					{
						total++;
						ThumbnailData thData = this.GetThumbnailData(item);
						if (thData.Check)
						{
							result++;
						}
					}
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// 表示中リストのチェックの付いているItem数を調べる
		/// </summary>
		/// <returns>削除対象アイテム数</returns>
		private int IsCheckedActiveItemCount()
		{
			// Counts checks in the shown list only; this decides whether delete is offered. An
			// exception returns the partial count.
			int result = 0;
			try
			{
				foreach (ObjectItemInfo item in this.activeList)
				{
					ThumbnailData thData = this.GetThumbnailData(item);
					if (thData.Check)
					{
						result++;
					}
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// DL対象アイテムリストを取得する
		/// </summary>
		/// <returns>ダウンロード対象アイテムリスト</returns>
		private List<ObjectItemInfo> GetCheckedObjectItemList()
		{
			// Collects checked items from every volume in tree order, each followed by its related
			// files. A RAW with a companion JPEG therefore downloads both. The result is the list
			// given to DownloadProgress.
			List<ObjectItemInfo> list = new List<ObjectItemInfo>();
			foreach (CameraObjectTreeController.VolumeInfo v in theTree.VolumeList)
			{
				foreach (ObjectItemInfo item in v.Items)
				{
					//CF SD HD 全体のChecked ItemをListに入れる
					ThumbnailData thData = this.GetThumbnailData(item);
					if (thData.Check)
					{
						list.Add(item);
						if (item.Items != null)
						{
							foreach (ObjectItemInfo subitem in item.Items)
							{
								list.Add(subitem);
							}
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// 表示用リストからチェックアイテムリストを取得する
		/// </summary>
		/// <returns>削除対象アイテムリスト</returns>
		private List<ObjectItemInfo> GetCheckedActiveListItemList()
		{
			// Like GetCheckedObjectItemList but limited to the shown list. It is used by delete,
			// so only images visible in the current filter can be removed.
			List<ObjectItemInfo> list = new List<ObjectItemInfo>();
			foreach (ObjectItemInfo item in this.activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
				if (thData.Check)
				{
					list.Add(item);
					if (item.Items != null)
					{
						foreach (ObjectItemInfo subitem in item.Items)
						{
							list.Add(subitem);
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// ダウンロード要求
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void buttonClickDownload(object sender, EventArgs e)
		{
            #region ガードロック
            // stateUILock blocks further clicks until doDownload runs. The controller is asked to
            // lock the camera UI and calls doDownload with the result.
            if ((!this.stateUILock) &&
                (controller != null))
            {
                this.stateUILock = true;
                controller.actionPerformed("UILock", new UILockedEventArgs(), new AsyncCallback(doDownload));
            }
            #endregion
        }

        private void doDownload(IAsyncResult ar)
        {
            // The callback may come from another thread, so it re-posts itself to the UI thread.
            // AsyncState carries the lock result. Any value other than EDS_ERR_OK ends the method
            // without sending UIUnLock.
            if(this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(doDownload), new object[] {ar} );
                return;
            }

            this.stateUILock = false;

            uint err = Convert.ToUInt32(ar.AsyncState);
            if (err != EDS_ERR_OK)
            {
                return ;//逃げる
            }
            
            DownloadFolderConfirmDlg dlg = new DownloadFolderConfirmDlg();
            dlg.AppSettingDlg = this.appSetting;

            appSetting.SetCameraController(this.controller);
            DialogResult r = dlg.ShowDialog();
            
            dlg.Dispose();
              
            if (r == DialogResult.OK)
            {
				List<ObjectItemInfo> list = this.GetCheckedObjectItemList();
				
                DownloadProgress form = new DownloadProgress();
                form.DownloadList = list;
                form.CameraController = this.controller;
                form.ItemListArgs = new ObjectItemInfoListArgs(list, DownloadEventArgs.DownloadSource.Normal);
                // downloading and the view's IsDownload flag are true only for as long as the
                // modal progress dialog is open.
                this.downloading = true;
				this.thumbnailView1.IsDownload = true;
				form.ShowDialog();
                this.thumbnailView1.IsDownload = false;

                this.downloading = false;
     
                form.Dispose();
            }
            #region ガードロック
            if (controller != null)
            {
                // UIUnLock is sent whether or not the user confirmed the folder dialog, and the
                // filtered list is rebuilt afterwards.
                controller.actionPerformed("UIUnLock", new UILockedEventArgs());
            }
            #endregion
            this.ActiveListUpdate();
        }

		/// <summary>
		/// 画像一括削除ダイアログ表示処理
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void buttonClickItemDelete(object sender, EventArgs e)
		{
            #region ガードロック
            if ((!this.stateUILock) &&
                (controller != null))
            {
                this.stateUILock = true;
                controller.actionPerformed("UILock", new UILockedEventArgs(), new AsyncCallback(doItemDelete));
            }
            #endregion
        }

        private void doItemDelete(IAsyncResult ar)
        {
            if(this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(doItemDelete), new object[] {ar} );
                return;
            }

            this.stateUILock = false;

            uint err = Convert.ToUInt32(ar.AsyncState);
            if (err != EDS_ERR_OK)
            {
                return ;//逃げる
            }
            
			// Deletion uses checked items of the shown list plus their related files. The general
			// yes/no warning comes first, and No skips straight to UIUnLock.
			List<ObjectItemInfo> list = this.GetCheckedActiveListItemList();
			
            DialogResult ret = MessageBox.Show(StringTable.MSG_DELETE_WARNING.Replace("\\n", "\n"),
                                                "EOS Utility",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Exclamation);
            this.Invalidate();//サムネールの残像対策
			
            if (ret == DialogResult.Yes)
            {
				//プロテクトチェック
				List<string> markImagePathList = new List<string>();
				// Print and send mark paths of all volumes are gathered, so a folder holding a
				// marked image asks for an extra confirmation.
				foreach (CameraObjectTreeController.VolumeInfo v in theTree.VolumeList)
				{
					markImagePathList.AddRange(v.PrintMark);
					markImagePathList.AddRange(v.SendMark);
				}
				
				//削除
				bool deleteError = false;
				bool noAlert = false;
				uint svGroup = 0;
				uint svSortGroup = 0;
				// Items are handled per directory group. svSortGroup limits the mark check to once
				// per group. No stores the group in svGroup, which skips the rest of that group,
				// while Yes deletes this item and the rest of the group. Cancel stops the loop,
				// and OK deletes and silences later confirmations.
				foreach (ObjectItemInfo item in list)
				{
                    if ((item.Attribute & EDSDK.EdsFileAttribute.ReadOnly) == 0)
                    {//プロテクト設定がない場合
						ret = DialogResult.Yes;
						if(!noAlert)
						{
							if(svSortGroup != item.DirectoryInfo.GroupID)
							{ //フォルダ単位でマーク対象画像の存在チェック
								bool protectAnyOf = false;
								foreach (string markImagePath in markImagePathList)
								{
									if(item.IsIncluded(markImagePath))
									{
										protectAnyOf = true;
										break;
									}
								}

								if(protectAnyOf)
								{ //マーク対象存在→メッセージ表示
									// Names the folder the same way ImageLabel does: the first
									// three characters of the folder, a '-', then characters 4-7
									// of the file name. Example: folder '100ABCDE' and file
									// 'IMG_0123.JPG' give '100-0123'.
									string folderName = Path.GetFileName(Path.GetDirectoryName(item.SourcePath)).Substring(0, 3) + "-" +
					              		 				Path.GetFileNameWithoutExtension(item.SourcePath).Substring(4, 4);
									ret = MessageBoxEx.Show(String.Format(StringTable.MSG_DELETE_CONFIRM.Replace("\\n", "\n"), folderName), "EOS Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
									this.Invalidate(true); //メッセージの残り対策
								}
							}
							if (ret == DialogResult.Cancel)
							{
								break; 
							}
							if (ret == DialogResult.OK)
							{ //以降の確認メッセージを非表示とする
								noAlert = true;
								ret = DialogResult.Yes;
							}
						}
						if(ret == DialogResult.Yes && svGroup != item.DirectoryInfo.GroupID)
						{
							// Each delete is synchronous. A failure marks an error, but the loop
							// carries on with the next item.
							uint errorId = controller.actionPerformedSync("deleteDirectoryItem", new ObjectEventArgs(item.ObjectRef));
							if(errorId != EDS_ERR_OK)
							{
								deleteError = true;
							}
						}
						else
						{
							svGroup = item.DirectoryInfo.GroupID;
						}
						svSortGroup = item.DirectoryInfo.GroupID;
                    }
                    else
                    {
						// Protected items are never sent for deletion; they only cause the
						// protected warning after the loop.
						deleteError = true;
                    }
                }
				//削除エラー発生時、警告を表示する
				if(deleteError)
				{
                    MessageBox.Show(StringTable.MSG_DELETE_PROTECTED_WARNING,
                                                "EOS Utility",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Exclamation);
				}
			}

            #region ガードロック
            if (controller != null)
            {
                controller.actionPerformed("UIUnLock", new UILockedEventArgs());
            }
            #endregion

            // The view re-reads its items so deleted images and changed states are redrawn.
            this.thumbnailView1.RenewRetrieveItem();
		}

		/// <summary>
		/// イベント処理 Form.Load
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void SelectedImageDownload_Load(object sender, EventArgs e)
        {
			#region 全スクリーンの領域処理
			// The union of all screen bounds is built before the window is restored, because
			// ModifyWindowParam and saveWindowParam both test against it.
			foreach(System.Windows.Forms.Screen s in System.Windows.Forms.Screen.AllScreens)
			{
				rectAllWindow = Rectangle.Union(rectAllWindow, s.Bounds);
			}
            //ウィンドウ復元処理
            ModifyWindowParam();
			#endregion

            //画像情報取得用ポインタ取得
            if(EDSDK.EdsCreateCtgInfoRef(out this.refCtgInfo)!= EDS_ERR_OK)
            { //ポインタ取得でエラー
                // A failed creation leaves the reference Zero, which turns every DownloadCtgInfo
                // call for this window into a no-op.
                this.refCtgInfo = System.IntPtr.Zero;
            }

			//ダウンロード一覧画面
			thumbnailView1_Load(sender, e);
        }

        /// <summary>
        /// ウィンドウの表示復元処理
        /// </summary>
        private void ModifyWindowParam()
        {
            try
            {
				// Restores size and location from the settings and moves a window that is not
				// fully inside the screen union to the origin. Errors are ignored, and the
				// designer values then stay.
				this.Size     = Properties.Settings.Default.ThumbnailViewSize;
                this.Location = Properties.Settings.Default.ThumbnailLocation;
                
                if (rectAllWindow.Contains(new System.Drawing.Rectangle(
					this.Location, this.Size)) == false)
				{
					//画面外の場合は原点に表示
					this.Location = new System.Drawing.Point(0, 0);
				}
			}
            catch
            {
            }
        }

        private void buttonClickShowCapture(object sender, EventArgs e)
        {
            #region ガードロック
            // Same lock guard as download; doShowCapture runs when the lock answer arrives.
            if ((!this.stateUILock) &&
                (controller != null))
            {
                this.stateUILock = true;
                controller.actionPerformed("UILock", new UILockedEventArgs(), new AsyncCallback(doShowCapture));
            }
            #endregion

            //ヘルプの残り対策
            toolTip1.Active = false;
            // Toggling Active hides a tooltip that would otherwise stay over the button.
            toolTip1.Active = true;
		}
	
        private void doShowCapture(IAsyncResult ar)
        {
            // On a successful lock the UI is unlocked synchronously and ShowCapture is raised. On
            // failure nothing happens, and stateUILock is still cleared.
            if(this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(doShowCapture), new object[] {ar} );
                return;
            }

            this.stateUILock = false;

            uint err = Convert.ToUInt32(ar.AsyncState);
            if (err == EDS_ERR_OK)
            {
                if (controller != null)
                {
                    controller.actionPerformedSync("UIUnLock", new UILockedEventArgs());
                }
                if (this.ShowCapture != null)
                {
                    this.ShowCapture( this, EventArgs.Empty );
                }
            }
        }

		private void buttonClickShowMainMenu(object sender, EventArgs e)
		{
            #region ガードロック
            if ((!this.stateUILock) &&
                (controller != null))
            {
                this.stateUILock = true;
                controller.actionPerformed("UILock", new UILockedEventArgs(), new AsyncCallback(doShowMainMenu));
            }
            #endregion
        }
        private void doShowMainMenu(IAsyncResult ar)
        {
            // Same sequence as doShowCapture, but it raises ShowMainMenu instead.
            if(this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(doShowMainMenu), new object[] {ar} );
                return;
            }

            this.stateUILock = false;

            uint err = Convert.ToUInt32(ar.AsyncState);
            if (err == EDS_ERR_OK)
            {
                if (controller != null)
                {
                    controller.actionPerformedSync("UIUnLock", new UILockedEventArgs());
                }
                if (this.ShowMainMenu != null)
                {
					this.ShowMainMenu(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 環境設定 ボタンクリック ハンドラ
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">イベント引数</param>
		private void buttonClickShowAppSetting( object sender, EventArgs e )
		{
			// Opens the settings dialog on its save-folder page. With a controller, the dialog is
			// shown from the lock callback; without one, it is shown directly. This handler does
			// not use stateUILock.
			if( this.appSetting != null )
			{
				this.appSetting.TabPage = ApplicationSettings.Page.SaveFolder;
                #region ガードロック
                if (controller != null)
                {
                    controller.actionPerformed("UILock", new UILockedEventArgs(), new AsyncCallback(showAppSettingDlg));
                    return;
                }
                #endregion
                this.appSetting.SetCameraController(controller);
                this.appSetting.ShowDialog();
			}
        }

        private void showAppSettingDlg(IAsyncResult ar)
        {
            if(this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(showAppSettingDlg), new object[] {ar} );
                return;
            }

            // A failed lock shows no dialog and sends no UIUnLock.
            uint err = Convert.ToUInt32(ar.AsyncState);
            if (err == EDS_ERR_OK)
            {
                if (appSetting != null)
                {
                    appSetting.SetCameraController(this.controller);
                    appSetting.ShowDialog();
                }
                if (controller != null)
                {
                    controller.actionPerformed("UIUnLock", new UILockedEventArgs());
                }
            }
		}

		#region 右クリックメニュー関連

		/// <summary>
		/// 全選択
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void selectAll_Click(object sender, EventArgs e)
		{
			// Each selection menu handler sets Check on the shown items only. It then calls
			// ActiveListUpdate, which reapplies the filter and refreshes counts and buttons.
			foreach (ObjectItemInfo item in activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
				thData.Check = true;
			}
			//サムネール表示 更新
			this.ActiveListUpdate();
		}

		/// <summary>
		/// 未ダウンロード分を選択
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void selectNonDownload(object sender, EventArgs e)
		{
			foreach (ObjectItemInfo item in activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
				// A set Archive bit counts as not yet downloaded; its absence is what shows the
				// DOWNLOADED icon.
				thData.Check = (item.Attribute & EDSDK.EdsFileAttribute.Archive) != 0;
			}
			//サムネール表示 更新
			this.ActiveListUpdate();
		}

		/// <summary>
		/// プロテクト分を選択
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void selectProtected(object sender, EventArgs e)
		{
			foreach (ObjectItemInfo item in activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
				// Checks exactly the items whose ReadOnly bit is set and unchecks the rest.
				thData.Check = (item.Attribute & EDSDK.EdsFileAttribute.ReadOnly) != 0;
			}
			//サムネール表示 更新
			this.ActiveListUpdate();
		}

		/// <summary>
		/// プロテクト以外を選択
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void selectNonProtected(object sender, EventArgs e)
		{
			foreach (ObjectItemInfo item in activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
				// Checks exactly the items without the ReadOnly bit and unchecks the rest.
				thData.Check = (item.Attribute & EDSDK.EdsFileAttribute.ReadOnly) == 0;
			}
			//サムネール表示 更新
			this.ActiveListUpdate();
		}

		/// <summary>
		/// プリントマーク分を選択
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void selectPrint(object sender, EventArgs e)
		{
			foreach (ObjectItemInfo item in activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
				//マークチェック
				thData.Check = false;
				// Searches the mark list of the item's own volume; IsIncluded decides whether a
				// mark path refers to this item.
				foreach (string markImagePath in FindVolumeInfo(item).PrintMark)
				{
					if(item.IsIncluded(markImagePath))
					{
						thData.Check = true;
						break;
					}
				}
			}
			//サムネール表示 更新
			this.ActiveListUpdate();
		}

		/// <summary>
		/// 転送マーク分を選択
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void selectSend(object sender, EventArgs e)
		{
			foreach (ObjectItemInfo item in activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
				//マークチェック
				thData.Check = false;
				// Same search as selectPrint, using the send marks.
				foreach (string markImagePath in FindVolumeInfo(item).SendMark)
				{
					if(item.IsIncluded(markImagePath))
					{
						thData.Check = true;
						break;
					}
				}
			}
			//サムネール表示 更新
			this.ActiveListUpdate();
		}

		/// <summary>
		/// 全解除ボタン
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void selectAllReset_Click(object sender, EventArgs e)
		{
			// Clears checks in the shown list only; items of other folders or volumes keep theirs.
			foreach (ObjectItemInfo item in activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
				thData.Check = false;
			}
			//サムネール表示 更新
			this.ActiveListUpdate();
		}

		/// <summary>
		/// レーティング1
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void selectRating1(object sender, EventArgs e)
		{
			foreach (ObjectItemInfo item in activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
                // Rating N checks items rated from N up to 5, so a rating of 3 is picked by
                // Rating1 to Rating3 but not by 4 or 5. Values outside 1-5 are never checked.
                thData.Check = (1 <= thData.Rating) && (thData.Rating <= 5);
            }
			//サムネール表示 更新
			this.ActiveListUpdate();
        }

		/// <summary>
		/// レーティング2
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void selectRating2(object sender, EventArgs e)
		{
			foreach (ObjectItemInfo item in activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
                thData.Check = (2 <= thData.Rating) && (thData.Rating <= 5);
            }
			//サムネール表示 更新
			this.ActiveListUpdate();
        }

		/// <summary>
		/// レーティング3
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void selectRating3(object sender, EventArgs e)
		{
			foreach (ObjectItemInfo item in activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
                thData.Check = (3 <= thData.Rating) && (thData.Rating <= 5);
            }
			//サムネール表示 更新
			this.ActiveListUpdate();
        }

		/// <summary>
		/// レーティング4
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void selectRating4(object sender, EventArgs e)
		{
			foreach (ObjectItemInfo item in activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
                thData.Check = (4 <= thData.Rating) && (thData.Rating <= 5);
            }
			//サムネール表示 更新
			this.ActiveListUpdate();
        }

		/// <summary>
		/// レーティング5
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		private void selectRating5(object sender, EventArgs e)
		{
			foreach (ObjectItemInfo item in activeList)
			{
				ThumbnailData thData = this.GetThumbnailData(item);
				// Only an exact rating of 5 is checked.
				thData.Check = (thData.Rating == 5);
			}
			//サムネール表示 更新
			this.ActiveListUpdate();
        }

		private CameraObjectTreeController.VolumeInfo FindVolumeInfo(ObjectItemInfo item)
		{ //対象アイテムの親ボリューム参照
			// The volume label is the source path up to and including the first ':', so
			// 'SD:/DCIM/x.JPG' gives 'SD:'. No matching volume returns null.
			string volume = item.SourcePath;
			volume = volume.Remove(volume.IndexOf(':') + 1);
			foreach (CameraObjectTreeController.VolumeInfo v in theTree.VolumeList)
			{
				if (volume == v.Info.szVolumeLabel)
				{
					return v;
				}
			}
			return null;
		}
#endregion

        /// <summary>
        /// 左上側を縮小ボタン
        /// </summary>
        /// <param name="sender">送り側</param>
        /// <param name="e">イベント引数</param>
        private void bitmapButton3_Click(object sender, EventArgs e)
        {
            // Toggles the folder pane. originalSplitterDistance 0 means expanded, so the width is
            // saved and the pane shrinks to 15 pixels. Otherwise the saved width is restored and
            // reset to 0.
            if (originalSplitterDistance == 0)
            {
                originalSplitterDistance = splitContainer1.SplitterDistance;
                splitContainer1.SplitterDistance = 15;
            }
            else
            {
                splitContainer1.SplitterDistance = originalSplitterDistance;            
                originalSplitterDistance = 0;
            }
        }

        #region ドキュメント更新関連

		/// <summary>
		/// 変更通知ハンドラ
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">変更属性情報</param>
		private void updateValue(object sender, PropertyChangedEventArgs e)
        {
			// Handles two properties, and each branch re-posts itself to the UI thread before
			// touching controls. The product name sets the window title.
			if (e.PropertyID == PropID_ProductName)
			{
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new PropertyChangedEventHandler(this.updateValue), new object[] { sender, e });
                    return;
                }
				string name = (string) e.Data;
				if (string.Compare(name.Substring(0, 5), "SELNEVEL", true) == 0)
				{
					name = name.Remove(0, 5);
				}
				this.Text = "EOS Utility - " + name;
				this.Invalidate();
			}
			//ディレクトリ構造処理
			if(e.PropertyID == PropID_HDDirStructure)
			{  
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new PropertyChangedEventHandler(this.updateValue), new object[] { sender, e });
                    return;
                }
                // Parameter 0 carries the current structure. The HDD volume's items belong to the
                // old structure, so they are cleared, the list is refreshed and a new directory
                // tree is requested. The combo then shows the new value.
                if(e.Param == 0)
                {
                    string target = (string)e.Data;

                    //関連情報再初期化
                    CameraObjectTreeController.VolumeInfo v = this.GetVolumeInfo("HDD:");
                    if (v != null)
					{
						v.Clear();
					}
					
					//表示更新
                    this.ActiveListUpdate();
                    //ディレクトリ再取得
                    this.controller.actionPerformed("directoryTree", new System.EventArgs());
                    this.directoryStructureComboBox.Items.Clear();
                    this.directoryStructureComboBox.Items.AddRange(controller.CameraModel.HDDirectoryStructureList.ToArray());
                    this.directoryStructureComboBox.Text = target;
                }
                this.Invalidate();
            }
		}
		#endregion

        /// <summary>
        /// リスト情報更新 ハンドラ
        /// </summary>
        /// <param name="sender">送り側</param>
        /// <param name="e">イベント引数</param>
        private void updateList(object sender, PropertyDescChangedEventArgs e)
		{
		}

		/// <summary>
		/// メニュー表示 ハンドラ
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">イベント引数</param>
		private void bitmapButton5_Click( object sender, System.EventArgs e )
		{
			// Shows the selection context menu just below the select button, converting panel2
			// coordinates to screen coordinates.
			this.contextMenuStrip1.Show(this.panel2.PointToScreen(new System.Drawing.Point(this.bitmapButtonImageSelect.Left,
				this.bitmapButtonImageSelect.Bottom)));
		}

		/// <summary>
		/// Controlをスキャンする
		/// </summary>
		/// <param name="cntrol">対象のControl</param>
		private void DispFocus(Control cntrol)
		{
			// Recurses through every child control that has children of its own, without changing
			// any state.
			foreach (Control c in cntrol.Controls)
			{
				if (c.Controls.Count != 0)
				{
					this.DispFocus(c);
				}
			}
		}

		/// <summary>
		/// キー押下ハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectedImageDownload_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so this runs for keys pressed in any child control.
			this.DispFocus(this.ActiveControl);
		}
		
		private void panel5_Enter(object sender, System.EventArgs e)
		{
		}
		
		private void panel5_Leave(object sender, System.EventArgs e)
		{
		}

        /// <summary>
        /// 終了通知ハンドラ
        /// </summary>
        /// <param name="sender">送信側</param>
        /// <param name="e">イベント引数</param>
        private void bitmapButtonClose_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, which can still refuse to close while a movie is
            // recording.
            this.Close();
        }

        /// <summary>
        /// 情報ボタン 処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Version_Click(object sender, EventArgs e)
        {
            VersionDialog dlg = new VersionDialog();
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// エクスプローラで開く処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openExplore(object sender, EventArgs e)
        {   
            try
            {
                // Opens the save folder with the shell 'explore' verb. Any failure, such as a
                // missing folder, is ignored.
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = controller.CameraModel.SaveFolder;
                psi.Verb = "explore";
                Process.Start( psi );
            }
            catch
            {
            }
        }

		private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{

		}

        /// <summary>
        /// フォルダ階層タイプ選択
        /// </summary>
        /// <param name="sender">送信側</param>
        /// <param name="e">イベント引数</param>
        private void directoryStructureComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Acts only when the chosen text differs from the camera value, so refilling the combo
            // with that value sends nothing. HDD items are cleared first. The size argument is the
            // text length plus one, e.g. 4 for a three-character name. The camera's answer arrives
            // in updateValue.
            if(this.directoryStructureComboBox.Text != controller.CameraModel.HDDirectoryStructure)
            {
                //アイテム一覧リセット
                string HDDirStructure = this.directoryStructureComboBox.Text;

                //ディレクトリ構造変更コマンド
                CameraObjectTreeController.VolumeInfo v = this.GetVolumeInfo("HDD:");
                if (v != null)
				{
					v.Clear();
                }
				
				this.ActiveListUpdate();//変更すると列挙したアイテムは全て消失する
       			controller.actionPerformed("setproperty", new PropertyChangedEventArgs(PropID_HDDirStructure, 0, HDDirStructure.Length + 1, HDDirStructure));
            }
            
        }

        /// <summary>
        /// カメラボリューム情報を拾う
        /// </summary>
        /// <param name="volumeName">カメラボリューム情報名</param>
        /// <returns></returns>
        private CameraObjectTreeController.VolumeInfo GetVolumeInfo(string volumeName)
        {
            // Exact label match over the shared tree; returns null when no volume has that label.
            foreach (CameraObjectTreeController.VolumeInfo v in theTree.VolumeList)
            {
                if (v.Info.szVolumeLabel == volumeName)
                {
                    return v;
                }
            }

            return null;
        }


		private void waringTextEventHandler(object sender, StringEventArgs e)
		{
			// May be raised off the UI thread. It enables the warning controller and shows the
			// text in red in the top panel.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new StringEventHandler(this.waringTextEventHandler), new object[] { sender, e });
				return;
			}
			warmingController.Enabled = true;
			this.antiAliasLabel1.Text = e.Text;
			this.antiAliasLabel1.Invalidate();
		}

#region 個別メニュー

		/// <summary>
		/// 全ボリュームの選択を解除するハンドラ
		/// </summary>
		/// <param name="sender">送り側</param>
		/// <param name="e">EventArgs</param>
		public void SelectAllReset(object sender, EventArgs e)
		{
			// Clears Check and Selected on every item of every volume, then reopens the camera's
			// current storage. The label is normalized as in initialize. It does nothing before
			// the shared tree exists, and exceptions are swallowed.
			try
			{
				if (SelectedImageDownload.theTree == null)
				{
					return;
				}
				//選択情報をクリアする
				foreach (CameraObjectTreeController.VolumeInfo v in SelectedImageDownload.theTree.VolumeList)
				{
					foreach (ObjectItemInfo item in v.Items)
					{
						ThumbnailData th = this.GetThumbnailData(item);
						th.Check = false;
						th.Selected = false;
					}
				}
				//アクティブ状態を再度設定しなおす
				{
					//現在のストレージを選択
					string volumeLabel = controller.CameraModel.CurrentStorage;
					if (volumeLabel != null)
					{
						if (volumeLabel.IndexOf(':') < 0)
						{
							volumeLabel += ":";
						}
					}
					else
					{
						volumeLabel = "CF:";
					}
					this.volumeChange(volumeLabel);
				}
			}
			catch
			{
			}
		}

#endregion

        /// <summary>
        /// QRボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuickReview_Click(object sender, EventArgs e)
        {
            // Raises ShowQuickReview when someone listens, then toggles the tooltip to hide one
            // still showing.
            if( this.ShowQuickReview != null )
            {
				this.ShowQuickReview(this, EventArgs.Empty);
			}
            toolTipQR.Active = false;
            toolTipQR.Active = true;
        }

        protected override void Dispose( bool disposing )
		{
			// components holds the designer-owned tooltips, menus and lists; thumbnailView1 is
			// disposed explicitly after the base call.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
			this.thumbnailView1.Dispose();
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポート メソッド - このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectedImageDownload));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bitmapButtonSplitMove = new CustomControl.BitmapButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.focusGroupPanel1 = new CustomControl.FocusGroupPanel(this.components);
            this.bitmapButtonSD = new CustomControl.BitmapToggleButton();
            this.bitmapButtonHD = new CustomControl.BitmapToggleButton();
            this.bitmapButtonCF = new CustomControl.BitmapToggleButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.directoryStructureComboBox = new System.Windows.Forms.ComboBox();
            this.euFolderListView = new CustomControl.LensListView(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.thumbnailView1 = new CustomControl.ThumbnailView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelSelectCount = new System.Windows.Forms.Label();
            this.bitmapButtonSmall = new CustomControl.BitmapButton();
            this.bitmapButtonDelete = new CustomControl.BitmapButton();
            this.bitmapButtonDL = new CustomControl.BitmapButton();
            this.bitmapButtonLarge = new CustomControl.BitmapButton();
            this.labelThmSize = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bitmapButtonImageSelect = new CustomControl.BitmapButton();
            this.bitmapButtonSelectedOnly = new CustomControl.BitmapToggleButton();
            this.bitmapButtonInvertSel = new CustomControl.BitmapButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnQuickReview = new CustomControl.BitmapButton();
            this.antiAliasLabel1 = new CustomControl.AntiAliasLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.bitmapButtonSetup = new CustomControl.BitmapButton();
            this.bitmapButtonClose = new CustomControl.BitmapButton();
            this.bitmapButtonMainMenu = new CustomControl.BitmapButton();
            this.bitmapButtonCapture = new CustomControl.BitmapButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenSavePath = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSelectImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSelectReset = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImageDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemThmSize = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemThmSmall = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemThmMiddle = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemThmLarge = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCapture = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNotDL = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemProtect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNotProtect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSend = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNotSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipQR = new System.Windows.Forms.ToolTip(this.components);
            this.MenuItemRating1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRating2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRating3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRating4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRating5 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.focusGroupPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.splitContainer1.Panel1.Controls.Add(this.bitmapButtonSplitMove);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox4);
            this.splitContainer1.Panel1.Controls.Add(this.focusGroupPanel1);
            this.splitContainer1.Panel1.Controls.Add(this.panel4);
            this.splitContainer1.Panel1.Controls.Add(this.euFolderListView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.thumbnailView1);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.TabStop = false;
            // 
            // bitmapButtonSplitMove
            // 
            resources.ApplyResources(this.bitmapButtonSplitMove, "bitmapButtonSplitMove");
            this.bitmapButtonSplitMove.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonSplitMove.FlatAppearance.BorderSize = 0;
            this.bitmapButtonSplitMove.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapButtonSplitMove.Image = null;
            this.bitmapButtonSplitMove.ImageClicked = null;
            this.bitmapButtonSplitMove.ImageDisabled = null;
            this.bitmapButtonSplitMove.ImageFocused = null;
            this.bitmapButtonSplitMove.ImageMask = null;
            this.bitmapButtonSplitMove.ImageMouseOver = null;
            this.bitmapButtonSplitMove.ImageNormal = global::EOSUtility.SelectedImageDownloadResource.Handle_R;
            this.bitmapButtonSplitMove.Name = "bitmapButtonSplitMove";
            this.bitmapButtonSplitMove.TabStop = false;
            this.bitmapButtonSplitMove.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapButtonSplitMove.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonSplitMove.UseVisualStyleBackColor = true;
            this.bitmapButtonSplitMove.Click += new System.EventHandler(this.bitmapButton3_Click);
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // focusGroupPanel1
            // 
            this.focusGroupPanel1.Controls.Add(this.bitmapButtonSD);
            this.focusGroupPanel1.Controls.Add(this.bitmapButtonHD);
            this.focusGroupPanel1.Controls.Add(this.bitmapButtonCF);
            resources.ApplyResources(this.focusGroupPanel1, "focusGroupPanel1");
            this.focusGroupPanel1.Name = "focusGroupPanel1";
            // 
            // bitmapButtonSD
            // 
            resources.ApplyResources(this.bitmapButtonSD, "bitmapButtonSD");
            this.bitmapButtonSD.AutoToggle = false;
            this.bitmapButtonSD.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonSD.Checked = false;
            this.bitmapButtonSD.FlatAppearance.BorderSize = 0;
            this.bitmapButtonSD.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapButtonSD.Image = null;
            this.bitmapButtonSD.ImageClicked = null;
            this.bitmapButtonSD.ImageDisabled = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_SD_D;
            this.bitmapButtonSD.ImageFocused = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_SD_R;
            this.bitmapButtonSD.ImageFocusedChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_SD_C;
            this.bitmapButtonSD.ImageFocusedUnChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_SD_R;
            this.bitmapButtonSD.ImageMask = null;
            this.bitmapButtonSD.ImageMouseOver = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_SD_R;
            this.bitmapButtonSD.ImageMouseOverChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_SD_F;
            this.bitmapButtonSD.ImageMouseOverUnChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_SD_R;
            this.bitmapButtonSD.ImageNormal = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_SD_N;
            this.bitmapButtonSD.ImageNormalChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_SD_F;
            this.bitmapButtonSD.ImageNormalUnChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_SD_N;
            this.bitmapButtonSD.Name = "bitmapButtonSD";
            this.bitmapButtonSD.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapButtonSD.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonSD.UseVisualStyleBackColor = true;
            this.bitmapButtonSD.Click += new System.EventHandler(this.volumeOpenSD);
            this.bitmapButtonSD.Enter += new System.EventHandler(this.bitmapButtonSD_Enter);
            // 
            // bitmapButtonHD
            // 
            resources.ApplyResources(this.bitmapButtonHD, "bitmapButtonHD");
            this.bitmapButtonHD.AutoToggle = false;
            this.bitmapButtonHD.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonHD.Checked = false;
            this.bitmapButtonHD.FlatAppearance.BorderSize = 0;
            this.bitmapButtonHD.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapButtonHD.Image = null;
            this.bitmapButtonHD.ImageClicked = null;
            this.bitmapButtonHD.ImageDisabled = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_STORAGE_D;
            this.bitmapButtonHD.ImageFocused = ((System.Drawing.Image)(resources.GetObject("bitmapButtonHD.ImageFocused")));
            this.bitmapButtonHD.ImageFocusedChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_STORAGE_F;
            this.bitmapButtonHD.ImageFocusedUnChecked = ((System.Drawing.Image)(resources.GetObject("bitmapButtonHD.ImageFocusedUnChecked")));
            this.bitmapButtonHD.ImageMask = null;
            this.bitmapButtonHD.ImageMouseOver = ((System.Drawing.Image)(resources.GetObject("bitmapButtonHD.ImageMouseOver")));
            this.bitmapButtonHD.ImageMouseOverChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_STORAGE_F;
            this.bitmapButtonHD.ImageMouseOverUnChecked = ((System.Drawing.Image)(resources.GetObject("bitmapButtonHD.ImageMouseOverUnChecked")));
            this.bitmapButtonHD.ImageNormal = ((System.Drawing.Image)(resources.GetObject("bitmapButtonHD.ImageNormal")));
            this.bitmapButtonHD.ImageNormalChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_STORAGE_F;
            this.bitmapButtonHD.ImageNormalUnChecked = ((System.Drawing.Image)(resources.GetObject("bitmapButtonHD.ImageNormalUnChecked")));
            this.bitmapButtonHD.Name = "bitmapButtonHD";
            this.bitmapButtonHD.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapButtonHD.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonHD.UseVisualStyleBackColor = true;
            this.bitmapButtonHD.Click += new System.EventHandler(this.volumeOpenHD);
            this.bitmapButtonHD.Enter += new System.EventHandler(this.bitmapButtonHD_Enter);
            // 
            // bitmapButtonCF
            // 
            resources.ApplyResources(this.bitmapButtonCF, "bitmapButtonCF");
            this.bitmapButtonCF.AutoToggle = false;
            this.bitmapButtonCF.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonCF.Checked = false;
            this.bitmapButtonCF.FlatAppearance.BorderSize = 0;
            this.bitmapButtonCF.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapButtonCF.Image = null;
            this.bitmapButtonCF.ImageClicked = null;
            this.bitmapButtonCF.ImageDisabled = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_CF_D;
            this.bitmapButtonCF.ImageFocused = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_CF_R;
            this.bitmapButtonCF.ImageFocusedChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_CF_C;
            this.bitmapButtonCF.ImageFocusedUnChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_CF_R;
            this.bitmapButtonCF.ImageMask = null;
            this.bitmapButtonCF.ImageMouseOver = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_CF_R;
            this.bitmapButtonCF.ImageMouseOverChecked = ((System.Drawing.Image)(resources.GetObject("bitmapButtonCF.ImageMouseOverChecked")));
            this.bitmapButtonCF.ImageMouseOverUnChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_CF_R;
            this.bitmapButtonCF.ImageNormal = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_CF_N;
            this.bitmapButtonCF.ImageNormalChecked = ((System.Drawing.Image)(resources.GetObject("bitmapButtonCF.ImageNormalChecked")));
            this.bitmapButtonCF.ImageNormalUnChecked = global::EOSUtility.SelectedImageDownloadResource.EU_TAB_CF_N;
            this.bitmapButtonCF.Name = "bitmapButtonCF";
            this.bitmapButtonCF.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapButtonCF.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonCF.UseVisualStyleBackColor = true;
            this.bitmapButtonCF.Click += new System.EventHandler(this.volumeOpenCF);
            this.bitmapButtonCF.Enter += new System.EventHandler(this.bitmapButtonCF_Enter);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel4.Controls.Add(this.directoryStructureComboBox);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // directoryStructureComboBox
            // 
            this.directoryStructureComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.directoryStructureComboBox, "directoryStructureComboBox");
            this.directoryStructureComboBox.FormattingEnabled = true;
            this.directoryStructureComboBox.Name = "directoryStructureComboBox";
            this.directoryStructureComboBox.SelectedIndexChanged += new System.EventHandler(this.directoryStructureComboBox_SelectedIndexChanged);
            // 
            // euFolderListView
            // 
            resources.ApplyResources(this.euFolderListView, "euFolderListView");
            this.euFolderListView.FocusItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(184)))), ((int)(((byte)(224)))));
            this.euFolderListView.Items = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("euFolderListView.Items")));
            this.euFolderListView.Name = "euFolderListView";
            this.euFolderListView.SelectedIndex = -1;
            this.euFolderListView.SelectItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(200)))), ((int)(((byte)(230)))));
            this.euFolderListView.SmallImageList = this.imageList1;
            this.euFolderListView.TabStop = false;
            this.euFolderListView.SelectedIndexChanged += new System.EventHandler(this.ActiveListUpdate);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "ICON_FOLDER.bmp");
            this.imageList1.Images.SetKeyName(1, "ICOM_CF.bmp");
            this.imageList1.Images.SetKeyName(2, "ICON_SD.bmp");
            this.imageList1.Images.SetKeyName(3, "ICOM_HD.bmp");
            this.imageList1.Images.SetKeyName(4, "ICOM_NON.bmp");
            // 
            // thumbnailView1
            // 
            resources.ApplyResources(this.thumbnailView1, "thumbnailView1");
            this.thumbnailView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.thumbnailView1.FocusItemIndex = 0;
            this.thumbnailView1.Horizontally = false;
            this.thumbnailView1.ItemCount = 0;
            this.thumbnailView1.MultiSelect = false;
            this.thumbnailView1.Name = "thumbnailView1";
            this.thumbnailView1.RowCountMaxmum = 0;
            this.thumbnailView1.TabStop = false;
            this.thumbnailView1.ThumbnailImageSize = 160;
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.labelSelectCount);
            this.panel3.Controls.Add(this.bitmapButtonSmall);
            this.panel3.Controls.Add(this.bitmapButtonDelete);
            this.panel3.Controls.Add(this.bitmapButtonDL);
            this.panel3.Controls.Add(this.bitmapButtonLarge);
            this.panel3.Controls.Add(this.labelThmSize);
            this.panel3.Name = "panel3";
            this.panel3.TabStop = true;
            // 
            // labelSelectCount
            // 
            resources.ApplyResources(this.labelSelectCount, "labelSelectCount");
            this.labelSelectCount.BackColor = System.Drawing.Color.Transparent;
            this.labelSelectCount.ForeColor = System.Drawing.Color.White;
            this.labelSelectCount.Name = "labelSelectCount";
            // 
            // bitmapButtonSmall
            // 
            resources.ApplyResources(this.bitmapButtonSmall, "bitmapButtonSmall");
            this.bitmapButtonSmall.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonSmall.FlatAppearance.BorderSize = 0;
            this.bitmapButtonSmall.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapButtonSmall.Image = null;
            this.bitmapButtonSmall.ImageClicked = global::EOSUtility.SelectedImageDownloadResource.EU_ZOOM_mainus_C;
            this.bitmapButtonSmall.ImageDisabled = global::EOSUtility.SelectedImageDownloadResource.EU_ZOOM_mainus_D;
            this.bitmapButtonSmall.ImageFocused = ((System.Drawing.Image)(resources.GetObject("bitmapButtonSmall.ImageFocused")));
            this.bitmapButtonSmall.ImageMask = null;
            this.bitmapButtonSmall.ImageMouseOver = ((System.Drawing.Image)(resources.GetObject("bitmapButtonSmall.ImageMouseOver")));
            this.bitmapButtonSmall.ImageNormal = ((System.Drawing.Image)(resources.GetObject("bitmapButtonSmall.ImageNormal")));
            this.bitmapButtonSmall.Name = "bitmapButtonSmall";
            this.bitmapButtonSmall.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapButtonSmall.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonSmall.UseVisualStyleBackColor = true;
            this.bitmapButtonSmall.Click += new System.EventHandler(this.buttonClickSmallSize);
            // 
            // bitmapButtonDelete
            // 
            this.bitmapButtonDelete.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bitmapButtonDelete, "bitmapButtonDelete");
            this.bitmapButtonDelete.FlatAppearance.BorderSize = 0;
            this.bitmapButtonDelete.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapButtonDelete.Image = null;
            this.bitmapButtonDelete.ImageClicked = global::EOSUtility.SelectedImageDownloadResource.EU_DELETE_IMAGE_C;
            this.bitmapButtonDelete.ImageDisabled = global::EOSUtility.SelectedImageDownloadResource.EU_DELETE_IMAGE_D;
            this.bitmapButtonDelete.ImageFocused = global::EOSUtility.SelectedImageDownloadResource.EU_DELETE_IMAGE_R;
            this.bitmapButtonDelete.ImageMask = null;
            this.bitmapButtonDelete.ImageMouseOver = global::EOSUtility.SelectedImageDownloadResource.EU_DELETE_IMAGE_R;
            this.bitmapButtonDelete.ImageNormal = global::EOSUtility.SelectedImageDownloadResource.EU_DELETE_IMAGE_N;
            this.bitmapButtonDelete.Name = "bitmapButtonDelete";
            this.bitmapButtonDelete.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapButtonDelete.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonDelete.UseVisualStyleBackColor = true;
            this.bitmapButtonDelete.Click += new System.EventHandler(this.buttonClickItemDelete);
            // 
            // bitmapButtonDL
            // 
            this.bitmapButtonDL.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bitmapButtonDL, "bitmapButtonDL");
            this.bitmapButtonDL.FlatAppearance.BorderSize = 0;
            this.bitmapButtonDL.ForeColor = System.Drawing.Color.Black;
            this.bitmapButtonDL.Image = null;
            this.bitmapButtonDL.ImageClicked = ((System.Drawing.Image)(resources.GetObject("bitmapButtonDL.ImageClicked")));
            this.bitmapButtonDL.ImageDisabled = global::EOSUtility.SelectedImageDownloadResource.EU_DOWNLOAD_IMAGE_D;
            this.bitmapButtonDL.ImageFocused = global::EOSUtility.SelectedImageDownloadResource.EU_DOWNLOAD_IMAGE_R;
            this.bitmapButtonDL.ImageMask = null;
            this.bitmapButtonDL.ImageMouseOver = global::EOSUtility.SelectedImageDownloadResource.EU_DOWNLOAD_IMAGE_R;
            this.bitmapButtonDL.ImageNormal = global::EOSUtility.SelectedImageDownloadResource.EU_DOWNLOAD_IMAGE_N;
            this.bitmapButtonDL.Name = "bitmapButtonDL";
            this.bitmapButtonDL.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.bitmapButtonDL.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonDL.UseVisualStyleBackColor = true;
            this.bitmapButtonDL.Click += new System.EventHandler(this.buttonClickDownload);
            // 
            // bitmapButtonLarge
            // 
            resources.ApplyResources(this.bitmapButtonLarge, "bitmapButtonLarge");
            this.bitmapButtonLarge.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonLarge.FlatAppearance.BorderSize = 0;
            this.bitmapButtonLarge.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapButtonLarge.Image = null;
            this.bitmapButtonLarge.ImageClicked = global::EOSUtility.SelectedImageDownloadResource.EU_ZOOM_plus_C;
            this.bitmapButtonLarge.ImageDisabled = global::EOSUtility.SelectedImageDownloadResource.EU_ZOOM_plus_D;
            this.bitmapButtonLarge.ImageFocused = global::EOSUtility.SelectedImageDownloadResource.EU_ZOOM_plus_R;
            this.bitmapButtonLarge.ImageMask = null;
            this.bitmapButtonLarge.ImageMouseOver = global::EOSUtility.SelectedImageDownloadResource.EU_ZOOM_plus_R;
            this.bitmapButtonLarge.ImageNormal = global::EOSUtility.SelectedImageDownloadResource.EU_ZOOM_plus_N;
            this.bitmapButtonLarge.Name = "bitmapButtonLarge";
            this.bitmapButtonLarge.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapButtonLarge.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonLarge.UseVisualStyleBackColor = true;
            this.bitmapButtonLarge.Click += new System.EventHandler(this.buttonClickLargeSize);
            // 
            // labelThmSize
            // 
            resources.ApplyResources(this.labelThmSize, "labelThmSize");
            this.labelThmSize.BackColor = System.Drawing.Color.Transparent;
            this.labelThmSize.ForeColor = System.Drawing.Color.White;
            this.labelThmSize.Name = "labelThmSize";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.bitmapButtonImageSelect);
            this.panel2.Controls.Add(this.bitmapButtonSelectedOnly);
            this.panel2.Controls.Add(this.bitmapButtonInvertSel);
            this.panel2.Name = "panel2";
            this.panel2.TabStop = true;
            // 
            // bitmapButtonImageSelect
            // 
            resources.ApplyResources(this.bitmapButtonImageSelect, "bitmapButtonImageSelect");
            this.bitmapButtonImageSelect.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonImageSelect.FlatAppearance.BorderSize = 0;
            this.bitmapButtonImageSelect.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapButtonImageSelect.Image = null;
            this.bitmapButtonImageSelect.ImageClicked = ((System.Drawing.Image)(resources.GetObject("bitmapButtonImageSelect.ImageClicked")));
            this.bitmapButtonImageSelect.ImageDisabled = global::EOSUtility.SelectedImageDownloadResource.EU_SELECT_IMAGE_D;
            this.bitmapButtonImageSelect.ImageFocused = global::EOSUtility.SelectedImageDownloadResource.EU_SELECT_IMAGE_R;
            this.bitmapButtonImageSelect.ImageMask = null;
            this.bitmapButtonImageSelect.ImageMouseOver = global::EOSUtility.SelectedImageDownloadResource.EU_SELECT_IMAGE_R;
            this.bitmapButtonImageSelect.ImageNormal = ((System.Drawing.Image)(resources.GetObject("bitmapButtonImageSelect.ImageNormal")));
            this.bitmapButtonImageSelect.Name = "bitmapButtonImageSelect";
            this.bitmapButtonImageSelect.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapButtonImageSelect.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonImageSelect.UseVisualStyleBackColor = true;
            this.bitmapButtonImageSelect.Click += new System.EventHandler(this.bitmapButton5_Click);
            // 
            // bitmapButtonSelectedOnly
            // 
            this.bitmapButtonSelectedOnly.AutoToggle = true;
            this.bitmapButtonSelectedOnly.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonSelectedOnly.Checked = false;
            resources.ApplyResources(this.bitmapButtonSelectedOnly, "bitmapButtonSelectedOnly");
            this.bitmapButtonSelectedOnly.FlatAppearance.BorderSize = 0;
            this.bitmapButtonSelectedOnly.ForeColor = System.Drawing.Color.Black;
            this.bitmapButtonSelectedOnly.Image = null;
            this.bitmapButtonSelectedOnly.ImageClicked = ((System.Drawing.Image)(resources.GetObject("bitmapButtonSelectedOnly.ImageClicked")));
            this.bitmapButtonSelectedOnly.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("bitmapButtonSelectedOnly.ImageDisabled")));
            this.bitmapButtonSelectedOnly.ImageFocused = global::EOSUtility.SelectedImageDownloadResource.EU_BTN__DEFAULT_R;
            this.bitmapButtonSelectedOnly.ImageFocusedChecked = global::EOSUtility.SelectedImageDownloadResource.EU_BTN__DEFAULT_SR;
            this.bitmapButtonSelectedOnly.ImageFocusedUnChecked = global::EOSUtility.SelectedImageDownloadResource.EU_BTN__DEFAULT_R;
            this.bitmapButtonSelectedOnly.ImageMask = null;
            this.bitmapButtonSelectedOnly.ImageMouseOver = global::EOSUtility.SelectedImageDownloadResource.EU_BTN__DEFAULT_R;
            this.bitmapButtonSelectedOnly.ImageMouseOverChecked = global::EOSUtility.SelectedImageDownloadResource.EU_BTN__DEFAULT_SR;
            this.bitmapButtonSelectedOnly.ImageMouseOverUnChecked = global::EOSUtility.SelectedImageDownloadResource.EU_BTN__DEFAULT_R;
            this.bitmapButtonSelectedOnly.ImageNormal = global::EOSUtility.SelectedImageDownloadResource.EU_BTN__DEFAULT_N;
            this.bitmapButtonSelectedOnly.ImageNormalChecked = global::EOSUtility.SelectedImageDownloadResource.EU_BTN__DEFAULT_SF;
            this.bitmapButtonSelectedOnly.ImageNormalUnChecked = global::EOSUtility.SelectedImageDownloadResource.EU_BTN__DEFAULT_N;
            this.bitmapButtonSelectedOnly.Name = "bitmapButtonSelectedOnly";
            this.bitmapButtonSelectedOnly.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.bitmapButtonSelectedOnly.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonSelectedOnly.UseVisualStyleBackColor = true;
            this.bitmapButtonSelectedOnly.Click += new System.EventHandler(this.ActiveListUpdate);
            // 
            // bitmapButtonInvertSel
            // 
            resources.ApplyResources(this.bitmapButtonInvertSel, "bitmapButtonInvertSel");
            this.bitmapButtonInvertSel.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonInvertSel.FlatAppearance.BorderSize = 0;
            this.bitmapButtonInvertSel.ForeColor = System.Drawing.Color.Black;
            this.bitmapButtonInvertSel.Image = null;
            this.bitmapButtonInvertSel.ImageClicked = global::EOSUtility.SelectedImageDownloadResource.EU_INVERT_SELECT_C;
            this.bitmapButtonInvertSel.ImageDisabled = global::EOSUtility.SelectedImageDownloadResource.EU_INVERT_SELECT_D;
            this.bitmapButtonInvertSel.ImageFocused = global::EOSUtility.SelectedImageDownloadResource.EU_INVERT_SELECT_R;
            this.bitmapButtonInvertSel.ImageMask = null;
            this.bitmapButtonInvertSel.ImageMouseOver = global::EOSUtility.SelectedImageDownloadResource.EU_INVERT_SELECT_R;
            this.bitmapButtonInvertSel.ImageNormal = global::EOSUtility.SelectedImageDownloadResource.EU_INVERT_SELECT_N;
            this.bitmapButtonInvertSel.Name = "bitmapButtonInvertSel";
            this.bitmapButtonInvertSel.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.bitmapButtonInvertSel.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonInvertSel.UseVisualStyleBackColor = true;
            this.bitmapButtonInvertSel.Click += new System.EventHandler(this.buttonClickInvertSelect);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.panel1.Controls.Add(this.btnQuickReview);
            this.panel1.Controls.Add(this.antiAliasLabel1);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.bitmapButtonSetup);
            this.panel1.Controls.Add(this.bitmapButtonClose);
            this.panel1.Controls.Add(this.bitmapButtonMainMenu);
            this.panel1.Controls.Add(this.bitmapButtonCapture);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.TabStop = true;
            // 
            // btnQuickReview
            // 
            this.btnQuickReview.BackColor = System.Drawing.Color.Transparent;
            this.btnQuickReview.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnQuickReview, "btnQuickReview");
            this.btnQuickReview.ForeColor = System.Drawing.Color.Transparent;
            this.btnQuickReview.Image = null;
            this.btnQuickReview.ImageClicked = global::EOSUtility.Properties.Resources.EU_JUMP_QR_C;
            this.btnQuickReview.ImageDisabled = global::EOSUtility.Properties.Resources.EU_JUMP_QR_D;
            this.btnQuickReview.ImageFocused = global::EOSUtility.Properties.Resources.EU_JUMP_QR_R;
            this.btnQuickReview.ImageMask = global::EOSUtility.Properties.Resources.EU_JUMP_QR_M;
            this.btnQuickReview.ImageMouseOver = global::EOSUtility.Properties.Resources.EU_JUMP_QR_R;
            this.btnQuickReview.ImageNormal = global::EOSUtility.Properties.Resources.EU_JUMP_QR_N;
            this.btnQuickReview.Name = "btnQuickReview";
            this.btnQuickReview.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnQuickReview.TransparentColor = System.Drawing.Color.Empty;
            this.btnQuickReview.UseVisualStyleBackColor = true;
            this.btnQuickReview.Click += new System.EventHandler(this.btnQuickReview_Click);
            // 
            // antiAliasLabel1
            // 
            resources.ApplyResources(this.antiAliasLabel1, "antiAliasLabel1");
            this.antiAliasLabel1.ForeColor = System.Drawing.Color.Red;
            this.antiAliasLabel1.Name = "antiAliasLabel1";
            this.antiAliasLabel1.UseCompatibleTextRendering = true;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // bitmapButtonSetup
            // 
            resources.ApplyResources(this.bitmapButtonSetup, "bitmapButtonSetup");
            this.bitmapButtonSetup.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonSetup.FlatAppearance.BorderSize = 0;
            this.bitmapButtonSetup.ForeColor = System.Drawing.Color.Black;
            this.bitmapButtonSetup.Image = null;
            this.bitmapButtonSetup.ImageClicked = global::EOSUtility.Properties.Resources.EU_BTN_C;
            this.bitmapButtonSetup.ImageDisabled = global::EOSUtility.Properties.Resources.EU_BTN_D;
            this.bitmapButtonSetup.ImageFocused = global::EOSUtility.Properties.Resources.EU_BTN_R;
            this.bitmapButtonSetup.ImageMask = null;
            this.bitmapButtonSetup.ImageMouseOver = global::EOSUtility.Properties.Resources.EU_BTN_R;
            this.bitmapButtonSetup.ImageNormal = global::EOSUtility.Properties.Resources.EU_BTN_N;
            this.bitmapButtonSetup.Name = "bitmapButtonSetup";
            this.bitmapButtonSetup.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.bitmapButtonSetup.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonSetup.UseVisualStyleBackColor = true;
            this.bitmapButtonSetup.Click += new System.EventHandler(this.buttonClickShowAppSetting);
            // 
            // bitmapButtonClose
            // 
            resources.ApplyResources(this.bitmapButtonClose, "bitmapButtonClose");
            this.bitmapButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonClose.FlatAppearance.BorderSize = 0;
            this.bitmapButtonClose.ForeColor = System.Drawing.Color.Black;
            this.bitmapButtonClose.Image = null;
            this.bitmapButtonClose.ImageClicked = global::EOSUtility.Properties.Resources.EU_BTN_C;
            this.bitmapButtonClose.ImageDisabled = global::EOSUtility.Properties.Resources.EU_BTN_D;
            this.bitmapButtonClose.ImageFocused = global::EOSUtility.Properties.Resources.EU_BTN_R;
            this.bitmapButtonClose.ImageMask = null;
            this.bitmapButtonClose.ImageMouseOver = global::EOSUtility.Properties.Resources.EU_BTN_R;
            this.bitmapButtonClose.ImageNormal = global::EOSUtility.Properties.Resources.EU_BTN_N;
            this.bitmapButtonClose.Name = "bitmapButtonClose";
            this.bitmapButtonClose.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.bitmapButtonClose.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonClose.UseVisualStyleBackColor = true;
            this.bitmapButtonClose.Click += new System.EventHandler(this.bitmapButtonClose_Click);
            // 
            // bitmapButtonMainMenu
            // 
            resources.ApplyResources(this.bitmapButtonMainMenu, "bitmapButtonMainMenu");
            this.bitmapButtonMainMenu.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonMainMenu.FlatAppearance.BorderSize = 0;
            this.bitmapButtonMainMenu.ForeColor = System.Drawing.Color.Black;
            this.bitmapButtonMainMenu.Image = null;
            this.bitmapButtonMainMenu.ImageClicked = global::EOSUtility.Properties.Resources.EU_BTN_C;
            this.bitmapButtonMainMenu.ImageDisabled = global::EOSUtility.Properties.Resources.EU_BTN_D;
            this.bitmapButtonMainMenu.ImageFocused = global::EOSUtility.Properties.Resources.EU_BTN_R;
            this.bitmapButtonMainMenu.ImageMask = null;
            this.bitmapButtonMainMenu.ImageMouseOver = global::EOSUtility.Properties.Resources.EU_BTN_R;
            this.bitmapButtonMainMenu.ImageNormal = global::EOSUtility.Properties.Resources.EU_BTN_N;
            this.bitmapButtonMainMenu.Name = "bitmapButtonMainMenu";
            this.bitmapButtonMainMenu.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.bitmapButtonMainMenu.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonMainMenu.UseVisualStyleBackColor = true;
            this.bitmapButtonMainMenu.Click += new System.EventHandler(this.buttonClickShowMainMenu);
            // 
            // bitmapButtonCapture
            // 
            this.bitmapButtonCapture.BackColor = System.Drawing.Color.Transparent;
            this.bitmapButtonCapture.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.bitmapButtonCapture, "bitmapButtonCapture");
            this.bitmapButtonCapture.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapButtonCapture.Image = null;
            this.bitmapButtonCapture.ImageClicked = global::EOSUtility.Properties.Resources.EU_JUMP_CP_C;
            this.bitmapButtonCapture.ImageDisabled = global::EOSUtility.Properties.Resources.EU_JUMP_CP_D;
            this.bitmapButtonCapture.ImageFocused = global::EOSUtility.Properties.Resources.EU_JUMP_CP_R;
            this.bitmapButtonCapture.ImageMask = null;
            this.bitmapButtonCapture.ImageMouseOver = global::EOSUtility.Properties.Resources.EU_JUMP_CP_R;
            this.bitmapButtonCapture.ImageNormal = global::EOSUtility.Properties.Resources.EU_JUMP_CP_N;
            this.bitmapButtonCapture.Name = "bitmapButtonCapture";
            this.bitmapButtonCapture.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapButtonCapture.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapButtonCapture.UseVisualStyleBackColor = true;
            this.bitmapButtonCapture.Click += new System.EventHandler(this.buttonClickShowCapture);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile,
            this.MenuItemEdit,
            this.MenuItemDisplay,
            this.MenuItemWindow,
            this.MenuItemHelp});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // MenuItemFile
            // 
            this.MenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDownload,
            this.MenuItemSetup,
            this.MenuItemOpenSavePath,
            this.toolStripSeparator1,
            this.MenuItemExit});
            this.MenuItemFile.Name = "MenuItemFile";
            resources.ApplyResources(this.MenuItemFile, "MenuItemFile");
            // 
            // MenuItemDownload
            // 
            this.MenuItemDownload.Name = "MenuItemDownload";
            resources.ApplyResources(this.MenuItemDownload, "MenuItemDownload");
            this.MenuItemDownload.Click += new System.EventHandler(this.buttonClickDownload);
            // 
            // MenuItemSetup
            // 
            this.MenuItemSetup.Name = "MenuItemSetup";
            resources.ApplyResources(this.MenuItemSetup, "MenuItemSetup");
            this.MenuItemSetup.Click += new System.EventHandler(this.buttonClickShowAppSetting);
            // 
            // MenuItemOpenSavePath
            // 
            this.MenuItemOpenSavePath.Name = "MenuItemOpenSavePath";
            resources.ApplyResources(this.MenuItemOpenSavePath, "MenuItemOpenSavePath");
            this.MenuItemOpenSavePath.Click += new System.EventHandler(this.openExplore);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // MenuItemExit
            // 
            this.MenuItemExit.Name = "MenuItemExit";
            resources.ApplyResources(this.MenuItemExit, "MenuItemExit");
            this.MenuItemExit.Click += new System.EventHandler(this.bitmapButtonClose_Click);
            // 
            // MenuItemEdit
            // 
            this.MenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSelectImage,
            this.MenuItemSelectReset,
            this.MenuItemImageDelete});
            this.MenuItemEdit.Name = "MenuItemEdit";
            resources.ApplyResources(this.MenuItemEdit, "MenuItemEdit");
            // 
            // MenuItemSelectImage
            // 
            this.MenuItemSelectImage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6});
            this.MenuItemSelectImage.Name = "MenuItemSelectImage";
            resources.ApplyResources(this.MenuItemSelectImage, "MenuItemSelectImage");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.selectAll_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.selectNonDownload);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.selectProtected);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Click += new System.EventHandler(this.selectNonProtected);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Click += new System.EventHandler(this.selectPrint);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Click += new System.EventHandler(this.selectSend);
            // 
            // MenuItemSelectReset
            // 
            this.MenuItemSelectReset.Name = "MenuItemSelectReset";
            resources.ApplyResources(this.MenuItemSelectReset, "MenuItemSelectReset");
            this.MenuItemSelectReset.Click += new System.EventHandler(this.selectAllReset_Click);
            // 
            // MenuItemImageDelete
            // 
            this.MenuItemImageDelete.Name = "MenuItemImageDelete";
            resources.ApplyResources(this.MenuItemImageDelete, "MenuItemImageDelete");
            this.MenuItemImageDelete.Click += new System.EventHandler(this.buttonClickItemDelete);
            // 
            // MenuItemDisplay
            // 
            this.MenuItemDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemThmSize});
            this.MenuItemDisplay.Name = "MenuItemDisplay";
            resources.ApplyResources(this.MenuItemDisplay, "MenuItemDisplay");
            // 
            // MenuItemThmSize
            // 
            this.MenuItemThmSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemThmSmall,
            this.MenuItemThmMiddle,
            this.MenuItemThmLarge});
            this.MenuItemThmSize.Name = "MenuItemThmSize";
            resources.ApplyResources(this.MenuItemThmSize, "MenuItemThmSize");
            // 
            // MenuItemThmSmall
            // 
            this.MenuItemThmSmall.Name = "MenuItemThmSmall";
            resources.ApplyResources(this.MenuItemThmSmall, "MenuItemThmSmall");
            this.MenuItemThmSmall.Click += new System.EventHandler(this.buttonSmallSize);
            // 
            // MenuItemThmMiddle
            // 
            this.MenuItemThmMiddle.Name = "MenuItemThmMiddle";
            resources.ApplyResources(this.MenuItemThmMiddle, "MenuItemThmMiddle");
            this.MenuItemThmMiddle.Click += new System.EventHandler(this.buttonMiddleSize);
            // 
            // MenuItemThmLarge
            // 
            this.MenuItemThmLarge.Name = "MenuItemThmLarge";
            resources.ApplyResources(this.MenuItemThmLarge, "MenuItemThmLarge");
            this.MenuItemThmLarge.Click += new System.EventHandler(this.buttonLargeSize);
            // 
            // MenuItemWindow
            // 
            this.MenuItemWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMainMenu,
            this.MenuItemCapture});
            this.MenuItemWindow.Name = "MenuItemWindow";
            resources.ApplyResources(this.MenuItemWindow, "MenuItemWindow");
            // 
            // MenuItemMainMenu
            // 
            this.MenuItemMainMenu.Name = "MenuItemMainMenu";
            resources.ApplyResources(this.MenuItemMainMenu, "MenuItemMainMenu");
            this.MenuItemMainMenu.Click += new System.EventHandler(this.buttonClickShowMainMenu);
            // 
            // MenuItemCapture
            // 
            this.MenuItemCapture.Name = "MenuItemCapture";
            resources.ApplyResources(this.MenuItemCapture, "MenuItemCapture");
            this.MenuItemCapture.Click += new System.EventHandler(this.buttonClickShowCapture);
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemVersion});
            this.MenuItemHelp.Name = "MenuItemHelp";
            resources.ApplyResources(this.MenuItemHelp, "MenuItemHelp");
            // 
            // MenuItemVersion
            // 
            this.MenuItemVersion.Name = "MenuItemVersion";
            resources.ApplyResources(this.MenuItemVersion, "MenuItemVersion");
            this.MenuItemVersion.Click += new System.EventHandler(this.Version_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAll,
            this.MenuItemNotDL,
            this.MenuItemProtect,
            this.MenuItemNotProtect,
            this.MenuItemPrint,
            this.MenuItemSend,
            this.MenuItemNotSelect});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // MenuItemAll
            // 
            this.MenuItemAll.Name = "MenuItemAll";
            resources.ApplyResources(this.MenuItemAll, "MenuItemAll");
            this.MenuItemAll.Click += new System.EventHandler(this.selectAll_Click);
            // 
            // MenuItemNotDL
            // 
            this.MenuItemNotDL.Name = "MenuItemNotDL";
            resources.ApplyResources(this.MenuItemNotDL, "MenuItemNotDL");
            this.MenuItemNotDL.Click += new System.EventHandler(this.selectNonDownload);
            // 
            // MenuItemProtect
            // 
            this.MenuItemProtect.Name = "MenuItemProtect";
            resources.ApplyResources(this.MenuItemProtect, "MenuItemProtect");
            this.MenuItemProtect.Click += new System.EventHandler(this.selectProtected);
            // 
            // MenuItemNotProtect
            // 
            this.MenuItemNotProtect.Name = "MenuItemNotProtect";
            resources.ApplyResources(this.MenuItemNotProtect, "MenuItemNotProtect");
            this.MenuItemNotProtect.Click += new System.EventHandler(this.selectNonProtected);
            // 
            // MenuItemPrint
            // 
            this.MenuItemPrint.Name = "MenuItemPrint";
            resources.ApplyResources(this.MenuItemPrint, "MenuItemPrint");
            this.MenuItemPrint.Click += new System.EventHandler(this.selectPrint);
            // 
            // MenuItemSend
            // 
            this.MenuItemSend.Name = "MenuItemSend";
            resources.ApplyResources(this.MenuItemSend, "MenuItemSend");
            this.MenuItemSend.Click += new System.EventHandler(this.selectSend);
            // 
            // MenuItemNotSelect
            // 
            this.MenuItemNotSelect.Name = "MenuItemNotSelect";
            resources.ApplyResources(this.MenuItemNotSelect, "MenuItemNotSelect");
            this.MenuItemNotSelect.Click += new System.EventHandler(this.selectAllReset_Click);
            // 
            // MenuItemRating1
            // 
            this.MenuItemRating1.Name = "MenuItemRating1";
            resources.ApplyResources(this.MenuItemRating1, "MenuItemRating1");
            this.MenuItemRating1.Click += new System.EventHandler(this.selectRating1);
            // 
            // MenuItemRating2
            // 
            this.MenuItemRating2.Name = "MenuItemRating2";
            resources.ApplyResources(this.MenuItemRating2, "MenuItemRating2");
            this.MenuItemRating2.Click += new System.EventHandler(this.selectRating2);
            // 
            // MenuItemRating3
            // 
            this.MenuItemRating3.Name = "MenuItemRating3";
            resources.ApplyResources(this.MenuItemRating3, "MenuItemRating3");
            this.MenuItemRating3.Click += new System.EventHandler(this.selectRating3);
            // 
            // MenuItemRating4
            // 
            this.MenuItemRating4.Name = "MenuItemRating4";
            resources.ApplyResources(this.MenuItemRating4, "MenuItemRating4");
            this.MenuItemRating4.Click += new System.EventHandler(this.selectRating4);
            // 
            // MenuItemRating5
            // 
            this.MenuItemRating5.Name = "MenuItemRating5";
            resources.ApplyResources(this.MenuItemRating5, "MenuItemRating5");
            this.MenuItemRating5.Click += new System.EventHandler(this.selectRating5);
            // 
            // SelectedImageDownload
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "SelectedImageDownload";
            this.Load += new System.EventHandler(this.SelectedImageDownload_Load);
            this.VisibleChanged += new System.EventHandler(this.SelectedImageDownload_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectedImageDownload_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectedImageDownload_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.focusGroupPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// サムネール内の保存を簡略化するため
		/// </summary>
		private class ThumbnailData
		{
			/// <summary>
			/// Per-item view state: the temp file path, the packed folder/file number, icons, the
			/// request flag, the cached image, the highlight (Selected), the checkbox (Check), the
			/// tooltip, the rating and the movie length.
			/// </summary>
			private string downloadPathname;
			private int imageNumber;
			private CustomControl.ThumbnailItem.IconType iconFlag;
			private bool requested;
			private Bitmap image = null;
			private bool selected;
			private bool check;
			private string toolTip;
			private int rating;
            /// <summary>
            /// uint.MaxValue means no known duration; MovieDurationToString returns an empty string
            /// for it.
            /// </summary>
            private uint movieDuration = uint.MaxValue;

			public ThumbnailData(ObjectItemInfo obj)
			{
				this.requested = false;
				this.selected = false;
				this.check = false;
				this.iconFlag = CustomControl.ThumbnailItem.IconType.NON;
				this.toolTip = string.Empty;

				// The temp path is derived from the source path, and downloadComplete matches
				// incoming file names against it to find the item.
				this.downloadPathname = CameraObjectTreeController.CreateTempPath(obj.SourcePath);
				this.imageNumber = GetImageNumber(obj.SourcePath);
			}

			public string DownloadPathname
			{
				get { return this.downloadPathname; }
			}

			public string Name
			{
				get { return Path.GetFileName(this.downloadPathname); }
			}

			public string ImageLabel
			{
				get
				{
					// Unpacks GetImageNumber: the high 16 bits are the folder and the low 16 bits
					// the file number, each zero-padded. Example: 6553723 gives '100-0123'.
					int folder = this.imageNumber >> 16;
					return folder.ToString().PadLeft(3, '0') + "-" +
						   (this.imageNumber & 0xffff).ToString().PadLeft(4, '0');
				}
			}

			public CustomControl.ThumbnailItem.IconType IconFlag
			{
				set { this.iconFlag = value; }
				get { return this.iconFlag; }
			}

			public Bitmap Image
			{
				get { return this.image; }
				set { this.image = value; }
			}

			public bool Requested
			{
				get { return this.requested; }
				set { this.requested = value; }
			}

			public bool Selected
			{
				get { return this.selected; }
				set { this.selected = value; }
			}

			public bool Check
			{
				get { return this.check; }
				set { this.check = value; }
			}

			public string ToolTip
			{
				get { return this.toolTip; }
				set { this.toolTip = value; }
			}

			public uint MovieDuration
			{
				get { return this.movieDuration; }
				set { this.movieDuration = value; }
			}

			//動画時間の表示文字列(分'秒")
			public string MovieDurationToString
			{
				get 
				{ 
					if (movieDuration == uint.MaxValue)
					{
						return string.Empty;
					}
					// The value is treated as milliseconds: 125000 gives 2 minutes and 5 seconds,
					// shown as 02'05".
					uint min = movieDuration / 60000;
					uint sec = movieDuration % 60000 / 1000;
					return min.ToString("d2") + "'" + sec.ToString("d2") + "\"";
				}
			}

            public int Rating
            {
                set { this.rating = value; }
                get { return this.rating; }
            }

			public void Reset()
			{
				// Disposes the cached image and clears the request flag, so the thumbnail is
				// fetched again on the next draw.
				this.requested = false;
				if (this.image != null)
				{
					this.image.Dispose();
				}
				this.image = null;
			}

			public static string folderName(string path)
			{
				// Returns the name of the directory that directly holds the file; Filter and
				// GetImageNumber both use it.
				return Path.GetFileName(Path.GetDirectoryName(path));
			}

			public static int GetImageNumber(string sourcePath)
			{
				try
				{
					string folderNumber = folderName(sourcePath);
					string imageName = Path.GetFileName(sourcePath);

					// Packs three digits from the start of the folder name into the high 16 bits
					// and four digits from position 4 of the file name into the low bits. Folder
					// '100ABCDE' with 'IMG_0123.JPG' gives (100<<16)+123 = 6553723. Any parse or
					// length failure returns -1.
					return (int.Parse(folderNumber.Substring(0,3)) << 16) + int.Parse(imageName.Substring(4, 4));
				}
				catch (Exception)
				{
					return -1;
				}
			}
		}
		#endregion
    }
}
