/*
 * Main menu form that turns button, menu, list and close actions into public events for a
 * subscriber, and keeps the Edit and Delete controls for the user and camera lists in step with
 * the current selection. The owner fills the lists with InitUserView or InitCameraView followed by
 * SetUserListItem or SetCameraListItem. When an edit or delete event arrives, the owner reads
 * SelectedUserIndex or SelectedCameraIndex. Each click handler raises its event only when it has a
 * subscriber, so without one a click does nothing. Closing passes through a Yes/No question whose
 * answer is kept in m_Close, which FormClosing reads to decide whether to cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TaldeRia
{
    /// <summary>
    /// メインメニューダイアログクラス
    /// </summary>
    public partial class OSKMenuDlg : Form
    {
        /// <summary>
        /// Zero-based row of the last selected user. It is set only while a selection exists, so it
        /// keeps its old value after the selection is cleared or the list is reset.
        /// </summary>
        private uint m_SelectedUserIndex;		//ユーザ選択インデックス
        /// <summary>
        /// Zero-based row of the last selected camera. When several rows are selected, the last
        /// entry of SelectedItems decides it.
        /// </summary>
        private uint m_SelectedCameraIndex;		//カメラ選択インデックス
        /// <summary>
        /// One bitmap shared by all paint handlers. Each paint disposes the previous one before
        /// loading a new one, so only the image from the latest paint is held.
        /// </summary>
        private Bitmap bitmap;
        /// <summary>
        /// True once the user has answered Yes to the close question, or when set through
        /// CloseFlag. FormClosing lets the close through without asking while it is true, and then
        /// resets it.
        /// </summary>
        private bool m_Close;
        
        /// <summary>
        /// Each event below is raised with this form as sender and an empty EventArgs, so
        /// subscribers read what they need, such as the selected row, from the form's accessors.
        /// </summary>
        public event EventHandler XMCInitEvent;
        public event EventHandler XMCCopyEvent;
        public event EventHandler XMCBackupEvent;
        public event EventHandler XMCRestoreEvent;

        public event EventHandler UserSetEvent;
        public event EventHandler UserDelEvent;
        public event EventHandler UserEditEvent;

        public event EventHandler CameraSetEvent;
        public event EventHandler CameraEditEvent;
        public event EventHandler CameraDelEvent;

        public event EventHandler VersionInfoEvent;
        public event EventHandler CardInfoEvent;

        /// <summary>
        /// FormCloseEvent follows a Yes to the close question and FormCloseCancelEvent follows a
        /// No; neither is raised for any other answer.
        /// </summary>
        public event EventHandler FormCloseEvent;
        public event EventHandler FormCloseCancelEvent;


        #region コンストラクタ

        //************************************************************
        //	コンストラクタ
        //
        //	機能説明
        //		メインメニューダイアログのコンストラクタ
        //		ダイアログを生成する
        //	注意事項
        //		クラスインスタンスが生成される前にメインフォーム
        //		をインスタンス化することは不可能。
        //************************************************************
        /// <summary>
        /// メインメニューダイアログのコンストラクタ
        /// </summary>
        public OSKMenuDlg()
        {
            // Creates the controls and attaches the handlers in this class. The user rows it loads
            // from resources stay until InitUserView clears them.
            InitializeComponent();
        }

        #endregion

        #region アクセサ

        //************************************************************
        //	SelectedUserIndex
        //
        //	機能説明
        //		ユーザ選択インデックスのアクセサ
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// ユーザ選択インデックスのアクセサ
        /// </summary>
        public uint SelectedUserIndex
        {
            // Before any user row has been selected this is 0, the same value as the first row.
            get { return m_SelectedUserIndex; }
        }

        /// <summary>
        /// Setting this to true before closing the form makes FormClosing let the close through
        /// without asking; FormClosing then resets it to false.
        /// </summary>
        public bool CloseFlag
        {
            get { return m_Close; }
            set { m_Close = value; }

        }

        //************************************************************
        //	SelectedCameraIndex
        //
        //	機能説明
        //		カメラ選択インデックスのアクセサ
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// カメラ選択インデックスのアクセサ
        /// </summary>
        public uint SelectedCameraIndex
        {
            // Reports 0 until a camera row is selected, which cannot be told apart from the first
            // row.
            get { return m_SelectedCameraIndex; }
        }

        #endregion

        #region 初期化メソッド

        //************************************************************
        //	InitUserView
        //
        //	機能説明
        //		ユーザビューの初期化
        //	注意事項
        //		現状ではユーザリストは３人分しか想定していない。
        //		将来的に増減があるときはbt_tool_set.AndroidToolの
        //		HostMngMessage.UserInfoResData構造体を変更後修正要。
        //************************************************************
        /// <summary>
        /// ユーザビューの初期化
        /// </summary>
        public void InitUserView()
        {
            // Edit and Delete need a selected row, and the list is about to be emptied, so they
            // start disabled; the next selection turns them back on.
            UserEdit.Enabled = false;
            UserDel.Enabled = false;
            UserInfoEditToolStripMenuItem.Enabled = false;
            UserInfoDeleteToolStripMenuItem.Enabled = false;
            // Also drops the rows the designer loaded from resources. m_SelectedUserIndex is not
            // reset here.
            userListView.Items.Clear();
        }

        //************************************************************
        //	InitCameraView
        //
        //	機能説明
        //		カメラビューの初期化
        //	注意事項
        //		現状ではカメラリストは３個分しか想定していない。
        //		将来的に増減があるときはbt_tool_set.AndroidToolの
        //		HostMngMessage.CamInfoResData構造体を変更後修正要。
        //************************************************************
        /// <summary>
        /// カメラビューの初期化
        /// </summary>
        public void InitCameraView()
        {
            // Same reasoning as InitUserView: the camera Edit and Delete controls start off until
            // a row is selected again.
            CameraEdit.Enabled = false;
            CameraDel.Enabled = false;
            CameraInfoEditToolStripMenuItem.Enabled = false;
            CameraInfoDeleteToolStripMenuItem.Enabled = false;
            // m_SelectedCameraIndex keeps its old value after this clear.
            cameraListView.Items.Clear();
        }

        #endregion

        #region パブリックメソッド

        //************************************************************
        //	SetUserListItem
        //
        //	機能説明
        //		ユーザリストにアイテムを追加する
        //	注意事項
        //		リストスタイルを「詳細」に設定しているので
        //		最初が代表して左(第１)列(Name)に表示され、
        //		二つ目以降は右(第２)列(Enabled)に表示される。
        //************************************************************
        /// <summary>
        /// ユーザリストにアイテムを追加する
        /// </summary>
        /// <param name="l_str">ユーザアイテム</param>
        public void SetUserListItem(string[] l_str)
        {
            ListViewItem l_ListViewItem;

            // The first string becomes the row text in the first column and each later string a
            // subitem in the next column. For {"A", "B"} the row shows A under userName and B
            // under userAttribute. Strings beyond the column count are kept but not shown, and -1
            // means no image.
            l_ListViewItem = new ListViewItem(l_str, -1);
            userListView.Items.AddRange(new ListViewItem[] { l_ListViewItem });
        }

        //************************************************************
        //	SetCameraListItem
        //
        //	機能説明
        //		カメラリストにアイテムを追加する
        //	注意事項
        //		リストスタイルを「詳細」に設定しているので
        //		最初が代表して左(第１)列(Name)に表示され、
        //		二つ目以降は右(第２)列(Enabled)に表示される。
        //************************************************************
        /// <summary>
        /// カメラリストにアイテムを追加する
        /// </summary>
        /// <param name="l_str">カメラアイテム</param>
        public void SetCameraListItem(string[] l_str)
        {
            ListViewItem l_ListViewItem;

            // The strings map onto the model, serial and memo columns in that order. The row is
            // appended at the end, so its index equals the number of rows added since the last
            // InitCameraView.
            l_ListViewItem = new ListViewItem(l_str, -1);
            cameraListView.Items.AddRange(new ListViewItem[] { l_ListViewItem });
        }

        #endregion

        #region プライベートメソッド

        //************************************************************
        //	OSKUtilExit_Click
        //
        //	機能説明
        //		終了ボタンクリック時のコールバック
        //		フォームを消去する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// 終了ボタンクリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void OSKUtilExit_Click(object sender, EventArgs e)
        {
            // Both the exit button and the Quit menu item come here. The question decides the
            // outcome, and this handler does not close the form itself. Because the exit button
            // carries DialogResult.Cancel, the form's result is already Cancel when this runs.
            MessageClosingQuestion2();
        }

        //************************************************************
        //	OSKBackup_Click
        //
        //	機能説明
        //		バックアップボタンクリック時のコールバック
        //		バックアップを実行する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// バックアップボタンクリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void OSKBackup_Click(object sender, EventArgs e)
        {
            // Reached from both the backup button and the backup menu item.
            if (XMCBackupEvent != null)
            {
                XMCBackupEvent(this, new EventArgs());
            }
        }

        //************************************************************
        //	OSKRestore_Click
        //
        //	機能説明
        //		リストアボタンクリック時のコールバック
        //		リストアを実行する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// リストアボタンクリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void OSKRestore_Click(object sender, EventArgs e)
        {
            // Raises XMCRestoreEvent only if it has a subscriber, the same way the other click
            // handlers do.
            if (XMCRestoreEvent != null)
            {
                XMCRestoreEvent(this, new EventArgs());
            }
        }

        //************************************************************
        //	OSKCopy_Click
        //
        //	機能説明
        //		コピーボタンクリック時のコールバック
        //		コピーを実行する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// コピーボタンクリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void OSKCopy_Click(object sender, EventArgs e)
        {
            // Reached from both the copy button and the copy menu item.
            if (XMCCopyEvent != null)
            {
                XMCCopyEvent(this, new EventArgs());
            }
        }

        //************************************************************
        //	OSKInit_Click
        //
        //	機能説明
        //		初期化ボタンクリック時のコールバック
        //		初期化を実行する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// 初期化ボタンクリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void OSKInit_Click(object sender, EventArgs e)
        {
            // Reached only from the card initialize menu item; the form has no button for it.
            if (XMCInitEvent != null)
            {
                XMCInitEvent(this, new EventArgs());
            }
        }

        //************************************************************
        //	UserSet_Click
        //
        //	機能説明
        //		ユーザ認識登録ボタンクリック時のコールバック
        //		ユーザ認識登録を実行する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// ユーザ認識登録ボタンクリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void UserSet_Click(object sender, EventArgs e)
        {
            // Wired to the UserSet button and the add menu item. No code here changes their
            // Enabled state, so adding needs no selection.
            if (UserSetEvent != null)
            {
                UserSetEvent(this, new EventArgs());
            }
        }

        //************************************************************
        //	UserEdit_Click
        //
        //	機能説明
        //		ユーザ編集ボタンクリック時のコールバック
        //		ユーザ情報編集を実行する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// ユーザ編集ボタンクリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void UserEdit_Click(object sender, EventArgs e)
        {
            // Also reached by double-clicking the user list. The handler does not check the
            // selection itself; the subscriber reads SelectedUserIndex.
            if (UserEditEvent != null)
            {
                UserEditEvent(this, new EventArgs());
            }
        }

        //************************************************************
        //	UserDel_Click
        //
        //	機能説明
        //		ユーザー削除ボタンクリック時のコールバック
        //		ユーザー情報を削除する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// ユーザー削除ボタンクリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void UserDel_Click(object sender, EventArgs e)
        {
            if (UserDelEvent != null)
            {
                // Row 0 is never deleted through this path. With the first user selected (index 0)
                // the event is dropped, while index 2 raises it.
                if (m_SelectedUserIndex != 0)
                {
                    UserDelEvent(this, new EventArgs());
                }
            }
        }

        //************************************************************
        //	CameraSet_Click
        //
        //	機能説明
        //		カメラ登録ボタンクリック時のコールバック
        //		カメラ登録を実行する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// カメラ登録ボタンクリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void CameraSet_Click(object sender, EventArgs e)
        {
            // Reached from the CameraAdd button and the camera add menu item.
            if (CameraSetEvent != null)
            {
                CameraSetEvent(this, new EventArgs());
            }
        }

        //************************************************************
        //	CameraEdit_Click
        //
        //	機能説明
        //		カメラ編集ボタンクリック時のコールバック
        //		カメラ編集を実行する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// カメラ編集ボタンクリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void CameraEdit_Click(object sender, EventArgs e)
        {
            // Also reached by double-clicking the camera list, with no selection check here.
            if (CameraEditEvent != null)
            {
                CameraEditEvent(this, new EventArgs());
            }
        }

        //************************************************************
        //	CameraDel_Click
        //
        //	機能説明
        //		カメラ削除ボタンクリック時のコールバック
        //		カメラを削除する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// カメラ削除ボタンクリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void CameraDel_Click(object sender, EventArgs e)
        {
            // Unlike UserDel_Click there is no index guard, so any camera row, including row 0,
            // can produce the event.
            if (CameraDelEvent != null)
            {
                CameraDelEvent(this, new EventArgs());
            }
        }

        //************************************************************
        //	userListView_SelectedIndexChanged
        //
        //	機能説明
        //		ユーザリスト選択インデックス変更時のコールバック
        //		ボタンの使用許可・禁止の切り替えを行う
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// ユーザリスト選択インデックス変更時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void userListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint l_index = 100;

            // Selecting in one list switches off the other list's Edit and Delete, so only one
            // list's edit controls are enabled at a time. This handler also runs when the list
            // gains focus, which restores the controls after a Leave handler turned them off.
            CameraEdit.Enabled = false;
            CameraDel.Enabled = false;
            CameraInfoEditToolStripMenuItem.Enabled = false;
            CameraInfoDeleteToolStripMenuItem.Enabled = false;

            ListView.SelectedListViewItemCollection l_SelectedItems = userListView.SelectedItems;

            // With nothing selected the controls go off, and m_SelectedUserIndex keeps its
            // previous value.
            if (l_SelectedItems.Count == 0)
            {
                UserEdit.Enabled = false;
                UserDel.Enabled = false;
                UserInfoEditToolStripMenuItem.Enabled = false;
                UserInfoDeleteToolStripMenuItem.Enabled = false;
                return;
            }

            // MultiSelect is false for this list, so the loop runs at most once and stores that
            // row's index.
            foreach (ListViewItem l_Item in l_SelectedItems)
            {
                l_index = (uint)userListView.Items.IndexOf(l_Item);
                m_SelectedUserIndex = l_index;
            }

            // Row 0 may be edited but not deleted, rows 1 to 9 allow both, and row 10 and beyond
            // allow neither. For example, selecting the fourth row gives index 3, which enables
            // all four controls.
            if (m_SelectedUserIndex == 0)
            {
                UserEdit.Enabled = true;
                UserDel.Enabled = false;
                UserInfoEditToolStripMenuItem.Enabled = true;
                UserInfoDeleteToolStripMenuItem.Enabled = false;
            }
            else if ((m_SelectedUserIndex >= 1) && (m_SelectedUserIndex <= 9))
            {
                UserEdit.Enabled = true;
                UserDel.Enabled = true;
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

        //************************************************************
        //	cameraListView_SelectedIndexChanged
        //
        //	機能説明
        //		カメラリスト選択インデックス変更時のコールバック
        //		ボタンの使用許可・禁止の切り替えを行う
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// カメラリスト選択インデックス変更時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void cameraListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint l_index = 100;

            // This mirrors the user handler: the user list's edit controls go off whenever the
            // camera list is selected or focused.
            UserEdit.Enabled = false;
            UserDel.Enabled = false;
            UserInfoEditToolStripMenuItem.Enabled = false;
            UserInfoDeleteToolStripMenuItem.Enabled = false;

            ListView.SelectedListViewItemCollection l_SelectedItems = cameraListView.SelectedItems;

            // With nothing selected the camera controls go off, and m_SelectedCameraIndex keeps
            // its previous value.
            if (l_SelectedItems.Count == 0)
            {
                CameraEdit.Enabled = false;
                CameraDel.Enabled = false;
                CameraInfoEditToolStripMenuItem.Enabled = false;
                CameraInfoDeleteToolStripMenuItem.Enabled = false;
                return;
            }

            // This list allows multiple selection, so the loop keeps overwriting the index and the
            // last entry of SelectedItems decides it.
            foreach (ListViewItem l_Item in l_SelectedItems)
            {
                l_index = (uint)cameraListView.Items.IndexOf(l_Item);
                m_SelectedCameraIndex = l_index;
            }

            // Indexes 0 through 9 enable Edit and Delete together, and an index of 10 or more
            // disables both, so only the first ten rows can be acted on from here.
            if ((m_SelectedCameraIndex >= 0) && (m_SelectedCameraIndex <= 9))
            {
                CameraEdit.Enabled = true;
                CameraDel.Enabled = true;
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

        //************************************************************
        //	VersionInfoToolStripMenuItem_Click
        //
        //	機能説明
        //		ソフトウェアバージョン情報メニュークリック時のコールバック
        //		ソフトウェアバージョン情報を表示する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// ソフトウェアバージョン情報メニュークリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void VersionInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both Help items only forward to subscribers; the form itself shows nothing.
            if (VersionInfoEvent != null)
            {
                VersionInfoEvent(this, new EventArgs());
            }
        }

        //************************************************************
        //	cardInfoToolStripMenuItem_Click
        //
        //	機能説明
        //		カード情報メニュークリック時のコールバック
        //		カード情報を表示する
        //	注意事項
        //		
        //************************************************************
        /// <summary>
        /// カード情報メニュークリック時のコールバック
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void cardInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CardInfoEvent != null)
            {
                CardInfoEvent(this, new EventArgs());
            }
        }

        //************************************************************
        //	pictureBox1_Paint
        //
        //	機能説明
        //		入力デバイスのイメージを作画する
        //	注意事項
        //		透明色をマゼンダに設定した画像を挿入しておかないと
        //		ルートが切れた円錐形状にカドが立つとともに表示される
        //************************************************************
        /// <summary>
        /// 入力デバイス作画処理
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // The previous bitmap, possibly left by another picture box, is released before a
            // fresh copy of the resource replaces it. MakeTransparent then changes that copy.
            bitmap?.Dispose();
            bitmap = new Bitmap(Properties.Resources.EU_OSK_CARD);

            // Pixels of exactly Magenta become transparent, so the image's magenta background does
            // not show over the form.
            bitmap.MakeTransparent(System.Drawing.Color.Magenta);

            // Drawn at the box's top-left at the image's own size. This runs on every repaint, so
            // the bitmap is rebuilt each time.
            e.Graphics.DrawImage(bitmap, new System.Drawing.Point(0, 0));
        }

        //************************************************************
        //	pictureBox2_Paint
        //
        //	機能説明
        //		入力デバイスのイメージを作画する
        //	注意事項
        //		透明色をマゼンダに設定した画像を挿入しておかないと
        //		ルートが切れた円錐形状にカドが立つとともに表示される
        //************************************************************
        /// <summary>
        /// 入力デバイス作画処理
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void pictureBox2_Paint(object sender, PaintEventArgs e)
        {
            // Same steps as pictureBox1_Paint with the user image; it replaces whatever bitmap the
            // other boxes left in the shared field.
            bitmap?.Dispose();
            bitmap = new Bitmap(Properties.Resources.EU_OSK_USER);

            bitmap.MakeTransparent(System.Drawing.Color.Magenta);

            e.Graphics.DrawImage(bitmap, new System.Drawing.Point(0, 0));
        }

        //************************************************************
        //	pictureBox3_Paint
        //
        //	機能説明
        //		入力デバイスのイメージを作画する
        //	注意事項
        //		透明色をマゼンダに設定した画像を挿入しておかないと
        //		ルートが切れた円錐形状にカドが立つとともに表示される
        //************************************************************
        /// <summary>
        /// 入力デバイス作画処理
        /// </summary>
        /// <param name="sender">起動元オブジェクト</param>
        /// <param name="e">引数</param>
        private void pictureBox3_Paint(object sender, PaintEventArgs e)
        {
            // Same steps as pictureBox1_Paint with the camera image.
            bitmap?.Dispose();
            bitmap = new Bitmap(Properties.Resources.EU_OSK_CAMERA);

            bitmap.MakeTransparent(System.Drawing.Color.Magenta);

            e.Graphics.DrawImage(bitmap, new System.Drawing.Point(0, 0));
        }

        private void OSKMenuDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question is asked only when no dialog result is set and no earlier Yes is
            // recorded. A result already set, such as Cancel from the exit button, or m_Close
            // being true, lets the close go ahead without asking.
            if ((this.DialogResult == DialogResult.None) && (m_Close == false))
            {
                // If e.Cancel is already true, the close has been cancelled elsewhere and the
                // question is skipped.
                if ((e.Cancel != true) && (m_Close == false))
                {
                    MessageClosingQuestion2();
                    // Any answer other than Yes leaves m_Close false and cancels the close. This
                    // includes results that are neither Yes nor No.
                    if (m_Close == false)
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                // Clearing the flag means the next close attempt asks again, unless CloseFlag is
                // set anew.
                m_Close = false;
            }
        }

        private void MessageClosingQuestion2()
        {
            DialogResult item;
            // The answer is compared with Yes and No only; any other result changes nothing and
            // raises no event.
            item = UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication);
            switch (item)
            {
                case DialogResult.Yes:
                    // Recording Yes before raising FormCloseEvent means a subscriber that closes
                    // the form reaches FormClosing with m_Close true, so the question is not asked
                    // a second time.
                    m_Close = true;
                    if (FormCloseEvent != null)
                    {
                        FormCloseEvent(this, new EventArgs());
                    }
                    break;
                case DialogResult.No:
                    // Clearing DialogResult undoes the Cancel that the exit button sets before its
                    // click handler runs, so a modally shown form stays open.
                    this.DialogResult = DialogResult.None;
                    m_Close = false;
                    if (FormCloseCancelEvent != null)
                    {
                        FormCloseCancelEvent(this, new EventArgs());
                    }
                    break;
            }
        }

        /// <summary>
        /// Draws the card image with the same steps as pictureBox1_Paint and uses the same shared
        /// bitmap field.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            bitmap?.Dispose();
            bitmap = new Bitmap(Properties.Resources.EU_OSK_CARD);

            bitmap.MakeTransparent(System.Drawing.Color.Magenta);

            e.Graphics.DrawImage(bitmap, new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// Draws the user image with the same steps as pictureBox2_Paint.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            bitmap?.Dispose();
            bitmap = new Bitmap(Properties.Resources.EU_OSK_USER);

            bitmap.MakeTransparent(System.Drawing.Color.Magenta);

            e.Graphics.DrawImage(bitmap, new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// Draws the camera image with the same steps as pictureBox3_Paint.
        /// </summary>
        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            bitmap?.Dispose();
            bitmap = new Bitmap(Properties.Resources.EU_OSK_CAMERA);

            bitmap.MakeTransparent(System.Drawing.Color.Magenta);

            e.Graphics.DrawImage(bitmap, new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// Attached to the Enter event of the UserSet button, so moving focus to it turns off the
        /// user Edit and Delete controls. Returning to the list turns them back on through the
        /// list's Enter handler.
        /// </summary>
        private void userListView_Leave(object sender, EventArgs e)
        {
            this.UserEdit.Enabled = false;
            this.UserDel.Enabled = false;
            this.UserInfoEditToolStripMenuItem.Enabled = false;
            this.UserInfoDeleteToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Attached to the Enter event of the CameraAdd button. Its effect is undone when the
        /// camera list is focused again.
        /// </summary>
        private void cameraListView_Leave(object sender, EventArgs e)
        {
            this.CameraEdit.Enabled = false;
            this.CameraDel.Enabled = false;
            this.CameraInfoEditToolStripMenuItem.Enabled = false;
            this.CameraInfoDeleteToolStripMenuItem.Enabled = false;
        }

        #endregion

    }
}
