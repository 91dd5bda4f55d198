namespace TaldeRia
{
    partial class WizardUserSetDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardUserSetDlg));
            this.WizardUserSetCheckBox1 = new System.Windows.Forms.CheckBox();
            this.WizardUserSetCancel = new System.Windows.Forms.Button();
            this.WizardUserSetBack = new System.Windows.Forms.Button();
            this.WizardUserSetNext = new System.Windows.Forms.Button();
            this.WizardUserSetTextBox1 = new System.Windows.Forms.TextBox();
            this.WizardUserSetLabel6 = new System.Windows.Forms.Label();
            this.WizardUserSetLabel5 = new System.Windows.Forms.Label();
            this.WizardUserSetLabel9 = new System.Windows.Forms.Label();
            this.WizardUserSetLabel7 = new System.Windows.Forms.Label();
            this.WizardUserSetLabel8 = new System.Windows.Forms.Label();
            this.WizardUserSetLabel4 = new System.Windows.Forms.Label();
            this.WizardUserSetLabel3 = new System.Windows.Forms.Label();
            this.WizardUserSetLabel2 = new System.Windows.Forms.Label();
            this.WizardUserSetLabel1 = new System.Windows.Forms.Label();
            this.WizardUserSetSkip = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.WizardUserSetTextBox2 = new System.Windows.Forms.TextBox();
            this.WizardUserSetTextBox3 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // WizardUserSetCheckBox1
            // 
            this.WizardUserSetCheckBox1.AccessibleDescription = null;
            this.WizardUserSetCheckBox1.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetCheckBox1, "WizardUserSetCheckBox1");
            this.WizardUserSetCheckBox1.BackgroundImage = null;
            this.WizardUserSetCheckBox1.Font = null;
            this.WizardUserSetCheckBox1.Name = "WizardUserSetCheckBox1";
            this.WizardUserSetCheckBox1.UseVisualStyleBackColor = true;
            this.WizardUserSetCheckBox1.CheckStateChanged += new System.EventHandler(this.WizardUserSetCheckBox1_CheckedStateChanged);
            // 
            // WizardUserSetCancel
            // 
            this.WizardUserSetCancel.AccessibleDescription = null;
            this.WizardUserSetCancel.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetCancel, "WizardUserSetCancel");
            this.WizardUserSetCancel.BackgroundImage = null;
            this.WizardUserSetCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.WizardUserSetCancel.Font = null;
            this.WizardUserSetCancel.Name = "WizardUserSetCancel";
            this.WizardUserSetCancel.UseVisualStyleBackColor = true;
            this.WizardUserSetCancel.Click += new System.EventHandler(this.WizardUserSetCancel_Click);
            // 
            // WizardUserSetBack
            // 
            this.WizardUserSetBack.AccessibleDescription = null;
            this.WizardUserSetBack.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetBack, "WizardUserSetBack");
            this.WizardUserSetBack.BackgroundImage = null;
            this.WizardUserSetBack.Font = null;
            this.WizardUserSetBack.Name = "WizardUserSetBack";
            this.WizardUserSetBack.UseVisualStyleBackColor = true;
            this.WizardUserSetBack.Click += new System.EventHandler(this.WizardUserSetBack_Click);
            // 
            // WizardUserSetNext
            // 
            this.WizardUserSetNext.AccessibleDescription = null;
            this.WizardUserSetNext.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetNext, "WizardUserSetNext");
            this.WizardUserSetNext.BackgroundImage = null;
            this.WizardUserSetNext.Font = null;
            this.WizardUserSetNext.Name = "WizardUserSetNext";
            this.WizardUserSetNext.UseVisualStyleBackColor = true;
            this.WizardUserSetNext.Click += new System.EventHandler(this.WizardUserSetNext_Click);
            // 
            // WizardUserSetTextBox1
            // 
            this.WizardUserSetTextBox1.AccessibleDescription = null;
            this.WizardUserSetTextBox1.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetTextBox1, "WizardUserSetTextBox1");
            this.WizardUserSetTextBox1.BackgroundImage = null;
            this.WizardUserSetTextBox1.Name = "WizardUserSetTextBox1";
            this.WizardUserSetTextBox1.ShortcutsEnabled = false;
            this.WizardUserSetTextBox1.TextChanged += new System.EventHandler(this.WizardUserSet_TextChanged);
            this.WizardUserSetTextBox1.Enter += new System.EventHandler(this.WizardUserSetTextBox1_Enter);
            // 
            // WizardUserSetLabel6
            // 
            this.WizardUserSetLabel6.AccessibleDescription = null;
            this.WizardUserSetLabel6.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetLabel6, "WizardUserSetLabel6");
            this.WizardUserSetLabel6.Font = null;
            this.WizardUserSetLabel6.Name = "WizardUserSetLabel6";
            // 
            // WizardUserSetLabel5
            // 
            this.WizardUserSetLabel5.AccessibleDescription = null;
            this.WizardUserSetLabel5.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetLabel5, "WizardUserSetLabel5");
            this.WizardUserSetLabel5.Font = null;
            this.WizardUserSetLabel5.Name = "WizardUserSetLabel5";
            // 
            // WizardUserSetLabel9
            // 
            this.WizardUserSetLabel9.AccessibleDescription = null;
            this.WizardUserSetLabel9.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetLabel9, "WizardUserSetLabel9");
            this.WizardUserSetLabel9.Font = null;
            this.WizardUserSetLabel9.ForeColor = System.Drawing.Color.Red;
            this.WizardUserSetLabel9.Name = "WizardUserSetLabel9";
            // 
            // WizardUserSetLabel7
            // 
            this.WizardUserSetLabel7.AccessibleDescription = null;
            this.WizardUserSetLabel7.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetLabel7, "WizardUserSetLabel7");
            this.WizardUserSetLabel7.Font = null;
            this.WizardUserSetLabel7.ForeColor = System.Drawing.Color.Red;
            this.WizardUserSetLabel7.Name = "WizardUserSetLabel7";
            // 
            // WizardUserSetLabel8
            // 
            this.WizardUserSetLabel8.AccessibleDescription = null;
            this.WizardUserSetLabel8.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetLabel8, "WizardUserSetLabel8");
            this.WizardUserSetLabel8.Font = null;
            this.WizardUserSetLabel8.ForeColor = System.Drawing.Color.Red;
            this.WizardUserSetLabel8.Name = "WizardUserSetLabel8";
            // 
            // WizardUserSetLabel4
            // 
            this.WizardUserSetLabel4.AccessibleDescription = null;
            this.WizardUserSetLabel4.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetLabel4, "WizardUserSetLabel4");
            this.WizardUserSetLabel4.Font = null;
            this.WizardUserSetLabel4.Name = "WizardUserSetLabel4";
            // 
            // WizardUserSetLabel3
            // 
            this.WizardUserSetLabel3.AccessibleDescription = null;
            this.WizardUserSetLabel3.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetLabel3, "WizardUserSetLabel3");
            this.WizardUserSetLabel3.Font = null;
            this.WizardUserSetLabel3.ForeColor = System.Drawing.Color.Red;
            this.WizardUserSetLabel3.Name = "WizardUserSetLabel3";
            // 
            // WizardUserSetLabel2
            // 
            this.WizardUserSetLabel2.AccessibleDescription = null;
            this.WizardUserSetLabel2.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetLabel2, "WizardUserSetLabel2");
            this.WizardUserSetLabel2.Font = null;
            this.WizardUserSetLabel2.Name = "WizardUserSetLabel2";
            // 
            // WizardUserSetLabel1
            // 
            this.WizardUserSetLabel1.AccessibleDescription = null;
            this.WizardUserSetLabel1.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetLabel1, "WizardUserSetLabel1");
            this.WizardUserSetLabel1.Name = "WizardUserSetLabel1";
            // 
            // WizardUserSetSkip
            // 
            this.WizardUserSetSkip.AccessibleDescription = null;
            this.WizardUserSetSkip.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetSkip, "WizardUserSetSkip");
            this.WizardUserSetSkip.BackgroundImage = null;
            this.WizardUserSetSkip.Font = null;
            this.WizardUserSetSkip.Name = "WizardUserSetSkip";
            this.WizardUserSetSkip.UseVisualStyleBackColor = true;
            this.WizardUserSetSkip.Click += new System.EventHandler(this.WizardUserSetSkip_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // WizardUserSetTextBox2
            // 
            this.WizardUserSetTextBox2.AccessibleDescription = null;
            this.WizardUserSetTextBox2.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetTextBox2, "WizardUserSetTextBox2");
            this.WizardUserSetTextBox2.BackgroundImage = null;
            this.WizardUserSetTextBox2.Name = "WizardUserSetTextBox2";
            this.WizardUserSetTextBox2.ShortcutsEnabled = false;
            this.WizardUserSetTextBox2.TextChanged += new System.EventHandler(this.WizardUserSet_TextChanged);
            this.WizardUserSetTextBox2.Enter += new System.EventHandler(this.WizardUserSetTextBox2_Enter);
            // 
            // WizardUserSetTextBox3
            // 
            this.WizardUserSetTextBox3.AccessibleDescription = null;
            this.WizardUserSetTextBox3.AccessibleName = null;
            resources.ApplyResources(this.WizardUserSetTextBox3, "WizardUserSetTextBox3");
            this.WizardUserSetTextBox3.BackgroundImage = null;
            this.WizardUserSetTextBox3.Name = "WizardUserSetTextBox3";
            this.WizardUserSetTextBox3.ShortcutsEnabled = false;
            this.WizardUserSetTextBox3.TextChanged += new System.EventHandler(this.WizardUserSet_TextChanged);
            this.WizardUserSetTextBox3.Enter += new System.EventHandler(this.WizardUserSetTextBox3_Enter);
            // 
            // WizardUserSetDlg
            // 
            this.AcceptButton = this.WizardUserSetNext;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.WizardUserSetLabel9);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.WizardUserSetCheckBox1);
            this.Controls.Add(this.WizardUserSetSkip);
            this.Controls.Add(this.WizardUserSetCancel);
            this.Controls.Add(this.WizardUserSetBack);
            this.Controls.Add(this.WizardUserSetNext);
            this.Controls.Add(this.WizardUserSetTextBox3);
            this.Controls.Add(this.WizardUserSetTextBox2);
            this.Controls.Add(this.WizardUserSetTextBox1);
            this.Controls.Add(this.WizardUserSetLabel6);
            this.Controls.Add(this.WizardUserSetLabel5);
            this.Controls.Add(this.WizardUserSetLabel7);
            this.Controls.Add(this.WizardUserSetLabel8);
            this.Controls.Add(this.WizardUserSetLabel4);
            this.Controls.Add(this.WizardUserSetLabel3);
            this.Controls.Add(this.WizardUserSetLabel1);
            this.Controls.Add(this.WizardUserSetLabel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardUserSetDlg";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WizardUserSetDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox WizardUserSetCheckBox1;
        private System.Windows.Forms.Button WizardUserSetCancel;
        private System.Windows.Forms.Button WizardUserSetBack;
        private System.Windows.Forms.Button WizardUserSetNext;
        private System.Windows.Forms.TextBox WizardUserSetTextBox1;
        private System.Windows.Forms.Label WizardUserSetLabel6;
        private System.Windows.Forms.Label WizardUserSetLabel5;
        private System.Windows.Forms.Label WizardUserSetLabel9;
        private System.Windows.Forms.Label WizardUserSetLabel7;
        private System.Windows.Forms.Label WizardUserSetLabel8;
        private System.Windows.Forms.Label WizardUserSetLabel4;
        private System.Windows.Forms.Label WizardUserSetLabel3;
        private System.Windows.Forms.Label WizardUserSetLabel2;
        private System.Windows.Forms.Label WizardUserSetLabel1;
        private System.Windows.Forms.Button WizardUserSetSkip;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox WizardUserSetTextBox2;
        private System.Windows.Forms.TextBox WizardUserSetTextBox3;
    }
}
