/*
 * Draws a column-major list of ListViewItem entries that scrolls sideways. Items fill one column
 * of ItemWidth pixels from top to bottom and then wrap into the next column, and the horizontal
 * scroll bar's value counts whole columns. OnResize sizes the scroll bar and an offscreen bitmap.
 * OnPaint recomputes the rows per column (viewVCount) and the columns in view (viewHCount),
 * renders into the bitmap and copies it onto the control. Clicks, keys and the wheel set
 * SelectedIndex, and EnsureVisible then scrolls that column into view. Because hit-testing and
 * EnsureVisible use the counts from the last paint, nothing scrolls before the first paint.
 */
namespace CustomControl {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	using System.Collections.Generic;
	
	/// <summary>
	///			リストの水平のスクロールバーを可変にしたLensList
	/// </summary>

	public class LensListView : System.Windows.Forms.Control {
		/// <summary>
		/// A handler returning false stops a click from toggling the item. For Enter or Space, a
		/// handler must exist and return true before the item toggles. With several handlers, only
		/// the last one's return value counts, as with any multicast delegate.
		/// </summary>
		public delegate bool SelectItemEventHandler(object sender, SelectItemArgs e);
		/// <summary>
		/// ItemSelectされた際に発生します。
		/// </summary>
		public event SelectItemEventHandler SelectItem {
			// Synchronized locks this instance while the backing delegate ea is combined or
			// removed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ea += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ea -= value; }
		}

		/// <summary>
		/// Carries the item under the click or key to SelectItem handlers, so they can veto the
		/// check toggle.
		/// </summary>
		public class SelectItemArgs {
			private System.Windows.Forms.ListViewItem item;

			public SelectItemArgs(System.Windows.Forms.ListViewItem theItem) {
				item = theItem;
			}

			public System.Windows.Forms.ListViewItem Item {
				get {return item;}
			}
			public bool Check {
				// Inverts the current Checked value, which is the state the item would take if the
				// toggle goes ahead.
				get { return !item.Checked; }
			}
		}

		/// <summary>
		/// Used as the height of the scroll bar strip and subtracted from the list area in
		/// AreaHeight and the bitmap size.
		/// </summary>
		protected const int SCROLL_WIDTH = 20;
		/// <summary>
		/// Point size of the item text font. Text centring still measures with the control's own
		/// Font.
		/// </summary>
		private const int FONT_SIZE = 10;
		/// <summary>
		/// Left padding, in pixels, of each column's icon or text.
		/// </summary>
		private const int DRAW_OFFSET = 10;

		/// <summary>
		/// Row height in pixels. It is a divisor in hit-testing, OnResize and OnPaint, so it must
		/// stay above zero.
		/// </summary>
		int itemHeight = 24;//１項目の高さを指定
		/// <summary>
		/// Column width in pixels. It divides the mouse X and the control width, so zero would
		/// throw.
		/// </summary>
		int itemWidth = 325;//１項目の幅を指定
		/// <summary>
		/// OnPaint fills rows whose position i from the top is even with this colour, so the top
		/// visible row always uses it.
		/// </summary>
		Color oddItemColor = System.Drawing.Color.FromArgb(180, 180, 180);
		Color evenItemColor = System.Drawing.Color.FromArgb(210, 210, 210);
		/// <summary>
		/// Background of the selected item while the control has focus. selectItemColor is used
		/// when it does not.
		/// </summary>
		Color focusItemColor = System.Drawing.Color.FromArgb(59, 184, 224);
		Color selectItemColor = System.Drawing.Color.FromArgb(144, 200, 230);
		Color disableColor = System.Drawing.Color.FromArgb(172, 168, 153);
		private System.ComponentModel.IContainer components;
		private ImageList smallImageList;
		/// <summary>
		/// Backing delegate for SelectItem.
		/// </summary>
		private SelectItemEventHandler ea;

		/// <summary>
		/// Backing delegate for updateCount, raised after a click on an item or after Enter or
		/// Space on the selection.
		/// </summary>
		EventHandler eb;
		
		/// <summary>
		/// Index into items. -1 means no selection.
		/// </summary>
		private int selectedIndex;
		/// <summary>
		/// Rows per column, set in OnPaint as AreaHeight / ItemHeight. It stays 0 until the first
		/// paint.
		/// </summary>
		private int viewVCount;
		/// <summary>
		/// Whole columns that fit in Width, set in OnPaint and forced to at least 1 there.
		/// </summary>
		private int viewHCount;
		/// <summary>
		/// Created only by OnResize. OnPaint draws into it and copies it to the screen.
		/// </summary>
		private Bitmap offScreen;
		/// <summary>
		/// The scroll bar's Value is the index of the leftmost visible column.
		/// </summary>
		private HScrollBar hs;
		private List<System.Windows.Forms.ListViewItem> items;
		private bool checkBoxes;
		/// <summary>
		/// Backing delegate for SelectedIndexChanged, invoked directly by the SelectedIndex setter.
		/// </summary>
		EventHandler ec;
		/// <summary>
		/// Text of the selected item. After a resize, OnResize uses it to find the selection again
		/// by matching text.
		/// </summary>
		private string selectedName;

		/// <summary>
		///		コンストラクタ
		/// </summary>

		public LensListView() {
			// InitializeComponent must run first because it creates smallImageList before the
			// control is set up.
			InitializeComponent();
			InitializeControl();
		}

		public LensListView(System.ComponentModel.IContainer container) {
			// Registers with the container so the container disposes this control along with its
			// other components.
			container.Add(this);
			InitializeComponent();
			InitializeControl();
		}

		
		private void InitializeControl(){
			// The scroll bar starts hidden. OnResize shows it and positions it when the items
			// outnumber the rows.
			hs = new HScrollBar();
			hs.Parent = this;
			hs.Visible = false;
			hs.SmallChange = 1;
			// Scrolling only invalidates. OnPaint reads hs.Value to pick the first visible column.
			hs.ValueChanged += new EventHandler(ScrollValueChanged);

			MouseWheel += new MouseEventHandler(mouseWheel);
			items = new List<System.Windows.Forms.ListViewItem>();
			Graphics g = this.CreateGraphics();

			g.Dispose();
		}

		/// <summary>
		/// Replacing or changing the list does not repaint or recompute the scroll range.
		/// ReSizeListView does that.
		/// </summary>
		public List<System.Windows.Forms.ListViewItem> Items {
			get { return items; }
			set { items = value; }
		}
	
		/// <summary>
		/// When true and SmallImageList is set, OnPaint draws image 0 for unchecked items and image
		/// 1 for checked ones.
		/// </summary>
		[Category("その他")]
		[Description("チェックボックス表示。")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool CheckBoxes {
			get { return checkBoxes; }
			set { checkBoxes = value; }
		}
	
		[Category("その他")]
		[Description("アイコンリスト。")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public ImageList SmallImageList {
			get { return smallImageList; }
			set { smallImageList = value; }
		}


		protected Bitmap OffScreen {
			get { return offScreen; }
		}

		public event EventHandler SelectedIndexChanged {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { ec += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { ec -= value; }
		}


		/// <summary>
		///			セレクトが変わった場合
		/// </summary>

		protected virtual void OnSelectedIndexChanged(EventArgs e) {
			// The SelectedIndex setter invokes ec itself, so an override of this method is not
			// called on selection changes.
			if (ec != null) ec(this, e);
		}

		/// <summary>
		///			マウスダウン時
		/// </summary>

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e) {
			// Maps the click to an item index. With ItemHeight 24, ItemWidth 325, viewVCount 10
			// and hs.Value 2, a click at (400, 50) gives yIndex 2 and column offset 1, so the
			// index is 20 + 2 + 10 = 32. A click below the last full row gives -1.
			int yIndex = e.Y / ItemHeight;
			int index = yIndex < viewVCount ? ((hs.Value * viewVCount) + yIndex + (e.X / ItemWidth * viewVCount)) : -1;
			
			// This assignment raises SelectedIndexChanged. When the click misses an item, the -1
			// assignment below raises it again and clears the selection.
			SelectedIndex = index;

			if (index < 0 || index >= Items.Count) {
				SelectedIndex = -1;
			} else {
				if (ea != null) {
					// A false return also skips updateCount and the Refresh.
					if (false == ea(this, new SelectItemArgs(Items[SelectedIndex]))) {
						return;
					}
				}

				if (index < Items.Count ) {
					this.Items[SelectedIndex].Checked = !this.Items[SelectedIndex].Checked; 
				}
				if (eb != null) eb(this, System.EventArgs.Empty);
			}
			Refresh();
		}

		/// <summary>
		/// Accepts any value below items.Count, including -1, and stores that item's text (empty
		/// for -1). SelectedIndexChanged is raised on every set, even when the value is rejected or
		/// unchanged.
		/// </summary>
		public int SelectedIndex {
			get { return selectedIndex; }
			set {
				if (value < items.Count ) {
					selectedIndex = value;
					selectedName = getItemText(value);
					Invalidate();
				}
				if (ec != null) ec(this, System.EventArgs.Empty);
			}
		}

		
		/// <summary>
		///			スクロール値が変わった場合
		/// </summary>

		protected void ScrollValueChanged(object o, EventArgs e) {
			Invalidate();
		}


		/// <summary>
		///			アイテムの高さを指定する
		/// </summary>
		[Category("その他")]
		[Description("アイテムの高さを指定します")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		protected virtual int ItemHeight {
			get { return itemHeight ; }
			set { itemHeight = value; }
		}

		/// <summary>
		///			アイテムの幅を指定する
		/// </summary>

		[Category("その他")]
		[Description("アイテムの幅を指定します")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		protected virtual int ItemWidth {
			get { return itemWidth ; }
			set { itemWidth = value; }
		}
		

		/// <summary>
		///			指定した場所を見えるようにスクロールする
		/// </summary>
		public void EnsureVisible(int index) {
			// Returns early for no selection or before the first paint, when viewVCount is still
			// 0.
			if (index < 0 || viewVCount == 0) {
				return;
			}

			// Column that holds the index. With viewVCount 10, index 47 is in column 4.
			int setteIndex = index / viewVCount;
			
			if ( setteIndex < hs.Value) {
				hs.Value = setteIndex;
				Refresh();
				return;
			} 
			
			// With viewHCount 3 and hs.Value 0, column 4 is off to the right, so Value becomes 4 -
			// 3 + 1 = 2, capped at hs.Maximum, and columns 2 to 4 show.
			if (setteIndex >= hs.Value + viewHCount) {
				int value = setteIndex - viewHCount + 1; 
				hs.Value = value < hs.Maximum ? value : hs.Maximum;
				Refresh();
			}
		}

		/// <summary>
		///			奇数行の背景色
		/// </summary>

		[Category("Appearance")]
		[Description("奇数行の背景色です")]
		[DefaultValue(typeof(Color), "210, 210, 210")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color OddItemColor {
			get { return oddItemColor; }
			set { oddItemColor = value;	}
		}

		/// <summary>
		///			偶数行の背景色
		/// </summary>

		[Category("Appearance")]
		[Description("偶数行の背景色です")]
		[DefaultValue(typeof(Color), "180, 180, 180")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color EvenItemColor {
			get { return evenItemColor; }
			set { evenItemColor = value;	}
		}

		/// <summary>
		///			フォーカスアイテムの背景色
		/// </summary>
		[Category("Appearance")]
		[Description("フォーカスが当たった時のセレクトアイテム色です")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color FocusItemColor {
			get { return focusItemColor; }
			set { focusItemColor = value; }
		}
		
		/// <summary>
		///			選択されたアイテムの表示色
		/// </summary>

		[Category("Appearance")]
		[Description("セレクトアイテムアイテム色です")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color SelectItemColor {
			get { return selectItemColor; }
			set { selectItemColor = value;	}
		}

		protected override void OnClick(EventArgs e) {
			// Taking focus on click lets the arrow keys reach ProcessCmdKey and switches the
			// highlight to focusItemColor.
			Focus();
			base.OnClick (e);
		}

		/// <summary>
		///			表示アイテム数
		/// </summary>
		
		protected int DrawCount {
			get {
				// Rows that fit in the client height, halved, give the PageUp/PageDown step. A
				// 240-pixel height with 24-pixel rows gives 10 rows, so the step is 5.
				int drawCount = this.ClientSize.Height / ItemHeight;

				return drawCount / 2;
			}
		}

		/// <summary>
		///			リストの高さ
		/// </summary>

		protected int AreaHeight {
			// The scroll bar strip is subtracted even while the bar is hidden, so viewVCount never
			// counts that strip.
			get { return Height - SCROLL_WIDTH; }
		}
		
		
		/// <summary>
		///			サイズ変更OnPaintに情報を書き込む
		/// </summary>

		protected override void OnResize(System.EventArgs e) {
			// Rows over the full client height. More items than this makes the scroll bar appear.
			int viewCount = this.ClientSize.Height / ItemHeight;

			// Places the bar along the bottom. SmallChange and LargeChange are both 1, so each
			// click moves one column.
			hs.Bounds = new Rectangle(1, ClientSize.Height - SCROLL_WIDTH, ClientSize.Width - 2, SCROLL_WIDTH);
			hs.SmallChange = hs.LargeChange = 1;

			// Listのサイズをスクロールバーのサイズにあわせて変更
			if (offScreen != null) {
				// The old bitmap is released before a new one of the current size replaces it.
				offScreen.Dispose();
			}
			if (items.Count > viewCount) {
				hs.Visible = true;

				offScreen = new Bitmap(ClientSize.Width - 2, ClientSize.Height - SCROLL_WIDTH - 1);
			} else {
				hs.Visible = false;
				// Hiding the bar also scrolls back to the first column.
				hs.Value = 0;
				offScreen = new Bitmap(ClientSize.Width - 2, ClientSize.Height - 2);
			}
			// Runs only after a paint or ReSizeListView has set viewHCount, and only with items.
			// rowCount is forced to 1 to avoid dividing by zero. The column count is rounded up,
			// so 25 items with 10 rows give 3 columns and Maximum 2.
			if( viewHCount > 0 && items.Count > 0){
				int rowCount = ((this.ClientSize.Height - SCROLL_WIDTH)) / ItemHeight;
				if(rowCount == 0){
					rowCount =1;
				}
				
				int maxVCount = Items.Count / rowCount;
				if( Items.Count % rowCount != 0){
					maxVCount++;
				}
				hs.Maximum = maxVCount -1;
			}
			// Assigns the field directly, so no SelectedIndexChanged is raised. The first item
			// whose text matches the saved name becomes the selection. If none matches, it stays
			// -1.
			selectedIndex = -1;
			
			for (int i = 0 ; i < items.Count ; i++) {

				if (selectedName == getItemText(i)) {
					selectedIndex = i;
					break;
				}
			}
			
			// With no match the index is -1, and EnsureVisible ignores it.
			EnsureVisible(selectedIndex);
			
			Invalidate();
		}
		/// <summary>
		/// Call after changing Items. Forcing viewHCount to 1 lets OnResize set the scroll range
		/// even before the first paint.
		/// </summary>
		public void ReSizeListView(){
			if(viewHCount == 0){
				viewHCount = 1;
			}
			this.OnResize(System.EventArgs.Empty);
		}

		/// <summary>
		/// 背景色から見やすい文字色を計算する。
		/// </summary>
		private Color CalcTextColor(Color backgroundColor) {
			// 背景色無しの場合は黒で文字を描画するものとする。
			if (backgroundColor.Equals(Color.Empty)) {
				return Color.Black;
			}

			// White text goes on dark backgrounds and black on the rest. focusItemColor sums to 59
			// + 184 + 224 = 467, so its text is black. A sum of 256 or less gives white.
			int sum = backgroundColor.R + backgroundColor.G + backgroundColor.B;
			if (sum > (256)) {
				return Color.Black;
			}
			else {
				return Color.White;
			}

		}
		protected  string getItemText(int index){
			
			// Out-of-range indexes, including -1, yield an empty string. Callers rely on this to
			// stop or skip.
			if(index < 0 || index >= Items.Count){
				return string.Empty;
			}
			
			string textStr;
			Object obj = Items[index];
			// The exact-type test returns Text for a plain ListViewItem. Any other object is cast
			// to string.
			if(obj.GetType() == typeof(System.Windows.Forms.ListViewItem)){
				textStr = ((System.Windows.Forms.ListViewItem)obj).Text;
			}
			else{
				textStr = (string) obj;
			}
			
			return textStr;
		}
		
		protected override void OnPaint(PaintEventArgs e) {
			// A selection left past the end of a shrunken list is moved to the first item.
			if(selectedIndex >= Items.Count){
				selectedIndex = 0;
			}
			Font font;
			
			Color clr;
			int h = hs.Value;
			
			// The row and column counts are recomputed on every paint. Hit-testing, EnsureVisible
			// and the arrow keys use these values.
			viewVCount = AreaHeight / ItemHeight;
			viewHCount = Width / ItemWidth;
			if(viewHCount == 0){
				viewHCount = 1;
			}
			
			Graphics g = Graphics.FromImage(OffScreen);
			
			int y = 0;
			
			// Index of the first item in the leftmost visible column. hs.Value 2 with 10 rows
			// gives 20.
			h =  hs.Value * viewVCount;
			
			// Drawing for "OffScreen"ここから
			for (int i = 0 ; i <= viewVCount +1 ; i++) {
				int index = h + i; 

				string text = string.Empty;
				Image iconImage = null;
				
				if (index < Items.Count) {
					
					Object obj = Items[index];
					
					if(obj.GetType() == typeof(System.Windows.Forms.ListViewItem)){
						text = ((System.Windows.Forms.ListViewItem)obj).Text;
						if(checkBoxes && smallImageList != null){
							iconImage = ((System.Windows.Forms.ListViewItem)obj).Checked ? smallImageList.Images[1] : smallImageList.Images[0];
						}
					}
					else{
						text = (string) obj;
					}
				}
				
				// クライアントテキストの作成
				font = new Font(Font.Name, FONT_SIZE, FontStyle.Regular);
				
				// 背景描画
				Color bkColor = (i % 2 == 0) ? oddItemColor : evenItemColor;
				g.FillRectangle(new SolidBrush(bkColor), 0, y, Width, ItemHeight);
				
				// テキスト描画
				int textYPos = (int)( (float)(ItemHeight  - g.MeasureString(text, this.Font).Height) / 2F);
				int textXPos = DRAW_OFFSET;
				
				if(i < viewVCount){
					// textXPos is set inside the body, so the test sees the previous column's
					// position. Without icons and with Width 700, columns are drawn at x = 10,
					// 335, 660 and 985, and the last one falls outside the bitmap.
					for(int j = 0; textXPos < Width; j++){
						// Same row in column j. With 10 rows, row 3 of column 2 is index + 20.
						int indexPlusJ = index + j*viewVCount;
						string jText =  getItemText(indexPlusJ);
						textXPos = DRAW_OFFSET + j*itemWidth;
						// Empty text marks an index past the end, and such slots are left
						// unpainted. An item whose Text is empty is skipped as well.
						if (!string.IsNullOrEmpty(jText)) {
							if(checkBoxes && smallImageList != null) {
								iconImage = Items[indexPlusJ].Checked ? smallImageList.Images[1] : smallImageList.Images[0];
							}
							if (indexPlusJ == this.SelectedIndex) {
								// The highlight covers just this column's cell, and CalcTextColor
								// picks a readable text colour for it.
								bkColor = (Focused ? focusItemColor : selectItemColor);
								g.FillRectangle(new SolidBrush(bkColor), j*itemWidth, y, ItemWidth, ItemHeight);
								
								// SelectItemの際のフォント色を設定する
								clr = CalcTextColor(bkColor);
							} else {
								clr = ForeColor;
							}
							// A disabled control greys all text, overriding the selection colour.
							if (!Enabled) {
								clr = disableColor;
							}
							// アイコンがあるなら描画する
							if(iconImage != null){
								int yIconImagePos = (this.ItemHeight - iconImage.Height) / 2;
								
								g.DrawImage(iconImage, new Point(textXPos, y + yIconImagePos));
								// アイコンとテキストの間を4ドット空けて描画する
								textXPos += iconImage.Width + 4;
							}
							g.DrawString(jText, font, new SolidBrush(clr), textXPos, y + textYPos);
						}
					}
				}
				y += ItemHeight;
			}

			// シャドーの描画
			DrawShadowLeft(g, new Point(0, 0), this.Height);
			DrawShadowTop(g, new Point(0, 0), this.Width);

			// 操作中に塗り替えが起こるのを防ぐためにオフスクリーンバッファを使い
			//      PaintEventArgs経由でBitBltする
			e.Graphics.DrawImage(OffScreen, 1, 1);
			// The drawing Graphics is released after the copy. The bitmap itself lives until the
			// next resize or Dispose.
			g.Dispose();
		}


		/// <summary>
		/// Draws a 3-pixel band at alpha 80, then four 1-pixel lines at x + 3 to x + 6. Repeated
		/// integer scaling by 3/5 gives them alphas of 48, 28, 16 and 9.
		/// </summary>
		private static void DrawShadowLeft(Graphics pe, Point point, int length)
		{
			int width = 3;
			int alpha = 80;

			using (Brush b = new SolidBrush(Color.FromArgb(alpha, 0,0,0)))
			{
				pe.FillRectangle(b, point.X, point.Y, width , length);
				
				for (int i = 0; i < 4; i++)
				{
					// シャドーの位置は徐々に右へ移動している。
					// シャドーの透明度は徐々に透明に近づいている。
					alpha = alpha * 3 / 5;

					using (Pen p = new Pen(Color.FromArgb(alpha, 0,0,0), 1f)) {
						pe.DrawLine(p, 
							new Point(point.X + width + i, point.Y + width),
							new Point(point.X + width + i, point.Y + length + width));
					}
				}
			}
		}
		
		/// <summary>
		/// Same fading shadow as DrawShadowLeft, turned to run along the top edge, starting past
		/// the 3-pixel left band.
		/// </summary>
		private static void DrawShadowTop(Graphics pe, Point point, int length)
		{
			int width = 3;
			int alpha = 80;

			using (Brush b = new SolidBrush(Color.FromArgb(alpha, 0,0,0)))
			{
				pe.FillRectangle(b, point.X + width, point.Y, length , width);
				
				for (int i = 0; i < 4; i++)
				{
					// シャドーの位置は徐々に下へ移動している。
					// シャドーの透明度は徐々に透明に近づいている。
					alpha = alpha * 3 / 5;

					using (Pen p = new Pen(Color.FromArgb(alpha, 0,0,0), 1f)) {
						pe.DrawLine(p,
							new Point(point.X + width, point.Y + width + i),
							new Point(point.X + length + width - 1, point.Y + width + i));
					}
				}
			}
		}

		/// <summary>
		/// クライアント領域の描画
		/// </summary>

		protected override void OnPaintBackground(PaintEventArgs e) {
			// Only a 1-pixel black border is drawn, and the default background fill is skipped.
			// The bitmap copied at (1, 1) fills the inside.
			e.Graphics.DrawRectangle(new Pen(Color.Black), 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
		}

		protected override void OnGotFocus(System.EventArgs e) {
			base.OnGotFocus(e);
			Invalidate();

			// Gaining focus with nothing selected selects the first item. The setter ignores this
			// when the list is empty.
			if (SelectedIndex == -1) {
				EnsureVisible(this.SelectedIndex = 0);
				Refresh();
			}
		}

		protected override void OnLostFocus(System.EventArgs e) {
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
			// Only key-down messages are handled here. Returning true for a listed key marks it as
			// consumed.
			if (msg.Msg == 0x100) {	// WM_KEYDOWN
				// With no items, every key falls through to the base processing.
				if (items.Count == 0) {
					return base.ProcessCmdKey(ref msg, keyData);	
				}
				
				switch (keyData & System.Windows.Forms.Keys.KeyCode) {
					case System.Windows.Forms.Keys.Down:	// arrow down 
						// The setter ignores values at or past the end, so Down on the last item
						// leaves the selection in place.
						if (SelectedIndex < items.Count) {
							EnsureVisible(SelectedIndex = SelectedIndex + 1);
							Refresh();
						}
						break;

					case System.Windows.Forms.Keys.Up:		// arrow up
						// hs.Minimum is 0 unless it is changed, so Up stops at the first item.
						if (SelectedIndex > hs.Minimum) {
							EnsureVisible(SelectedIndex = SelectedIndex - 1);
							Refresh();
						}

						break;
						
					case System.Windows.Forms.Keys.Right:	// arrow right 
						// Right moves one column over. With 10 rows, index 3 becomes 13, but only
						// if 13 < items.Count.
						if ((SelectedIndex + viewVCount) < items.Count) {
							SelectedIndex += viewVCount;
							EnsureVisible(SelectedIndex);
							Refresh();
						}
						break;

					case System.Windows.Forms.Keys.Left:	// arrow left
						if (SelectedIndex - viewVCount >= hs.Minimum) {
							SelectedIndex -= viewVCount;
							EnsureVisible(SelectedIndex);
							Refresh();
						}
						break;

					case System.Windows.Forms.Keys.Next:	// page down 
						// Moves down by DrawCount and is clamped to the last item.
						SelectedIndex = Math.Min(items.Count - 1, SelectedIndex + this.DrawCount);
						EnsureVisible(SelectedIndex);
						Refresh();
						break;
					
					case System.Windows.Forms.Keys.Prior:	// page up
						// Moves up by DrawCount and is clamped at hs.Minimum.
						SelectedIndex = Math.Max(hs.Minimum, SelectedIndex - this.DrawCount);
						EnsureVisible(SelectedIndex);
						Refresh();
						break;

					case System.Windows.Forms.Keys.Home:	// first page
						SelectedIndex = 0;
						EnsureVisible(SelectedIndex);
						Refresh();
						break;
					
					case System.Windows.Forms.Keys.End:		// last page
						SelectedIndex = items.Count - 1;
						EnsureVisible(SelectedIndex);
						Refresh();
						break;

					case System.Windows.Forms.Keys.Return:	// Enter
					case System.Windows.Forms.Keys.Space:	
						// Unlike a click, the toggle needs a SelectItem handler that returns true.
						// updateCount is raised either way for a valid selection.
						if (this.SelectedIndex < this.Items.Count && this.SelectedIndex != -1) {
							if (ea != null) {
								if (ea(this, new SelectItemArgs(this.Items[SelectedIndex]))) {
									this.Items[SelectedIndex].Checked = !this.Items[SelectedIndex].Checked;
								}
							}
							if (eb != null) eb(this, System.EventArgs.Empty);
						}
						Refresh();
						break;
					
					default:
						return base.ProcessCmdKey(ref msg, keyData);
				}
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void mouseWheel(object sender, MouseEventArgs e) {
			System.Windows.Forms.MouseButtons button = e.Button;

			// Wheel turns are ignored while any mouse button is held.
			if (button != MouseButtons.None) return;

			// A negative Delta, meaning the wheel rolled toward the user, moves to the next item,
			// with the same bounds as the Down key.
			if (e.Delta < 0) {
				if (SelectedIndex < Items.Count) {
					EnsureVisible(this.SelectedIndex = SelectedIndex + 1);
					Refresh();
				}
			}
			
			if (e.Delta > 0) {
				if (SelectedIndex > hs.Minimum) {
					EnsureVisible(this.SelectedIndex = SelectedIndex - 1);
					Refresh();
				}
			}
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。 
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

		/// <summary>
		/// Raised through eb after a click or Enter/Space on a valid item.
		/// </summary>
		public event EventHandler updateCount {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { eb += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { eb -= value; }
		}
		protected override void Dispose(bool disposing) {
		
			// The bitmap is released on both dispose paths. The components container is disposed
			// only when disposing is true.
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

	}
}
