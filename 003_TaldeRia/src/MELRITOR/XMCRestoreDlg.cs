/*
 * A wizard-style dialog that collects a restore file path and a password, showing different
 * controls for a numeric page state. Callers switch pages by setting RestoreState and react to the
 * Back2, Next2 and FormCloseEvent events raised from the buttons. On page 2, Next is enabled only
 * while both the path box and the password box hold text, and the password is copied when Next is
 * clicked. Cancel and window closing both ask a close question, and m_Close carries the answer so
 * FormClosing can let the close through.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MELRITOR.Properties;

namespace MELRITOR
{
	public class XMCRestoreDlg : Form
	{
		private IContainer components;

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

		private EventHandler backHandler;

		private EventHandler nextHandler;

		private EventHandler formCloseHandler;

		/// <summary>
		/// Page state: 0 hides every page and button, 1 shows panel1, 2 shows panel2 with the file
		/// and password inputs; other values are stored but change no controls.
		/// </summary>
		private uint m_restoreState;

		private string m_fileName;

		private string m_password;

		private Bitmap bitmap;

		/// <summary>
		/// Set true when the close question is answered Yes; FormClosing consumes and resets it so
		/// each later close asks again.
		/// </summary>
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(XMCRestoreDlg));
			this.pictureBox1 = new PictureBox();
			this.XMCRestoreLabel1 = new Label();
			this.XMCRestoreBack = new Button();
			this.XMCRestoreNext = new Button();
			this.XMCRestoreCancel = new Button();
			this.panel1 = new Panel();
			this.XMCRestoreLabel11 = new Label();
			this.panel2 = new Panel();
			this.XMCRestoreTextBox2 = new TextBox();
			this.XMCRestoreCheckBox1 = new CheckBox();
			this.XMCRestoreLabel22 = new Label();
			this.XMCRestoreReference = new Button();
			this.XMCRestoreTextBox1 = new TextBox();
			this.XMCRestoreLabel21 = new Label();
			this.openFileDialog1 = new OpenFileDialog();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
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
			this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
			this.XMCRestoreLabel1.AccessibleDescription = null;
			this.XMCRestoreLabel1.AccessibleName = null;
			resources.ApplyResources(this.XMCRestoreLabel1, "XMCRestoreLabel1");
			this.XMCRestoreLabel1.Name = "XMCRestoreLabel1";
			this.XMCRestoreBack.AccessibleDescription = null;
			this.XMCRestoreBack.AccessibleName = null;
			resources.ApplyResources(this.XMCRestoreBack, "XMCRestoreBack");
			this.XMCRestoreBack.BackgroundImage = null;
			this.XMCRestoreBack.Font = null;
			this.XMCRestoreBack.Name = "XMCRestoreBack";
			this.XMCRestoreBack.UseVisualStyleBackColor = true;
			this.XMCRestoreBack.Click += new EventHandler(this.XMCRestoreBack_Click);
			this.XMCRestoreNext.AccessibleDescription = null;
			this.XMCRestoreNext.AccessibleName = null;
			resources.ApplyResources(this.XMCRestoreNext, "XMCRestoreNext");
			this.XMCRestoreNext.BackgroundImage = null;
			this.XMCRestoreNext.Font = null;
			this.XMCRestoreNext.Name = "XMCRestoreNext";
			this.XMCRestoreNext.UseVisualStyleBackColor = true;
			this.XMCRestoreNext.Click += new EventHandler(this.XMCRestoreNext_Click);
			this.XMCRestoreCancel.AccessibleDescription = null;
			this.XMCRestoreCancel.AccessibleName = null;
			resources.ApplyResources(this.XMCRestoreCancel, "XMCRestoreCancel");
			this.XMCRestoreCancel.BackgroundImage = null;
			this.XMCRestoreCancel.DialogResult = DialogResult.Cancel;
			this.XMCRestoreCancel.Font = null;
			this.XMCRestoreCancel.Name = "XMCRestoreCancel";
			this.XMCRestoreCancel.UseVisualStyleBackColor = true;
			this.XMCRestoreCancel.Click += new EventHandler(this.XMCRestoreCancel_Click);
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.XMCRestoreLabel11);
			this.panel1.Name = "panel1";
			this.XMCRestoreLabel11.AccessibleDescription = null;
			this.XMCRestoreLabel11.AccessibleName = null;
			resources.ApplyResources(this.XMCRestoreLabel11, "XMCRestoreLabel11");
			this.XMCRestoreLabel11.Font = null;
			this.XMCRestoreLabel11.Name = "XMCRestoreLabel11";
			this.panel2.AccessibleDescription = null;
			this.panel2.AccessibleName = null;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = null;
			this.panel2.Controls.Add(this.XMCRestoreTextBox2);
			this.panel2.Controls.Add(this.XMCRestoreCheckBox1);
			this.panel2.Controls.Add(this.XMCRestoreLabel22);
			this.panel2.Controls.Add(this.XMCRestoreReference);
			this.panel2.Controls.Add(this.XMCRestoreTextBox1);
			this.panel2.Controls.Add(this.XMCRestoreLabel21);
			this.panel2.Font = null;
			this.panel2.Name = "panel2";
			this.XMCRestoreTextBox2.AccessibleDescription = null;
			this.XMCRestoreTextBox2.AccessibleName = null;
			resources.ApplyResources(this.XMCRestoreTextBox2, "XMCRestoreTextBox2");
			this.XMCRestoreTextBox2.BackgroundImage = null;
			this.XMCRestoreTextBox2.Name = "XMCRestoreTextBox2";
			this.XMCRestoreTextBox2.ShortcutsEnabled = false;
			this.XMCRestoreTextBox2.Enter += new EventHandler(this.XMCRestoreTextBox2_Enter);
			this.XMCRestoreTextBox2.TextChanged += new EventHandler(this.XMCRestore_TextChanged);
			this.XMCRestoreCheckBox1.AccessibleDescription = null;
			this.XMCRestoreCheckBox1.AccessibleName = null;
			resources.ApplyResources(this.XMCRestoreCheckBox1, "XMCRestoreCheckBox1");
			this.XMCRestoreCheckBox1.BackgroundImage = null;
			this.XMCRestoreCheckBox1.Font = null;
			this.XMCRestoreCheckBox1.Name = "XMCRestoreCheckBox1";
			this.XMCRestoreCheckBox1.UseVisualStyleBackColor = true;
			this.XMCRestoreCheckBox1.CheckStateChanged += new EventHandler(this.XMCRestoreCheckBox1_CheckedStateChanged);
			this.XMCRestoreLabel22.AccessibleDescription = null;
			this.XMCRestoreLabel22.AccessibleName = null;
			resources.ApplyResources(this.XMCRestoreLabel22, "XMCRestoreLabel22");
			this.XMCRestoreLabel22.Font = null;
			this.XMCRestoreLabel22.Name = "XMCRestoreLabel22";
			this.XMCRestoreReference.AccessibleDescription = null;
			this.XMCRestoreReference.AccessibleName = null;
			resources.ApplyResources(this.XMCRestoreReference, "XMCRestoreReference");
			this.XMCRestoreReference.BackgroundImage = null;
			this.XMCRestoreReference.Font = null;
			this.XMCRestoreReference.Name = "XMCRestoreReference";
			this.XMCRestoreReference.UseVisualStyleBackColor = true;
			this.XMCRestoreReference.Click += new EventHandler(this.XMCRestoreReference_Click);
			this.XMCRestoreTextBox1.AccessibleDescription = null;
			this.XMCRestoreTextBox1.AccessibleName = null;
			resources.ApplyResources(this.XMCRestoreTextBox1, "XMCRestoreTextBox1");
			this.XMCRestoreTextBox1.BackColor = SystemColors.Window;
			this.XMCRestoreTextBox1.BackgroundImage = null;
			this.XMCRestoreTextBox1.Name = "XMCRestoreTextBox1";
			this.XMCRestoreTextBox1.ReadOnly = true;
			this.XMCRestoreTextBox1.TabStop = false;
			this.XMCRestoreTextBox1.TextChanged += new EventHandler(this.XMCRestore_TextChanged);
			this.XMCRestoreLabel21.AccessibleDescription = null;
			this.XMCRestoreLabel21.AccessibleName = null;
			resources.ApplyResources(this.XMCRestoreLabel21, "XMCRestoreLabel21");
			this.XMCRestoreLabel21.Font = null;
			this.XMCRestoreLabel21.Name = "XMCRestoreLabel21";
			this.openFileDialog1.FileName = "openFileDialog1";
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			base.AcceptButton = this.XMCRestoreNext;
			base.AccessibleDescription = null;
			base.AccessibleName = null;
			base.AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			base.CancelButton = this.XMCRestoreCancel;
			base.Controls.Add(this.XMCRestoreBack);
			base.Controls.Add(this.XMCRestoreNext);
			base.Controls.Add(this.XMCRestoreCancel);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.XMCRestoreLabel1);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "XMCRestoreDlg";
			base.SizeGripStyle = SizeGripStyle.Show;
			base.FormClosing += new FormClosingEventHandler(this.XMCRestoreDlg_FormClosing);
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public event EventHandler Back2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.backHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.backHandler -= value;
			}
		}

		public event EventHandler Next2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.nextHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.nextHandler -= value;
			}
		}

		public event EventHandler FormCloseEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.formCloseHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.formCloseHandler -= value;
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

		public uint RestoreState
		{
			get
			{
				return this.m_restoreState;
			}
			set
			{
				this.m_restoreState = value;
				// States 0 and 1 clear the stored file name and password and both boxes, so page 1
				// always starts empty; state 2 keeps whatever was entered.
				switch (this.m_restoreState)
				{
				case 0u:
					this.m_fileName = "";
					this.openFileDialog1.FileName = "";
					this.XMCRestoreTextBox1.Text = "";
					this.m_password = "";
					this.XMCRestoreTextBox2.Text = "";
					this.XMCRestoreTextBox2.PasswordChar = '*';
					this.panel1.Hide();
					this.panel2.Hide();
					this.XMCRestoreCancel.Hide();
					this.XMCRestoreBack.Hide();
					this.XMCRestoreNext.Hide();
					break;
				case 1u:
					this.m_fileName = "";
					this.openFileDialog1.FileName = "";
					this.XMCRestoreTextBox1.Text = "";
					this.m_password = "";
					this.XMCRestoreTextBox2.Text = "";
					this.XMCRestoreTextBox2.PasswordChar = '*';
					this.panel1.Show();
					this.panel2.Hide();
					this.XMCRestoreCancel.Show();
					this.XMCRestoreBack.Hide();
					this.XMCRestoreNext.Show();
					// Clearing the boxes above fires TextChanged, and CheckSetting disables Next,
					// so it must be re-enabled after the clears.
					this.XMCRestoreNext.Enabled = true;
					break;
				case 2u:
					this.XMCRestoreBack.Show();
					this.XMCRestoreCancel.Show();
					this.XMCRestoreBack.Show();
					this.XMCRestoreNext.Show();
					// Next stays disabled until a text change runs CheckSetting, even if both
					// boxes already hold text.
					this.XMCRestoreNext.Enabled = false;
					this.panel1.Hide();
					this.panel2.Show();
					break;
				}
			}
		}

		public string FileName
		{
			get
			{
				return this.m_fileName;
			}
		}

		public string Password
		{
			get
			{
				return this.m_password;
			}
		}

		public XMCRestoreDlg()
		{
			this.InitializeComponent();
			this.RestoreState = 0u;
		}

		private void XMCRestoreCancel_Click(object sender, EventArgs e)
		{
			this.MessageClosingQuestion(this.formCloseHandler);
		}

		private void XMCRestoreBack_Click(object sender, EventArgs e)
		{
			if (this.backHandler != null)
			{
				this.backHandler(this, new EventArgs());
			}
		}

		private void XMCRestoreNext_Click(object sender, EventArgs e)
		{
			// With no Next2 subscriber nothing happens, and the password is not copied either.
			if (this.nextHandler != null)
			{
				// FileName is set when a file is picked, but the password is only taken from the
				// box here, on page 2.
				if (this.m_restoreState == 2u)
				{
					this.m_password = this.XMCRestoreTextBox2.Text;
				}
				this.nextHandler(this, new EventArgs());
			}
		}

		private void XMCRestoreReference_Click(object sender, EventArgs e)
		{
			this.XMCSelectFile();
		}

		public void XMCSelectFile()
		{
			this.openFileDialog1.Filter = "OS Card File (*.osf)|*.osf|All files (*.*)|*.*";
			this.openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			this.openFileDialog1.FilterIndex = 1;
			this.openFileDialog1.RestoreDirectory = true;
			DialogResult dialogResult = this.openFileDialog1.ShowDialog();
			// On a cancelled dialog the earlier file name and box text stay unchanged.
			if (dialogResult != DialogResult.OK)
			{
				return;
			}
			this.m_fileName = this.openFileDialog1.FileName;
			this.XMCRestoreTextBox1.Text = this.openFileDialog1.FileName;
		}

		private void XMCRestoreCheckBox1_CheckedStateChanged(object sender, EventArgs e)
		{
			if (this.XMCRestoreCheckBox1.Checked)
			{
				// A '\0' password char shows the typed text in plain form.
				this.XMCRestoreTextBox2.PasswordChar = '\0';
				return;
			}
			this.XMCRestoreTextBox2.PasswordChar = '*';
		}

		private void XMCRestore_TextChanged(object sender, EventArgs e)
		{
			this.CheckSetting();
		}

		private void CheckSetting()
		{
			// The path box is read-only, so it gets text only from XMCSelectFile or the state
			// resets.
			if (this.XMCRestoreTextBox1.Text != "" && this.XMCRestoreTextBox2.Text != "")
			{
				this.XMCRestoreNext.Enabled = true;
				return;
			}
			this.XMCRestoreNext.Enabled = false;
		}

		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			// A new bitmap is built on every paint, and its magenta pixels are drawn as
			// transparent.
			this.bitmap = new Bitmap(Resources.EU_OSK_CARD);
			this.bitmap.MakeTransparent(Color.Magenta);
			e.Graphics.DrawImage(this.bitmap, new Point(0, 0));
		}

		private void XMCRestoreDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Non-cancel closes, and closes after a confirmed question, proceed without asking,
			// and the flag is reset for the next time.
			if (base.DialogResult != DialogResult.Cancel || this.m_Close)
			{
				this.m_Close = false;
				return;
			}
			if (e.Cancel)
			{
				return;
			}
			if (this.m_Close)
			{
				return;
			}
			// Any answer other than Yes leaves m_Close false, so the close is cancelled.
			this.MessageClosingQuestion(this.formCloseHandler);
			if (!this.m_Close)
			{
				e.Cancel = true;
			}
		}

		private void MessageClosingQuestion(EventHandler eHandler)
		{
			// No resets DialogResult to None so the Cancel button does not close the form. Yes
			// sets m_Close before raising the handler, so a close started by the handler passes
			// FormClosing. Other answers change nothing.
			switch (UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication))
			{
			case DialogResult.No:
				base.DialogResult = DialogResult.None;
				this.m_Close = false;
				return;
			case DialogResult.Yes:
				this.m_Close = true;
				if (eHandler != null)
				{
					eHandler(this, new EventArgs());
					return;
				}
				break;
			default:
				return;
			}
		}

		private void XMCRestoreTextBox2_Enter(object sender, EventArgs e)
		{
			// Entering the password box selects its text, so typing replaces it.
			this.XMCRestoreTextBox2.SelectAll();
		}
	}
}
