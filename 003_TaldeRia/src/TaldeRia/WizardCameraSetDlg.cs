/*
 * Collects a camera model, body ID and description on one wizard page and hands the choice to its
 * owner through events. The owner fills the model list with InitWizardCameraComboBox and
 * SetWizardCameraModelName, may preset SelectedModelIndex and BodyID, then listens for Back1,
 * Next1, Skip1 and FormCloseEvent. Next copies the controls into fields and sets SetFlag, while
 * Skip blanks them and clears it; each sets DialogResult before raising its event. Cancel and any
 * close that no button claimed both go through the same Yes/No close question, and m_Close records
 * a Yes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELRITOR;
using TaldeRia.Properties;

namespace TaldeRia
{
    /// <summary>
    /// The wizard's last page: a camera (model, body ID, description) to register on the card,
    /// or Skip to register none.
    /// </summary>
    public class WizardCameraSetDlg : Form
    {
        /// <summary>
        /// Back1, Next1 and Skip1 are raised by their buttons only while something subscribes; with
        /// no subscriber the click changes nothing, not even DialogResult.
        /// </summary>
        public event EventHandler Back1;
        public event EventHandler Next1;
        public event EventHandler Skip1;
        public event EventHandler FormCloseEvent;

        /// <summary>
        /// The values copied at Next; the properties return these, not the live fields.
        /// </summary>
        private int m_SelectedModelIndex;
        private string m_BodyID;
        private string m_Description;
        private bool m_SetFlag;
        /// <summary>
        /// Held in a field so that each repaint can dispose the previous copy before it loads a new
        /// one.
        /// </summary>
        private Bitmap bitmap;
        /// <summary>
        /// Set by a Yes to the close question, which lets FormClosing pass the close without asking
        /// again; FormClosing clears it on any close that a button or a Yes claimed.
        /// </summary>
        private bool m_Close;

        public bool CloseFlag
        {
            get { return m_Close; }
            set { m_Close = value; }
        }

        public int SelectedModelIndex
        {
            get { return m_SelectedModelIndex; }
            set
            {
                m_SelectedModelIndex = value;
                // The combo box must already hold this index, so names are added first; an index
                // past the item count makes WinForms throw, and -1 clears the selection.
                WizardCameraSetComboBox1.SelectedIndex = m_SelectedModelIndex;
            }
        }

        public string SelectedModelText
        {
            // Reads the combo box live, unlike the other properties, which return what Next
            // copied.
            get { return WizardCameraSetComboBox1.Text; }
            set { WizardCameraSetComboBox1.Text = value; }
        }

        public string BodyID
        {
            get { return m_BodyID; }
            set
            {
                m_BodyID = value;
                // Writing the text box raises TextChanged when the text differs, so the Next
                // button's state follows the preset.
                WizardCameraSetTextBox1.Text = m_BodyID;
            }
        }

        public string Description
        {
            get { return m_Description; }
        }

        /// <summary>
        /// True after Next, false after Skip: whether a camera is to be registered.
        /// </summary>
        public bool SetFlag
        {
            get { return m_SetFlag; }
        }

        public WizardCameraSetDlg()
        {
            InitializeComponent();

            m_BodyID = "";
            m_Description = "";
            // A body ID is at most 4294967295; the description must fit the card's field.
            WizardCameraSetTextBox1.MaxLength = 10;
            WizardCameraSetTextBox2.MaxLength = EDSDK.EDS_MAX_DESCRIPTION - 1;
        }

        public void InitWizardCameraComboBox()
        {
            WizardCameraSetComboBox1.Items.Clear();
        }

        public void SetWizardCameraModelName(string l_name)
        {
            WizardCameraSetComboBox1.Items.Add(l_name);
        }

        private void WizardCameraSetCancel_Click(object sender, EventArgs e)
        {
            // WinForms has already set DialogResult.Cancel from the button before this handler
            // runs. A No answer resets it to None, which keeps a modal form open, and a Yes leaves
            // Cancel so the form closes after FormCloseEvent.
            DialogResult = DialogResult.Cancel;
            MessageClosingQuestion(FormCloseEvent);
        }

        private void WizardCameraSetBack_Click(object sender, EventArgs e)
        {
            if (Back1 != null)
            {
                DialogResult = DialogResult.No;
                Back1(this, new EventArgs());
            }
        }

        private void WizardCameraSetNext_Click(object sender, EventArgs e)
        {
            if (Next1 != null)
            {
                // Only Next copies the controls into the fields, so the properties keep their
                // earlier values while the page is open or after Back.
                m_SelectedModelIndex = WizardCameraSetComboBox1.SelectedIndex;
                m_BodyID = WizardCameraSetTextBox1.Text;
                m_Description = WizardCameraSetTextBox2.Text;
                m_SetFlag = true;
                DialogResult = DialogResult.OK;
                Next1(this, new EventArgs());
            }
        }

        private void WizardCameraSetSkip_Click(object sender, EventArgs e)
        {
            if (Skip1 != null)
            {
                // Skip blanks the body ID and description so a page once passed with Next and then
                // skipped reports no camera; the model index keeps its last value.
                m_BodyID = "";
                m_Description = "";
                m_SetFlag = false;
                DialogResult = DialogResult.No;
                Skip1(this, new EventArgs());
            }
        }

        private void WizardCameraSet_TextChanged(object sender, EventArgs e)
        {
            // Next needs a body ID and a description; whether the body ID is a number is checked
            // by the owner.
            WizardCameraSetNext.Enabled = (WizardCameraSetTextBox1.Text != "") && (WizardCameraSetTextBox2.Text != "");
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // The picture is reloaded on every paint, and its magenta pixels become transparent
            // before it is drawn at the top-left corner.
            bitmap?.Dispose();
            bitmap = new Bitmap(Resources.EU_OSK_CAMERA);
            bitmap.MakeTransparent(Color.Magenta);
            e.Graphics.DrawImage(bitmap, new Point(0, 0));
        }

        private void WizardCameraSetDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close that no button has claimed, such as the [X] button, asks first.
            if ((DialogResult == DialogResult.None) && (m_Close == false))
            {
                if (e.Cancel == false && m_Close == false)
                {
                    MessageClosingQuestion(FormCloseEvent);
                    // Any answer but Yes leaves m_Close false, so the close is cancelled; a Yes
                    // has already raised FormCloseEvent.
                    if (m_Close == false) e.Cancel = true;
                }
            }
            else
            {
                // Reset so that the next unclaimed close of this form asks again.
                m_Close = false;
            }
        }

        private void MessageClosingQuestion(EventHandler eHandler)
        {
            // Yes records the close and raises the given handler. No clears DialogResult, so a
            // pending button close is dropped. Any other answer changes nothing.
            switch (UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication))
            {
                case DialogResult.Yes:
                    m_Close = true;
                    if (eHandler != null)
                    {
                        eHandler(this, new EventArgs());
                    }
                    break;
                case DialogResult.No:
                    DialogResult = DialogResult.None;
                    m_Close = false;
                    break;
            }
        }

        private void WizardCameraSetTextBox_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private Label WizardCameraSetLabel1;
        private Label WizardCameraSetLabel2;
        private Label WizardCameraSetLabel3;
        private Label WizardCameraSetLabel4;
        private Label WizardCameraSetLabel5;
        private Label WizardCameraSetLabel6;
        private ComboBox WizardCameraSetComboBox1;
        private TextBox WizardCameraSetTextBox1;
        private TextBox WizardCameraSetTextBox2;
        private Button WizardCameraSetBack;
        private Button WizardCameraSetNext;
        private Button WizardCameraSetSkip;
        private Button WizardCameraSetCancel;

        /// <summary>
        /// Layout and texts come from the form's resources. This method wires the Paint, Click,
        /// TextChanged, Enter and FormClosing handlers above and makes Next the Enter-key button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardCameraSetDlg));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.WizardCameraSetLabel1 = new System.Windows.Forms.Label();
            this.WizardCameraSetLabel2 = new System.Windows.Forms.Label();
            this.WizardCameraSetLabel3 = new System.Windows.Forms.Label();
            this.WizardCameraSetLabel4 = new System.Windows.Forms.Label();
            this.WizardCameraSetLabel5 = new System.Windows.Forms.Label();
            this.WizardCameraSetLabel6 = new System.Windows.Forms.Label();
            this.WizardCameraSetComboBox1 = new System.Windows.Forms.ComboBox();
            this.WizardCameraSetTextBox1 = new System.Windows.Forms.TextBox();
            this.WizardCameraSetTextBox2 = new System.Windows.Forms.TextBox();
            this.WizardCameraSetBack = new System.Windows.Forms.Button();
            this.WizardCameraSetNext = new System.Windows.Forms.Button();
            this.WizardCameraSetSkip = new System.Windows.Forms.Button();
            this.WizardCameraSetCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // WizardCameraSetLabel1 .. WizardCameraSetLabel6
            // 
            resources.ApplyResources(this.WizardCameraSetLabel1, "WizardCameraSetLabel1");
            this.WizardCameraSetLabel1.Name = "WizardCameraSetLabel1";
            resources.ApplyResources(this.WizardCameraSetLabel2, "WizardCameraSetLabel2");
            this.WizardCameraSetLabel2.Name = "WizardCameraSetLabel2";
            resources.ApplyResources(this.WizardCameraSetLabel3, "WizardCameraSetLabel3");
            this.WizardCameraSetLabel3.Name = "WizardCameraSetLabel3";
            resources.ApplyResources(this.WizardCameraSetLabel4, "WizardCameraSetLabel4");
            this.WizardCameraSetLabel4.Name = "WizardCameraSetLabel4";
            resources.ApplyResources(this.WizardCameraSetLabel5, "WizardCameraSetLabel5");
            this.WizardCameraSetLabel5.ForeColor = System.Drawing.Color.Red;
            this.WizardCameraSetLabel5.Name = "WizardCameraSetLabel5";
            resources.ApplyResources(this.WizardCameraSetLabel6, "WizardCameraSetLabel6");
            this.WizardCameraSetLabel6.ForeColor = System.Drawing.Color.Red;
            this.WizardCameraSetLabel6.Name = "WizardCameraSetLabel6";
            // 
            // WizardCameraSetComboBox1
            // 
            resources.ApplyResources(this.WizardCameraSetComboBox1, "WizardCameraSetComboBox1");
            this.WizardCameraSetComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WizardCameraSetComboBox1.Name = "WizardCameraSetComboBox1";
            // 
            // WizardCameraSetTextBox1
            // 
            resources.ApplyResources(this.WizardCameraSetTextBox1, "WizardCameraSetTextBox1");
            this.WizardCameraSetTextBox1.Name = "WizardCameraSetTextBox1";
            this.WizardCameraSetTextBox1.TextChanged += new System.EventHandler(this.WizardCameraSet_TextChanged);
            this.WizardCameraSetTextBox1.Enter += new System.EventHandler(this.WizardCameraSetTextBox_Enter);
            // 
            // WizardCameraSetTextBox2
            // 
            resources.ApplyResources(this.WizardCameraSetTextBox2, "WizardCameraSetTextBox2");
            this.WizardCameraSetTextBox2.Name = "WizardCameraSetTextBox2";
            this.WizardCameraSetTextBox2.TextChanged += new System.EventHandler(this.WizardCameraSet_TextChanged);
            this.WizardCameraSetTextBox2.Enter += new System.EventHandler(this.WizardCameraSetTextBox_Enter);
            // 
            // WizardCameraSetBack
            // 
            resources.ApplyResources(this.WizardCameraSetBack, "WizardCameraSetBack");
            this.WizardCameraSetBack.Name = "WizardCameraSetBack";
            this.WizardCameraSetBack.UseVisualStyleBackColor = true;
            this.WizardCameraSetBack.Click += new System.EventHandler(this.WizardCameraSetBack_Click);
            // 
            // WizardCameraSetNext
            // 
            resources.ApplyResources(this.WizardCameraSetNext, "WizardCameraSetNext");
            this.WizardCameraSetNext.Name = "WizardCameraSetNext";
            this.WizardCameraSetNext.UseVisualStyleBackColor = true;
            this.WizardCameraSetNext.Click += new System.EventHandler(this.WizardCameraSetNext_Click);
            // 
            // WizardCameraSetSkip
            // 
            resources.ApplyResources(this.WizardCameraSetSkip, "WizardCameraSetSkip");
            this.WizardCameraSetSkip.Name = "WizardCameraSetSkip";
            this.WizardCameraSetSkip.UseVisualStyleBackColor = true;
            this.WizardCameraSetSkip.Click += new System.EventHandler(this.WizardCameraSetSkip_Click);
            // 
            // WizardCameraSetCancel
            // 
            resources.ApplyResources(this.WizardCameraSetCancel, "WizardCameraSetCancel");
            this.WizardCameraSetCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.WizardCameraSetCancel.Name = "WizardCameraSetCancel";
            this.WizardCameraSetCancel.UseVisualStyleBackColor = true;
            this.WizardCameraSetCancel.Click += new System.EventHandler(this.WizardCameraSetCancel_Click);
            // 
            // WizardCameraSetDlg
            // 
            this.AcceptButton = this.WizardCameraSetNext;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.WizardCameraSetCancel);
            this.Controls.Add(this.WizardCameraSetSkip);
            this.Controls.Add(this.WizardCameraSetNext);
            this.Controls.Add(this.WizardCameraSetBack);
            this.Controls.Add(this.WizardCameraSetTextBox2);
            this.Controls.Add(this.WizardCameraSetTextBox1);
            this.Controls.Add(this.WizardCameraSetComboBox1);
            this.Controls.Add(this.WizardCameraSetLabel6);
            this.Controls.Add(this.WizardCameraSetLabel5);
            this.Controls.Add(this.WizardCameraSetLabel4);
            this.Controls.Add(this.WizardCameraSetLabel3);
            this.Controls.Add(this.WizardCameraSetLabel2);
            this.Controls.Add(this.WizardCameraSetLabel1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardCameraSetDlg";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WizardCameraSetDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
