/*
 * Shows the name of the current save folder in a small picture box, or a partial progress bar
 * image while a download is running. update reads the save folder from the application settings
 * and builds a tooltip that can add the sub-folder naming pattern. It runs when a camera
 * controller is attached, when the settings are saved and after a double-click opens the folder in
 * Explorer. Progress events set a percentage that switches painting to the bar, and
 * download-complete events set it back to 0 so the name shows again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EDSDKLib;

using System.IO;
using System.Configuration;
using System.Diagnostics;

using EOSUtility.Properties;

namespace EOSUtility
{
    class SaveFolderLabel : PictureBox
    {
        private CameraController cameraController;
        private string folderName;

        private string text;
        private Color textColor = Color.Black;
        private Font font;
        /// <summary>
        /// This property shadows the inherited Font; OnPaint draws with this value, and setting it
        /// does not repaint by itself.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        /// <summary>
        /// Percentage from 0 to 100; 0 means the folder name is drawn, any other value draws the
        /// progress bar.
        /// </summary>
        private int progress;

        private Image progressImage;

        private ToolTip toolTip;
        private string toolTipCaption;

        public SaveFolderLabel()
        {
            //Size
            this.Size = new Size(202, 20);
            //BackImage
            this.BackgroundImage = CaptureResource.EU_FOLDERNAME_N;
            //Font
            font = new Font(Control.DefaultFont.FontFamily, 9);
            //progressImage
            progressImage = CaptureResource.EU_PROGRESSBAR;
            //tooltip
            toolTip = new ToolTip();
            // 32767 ms keeps the tooltip up for about 33 seconds.
            toolTip.AutoPopDelay = 32767;   // デフォルトは5秒

            //Events
            AppSettings.Default.SettingsSaving += new SettingsSavingEventHandler(appSettingSavingEventHandler);
            this.DoubleClick += new EventHandler(openExplore);
            this.Click += new EventHandler(click);

            folderName = "";
        }

        /// <summary>
        /// カメラコントローラーに対してイベントを登録する。
        /// </summary>
        public void SetCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
            // Both completion events reset the progress, so the name comes back after a normal
            // download and after a test-picture download.
            this.cameraController.CameraModel.Progress += new ProgressEventHandler(cameraProgressEventHandler);
            this.cameraController.CameraModel.DownloadComplete += new DownloadEventHandler(cameraDownloadCompleteEventHandler);
            this.cameraController.CameraModel.DownloadTestPictureComplete += new DownloadEventHandler(cameraDownloadTestPictureCompleteEventHandler);

            // Fills in the folder name and tooltip at once instead of waiting for the next
            // settings save.
            update(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            if (this.progress == 0)
            {
                using (Brush brush = new SolidBrush(textColor))
                using (StringFormat fmt = new StringFormat())
                {
                    fmt.Trimming = StringTrimming.EllipsisCharacter;
                    fmt.Alignment = StringAlignment.Near;
                    fmt.LineAlignment = StringAlignment.Center;
                    fmt.FormatFlags = StringFormatFlags.LineLimit;

                    pe.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    Rectangle rect = this.ClientRectangle;
                    // The text area is shrunk by 6 pixels on the left and right and 2 on the top
                    // and bottom; a name that does not fit ends in an ellipsis.
                    rect.Inflate(-6, -2);
                    pe.Graphics.DrawString(this.text, this.font, brush, rect, fmt);
                }
            }
            else
            {
                // Only the left part of the bar image is copied, with width scaled by progress;
                // e.g. width 202 at 50 % gives 202 * 50 / 100 = 101 pixels, multiplied before
                // dividing so integer arithmetic keeps precision.
                pe.Graphics.DrawImage(progressImage,
                    new Rectangle(0, 0, ClientRectangle.Width * this.progress / 100, this.progressImage.Height),
                    new Rectangle(0, 0, ClientRectangle.Width * this.progress / 100, this.progressImage.Height), GraphicsUnit.Pixel);
            }
        }

        public string SaveFolderName
        {
            get { return this.folderName; }
            set
            {
                this.folderName = value;
                // An empty value keeps the previously shown text; for a value such as
                // "D:\Photos\Shoot" only the last part, "Shoot", is displayed.
                if (value != string.Empty)
                {
                    try
                    {
                        DirectoryInfo info = new DirectoryInfo(value);
                        this.text = info.Name;
                    }
                    catch { }
                }
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("文字列の色を設定します。")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Color TextColor
        {
            // Setting the colour does not invalidate the control; the new colour shows at the next
            // repaint.
            get
            {
                return this.textColor;
            }
            set
            {
                this.textColor = value;
            }
        }

        private void cameraProgressEventHandler(object sender, ProgressEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ProgressEventHandler(cameraProgressEventHandler), new object[] { sender, e });
                return;
            }
            int percentage = (int)e.PercentDone;
            // Values above 100 are clamped so the bar never gets wider than the control.
            if (percentage > 100)
                percentage = 100;

            this.progress = percentage;
            // Refresh repaints at once rather than waiting, so the bar moves during the download.
            this.Refresh();
        }

        private void cameraDownloadCompleteEventHandler(object sender, DownloadEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DownloadEventHandler(cameraDownloadCompleteEventHandler), new object[] { sender, e });
                return;
            }

            this.progress = 0;
            this.Refresh();
        }

        private void cameraDownloadTestPictureCompleteEventHandler(object sender, DownloadEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DownloadEventHandler(cameraDownloadTestPictureCompleteEventHandler), new object[] { sender, e });
                return;
            }

            this.progress = 0;
            this.Refresh();
        }


        private void openExplore(object sender, EventArgs e)
        {
            // エクスプローラでこのフォルダを開く。
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = folderName;
                psi.Verb = "explore";
                // The "explore" verb opens the folder in Explorer; any failure to start is
                // ignored.
                Process.Start(psi);
            }
            catch { }


            update(this, EventArgs.Empty);

        }

        /// <summary>
        /// Settings may hold a new save folder when they are saved, so the label and tooltip are
        /// rebuilt then.
        /// </summary>
        void appSettingSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
            update(sender, EventArgs.Empty);
        }

        private void update(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(update), new object[] { sender, e });
                return;
            }
            this.SaveFolderName = AppSettings.Default.SaveFolder;
            this.Invalidate();

            //ツールチップ
            toolTipCaption = this.SaveFolderName;
            // The naming pattern is added to the tooltip only when sub-folder capture is on and
            // the DPP connection flag is off.
            if (!DppInterface.ConnectFlag
                && AppSettings.Default.SubFolderCapture == true)
            {
                toolTipCaption += "\n";
                toolTipCaption += "+";
                int index = AppSettings.Default.FolderCustomizeIndex;
                int i = 0;
                // The index counts across the preset list and then the three custom patterns; a
                // preset whose position equals the index is appended.
                foreach (String label in RenamingService.GetFolderPresetTexts())
                {
                    if (i++ == index)
                    {
                        toolTipCaption += label;
                    }
                }
                // After the loop i equals the number of presets; e.g. 4 presets and index 5 gives
                // 5 - 4 = 1, which selects FolderCustomize2.
                if (index - i >= 0)
                {
                    if (index - i == 0)
                    {
                        // The converted custom pattern has its trailing '|' characters removed
                        // before it is appended.
                        String a = RenamingService.ConvertText(AppSettings.Default.FolderCustomize1).TrimEnd('|');
                        toolTipCaption += a;
                    }
                    if (index - i == 1)
                    {
                        String a = RenamingService.ConvertText(AppSettings.Default.FolderCustomize2).TrimEnd('|');
                        toolTipCaption += a;
                    }
                    if (index - i == 2)
                    {
                        String a = RenamingService.ConvertText(AppSettings.Default.FolderCustomize3).TrimEnd('|');
                        toolTipCaption += a;
                    }
                }
			}
			
			toolTip.SetToolTip(this, toolTipCaption);
        }

        private void click(object sender, EventArgs e)
        {
            
            // A click sets the tooltip again and hides any popup that is showing.
            toolTip.SetToolTip(this, toolTipCaption);
			toolTip.Hide(this);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.Size = new System.Drawing.Size(202, 20);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
