/*
 * Edits three text values for a camera entry and passes them to its owner through events rather
 * than through the dialog result. The property setters fill the text boxes, but the getters return
 * fields that change only when Finish is clicked while CameraEditEvent has a subscriber; that
 * click also sets SetFlag. Finish is enabled only while the third box has text. Cancellation
 * reaches the owner as Cancel2, raised either by the Cancel click or by the closing handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TaldeRia
{
    public partial class CameraEditDlg : Form
    {
        /// <summary>
        /// Event Handler
        /// </summary>
        public event EventHandler Cancel2;
        public event EventHandler CameraEditEvent;
        
        /// <summary>
        /// Form Close Flag
        /// </summary>
        private bool m_Close;
        /// <summary>
        /// While true, a Cancel close skips Cancel2, and any close that skips Cancel2 resets this
        /// flag to false.
        /// </summary>
        public bool CloseFlag
        {
            get { return m_Close; }
            set { m_Close = value; }
        }
        /// <summary>
        /// Member
        /// </summary>
        private string m_ModelID;
        private string m_BodyID;
        private string m_Description;
        /// <summary>
        /// Becomes true on the first Finish click that has a subscriber, and nothing in this class
        /// clears it.
        /// </summary>
        private bool m_SetFlag;

        /// <summary>
        /// Constructor
        /// </summary>
        public CameraEditDlg() : base()
        {
            InitializeComponent();
            m_ModelID = "";
            m_BodyID = "";
            m_Description = "";
            CameraEditTextBox1.Text = "";
            CameraEditTextBox2.Text = "";
            CameraEditTextBox3.Text = "";
        }

        public string ModelID 
        {
            get { return m_ModelID; }
            set { m_ModelID = value; CameraEditTextBox1.Text = m_ModelID; }
        }

        public string BodyID
        {
            get { return m_BodyID; }
            set { m_BodyID = value; CameraEditTextBox2.Text = m_BodyID; }
        }

        public string Description
        {
            get { return m_Description; }
            // Setting the third box runs CameraEdit_TextChanged when its text changes, so
            // assigning an empty Description disables Finish.
            set { m_Description = value;CameraEditTextBox3.Text = m_Description; }
        }


        /// <summary>
        /// Set Focus
        /// </summary>
        public void SetFocus()
        {
            // The third box is the one whose text decides whether Finish is enabled.
            ActiveControl = CameraEditTextBox3;
            
        }

        /// <summary>
        /// SetFlag
        /// </summary>
        public bool SetFlag
        {
            get { return m_SetFlag; }
        }

        private void CameraEditDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Esc and the Cancel button both leave Cancel here. A Cancel click on the modal dialog
            // raises Cancel2 here only, unless a subscriber sets CloseFlag first.
            if ((DialogResult == DialogResult.Cancel) && (m_Close == false))
            {
                if (Cancel2 != null)
                {
                    Cancel2(this, new EventArgs());
                }
            }
            else
            {
                m_Close = false;
            }
        }

        private void CameraEditCancel_Click(object sender, EventArgs e)
        {
            // When the dialog is shown modeless, the click raises Cancel2 itself, and the modal
            // case is handled in CameraEditDlg_FormClosing.
            if (!this.Modal && (Cancel2 != null))
            {
                Cancel2(this, new EventArgs());
            }            
        }

        private void CameraEditFinish_Click(object sender, EventArgs e)
        {
            if (CameraEditEvent != null)
            {
                // The fields are copied only here, so edits followed by Cancel leave ModelID,
                // BodyID and Description unchanged.
                m_ModelID = CameraEditTextBox1.Text;
                m_BodyID = CameraEditTextBox2.Text;
                m_Description = CameraEditTextBox3.Text;
                m_SetFlag = true;

                CameraEditEvent(this, new EventArgs());
            }
        }

        private void CameraEdit_TextChanged(object sender, EventArgs e)
        {
            if (CameraEditTextBox3.Text != "")
            {
                CameraEditFinish.Enabled = true;
            }
            else
            {
                CameraEditFinish.Enabled = false;
            }
        }

        private Bitmap bitmap;
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // The resource image is copied again on every paint, and the previous copy is disposed
            // first, so at most one copy is held between paints.
            bitmap?.Dispose();
            bitmap = new Bitmap(global::TaldeRia.Properties.Resources.EU_OSK_CAMERA);
            bitmap.MakeTransparent(Color.Magenta);
            e.Graphics.DrawImage((Image)bitmap, new Point(0, 0));
        }

        private void CameraEditTextBox3_Enter(object sender, EventArgs e)
        {
            CameraEditTextBox3.SelectAll();
        }

    }
}
