/*
 * The owner fills the form through CardSerialNumber, InitAppletView and SetAppletListItem, then
 * waits for Next2, which the OK button and an unflagged close both raise; the form does not close
 * itself on OK. Setting CloseFlag first lets the owner close it once without a second Next2.
 */
using System;
using System.Windows.Forms;

namespace TaldeRia
{
    /// <summary>
    /// Shows the card's serial number and its applets (ID and version).
    /// </summary>
    public class CardInfoDlg : Form
    {
        /// <summary>
        /// Raised by the OK button and by any other close, so the owner can close the dialog.
        /// </summary>
        public event EventHandler Next2;
        /// <summary>
        /// Cleared by the next close that skips the report, so a set flag covers one close.
        /// </summary>
        private bool m_Close = false;

        public bool CloseFlag
        {
            get { return m_Close; }
            set { m_Close = value; }
        }

        public string CardSerialNumber
        {
            // Reads and writes the label itself; no copy is kept.
            get { return CardInfoLabel2.Text; }
            set { CardInfoLabel2.Text = value; }
        }

        public CardInfoDlg() : base()
        {
            InitializeComponent();
        }

        public void InitAppletView()
        {
            appletListView.Items.Clear();
        }

        /// <summary>
        /// Adds a row: the applet ID, then its version.
        /// </summary>
        public void SetAppletListItem(string[] l_str)
        {
            // Image index -1 shows no icon; in the details view only the first two strings get a
            // column, ID then version.
            appletListView.Items.Add(new ListViewItem(l_str, -1));
        }

        private void CardInfoFinish_Click(object sender, EventArgs e)
        {
            if (Next2 != null)
            {
                Next2(this, new EventArgs());
            }
        }

        private void CardInfoDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK sets no DialogResult and the form has no CancelButton, so Esc does not close it
            // and pressing OK never reaches this test.
            if ((DialogResult == DialogResult.Cancel) && m_Close == false)
            {
                if (Next2 != null)
                {
                    Next2(this, new EventArgs());
                }
            }
            else
            {
                m_Close = false;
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
        private Label CardInfoLabel1;
        private Label CardInfoLabel2;
        private Label CardInfoLabel3;
        private ListView appletListView;
        private ColumnHeader appletID;
        private ColumnHeader appletVersion;
        private Button CardInfoFinish;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardInfoDlg));
            this.CardInfoLabel1 = new System.Windows.Forms.Label();
            this.CardInfoLabel2 = new System.Windows.Forms.Label();
            this.CardInfoLabel3 = new System.Windows.Forms.Label();
            this.appletListView = new System.Windows.Forms.ListView();
            this.appletID = new System.Windows.Forms.ColumnHeader();
            this.appletVersion = new System.Windows.Forms.ColumnHeader();
            this.CardInfoFinish = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CardInfoLabel1 .. CardInfoLabel3
            // 
            resources.ApplyResources(this.CardInfoLabel1, "CardInfoLabel1");
            this.CardInfoLabel1.Name = "CardInfoLabel1";
            resources.ApplyResources(this.CardInfoLabel2, "CardInfoLabel2");
            this.CardInfoLabel2.Name = "CardInfoLabel2";
            resources.ApplyResources(this.CardInfoLabel3, "CardInfoLabel3");
            this.CardInfoLabel3.Name = "CardInfoLabel3";
            // 
            // appletListView
            // 
            resources.ApplyResources(this.appletListView, "appletListView");
            this.appletListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.appletID,
            this.appletVersion});
            this.appletListView.FullRowSelect = true;
            this.appletListView.MultiSelect = false;
            this.appletListView.Name = "appletListView";
            this.appletListView.UseCompatibleStateImageBehavior = false;
            this.appletListView.View = System.Windows.Forms.View.Details;
            resources.ApplyResources(this.appletID, "appletID");
            resources.ApplyResources(this.appletVersion, "appletVersion");
            // 
            // CardInfoFinish
            // 
            resources.ApplyResources(this.CardInfoFinish, "CardInfoFinish");
            this.CardInfoFinish.Name = "CardInfoFinish";
            this.CardInfoFinish.UseVisualStyleBackColor = true;
            this.CardInfoFinish.Click += new System.EventHandler(this.CardInfoFinish_Click);
            // 
            // CardInfoDlg
            // 
            this.AcceptButton = this.CardInfoFinish;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.CardInfoFinish);
            this.Controls.Add(this.appletListView);
            this.Controls.Add(this.CardInfoLabel3);
            this.Controls.Add(this.CardInfoLabel2);
            this.Controls.Add(this.CardInfoLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CardInfoDlg";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CardInfoDlg_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
