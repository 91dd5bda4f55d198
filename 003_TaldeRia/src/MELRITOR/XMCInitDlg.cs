using System;
using System.Drawing;
using System.Windows.Forms;



namespace MELRITOR
{
    /// <summary>
    /// <version>2011. 8. 17. </version>
    /// </summary>
    public partial class XMCInitDlg : Form
    {

        /// <summary>
        /// <version>2010. 7. 23.</version>
        /// </summary>
        public XMCInitDlg()
        {
            InitializeComponent();
        }

        #region 멤버 편수

        /// 'Cancel' 버튼의 이벤트 핸들러
        private EventHandler _Cancel2;

        /// 'Next' 버튼의 이벤트 핸들러
        private EventHandler _Next2;

        /// 'bitmap' 이미지비트맵
        private System.Drawing.Bitmap bitmap;

        /// 'Close' 플래그
        private bool m_Close = false;

        #endregion

        #region 이벤트 핸들러

        /// <summary>
        /// Dialog가 닫히기 전의 이벤트.
        /// <version>2011. 8. 17.</version>
        /// </summary>
        private void XMCInitDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // close버튼이 클릭되었고 OK버튼으로 Dialog가 닫히지 않았으면...
            if (this.DialogResult == DialogResult.Cancel && m_Close != true)
            {
                // EventHanler가 등록되어 있으면...
                if (_Cancel2 != null)
                {
                    // EventHandler 호출
                    _Cancel2(this, new EventArgs());
                }
            }
            else
            {
                // The flag is cleared on every close that is not reported, so the next close
                // starts unsuppressed.
                m_Close = false;
            }
        }

        /// Cancel 버튼의 클릭이벤트 핸들러.
        private void XMCInitCancel_Click(object sender, EventArgs e)
        {
            // EventHanler가 등록되어 있으면...
            if (_Cancel2 != null)
            {
                // EventHandler 호출
                _Cancel2(this, new EventArgs());
            }
        }

        /// OK 버튼의 클릭이벤트 핸들러.
        private void XMCInitNext_Click(object sender, EventArgs e)
        {
            // EventHanler가 등록되어 있으면...
            if (_Next2 != null)
            {
                // EventHandler 호출
                _Next2(this, new EventArgs());
            }
        }

        /// <summary>
        /// <version>2011. 8. 17. </version>
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Copying first means MakeTransparent changes only this copy, never the resource
            // bitmap; the copy is rebuilt on every repaint.
            bitmap = new Bitmap(MELRITOR.Properties.Resources.EU_OSK_CARD);
            // Magenta pixels turn transparent so the picture box background shows through.
            bitmap.MakeTransparent(System.Drawing.Color.Magenta);

            // The bitmap is drawn at the top-left at its own size, and the picture box does not
            // scale it.
            e.Graphics.DrawImage(bitmap, new Point(0, 0));
        }

        #endregion

        #region 이벤트 멤버

        /// <summary>
        /// <version>2010. 7. 23.</version>
        /// </summary>
        public event EventHandler Cancel2
        {
            add
            {
                // Cancel2 is raised by the Cancel button click and by closing with DialogResult
                // Cancel while CloseFlag is false.
                _Cancel2 += value;
            }

            remove
            {
                _Cancel2 -= value;
            }
        }

        /// <summary>
        /// <version>2010. 7. 23.</version>
        /// </summary>
        public event EventHandler Next2
        {
            add
            {
                _Next2 += value;
            }

            remove
            {
                _Next2 -= value;
            }
        }

        /// <summary>
        /// <version>2010. 5. 24.</version>
        /// </summary>
        public bool CloseFlag
        {
            set
            {
                // A Cancel2 handler can set this so the close that follows a modal Cancel click
                // does not raise Cancel2 a second time.
                m_Close = value;
            }

            get
            {
                return m_Close;
            }
        }

        #endregion
    }
}
