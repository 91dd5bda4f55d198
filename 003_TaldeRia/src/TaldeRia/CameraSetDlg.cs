/*
 * Collects a camera's model, body ID and description and passes them to its owner through events
 * rather than through a dialog result. The owner fills the model list with InitCameraComboBox and
 * SetCameraModelName, may preset values through the properties, and reads them back when
 * CameraSetEvent fires, because Finish copies the controls into the backing fields just before
 * raising it. Cancel2 reports a cancel, and CloseFlag lets the owner close the form once without
 * that report.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELRITOR;
using TaldeRia.Properties;

namespace TaldeRia
{
    /// <summary>
    /// Adds a camera (model, body ID, description) from the main menu.
    /// </summary>
    public class CameraSetDlg : Form
    {
        public event EventHandler Cancel2;
        public event EventHandler CameraSetEvent;

        /// <summary>
        /// The values copied at Finish; the setters also fill the fields.
        /// </summary>
        private string m_ModelID;
        /// <summary>
        /// Getters return these fields, not the controls, so user edits appear only after Finish
        /// copies them; SelectedModelText alone reads the live combo box.
        /// </summary>
        private int m_SelectedModelIndex;
        private string m_BodyID;
        private string m_Description;
        private Bitmap bitmap;
        private bool m_Close;

        public bool CloseFlag
        {
            get { return m_Close; }
            set { m_Close = value; }
        }

        public string ModelID
        {
            get { return m_ModelID; }
            set { m_ModelID = value; CameraSetComboBox1.Text = m_ModelID; }
        }

        /// <summary>
        /// Set this only after the list is filled: the combo box refuses an index past its items,
        /// while -1 clears the selection.
        /// </summary>
        public int SelectedModelIndex
        {
            get { return m_SelectedModelIndex; }
            set { m_SelectedModelIndex = value; CameraSetComboBox1.SelectedIndex = m_SelectedModelIndex; }
        }

        public string SelectedModelText
        {
            get { return CameraSetComboBox1.Text; }
            set { CameraSetComboBox1.Text = value; }
        }

        public string BodyID
        {
            get { return m_BodyID; }
            set { m_BodyID = value; CameraSetTextBox1.Text = m_BodyID; }
        }

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; CameraSetTextBox2.Text = m_Description; }
        }

        public CameraSetDlg()
        {
            InitializeComponent();
            m_ModelID = "";
            m_BodyID = "";
            m_Description = "";
            // A body ID is at most 4294967295; the description must fit the card's field.
            CameraSetTextBox1.MaxLength = 10;
            // MaxLength limits only typed or pasted text; a value given through BodyID or
            // Description is not cut to it.
            CameraSetTextBox2.MaxLength = EDSDK.EDS_MAX_DESCRIPTION - 1;
        }

        public void InitCameraComboBox()
        {
            CameraSetComboBox1.Items.Clear();
        }

        public void SetCameraModelName(string l_name)
        {
            CameraSetComboBox1.Items.Add(l_name);
        }

        public void SetFocus()
        {
            ActiveControl = CameraSetTextBox1;
        }

        private void CameraSetDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Esc, the title-bar button and Cancel leave Cancel here; the owner is told unless it
            // has set CloseFlag for this close.
            if ((DialogResult == DialogResult.Cancel) && (m_Close == false))
            {
                if (Cancel2 != null)
                {
                    Cancel2(this, new EventArgs());
                }
            }
            else
            {
                // Clearing here makes a set CloseFlag last for one close only.
                m_Close = false;
            }
        }

        private void CameraSetCancel_Click(object sender, EventArgs e)
        {
            // A modal dialog closes on this button's Cancel result and FormClosing raises Cancel2,
            // so raising it here as well would report twice. A modeless form stays open, so this
            // is its only report; its later close still sees DialogResult Cancel and reports again
            // unless CloseFlag is set first.
            if (!this.Modal && (Cancel2 != null))
            {
                Cancel2(this, new EventArgs());
            }
        }

        private void CameraSetFinish_Click(object sender, EventArgs e)
        {
            // Finish has no DialogResult: the owner closes the dialog once the camera is stored.
            if (CameraSetEvent != null)
            {
                // With no handler attached the click does nothing and the fields keep their old
                // values.
                m_ModelID = CameraSetComboBox1.Text;
                m_SelectedModelIndex = CameraSetComboBox1.SelectedIndex;
                m_BodyID = CameraSetTextBox1.Text;
                m_Description = CameraSetTextBox2.Text;
                CameraSetEvent(this, new EventArgs());
            }
        }

        private void CameraSet_TextChanged(object sender, EventArgs e)
        {
            // Finish needs both text boxes filled; the model choice plays no part in the test.
            CameraSetFinish.Enabled = (CameraSetTextBox1.Text != "") && (CameraSetTextBox2.Text != "");
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Each paint drops the last copy and builds a fresh one from the resource, so only one
            // copy is held between paints.
            bitmap?.Dispose();
            bitmap = new Bitmap(Resources.EU_OSK_CAMERA);
            bitmap.MakeTransparent(Color.Magenta);
            e.Graphics.DrawImage(bitmap, new Point(0, 0));
        }

        /// <summary>
        /// Selecting everything on entry lets new typing replace the whole old value.
        /// </summary>
        private void CameraSetTextBox_Enter(object sender, EventArgs e)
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
        private Label CameraSetLabel1;
        private Label CameraSetLabel2;
        private Label CameraSetLabel3;
        private Label CameraSetLabel4;
        private Label CameraSetLabel5;
        private Label CameraSetLabel6;
        private ComboBox CameraSetComboBox1;
        private TextBox CameraSetTextBox1;
        private TextBox CameraSetTextBox2;
        private Button CameraSetFinish;
        private Button CameraSetCancel;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraSetDlg));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.CameraSetLabel1 = new System.Windows.Forms.Label();
            this.CameraSetLabel2 = new System.Windows.Forms.Label();
            this.CameraSetLabel3 = new System.Windows.Forms.Label();
            this.CameraSetLabel4 = new System.Windows.Forms.Label();
            this.CameraSetLabel5 = new System.Windows.Forms.Label();
            this.CameraSetLabel6 = new System.Windows.Forms.Label();
            this.CameraSetComboBox1 = new System.Windows.Forms.ComboBox();
            this.CameraSetTextBox1 = new System.Windows.Forms.TextBox();
            this.CameraSetTextBox2 = new System.Windows.Forms.TextBox();
            this.CameraSetFinish = new System.Windows.Forms.Button();
            this.CameraSetCancel = new System.Windows.Forms.Button();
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
            // CameraSetLabel1 .. CameraSetLabel6
            // 
            resources.ApplyResources(this.CameraSetLabel1, "CameraSetLabel1");
            this.CameraSetLabel1.Name = "CameraSetLabel1";
            resources.ApplyResources(this.CameraSetLabel2, "CameraSetLabel2");
            this.CameraSetLabel2.Name = "CameraSetLabel2";
            resources.ApplyResources(this.CameraSetLabel3, "CameraSetLabel3");
            this.CameraSetLabel3.Name = "CameraSetLabel3";
            resources.ApplyResources(this.CameraSetLabel4, "CameraSetLabel4");
            this.CameraSetLabel4.Name = "CameraSetLabel4";
            resources.ApplyResources(this.CameraSetLabel5, "CameraSetLabel5");
            this.CameraSetLabel5.ForeColor = System.Drawing.Color.Red;
            this.CameraSetLabel5.Name = "CameraSetLabel5";
            resources.ApplyResources(this.CameraSetLabel6, "CameraSetLabel6");
            this.CameraSetLabel6.ForeColor = System.Drawing.Color.Red;
            this.CameraSetLabel6.Name = "CameraSetLabel6";
            // 
            // CameraSetComboBox1
            // 
            resources.ApplyResources(this.CameraSetComboBox1, "CameraSetComboBox1");
            this.CameraSetComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CameraSetComboBox1.Name = "CameraSetComboBox1";
            // 
            // CameraSetTextBox1
            // 
            resources.ApplyResources(this.CameraSetTextBox1, "CameraSetTextBox1");
            this.CameraSetTextBox1.Name = "CameraSetTextBox1";
            this.CameraSetTextBox1.TextChanged += new System.EventHandler(this.CameraSet_TextChanged);
            this.CameraSetTextBox1.Enter += new System.EventHandler(this.CameraSetTextBox_Enter);
            // 
            // CameraSetTextBox2
            // 
            resources.ApplyResources(this.CameraSetTextBox2, "CameraSetTextBox2");
            this.CameraSetTextBox2.Name = "CameraSetTextBox2";
            this.CameraSetTextBox2.TextChanged += new System.EventHandler(this.CameraSet_TextChanged);
            this.CameraSetTextBox2.Enter += new System.EventHandler(this.CameraSetTextBox_Enter);
            // 
            // CameraSetFinish
            // 
            resources.ApplyResources(this.CameraSetFinish, "CameraSetFinish");
            this.CameraSetFinish.Name = "CameraSetFinish";
            this.CameraSetFinish.UseVisualStyleBackColor = true;
            this.CameraSetFinish.Click += new System.EventHandler(this.CameraSetFinish_Click);
            // 
            // CameraSetCancel
            // 
            resources.ApplyResources(this.CameraSetCancel, "CameraSetCancel");
            this.CameraSetCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CameraSetCancel.Name = "CameraSetCancel";
            this.CameraSetCancel.UseVisualStyleBackColor = true;
            this.CameraSetCancel.Click += new System.EventHandler(this.CameraSetCancel_Click);
            // 
            // CameraSetDlg
            // 
            this.AcceptButton = this.CameraSetFinish;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.CameraSetCancel;
            this.Controls.Add(this.CameraSetCancel);
            this.Controls.Add(this.CameraSetFinish);
            this.Controls.Add(this.CameraSetTextBox2);
            this.Controls.Add(this.CameraSetTextBox1);
            this.Controls.Add(this.CameraSetComboBox1);
            this.Controls.Add(this.CameraSetLabel6);
            this.Controls.Add(this.CameraSetLabel5);
            this.Controls.Add(this.CameraSetLabel4);
            this.Controls.Add(this.CameraSetLabel3);
            this.Controls.Add(this.CameraSetLabel2);
            this.Controls.Add(this.CameraSetLabel1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CameraSetDlg";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraSetDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
