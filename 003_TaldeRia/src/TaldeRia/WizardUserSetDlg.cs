/*
 * Collects a user name and two password entries, turning the Next button on or off after every
 * text or checkbox change depending on whether all three boxes are non-empty. The dialog reports
 * navigation through four custom events rather than acting on it itself. Next copies the boxes
 * into fields and sets SetFlag, Skip clears those fields, and Back only raises its event. Cancel
 * and the window close button both go through MessageClosingQuestion. A Yes answer there sets
 * m_Close and raises FormCloseEvent, and FormClosing checks DialogResult and m_Close to decide
 * whether to block the close. Callers can fill the boxes in advance through the User, Pass1, Pass2
 * and UnmaskChecked setters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TaldeRia.Properties;

namespace TaldeRia
{
    public partial class WizardUserSetDlg : Form
    {

        /// <summary>
        /// These delegates back the public events. The Back, Next and Skip handlers do nothing
        /// unless their delegate has a subscriber.
        /// </summary>
        private EventHandler FormBack = null;
        private EventHandler FormNext = null;
        private EventHandler FormSkip = null;
        private EventHandler FormClose = null;

        /// <summary>
        /// These fields hold values captured when Next or Skip is clicked or when a setter runs,
        /// not the live box contents, so the getters can differ from what is currently typed.
        /// </summary>
        private string m_User;
        private string m_Pass1;
        private string m_Pass2;
        private bool m_UnmaskChecked;
        /// <summary>
        /// True after Next and false after Skip, which tells the caller whether credentials were
        /// entered.
        /// </summary>
        private bool m_SetFlag;
        /// <summary>
        /// Kept across paints so the previous image can be disposed before a new one is made.
        /// </summary>
        private Bitmap bitmap;
        /// <summary>
        /// True once exit has been confirmed, which lets FormClosing allow the close without asking
        /// again.
        /// </summary>
        private bool m_Close;


        //Back button click event
        public event EventHandler Back1
        {
            add
            {
                FormBack += value;
            }

            remove
            {
                FormBack -= value;
            }
        }

        //Next button click event
        public event EventHandler Next1
        {
            add
            {
                FormNext += value;
            }

            remove
            {
                FormNext -= value;
            }
        }

        //Skip button click event
        public event EventHandler Skip1
        {
            add
            {
                FormSkip += value;
            }

            remove
            {
                FormSkip -= value;
            }
        }

        //Form Closing event
        public event EventHandler FormCloseEvent
        {
            add
            {
                FormClose += value;
            }

            remove
            {
                FormClose -= value;
            }
        }

        /// <summary>
        /// Setting this to true before a close makes FormClosing skip the exit question.
        /// </summary>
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


        //set&get User
        public string User
        {
            set
            {
                m_User = value;
                // Writing the box raises TextChanged, so CheckSetting re-evaluates the Next
                // button.
                WizardUserSetTextBox1.Text = m_User;
            }
            get
            {
                return m_User;
            }
        }

        //set&get Pass1
        public string Pass1
        {
            set
            {
                m_Pass1 = value;
                WizardUserSetTextBox2.Text = m_Pass1;
            }
            get
            {
                return m_Pass1;
            }
        }

        //set&get Pass2
        public string Pass2
        {
            set
            {
                m_Pass2 = value;
                WizardUserSetTextBox3.Text = m_Pass2;
            }
            get
            {
                return m_Pass2;
            }
        }

        //set&get UnmaskChecked
        public bool UnmaskChecked
        {
            set
            {
                m_UnmaskChecked = value;
                // Changing Checked raises CheckStateChanged, which also updates the password
                // masking.
                WizardUserSetCheckBox1.Checked = m_UnmaskChecked;
            }
            get
            {
                return m_UnmaskChecked;
            }
        }

        //get m_SetFlag
        public bool SetFlag
        {
            get
            {
                return m_SetFlag;
            }
        }


        public WizardUserSetDlg()
        {
            InitializeComponent();   //Initialize

            //Initial Text
            m_User = "";
            m_Pass1 = "";
            m_Pass2 = "";
            // The user name is limited to 15 characters, and both password boxes start masked with
            // '*'.
            WizardUserSetTextBox1.MaxLength = 15;
            WizardUserSetTextBox2.Text = "";
            WizardUserSetTextBox2.PasswordChar = '*';
            WizardUserSetTextBox3.Text = "";
            WizardUserSetTextBox3.PasswordChar = '*';
        }


        //Cancel button (Send "DialogResult.Cancel")
        private void WizardUserSetCancel_Click(object sender, EventArgs e)
        {
            // If the user answers No, MessageClosingQuestion resets DialogResult to None.
            DialogResult = DialogResult.Cancel;

            //Display "close application" dialog ("Exit" or not)
            MessageClosingQuestion(FormClose);
        }


        //Back button
        private void WizardUserSetBack_Click(object sender, EventArgs e)
        {
            if (FormBack != null)
            {
                // A non-None result tells FormClosing that this is navigation, so no exit question
                // is shown.
                DialogResult = DialogResult.No;
                FormBack(this, new EventArgs());
            }
        }


        //Next button
        private void WizardUserSetNext_Click(object sender, EventArgs e)
        {
            if (FormNext != null)
            {
                // The values are captured before the event is raised, so handlers can read them
                // through the properties.
                m_User = WizardUserSetTextBox1.Text;
                m_Pass1 = WizardUserSetTextBox2.Text;
                m_Pass2 = WizardUserSetTextBox3.Text;
                m_UnmaskChecked = WizardUserSetCheckBox1.Checked;
                m_SetFlag = true;
                DialogResult = DialogResult.OK;

                FormNext(this, new EventArgs());
            }

        }

        //Skip button
        private void WizardUserSetSkip_Click(object sender, EventArgs e)
        {
            if (FormSkip != null)
            {
                // Clears the stored values and both password boxes but leaves the user name box
                // text as it is.
                m_User = "";
                m_Pass1 = "";
                m_Pass2 = "";
                WizardUserSetTextBox2.Text = "";
                WizardUserSetTextBox3.Text = "";
                m_SetFlag = false;
                DialogResult = DialogResult.No;

                FormSkip(this, new EventArgs());
            }
        }


        //"Show Password"(Unmask) check changed
        private void WizardUserSetCheckBox1_CheckedStateChanged(object sender, EventArgs e)
        {
            if (WizardUserSetCheckBox1.Checked)
            {
                // A PasswordChar of (char)0 shows the text in plain form, and '*' masks it again.
                WizardUserSetTextBox2.PasswordChar = (char)0;
                WizardUserSetTextBox3.PasswordChar = (char)0;
            }
            else
            {
                WizardUserSetTextBox2.PasswordChar = '*';
                WizardUserSetTextBox3.PasswordChar = '*';
            }

            CheckSetting();
        }


        //User, Pass1 & Pass2 Name Text Changed...
        private void WizardUserSet_TextChanged(object sender, EventArgs e)
        {
            CheckSetting();
        }


        //All Name Text Exists ---> Next button is Enable
        private void CheckSetting()
        {
            // The passwords are not compared here. For example, user "a", Pass1 "x" and Pass2 ""
            // leaves Next disabled, while "a", "x", "y" enables it.
            if (WizardUserSetTextBox1.Text != "" && WizardUserSetTextBox2.Text != "" && WizardUserSetTextBox3.Text != "")
            {
                WizardUserSetNext.Enabled = true;
            }
            else
            {
                WizardUserSetNext.Enabled = false;
            }
        }


        //Transparent setting (Image: Magenta)
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // A fresh copy of the resource image is made on each paint, its magenta pixels are
            // made transparent, and it is drawn at the top-left corner.
            bitmap?.Dispose();
            bitmap = new Bitmap(Resources.EU_OSK_USER);
            bitmap.MakeTransparent(Color.Magenta);
            e.Graphics.DrawImage(bitmap, new Point(0, 0));
        }


        //Form Closing Event
        private void WizardUserSetDlg_FormClosing(object sender, FormClosingEventArgs e)
        {

            // The question is asked only when no result has been set and exit is not yet
            // confirmed. For example, clicking [X] with DialogResult None asks; any answer other
            // than Yes leaves m_Close false, so e.Cancel keeps the form open.
            if ((DialogResult == DialogResult.None) && (m_Close == false))
            {
                if (e.Cancel == false && m_Close == false)
                {  //If [X] button, "Close" or not
                    MessageClosingQuestion(FormClose);   //When "Application Exit" dialog is cancelled,

                    if (m_Close == false) e.Cancel = true;   //this program should not exit.
                }
            }
            else
            {
                // Otherwise the close proceeds, and the flag is reset so a later close of this
                // form is judged afresh.
                m_Close = false;
            }
        }


        //"Application Exit" dialog
        private void MessageClosingQuestion(EventHandler eHandler)
        {
            // Yes marks exit as confirmed and raises the handler if one is set. No clears
            // DialogResult so a pending Cancel does not close the form. Any other answer changes
            // nothing.
            DialogResult result = UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication);

            switch (result)
            {
                case DialogResult.Yes:   //close application
                    m_Close = true;
                    if (eHandler != null)
                    {
                        eHandler(this, new EventArgs());
                    }
                    break;

                case DialogResult.No:   //continue
                    DialogResult = DialogResult.None;
                    m_Close = false;
                    break;

                default:
                    break;
            }
        }


        //TextBox Enter --> All selection
        private void WizardUserSetTextBox1_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry means typing replaces the existing text.
            WizardUserSetTextBox1.SelectAll();
        }
        private void WizardUserSetTextBox2_Enter(object sender, EventArgs e)
        {
            WizardUserSetTextBox2.SelectAll();
        }
        private void WizardUserSetTextBox3_Enter(object sender, EventArgs e)
        {
            WizardUserSetTextBox3.SelectAll();
        }

    }
}
