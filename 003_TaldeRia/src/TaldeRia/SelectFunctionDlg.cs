/*
 * Lets the user start the wizard or a restore, each only raising its event with the form left
 * open, or quit. The Close button and any unconfirmed close both go through
 * MessageClosingQuestion; a Yes sets the close flag and raises FormCloseEvent, so the close that
 * follows passes FormClosing without asking again and clears the flag on the way.
 */
using System;
using System.Windows.Forms;

namespace TaldeRia
{
    /// <summary>
    /// The first window when the card is not in use: set the card up with the wizard, restore a
    /// backup onto it, or close the program.
    /// </summary>
    public class SelectFunctionDlg : Form
    {
        public event EventHandler WizardStartEvent;
        public event EventHandler XMCRestoreEvent;
        public event EventHandler FormCloseEvent;

        private bool m_Close;

        /// <summary>
        /// The owner sets this so that the next close goes ahead without the question.
        /// </summary>
        public bool CloseFlag
        {
            get { return m_Close; }
            set { m_Close = value; }
        }

        public SelectFunctionDlg() : base()
        {
            InitializeComponent();
        }

        private void SelectFunctionWizard_Click(object sender, EventArgs e)
        {
            if (WizardStartEvent != null)
            {
                WizardStartEvent(this, new EventArgs());
            }
        }

        private void SelectFunctionRestore_Click(object sender, EventArgs e)
        {
            if (XMCRestoreEvent != null)
            {
                XMCRestoreEvent(this, new EventArgs());
            }
        }

        private void SelectFunctionClose_Click(object sender, EventArgs e)
        {
            // Cancel marks the close as coming from the button, so FormClosing will not ask a
            // second time; a No answer puts it back to None.
            DialogResult = DialogResult.Cancel;
            MessageClosingQuestion(FormCloseEvent);
        }

        private void SelectFunctionDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close that no button has confirmed asks first; any answer but Yes keeps the window.
            if ((DialogResult == DialogResult.None) && (m_Close == false))
            {
                // A close already cancelled by another handler is left alone and asks nothing.
                if ((e.Cancel == false) && (m_Close == false))
                {
                    MessageClosingQuestion(FormCloseEvent);
                    if (m_Close == false)
                    {
                        // Yes has set the flag by now; with No or any other answer the close is
                        // called off.
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                // Once DialogResult is not None, as after the Close button with an answer other
                // than No, the question is skipped here and only the flag is cleared.
                m_Close = false;
            }
        }

        private void MessageClosingQuestion(EventHandler eHandler)
        {
            // Only Yes and No are handled; any other answer leaves DialogResult and the flag as
            // they were.
            switch (UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication))
            {
                case DialogResult.Yes:
                    // Set before the handler runs, so a handler that closes this form gets through
                    // FormClosing without a second question.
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
        private Label SelectFunctionLabel1;
        private Button SelectFunctionWizard;
        private Button SelectFunctionRestore;
        private Button SelectFunctionClose;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFunctionDlg));
            this.SelectFunctionLabel1 = new System.Windows.Forms.Label();
            this.SelectFunctionWizard = new System.Windows.Forms.Button();
            this.SelectFunctionRestore = new System.Windows.Forms.Button();
            this.SelectFunctionClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SelectFunctionLabel1
            // 
            resources.ApplyResources(this.SelectFunctionLabel1, "SelectFunctionLabel1");
            this.SelectFunctionLabel1.Name = "SelectFunctionLabel1";
            // 
            // SelectFunctionWizard
            // 
            resources.ApplyResources(this.SelectFunctionWizard, "SelectFunctionWizard");
            this.SelectFunctionWizard.Name = "SelectFunctionWizard";
            this.SelectFunctionWizard.UseVisualStyleBackColor = true;
            this.SelectFunctionWizard.Click += new System.EventHandler(this.SelectFunctionWizard_Click);
            // 
            // SelectFunctionRestore
            // 
            resources.ApplyResources(this.SelectFunctionRestore, "SelectFunctionRestore");
            this.SelectFunctionRestore.Name = "SelectFunctionRestore";
            this.SelectFunctionRestore.UseVisualStyleBackColor = true;
            this.SelectFunctionRestore.Click += new System.EventHandler(this.SelectFunctionRestore_Click);
            // 
            // SelectFunctionClose
            // 
            resources.ApplyResources(this.SelectFunctionClose, "SelectFunctionClose");
            this.SelectFunctionClose.Name = "SelectFunctionClose";
            this.SelectFunctionClose.UseVisualStyleBackColor = true;
            this.SelectFunctionClose.Click += new System.EventHandler(this.SelectFunctionClose_Click);
            // 
            // SelectFunctionDlg
            // 
            this.AcceptButton = this.SelectFunctionWizard;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.SelectFunctionClose);
            this.Controls.Add(this.SelectFunctionRestore);
            this.Controls.Add(this.SelectFunctionWizard);
            this.Controls.Add(this.SelectFunctionLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectFunctionDlg";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectFunctionDlg_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
