/*
 * Shows the opening wizard step and reports the user's choice through events: Next1 when going
 * forward, and FormCloseEvent when the user confirms quitting. Both the Cancel button and a close
 * with no dialog result ask a yes/no question. A Yes sets CloseFlag, which lets the next close
 * through, and the closing handler then resets the flag.
 */
using System;
using System.Windows.Forms;

namespace TaldeRia
{
    public partial class WizardStartDlg : Form
    {
        /// <summary>
        /// Event Handler
        /// </summary>
        public event EventHandler Next1;
        public event EventHandler FormCloseEvent;

        /// <summary>
        /// Form Close Flag
        /// </summary>
        private bool m_Close;
        public bool CloseFlag
        {
            get { return m_Close; }
            set { m_Close = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WizardStartDlg() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Next Button Click Event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void WizardStartNext_Click(object sender, EventArgs e)
        {
            // Without a Next1 subscriber the click does nothing and DialogResult stays unset.
            if (Next1 != null)
            {
                DialogResult  = DialogResult.OK;
                Next1(this, new EventArgs()); // call EventHandler
            }
        }

        /// <summary>
        /// Cancel Button Click Event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void WizardStartCancel_Click(object sender, EventArgs e)
        {
            // The result is set before asking, so a No can put it back to None, which keeps a
            // modal dialog open.
            DialogResult = DialogResult.Cancel;
            MessageClosingQuestion(FormCloseEvent);
        }

        private void WizardStartDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A None result with the flag clear means the close did not come through a confirmed
            // button path. The question runs only if nothing else has already cancelled the close,
            // and the close is cancelled unless the answer was Yes.
            if ((DialogResult == DialogResult.None) && (m_Close == false))
            {
                if ((e.Cancel == false) && (m_Close == false))
                {
                    MessageClosingQuestion(FormCloseEvent);
                    if (m_Close == false)
                    {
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
            DialogResult MsgResult;
            MsgResult = UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication);
            
            switch (MsgResult)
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
                // Any answer other than Yes or No leaves both DialogResult and the flag as they
                // were.
                default:
                    break;
            }
        }
    }
}
