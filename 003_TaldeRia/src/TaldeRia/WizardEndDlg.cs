/*
 * Final wizard page offering two ways on, Next and Backup, each raising its own event. A button
 * sets DialogResult to OK before raising its event; for a modal dialog that closes it, and
 * FormClosing then only resets CloseFlag. Any other close, with DialogResult still None, asks
 * whether to quit the application and cancels the close unless the user confirms.
 */
using System;
using System.Windows.Forms;

namespace TaldeRia {
	/// <summary>
	/// WizardEndDlg Class
	/// </summary>
	public class WizardEndDlg : Form {

#region Windows Form Designer generated code
		/// <summary>
		/// WizardEndDlg Constructor
		/// </summary>
		public WizardEndDlg() : base() {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer components;	// Required designer variable.
		private System.Windows.Forms.Button WizardEndNextNormal;
		private System.Windows.Forms.Label XMCWizardLabel1;
		private System.Windows.Forms.Button WizardEndNextBackup;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardEndDlg));
			this.WizardEndNextNormal = new System.Windows.Forms.Button();
			this.XMCWizardLabel1 = new System.Windows.Forms.Label();
			this.WizardEndNextBackup = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// WizardEndNextNormal
			// 
			this.WizardEndNextNormal.AccessibleDescription = null;
			this.WizardEndNextNormal.AccessibleName = null;
			resources.ApplyResources(this.WizardEndNextNormal, "WizardEndNextNormal");
			this.WizardEndNextNormal.BackgroundImage = null;
			this.WizardEndNextNormal.Font = null;
			this.WizardEndNextNormal.Name = "WizardEndNextNormal";
			this.WizardEndNextNormal.TabStop = false;
			this.WizardEndNextNormal.UseVisualStyleBackColor = true;
			this.WizardEndNextNormal.Click += new System.EventHandler(this.WizardStartNextNormal_Click);
			// 
			// XMCWizardLabel1
			// 
			this.XMCWizardLabel1.AccessibleDescription = null;
			this.XMCWizardLabel1.AccessibleName = null;
			resources.ApplyResources(this.XMCWizardLabel1, "XMCWizardLabel1");
			this.XMCWizardLabel1.Name = "XMCWizardLabel1";
			// 
			// WizardEndNextBackup
			// 
			this.WizardEndNextBackup.AccessibleDescription = null;
			this.WizardEndNextBackup.AccessibleName = null;
			resources.ApplyResources(this.WizardEndNextBackup, "WizardEndNextBackup");
			this.WizardEndNextBackup.BackgroundImage = null;
			this.WizardEndNextBackup.Font = null;
			this.WizardEndNextBackup.Name = "WizardEndNextBackup";
			this.WizardEndNextBackup.TabStop = false;
			this.WizardEndNextBackup.UseVisualStyleBackColor = true;
			this.WizardEndNextBackup.Click += new System.EventHandler(this.WizardStartNextBackup_Click);
			// 
			// WizardEndDlg
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.XMCWizardLabel1);
			this.Controls.Add(this.WizardEndNextBackup);
			this.Controls.Add(this.WizardEndNextNormal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardEndDlg";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WizardEndDlg_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
#endregion

		/// <summary>
		/// Occurs when Backup button event.
		/// </summary>
		public event EventHandler XMCBackupNextEvent;
		/// <summary>
		/// Occurs when Next button event.
		/// </summary>
		public event EventHandler Next1;
		/// <summary>
		/// Occurs when FormClose event.
		/// </summary>
		public event EventHandler FormCloseEvent;
		bool m_Close = false;

		/// <summary>
		/// Close Flag
		/// </summary>
		/// <value>set/get. Close Flag</value>
		public bool CloseFlag {
			get {
				return m_Close;
			}
			set {
				m_Close = value;
			}
		}
        
		// Backup Button click
		void WizardStartNextBackup_Click(object sender, System.EventArgs e)
		{
			// With no subscriber the click does nothing: DialogResult stays None and the dialog
			// stays open.
			if (XMCBackupNextEvent != null) {
				DialogResult = DialogResult.OK;
				XMCBackupNextEvent(this, new EventArgs());
			}
		}

		// Next Button click
		void WizardStartNextNormal_Click(object sender, System.EventArgs e)
		{
			if (Next1 != null) {
				DialogResult = DialogResult.OK;
				Next1(this, new EventArgs());
			}
		}

		void WizardEndDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The owner can set CloseFlag to skip the question for one close; any close that
			// reaches the else branch clears it.
			if((DialogResult == DialogResult.None) && (m_Close == false)) {
				if(e.Cancel == false && m_Close == false) {
					// MessageClosingQuestion sets m_Close only on Yes, so m_Close here carries the
					// user's answer.
					MessageClosingQuestion(FormCloseEvent);
					if (m_Close == false) {
						e.Cancel = true;
						return;
					}
				}
			}else{
				m_Close = false;
			}
		}

		void MessageClosingQuestion(EventHandler eHandler)
		{
			// Yes marks the close as approved and raises FormCloseEvent before the form has
			// actually closed. No, or any other result, leaves m_Close false, so FormClosing
			// cancels the close.
			DialogResult wResult = UMessage.ShowAppQuestionMessage(UMessage.AppQuestion.kAppQuestion_CloseApplication);
			switch (wResult) {
				case DialogResult.Yes:
					m_Close = true;
					if (eHandler != null) {
						eHandler(this, new EventArgs());
					}
					break;
				case DialogResult.No:
					this.DialogResult = DialogResult.None;
					m_Close = false;
					break;
			}
		}
	}
}
