using System.Runtime.CompilerServices;

namespace TaldeRia
{
	public class UserAuthDlg : global::System.Windows.Forms.Form
	{
		private global::System.ComponentModel.IContainer components;

		private global::System.Windows.Forms.Button UserAuthCancel;

		private global::System.Windows.Forms.Button UserAuthOK;

		private global::System.Windows.Forms.TextBox UserAuthTextBox1;

		private global::System.Windows.Forms.Label UserAuthLabel3;

		private global::System.Windows.Forms.Label UserAuthLabel2;

		private global::System.Windows.Forms.Label UserAuthLabel1;

		private global::System.Windows.Forms.CheckBox UserAuthCheckBox1;

		private global::System.Windows.Forms.TextBox UserAuthTextBox2;

		private global::System.EventHandler userAuthHandler;

		private global::System.EventHandler formCloseHandler;

		public string m_User;

		public string m_Pass;

		public bool m_UnmaskChecked;

		private bool m_Close;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::TaldeRia.UserAuthDlg));
			this.UserAuthCancel = new global::System.Windows.Forms.Button();
			this.UserAuthOK = new global::System.Windows.Forms.Button();
			this.UserAuthTextBox1 = new global::System.Windows.Forms.TextBox();
			this.UserAuthLabel3 = new global::System.Windows.Forms.Label();
			this.UserAuthLabel2 = new global::System.Windows.Forms.Label();
			this.UserAuthLabel1 = new global::System.Windows.Forms.Label();
			this.UserAuthCheckBox1 = new global::System.Windows.Forms.CheckBox();
			this.UserAuthTextBox2 = new global::System.Windows.Forms.TextBox();
			base.SuspendLayout();
			this.UserAuthCancel.AccessibleDescription = null;
			this.UserAuthCancel.AccessibleName = null;
			componentResourceManager.ApplyResources(this.UserAuthCancel, "UserAuthCancel");
			this.UserAuthCancel.BackgroundImage = null;
			this.UserAuthCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.UserAuthCancel.Font = null;
			this.UserAuthCancel.Name = "UserAuthCancel";
			this.UserAuthCancel.UseVisualStyleBackColor = true;
			this.UserAuthCancel.Click += new global::System.EventHandler(this.UserAuthCancel_Click);
			this.UserAuthOK.AccessibleDescription = null;
			this.UserAuthOK.AccessibleName = null;
			componentResourceManager.ApplyResources(this.UserAuthOK, "UserAuthOK");
			this.UserAuthOK.BackgroundImage = null;
			this.UserAuthOK.Font = null;
			this.UserAuthOK.Name = "UserAuthOK";
			this.UserAuthOK.UseVisualStyleBackColor = true;
			this.UserAuthOK.Click += new global::System.EventHandler(this.UserAuthOK_Click);
			this.UserAuthTextBox1.AccessibleDescription = null;
			this.UserAuthTextBox1.AccessibleName = null;
			componentResourceManager.ApplyResources(this.UserAuthTextBox1, "UserAuthTextBox1");
			this.UserAuthTextBox1.BackgroundImage = null;
			this.UserAuthTextBox1.Name = "UserAuthTextBox1";
			this.UserAuthTextBox1.TextChanged += new global::System.EventHandler(this.UserAuth_TextChanged);
			this.UserAuthTextBox1.Enter += new global::System.EventHandler(this.UserAuthTextBox1_Enter);
			this.UserAuthLabel3.AccessibleDescription = null;
			this.UserAuthLabel3.AccessibleName = null;
			componentResourceManager.ApplyResources(this.UserAuthLabel3, "UserAuthLabel3");
			this.UserAuthLabel3.Font = null;
			this.UserAuthLabel3.Name = "UserAuthLabel3";
			this.UserAuthLabel2.AccessibleDescription = null;
			this.UserAuthLabel2.AccessibleName = null;
			componentResourceManager.ApplyResources(this.UserAuthLabel2, "UserAuthLabel2");
			this.UserAuthLabel2.Font = null;
			this.UserAuthLabel2.Name = "UserAuthLabel2";
			this.UserAuthLabel1.AccessibleDescription = null;
			this.UserAuthLabel1.AccessibleName = null;
			componentResourceManager.ApplyResources(this.UserAuthLabel1, "UserAuthLabel1");
			this.UserAuthLabel1.Font = null;
			this.UserAuthLabel1.Name = "UserAuthLabel1";
			this.UserAuthCheckBox1.AccessibleDescription = null;
			this.UserAuthCheckBox1.AccessibleName = null;
			componentResourceManager.ApplyResources(this.UserAuthCheckBox1, "UserAuthCheckBox1");
			this.UserAuthCheckBox1.BackgroundImage = null;
			this.UserAuthCheckBox1.Font = null;
			this.UserAuthCheckBox1.Name = "UserAuthCheckBox1";
			this.UserAuthCheckBox1.UseVisualStyleBackColor = true;
			this.UserAuthCheckBox1.CheckedChanged += new global::System.EventHandler(this.checkBox1_CheckedChanged);
			this.UserAuthTextBox2.AccessibleDescription = null;
			this.UserAuthTextBox2.AccessibleName = null;
			componentResourceManager.ApplyResources(this.UserAuthTextBox2, "UserAuthTextBox2");
			this.UserAuthTextBox2.BackgroundImage = null;
			this.UserAuthTextBox2.Name = "UserAuthTextBox2";
			this.UserAuthTextBox2.TextChanged += new global::System.EventHandler(this.UserAuth_TextChanged);
			this.UserAuthTextBox2.Enter += new global::System.EventHandler(this.UserAuthTextBox2_Enter);
			base.AcceptButton = this.UserAuthOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
			componentResourceManager.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			base.CancelButton = this.UserAuthCancel;
			base.Controls.Add(this.UserAuthCheckBox1);
			base.Controls.Add(this.UserAuthCancel);
			base.Controls.Add(this.UserAuthOK);
			base.Controls.Add(this.UserAuthTextBox2);
			base.Controls.Add(this.UserAuthTextBox1);
			base.Controls.Add(this.UserAuthLabel3);
			base.Controls.Add(this.UserAuthLabel2);
			base.Controls.Add(this.UserAuthLabel1);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "UserAuthDlg";
			this.Tag = "";
			base.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.UserAuthDlg_FormClosing);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public event global::System.EventHandler UserAuthEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.userAuthHandler = (global::System.EventHandler)global::System.Delegate.Combine(this.userAuthHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.userAuthHandler = (global::System.EventHandler)global::System.Delegate.Remove(this.userAuthHandler, value);
			}
		}

		public event global::System.EventHandler FormCloseEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.formCloseHandler = (global::System.EventHandler)global::System.Delegate.Combine(this.formCloseHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.formCloseHandler = (global::System.EventHandler)global::System.Delegate.Remove(this.formCloseHandler, value);
			}
		}

		public bool CloseFlag
		{
			get
			{
				return this.m_Close;
			}
			set
			{
				this.m_Close = value;
			}
		}

		public string User
		{
			get
			{
				return this.m_User;
			}
			set
			{
				this.m_User = value;
				this.UserAuthTextBox1.Text = this.m_User;
			}
		}

		public string Pass
		{
			get
			{
				return this.m_Pass;
			}
			set
			{
				this.m_Pass = value;
				this.UserAuthTextBox2.Text = this.m_Pass;
			}
		}

		public bool UnmaskChecked
		{
			get
			{
				return this.m_UnmaskChecked;
			}
			set
			{
				this.m_UnmaskChecked = value;
				this.UserAuthCheckBox1.Checked = this.m_UnmaskChecked;
			}
		}

		public UserAuthDlg()
		{
			this.InitializeComponent();
			this.UserAuthTextBox1.MaxLength = 15;
			this.UserAuthTextBox2.PasswordChar = '*';
		}

		private void checkBox1_CheckedChanged(object sender, global::System.EventArgs e)
		{
			if (this.UserAuthCheckBox1.Checked)
			{
				this.UserAuthTextBox2.PasswordChar = '\0';
				return;
			}
			this.UserAuthTextBox2.PasswordChar = '*';
		}

		private void UserAuth_TextChanged(object sender, global::System.EventArgs e)
		{
			if (this.UserAuthTextBox1.Text != "" && this.UserAuthTextBox2.Text != "")
			{
				this.UserAuthOK.Enabled = true;
				return;
			}
			this.UserAuthOK.Enabled = false;
		}

		private void UserAuthOK_Click(object sender, global::System.EventArgs e)
		{
			if (this.userAuthHandler != null)
			{
				this.m_User = this.UserAuthTextBox1.Text;
				this.m_Pass = this.UserAuthTextBox2.Text;
				this.userAuthHandler(this, new global::System.EventArgs());
			}
		}

		private void UserAuthCancel_Click(object sender, global::System.EventArgs e)
		{
			this.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.MessageClosingQuestion();
		}

		private void UserAuthDlg_FormClosing(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this.DialogResult == global::System.Windows.Forms.DialogResult.None && !e.Cancel && !this.m_Close)
			{
				this.MessageClosingQuestion();
				if (!this.m_Close)
				{
					e.Cancel = true;
					return;
				}
			}
		}

		private void MessageClosingQuestion()
		{
			global::System.Windows.Forms.DialogResult dialogResult = UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication);
			global::System.Windows.Forms.DialogResult dialogResult2 = dialogResult;
			if (dialogResult2 != global::System.Windows.Forms.DialogResult.No)
			{
				if (dialogResult2 != global::System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
				this.m_Close = true;
				if (this.formCloseHandler != null)
				{
					this.formCloseHandler(this, new global::System.EventArgs());
					return;
				}
			}
			else
			{
				this.DialogResult = global::System.Windows.Forms.DialogResult.None;
				this.m_Close = false;
			}
		}

		private void UserAuthTextBox1_Enter(object sender, global::System.EventArgs e)
		{
			this.UserAuthTextBox1.SelectAll();
		}

		private void UserAuthTextBox2_Enter(object sender, global::System.EventArgs e)
		{
			this.UserAuthTextBox2.SelectAll();
		}
	}
}
