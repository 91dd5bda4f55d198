/*
 * A topmost warning dialog that shows the system warning icon and a message asking to change the
 * mode dial. After SetCameraController subscribes it to the camera model's PropertyChanged event,
 * an AE mode change to any value other than 20 closes it, marshalled to the UI thread when needed.
 * While AEMode stays 20, the FormClosing handler cancels every close attempt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using EDSDKLib;

namespace EOSUtility
{
    public class CanNotDTDlg : System.Windows.Forms.Form
    {
        [DllImport("user32.dll")]
        public static extern IntPtr LoadIcon(int hinst, IntPtr name);
        /// <summary>
        /// This value is passed to LoadIcon with a zero instance handle, which loads a predefined
        /// system icon instead of one from a module.
        /// </summary>
        IntPtr IDI_WARNING_ID = (IntPtr)32515;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private CameraController cameraController;

        public CanNotDTDlg()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            TopMost = true;

            Icon warnIcon = Icon.FromHandle(LoadIcon(0, IDI_WARNING_ID));
            pictureBox1.Image = warnIcon.ToBitmap();

            this.label1.Text = StringTable.MSG_PLEASE_CHANGE_MODE_DIAL;
            int labelWidth = label1.Size.Width;
            int sideMargin = 12;
            // The form is widened so the label fits with 12 pixels on each side, and the height is
            // kept. For example, a label at X 60 that is 300 wide gives 60 + 300 + 24 = 384.
            int newFormWidth = label1.Location.X + labelWidth + (sideMargin * 2);
            this.Size = new Size(newFormWidth, this.Size.Height);
        }

        /// <summary>
        /// This must be called before any close attempt, because CanNotDTDlg_FormClosing reads
        /// cameraController.
        /// </summary>
        public void SetCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CanNotDTDlg));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CanNotDTDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CanNotDTDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CanNotDTDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == EDSDK.PropID_AEMode)
            {
                if (this.InvokeRequired)
                {
                    PropertyChangedEventHandler deg =
                        new PropertyChangedEventHandler(updateValue);
                    // The same event is re-posted to the UI thread and this call returns, so the
                    // check runs again there.
                    this.BeginInvoke(deg, new object[] { sender, e });
                }
                else
                {
                    // Only a change away from AE mode 20 closes the dialog. A report of 20 leaves
                    // it open.
                    if ((uint)e.Data != 20u)
                    {
                        this.Close();
                    }   
                }
            }
        }

        private void CanNotDTDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while AEMode is 20, so the Close in updateValue succeeds only
            // once the camera model reports another mode.
            e.Cancel = (cameraController.CameraModel.AEMode == 20u);
        }

    }
}
