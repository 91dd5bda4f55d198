namespace TaldeRia
{
    partial class WizardStartDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardStartDlg));
            this.XMCWizardLabel1 = new System.Windows.Forms.Label();
            this.WizardStartCancel = new System.Windows.Forms.Button();
            this.WizardStartNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // XMCWizardLabel1
            // 
            this.XMCWizardLabel1.AccessibleDescription = null;
            this.XMCWizardLabel1.AccessibleName = null;
            resources.ApplyResources(this.XMCWizardLabel1, "XMCWizardLabel1");
            this.XMCWizardLabel1.Name = "XMCWizardLabel1";
            // 
            // WizardStartCancel
            // 
            this.WizardStartCancel.AccessibleDescription = null;
            this.WizardStartCancel.AccessibleName = null;
            resources.ApplyResources(this.WizardStartCancel, "WizardStartCancel");
            this.WizardStartCancel.BackgroundImage = null;
            this.WizardStartCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.WizardStartCancel.Font = null;
            this.WizardStartCancel.Name = "WizardStartCancel";
            this.WizardStartCancel.UseVisualStyleBackColor = true;
            this.WizardStartCancel.Click += new System.EventHandler(this.WizardStartCancel_Click);
            // 
            // WizardStartNext
            // 
            this.WizardStartNext.AccessibleDescription = null;
            this.WizardStartNext.AccessibleName = null;
            resources.ApplyResources(this.WizardStartNext, "WizardStartNext");
            this.WizardStartNext.BackgroundImage = null;
            this.WizardStartNext.Font = null;
            this.WizardStartNext.Name = "WizardStartNext";
            this.WizardStartNext.UseVisualStyleBackColor = true;
            this.WizardStartNext.Click += new System.EventHandler(this.WizardStartNext_Click);
            // 
            // WizardStartDlg
            // 
            this.AcceptButton = this.WizardStartNext;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.WizardStartNext);
            this.Controls.Add(this.WizardStartCancel);
            this.Controls.Add(this.XMCWizardLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardStartDlg";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WizardStartDlg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label XMCWizardLabel1;
        private System.Windows.Forms.Button WizardStartCancel;
        private System.Windows.Forms.Button WizardStartNext;
    }
}
