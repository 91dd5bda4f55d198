using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TaldeRia {

	/// <summary>
	/// VersionInfoDlg Class
	/// </summary>
	public class VersionInfoDlg : Form {

#region Windows Form Designer generated code
		/// <summary>
		/// VersionInfoDlg Constructor
		/// </summary>
		public VersionInfoDlg() : base() {
			InitializeComponent();

			// Location is the path of the loaded assembly file, and both the version info and the
			// icon are read from that file.
			string strExe = Assembly.GetExecutingAssembly().Location;
			FileVersionInfo wVerInfo = FileVersionInfo.GetVersionInfo(strExe);
			Icon wIcon = Icon.ExtractAssociatedIcon(strExe);
			this.pictureBox1.Image = wIcon.ToBitmap();

			string wCopyRight = wVerInfo.LegalCopyright;
			int wIndex =wCopyRight.LastIndexOf("All Rights Reserved");

			if(wIndex != -1)
			{
				wCopyRight = wCopyRight.Remove(wIndex);
			}

			VersionInfoLabel1.Text = wVerInfo.FileDescription;
			VersionInfoLabel2.Text = StringTable.A30_DLG_TEXT_VERSION + " " + wVerInfo.FileVersion;
			VersionInfoLabel3.Text = wCopyRight;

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
		private System.Windows.Forms.Label VersionInfoLabel1;
		private System.Windows.Forms.Button VersionInfoFinish;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label VersionInfoLabel2;
		private System.Windows.Forms.Label VersionInfoLabel3;
		private System.Windows.Forms.Label VersionInfoLabel4;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionInfoDlg));
			this.VersionInfoLabel1 = new System.Windows.Forms.Label();
			this.VersionInfoFinish = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.VersionInfoLabel2 = new System.Windows.Forms.Label();
			this.VersionInfoLabel3 = new System.Windows.Forms.Label();
			this.VersionInfoLabel4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// VersionInfoLabel1
			// 
			this.VersionInfoLabel1.AccessibleDescription = null;
			this.VersionInfoLabel1.AccessibleName = null;
			resources.ApplyResources(this.VersionInfoLabel1, "VersionInfoLabel1");
			this.VersionInfoLabel1.Font = null;
			this.VersionInfoLabel1.Name = "VersionInfoLabel1";
			// 
			// VersionInfoFinish
			// 
			this.VersionInfoFinish.AccessibleDescription = null;
			this.VersionInfoFinish.AccessibleName = null;
			resources.ApplyResources(this.VersionInfoFinish, "VersionInfoFinish");
			this.VersionInfoFinish.BackgroundImage = null;
			this.VersionInfoFinish.Font = null;
			this.VersionInfoFinish.Name = "VersionInfoFinish";
			this.VersionInfoFinish.UseVisualStyleBackColor = true;
			this.VersionInfoFinish.Click += new System.EventHandler(this.VersionInfoNext_Click);
			// 
			// pictureBox1
			// 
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
			// 
			// VersionInfoLabel2
			// 
			this.VersionInfoLabel2.AccessibleDescription = null;
			this.VersionInfoLabel2.AccessibleName = null;
			resources.ApplyResources(this.VersionInfoLabel2, "VersionInfoLabel2");
			this.VersionInfoLabel2.Font = null;
			this.VersionInfoLabel2.Name = "VersionInfoLabel2";
			// 
			// VersionInfoLabel3
			// 
			this.VersionInfoLabel3.AccessibleDescription = null;
			this.VersionInfoLabel3.AccessibleName = null;
			resources.ApplyResources(this.VersionInfoLabel3, "VersionInfoLabel3");
			this.VersionInfoLabel3.Font = null;
			this.VersionInfoLabel3.Name = "VersionInfoLabel3";
			// 
			// VersionInfoLabel4
			// 
			this.VersionInfoLabel4.AccessibleDescription = null;
			this.VersionInfoLabel4.AccessibleName = null;
			resources.ApplyResources(this.VersionInfoLabel4, "VersionInfoLabel4");
			this.VersionInfoLabel4.Font = null;
			this.VersionInfoLabel4.Name = "VersionInfoLabel4";
			// 
			// VersionInfoDlg
			// 
			this.AcceptButton = this.VersionInfoFinish;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.VersionInfoFinish);
			this.Controls.Add(this.VersionInfoLabel1);
			this.Controls.Add(this.VersionInfoLabel4);
			this.Controls.Add(this.VersionInfoLabel3);
			this.Controls.Add(this.VersionInfoLabel2);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VersionInfoDlg";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.VersionInfoDlg_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VersionInfoDlg_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
#endregion

		/// <summary>
		/// Occurs when Finish button event.
		/// </summary>
		public event EventHandler Next2;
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
    
		// Finish Button click
		void VersionInfoNext_Click(object sender, System.EventArgs e)
		{
			if(Next2 != null) {
				Next2(this, new EventArgs());
			}
		}
 
		void VersionInfoDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A close with DialogResult Cancel and CloseFlag unset fires Next2 as if Finish had
			// been pressed. Any other close clears the flag, so it suppresses only one close and
			// must be set again before the next one.
			if((DialogResult == DialogResult.Cancel) && m_Close == false) {
				if(Next2 != null) {
					Next2(this, new EventArgs());
				}
			}else{
				m_Close = false;
			}
		}
		
		void VersionInfoDlg_Load(object sender, EventArgs e)
		{
			
		}
	}
}
