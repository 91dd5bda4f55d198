/*
 * Shows a fixed progress dialog whose caption, status text, percentage label and bar are driven by
 * three properties. Each setter stores the value in its field and pushes it straight to the
 * matching control. Callers only need to assign Title, RWString and Percent while the form is
 * shown.
 */
#region Using Directives

using System;
using System.ComponentModel;


#endregion

namespace TaldeRia
{
    /// <summary>
    /// プログレス中の表示ダイアログです。（処理中の表示）
    /// </summary>
    public class ProgressDlg : System.Windows.Forms.Form
    {
        #region member

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label progressLabel2;
        private System.Windows.Forms.Label progressLabel1;


        private string m_title;                     // プログレスタイトル
        private string m_rwstr;                     // プログレス中の文字列情報(書込名称とか)
        private uint m_percent;                     // 進捗パーセント数

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Visual Studio によって生成されたコード

        /// <summary>
        /// Sizes, positions and texts come from the form's resources. ControlBox is false, so the
        /// title bar shows no close, minimize or maximize buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDlg));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.progressLabel2 = new System.Windows.Forms.Label();
            this.progressLabel1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.AccessibleDescription = null;
            this.progressBar1.AccessibleName = null;
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.BackgroundImage = null;
            this.progressBar1.Font = null;
            this.progressBar1.Name = "progressBar1";
            // 
            // progressLabel2
            // 
            this.progressLabel2.AccessibleDescription = null;
            this.progressLabel2.AccessibleName = null;
            resources.ApplyResources(this.progressLabel2, "progressLabel2");
            this.progressLabel2.Font = null;
            this.progressLabel2.Name = "progressLabel2";
            // 
            // progressLabel1
            // 
            this.progressLabel1.AccessibleDescription = null;
            this.progressLabel1.AccessibleName = null;
            resources.ApplyResources(this.progressLabel1, "progressLabel1");
            this.progressLabel1.Font = null;
            this.progressLabel1.Name = "progressLabel1";
            // 
            // ProgressDlg
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.progressLabel1);
            this.Controls.Add(this.progressLabel2);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDlg";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region member

        /// <summary>
        /// タイトル
        /// </summary>
        /// <value></value>
        public string Title
        {
            get { return m_title; }
            set
            {
                m_title = value;
                this.Text = m_title;
            }
        }

        /// <summary>
        /// プログレス中の文字列情報(書込名称とか)
        /// </summary>
        /// <value></value>
        public string RWString
        {
            get { return m_rwstr; }
            set
            {
                m_rwstr = value;
                this.progressLabel1.Text = m_rwstr;
            }
        }

        /// <summary>
        /// 進捗パーセント数
        /// </summary>
        /// <value></value>
        public uint Percent
        {
            get { return m_percent; }
            set
            {
                m_percent = value;
                // The number is right-aligned in four characters, so 7 becomes "   7%" and 100
                // becomes " 100%".
                this.progressLabel2.Text = String.Format("{0, 4}%", m_percent);
                // The label is written before the bar. The unsigned value is cast to int for
                // ProgressBar.Value, which throws for values outside the bar's Minimum to Maximum
                // range.
                this.progressBar1.Value = (int)m_percent;
            }
        }

        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        public ProgressDlg()
        {
            InitializeComponent();

            // Title starts empty so its getter returns "" rather than null, but the caption keeps
            // its resource text until Title is assigned.
            m_title = "";
            progressLabel1.Text = "";
            progressLabel2.Text = "";
            progressBar1.Value = 0;
        }
    }
}
