/*
 * Fills a fixed dialog from the running assembly's file version resource and icon, and reports
 * dismissal through the Next2 event. Next2 fires when the finish button is clicked. It also fires
 * on closing while DialogResult is Cancel and CloseFlag is false. A caller can set CloseFlag to
 * true before closing to suppress that, and the flag is cleared after such a close.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MELRITOR
{
    /// <summary>
    /// <version>2010. 5. 24.</version>
    /// </summary>
    public partial class VersionInfoDlg : Form
    {
        
        /// <summary>
        /// <version>2010. 5. 24.</version>
        /// </summary>
        public VersionInfoDlg()
        {

            // InitializeComponent must run first, because the lines below write into the controls
            // it creates.
            InitializeComponent();

            // ICON Picture 설정
            string sApp = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // The same assembly path feeds both this version resource read and the icon extraction
            // below.
            FileVersionInfo vi = FileVersionInfo.GetVersionInfo(sApp);

            Icon icon = Icon.ExtractAssociatedIcon(sApp);
            this.pictureBox1.Image = icon.ToBitmap();

            // 버전 정보 레이블 초기화
            string legalCopyright = vi.LegalCopyright;
            
            int n = legalCopyright.LastIndexOf("All Rights Reserved");
            
            if (n != -1)
                legalCopyright = legalCopyright.Remove(n);

           this.VersionInfoLabel1.Text = vi.FileDescription;
           // The label reads as the localized version prefix, a space, then the FileVersion string
           // from the resource.
           this.VersionInfoLabel2.Text = StringTable.A30_DLG_TEXT_VERSION + " " + vi.FileVersion;
           this.VersionInfoLabel3.Text = StringTable.A30_DLG_TEXT_COPYRIGHT;

        }
        
        /// 'Next' 이벤트 핸들러
        private EventHandler _Next2;

        /// 'Close' 플래그
        private bool m_Close = false;

        /// <summary>
        /// <version>2010. 5. 24.</version>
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
                m_Close = value;
            }

            get
            {
                return m_Close;
            }
        }

        /// OK 버튼의 클릭이벤트 핸들러.
        private void VersionInfoNext_Click(object sender, EventArgs e)
        {
            // EventHanler가 등록되어 있으면...
            if (_Next2 != null)
            {
                // EventHandler 호출
                _Next2(this, new EventArgs());
            }
        }

        /// Dialog가 닫히기 전의 이벤트.
        private void VersionInfoDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // close버튼이 클릭되었고 OK버튼으로 Dialog가 닫히지 않았으면...
            if (this.DialogResult == DialogResult.Cancel && m_Close != true)
            {
                // EventHanler가 등록되어 있으면...
                if (_Next2 != null)
                {
                    // EventHandler 호출
                    _Next2(this, new EventArgs());
                }
            }
            else
            {
                // Reached when the form closes with a result other than Cancel, or with CloseFlag
                // set. Clearing the flag here makes it suppress Next2 for only one close.
                m_Close = false;
            }
        }
    }
}
