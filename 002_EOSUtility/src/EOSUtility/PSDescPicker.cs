/*
 * Draws a nine-position horizontal picker over a scale image and lets the user choose a value from
 * -4 to 4 by mouse or arrow keys. Three integers carry the state: valueN is the committed value,
 * valueR is the slot under the pointer and valueF is the slot being pressed. In valueR and valueF,
 * int.MaxValue means none. Mouse handlers update valueR and valueF and raise ValuePreview while
 * the pointer moves. Releasing the button raises ValueChanged, after which valueF is cleared, so
 * handlers must read ClickedValue during the event. OnPaint turns each value into a position in
 * the points table by adding 4.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Serialization;

namespace EOSUtility
{
    // 写真インフォメータのパラメータ表示用コントロール

    public class PSDescPicker : UserControl
    {
        /// <summary>
        /// These give the left edge of the first slot and the slot pitch, used both in the points
        /// table and in the hit test in OnMouseMove.
        /// </summary>
        const int initX = 42;
        const int stepX = 20;
        const int initY = 4;

        /// <summary>
        /// Holds the back color saved on focus so OnLostFocus can restore it; Color.Empty means
        /// nothing has been saved yet.
        /// </summary>
        Color oldColor = Color.Empty;
        public Bitmap scaleImage = null;
        public Bitmap titleImage = null;
        public Bitmap pointF = null;
        public Bitmap pointN = null;
        public Bitmap pointR = null;
        public Bitmap pointDef = null;

        /// <summary>
        /// The committed value; it is drawn only when it lies in -4..4.
        /// </summary>
        int valueN = 0;
        //デフォルト初期化値
        int valueDef = 0;

        /// <summary>
        /// int.MaxValue marks no press for valueF and no hovered slot for valueR; both start as
        /// none.
        /// </summary>
        int valueF = int.MaxValue;
        int valueR = int.MaxValue;

        string text = "";

        /// <summary>
        /// Explicit backing delegates for the three events; each is raised only after a null check,
        /// so with no subscribers nothing fires.
        /// </summary>
        private EventHandler valueChanged = null;
        public event EventHandler ValueChanged
        {
            add { valueChanged += value; }
            remove { valueChanged -= value; }
        }

        private EventHandler valuePreview = null;
        public event EventHandler ValuePreview
        {
            add { valuePreview += value; }
            remove { valuePreview -= value; }
        }

        private EventHandler focusChanged = null;
        public event EventHandler FocusChanged
        {
            add { focusChanged += value; }
            remove { focusChanged -= value; }
        }

        /// <summary>
        /// Holds the top-left corner of each slot, indexed by value + 4, so -4 sits at x 42 and 4
        /// at x 42 + 160 + 1 = 203; the last four slots sit one pixel further right.
        /// </summary>
        Point[] points = new Point[] { 
            new Point(42, initY), 
            new Point(42 + stepX, initY), 
            new Point(42 + stepX * 2, initY),
            new Point(42 + stepX * 3, initY),
            new Point(42 + stepX * 4, initY),
            new Point(42 + stepX * 5 + 1, initY),
            new Point(42 + stepX * 6 + 1, initY),
            new Point(42 + stepX * 7 + 1, initY),
            new Point(42 + stepX * 8 + 1, initY)};

        private bool drawFocus = false;

        /// <summary>
        /// Set by OnPaint only when a hover image exists and valueR is in range, and cleared on
        /// mouse leave.
        /// </summary>
        private bool roleOver = false;

        public bool IsRoleOver
        {
            get { return roleOver; }
        }

        bool drawMouseOver = false;

        //jpeg品質の値を返す
        public override string ToString()
        {
            // Reports the most immediate value: hover beats press, and press beats committed.
            // Example: Text "Q", valueN 2, valueF none and valueR -1 give "Q,-1".
            int v = valueN;
            if (valueF != int.MaxValue)
                v = valueF;
            if (valueR != int.MaxValue)
                v = valueR;
            return Text + "," + v.ToString();

        }

        public PSDescPicker()
            : base()
        {
            InitializeComponent();
            scaleImage = CameraSettingResource.EU_PSDESC_SCALE;
            pointN = CameraSettingResource.EU_PSDESC_S_WHITEPOINT;
            // There is no hover image by default, so no hover marker is drawn and IsRoleOver stays
            // false until PointMouseOver is assigned.
            pointR = null;
            pointDef = CameraSettingResource.EU_PSDESC_MARK_C;
        }

        //コントロール上部に表示する画像
        [Description("タイトルの画像を設定します")]
        [System.ComponentModel.Browsable(true)]
        [Category("Appearance")]
        [RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Bitmap TitleImage
        {
            get
            {
                return this.titleImage;
            }
            set
            {
                this.titleImage = value;
            }
        }

        //目盛りの表示画像
        [Description("目盛りの画像を設定します")]
        [System.ComponentModel.Browsable(true)]
        [Category("Appearance")]
        [RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Bitmap ScaleImage
        {
            get
            {
                return scaleImage;
            }
            set
            {
                scaleImage = value;
            }
        }

        //ノーマルのポイントの表示画像
        [Description("ノーマルのポイントの画像を設定します")]
        [System.ComponentModel.Browsable(true)]
        [Category("Appearance")]
        [RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Bitmap PointNormal
        {
            get
            {
                return pointN;
            }
            set
            {
                pointN = value;
            }
        }
        //マウスオーバーのポイントの表示画像
        [Description("マウスオーバーのポイントの画像を設定します")]
        [System.ComponentModel.Browsable(true)]
        [Category("Appearance")]
        [RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Bitmap PointMouseOver
        {
            get
            {
                return pointR;
            }
            set
            {
                pointR = value;
            }
        }
        //クリックされたときのポイントの表示画像
        [Description("クリックされたときのポイントの画像を設定します")]
        [System.ComponentModel.Browsable(true)]
        [Category("Appearance")]
        [RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Bitmap PointClick
        {
            get
            {
                return pointF;
            }
            set
            {
                pointF = value;
            }
        }

        [Description("Jpeg画質の値を設定します。(1-10)")]
        [System.ComponentModel.Browsable(true)]
        [Category("Appearance")]
        [RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        //jpeg品質の値を設定する
        public int Value
        {
            get
            {
                return valueN;
            }
            set
            {
                // Stored without a range check; a value outside -4..4 just leaves the normal
                // marker undrawn.
                valueN = value;
                this.Invalidate();
            }
        }

        //デフォルト値を設定する
        public int DefaultValue
        {
            get
            {
                return valueDef;
            }
            set
            {
                valueDef = value;
            }
        }

        //クリックした値を取得する
        [Browsable(false)]
        public int ClickedValue
        {
            get
            {
                // Falls back to the committed value when no slot is pressed.
                if (valueF == int.MaxValue)
                    return valueN;
                return valueF;
            }
        }

        //コントロール下部に表示するテキスト
        [Description("テキスト")]
        [System.ComponentModel.Browsable(true)]
        [Category("Appearance")]
        [RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public override string Text
        {
            get
            {
                // Kept in a private field rather than the base Control text.
                return this.text;
            }
            set
            {
                text = value;
            }
        }

        // 描画
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            // 目盛りの描画
            if (scaleImage != null)
            {
                // Turns magenta pixels transparent; this runs on every paint and alters the bitmap
                // itself.
                scaleImage.MakeTransparent(Color.Magenta);
                pe.Graphics.DrawImage(scaleImage, 28, 1, scaleImage.Width, scaleImage.Height);
            }

            if (drawMouseOver || drawFocus)
            {
                // Draws a red two-pixel frame, pulled in 3 pixels at left and right, shown while
                // the control is hovered or focused.
                using (Pen pen = new Pen(Color.FromArgb(218, 38, 39), 2))
                {
                    Rectangle rect = this.ClientRectangle;
                    rect.Inflate(-3, 0);
                    pe.Graphics.DrawRectangle(pen, rect);
                }
            }

            // タイトルの描画
            if (titleImage != null)
            {
                titleImage.MakeTransparent(Color.Magenta);
                pe.Graphics.DrawImage(titleImage, new Point(7, 2));
            }

            //  マウスオーバー中のポイントの描画
            if (pointR != null)
            {
                if ((valueR >= -4) && (valueR <= 4))
                {
                    pointR.MakeTransparent(Color.Magenta);
                    // Adding 4 turns -4..4 into a points index 0..8; the range test above keeps
                    // the index inside the array.
                    Point p = points[valueR + 4];
                    pe.Graphics.DrawImage(pointR, p);
                    roleOver = true;
                }
                else
                {
                    roleOver = false;
                }
            }

            // ポイントの描画
            if ((pointN != null) && (valueN >= -4) && (valueN <= 4))
            {
                pointN.MakeTransparent(Color.Magenta);
                Point p = points[valueN + 4];
                // The normal marker is drawn 2 pixels above the slot and the default marker 2
                // pixels below it, so both stay visible when they share a slot.
                p.Y -= 2;
                pe.Graphics.DrawImage(pointN, p);
            }

            // デフォ値の描画
            if ((pointDef != null) && (valueDef >= -4) && (valueDef <= 4))
            {
                pointDef.MakeTransparent(Color.Magenta);
                Point p = points[valueDef + 4];
                p.Y = p.Y + 2;
                pe.Graphics.DrawImage(pointDef, p);
            }
        }

        // マウス上に来た
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            drawMouseOver = true;
        }

        // マウスが外に行った
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            drawMouseOver = false;
            // Leaving clears hover and any press, then raises ValuePreview with both cleared.
            valueR = int.MaxValue;
            valueF = int.MaxValue;
            roleOver = false;
            if (valuePreview != null)
                valuePreview(this, EventArgs.Empty);
            this.Invalidate();
        }

        // ボタン押した
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A press counts only when the pointer is over a slot; elsewhere valueF stays none.
            if (valueR != int.MaxValue)
                valueF = valueR;
            this.Invalidate();
        }

        // ボタン離した
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (valueChanged != null)
            {
                // Fires whenever valueF differs from valueN, including when no slot was pressed
                // and valueF is still int.MaxValue; in that case ClickedValue reports valueN.
                if (valueF != valueN)
                    valueChanged(this, EventArgs.Empty);
            }
            valueF = int.MaxValue;
        }

        // ボタン押してないけど動いたとき
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            valueR = int.MaxValue;
            // Hit test over x 42..222. The first slot whose left edge plus 14 exceeds e.X wins: x
            // 70 fails slot 0 (56) and matches slot 1 (76), giving -3. Beyond slot 8's bound of
            // 217, for example at x 220, no slot matches and valueR stays none.
            if ((e.X >= initX) && (e.X <= initX + (stepX * points.Length)))
            {
                for (int i = 0; i < 9; i++)
                {
                    if (e.X < points[i].X + 10 + 4)
                    {
                        valueR = i - 4;
                        break;
                    }
                }
            }
            // Dragging with the left or right button held moves the pressed slot along with the
            // pointer.
            if ((e.Button == MouseButtons.Left) || (e.Button == MouseButtons.Right))
            {
                if (valueR != int.MaxValue)
                    valueF = valueR;
            }
            if (valuePreview != null)
                valuePreview(this, EventArgs.Empty);
            this.Invalidate();
        }

        // フォーカスが来た
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            drawFocus = true;
            // Saves the current color before forcing black; OnLostFocus restores it.
            oldColor = this.BackColor;
            this.BackColor = Color.Black;
            if (focusChanged != null)
                focusChanged(this, EventArgs.Empty);//フォーカスイベントを呼ぶ
            this.Invalidate();
        }

        // フォーカスが行った
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            drawFocus = false;
            if (oldColor != Color.Empty)
                this.BackColor = oldColor;
            this.Invalidate();
        }

        // キー押したとき
        protected override void OnKeyDown(KeyEventArgs e)
        {
        }

        // 右・左矢印キーを受けたときの動き
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            // Left and Right are consumed by returning true, even at the ends of the range or with
            // no subscriber; the value moves only when ValueChanged has a subscriber. valueF is
            // set to the new value so that ClickedValue matches it during the event, and is then
            // cleared.
            if ((keyData & Keys.KeyCode) == Keys.Left)
            {
                if (valueChanged != null)
                {
                    if ((valueN - 1) >= -4)
                    {
                        valueN = valueF = valueN - 1;
                        valueChanged(this, EventArgs.Empty);
                    }
                }
                valueF = int.MaxValue;
                return true;
            }

            if ((keyData & Keys.KeyCode) == Keys.Right)
            {
                if (valueChanged != null)
                {
                    if ((valueN + 1) <= 4)
                    {
                        valueN = valueF = valueN + 1;
                        valueChanged(this, EventArgs.Empty);
                    }
                }
                valueF = int.MaxValue;
                return true;
            }

            // Other keys go to the base dialog-key handling.
            return base.ProcessDialogKey(keyData);
        }
        #region コンポーネント デザイナで生成されたコード
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixes the size at 230 x 21 with no auto-scaling, matching the fixed pixel coordinates
        /// used in painting and hit testing; double buffering is turned on.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PSDescPicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Name = "PSDescPicker";
            this.Size = new System.Drawing.Size(230, 21);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
