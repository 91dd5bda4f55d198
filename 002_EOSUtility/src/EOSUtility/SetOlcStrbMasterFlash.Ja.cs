/*
 * A small modal dialog that offers up to two flash-firing choices as bitmap buttons and reports
 * the chosen one through CurrentValue. The caller sets CurrentValue and calls SetAvailableList
 * before showing it. On load the form shifts so the button for the current value lands where the
 * caller placed the form, and that button takes focus. Hover, focus and the mouse wheel move
 * focusControl, and the title area is repainted with a line describing it. A mouse press on a
 * button closes the form, and OnClosed copies the active control's Tag into CurrentValue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace EOSUtility
{
    public partial class SetOlcStrbMasterFlash : OLCSetBase
    {
        #region properties
        /// <summary>
        /// 現在の値を取得または設定します。
        /// </summary>
        public int CurrentValue
        {
            get { return currentValue; }
            set { currentValue = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SetOlcStrbMasterFlash() : base()
        {
            InitializeComponent();
            // The array order fixes which button shows which entry of the list given to
            // SetAvailableList.
            buttons = new CustomControl.BitmapButton[] { btnMode0, btnMode1 };

            // Keys are the property values 0 and 1; each array holds the normal, mouse-over and
            // focused images in that order, matching the indexes read in SetAvailableList.
            images = new Dictionary<uint, Image[]>();
            uint key = 0x0;
            images.Add(key, new Image[] { StroboResource.EU_SET_MASTER_FLASH_OFF_N, StroboResource.EU_SET_MASTER_FLASH_OFF_R, StroboResource.EU_SET_MASTER_FLASH_OFF_C });
            key = 0x1;
            images.Add(key, new Image[] { StroboResource.EU_SET_MASTER_FLASH_ON_N, StroboResource.EU_SET_MASTER_FLASH_ON_R, StroboResource.EU_SET_MASTER_FLASH_ON_C });
        }

        #region event method
        private void SetOlcStrbMasterFlash_Load(object sender, EventArgs e)
        {
            foreach (CustomControl.BitmapButton btn in buttons)
            {
                // Tag is set only by SetAvailableList, so without that call no button matches and
                // the form neither moves nor changes focus.
                if (btn.Tag != null && currentValue == (int)btn.Tag)
                {
                    // Subtracting the button's offset puts that button, not the form corner, at
                    // the chosen position: a button at (81, 65) moves the form 81 left and 65 up.
                    this.Location = new Point(this.Location.X - btn.Location.X, this.Location.Y - btn.Location.Y);
                    this.ActiveControl = btn;
                }
            }
            if (IsContainsMousePoint) { timer.Enabled = true; }

            foreach (CustomControl.BitmapButton btn in buttons)
            {
                // The Enter handlers are attached only after the initial focus has been set above.
                btn.Enter += new EventHandler(onEnter);
            }
        }

        /// <summary>
        /// 可能な値のリストを使用して、ボタンを更新します。
        /// </summary>
        /// <param name="desc">可能な値。</param>
        public void SetAvailableList(List<int> desc)
        {
            // Button i takes entry i of desc; entries beyond the two buttons are ignored.
            for (int index = 0; index < buttons.Length; index++)
            {
                if (index < desc.Count)
                {
                    uint value = (uint)desc[index];
                    // A value with no images leaves that button as it was, including its Tag and
                    // visibility.
                    if (images.ContainsKey(value))
                    {
                        Image[] images = this.images[value];
                        buttons[index].ImageNormal = images[0];
                        buttons[index].ImageMouseOver = images[1];
                        buttons[index].ImageFocused = images[2];
                        buttons[index].Tag = (int)value;
                        buttons[index].Visible = true;
                    }
                }
                else
                {
                    // Buttons with no entry are hidden and their Tag cleared, so Load and
                    // titlePaint skip them.
                    buttons[index].ImageNormal = null;
                    buttons[index].ImageMouseOver = null;
                    buttons[index].ImageFocused = null;
                    buttons[index].Tag = null;
                    buttons[index].Visible = false;
                }
            }
        }

        protected void mouseDown(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void mouseEnter(object sender, EventArgs e)
        {
            focusControl = sender as Control;
            pictureBox1.Invalidate();
        }

        private void mouseLeave(object sender, EventArgs e)
        {
            focusControl = null;
            pictureBox1.Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // A negative delta moves focus forward and a positive one backward, wrapping over
            // tab-stop controls only; pictureBox1 has TabStop off, so only the buttons are
            // reached.
            this.SelectNextControl(this.ActiveControl, e.Delta < 0, true, true, true); 
        }

        private void onEnter(object sender, EventArgs e)
        {
            focusControl = sender as Control;
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// フォームが閉じられた時に発生します。
        /// </summary>
        /// <param name="e">
        /// イベント データを格納している System.EventArgs。
        /// </param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            if (this.ActiveControl != null) { this.CurrentValue = (int)this.ActiveControl.Tag; }
        }

        private void titlePaint(object sender, PaintEventArgs e)
        {
            SizeF textSize = SizeF.Empty;
            SizeF messageSize = SizeF.Empty;
            int X = 3;

            string title = StringTable.STR_FLASH_MASTER_FLASH;
            string message = string.Empty;

            // The message stays empty when no tagged control is hovered or focused; otherwise it
            // is a space followed by the text for Tag 0 or 1.
            if (focusControl != null && focusControl.Tag != null)
            {
                message += " ";
                switch ((int)focusControl.Tag)
                {
                    case 0: message += StringTable.STR_FLASH_FIRING_DISABLE; break;// "発光しない"
                    case 1: message += StringTable.STR_FLASH_FIRING_ENABLE; break;// "発光する"
                }
            }

            using (Font regularFont = new Font(Control.DefaultFont.FontFamily, 11F))
            {
                {
                    textSize = e.Graphics.MeasureString(title, regularFont);
                    Point p = new Point(X, 6);
                    e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                    e.Graphics.DrawString(title, regularFont, new SolidBrush(Color.FromArgb(34, 34, 34)), p);
                }
                {
                    // The message is drawn one measured title height below the title, both
                    // starting at x = 3.
                    Point p = new Point(X, 6 + (int)(textSize.Height));
                    e.Graphics.DrawString(message, regularFont, new SolidBrush(Color.FromArgb(34, 34, 34)), p);
                }
            }
        }
        #endregion
        #endregion
    }
}
