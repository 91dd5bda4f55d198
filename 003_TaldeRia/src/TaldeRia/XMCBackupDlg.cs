/*
 * A two-page wizard dialog: a confirmation page (panel1) and an input page (panel2) where the user
 * picks a save path and types a password twice. Assigning BackupState resets or keeps the inputs
 * and switches which panel and buttons are visible. The Back, Next and Cancel buttons raise events
 * for the owning code rather than moving between pages themselves. Pressing Next on the input page
 * first copies the typed values into fields read through the properties. Closing is routed by
 * state: states 1 and 2 ask a Yes/No question and record the answer in m_Close, while states 3 and
 * 4 raise Cancel2.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TaldeRia.Properties;

namespace TaldeRia
{
    /// <summary>
    /// CA カード ファイル作成ダイアログ
    /// 
    /// </summary>
    public class XMCBackupDlg : Form
    {
        /// <summary>
        /// Designer container, disposed together with the form when it is not null.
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
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XMCBackupDlg));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.XMCBackupLabel1 = new System.Windows.Forms.Label();
            this.XMCBackupBack = new System.Windows.Forms.Button();
            this.XMCBackupNext = new System.Windows.Forms.Button();
            this.XMCBackupCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.XMCBackupLabel11 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.XMCBackupTextBox3 = new System.Windows.Forms.TextBox();
            this.XMCBackupTextBox2 = new System.Windows.Forms.TextBox();
            this.XMCBackupLabel25 = new System.Windows.Forms.Label();
            this.XMCBackupLabel24 = new System.Windows.Forms.Label();
            this.XMCBackupCheckBox1 = new System.Windows.Forms.CheckBox();
            this.XMCBackupReference = new System.Windows.Forms.Button();
            this.XMCBackupTextBox1 = new System.Windows.Forms.TextBox();
            this.XMCBackupLabel23 = new System.Windows.Forms.Label();
            this.XMCBackupLabel22 = new System.Windows.Forms.Label();
            this.XMCBackupLabel21 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // XMCBackupLabel1
            // 
            resources.ApplyResources(this.XMCBackupLabel1, "XMCBackupLabel1");
            this.XMCBackupLabel1.Name = "XMCBackupLabel1";
            // 
            // XMCBackupBack
            // 
            resources.ApplyResources(this.XMCBackupBack, "XMCBackupBack");
            this.XMCBackupBack.Name = "XMCBackupBack";
            this.XMCBackupBack.UseVisualStyleBackColor = true;
            this.XMCBackupBack.Click += new System.EventHandler(this.XMCBackupBack_Click);
            // 
            // XMCBackupNext
            // 
            resources.ApplyResources(this.XMCBackupNext, "XMCBackupNext");
            this.XMCBackupNext.Name = "XMCBackupNext";
            this.XMCBackupNext.UseVisualStyleBackColor = true;
            this.XMCBackupNext.Click += new System.EventHandler(this.XMCBackupNext_Click);
            // 
            // XMCBackupCancel
            // 
            resources.ApplyResources(this.XMCBackupCancel, "XMCBackupCancel");
            this.XMCBackupCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.XMCBackupCancel.Name = "XMCBackupCancel";
            this.XMCBackupCancel.UseVisualStyleBackColor = true;
            this.XMCBackupCancel.Click += new System.EventHandler(this.XMCBackupCancel_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.XMCBackupLabel11);
            this.panel1.Name = "panel1";
            // 
            // XMCBackupLabel11
            // 
            resources.ApplyResources(this.XMCBackupLabel11, "XMCBackupLabel11");
            this.XMCBackupLabel11.Name = "XMCBackupLabel11";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.XMCBackupTextBox3);
            this.panel2.Controls.Add(this.XMCBackupTextBox2);
            this.panel2.Controls.Add(this.XMCBackupLabel25);
            this.panel2.Controls.Add(this.XMCBackupLabel24);
            this.panel2.Controls.Add(this.XMCBackupCheckBox1);
            this.panel2.Controls.Add(this.XMCBackupReference);
            this.panel2.Controls.Add(this.XMCBackupTextBox1);
            this.panel2.Controls.Add(this.XMCBackupLabel23);
            this.panel2.Controls.Add(this.XMCBackupLabel22);
            this.panel2.Controls.Add(this.XMCBackupLabel21);
            this.panel2.Name = "panel2";
            // 
            // XMCBackupTextBox3
            // 
            resources.ApplyResources(this.XMCBackupTextBox3, "XMCBackupTextBox3");
            this.XMCBackupTextBox3.Name = "XMCBackupTextBox3";
            this.XMCBackupTextBox3.ShortcutsEnabled = false;
            this.XMCBackupTextBox3.TextChanged += new System.EventHandler(this.XMCBackup_TextChanged);
            this.XMCBackupTextBox3.Enter += new System.EventHandler(this.XMCBackupTextBox3_Enter);
            // 
            // XMCBackupTextBox2
            // 
            resources.ApplyResources(this.XMCBackupTextBox2, "XMCBackupTextBox2");
            this.XMCBackupTextBox2.Name = "XMCBackupTextBox2";
            this.XMCBackupTextBox2.ShortcutsEnabled = false;
            this.XMCBackupTextBox2.TextChanged += new System.EventHandler(this.XMCBackup_TextChanged);
            this.XMCBackupTextBox2.Enter += new System.EventHandler(this.XMCBackupTextBox2_Enter);
            // 
            // XMCBackupLabel25
            // 
            resources.ApplyResources(this.XMCBackupLabel25, "XMCBackupLabel25");
            this.XMCBackupLabel25.Name = "XMCBackupLabel25";
            // 
            // XMCBackupLabel24
            // 
            resources.ApplyResources(this.XMCBackupLabel24, "XMCBackupLabel24");
            this.XMCBackupLabel24.Name = "XMCBackupLabel24";
            // 
            // XMCBackupCheckBox1
            // 
            resources.ApplyResources(this.XMCBackupCheckBox1, "XMCBackupCheckBox1");
            this.XMCBackupCheckBox1.Name = "XMCBackupCheckBox1";
            this.XMCBackupCheckBox1.UseVisualStyleBackColor = true;
            this.XMCBackupCheckBox1.CheckStateChanged += new System.EventHandler(this.XMCBackupCheckBox1_CheckedStateChanged);
            // 
            // XMCBackupReference
            // 
            resources.ApplyResources(this.XMCBackupReference, "XMCBackupReference");
            this.XMCBackupReference.Name = "XMCBackupReference";
            this.XMCBackupReference.UseVisualStyleBackColor = true;
            this.XMCBackupReference.Click += new System.EventHandler(this.XMCBackupReference_Click);
            // 
            // XMCBackupTextBox1
            // 
            resources.ApplyResources(this.XMCBackupTextBox1, "XMCBackupTextBox1");
            this.XMCBackupTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.XMCBackupTextBox1.Name = "XMCBackupTextBox1";
            this.XMCBackupTextBox1.ReadOnly = true;
            this.XMCBackupTextBox1.TabStop = false;
            this.XMCBackupTextBox1.TextChanged += new System.EventHandler(this.XMCBackup_TextChanged);
            // 
            // XMCBackupLabel23
            // 
            resources.ApplyResources(this.XMCBackupLabel23, "XMCBackupLabel23");
            this.XMCBackupLabel23.ForeColor = System.Drawing.Color.Red;
            this.XMCBackupLabel23.Name = "XMCBackupLabel23";
            // 
            // XMCBackupLabel22
            // 
            resources.ApplyResources(this.XMCBackupLabel22, "XMCBackupLabel22");
            this.XMCBackupLabel22.Name = "XMCBackupLabel22";
            // 
            // XMCBackupLabel21
            // 
            resources.ApplyResources(this.XMCBackupLabel21, "XMCBackupLabel21");
            this.XMCBackupLabel21.Name = "XMCBackupLabel21";
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // XMCBackupDlg
            // 
            this.AcceptButton = this.XMCBackupNext;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.XMCBackupCancel;
            this.Controls.Add(this.XMCBackupBack);
            this.Controls.Add(this.XMCBackupNext);
            this.Controls.Add(this.XMCBackupCancel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.XMCBackupLabel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XMCBackupDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XMCBackupDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Raised by MessageClosingQuestion after the user answers Yes to the close question in
        /// states 1 and 2.
        /// </summary>
        public event EventHandler FormCloseEvent;
        /// <summary>
        /// Raised on Cancel, or on a cancel-close, in states 3 and 4, so the owner decides what
        /// cancelling means there.
        /// </summary>
        public event EventHandler Cancel2;
        /// <summary>
        /// Raised on every Back click, whatever the state.
        /// </summary>
        public event EventHandler Back2;
        /// <summary>
        /// Raised on Next; with no subscriber, the Next click does nothing, not even capture the
        /// passwords.
        /// </summary>
        public event EventHandler Next2;

        private PictureBox pictureBox1;
        private Label XMCBackupLabel1;
        private Button XMCBackupBack;
        private Button XMCBackupNext;
        private Button XMCBackupCancel;
        private Panel panel1;
        private Label XMCBackupLabel11;
        private Panel panel2;
        private Label XMCBackupLabel21;
        private SaveFileDialog saveFileDialog1;
        private Button XMCBackupReference;
        private TextBox XMCBackupTextBox1;
        private Label XMCBackupLabel23;
        private Label XMCBackupLabel22;
        private CheckBox XMCBackupCheckBox1;
        private Label XMCBackupLabel24;
        private Label XMCBackupLabel25;
        private TextBox XMCBackupTextBox3;
        private TextBox XMCBackupTextBox2;

        #endregion

        /// <summary>
        /// State 0 clears and hides everything; states 1 and 3 show the confirmation panel; states
        /// 2 and 4 show the input panel. States 1 and 2 appear in the taskbar and confirm closing
        /// with a question; states 3 and 4 do not and hand cancel to Cancel2.
        /// </summary>
        private const uint kBackupState_Uninitialized = 0;
        private const uint kBackupState_OverWriteDialog = 1;
        private const uint kBackupState_Backup = 2;
        private const uint kBackupState_BackupOverWriteDialog = 3;
        private const uint kBackupState_OverWriteDialogBackUp = 4;

        private uint m_backupState;
        private string m_fileName;
        /// <summary>
        /// Snapshots of the two password boxes, taken on Next in states 2 and 4 and cleared by
        /// states 0, 1 and 3.
        /// </summary>
        private string m_pass1;
        private string m_pass2;
        /// <summary>
        /// Unlike the passwords, this is not reset by any BackupState value.
        /// </summary>
        private bool m_UnmaskChecked;
        /// <summary>
        /// Recreated on every paint; the previous instance is disposed first.
        /// </summary>
        private Bitmap bitmap;
        /// <summary>
        /// True once the user has confirmed closing; FormClosing clears it again on a close that
        /// goes through, so a reused dialog asks again.
        /// </summary>
        private bool m_Close;

        public bool CloseFlag
        {
            get { return m_Close; }
            set { m_Close = value; }
        }

        /// <summary>
        /// The setter stores the state first, then rebuilds the layout, so handlers that read
        /// m_backupState see the new value.
        /// </summary>
        public uint BackupState
        {
            get { return m_backupState; }
            set
            {
                m_backupState = value;
                switch (m_backupState)
                {
                    // 初期化
                    case kBackupState_Uninitialized:
                        // Clears the stored path and passwords and remasks both boxes, then hides
                        // every panel and button, leaving an empty form until another state is
                        // set.
                        m_fileName = "";
                        saveFileDialog1.FileName = "";
                        XMCBackupTextBox1.Text = "";
                        m_pass1 = "";
                        m_pass2 = "";
                        XMCBackupTextBox2.Text = "";
                        XMCBackupTextBox2.PasswordChar = '*';
                        XMCBackupTextBox3.Text = "";
                        XMCBackupTextBox3.PasswordChar = '*';

                        panel1.Hide();
                        panel2.Hide();
                        XMCBackupCancel.Hide();
                        XMCBackupBack.Hide();
                        XMCBackupNext.Hide();

                        break;

                    // 事前確認モード
                    case kBackupState_OverWriteDialog:
                    case kBackupState_BackupOverWriteDialog:

                        // States 1 and 3 share this layout and differ only in the taskbar setting.
                        if (m_backupState == kBackupState_OverWriteDialog)
                        {
                            ShowInTaskbar = true;
                        }
                        else if (m_backupState == kBackupState_BackupOverWriteDialog)
                        {
                            ShowInTaskbar = false;
                        }

                        // Entering a confirmation state discards any earlier path and passwords.
                        m_fileName = "";
                        saveFileDialog1.FileName = "";
                        XMCBackupTextBox1.Text = "";
                        m_pass1 = "";
                        m_pass2 = "";
                        XMCBackupTextBox2.Text = "";
                        XMCBackupTextBox2.PasswordChar = '*';
                        XMCBackupTextBox3.Text = "";
                        XMCBackupTextBox3.PasswordChar = '*';

                        panel1.Show();
                        panel2.Hide();
                        XMCBackupCancel.Show();
                        XMCBackupBack.Hide();
                        XMCBackupNext.Show();
                        XMCBackupNext.Enabled = true;

                        break;

                    // バックアップモード
                    case kBackupState_Backup:
                    // Inputs are not cleared here, so returning with Back keeps what was typed;
                    // Next starts disabled and CheckSetting enables it on the next text or
                    // checkbox change.
                    case kBackupState_OverWriteDialogBackUp:

                        if (m_backupState == kBackupState_Backup)
                        {
                            ShowInTaskbar = true;
                        }
                        else if (m_backupState == kBackupState_OverWriteDialogBackUp)
                        {
                            ShowInTaskbar = false;
                        }

                        XMCBackupBack.Show();
                        XMCBackupCancel.Show();
                        XMCBackupBack.Show();
                        XMCBackupNext.Show();
                        XMCBackupNext.Enabled = false;

                        panel1.Hide();
                        panel2.Show();
                        break;

                    default:
                        break;
                }

            }
        }

        public string FileName
        {
            get { return m_fileName; }

        }

        public string Pass1
        {
            get { return m_pass1; }
        }

        public string Pass2
        {
            get { return m_pass2; }
        }

          public bool UnmaskChecked
        {
            get { return m_UnmaskChecked; }
        }

        /// <summary>
        /// The form starts in state 0 with everything hidden, so the owner must assign BackupState
        /// before showing it.
        /// </summary>
        public XMCBackupDlg()
        {
            InitializeComponent();

            // 初期化
            BackupState = kBackupState_Uninitialized;
        }

        private void XMCBackupCancel_Click(object sender, EventArgs e)
        {
            // In states 1 and 2 the close question is asked here; a No answer resets DialogResult
            // to None so the button's Cancel result does not close a modal form.
            if (m_backupState == kBackupState_OverWriteDialog || m_backupState == kBackupState_Backup)
            {

                DialogResult = DialogResult.Cancel;

                // メッセージボックスでクローズ確認
                MessageClosingQuestion(FormCloseEvent);

            }
            else if (m_backupState == kBackupState_BackupOverWriteDialog || m_backupState == kBackupState_OverWriteDialogBackUp)
            {
                if (Cancel2 != null)
                {
                    Cancel2(this, new EventArgs());
                }
            }
        }

        private void XMCBackupBack_Click(object sender, EventArgs e)
        {
            if (Back2 != null)
            {
                Back2(this, new EventArgs());
            }
        }

        private void XMCBackupNext_Click(object sender, EventArgs e)
        {
            if (Next2 != null)
            {
                // バックアップモードの場合、入力されたパスワードを保持する
                if (m_backupState == kBackupState_Backup || m_backupState == kBackupState_OverWriteDialogBackUp)
                {
                    m_pass1 = XMCBackupTextBox2.Text;
                    m_pass2 = XMCBackupTextBox3.Text;
                    m_UnmaskChecked = XMCBackupCheckBox1.Checked;
                }
                Next2(this, new EventArgs());
            }
        }

        // 参照
        private void XMCBackupReference_Click(object sender, EventArgs e)
        {
            XMCSelectFile();
        }

        /// <summary>
        /// Public, so the owner can open the file picker directly as well as through the reference
        /// button.
        /// </summary>
        public void XMCSelectFile()
        {
            saveFileDialog1.Filter = "OS Card File (*.osf)|*.osf|All files (*.*)|*.*";

            try
            {
                // The last used folder comes from settings; if it is empty or reading it throws,
                // the user's Personal folder is used instead.
                if (String.IsNullOrEmpty(Settings.Default.SaveDirectory))
                {
                    saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                }
                else
                {
                    saveFileDialog1.InitialDirectory = Settings.Default.SaveDirectory;
                }
            }
            catch
            {
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            saveFileDialog1.FilterIndex = 1;

            // Makes the dialog restore the process's current directory after it closes.
            saveFileDialog1.RestoreDirectory = true;

            DialogResult result = saveFileDialog1.ShowDialog();

            // On OK the path goes to both the field and the text box, and that text change runs
            // CheckSetting; on Cancel the previous path is kept.
            if (result == DialogResult.OK)
            {
                m_fileName = saveFileDialog1.FileName;
                XMCBackupTextBox1.Text = saveFileDialog1.FileName;

                // Saves the chosen folder so the next XMCSelectFile opens there.
                Settings.Default.SaveDirectory = Path.GetDirectoryName(saveFileDialog1.FileName);
                Settings.Default.Save();
            }
        }

        // パスワードマスク
        private void XMCBackupCheckBox1_CheckedStateChanged(object sender, EventArgs e)
        {
            // '\0' turns masking off so both passwords show as plain text; unchecking restores
            // '*'.
            if (XMCBackupCheckBox1.Checked)
            {
                XMCBackupTextBox2.PasswordChar = '\0';
                XMCBackupTextBox3.PasswordChar = '\0';
            }
            else
            {
                XMCBackupTextBox2.PasswordChar = '*';
                XMCBackupTextBox3.PasswordChar = '*';
            }

            CheckSetting();
        }

        private void XMCBackup_TextChanged(object sender, EventArgs e)
        {
            CheckSetting();
        }

        /// <summary>
        /// Only non-emptiness of the path and both password boxes is tested here.
        /// </summary>
        private void CheckSetting()
        {
            if (XMCBackupTextBox1.Text != "" && XMCBackupTextBox2.Text != "" && XMCBackupTextBox3.Text != "")
            {
                XMCBackupNext.Enabled = true;
            }
            else
            {
                XMCBackupNext.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the card image anew on each paint, makes magenta pixels transparent and draws it
        /// at the box's top-left corner.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            bitmap?.Dispose();
            bitmap = new Bitmap(Resources.EU_OSK_CARD);
            bitmap.MakeTransparent(Color.Magenta);

            e.Graphics.DrawImage(bitmap, new Point(0, 0));
        }

        private void XMCBackupDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question path runs only for a cancel close that has not already been confirmed;
            // any other close resets m_Close for the next use.
            if (DialogResult == DialogResult.Cancel && m_Close == false)
            {
                if (m_backupState == kBackupState_OverWriteDialog || m_backupState == kBackupState_Backup)
                {
                    if (!e.Cancel && !m_Close)
                    {
                        // A Yes answer sets m_Close and lets the close proceed; any other answer
                        // leaves it false and the close is stopped.
                        MessageClosingQuestion(FormCloseEvent);
                        if (!m_Close)
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else if (m_backupState == kBackupState_BackupOverWriteDialog || m_backupState == kBackupState_OverWriteDialogBackUp)
                {
                    if (Cancel2 != null)
                    {
                        Cancel2(this, new EventArgs());
                    }
                }
            }
            else
            {
                m_Close = false;
            }

            return;
        }

        private void MessageClosingQuestion(EventHandler eHandler)
        {
            // Yes sets m_Close before calling the handler, so anything the handler triggers, such
            // as another FormClosing, sees the close as confirmed.
            DialogResult result = UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication);

            switch (result)
            {
                case DialogResult.Yes:
                    m_Close = true;
                    
                    // クローズ イベント処理ハンドラを呼び出す
                    if (eHandler != null)
                    {
                        eHandler(this, new EventArgs());
                    }
                    break;
                case DialogResult.No:
                    // Clearing DialogResult keeps a modal form open after a Cancel click.
                    this.DialogResult = DialogResult.None;
                    m_Close = false;
                    break;
                // Any other answer leaves both DialogResult and m_Close unchanged.
                default:
                    break;
            }
        }

        // フォーカス時に該当テキスト ボックス内の文字列を全選択状態にする
        private void XMCBackupTextBox2_Enter(object sender, EventArgs e)
        {
            XMCBackupTextBox2.SelectAll();
        }
        private void XMCBackupTextBox3_Enter(object sender, EventArgs e)
        {
            XMCBackupTextBox3.SelectAll();
        }

        
    }
}
