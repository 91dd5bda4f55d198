/*
 * Dialog that gathers a user name and two password entries, with a check box that shows or hides
 * the password text. A caller can prefill the boxes through the User, Pass1, Pass2 and
 * UnmaskChecked setters and subscribes to UserSetEvent and Cancel2. Every edit re-evaluates
 * whether Finish is enabled, which happens only when all three boxes hold text. Finish copies the
 * boxes into the backing fields before raising UserSetEvent, so the getters return the entered
 * values only after that click. Cancel2 is raised on a cancel, either directly by the Cancel
 * button when the form is modeless or from FormClosing when the dialog closes with a Cancel
 * result.
 */
namespace TaldeRia
{
    using TaldeRia.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UserSetDlg : Form
    {
        /// <summary>
        /// Raised by the Cancel click only when the form is not modal, and by FormClosing for a
        /// Cancel result unless CloseFlag is set.
        /// </summary>
        public event EventHandler Cancel2;

        /// <summary>
        /// Raised by the Finish click; with no subscriber the click does nothing, not even copying
        /// the box contents into the fields.
        /// </summary>
        public event EventHandler UserSetEvent;

        /// <summary>
        /// Set through CloseFlag so that the next Cancel-result close skips Cancel2; FormClosing
        /// resets it whenever Cancel2 is not raised.
        /// </summary>
        private bool m_Close;
        private string m_Pass1;
        private string m_Pass2;
        private string m_User;
        private bool m_UnmaskChecked;
        private Bitmap bitmap;
        private IContainer components;
        private CheckBox UserSetCheckBox1;
        private Button UserSetCancel;
        private TextBox UserSetTextBox1;
        private Label UserSetLabel6;
        private Label UserSetLabel5;
        private Label UserSetLabel9;
        private Label UserSetLabel8;
        private Label UserSetLabel4;
        private Label UserSetLabel3;
        private Label UserSetLabel2;
        private Label UserSetLabel1;
        private Button UserSetFinish;
        private PictureBox pictureBox1;
        private Label UserSetLabel7;
        private TextBox UserSetTextBox2;
        private TextBox UserSetTextBox3;

        public UserSetDlg()
        {
            this.InitializeComponent();
            this.m_User = "";
            this.m_Pass1 = "";
            this.m_Pass2 = "";
            // Caps the user name at 15 characters; programmatic Text assignments are not bound by
            // this limit.
            this.UserSetTextBox1.MaxLength = 15;
            this.UserSetTextBox2.Text = "";
            this.UserSetTextBox2.PasswordChar = '*';
            this.UserSetTextBox3.Text = "";
            this.UserSetTextBox3.PasswordChar = '*';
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

        /// <summary>
        /// Setters push the value into the matching control, but typing in a box leaves the field
        /// unchanged until Finish copies it.
        /// </summary>
        public string User
        {
            get
            {
                return this.m_User;
            }
            set
            {
                this.m_User = value;
                this.UserSetTextBox1.Text = this.m_User;
            }
        }
        public string Pass1
        {
            get
            {
                return this.m_Pass1;
            }
            set
            {
                this.m_Pass1 = value;
                this.UserSetTextBox2.Text = this.m_Pass1;
            }
        }
        public string Pass2
        {
            get
            {
                return this.m_Pass2;
            }
            set
            {
                this.m_Pass2 = value;
                this.UserSetTextBox3.Text = this.m_Pass2;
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
                this.UserSetCheckBox1.Checked = this.m_UnmaskChecked;
            }
        }

        /// <summary>
        /// Only checks for empty text, not whether the two passwords match; for example "abc", "x"
        /// and "" leaves Finish disabled.
        /// </summary>
        private void CheckSetting()
        {
            if ((this.UserSetTextBox1.Text != "") && (this.UserSetTextBox2.Text != "") && (this.UserSetTextBox3.Text != ""))
            {
                this.UserSetFinish.Enabled = true;
            }
            else
            {
                this.UserSetFinish.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UserSetDlg));
            this.UserSetCheckBox1 = new CheckBox();
            this.UserSetCancel = new Button();
            this.UserSetTextBox1 = new TextBox();
            this.UserSetLabel6 = new Label();
            this.UserSetLabel5 = new Label();
            this.UserSetLabel9 = new Label();
            this.UserSetLabel8 = new Label();
            this.UserSetLabel4 = new Label();
            this.UserSetLabel3 = new Label();
            this.UserSetLabel2 = new Label();
            this.UserSetLabel1 = new Label();
            this.UserSetFinish = new Button();
            this.pictureBox1 = new PictureBox();
            this.UserSetLabel7 = new Label();
            this.UserSetTextBox2 = new TextBox();
            this.UserSetTextBox3 = new TextBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();

            this.UserSetCheckBox1.AccessibleDescription = null;
            this.UserSetCheckBox1.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetCheckBox1, "UserSetCheckBox1");
            this.UserSetCheckBox1.BackgroundImage = null;
            this.UserSetCheckBox1.Font = null;
            this.UserSetCheckBox1.Name = "UserSetCheckBox1";
            this.UserSetCheckBox1.UseVisualStyleBackColor = true;
            this.UserSetCheckBox1.CheckStateChanged += new EventHandler(this.UserSetCheckBox1_CheckedStateChanged);

            this.UserSetCancel.AccessibleDescription = null;
            this.UserSetCancel.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetCancel, "UserSetCancel");
            this.UserSetCancel.BackgroundImage = null;
            this.UserSetCancel.DialogResult = DialogResult.Cancel;
            this.UserSetCancel.Font = null;
            this.UserSetCancel.Name = "UserSetCancel";
            this.UserSetCancel.UseVisualStyleBackColor = true;
            this.UserSetCancel.Click += new EventHandler(this.UserSetCancel_Click);

            this.UserSetTextBox1.AccessibleDescription = null;
            this.UserSetTextBox1.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetTextBox1, "UserSetTextBox1");
            this.UserSetTextBox1.BackgroundImage = null;
            this.UserSetTextBox1.Name = "UserSetTextBox1";
            this.UserSetTextBox1.ShortcutsEnabled = false;
            this.UserSetTextBox1.TextChanged += new EventHandler(this.UserSet_TextChanged);
            this.UserSetTextBox1.Enter += new EventHandler(this.UserSetTextBox1_Enter);

            this.UserSetLabel6.AccessibleDescription = null;
            this.UserSetLabel6.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetLabel6, "UserSetLabel6");
            this.UserSetLabel6.Font = null;
            this.UserSetLabel6.Name = "UserSetLabel6";

            this.UserSetLabel5.AccessibleDescription = null;
            this.UserSetLabel5.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetLabel5, "UserSetLabel5");
            this.UserSetLabel5.Font = null;
            this.UserSetLabel5.Name = "UserSetLabel5";

            this.UserSetLabel9.AccessibleDescription = null;
            this.UserSetLabel9.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetLabel9, "UserSetLabel9");
            this.UserSetLabel9.Font = null;
            this.UserSetLabel9.ForeColor = Color.Red;
            this.UserSetLabel9.Name = "UserSetLabel9";

            this.UserSetLabel8.AccessibleDescription = null;
            this.UserSetLabel8.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetLabel8, "UserSetLabel8");
            this.UserSetLabel8.Font = null;
            this.UserSetLabel8.ForeColor = Color.Red;
            this.UserSetLabel8.Name = "UserSetLabel8";

            this.UserSetLabel4.AccessibleDescription = null;
            this.UserSetLabel4.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetLabel4, "UserSetLabel4");
            this.UserSetLabel4.Font = null;
            this.UserSetLabel4.Name = "UserSetLabel4";

            this.UserSetLabel3.AccessibleDescription = null;
            this.UserSetLabel3.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetLabel3, "UserSetLabel3");
            this.UserSetLabel3.Font = null;
            this.UserSetLabel3.ForeColor = Color.Red;
            this.UserSetLabel3.Name = "UserSetLabel3";

            this.UserSetLabel2.AccessibleDescription = null;
            this.UserSetLabel2.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetLabel2, "UserSetLabel2");
            this.UserSetLabel2.Font = null;
            this.UserSetLabel2.Name = "UserSetLabel2";

            this.UserSetLabel1.AccessibleDescription = null;
            this.UserSetLabel1.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetLabel1, "UserSetLabel1");
            this.UserSetLabel1.Name = "UserSetLabel1";

            this.UserSetFinish.AccessibleDescription = null;
            this.UserSetFinish.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetFinish, "UserSetFinish");
            this.UserSetFinish.BackgroundImage = null;
            this.UserSetFinish.Font = null;
            this.UserSetFinish.Name = "UserSetFinish";
            this.UserSetFinish.UseVisualStyleBackColor = true;
            this.UserSetFinish.Click += new EventHandler(this.UserSetFinish_Click);

            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            componentResourceManager.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);

            this.UserSetLabel7.AccessibleDescription = null;
            this.UserSetLabel7.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetLabel7, "UserSetLabel7");
            this.UserSetLabel7.Font = null;
            this.UserSetLabel7.ForeColor = Color.Red;
            this.UserSetLabel7.Name = "UserSetLabel7";

            this.UserSetTextBox2.AccessibleDescription = null;
            this.UserSetTextBox2.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetTextBox2, "UserSetTextBox2");
            this.UserSetTextBox2.BackgroundImage = null;
            this.UserSetTextBox2.Name = "UserSetTextBox2";
            this.UserSetTextBox2.ShortcutsEnabled = false;
            this.UserSetTextBox2.TextChanged += new EventHandler(this.UserSet_TextChanged);
            this.UserSetTextBox2.Enter += new EventHandler(this.UserSetTextBox2_Enter);

            this.UserSetTextBox3.AccessibleDescription = null;
            this.UserSetTextBox3.AccessibleName = null;
            componentResourceManager.ApplyResources(this.UserSetTextBox3, "UserSetTextBox3");
            this.UserSetTextBox3.BackgroundImage = null;
            this.UserSetTextBox3.Name = "UserSetTextBox3";
            this.UserSetTextBox3.ShortcutsEnabled = false;
            this.UserSetTextBox3.TextChanged += new EventHandler(this.UserSet_TextChanged);
            this.UserSetTextBox3.Enter += new EventHandler(this.UserSetTextBox3_Enter);

            this.AcceptButton = this.UserSetFinish;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            componentResourceManager.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.UserSetCancel;
            base.Controls.Add(this.UserSetLabel9);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.UserSetCheckBox1);
            base.Controls.Add(this.UserSetFinish);
            base.Controls.Add(this.UserSetCancel);
            base.Controls.Add(this.UserSetTextBox3);
            base.Controls.Add(this.UserSetTextBox2);
            base.Controls.Add(this.UserSetTextBox1);
            base.Controls.Add(this.UserSetLabel6);
            base.Controls.Add(this.UserSetLabel5);
            base.Controls.Add(this.UserSetLabel7);
            base.Controls.Add(this.UserSetLabel8);
            base.Controls.Add(this.UserSetLabel4);
            base.Controls.Add(this.UserSetLabel3);
            base.Controls.Add(this.UserSetLabel1);
            base.Controls.Add(this.UserSetLabel2);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "UserSetDlg";
            base.ShowInTaskbar = false;
            base.FormClosing += new FormClosingEventHandler(this.UserSetDlg_FormClosing);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Each repaint disposes the previous bitmap before loading a fresh copy, so only one
            // instance is held at a time.
            bitmap?.Dispose();
            bitmap = new Bitmap(Resources.EU_OSK_USER);
            // Magenta pixels become transparent, letting the picture box background show through.
            bitmap.MakeTransparent(Color.Magenta);
            e.Graphics.DrawImage(bitmap, new Point(0, 0));
        }

        public void SetFocus()
        {
            // Lets a caller put the caret in the user name box, for example when the dialog is
            // reused.
            base.ActiveControl = this.UserSetTextBox1;
        }

        private void UserSet_TextChanged(object sender, EventArgs e)
        {
            this.CheckSetting();
        }

        private void UserSetCancel_Click(object sender, EventArgs e)
        {
            // A modal dialog closes through the button's Cancel DialogResult and reaches Cancel2
            // via FormClosing instead, so the event is not raised twice.
            if (!this.Modal && (this.Cancel2 != null))
            {
                this.Cancel2(this, new EventArgs());
            }
        }

        private void UserSetCheckBox1_CheckedStateChanged(object sender, EventArgs e)
        {
            if (this.UserSetCheckBox1.Checked)
            {
                // A PasswordChar of '\0' shows the typed characters as plain text.
                this.UserSetTextBox2.PasswordChar = '\0';
                this.UserSetTextBox3.PasswordChar = '\0';
            }
            else
            {
                this.UserSetTextBox2.PasswordChar = '*';
                this.UserSetTextBox3.PasswordChar = '*';
            }
            this.CheckSetting();
        }

        private void UserSetDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close with any other result, or a close flagged by CloseFlag, falls to the else
            // branch and clears the flag for the next close.
            if (((this.DialogResult == DialogResult.Cancel) && !this.m_Close) && (this.Cancel2 != null))
            {
                this.Cancel2(this, new EventArgs());
            }
            else
            {
                this.m_Close = false;
            }
        }

        private void UserSetFinish_Click(object sender, EventArgs e)
        {
            if (this.UserSetEvent != null)
            {
                this.m_User = this.UserSetTextBox1.Text;
                this.m_Pass1 = this.UserSetTextBox2.Text;
                this.m_Pass2 = this.UserSetTextBox3.Text;
                this.m_UnmaskChecked = this.UserSetCheckBox1.Checked;
                this.UserSetEvent(this, new EventArgs());
            }
        }

        private void UserSetMaskedTextBox1_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
        }

        private void UserSetMaskedTextBox2_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
        }

        private void UserSetTextBox1_Enter(object sender, EventArgs e)
        {
            // Selecting everything on focus means typing replaces any prefilled value instead of
            // appending to it.
            this.UserSetTextBox1.SelectAll();
        }

        private void UserSetTextBox2_Enter(object sender, EventArgs e)
        {
            this.UserSetTextBox2.SelectAll();
        }

        private void UserSetTextBox3_Enter(object sender, EventArgs e)
        {
            this.UserSetTextBox3.SelectAll();
        }
    }
}
