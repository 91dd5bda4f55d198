/*
 * Draws a list of ListViewItem entries as a grid filled column by column, with alternating row
 * colours, an optional check image per item, and a horizontal scroll bar that moves one column per
 * step. OnResize sizes the off-screen bitmap, shows or hides the bar and sets its range. OnPaint
 * recomputes the rows and columns that fit, draws everything into the bitmap and copies it inside
 * a one-pixel frame. Mouse presses, Enter and Space toggle an item's Checked state after asking
 * SelectItem handlers, then raise updateCount. Arrow, paging, Home and End keys and the wheel move
 * SelectedIndex and call EnsureVisible to bring the chosen column into view.
 */
namespace CustomControl {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;
    using System.ComponentModel;

    /// <summary>
    /// LensListView の概要の説明です。
    /// </summary>
    public class LensListView : System.Windows.Forms.Control {

        /// <summary>
        /// Used as the height of the horizontal bar along the bottom, and as the strip AreaHeight
        /// keeps free of rows.
        /// </summary>
        protected const int SCROLL_WIDTH = 20;                                  // スクロールバーの幅

        private System.ComponentModel.IContainer components;
        private const int FONT_SIZE = 10;                                       // フォントサイズ
        private const int DRAW_OFFSET = 10;                                     // 描画開始オフセット値
        /// <summary>
        /// Loaded in InitializeComponent; when CheckBoxes is on, OnPaint draws image 1 for a
        /// checked item and image 0 otherwise.
        /// </summary>
        private System.Windows.Forms.ImageList smallImageList;

        #region デリゲート定義
        /// <summary>
        /// Handlers decide whether a clicked, or Enter/Space-chosen, item may be toggled; with
        /// several handlers the delegate call returns the last handler's result.
        /// </summary>
        public delegate bool SelectItemEventHandler(object sender, SelectItemArgs e);
        public class SelectItemArgs {
            private ListViewItem item;
            public SelectItemArgs(ListViewItem theItem) {
                this.item = theItem;
            }
            public ListViewItem Item {
                get { return this.item; }
            }
            public bool Check {
                // Gives the opposite of the item's current Checked value, which is the state a
                // toggle would set.
                get { return !this.item.Checked; }
            }
        }
        #endregion

        #region イベント定義
        private SelectItemEventHandler selectItem;
        /// <summary>
        /// Raised after a toggle attempt from the mouse, Enter or Space, so owners can react to a
        /// check count that may have changed.
        /// </summary>
        private EventHandler updateCountHandler;
        public event SelectItemEventHandler SelectItem {
            add { this.selectItem += value; }
            remove { this.selectItem -= value; }
        }
        public event EventHandler updateCount {
            add { this.updateCountHandler += value; }
            remove { this.updateCountHandler -= value; }

        }
        #endregion

        #region プロパティ定義
        private int itemHeight = 24;                                            // アイテムの高さ
        /// <summary>
        /// Index into items, or -1 for none; OnPaint resets a value at or past the item count to 0.
        /// </summary>
        private int selectedIndex = 0;                                          // 選択アイテムの番号
        /// <summary>
        /// Width of one column; OnPaint divides the control width by it to get the column count.
        /// </summary>
        private int itemWidth = 325;                                            // アイテムの幅
        private Color oddItemColor = Color.FromArgb(180, 180, 180);             // 奇数行背景色
        private Color evenItemColor = Color.FromArgb(210, 210, 210);            // 偶数行背景色
        private Color focusItemColor = Color.FromArgb(59, 184, 224);            // フォーカスで得た時のセレクトアイテム色
        private Color selectItemColor = Color.FromArgb(144, 200, 230);          // フォーカス喪失時のセレクトアイテム色
        private Color disableColor = Color.FromArgb(172, 168, 153);             // disableでの色

        /// <summary>
        /// Set only in OnPaint, so both counts are 0 until the first paint; until then
        /// EnsureVisible returns at once and every mouse press yields index -1.
        /// </summary>
        private int viewVCount = 0;                                             // 表示領域の行数
        /// <summary>
        /// ReSizeListView also forces this to at least 1, so OnResize can compute the bar range
        /// before any paint.
        /// </summary>
        private int viewHCount = 0;                                             // 表示領域の列数
        /// <summary>
        /// Recreated by OnResize to match the client size and disposed with the control; OnPaint
        /// draws into it.
        /// </summary>
        private System.Drawing.Bitmap offScreen = null;                         // 描画用のビットマップ
        private HScrollBar hs = null;                                           // スクロールバー
        private List<ListViewItem> items = null;                                // 表示するアイテムの集合
        private bool checkBoxes = false;                                        // チェックボックスを表示する

        #region デザイナへのプロパティ自動生成
        /// <summary>
        /// Releases the bitmap on either dispose path, but the designer container only when
        /// disposing managed state.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (offScreen != null) {
                offScreen.Dispose();
            }
            offScreen = null;

            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Loads the two check images from the resource stream, treating magenta as transparent.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LensListView));
            this.smallImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // smallImageList
            // 
            this.smallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smallImageList.ImageStream")));
            this.smallImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.smallImageList.Images.SetKeyName(0, "EU_CHECK_OFF.bmp");
            this.smallImageList.Images.SetKeyName(1, "EU_CHECK_ON.bmp");
            this.ResumeLayout(false);

        }
        #endregion


        #endregion

        #region コンストラクタ
        public LensListView() {
            InitializeComponent();

            // 各初期化処理
            this.InitializeControl();
        }

        public LensListView(System.ComponentModel.IContainer container) {
            ///
            /// Windows.Forms Class Designer サポートに必要です。
            ///
            container.Add(this);
            InitializeComponent();

            // 各初期化処理
            this.InitializeControl();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 特定の機能を初期化する
        /// </summary>
        private void InitializeControl() {
            // スクロールバーを生成
            hs = new HScrollBar();
            // As a child control the bar gets its own mouse input, so presses on it do not reach
            // OnMouseDown.
            hs.Parent = this;
            hs.Visible = false;
            hs.SmallChange = 1;
            // A value change only invalidates; OnPaint reads hs.Value to choose the first column
            // shown.
            hs.ValueChanged += ScrollValueChanged;

            // マウスホイールイベント取得時実行
            this.MouseWheel += new MouseEventHandler(mouseWheel);

            // Starts empty so Count is valid for OnResize and OnPaint before an owner assigns a
            // list.
            this.items = new List<ListViewItem>();

            // サイズ取得のためのグラフィックハンドル取得
            Graphics g = CreateGraphics();
            g.Dispose();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// アイテムリスト
        /// </summary>
        public List<ListViewItem> Items {
            get { return items; }
            // Assigning only swaps the reference; the bar range and buffer follow the new count
            // once OnResize runs, for example through ReSizeListView.
            set { items = value; }
        }

        /// <summary>
        /// チェックボックス表示有無
        /// </summary>
        [Category("その他"),
         Browsable(true),
         RefreshProperties(RefreshProperties.Repaint),
         Description("チェックボックス表示。")
        ]
        public bool CheckBoxes {
            get { return checkBoxes; }
            set { checkBoxes = value; }
        }

        /// <summary>
        /// アイコンリスト
        /// </summary>
        [Category("その他"),
        Browsable(true),
        RefreshProperties(RefreshProperties.Repaint),
        Description("アイコンリスト。")
        ]
        public ImageList SmallImageList {
            get { return smallImageList; }
            set { smallImageList = value; }
        }

        /// <summary>
        /// 描画するためのバッファ
        /// </summary>
        protected Bitmap OffScreen {
            get { return (offScreen); }
        }
        #endregion

        #region Event
        private EventHandler selectedIndexChanged;
        public event EventHandler SelectedIndexChanged {
            add { this.selectedIndexChanged += value; }
            remove { this.selectedIndexChanged -= value; }
        }

        /// <summary>
        /// The SelectedIndex setter invokes the handlers itself rather than calling this method, so
        /// an override here does not see those changes.
        /// </summary>
        protected virtual void OnSelectedIndexChanged(EventArgs e) {
            if (this.selectedIndexChanged != null) selectedIndexChanged(this, e);
        }
        /// <summary>
        /// マウスイベント取得時処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e) {
            // Maps the press to an item: row = Y / ItemHeight and column = X / ItemWidth, with
            // items running down each column. With viewVCount 5, hs.Value 2 and a press at (400,
            // 50), the row is 2, the column is 1 and the index is 2*5 + 2 + 1*5 = 17.
            int indexV = e.Y / this.ItemHeight;
            // A press below the last full row gives -1.
            int index = indexV < viewVCount ? hs.Value * viewVCount + indexV + e.X / ItemWidth * viewVCount : -1;
            this.SelectedIndex = index;
            // The setter ignores an index past the last item, so the selection is cleared to -1
            // explicitly, and SelectedIndexChanged can then fire twice.
            if ((index < 0) || (index > (Items.Count - 1))) {
                this.SelectedIndex = -1;

            } else {
                // A handler returning false vetoes the toggle and returns before updateCount and
                // the repaint; with no handler attached, an in-range item is toggled.
                if (selectItem != null && !selectItem(this, new SelectItemArgs(Items[SelectedIndex]))) {
                    return;
                }
                if (index < Items.Count) {
                    Items[SelectedIndex].Checked = !Items[SelectedIndex].Checked;
                }

                // カウント数が変わったら、イベントを実行する
                if (updateCountHandler != null) {
                    updateCountHandler(this, EventArgs.Empty);
                }
            }

            // Refresh paints at once, so the new selection and check image show before this method
            // returns.
            this.Refresh();
        }

        /// <summary>
        /// 選択したテキストのインデックスを取得・設定する
        /// </summary>
        /// <value>
        /// The index of the selected.
        /// </value>
        public int SelectedIndex {
            get { return selectedIndex; }
            // SelectedIndexChanged is raised on every assignment, even one the range check
            // ignores.
            set {
                // Values at or past the item count are ignored, while -1 and other negatives are
                // stored. selectedName keeps the text so OnResize can find the item again; it is
                // empty when there is no item.
                if (value < items.Count) {
                    selectedIndex = value;
                    selectedName = getItemText(value);
                    Invalidate();
                }

                // イベント処理実施
                if (selectedIndexChanged != null) selectedIndexChanged(this, EventArgs.Empty);
            }
        }

        private string selectedName;

        /// <summary>
        /// スクロールバー値が変更した時の処理
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        protected void ScrollValueChanged(object o, EventArgs e) {
            // Only queues a repaint; callers that need the new column at once call Refresh after
            // changing hs.Value.
            this.Invalidate();
        }

        /// <summary>
        /// アイテムの高さ
        /// </summary>
        [Category("その他"),
         Browsable(true),
         RefreshProperties(RefreshProperties.Repaint),
         Description("アイテムの高さを指定します")]
        protected virtual int ItemHeight {
            get { return this.itemHeight; }
            set { this.itemHeight = value; }
        }

        /// <summary>
        /// アイテムの幅
        /// </summary>
        [Category("その他"),
         Browsable(true),
         RefreshProperties(RefreshProperties.Repaint),
         Description("アイテムの幅を指定します")]
        protected virtual int ItemWidth {
            get { return this.itemWidth; }
            set { this.itemWidth = value; }
        }
        /// <summary>
        /// 指定したインデックスを含むリストの表示領域にスクロールするメソッド
        /// </summary>
        /// <param name="index">選択したインデックス</param>
        public void EnsureVisible(int index) {
            // 負の値もしくは表示行数が0の時は何もしない
            if (index < 0 || viewVCount == 0) {
                return;
            }

            // scrollIndex is the column holding index; the visible columns are hs.Value through
            // hs.Value + viewHCount - 1.
            int scrollIndex = index / viewVCount;
            // 表示領域より上にあったら
            if (scrollIndex < hs.Value) {
                hs.Value = scrollIndex;
                Refresh();
                return;
            }

            // 表示領域より下にあったら
            if (scrollIndex >= (hs.Value + viewHCount)) {
                // Scrolls so the column becomes the rightmost visible one. With viewHCount 2,
                // hs.Value 0 and index 17 in 5-row columns, scrollIndex is 3 and hs.Value becomes
                // 2; the value is capped at hs.Maximum.
                int value = scrollIndex - viewHCount + 1;
                hs.Value = value < hs.Maximum ? value : hs.Maximum;
                Refresh();
                return;
            }

            // 表示領域内にあったら何もしない

        }


        /// <summary>
        /// 奇数行背景色
        /// </summary>
        [Category("Appearance"),
         Browsable(true),
         RefreshProperties(RefreshProperties.Repaint),
         Description("奇数行の背景色です"),
         DefaultValue(typeof(Color), "210, 210, 210")
        ]
        public Color OddItemColor {
            get { return oddItemColor; }
            set { oddItemColor = value; }
        }

        /// <summary>
        /// 偶数行背景色
        /// </summary>
        [Category("Appearance"),
         Browsable(true),
         RefreshProperties(RefreshProperties.Repaint),
         Description("偶数行の背景色です"),
         DefaultValue(typeof(Color), "180, 180, 180")
        ]
        public Color EvenItemColor {
            get { return evenItemColor; }
            set { evenItemColor = value; }
        }

        /// <summary>
        /// フォーカスがある場合のセレクトアイテム色
        /// </summary>
        [Category("Appearance"),
         Browsable(true),
         RefreshProperties(RefreshProperties.Repaint),
         Description("フォーカスが当たった時のセレクトアイテム色です")
        ]
        public Color FocusItemColor {
            get { return focusItemColor; }
            set { focusItemColor = value; }
        }

        /// <summary>
        /// 選択アイテム色
        /// </summary>
        [Category("Appearance"),
         Browsable(true),
         RefreshProperties(RefreshProperties.Repaint),
         Description("セレクトアイテムアイテム色です")
        ]
        public Color SelectItemColor {
            get { return selectItemColor; }
            set { selectItemColor = value; }
        }

        ///<overview>
        /// クリック時の処理
        /// </overview>
        protected override void OnClick(EventArgs e) {
            // Taking focus lets ProcessCmdKey receive keys and switches the selected cell to
            // focusItemColor.
            this.Focus();
            base.OnClick(e);
        }
        /// <summary>
        /// スクロールおよびページング増減値
        /// </summary>
        protected int DrawCount {
            get {
                int control_height = this.ClientSize.Height;
                int draw_count = control_height / ItemHeight;
                // Half the rows that fit the client height: 240 pixels with 24-pixel items gives
                // 10 rows and a step of 5 for Page Up and Page Down.
                return draw_count / 2;
            }
        }

        protected int AreaHeight {
            // Uses the outer Height, not ClientSize, less the bar height; OnResize and OnPaint
            // divide it by ItemHeight to get rows per column.
            get { return Height - SCROLL_WIDTH; }
        }

        /// <summary>
        /// リサイズ時処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e) {
            int dcnt;

            // Rows per column, compared with the item count to decide whether the bar is needed.
            dcnt = AreaHeight / this.ItemHeight;
            hs.Bounds = new System.Drawing.Rectangle(1, this.ClientSize.Height - SCROLL_WIDTH, this.ClientSize.Width - 2, SCROLL_WIDTH);
            // One step per click or page keeps the scroll value equal to a column number, which
            // OnPaint and EnsureVisible rely on.
            hs.SmallChange = hs.LargeChange = 1;
            // The bar appears once the items overflow a single column of the rows OnPaint lays out
            // above the bar. The buffer is then cut shorter by the bar height so the bar is not
            // painted over.
            if (offScreen != null) {
                offScreen.Dispose();
            }
            if (this.items.Count > dcnt) {
                hs.Visible = true;
                // A new buffer is created on every resize; the old one is disposed above. A window
                // still too small for a buffer (as when its handle is made) gets one of 1 pixel.
                offScreen = new Bitmap(Math.Max(1, this.ClientSize.Width - 2), Math.Max(1, this.ClientSize.Height - SCROLL_WIDTH - 1));
            } else {
                hs.Visible = false;
                // Resetting the value shows the first column whenever everything fits in one.
                hs.Value = 0;
                offScreen = new Bitmap(Math.Max(1, this.ClientSize.Width - 2), Math.Max(1, ClientSize.Height - 2));
            }

            // Skipped while viewHCount is still 0 and when the list is empty, so Maximum keeps its
            // previous value in those cases.
            if ((viewHCount > 0) && (items.Count > 0)) {
                int cnt = (this.ClientSize.Height - SCROLL_WIDTH) / this.ItemHeight;
                // Guards the division when the control is shorter than one row.
                if (cnt == 0) {
                    cnt = 1;
                }
                // Maximum is the last column index, found by ceiling division: 23 items in 5-row
                // columns gives 23 / 5 = 4, plus 1 for the remainder, so 5 columns and Maximum 4.
                int maxvalue = this.Items.Count / cnt;
                if (this.Items.Count % cnt != 0) {
                    maxvalue++;
                }
                hs.Maximum = maxvalue - 1;
            }

            // 選択状態は先頭から該当する文字列を探す
            this.selectedIndex = -1;
            // The selection is matched by text, so with duplicate texts the first one wins; if the
            // text is gone the index stays -1.
            for (int i = 0; i < items.Count; i++) {
                if (selectedName == getItemText(i)) {
                    this.selectedIndex = i;
                    break;
                }
            }

            // 選択アイテムのスクロール位置を再設定
            EnsureVisible(this.selectedIndex);

            // 描画処理を行う
            Invalidate();
        }

        public void ReSizeListView() {
            // 初期化が不正の時は強制的に描画用の列数を設定する
            if (viewHCount == 0) {
                // With viewHCount above 0, the OnResize call below can set the bar range even
                // before the first paint.
                viewHCount = 1;
            }

            // 再描画
            this.OnResize(EventArgs.Empty);

        }

        /// <summary>
        /// テキスト色を計算する
        /// </summary>
        /// <param name="backgroundColor">背景色</param>
        /// <returns>文字色</returns>
        private Color CalcTextColor(Color backgroundColor) {
            // Picks black or white text by the sum of the background's channels. The default focus
            // colour (59, 184, 224) sums to 467, which is above 256, so its text is black; a sum
            // of 256 or less gives white.
            if (backgroundColor.Equals(Color.Empty)) {
                return Color.Black;
            }
            int channelSum = backgroundColor.R + backgroundColor.G + backgroundColor.B;
            if (channelSum > 256) {
                return Color.Black;
            } else {
                return Color.White;
            }
        }

        /// <summary>
        /// アイテムから表示文字を取得する
        /// （アイテムがオブジェクト型の時はToString()で返す
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>表示文字</returns>
        protected string getItemText(int index) {
            // Out-of-range indices give an empty string, which OnPaint treats as a cell with no
            // item.
            if (index < 0 || index >= this.Items.Count) {
                return string.Empty;
            }
            string itemText;
            object obj = Items[index];
            if (obj.GetType() == typeof(System.Windows.Forms.ListViewItem)) {
                itemText = ((ListViewItem)obj).Text;
            } else {
                itemText = (string)obj;
            }

            return itemText;
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            // Keeps a stale index from pointing past a shrunk list.
            if (this.selectedIndex >= this.Items.Count) {
                this.selectedIndex = 0;
            }

            Font font;                      // 描画するフォント
            Color color;                    // 描画するフォントの色
            int offset = hs.Value;
            // Layout is recomputed on every paint from the current size; mouse, key and scroll
            // code read these results afterwards.
            this.viewVCount = AreaHeight / this.ItemHeight;
            this.viewHCount = Width / this.ItemWidth;
            if (viewHCount == 0) {
                viewHCount = 1;
            }

            // メモリ（offScreen）にフォントを書いてから、 
            // システムに貼り付ける
            Graphics g = Graphics.FromImage(this.OffScreen);
            int y = 0;
            // The first item shown is the top of the column named by hs.Value.
            offset = hs.Value * viewVCount;
            // Runs two rows past viewVCount so the alternating background also fills the strip
            // under the last full row; those extra rows draw no text.
            for (int rowCount = 0; (rowCount) <= viewVCount + 1; rowCount++) {
                int index = offset + rowCount;
                string text = string.Empty;
                Image img = null;
                // 文字列の取得
                if (index < Items.Count) {
                    object obj = Items[index];
                    if (obj.GetType() == typeof(System.Windows.Forms.ListViewItem)) {
                        text = ((ListViewItem)obj).Text;
                        if (checkBoxes && smallImageList != null) {
                            img = ((ListViewItem)obj).Checked ? smallImageList.Images[1] : smallImageList.Images[0];
                        }
                    } else {
                        text = (string)obj;
                    }
                }

                // フォントの生成
                font = new Font(Font.Name, FONT_SIZE, FontStyle.Regular);

                // 指定のアイテムの背景色を塗りつぶす
                Color fillColor = (rowCount % 2 == 0) ? oddItemColor : evenItemColor;
                // Row 0 takes oddItemColor, row 1 evenItemColor and so on, across the full width,
                // before any cell is drawn.
                g.FillRectangle(new SolidBrush(fillColor), 0, y, this.Width, ItemHeight);

                // テキストを中央表示にするため、アイテム高さからフォントの高さを引いた値を2で割ったものがオフセット値
                int textYOffset = (int)((ItemHeight - g.MeasureString(text, Font).Height) / 2);
                int textXOffset = DRAW_OFFSET;

                // アイテムの描画
                if (rowCount < this.viewVCount) {
                    // Walks the columns of this row. The loop test reads the offset left by the
                    // previous column, so drawing can run one column past the right edge, where
                    // the bitmap clips it.
                    for (int currentView = 0; textXOffset < Width; currentView++) {
                        // Items are stored column by column, so the cell to the right is
                        // viewVCount items further on.
                        int currentIndex = index + currentView * viewVCount;
                        string currentText = getItemText(currentIndex);
                        textXOffset = DRAW_OFFSET + currentView * itemWidth;
                        // An empty text marks a cell past the end of the list, which keeps only
                        // the row background.
                        if (!string.IsNullOrEmpty(currentText)) {
                            if (checkBoxes && smallImageList != null) {
                                img = Items[currentIndex].Checked ? smallImageList.Images[1] : smallImageList.Images[0];
                            }
                            // The selected cell gets its own fill over the row colour, using the
                            // focus colour only while the control has focus.
                            if (currentIndex == this.SelectedIndex) {
                                fillColor = this.Focused ? focusItemColor : selectItemColor;
                                g.FillRectangle(new SolidBrush(fillColor), currentView * itemWidth, y, ItemWidth, ItemHeight);
                                color = CalcTextColor(fillColor);
                            } else {
                                color = this.ForeColor;
                            }
                            // The disabled state overrides both the normal and the highlighted
                            // text colour.
                            if (!this.Enabled) {
                                color = disableColor;
                            }
                            // アイコン表示
                            if (img != null) {
                                // The check image is centred vertically, and the text starts 4
                                // pixels after it.
                                int imageOffset = (ItemHeight - img.Height) / 2;
                                g.DrawImage(img, new Point(textXOffset, y + imageOffset));
                                textXOffset += img.Width + 4;
                            }
                            // テキストの表示
                            g.DrawString(currentText, font, new SolidBrush(color), textXOffset, y + textYOffset);
                        }
                    }
                }

                y += ItemHeight;
            }

            // 影付け処理
            DrawShadowLeft(g, new Point(0, 0), Height);
            // Both shadows are drawn into the buffer after the rows, so they darken the cells
            // beneath the left and top edges.
            DrawShadowTop(g, new Point(0, 0), Width);

            // 描画バッファをコントロールに貼り付ける
            e.Graphics.DrawImage(OffScreen, 1, 1);

            g.Dispose();
            return;
        }

        // 影付け
        private static void DrawShadowLeft(Graphics pe, Point point, int length) {

            // Draws a solid 3-pixel band at alpha 80, then four one-pixel lines at x 3 to 6. Each
            // line's alpha falls by 3/5 with integer division: 48, 28, 16, 9.
            int shadowlenth = 3;
            int opacity = 80;

            using (Brush brush = new SolidBrush(Color.FromArgb(opacity, 0, 0, 0))) {
                pe.FillRectangle(brush, point.X, point.Y, shadowlenth, length);
                for (int i = 0; i < 4; i++) {
                    opacity = opacity * 3 / 5;
                    using (Pen pen = new Pen(Color.FromArgb(opacity, 0, 0, 0), 1.0F)) {
                        pe.DrawLine(pen, new Point(point.X + shadowlenth + i, point.Y + shadowlenth), new Point(point.X + shadowlenth + i, point.Y + length + shadowlenth));
                    }
                }
            }
        }

        private static void DrawShadowTop(Graphics pe, Point point, int length) {

            // Uses the same fade as DrawShadowLeft turned horizontal: the band starts at x 3 and
            // the lines sit at y 3 to 6.
            int shadowlenth = 3;
            int opacity = 80;

            using (Brush brush = new SolidBrush(Color.FromArgb(opacity, 0, 0, 0))) {
                pe.FillRectangle(brush, point.X + shadowlenth, point.Y, length, shadowlenth);
                for (int i = 0; i < 4; i++) {
                    opacity = opacity * 3 / 5;
                    using (Pen pen = new Pen(Color.FromArgb(opacity, 0, 0, 0), 1.0F)) {
                        pe.DrawLine(pen, new Point(point.X + shadowlenth, point.Y + shadowlenth + i), new Point(point.X + length + shadowlenth - 1, point.Y + shadowlenth + i));
                    }
                }
            }
        }

        /// <summary>
        /// Raises the PaintBackground event.
        /// </summary>
        /// <param name="e">パレットの背景を描画するのに使用するグラフィックス ツールを含む PaintEventArgs</param>
        protected override void OnPaintBackground(PaintEventArgs e) {
            // コントロールのまわり枠
            e.Graphics.DrawRectangle(new Pen(Color.Black), 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        /// <summary>
        /// Raises the GotFocus event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            this.Invalidate();
            // Gaining focus with no selection selects the first item and scrolls to it; the
            // Invalidate above switches the highlight to the focus colour.
            if ((this.SelectedIndex) == -1) {
                this.EnsureVisible(this.SelectedIndex = 0);
                Refresh();
            }
        }

        /// <summary>
        /// Raises the LostFocus enevt.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnLostFocus(EventArgs e) {
            base.OnLostFocus(e);
            // Repaints so the selected cell falls back to selectItemColor.
            this.Invalidate();
        }


        #region キーイベント処理
        /// <summary>
        /// キーが押されたイベント処理
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (msg.Msg == 0x100) { //WM_KEYDOWN     
                // With no items, every key goes to the base handling.
                if (items.Count == 0) {
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                // Masking with KeyCode drops modifiers, so Shift or Ctrl with these keys acts the
                // same.
                switch (keyData & Keys.KeyCode) {
                    case Keys.Down://下
                        // At the last item the new value equals the count and the setter ignores
                        // it, so the selection stays put.
                        if (SelectedIndex < items.Count) {
                            this.EnsureVisible(this.SelectedIndex = SelectedIndex + 1);
                            Refresh();
                        }
                        break;
                    case Keys.Up://上
                        // hs.Minimum, left at its default of 0 in this code, is the lower bound,
                        // so Up stops at the first item.
                        if (SelectedIndex > hs.Minimum) {
                            this.EnsureVisible(this.SelectedIndex = SelectedIndex - 1);
                            Refresh();
                        }
                        break;
                    case Keys.Right://右
                        // Left and Right jump one column, which is viewVCount items, and only when
                        // the target item exists.
                        if (SelectedIndex + this.viewVCount < items.Count) {
                            SelectedIndex += viewVCount;
                            EnsureVisible(SelectedIndex);
                            Refresh();
                        }
                        break;
                    case Keys.Left://左
                        if (SelectedIndex - this.viewVCount >= hs.Minimum) {
                            SelectedIndex -= viewVCount;
                            EnsureVisible(SelectedIndex);
                            Refresh();
                        }
                        break;
                    case Keys.Next://Next
                        // Page keys move by DrawCount items, clamped to the first or last item.
                        this.SelectedIndex = Math.Min(items.Count - 1, this.SelectedIndex + this.DrawCount);
                        this.EnsureVisible(this.SelectedIndex);
                        Refresh();
                        break;
                    case Keys.Prior://PageUP
                        this.SelectedIndex = Math.Max(hs.Minimum, this.SelectedIndex - this.DrawCount);
                        this.EnsureVisible(this.SelectedIndex);
                        Refresh();
                        break;
                    case Keys.Home://Home
                        this.SelectedIndex = 0;
                        this.EnsureVisible(this.SelectedIndex);
                        Refresh();
                        break;
                    case Keys.End://End
                        this.SelectedIndex = items.Count - 1;
                        this.EnsureVisible(this.SelectedIndex);
                        Refresh();
                        break;
                    case Keys.Return://Enter
                    case Keys.Space://SPACE
                        if (SelectedIndex < Items.Count && SelectedIndex != -1) {
                            // Unlike a mouse press, this toggles only when a SelectItem handler is
                            // attached and returns true; updateCount is raised either way.
                            if (selectItem != null && selectItem(this, new SelectItemArgs(Items[SelectedIndex]))) {
                                Items[SelectedIndex].Checked = !Items[SelectedIndex].Checked;
                            }

                            // カウント数が変わったら、イベントを実行する
                            if (updateCountHandler != null) {
                                updateCountHandler(this, EventArgs.Empty);
                            }
                        }
                        Refresh();
                        break;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
                // Returning true marks the key as handled, so it is not processed further.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// マウスホイール回転時の処理
        /// </summary>
        private void mouseWheel(object sender, MouseEventArgs e) {
            MouseButtons MB = e.Button;
            // Wheel turns made with a button held are ignored.
            if (MB != MouseButtons.None)
                return;

            // The wheel moves the selection, not only the view: a negative Delta selects the next
            // item and a positive one the previous item, with the same bounds as Down and Up.
            if (e.Delta < 0 && SelectedIndex < items.Count) {
                this.EnsureVisible(this.SelectedIndex = SelectedIndex + 1);
                Refresh();
            } else if (e.Delta > 0 && SelectedIndex > hs.Minimum) {
                this.EnsureVisible(this.SelectedIndex = SelectedIndex - 1);
                Refresh();
            }
        }


        #endregion

        #endregion

    }

}
