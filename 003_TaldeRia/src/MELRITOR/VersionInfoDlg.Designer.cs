namespace MELRITOR
{
    partial class VersionInfoDlg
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
            this.VersionInfoLabel2.Name = "VersionInfoLabel2";
            // 
            // VersionInfoLabel3
            // 
            this.VersionInfoLabel3.AccessibleDescription = null;
            this.VersionInfoLabel3.AccessibleName = null;
            resources.ApplyResources(this.VersionInfoLabel3, "VersionInfoLabel3");
            this.VersionInfoLabel3.Name = "VersionInfoLabel3";
            // 
            // VersionInfoLabel4
            // 
            this.VersionInfoLabel4.AccessibleDescription = null;
            this.VersionInfoLabel4.AccessibleName = null;
            resources.ApplyResources(this.VersionInfoLabel4, "VersionInfoLabel4");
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionInfoDlg";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VersionInfoDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label VersionInfoLabel1;
        private System.Windows.Forms.Button VersionInfoFinish;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label VersionInfoLabel2;
        private System.Windows.Forms.Label VersionInfoLabel3;
        private System.Windows.Forms.Label VersionInfoLabel4;
    }
}
