/*
 * Runs one page of a restore wizard whose look is chosen by RestoreState: 0 hides both panels and
 * every button, 1 shows the panel holding only a label with Cancel and Next, and 2 shows the
 * file-and-password panel with Back, Cancel and Next. Back and Next only raise Back2 and Next2, so
 * moving between states is left to whoever handles those events and sets RestoreState. In state 2,
 * Next turns on only once both the file box and the password box hold text. Cancel and the
 * window's own close both go through one Yes/No question that can raise FormCloseEvent.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

#endregion

namespace TaldeRia
{
    /// <summary>
    /// ODS上書きしてもよいかダイアログ
    /// </summary>
    public class XMCRestoreDlg : Form
    {
        #region define

        #endregion

        #region event

        /// <summary>
        /// Raised by the Back and Next buttons. The dialog itself never changes RestoreState in
        /// response.
        /// </summary>
        public event EventHandler Back2;
        public event EventHandler Next2;
        /// <summary>
        /// Raised only after the user answers Yes to the close question.
        /// </summary>
        public event EventHandler FormCloseEvent;

        #endregion

        #region member

        /// <summary>
        /// Values other than 0, 1 and 2 are stored but change nothing on screen.
        /// </summary>
        private uint m_restoreState;            // リストア状態

        private string m_fileName;              // ファイル名
        private string m_password;              // パスワード

        private Bitmap bitmap;                  // イメージビットマップ

        // ウィンドウのバツボタンを押すなどして閉じた際のフォーム上でのダングルが表示しない状態にする
        private bool m_Close;

        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private Label XMCRestoreLabel1;
        private Button XMCRestoreBack;
        private Button XMCRestoreNext;
        private Button XMCRestoreCancel;
        private Panel panel1;
        private Panel panel2;
        private Label XMCRestoreLabel21;
        private Button XMCRestoreReference;
        private TextBox XMCRestoreTextBox1;
        private OpenFileDialog openFileDialog1;
        private Label XMCRestoreLabel22;
        private CheckBox XMCRestoreCheckBox1;
        private Label XMCRestoreLabel11;
        private TextBox XMCRestoreTextBox2;

        #endregion

        /// <summary>
        /// Setting this true before a close makes FormClosing let the close through without asking.
        /// FormClosing then clears it again.
        /// </summary>
        public bool CloseFlag
        {
            get { return m_Close; }

            set { m_Close = value; }
        }

        #region method

        /// <summary>
        /// リストア状態
        /// </summary>
        public uint RestoreState
        {
            get { return m_restoreState; }
            set
            {
                m_restoreState = value;

                switch (m_restoreState)
                {
                    // 初期状態
                    case 0:
                        {
                            // States 0 and 1 both clear the file name, the password and the open
                            // dialog's file name, and mask the password box again. State 2 keeps
                            // whatever was already entered.
                            m_fileName = "";
                            openFileDialog1.FileName = "";
                            XMCRestoreTextBox1.Text = "";
                            m_password = "";
                            XMCRestoreTextBox2.Text = "";
                            XMCRestoreTextBox2.PasswordChar = '*';

                            panel1.Hide();
                            panel2.Hide();
                            XMCRestoreCancel.Hide();
                            XMCRestoreBack.Hide();
                            XMCRestoreNext.Hide();

                            break;
                        }

                    // ファイル選択
                    case 1:
                        {
                            m_fileName = "";
                            openFileDialog1.FileName = "";
                            XMCRestoreTextBox1.Text = "";
                            m_password = "";
                            XMCRestoreTextBox2.Text = "";
                            XMCRestoreTextBox2.PasswordChar = '*';

                            panel1.Show();
                            panel2.Hide();
                            XMCRestoreCancel.Show();
                            XMCRestoreBack.Hide();
                            XMCRestoreNext.Show();
                            // This is set after the text boxes are cleared, because clearing
                            // raises TextChanged, and CheckSetting would otherwise leave Next
                            // disabled.
                            XMCRestoreNext.Enabled = true;

                            break;
                        }
                    // リストア状態
                    case 2:
                        {
                            // 表示部品のON/OFF
                            XMCRestoreBack.Show();
                            XMCRestoreCancel.Show();
                            XMCRestoreBack.Show();
                            XMCRestoreNext.Show();

                            // Next starts disabled in this state. CheckSetting enables it once
                            // both boxes have text.
                            XMCRestoreNext.Enabled = false;

                            panel1.Hide();
                            panel2.Show();

                           break;
                        }
                }
            }
         }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get { return m_fileName; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get { return m_password; }
        }

        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        public XMCRestoreDlg()
        {
            InitializeComponent();

            RestoreState = 0;
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XMCRestoreCancel_Click(object sender, EventArgs e)
        {
            MessageClosingQuestion(FormCloseEvent);
        }

        /// <summary>
        /// 戻るボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XMCRestoreBack_Click(object sender, EventArgs e)
        {
            if (Back2 != null)
            {
                Back2(this, new EventArgs());
            }
        }

        /// <summary>
        /// 次へボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XMCRestoreNext_Click(object sender, EventArgs e)
        {
            if (Next2 != null)
            {
                if (m_restoreState == 2)
                {
                    // The password is copied only in state 2, so in other states Password keeps
                    // its last value (empty after states 0 and 1). Nothing happens at all when
                    // Next2 has no handler.
                    m_password = XMCRestoreTextBox2.Text;
                }
                Next2(this, new EventArgs());
            }
        }

        /// <summary>
        /// 参照ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XMCRestoreReference_Click(object sender, EventArgs e)
        {
            XMCSelectFile();
        }

        /// <summary>
        /// ファイル選択ダイアログ
        /// </summary>
        public void XMCSelectFile()
        {
            // 開くファイル
            openFileDialog1.Filter = "OS Card File (*.osf)|*.osf|All files (*.*)|*.*";

            // A failure reading the saved-directory setting falls back to the user's Documents
            // folder, the same as an empty setting.
            try
            {
                if (string.IsNullOrEmpty(Properties.Settings.Default.SaveDirectory))
                {
                    openFileDialog1.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                else
                {
                    openFileDialog1.InitialDirectory = Properties.Settings.Default.SaveDirectory;
                }
            }
            catch
            {
                openFileDialog1.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            // デフォルト
            openFileDialog1.FilterIndex = 1;

            // カレントディレクトリ復帰
            openFileDialog1.RestoreDirectory = true;

            // シートファイル選択
            DialogResult ret = openFileDialog1.ShowDialog();
            // On Cancel, the previous file name and text are kept. On OK, the path goes into both
            // the field and the read-only box, whose TextChanged re-runs CheckSetting. Its folder
            // is also saved as the next starting directory.
            if (ret == DialogResult.OK)
            {
                m_fileName = openFileDialog1.FileName;
                XMCRestoreTextBox1.Text = openFileDialog1.FileName;

                // 保存ディレクトリ
                Properties.Settings.Default.SaveDirectory = Path.GetDirectoryName(openFileDialog1.FileName);
                Properties.Settings.Default.Save();
            }
        }

        private void XMCRestoreCheckBox1_CheckedStateChanged(object sender, EventArgs e)
        {
            if (XMCRestoreCheckBox1.Checked)
            {
                // '\0' turns masking off, so the password shows as plain text. Unchecking the box
                // masks it with '*' again.
                XMCRestoreTextBox2.PasswordChar = '\0';
            }
            else
            {
                XMCRestoreTextBox2.PasswordChar = '*';
            }
        }

        private void XMCRestore_TextChanged(object sender, EventArgs e)
        {
            CheckSetting();
        }

        /// <summary>
        /// ファイル名とパスワードが入力しているかをチェックしてボタンを有効/無効にする
        /// </summary>
        private void CheckSetting()
        {
            // This is bound to TextChanged of both boxes. The file box is read-only, so it changes
            // only through XMCSelectFile or a state reset.
            if (XMCRestoreTextBox1.Text != "" && XMCRestoreTextBox2.Text != "")
            {
                XMCRestoreNext.Enabled = true;
            }
            else
            {
                XMCRestoreNext.Enabled = false;
            }
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Each paint disposes the previous copy and builds a new one from the resource image,
            // makes magenta transparent, and draws it at the box's top-left corner.
            bitmap?.Dispose();
            bitmap = new Bitmap(Properties.Resources.EU_OSK_CARD);
            bitmap.MakeTransparent(Color.Magenta);
            
            e.Graphics.DrawImage(bitmap, new Point(0, 0));
        }

        /// <summary>
        /// The question is asked only when the form closes with DialogResult Cancel and no Yes is
        /// already recorded. If the answer is not Yes, the close is cancelled. A close that skips
        /// the question resets m_Close, so the next close asks again.
        /// </summary>
        private void XMCRestoreDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ウィンドウ右上のバツボタンが押された場合
            if (DialogResult == DialogResult.Cancel && m_Close == false)
            {
                // システム（工具類など）終了要求の場合
                if (e.Cancel == false && m_Close == false)
                {
                    MessageClosingQuestion(FormCloseEvent);
                    // ユーザがCloseしなかった場合
                    if (m_Close == false)
                    {
                        // イベント取り消し
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                m_Close = false;
            }
        }

        private void MessageClosingQuestion(EventHandler eHandler)
        {
            // Only Yes and No are handled. Any other answer leaves DialogResult and m_Close as
            // they were.
            DialogResult dlgRslt = UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication);
            switch (dlgRslt)
            {
                // 終了
                case DialogResult.Yes:
                    {
                        m_Close = true;
                        if (eHandler != null)
                        {
                            eHandler(this, new EventArgs());
                        }
                        break;
                    }
                // キャンセル
                case DialogResult.No:
                    {
                        // Resetting DialogResult to None keeps a modal dialog open after the
                        // Cancel button, which carries DialogResult Cancel, was pressed.
                        this.DialogResult = DialogResult.None;
                        m_Close = false;
                        break;
                    }
            }
        }

        private void XMCRestoreTextBox2_Enter(object sender, EventArgs e)
        {
            // Selecting everything on entry lets typed text replace the old password.
            XMCRestoreTextBox2.SelectAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Visual Studio によって生成されたコード

        /// <summary>
        /// Cancel is the CancelButton and also carries DialogResult Cancel, so Esc and a click on
        /// the button reach the same question. Next is the AcceptButton, so Enter triggers it while
        /// it is enabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XMCRestoreDlg));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.XMCRestoreLabel1 = new System.Windows.Forms.Label();
            this.XMCRestoreBack = new System.Windows.Forms.Button();
            this.XMCRestoreNext = new System.Windows.Forms.Button();
            this.XMCRestoreCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.XMCRestoreLabel11 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.XMCRestoreTextBox2 = new System.Windows.Forms.TextBox();
            this.XMCRestoreCheckBox1 = new System.Windows.Forms.CheckBox();
            this.XMCRestoreLabel22 = new System.Windows.Forms.Label();
            this.XMCRestoreReference = new System.Windows.Forms.Button();
            this.XMCRestoreTextBox1 = new System.Windows.Forms.TextBox();
            this.XMCRestoreLabel21 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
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
            // XMCRestoreLabel1
            // 
            resources.ApplyResources(this.XMCRestoreLabel1, "XMCRestoreLabel1");
            this.XMCRestoreLabel1.Name = "XMCRestoreLabel1";
            // 
            // XMCRestoreBack
            // 
            resources.ApplyResources(this.XMCRestoreBack, "XMCRestoreBack");
            this.XMCRestoreBack.Name = "XMCRestoreBack";
            this.XMCRestoreBack.UseVisualStyleBackColor = true;
            this.XMCRestoreBack.Click += new System.EventHandler(this.XMCRestoreBack_Click);
            // 
            // XMCRestoreNext
            // 
            resources.ApplyResources(this.XMCRestoreNext, "XMCRestoreNext");
            this.XMCRestoreNext.Name = "XMCRestoreNext";
            this.XMCRestoreNext.UseVisualStyleBackColor = true;
            this.XMCRestoreNext.Click += new System.EventHandler(this.XMCRestoreNext_Click);
            // 
            // XMCRestoreCancel
            // 
            this.XMCRestoreCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.XMCRestoreCancel, "XMCRestoreCancel");
            this.XMCRestoreCancel.Name = "XMCRestoreCancel";
            this.XMCRestoreCancel.UseVisualStyleBackColor = true;
            this.XMCRestoreCancel.Click += new System.EventHandler(this.XMCRestoreCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.XMCRestoreLabel11);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // XMCRestoreLabel11
            // 
            resources.ApplyResources(this.XMCRestoreLabel11, "XMCRestoreLabel11");
            this.XMCRestoreLabel11.Name = "XMCRestoreLabel11";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.XMCRestoreTextBox2);
            this.panel2.Controls.Add(this.XMCRestoreCheckBox1);
            this.panel2.Controls.Add(this.XMCRestoreLabel22);
            this.panel2.Controls.Add(this.XMCRestoreReference);
            this.panel2.Controls.Add(this.XMCRestoreTextBox1);
            this.panel2.Controls.Add(this.XMCRestoreLabel21);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // XMCRestoreTextBox2
            // 
            resources.ApplyResources(this.XMCRestoreTextBox2, "XMCRestoreTextBox2");
            this.XMCRestoreTextBox2.Name = "XMCRestoreTextBox2";
            this.XMCRestoreTextBox2.ShortcutsEnabled = false;
            this.XMCRestoreTextBox2.TextChanged += new System.EventHandler(this.XMCRestore_TextChanged);
            this.XMCRestoreTextBox2.Enter += new System.EventHandler(this.XMCRestoreTextBox2_Enter);
            // 
            // XMCRestoreCheckBox1
            // 
            resources.ApplyResources(this.XMCRestoreCheckBox1, "XMCRestoreCheckBox1");
            this.XMCRestoreCheckBox1.Name = "XMCRestoreCheckBox1";
            this.XMCRestoreCheckBox1.UseVisualStyleBackColor = true;
            this.XMCRestoreCheckBox1.CheckStateChanged += new System.EventHandler(this.XMCRestoreCheckBox1_CheckedStateChanged);
            // 
            // XMCRestoreLabel22
            // 
            resources.ApplyResources(this.XMCRestoreLabel22, "XMCRestoreLabel22");
            this.XMCRestoreLabel22.Name = "XMCRestoreLabel22";
            // 
            // XMCRestoreReference
            // 
            resources.ApplyResources(this.XMCRestoreReference, "XMCRestoreReference");
            this.XMCRestoreReference.Name = "XMCRestoreReference";
            this.XMCRestoreReference.UseVisualStyleBackColor = true;
            this.XMCRestoreReference.Click += new System.EventHandler(this.XMCRestoreReference_Click);
            // 
            // XMCRestoreTextBox1
            // 
            this.XMCRestoreTextBox1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.XMCRestoreTextBox1, "XMCRestoreTextBox1");
            this.XMCRestoreTextBox1.Name = "XMCRestoreTextBox1";
            this.XMCRestoreTextBox1.ReadOnly = true;
            this.XMCRestoreTextBox1.TabStop = false;
            this.XMCRestoreTextBox1.TextChanged += new System.EventHandler(this.XMCRestore_TextChanged);
            // 
            // XMCRestoreLabel21
            // 
            resources.ApplyResources(this.XMCRestoreLabel21, "XMCRestoreLabel21");
            this.XMCRestoreLabel21.Name = "XMCRestoreLabel21";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // XMCRestoreDlg
            // 
            this.AcceptButton = this.XMCRestoreNext;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.XMCRestoreCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.XMCRestoreBack);
            this.Controls.Add(this.XMCRestoreNext);
            this.Controls.Add(this.XMCRestoreCancel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.XMCRestoreLabel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XMCRestoreDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XMCRestoreDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
