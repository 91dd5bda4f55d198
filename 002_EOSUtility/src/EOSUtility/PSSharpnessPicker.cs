/*
 * Custom-drawn WinForms picker that shows a scale with eight selectable points and tracks three
 * values: committed, hovered and pressed, with 0xffffffff marking hover and press as unset. Mouse
 * movement maps the cursor's X position to a point index and raises ValuePreview. Pressing or
 * dragging copies the hovered index into the pressed value, and releasing raises ValueChanged when
 * it differs from the committed value. Left and Right keys step the committed value directly.
 * OnPaint draws the scale, the title, a red frame while the control is hovered or focused, and
 * marks for the hovered, committed and default values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EOSUtility
{
    /// <summary>
    /// シャープネスのピッカー
    /// </summary>
    public class PSSharpnessPicker : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 最初のポイントの座標
        /// </summary>
        private const int initX = 42;
        /// <summary>
        /// Horizontal distance between neighbouring points; with initX 42 the eight points sit at x
        /// = 42, 65, 88 and so on up to 203.
        /// </summary>
        private const int stepX = 23;
        /// <summary>
        /// Used only to place the title image at y = 2; the points themselves use a literal 4.
        /// </summary>
        private const int initY = 4;
        /// <summary>
        /// Backing delegates for ValueChanged (ff) and ValuePreview (fg); they are invoked
        /// directly, so every raise checks for null first.
        /// </summary>
        private System.EventHandler ff;
        private System.EventHandler fg;

        /// <summary>
        /// Focusが変わったときに呼びだされるイベントハンドラ
        /// </summary>
        private System.EventHandler fh;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 画質の値が変更された場合に発生するイベント
        /// </summary>
        public event EventHandler ValueChanged
        {
            add
            {
                ff += value;
            }
            remove
            {
                ff -= value;
            }
        }

        /// <summary>
        /// 画質の値がマウスによってプレビューされた場合に発生するイベント
        /// </summary>
        public event EventHandler ValuePreview
        {
            add
            {
                fg += value;
            }
            remove
            {
                fg -= value;
            }
        }

        /// <summary>
        /// Focusが変わったとき
        /// </summary>
        public event EventHandler FocusChanged
        {
            add
            {
                fh += value;
            }
            remove
            {
                fh -= value;
            }
        }

        /// <summary>
        /// Background colour saved on focus so it can be restored on losing focus; Empty means
        /// nothing has been saved yet.
        /// </summary>
        private System.Drawing.Color oldColor = System.Drawing.Color.Empty;
        /// <summary>
        /// Pressed value, or 0xffffffff when no point is pressed; ClickedValue and ToString skip it
        /// while it is unset.
        /// </summary>
        private uint valueF = 0xffffffff;
        /// <summary>
        /// Hovered value: the point index under the cursor, or 0xffffffff when the cursor is
        /// outside every point or has left the control.
        /// </summary>
        private uint valueR = 0xffffffff;
        /// <summary>
        /// Set between gaining and losing focus; together with drawMouseOver it decides whether
        /// OnPaint draws the red frame.
        /// </summary>
        private bool drawFocus;
        /// <summary>
        /// Updated during painting only when a hover image is set, and cleared on mouse leave
        /// before ValuePreview is raised.
        /// </summary>
        private bool roleOver;

        /// <summary>
        /// ロールオーバーのPOINTを表示しない場合はfalse
        /// </summary>
        public bool IsRoleOver
        {
            get
            {
                return roleOver;
            }
        }

        /// <summary>
        /// スケールのイメージ
        /// </summary>
        private System.Drawing.Bitmap scaleImage;

        /// <summary>
        /// タイトルのイメージ
        /// </summary>
        private System.Drawing.Bitmap titleImage;

        /// <summary>
        /// 選択状態の時のPOINT
        /// </summary>
        private System.Drawing.Bitmap pointF;

        /// <summary>
        /// ノーマル状態のときのPOINT
        /// </summary>
        private System.Drawing.Bitmap pointN;

        /// <summary>
        /// マウスロールオーバー時のPOINT
        /// </summary>
        private System.Drawing.Bitmap pointR;

        /// <summary>
        /// デフォルト状態のときのPOINT
        /// </summary>
        private System.Drawing.Bitmap pointDef;

        /// <summary>
        /// ノーマル状態のときの値
        /// </summary>
        private uint valueN;

        /// <summary>
        /// デフォルト状態のときの値
        /// </summary>
        private uint valueDef;

        /// <summary>
        /// マウスロールオーバー時のPOINTを表示しない場合はfalse
        /// </summary>
        private bool drawMouseOver;

        /// <summary>
        /// テキスト
        /// </summary>
        private string text;

        /// <summary>
        /// POINTの座標
        /// </summary>
        private System.Drawing.Point[] points = new System.Drawing.Point[]{
                                    new System.Drawing.Point(PSSharpnessPicker.initX + 0  * PSSharpnessPicker.stepX, 4),
                                    new System.Drawing.Point(PSSharpnessPicker.initX + 1  * PSSharpnessPicker.stepX, 4),
                                    new System.Drawing.Point(PSSharpnessPicker.initX + 2  * PSSharpnessPicker.stepX, 4),
                                    new System.Drawing.Point(PSSharpnessPicker.initX + 3  * PSSharpnessPicker.stepX, 4),
                                    new System.Drawing.Point(PSSharpnessPicker.initX + 4  * PSSharpnessPicker.stepX, 4),
                                    new System.Drawing.Point(PSSharpnessPicker.initX + 5  * PSSharpnessPicker.stepX, 4),
                                    new System.Drawing.Point(PSSharpnessPicker.initX + 6  * PSSharpnessPicker.stepX, 4),
                                    new System.Drawing.Point(PSSharpnessPicker.initX + 7  * PSSharpnessPicker.stepX, 4)
	                            };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PSSharpnessPicker()
        {
            // The same mark is used for the normal and default values, and no hover image is set,
            // so hover marks are not drawn until PointMouseOver is assigned.
            InitializeComponent();

            scaleImage = CameraSettingResource.EU_PSSHARPNESS_SCALE;
            pointN = CameraSettingResource.EU_PSDESC_MARK_C;
            pointR = null;
            pointDef = CameraSettingResource.EU_PSDESC_MARK_C;
        }

        /// <summary>
        /// ユーザには見せない文字列
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Precedence is hovered, then pressed, then committed; for example Text "Sharpness"
            // with valueN 2 and hovered 5 gives "Sharpness,5".
            uint result = valueN;

            if (valueF != 0xffffffff)
            {
                result = valueF;
            }
            if (valueR != 0xffffffff)
            {
                result = valueR;
            }

            return this.Text + "," + result.ToString();
        }

        /// <summary>
        /// タイトルの画像を設定する
        /// </summary>
        [
        Description("タイトルの画像を設定します"),
        Category("Appearance"),
        Browsable(true),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public System.Drawing.Bitmap TitleImage
        {
            get
            {
                return titleImage;
            }

            set
            {
                titleImage = value;
            }
        }

        /// <summary>
        /// スケールの画像を設定する
        /// </summary>
        [
        Description("目盛りの画像を設定します"),
        Category("Appearance"),
        Browsable(true),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public System.Drawing.Bitmap ScaleImage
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

        /// <summary>
        /// ノーマルのポイントの画像を設定する
        /// </summary>
        [
        Description("ノーマルのポイントの画像を設定します"),
        Category("Appearance"),
        Browsable(true),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public System.Drawing.Bitmap PointNormal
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

        /// <summary>
        /// ロールオーバーのポイントの画像を設定する
        /// </summary>
        [
        Description("マウスオーバーのポイントの画像を設定します"),
        Category("Appearance"),
        Browsable(true),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public System.Drawing.Bitmap PointMouseOver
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

        /// <summary>
        /// クリックされたときのポイントの画像を設定する
        /// </summary>
        [
        Description("クリックされたときのポイントの画像を設定します"),
        Category("Appearance"),
        Browsable(true),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public System.Drawing.Bitmap PointClick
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

        /// <summary>
        /// JPEG画質の値を設定する
        /// </summary>
        [
        Description("Jpeg画質の値を設定します。(1-10)"),
        Category("Appearance"),
        Browsable(true),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public uint Value
        {
            get
            {
                return valueN;
            }

            set
            {
                // Invalidate repaints the committed mark; the DefaultValue and Text setters do not
                // repaint by themselves.
                valueN = value;
                Invalidate();
            }
        }

        /// <summary>
        /// デフォルトの値を設定する
        /// </summary>
        public uint DefaultValue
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

        /// <summary>
        /// テキストを設定する
        /// </summary>
        [
        Description("テキスト"),
        Category("Appearance"),
        Browsable(true),
        RefreshProperties(RefreshProperties.Repaint)
        ]
        public override string Text
        {
            get
            {
                return text;
            }

            set
            {
                text = value;
            }
        }

        /// <summary>
        /// クリックされたときの値を返す
        /// </summary>
        [
        Browsable(false)
        ]
        public uint ClickedValue
        {
            get
            {
                // Falls back to the committed value when nothing is pressed, for example after
                // OnMouseUp or OnMouseLeave has reset valueF.
                if (valueF == 0xffffffff)
                {
                    return valueN;
                }
                else
                {
                    return valueF;
                }
            }
        }

        /// <summary>
        /// ペイントイベント
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            //スケールを表示する
            if (scaleImage != null)
            {
                // MakeTransparent runs on every paint and changes the bitmap itself, turning its
                // magenta pixels transparent.
                scaleImage.MakeTransparent(System.Drawing.Color.Magenta);
                // The scale starts 14 pixels left of the first point, at x = 28.
                pe.Graphics.DrawImage(scaleImage, 
                    new System.Drawing.Rectangle(
                        PSSharpnessPicker.initX - 14, 1,
                        scaleImage.Width, scaleImage.Height
                        ));
            }

            //枠の表示
            if (drawMouseOver || drawFocus)
            {
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(218, 38, 39), 2.0f))
                {
                    Rectangle rect = this.ClientRectangle;
                    // Inflate(-3, 0) pulls the frame 3 pixels in on the left and right only,
                    // keeping the full height.
                    rect.Inflate(-3, 0);

                    pe.Graphics.DrawRectangle(pen, rect);
                }
            }

            //タイトルを表示する
            if (titleImage != null)
            {
                titleImage.MakeTransparent(System.Drawing.Color.Magenta);
                // The title sits at (7, 2): 21 pixels left of the scale and 2 above initY.
                pe.Graphics.DrawImage(titleImage, new System.Drawing.Point(
                    PSSharpnessPicker.initX - 14 - 21,
                    PSSharpnessPicker.initY - 2));
            }

            //マウスオーバーのPOINTを表示
            if (pointR != null)
            {
                // The upper bound of 7 also rejects the 0xffffffff sentinel, so the hover mark is
                // drawn only for a real index.
                if ((valueR >= 0 && valueR <= 7))
                {
                    pointR.MakeTransparent(System.Drawing.Color.Magenta);
                    pe.Graphics.DrawImage(pointR, points[valueR]);
                    roleOver = true;
                }
                else
                {
                    roleOver = false;
                }
            }

            //ノーマルのPOINTを表示
            if (pointN != null && (valueN >= 0 && valueN <= 7))
            {
                // The committed mark is drawn 2 pixels above its point and the default mark 2
                // pixels below, so both stay visible when they share an index.
                pointN.MakeTransparent(System.Drawing.Color.Magenta);

                System.Drawing.Point ptPoint = points[valueN];
                ptPoint.Y -= 2;
                pe.Graphics.DrawImage(pointN, ptPoint);
            }

            //デフォルトのPOINTを表示
            if (pointDef != null && (valueDef >= 0 && valueDef <= 7))
            {
                pointDef.MakeTransparent(System.Drawing.Color.Magenta);

                System.Drawing.Point ptPoint = points[valueDef];
                ptPoint.Y += 2;
                pe.Graphics.DrawImage(pointDef, ptPoint);
            }
        }

        /// <summary>
        /// コントロール枠にマウスが入ると呼ばれる
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            // Only sets the flag without invalidating; the frame appears with the next repaint,
            // such as the one OnMouseMove requests.
            drawMouseOver = true;
        }

        /// <summary>
        /// コントロール枠からマウスが出ると呼ばれる
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);

            //マウスオーバーのPOINTを非表示にする
            drawMouseOver = false;

            // Leaving clears both the hovered and pressed values, so no stale point is previewed
            // or committed later.
            valueR = 0xffffffff;

            //マウスオーバーのイベント通知
            valueF = 0xffffffff;
            if (fg != null)
            {
                // roleOver is cleared before ValuePreview so handlers read IsRoleOver as false;
                // without a handler the flag keeps its last painted value.
                roleOver = false;
                fg(this, System.EventArgs.Empty);
            }
            Invalidate();
        }

        /// <summary>
        /// マウスのボタンが押されると呼ばれる
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);

            //クリックされたのでクリックのPOINTの値を設定する
            if (valueR != 0xffffffff)
            {
                // A press copies the hovered index; pressing where no point is hovered leaves the
                // pressed value as it was.
                valueF = valueR;
            }
            Invalidate();
        }

        /// <summary>
        /// マウスのボタンが離されると呼ばれる
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);

            //選択確定の通知
            if (ff != null && valueF != valueN)
            {
                // When no point was pressed, the sentinel still differs from valueN, so the event
                // fires and ClickedValue then reports valueN.
                ff(this, System.EventArgs.Empty);
            }
            // Reset right after the event, so handlers must read ClickedValue while handling it.
            valueF = 0xffffffff;
        }

        /// <summary>
        /// マウスが移動すると呼ばれる
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // The hovered value is recomputed from scratch on each move, so leaving the point area
            // clears it.
            valueR = 0xffffffff;

            // どの領域に入っているか調べる
            if (e.X >= PSSharpnessPicker.initX && e.X <= PSSharpnessPicker.initX + PSSharpnessPicker.stepX * points.Length)
            {
                // The hit test takes the first point whose X plus 14 exceeds the cursor, only
                // within 42..226 (initX to initX + 23 * 8). For example x = 60 is past 56 (point
                // 0) but below 79, giving index 1; x = 220 is past 217 (point 7), so nothing is
                // hovered.
                for (uint i = 0; i < points.Length; i++)
                {
                    if (e.X < points[i].X + 10 + 4)
                    {
                        valueR = i;
                        break;
                    }
                }
            }

            // ボタンが押されていたら、クリックなので選択値を　設定する
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                // クリックの場所があったら選択値を設定する
                if (valueR != 0xffffffff)
                {
                    // Dragging with the left or right button keeps the pressed value following the
                    // cursor; passing over a gap keeps the last pressed index.
                    valueF = valueR;
                }
            }

            //マウスムーブのイベント通知
            if (fg != null)
            {
                // Raised on every move, even when the hovered value did not change.
                fg(this, System.EventArgs.Empty);
            }
            Invalidate();
        }

        /// <summary>
        /// フォーカスが当たったイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            drawFocus = true;
            // The saved colour is restored in OnLostFocus; the black background marks focus
            // alongside the red frame.
            oldColor = this.BackColor;
            this.BackColor = Color.Black;
            if (fh != null)
            {
                fh(this, EventArgs.Empty);
            }
            Invalidate();
        }

        /// <summary>
        /// フォーカスを失ったイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            drawFocus = false;

            // Restores only if a colour was saved; Color.Empty means focus was never received.
            if (oldColor != Color.Empty)
                this.BackColor = oldColor;
            Invalidate();
        }

        /// <summary>
        /// キーが押されたイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
        }

        /// <summary>
        /// キーが押された場合の処理
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // 左
            if ((keyData & Keys.KeyCode) == Keys.Left)
            {
                // Arrow keys change anything only when a ValueChanged handler exists, and return
                // true in every case, so the key is consumed even at either end.
                if (ff != null)
                {
                    if (valueN > 0)
                    {
                        // Moves the committed and pressed values together, so 3 becomes 2, while
                        // at 0 nothing changes; no Invalidate is called here.
                        valueN = valueF = valueN - 1;
                        // The pressed value stays set after a key step, so ClickedValue keeps
                        // returning it until a mouse release or leave resets it.
                        ff(this, EventArgs.Empty);
                    }
                }
                return true;
            }

            // 右
            if ((keyData & Keys.KeyCode) == Keys.Right)
            {
                if (ff != null)
                {
                    // Right stops at the last index: with eight points, valueN 7 gives 8 < 8,
                    // which is false.
                    if (valueN + 1 < points.Length)
                    {
                        valueN = valueF = valueN + 1;
                        ff(this, EventArgs.Empty);
                    }
                }
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// リソースのクリーンアップ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal; base disposal follows in either
            // case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed 230 by 21 size with autoscaling off, so the hard-coded pixel positions in OnPaint
        /// are not rescaled; double buffering paints off-screen before showing.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleMode = AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Name = "PSSharpnessPicker";
            this.Size = new System.Drawing.Size(230, 21);
            this.ResumeLayout(false);
        }
    }
}
