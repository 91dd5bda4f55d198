namespace TaldeRia
{
    partial class CameraEditDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraEditDlg));
            this.CameraEditFinish = new System.Windows.Forms.Button();
            this.CameraEditCancel = new System.Windows.Forms.Button();
            this.CameraEditTextBox1 = new System.Windows.Forms.TextBox();
            this.CameraEditLabel6 = new System.Windows.Forms.Label();
            this.CameraEditLabel5 = new System.Windows.Forms.Label();
            this.CameraEditLabel4 = new System.Windows.Forms.Label();
            this.CameraEditLabel3 = new System.Windows.Forms.Label();
            this.CameraEditLabel1 = new System.Windows.Forms.Label();
            this.CameraEditLabel2 = new System.Windows.Forms.Label();
            this.CameraEditTextBox2 = new System.Windows.Forms.TextBox();
            this.CameraEditTextBox3 = new System.Windows.Forms.TextBox();
            this.CameraEditLabel9 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // CameraEditFinish
            // 
            this.CameraEditFinish.AccessibleDescription = null;
            this.CameraEditFinish.AccessibleName = null;
            resources.ApplyResources(this.CameraEditFinish, "CameraEditFinish");
            this.CameraEditFinish.BackgroundImage = null;
            this.CameraEditFinish.Font = null;
            this.CameraEditFinish.Name = "CameraEditFinish";
            this.CameraEditFinish.UseVisualStyleBackColor = true;
            this.CameraEditFinish.Click += new System.EventHandler(this.CameraEditFinish_Click);
            // 
            // CameraEditCancel
            // 
            this.CameraEditCancel.AccessibleDescription = null;
            this.CameraEditCancel.AccessibleName = null;
            resources.ApplyResources(this.CameraEditCancel, "CameraEditCancel");
            this.CameraEditCancel.BackgroundImage = null;
            this.CameraEditCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CameraEditCancel.Font = null;
            this.CameraEditCancel.Name = "CameraEditCancel";
            this.CameraEditCancel.UseVisualStyleBackColor = true;
            this.CameraEditCancel.Click += new System.EventHandler(this.CameraEditCancel_Click);
            // 
            // CameraEditTextBox1
            // 
            this.CameraEditTextBox1.AccessibleDescription = null;
            this.CameraEditTextBox1.AccessibleName = null;
            resources.ApplyResources(this.CameraEditTextBox1, "CameraEditTextBox1");
            this.CameraEditTextBox1.BackgroundImage = null;
            this.CameraEditTextBox1.Name = "CameraEditTextBox1";
            this.CameraEditTextBox1.ShortcutsEnabled = false;
            // 
            // CameraEditLabel6
            // 
            this.CameraEditLabel6.AccessibleDescription = null;
            this.CameraEditLabel6.AccessibleName = null;
            resources.ApplyResources(this.CameraEditLabel6, "CameraEditLabel6");
            this.CameraEditLabel6.Font = null;
            this.CameraEditLabel6.Name = "CameraEditLabel6";
            // 
            // CameraEditLabel5
            // 
            this.CameraEditLabel5.AccessibleDescription = null;
            this.CameraEditLabel5.AccessibleName = null;
            resources.ApplyResources(this.CameraEditLabel5, "CameraEditLabel5");
            this.CameraEditLabel5.Font = null;
            this.CameraEditLabel5.Name = "CameraEditLabel5";
            // 
            // CameraEditLabel4
            // 
            this.CameraEditLabel4.AccessibleDescription = null;
            this.CameraEditLabel4.AccessibleName = null;
            resources.ApplyResources(this.CameraEditLabel4, "CameraEditLabel4");
            this.CameraEditLabel4.Font = null;
            this.CameraEditLabel4.Name = "CameraEditLabel4";
            // 
            // CameraEditLabel3
            // 
            this.CameraEditLabel3.AccessibleDescription = null;
            this.CameraEditLabel3.AccessibleName = null;
            resources.ApplyResources(this.CameraEditLabel3, "CameraEditLabel3");
            this.CameraEditLabel3.Font = null;
            this.CameraEditLabel3.ForeColor = System.Drawing.Color.Red;
            this.CameraEditLabel3.Name = "CameraEditLabel3";
            // 
            // CameraEditLabel1
            // 
            this.CameraEditLabel1.AccessibleDescription = null;
            this.CameraEditLabel1.AccessibleName = null;
            resources.ApplyResources(this.CameraEditLabel1, "CameraEditLabel1");
            this.CameraEditLabel1.Name = "CameraEditLabel1";
            // 
            // CameraEditLabel2
            // 
            this.CameraEditLabel2.AccessibleDescription = null;
            this.CameraEditLabel2.AccessibleName = null;
            resources.ApplyResources(this.CameraEditLabel2, "CameraEditLabel2");
            this.CameraEditLabel2.Font = null;
            this.CameraEditLabel2.Name = "CameraEditLabel2";
            // 
            // CameraEditTextBox2
            // 
            this.CameraEditTextBox2.AccessibleDescription = null;
            this.CameraEditTextBox2.AccessibleName = null;
            resources.ApplyResources(this.CameraEditTextBox2, "CameraEditTextBox2");
            this.CameraEditTextBox2.BackgroundImage = null;
            this.CameraEditTextBox2.Name = "CameraEditTextBox2";
            this.CameraEditTextBox2.ShortcutsEnabled = false;
            // 
            // CameraEditTextBox3
            // 
            this.CameraEditTextBox3.AccessibleDescription = null;
            this.CameraEditTextBox3.AccessibleName = null;
            resources.ApplyResources(this.CameraEditTextBox3, "CameraEditTextBox3");
            this.CameraEditTextBox3.BackgroundImage = null;
            this.CameraEditTextBox3.Name = "CameraEditTextBox3";
            this.CameraEditTextBox3.ShortcutsEnabled = false;
            this.CameraEditTextBox3.TextChanged += new System.EventHandler(this.CameraEdit_TextChanged);
            this.CameraEditTextBox3.Enter += new System.EventHandler(this.CameraEditTextBox3_Enter);
            // 
            // CameraEditLabel9
            // 
            this.CameraEditLabel9.AccessibleDescription = null;
            this.CameraEditLabel9.AccessibleName = null;
            resources.ApplyResources(this.CameraEditLabel9, "CameraEditLabel9");
            this.CameraEditLabel9.Font = null;
            this.CameraEditLabel9.ForeColor = System.Drawing.Color.Red;
            this.CameraEditLabel9.Name = "CameraEditLabel9";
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
            // CameraEditDlg
            // 
            this.AcceptButton = this.CameraEditFinish;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.CameraEditCancel;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.CameraEditFinish);
            this.Controls.Add(this.CameraEditCancel);
            this.Controls.Add(this.CameraEditTextBox3);
            this.Controls.Add(this.CameraEditTextBox2);
            this.Controls.Add(this.CameraEditTextBox1);
            this.Controls.Add(this.CameraEditLabel6);
            this.Controls.Add(this.CameraEditLabel5);
            this.Controls.Add(this.CameraEditLabel9);
            this.Controls.Add(this.CameraEditLabel4);
            this.Controls.Add(this.CameraEditLabel3);
            this.Controls.Add(this.CameraEditLabel1);
            this.Controls.Add(this.CameraEditLabel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CameraEditDlg";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraEditDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button CameraEditFinish;
        private System.Windows.Forms.Button CameraEditCancel;
        private System.Windows.Forms.TextBox CameraEditTextBox1;
        private System.Windows.Forms.Label CameraEditLabel6;
        private System.Windows.Forms.Label CameraEditLabel5;
        private System.Windows.Forms.Label CameraEditLabel4;
        private System.Windows.Forms.Label CameraEditLabel3;
        private System.Windows.Forms.Label CameraEditLabel1;
        private System.Windows.Forms.Label CameraEditLabel2;
        private System.Windows.Forms.TextBox CameraEditTextBox2;
        private System.Windows.Forms.TextBox CameraEditTextBox3;
        private System.Windows.Forms.Label CameraEditLabel9;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
