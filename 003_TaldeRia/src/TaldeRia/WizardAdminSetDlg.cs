/*
 * Collects an administrator user name, a password and a confirmation password in one wizard step,
 * with a checkbox that shows or masks both passwords. Back, Next and a confirmed close are not
 * handled here but reported through the Back1, Next1 and FormCloseEvent events. The property
 * setters push values into the text boxes, while the Next handler copies the boxes back into the
 * fields, so the getters return what was captured at the last Next click. CheckSetting reruns on
 * every text or checkbox change, and m_Close carries a confirmed close from MessageClosingQuestion
 * into FormClosing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TaldeRia
{
	/// <summary>
	/// WizardAdminSetDlg の概要の説明です。
	/// </summary>
	public class WizardAdminSetDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label WizardAdminSetLabel1;
		private System.Windows.Forms.Label WizardAdminSetLabel3;
		private System.Windows.Forms.TextBox WizardAdminSetTextBox1;
		private System.Windows.Forms.Label WizardAdminSetLabel4;
		private System.Windows.Forms.Label WizardAdminSetLabel5;
		private System.Windows.Forms.Button WizardAdminSetNext;
		public event System.EventHandler Back1;
		public event System.EventHandler Next1;
		public event System.EventHandler FormCloseEvent;
		private System.Windows.Forms.Button WizardAdminSetCancel;
		private System.Windows.Forms.CheckBox WizardAdminSetCheckBox1;
		private System.Windows.Forms.Button WizardAdminSetBack;
		private System.Windows.Forms.Label WizardAdminSetLabel8;
		private System.Windows.Forms.Label WizardAdminSetLabel6;
		private System.Windows.Forms.Label WizardAdminSetLabel7;
		private System.Windows.Forms.Label WizardAdminSetLabel2;
		private System.Windows.Forms.TextBox WizardAdminSetTextBox2;
		private System.Windows.Forms.TextBox WizardAdminSetTextBox3;

		private string m_User;
		private string m_Pass1;
		private string m_Pass2;
		private bool m_UnmaskChecked;

		/// <summary>
		/// Set true only when the user answers Yes in MessageClosingQuestion, so that FormClosing
		/// lets the close go ahead without asking a second time.
		/// </summary>
		private bool m_Close;

		#region プロパティ定義
		public bool CloseFlag
		{
			get
			{
				return m_Close;
			}
			set
			{
				m_Close = value;
			}
		}

		public string User
		{
			get
			{
				return m_User;
			}
			set
			{
				m_User = value;
				// Writing the box raises TextChanged, which reruns CheckSetting and so updates the
				// Next button.
				this.WizardAdminSetTextBox1.Text = m_User;
			}
		}

		public string Pass1
		{
			get
			{
				return m_Pass1;
			}
			set
			{
				m_Pass1 = value;
				this.WizardAdminSetTextBox2.Text = m_Pass1;
			}
		}

		public string Pass2
		{
			get
			{
				return m_Pass2;
			}
			set
			{
				m_Pass2 = value;
				this.WizardAdminSetTextBox3.Text = m_Pass2;
			}
		}

		public bool UnmaskChecked
		{
			get
			{
				return m_UnmaskChecked;
			}
			set
			{
				m_UnmaskChecked = value;
				this.WizardAdminSetCheckBox1.Checked = m_UnmaskChecked;
			}
		}
		#endregion
		#region メソッド定義
		/// <summary>
		/// WizardAdminSetDlg Constructor
		/// </summary>
		public WizardAdminSetDlg()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			m_User = "";
			m_Pass1 = "";
			m_Pass2 = "";
			// The user name is limited to 15 characters, while the password boxes keep the
			// designer's limit.
			this.WizardAdminSetTextBox1.MaxLength = 15;
			this.WizardAdminSetTextBox2.Text = "";
			// Both password boxes start masked; the checkbox handler switches between '*' and no
			// mask.
			this.WizardAdminSetTextBox2.PasswordChar = '*';
			this.WizardAdminSetTextBox3.Text = "";
			this.WizardAdminSetTextBox3.PasswordChar = '*';
		}

		/// <summary>
		/// [キャンセル]ボタンクリックイベント
		/// </summary>
		private void WizardAdminSetCancel_Click(object sender, System.EventArgs e)
		{
			// 前回画面へ戻る
			this.DialogResult = DialogResult.Cancel;

			// If the answer is No, MessageClosingQuestion resets DialogResult to None, which keeps
			// the form open. If the answer is Yes, it raises FormCloseEvent.
			this.MessageClosingQuestion(this.FormCloseEvent);
		}

		/// <summary>
		/// [戻る]ボタンクリックイベント
		/// </summary>
		private void WizardAdminSetBack_Click(object sender, System.EventArgs e)
		{
			// 前回画面へ戻る
			if (this.Back1 != null)
			{
				// Nothing happens unless a Back1 handler is attached. DialogResult.No tells the
				// owner that the user went back.
				this.DialogResult = DialogResult.No;
				this.Back1(this, new EventArgs());
			}
		}

		/// <summary>
		/// [次へ]ボタンクリックイベント
		/// </summary>
		private void WizardAdminSetNext_Click(object sender, System.EventArgs e)
		{
			// 確認画面へ遷移する
			if (this.Next1 != null)
			{
				// USER名とPasswordの保存
				m_User = this.WizardAdminSetTextBox1.Text;
				// The passwords are captured only here, so Pass1 and Pass2 keep their old values
				// until Next is clicked. This handler does not compare the two passwords.
				m_Pass1 = this.WizardAdminSetTextBox2.Text;
				m_Pass2 = this.WizardAdminSetTextBox3.Text;
				m_UnmaskChecked = this.WizardAdminSetCheckBox1.Checked;
				this.DialogResult = DialogResult.OK;
				this.Next1(this, new EventArgs());
			}
		}
        private void WizardAdminSetCheckBox1_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (this.WizardAdminSetCheckBox1.Checked == true)
            {
                // '\0' removes the mask, so both passwords show as plain text.
                this.WizardAdminSetTextBox2.PasswordChar = '\0';
                this.WizardAdminSetTextBox3.PasswordChar = '\0';
            }
            else
            {
                this.WizardAdminSetTextBox2.PasswordChar = '*';
                this.WizardAdminSetTextBox3.PasswordChar = '*';
                // Unchecking re-enables the confirmation box and its label.
                this.WizardAdminSetLabel5.Enabled = true;
                this.WizardAdminSetTextBox3.Enabled = true;
            }
            this.CheckSetting();
        }
        /// <summary>
        /// テキスト変更イベント
        /// </summary>
        private void WizardAdminSet_TextChanged(object sender, System.EventArgs e)
        {
            this.CheckSetting();
        }
        /// <summary>
        /// 管理ユーザ設定状態のチェック
        /// </summary>
        private void CheckSetting()
        {
            // For example, "admin", "abc" and "" leave Next disabled. Text made only of spaces
            // still counts as filled in.
            if (this.WizardAdminSetTextBox1.Text != "" &&
                this.WizardAdminSetTextBox2.Text != "" &&
                this.WizardAdminSetTextBox3.Text != "")
            {
                this.WizardAdminSetNext.Enabled = true;
            }
            else
            {
                this.WizardAdminSetNext.Enabled = false;
            }
        }

		/// <summary>
		/// 終了ボタン処理
		/// </summary>
		private void WizardAdminSetDlg_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// This branch covers a close with no DialogResult chosen and no close confirmed yet,
			// such as the title-bar button. If the user does not confirm, e.Cancel keeps the form
			// open.
			if (this.DialogResult == DialogResult.None && m_Close == false)
			{
				// キャンセルしようとしている場合
				if (e.Cancel == false && m_Close == false)
				{
					// メッセージボックスを出力
					this.MessageClosingQuestion(this.FormCloseEvent);
					if (m_Close == false)
					{
						e.Cancel = true;
					}
				}
			}
			else
			{
				// Resetting the flag after a close that was confirmed, or that had a DialogResult,
				// means a later close asks again.
				this.m_Close = false;
			}
		}

		/// <summary>
		/// 終了してよいか確認する
		/// </summary>
		private void MessageClosingQuestion(EventHandler eHandler)
		{
			// 終了するか問い合わせる
			DialogResult dlgResult = UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication);

			// Yes marks the close as confirmed and raises the given handler. No returns
			// DialogResult to None so the form stays open. Any other answer changes nothing.
			switch (dlgResult)
			{
				// 閉じる
				case DialogResult.Yes:
					this.m_Close = true;
					if (eHandler != null)
					{
						eHandler(this, new EventArgs());
					}
					break;

				// 戻る
				case DialogResult.No:
					// このフォームを続ける
					this.DialogResult = DialogResult.None;
					this.m_Close = false;
					break;

				// 終了しない
				default:
					break;
			}
		}
		#endregion

		/// <summary>
		/// Selecting all text on entry lets typing replace the existing user name.
		/// </summary>
		private void WizardAdminSetTextBox1_Enter(object sender, System.EventArgs e)
		{
			// ログイン名ブロック
			this.WizardAdminSetTextBox1.SelectAll();
		}

		private void WizardAdminSetTextBox2_Enter(object sender, System.EventArgs e)
		{
			// パスワードブロック
			this.WizardAdminSetTextBox2.SelectAll();
		}

		private void WizardAdminSetTextBox3_Enter(object sender, System.EventArgs e)
		{
			// 確認用パスワードブロック
			this.WizardAdminSetTextBox3.SelectAll();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The components container is null unless the designer created one.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardAdminSetDlg));
            this.WizardAdminSetLabel1 = new System.Windows.Forms.Label();
            this.WizardAdminSetLabel3 = new System.Windows.Forms.Label();
            this.WizardAdminSetTextBox1 = new System.Windows.Forms.TextBox();
            this.WizardAdminSetLabel4 = new System.Windows.Forms.Label();
            this.WizardAdminSetLabel5 = new System.Windows.Forms.Label();
            this.WizardAdminSetNext = new System.Windows.Forms.Button();
            this.WizardAdminSetCancel = new System.Windows.Forms.Button();
            this.WizardAdminSetCheckBox1 = new System.Windows.Forms.CheckBox();
            this.WizardAdminSetBack = new System.Windows.Forms.Button();
            this.WizardAdminSetLabel7 = new System.Windows.Forms.Label();
            this.WizardAdminSetLabel6 = new System.Windows.Forms.Label();
            this.WizardAdminSetLabel8 = new System.Windows.Forms.Label();
            this.WizardAdminSetLabel2 = new System.Windows.Forms.Label();
            this.WizardAdminSetTextBox2 = new System.Windows.Forms.TextBox();
            this.WizardAdminSetTextBox3 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // WizardAdminSetLabel1
            // 
            this.WizardAdminSetLabel1.AccessibleDescription = null;
            this.WizardAdminSetLabel1.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetLabel1, "WizardAdminSetLabel1");
            this.WizardAdminSetLabel1.Font = null;
            this.WizardAdminSetLabel1.Name = "WizardAdminSetLabel1";
            // 
            // WizardAdminSetLabel3
            // 
            this.WizardAdminSetLabel3.AccessibleDescription = null;
            this.WizardAdminSetLabel3.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetLabel3, "WizardAdminSetLabel3");
            this.WizardAdminSetLabel3.Font = null;
            this.WizardAdminSetLabel3.Name = "WizardAdminSetLabel3";
            // 
            // WizardAdminSetTextBox1
            // 
            this.WizardAdminSetTextBox1.AccessibleDescription = null;
            this.WizardAdminSetTextBox1.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetTextBox1, "WizardAdminSetTextBox1");
            this.WizardAdminSetTextBox1.BackgroundImage = null;
            this.WizardAdminSetTextBox1.Name = "WizardAdminSetTextBox1";
            this.WizardAdminSetTextBox1.ShortcutsEnabled = false;
            this.WizardAdminSetTextBox1.Enter += new System.EventHandler(this.WizardAdminSetTextBox1_Enter);
            this.WizardAdminSetTextBox1.TextChanged += new System.EventHandler(this.WizardAdminSet_TextChanged);
            // 
            // WizardAdminSetLabel4
            // 
            this.WizardAdminSetLabel4.AccessibleDescription = null;
            this.WizardAdminSetLabel4.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetLabel4, "WizardAdminSetLabel4");
            this.WizardAdminSetLabel4.Font = null;
            this.WizardAdminSetLabel4.Name = "WizardAdminSetLabel4";
            // 
            // WizardAdminSetLabel5
            // 
            this.WizardAdminSetLabel5.AccessibleDescription = null;
            this.WizardAdminSetLabel5.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetLabel5, "WizardAdminSetLabel5");
            this.WizardAdminSetLabel5.Font = null;
            this.WizardAdminSetLabel5.Name = "WizardAdminSetLabel5";
            // 
            // WizardAdminSetNext
            // 
            this.WizardAdminSetNext.AccessibleDescription = null;
            this.WizardAdminSetNext.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetNext, "WizardAdminSetNext");
            this.WizardAdminSetNext.BackgroundImage = null;
            this.WizardAdminSetNext.Font = null;
            this.WizardAdminSetNext.Name = "WizardAdminSetNext";
            this.WizardAdminSetNext.UseVisualStyleBackColor = true;
            this.WizardAdminSetNext.Click += new System.EventHandler(this.WizardAdminSetNext_Click);
            // 
            // WizardAdminSetCancel
            // 
            this.WizardAdminSetCancel.AccessibleDescription = null;
            this.WizardAdminSetCancel.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetCancel, "WizardAdminSetCancel");
            this.WizardAdminSetCancel.BackgroundImage = null;
            this.WizardAdminSetCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.WizardAdminSetCancel.Font = null;
            this.WizardAdminSetCancel.Name = "WizardAdminSetCancel";
            this.WizardAdminSetCancel.UseVisualStyleBackColor = true;
            this.WizardAdminSetCancel.Click += new System.EventHandler(this.WizardAdminSetCancel_Click);
            // 
            // WizardAdminSetCheckBox1
            // 
            this.WizardAdminSetCheckBox1.AccessibleDescription = null;
            this.WizardAdminSetCheckBox1.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetCheckBox1, "WizardAdminSetCheckBox1");
            this.WizardAdminSetCheckBox1.BackgroundImage = null;
            this.WizardAdminSetCheckBox1.Font = null;
            this.WizardAdminSetCheckBox1.Name = "WizardAdminSetCheckBox1";
            this.WizardAdminSetCheckBox1.UseVisualStyleBackColor = true;
            this.WizardAdminSetCheckBox1.CheckedChanged += new System.EventHandler(this.WizardAdminSetCheckBox1_CheckStateChanged);
            // 
            // WizardAdminSetBack
            // 
            this.WizardAdminSetBack.AccessibleDescription = null;
            this.WizardAdminSetBack.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetBack, "WizardAdminSetBack");
            this.WizardAdminSetBack.BackgroundImage = null;
            this.WizardAdminSetBack.Font = null;
            this.WizardAdminSetBack.Name = "WizardAdminSetBack";
            this.WizardAdminSetBack.UseVisualStyleBackColor = true;
            this.WizardAdminSetBack.Click += new System.EventHandler(this.WizardAdminSetBack_Click);
            // 
            // WizardAdminSetLabel7
            // 
            this.WizardAdminSetLabel7.AccessibleDescription = null;
            this.WizardAdminSetLabel7.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetLabel7, "WizardAdminSetLabel7");
            this.WizardAdminSetLabel7.Font = null;
            this.WizardAdminSetLabel7.ForeColor = System.Drawing.Color.Red;
            this.WizardAdminSetLabel7.Name = "WizardAdminSetLabel7";
            // 
            // WizardAdminSetLabel6
            // 
            this.WizardAdminSetLabel6.AccessibleDescription = null;
            this.WizardAdminSetLabel6.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetLabel6, "WizardAdminSetLabel6");
            this.WizardAdminSetLabel6.Font = null;
            this.WizardAdminSetLabel6.ForeColor = System.Drawing.Color.Red;
            this.WizardAdminSetLabel6.Name = "WizardAdminSetLabel6";
            // 
            // WizardAdminSetLabel8
            // 
            this.WizardAdminSetLabel8.AccessibleDescription = null;
            this.WizardAdminSetLabel8.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetLabel8, "WizardAdminSetLabel8");
            this.WizardAdminSetLabel8.Font = null;
            this.WizardAdminSetLabel8.ForeColor = System.Drawing.Color.Red;
            this.WizardAdminSetLabel8.Name = "WizardAdminSetLabel8";
            // 
            // WizardAdminSetLabel2
            // 
            this.WizardAdminSetLabel2.AccessibleDescription = null;
            this.WizardAdminSetLabel2.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetLabel2, "WizardAdminSetLabel2");
            this.WizardAdminSetLabel2.Font = null;
            this.WizardAdminSetLabel2.ForeColor = System.Drawing.Color.Red;
            this.WizardAdminSetLabel2.Name = "WizardAdminSetLabel2";
            // 
            // WizardAdminSetTextBox2
            // 
            this.WizardAdminSetTextBox2.AccessibleDescription = null;
            this.WizardAdminSetTextBox2.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetTextBox2, "WizardAdminSetTextBox2");
            this.WizardAdminSetTextBox2.BackgroundImage = null;
            this.WizardAdminSetTextBox2.Name = "WizardAdminSetTextBox2";
            this.WizardAdminSetTextBox2.ShortcutsEnabled = false;
            this.WizardAdminSetTextBox2.Enter += new System.EventHandler(this.WizardAdminSetTextBox2_Enter);
            this.WizardAdminSetTextBox2.TextChanged += new System.EventHandler(this.WizardAdminSet_TextChanged);
            // 
            // WizardAdminSetTextBox3
            // 
            this.WizardAdminSetTextBox3.AccessibleDescription = null;
            this.WizardAdminSetTextBox3.AccessibleName = null;
            resources.ApplyResources(this.WizardAdminSetTextBox3, "WizardAdminSetTextBox3");
            this.WizardAdminSetTextBox3.BackgroundImage = null;
            this.WizardAdminSetTextBox3.Name = "WizardAdminSetTextBox3";
            this.WizardAdminSetTextBox3.ShortcutsEnabled = false;
            this.WizardAdminSetTextBox3.Enter += new System.EventHandler(this.WizardAdminSetTextBox3_Enter);
            this.WizardAdminSetTextBox3.TextChanged += new System.EventHandler(this.WizardAdminSet_TextChanged);
            // 
            // WizardAdminSetDlg
            // 
            this.AcceptButton = this.WizardAdminSetNext;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.WizardAdminSetLabel8);
            this.Controls.Add(this.WizardAdminSetCheckBox1);
            this.Controls.Add(this.WizardAdminSetCancel);
            this.Controls.Add(this.WizardAdminSetBack);
            this.Controls.Add(this.WizardAdminSetNext);
            this.Controls.Add(this.WizardAdminSetTextBox3);
            this.Controls.Add(this.WizardAdminSetTextBox2);
            this.Controls.Add(this.WizardAdminSetTextBox1);
            this.Controls.Add(this.WizardAdminSetLabel5);
            this.Controls.Add(this.WizardAdminSetLabel4);
            this.Controls.Add(this.WizardAdminSetLabel6);
            this.Controls.Add(this.WizardAdminSetLabel7);
            this.Controls.Add(this.WizardAdminSetLabel3);
            this.Controls.Add(this.WizardAdminSetLabel2);
            this.Controls.Add(this.WizardAdminSetLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardAdminSetDlg";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WizardAdminSetDlg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
