/*
 * Draws a list of path strings as a staircase, with each entry one icon width further right and
 * one row lower than the entry before it. Entries after the first also get a short dotted elbow.
 * Callers fill the list through Add, AddRange or Collection and can mark one row with FileIndex.
 * Rows are laid out again on every paint, but none of these members requests a repaint, so the
 * caller has to invalidate the control to show a change.
 */
namespace EOSUtility
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections;
    using System.ComponentModel;
    using System.Collections.Generic;

    public class FolderDisplayPanel : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rows in display order; index 0 is drawn top-left and each later index is indented one
        /// step further.
        /// </summary>
        private List<string> folders = new List<string>();
        /// <summary>
        /// Row drawn with fileIcon instead of folderIcon; -1, or any index outside the list,
        /// matches no row.
        /// </summary>
        private int fileIndex = -1;
        private Icon folderIcon;
        private Icon fileIcon;

        /// <summary>
        /// Both icons start from embedded resources and can be swapped through FolderIcon and
        /// FileIcon; the Selectable style is turned off so the control never receives focus.
        /// </summary>
        public FolderDisplayPanel()
        {
            // この呼び出しはデザイナで必要です。
            InitializeComponent();
            //フォーカスを受け取らないようにする
            this.SetStyle(ControlStyles.Selectable, false);

            //表示用アイコンの作成
            this.folderIcon = EOSUtility.Properties.Resources.SampleFolder;
            this.fileIcon = EOSUtility.Properties.Resources.SampleFile;
        }

        public Icon FolderIcon
        {
            get { return folderIcon; }
            set { folderIcon = value; }
        }

        public Icon FileIcon
        {
            get
            {
                return fileIcon;
            }
            set
            {
                fileIcon = value;
            }
        }

        /// <summary>
        /// The getter exposes the live list; the setter appends rather than replaces, so call Clear
        /// first to swap the contents.
        /// </summary>
        public IEnumerable<string> Collection
        {
            get { return folders; }
            set { folders.AddRange(value); }
        }

        public void Add(string folder)
        {
            folders.Add(folder);
        }

        public void AddRange(IEnumerable<string> folders)
        {
            this.folders.AddRange(folders);
        }

        /// <summary>
        /// Also resets the file marker so a stale index can't mark a row of the next list.
        /// </summary>
        public void Clear()
        {
            folders.Clear();
            fileIndex = -1;
        }

        /// <summary>
        /// Write-only and not range-checked; painting only compares it with each row index.
        /// </summary>
        public int FileIndex
        {
            set
            {
                fileIndex = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawFolder(e);
        }
        /// <summary>
        /// One rectangle is carried through the loop: per row, X grows and Width shrinks by the
        /// folder icon width, and Y grows by the text height plus 5. With a 16-pixel icon and
        /// 12-pixel text, row 0 has its icon at x 16 and its text at x 37. Row 1 sits at y 17, with
        /// its icon at x 32 and its text at x 53.
        /// </summary>
        private void DrawFolder(PaintEventArgs e)
        {
            if (folders.Count > 0)
            {
                Rectangle rectangle = new Rectangle(0, 0, this.Size.Width, this.Size.Height);
                for (int i = 0; i < folders.Count; i++)
                {
                    SizeF stringSize = e.Graphics.MeasureString(folders[i], Font);
                    if (i != 0)
                    {
                        // Row 0 stays at y 0; each later row moves down by the measured text
                        // height plus a 5-pixel gap.
                        rectangle.Y += (int)stringSize.Height + 5;
                        rectangle.Height = (int)stringSize.Height;
                        using (Pen pen = new Pen(Control.DefaultForeColor))
                        {
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                            // Elbow at the current indent: down from the row top to mid-row at
                            // half an icon width, then right to where the icon starts.
                            Point[] points = new Point[]{
                                new Point(rectangle.X + folderIcon.Width / 2, rectangle.Y),
                                new Point(rectangle.X + folderIcon.Width / 2, rectangle.Y + (int)stringSize.Height / 2),
                                new Point(rectangle.X + folderIcon.Width, rectangle.Y + (int)stringSize.Height / 2)
                            };
                            e.Graphics.DrawLines(pen, points);
                        }
                    }

                    if (i == fileIndex)
                    {
                        e.Graphics.DrawIcon(fileIcon, rectangle.X + fileIcon.Width, rectangle.Y);
                    }
                    else
                    {
                        e.Graphics.DrawIcon(folderIcon, rectangle.X + folderIcon.Width, rectangle.Y);
                    }
                    // Centers the text line against the folder icon; it goes negative when the
                    // text is taller than the icon.
                    int drawStringY = (folderIcon.Height - (int)stringSize.Height) / 2;
                    using (StringFormat sf = new StringFormat())
                    {
                        // Long paths lose their middle to an ellipsis instead of wrapping below
                        // the row.
                        sf.Trimming = StringTrimming.EllipsisPath;
                        sf.Alignment = StringAlignment.Near;
                        sf.LineAlignment = StringAlignment.Center;
                        sf.FormatFlags = StringFormatFlags.LineLimit;
                        using (Brush brush = new SolidBrush(Control.DefaultForeColor))
                        {
                            // Text starts after two icon widths plus 5 pixels: the indent step,
                            // the icon and a gap.
                            int drawStringX = folderIcon.Width * 2 + 5;
                            Rectangle drawingArea = new Rectangle(rectangle.X + drawStringX, rectangle.Y + drawStringY, rectangle.Width - drawStringX, (int)stringSize.Height);
                            e.Graphics.DrawString(folders[i], Font, brush, drawingArea, sf);
                        }
                    }
                    // Width shrinks by the same step, so the text area still ends at the control's
                    // right edge.
                    rectangle.X += folderIcon.Width;
                    rectangle.Width -= folderIcon.Width;
                }
            }
        }
        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // メモ : 以下のプロシージャはデザイナに必要です。
        // 変更する場合は、デザイナを使用してください。

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FolderDisplayPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "FolderDisplayPanel";
            this.Size = new System.Drawing.Size(340, 99);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
