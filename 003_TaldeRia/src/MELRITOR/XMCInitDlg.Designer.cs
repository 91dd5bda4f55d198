namespace MELRITOR
{
    partial class XMCInitDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XMCInitDlg));
            this.XMCInitCancel = new System.Windows.Forms.Button();
            this.XMCInitLabel2 = new System.Windows.Forms.Label();
            this.XMCInitLabel1 = new System.Windows.Forms.Label();
            this.XMCInitFinish = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // XMCInitCancel
            // 
            this.XMCInitCancel.AccessibleDescription = null;
            this.XMCInitCancel.AccessibleName = null;
            resources.ApplyResources(this.XMCInitCancel, "XMCInitCancel");
            this.XMCInitCancel.BackgroundImage = null;
            this.XMCInitCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.XMCInitCancel.Font = null;
            this.XMCInitCancel.Name = "XMCInitCancel";
            this.XMCInitCancel.UseVisualStyleBackColor = true;
            this.XMCInitCancel.Click += new System.EventHandler(this.XMCInitCancel_Click);
            // 
            // XMCInitLabel2
            // 
            this.XMCInitLabel2.AccessibleDescription = null;
            this.XMCInitLabel2.AccessibleName = null;
            resources.ApplyResources(this.XMCInitLabel2, "XMCInitLabel2");
            this.XMCInitLabel2.Font = null;
            this.XMCInitLabel2.Name = "XMCInitLabel2";
            // 
            // XMCInitLabel1
            // 
            this.XMCInitLabel1.AccessibleDescription = null;
            this.XMCInitLabel1.AccessibleName = null;
            resources.ApplyResources(this.XMCInitLabel1, "XMCInitLabel1");
            this.XMCInitLabel1.Name = "XMCInitLabel1";
            // 
            // XMCInitFinish
            // 
            this.XMCInitFinish.AccessibleDescription = null;
            this.XMCInitFinish.AccessibleName = null;
            resources.ApplyResources(this.XMCInitFinish, "XMCInitFinish");
            this.XMCInitFinish.BackgroundImage = null;
            this.XMCInitFinish.Font = null;
            this.XMCInitFinish.Name = "XMCInitFinish";
            this.XMCInitFinish.UseVisualStyleBackColor = true;
            this.XMCInitFinish.Click += new System.EventHandler(this.XMCInitNext_Click);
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
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // XMCInitDlg
            // 
            this.AcceptButton = this.XMCInitFinish;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.XMCInitCancel;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.XMCInitFinish);
            this.Controls.Add(this.XMCInitCancel);
            this.Controls.Add(this.XMCInitLabel1);
            this.Controls.Add(this.XMCInitLabel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XMCInitDlg";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XMCInitDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button XMCInitCancel;
        private System.Windows.Forms.Label XMCInitLabel2;
        private System.Windows.Forms.Label XMCInitLabel1;
        private System.Windows.Forms.Button XMCInitFinish;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
