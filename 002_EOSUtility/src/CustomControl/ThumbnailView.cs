/*
 * Shows a large virtual list of thumbnails by reusing a fixed pool of item controls made by the
 * createItem delegate, with each virtual index mapped onto a pool slot by modulo. ResizeScrollBar
 * works out how many items fit across a line and the scroll range. RenewRetrieveItem places the
 * items that fall inside the scrolled window and queues them. Retrieve, run on application idle
 * and on the timer, passes each queued item to the RetrieveItem handlers to fill in. The pool
 * controls stay hidden: OnPaint draws them into an off-screen bitmap, while mouse clicks and arrow
 * keys move focus and selection, which are reported through ItemUpdate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CustomControl
{
    public class ThumbnailView : Control, INotifyPropertyChanged
    {
		/// <summary>
		/// Owns the tooltip and timer created in InitializeComponent, so disposing it in Dispose
		/// disposes both.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private VScrollBar vScrollBar1;
		private HScrollBar hScrollBar1;
		/// <summary>
		/// Per-item tooltip text is attached in Retrieve when a RetrieveItem handler returns true.
		/// </summary>
		private ToolTip toolTip1;
		/// <summary>
		/// Its Tick also runs Retrieve. It is switched on whenever items are queued or the control
		/// is resized, and switched off inside Retrieve once the queue has been handed out.
		/// </summary>
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// Set by the resize handler so that the next Retrieve seeks and lays out the items again
		/// for the new size.
		/// </summary>
		bool resized;
        /// <summary>
        /// Back buffer matching the client size, recreated on every resize; OnPaint draws through
        /// it and needs it to exist.
        /// </summary>
        Bitmap offScreen;
        /// <summary>
        /// Called once per pool slot in Initialize; each result is cast to Control and added as a
        /// child, so the returned item must derive from Control.
        /// </summary>
        public CreateThumbnailItem createItem;	// サムネイルコントロールを返してください

        /// <summary>
        /// Items waiting to be filled by Retrieve. While this list is non-empty, OnPaint does not
        /// redraw the item controls and shows the previous back buffer instead.
        /// </summary>
        List<RetrieveItemArgs> retrieveItemList;

        /// <summary>
        /// Passed to each RetrieveItem handler with the virtual index and the pool control now
        /// showing it; toolTip is applied to the control only when the handler returns true.
        /// </summary>
        public class RetrieveItemArgs
        {
            public int index;
            public IThumbnailItem itemControl;
            public string toolTip;
        }

        /// <summary>
        /// Count is the virtual item count, while items is the physical pool; virtual index i uses
        /// slot i % pool size, so with 300 slots index 305 uses slot 5. indexs records, per slot,
        /// which virtual index the indexer setter last stored there, with -1 meaning none.
        /// </summary>
        class RingList<T>
        {
            int count;
            List<int> indexs;
            List<T> items;

            /// <summary>
            /// Both lists start empty with reserved room for 32; slots come into being only through
            /// Add.
            /// </summary>
            public RingList()
            {
                count = 0;
                indexs = new List<int>(32);
                items = new List<T>(32);
                for (int i = 0; i < indexs.Count; i++ )
                {
                    indexs[i] = -1;
                }
            }

            /// <summary>
            /// The capacity becomes the pool size: Capacity reports it and Initialize adds exactly
            /// that many controls.
            /// </summary>
            public RingList(int capacity)
            {
                count = 0;
                indexs = new List<int>(capacity);
                items = new List<T>(capacity);
                for (int i = 0; i < indexs.Count; i++)
                {
                    indexs[i] = -1;
                }
            }

            /// <summary>
            /// True only when the slot for index was last written with that same index through the
            /// setter; Add and Clear leave the marker at -1, so it is false after them. Throws
            /// outside 0 to count-1.
            /// </summary>
            public bool IsIndex(int index)
            {
                if (index < 0 || index >= count)
                {
                    throw new ArgumentOutOfRangeException("index", "ArgRange_Array");
                }
                int ringIndex = index % indexs.Count;
                if (indexs[ringIndex] != index)
                    return false;
                return true;
            }

            /// <summary>
            /// Reads a physical slot directly, without the virtual mapping or the count check, for
            /// code that must touch every pool control.
            /// </summary>
            public T GetItem(int index)
            {
                if (index < 0 || index >= Capacity)
                {
                    throw new ArgumentOutOfRangeException("index", "ArgRange_Array");
                }
                return items[index];
            }

            public T this[int index]
            {
                get
                {
                    // Index 0 skips the range check, so ResetCtrlList can read the first pool
                    // control while the virtual count is still zero; the pool itself must not be
                    // empty.
                    if (index == 0)
                    {
                        return items[0];
                    }
                    else if (index < 0 || index >= count)
                    {
                        throw new ArgumentOutOfRangeException("index", "ArgRange_Array");
                    }
                    // For example, with 300 slots, virtual index 610 reads slot 10.
                    int ringIndex = index % items.Count;
                    return items[ringIndex];
                }
                set
                {
                    if (index < 0 || index >= count)
                    {
                        throw new ArgumentOutOfRangeException("index", "ArgRange_Array");
                    }
                    // Storing the virtual index next to the value is what lets IsIndex tell
                    // whether the slot already holds that index.
                    int ringIndex = (index == 0) ? 0 : index % items.Count;
                    indexs[ringIndex] = index;
                    items[ringIndex] = value;
                }
            }

            public int Count
            {
                get
                {
                    return count;
                }
                set
                {
                    // Clearing first resets every slot marker, so after a new count each visible
                    // item is treated as not yet filled; the pool controls themselves are kept.
                    Clear();
                    count = value;
                }
            }

            public int Capacity
            {
                get
                {
                    // Equals the capacity passed to the constructor, which is the pool size that
                    // Initialize fills.
                    return items.Capacity;
                }
            }
            
            public bool IsCreate 
            {
                get 
                {
                    // True once Add has filled the pool up to its capacity, meaning Initialize has
                    // run.
                    if (items.Count != items.Capacity)
                        return false;
    
                    return true;
                }
            }

            public int Add(T value)
            {
                // Appends a slot with no marker and also raises the virtual count, returning the
                // index the new item received.
                indexs.Add(-1);
                items.Add(value);
                return count++;
            }

            public void Clear()
            {
                // Keeps the pool controls and drops only the count and the slot markers.
                count = 0;
                for (int i = 0; i < indexs.Count; i++)
                {
                    indexs[i] = -1;
                }
            }
        }

        /// <summary>
        /// Keeps Initialize from building the pool a second time.
        /// </summary>
        private bool initCtrlList;
        /// <summary>
        /// Pool of 300 reusable item controls behind the virtual list.
        /// </summary>
        RingList<IThumbnailItem> thmCtrlList;
        bool multiSelect = true;
        bool horizontally = false;
        int thumbnailImageSize = 160;
        /// <summary>
        /// firstItemIndex and endItemIndex form the half-open range of virtual indexes laid out by
        /// RenewRetrieveItem, which OnPaint and OnMouseDown walk.
        /// </summary>
        int firstItemIndex;
        int endItemIndex;
        /// <summary>
        /// Zero means no cap on items per line; ResizeScrollBar applies the cap.
        /// </summary>
        int rowCountMaxmum;

        /// <summary>
        /// The bool result tells Retrieve whether to apply the tooltip text the handler put in the
        /// args.
        /// </summary>
        public delegate bool RetrieveItemEventHandler(object sender, RetrieveItemArgs e);
        /// <summary>
        /// Retrieve returns at once while no RetrieveItem handler is attached.
        /// </summary>
        private RetrieveItemEventHandler eu;
        public event RetrieveItemEventHandler RetrieveItem
        {
            // Synchronized makes add and remove lock on the control instance while combining
            // delegates.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.eu += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.eu -= value;
            }
        }

        /// <summary>
        /// Each raise of ItemUpdate first checks this for null.
        /// </summary>
        ThumbnailItemUpdateEventHandler ev;
        public event ThumbnailItemUpdateEventHandler ItemUpdate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ev += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ev -= value;
            }
        }

        /// <summary>
        /// Anchor for Shift range selection, set by each select without Shift; it stays -1 until
        /// then, and the range start is clamped at 0.
        /// </summary>
        int selectThresholdItemIndex = -1;

        int advanceCount;   ///< スクロールして見える行数
        int rowCount;   ///< 横方向に表示できるカラム数を計算

        /// ここからプロパティ#####################################
        [Description("アイテムを横並びに表示します。")]
        [Browsable(true)]
        [Category("その他")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool Horizontally
        {
            get 
            {
                return horizontally;
            }

            set
            {
                // Only the scroll bar and its lengths are recalculated here; the per-thumbnail row
                // and advance lengths follow the orientation when ResetCtrlList next runs.
                this.horizontally = value;
                ResizeScrollBar();
            }
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [Category("その他")]
        [Description("アイテムの仮想リストの個数を設定します。")]
        public int ItemCount
        {
            get
            {
                // Virtual item count, not the number of pool controls.
                return thmCtrlList.Count;
            }

            set
            {
                // The pool must be built before the count is set, because Initialize adds through
                // Add, which also raises the count.
                if (createItem != null && !thmCtrlList.IsCreate)
                {
                    Initialize();
                }
                thmCtrlList.Count = value;
                // Focus moves to the first item, and the scroll range is rebuilt before
                // ScrollThumbnail(0) clamps the current scroll value into the new range and the
                // visible items are laid out again.
                FocusItemIndex = 0;
                ResizeScrollBar();
                ScrollThumbnail(0);
                RenewRetrieveItem();
            }
        }


        int focusItemIndex;
        public int FocusItemIndex
        {
            get 
            {
                return focusItemIndex;
            }

            set
            {
                // Out-of-range values are ignored, leaving focus unchanged; otherwise the old item
                // loses its focus mark before the new one gets it.
                if (value >= 0 && value < thmCtrlList.Count)
                {
                    if (this.focusItemIndex < thmCtrlList.Count)
                        thmCtrlList[this.focusItemIndex].ItemFocused = false;

                    this.focusItemIndex = value;

                    thmCtrlList[value].ItemFocused = true;
                }
            }
        }

        // 外部からのフォーカス用
        public void FocusLastThumbnail()
        {
            // 最後のインデックスへ移動してフォーカス
            int index = this.thmCtrlList.Count - 1;
            // With no items there is nothing to focus.
            if (index < 0)
            {
                return;
            }

            for (int i = 0; i < this.thmCtrlList.Count; i++)
            {
                this.thmCtrlList[i].Selected = false;
            }

            // The field is set directly rather than through the setter; RenewRetrieveItem, reached
            // from Seek, then sets ItemFocused on the visible controls to match it.
            this.focusItemIndex = index;
            this.Seek(index);
        }

        // 外部からインデックス指定で選択する用
        public void FocusThumbnailAtIndex(int index)
        {
            // Indexes outside the virtual list are ignored.
            if (index < 0 || index >= this.thmCtrlList.Count)
            {
                return;
            }

            // The index 0 in the args is replaced by ThumbnailItemUpdateEvent with the index it
            // finds for the control.
            ThumbnailItemUpdateArgs e = new ThumbnailItemUpdateArgs(0, ThumbnailItemUpdateArgs.UpdateType.Select, this.thmCtrlList[index]);
            ThumbnailItemUpdateEvent(this.thmCtrlList[index], e);
        }

        [Browsable(true)]
        [Category("その他")]
        [Description("サムネイルの大きさを指定します。")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [SettingsBindable(true)]
        public int ThumbnailImageSize
        {
            get
            {
                return thumbnailImageSize;
            }

            set
            {
                // PropertyChanged is raised on every set, while the layout is rebuilt only when
                // the size actually changes and the pool can exist.
                bool sizeChange = thumbnailImageSize != value;

                thumbnailImageSize = value;

                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ThumbnailImageSize"));
                }

                if (sizeChange && createItem != null)
                {
                    // The first visible index is captured before the rebuild so that Seek can
                    // bring the same item back into view at the new size.
                    int oldFirstItemIndex = this.firstItemIndex;
                    ResetCtrlList();
                    RenewRetrieveItem();
                    // シーク
                    Seek(oldFirstItemIndex);
                }
            }
        }

        int thumbnailAdvanceLength;
        int thumbnailRowLength;

        [Browsable(true)]
        [Category("その他")]
        [Description("並び方向に並べるアイテム数に制限を設ける時に最大数を指定します。")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [SettingsBindable(true)]
        public int RowCountMaxmum
        {
            get { return rowCountMaxmum; }
            // Stored only; it takes effect the next time ResizeScrollBar runs.
            set { rowCountMaxmum = value; }
        }

        [Browsable(true)]
        [Category("その他")]
        [Description("複数選択モード。")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [SettingsBindable(true)]
        public bool MultiSelect
        {
            get { return multiSelect; }
            // When false, every select clears the others and Shift ranges are not used.
            set { multiSelect = value; }
        }

        public ThumbnailView()
		{
            // Fixes the pool size; the visible window must stay under 300 items, or two visible
            // indexes would share one control.
            int thmCtrlList_Capacity = 300;
            thmCtrlList = new RingList<IThumbnailItem>(thmCtrlList_Capacity);

			InitializeComponent();
			// UserPaint with double buffering lets OnPaint draw everything, including the hidden
			// item controls.
			SetStyle(ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            ResizeScrollBar();

            // Idle is a static event, so this handler is removed in Dispose.
            Application.Idle += new EventHandler(Retrieve);
            this.MouseWheel += new MouseEventHandler(mouseWheel);
            
            //サムネイルコントロール自身はfocusを取らないように
            TabStop = false;
        }

		/// <summary>
		/// Both scroll bars share hScrollBar1_Scroll, both Resize and SizeChanged go to the resize
		/// handler, and the timer Tick calls Retrieve.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(499, 87);
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(17, 80);
			this.vScrollBar1.TabIndex = 0;
			this.vScrollBar1.TabStop = false;
			this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Location = new System.Drawing.Point(213, 247);
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(80, 17);
			this.hScrollBar1.TabIndex = 1;
			this.hScrollBar1.TabStop = false;
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.Retrieve);
			// 
			// ThumbnailView
			// 
			this.Controls.Add(this.hScrollBar1);
			this.Controls.Add(this.vScrollBar1);
			this.Size = new System.Drawing.Size(516, 264);
			this.Resize += new System.EventHandler(this.ThumbnailView_Resize);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ThumbnailView_MouseUp);
			this.SizeChanged += new System.EventHandler(this.ThumbnailView_Resize);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Removing the Idle handler stops the static application event from keeping this control
		/// reachable; a new delegate removes it because delegates compare by target and method.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				Application.Idle -= new EventHandler(Retrieve);
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// A non-zero count without createItem shows a warning box; with createItem set, the pool
        /// is built now that the handle exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            if (createItem == null)
            {
                if (thmCtrlList.Count != 0)
                {
                    MessageBox.Show("ASSART!! ThumbnailViewはLoadの前にdelegateのcreateItemを設定してください");
                }
            }

            if (createItem != null)
            {
                Initialize();
            }
        }

        /// <summary>
        /// Builds the pool once, then sizes every control and computes the layout lengths through
        /// ResetCtrlList.
        /// </summary>
        private void Initialize()
        {
            //IsHandleCreatedがtrueになってから
            //thumbnailのviewに必要なリストを作る
            if (!this.initCtrlList)
            {
                // Creates exactly Capacity controls, which makes IsCreate true afterwards.
                for (int i = 0; i < thmCtrlList.Capacity; i++)
                {
                    IThumbnailItem item = createItem();
                    ((Control)item).Visible = false;
                    ((Control)item).TabStop = false;

                    // The controls are hidden child controls that are never shown directly; they
                    // are positioned by RenewRetrieveItem and painted by OnPaint.
                    Controls.Add((Control)item);
                    thmCtrlList.Add(item);
                }
                ResetCtrlList();
                this.initCtrlList = true;
            }
        }

        /// <summary>
        /// Clears the back buffer and paints each laid-out item control into a temporary bitmap of
        /// its size, then copies it at the control's location, so hidden controls appear in the
        /// view.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g_off = Graphics.FromImage(offScreen);

            // While items are still queued for Retrieve, the back buffer is not redrawn and its
            // previous contents are shown.
            if ((this.retrieveItemList == null || this.retrieveItemList.Count == 0))
            {
                Color c = this.BackColor;
                g_off.FillRectangle(new SolidBrush(c), this.ClientRectangle);

                for (int i = this.firstItemIndex; i < this.endItemIndex; i++)
                {
                    Control ctrl = (Control)(this.thmCtrlList[i]);

                    Bitmap bitmap2 = new Bitmap(ctrl.Size.Width, ctrl.Size.Height);
                    Graphics g = Graphics.FromImage(bitmap2);
                    PaintEventArgs pe = new PaintEventArgs(g, ctrl.ClientRectangle);
                    // InvokePaint runs the item control's own paint code into the temporary
                    // bitmap's Graphics.
                    this.InvokePaint(ctrl, pe);

                    g_off.DrawImage(bitmap2, new Point(ctrl.Location.X, ctrl.Location.Y));
                    bitmap2.Dispose();
                    g.Dispose();
                }
            }

            // The back buffer is drawn offset by one pixel in each direction.
            e.Graphics.DrawImage(offScreen, 1, 1);

            g_off.Dispose();
        }

        void ResetCtrlList()
        {
            // Returns until the pool is full, since every slot is read below.
            if (!thmCtrlList.IsCreate)
            {
                return;
            }

            // Every pool slot gets the size, not only the visible ones, because any slot can be
            // reused for any index.
            for (int i = 0; i < thmCtrlList.Capacity; i++)
            {
                thmCtrlList.GetItem(i).SetImageSize(thumbnailImageSize);

            }

            // Row length is the thumbnail's extent across a line and advance length its extent in
            // the scroll direction; the first control stands for all of them.
            if (horizontally)
            {
                this.thumbnailRowLength = thmCtrlList[0].Size.Height;
                this.thumbnailAdvanceLength = thmCtrlList[0].Size.Width;
            }
            else
            {
                this.thumbnailRowLength = thmCtrlList[0].Size.Width;
                this.thumbnailAdvanceLength = thmCtrlList[0].Size.Height;
            }
            ResizeScrollBar();
        }

        /// <summary>
        /// Moves focus to the active scroll bar, then hit-tests the laid-out items, turns the point
        /// into item-local coordinates for OnClicked and handles only the first control hit.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.activeScrollBar.Focus();

            for (int updateIndex = this.firstItemIndex; updateIndex < this.endItemIndex; updateIndex++)
            {
                Control item = (Control)(this.thmCtrlList[updateIndex]);
                if (item.Bounds.Contains(e.Location))
                {
                    MouseEventArgs ec = new MouseEventArgs(e.Button, e.Clicks, e.X - item.Location.X, e.Y - item.Location.Y, e.Delta);
                    this.thmCtrlList[updateIndex].OnClicked(ec);

                    this.Focus();

                    // A right click selects an unselected item unless Ctrl is held, which keeps an
                    // existing selection for the right-click event that follows.
                    if ((e.Button & MouseButtons.Right) == MouseButtons.Right) // 右クリック
                    {
                        if (!thmCtrlList[updateIndex].Selected
                            && ((ModifierKeys & Keys.Control) == 0)) // Ctrlが押されていなければ選択状態にする
                        {
                            ThumbnailItemUpdateEvent(
                                item, new ThumbnailItemUpdateArgs(updateIndex, ThumbnailItemUpdateArgs.UpdateType.Select, item));
                        }
                        
                        if (ev != null)
                        {
                            ev(this, new ThumbnailItemUpdateArgs(updateIndex, ThumbnailItemUpdateArgs.UpdateType.RightButtonClick, item));
                        }
                    }
                    else if (e.Clicks == 2)
                    {
                        // A double click raises only DoubleClick and returns before Refresh.
                        if (ev != null)
                        {
                            ev(this, new ThumbnailItemUpdateArgs(updateIndex, ThumbnailItemUpdateArgs.UpdateType.DoubleClick, item));
                        }
                        return;
                    }
                    else
                    {
                        ThumbnailItemUpdateEvent(
                                item, new ThumbnailItemUpdateArgs(updateIndex, ThumbnailItemUpdateArgs.UpdateType.Select, item));
                    }
                    break;
                }
            }

            this.Refresh();
        }

        /// <summary>
        /// The scroll bar for the current orientation; everything else reads and sets scroll values
        /// through it.
        /// </summary>
        ScrollBar activeScrollBar;

        /// <summary>
        /// rowLength is the view size across a line and advanceLength the size in the scroll
        /// direction.
        /// </summary>
        int rowLength;
        int advanceLength;

        /// <summary>
        /// Places the scroll bar for the current orientation, computes items per line, and shows
        /// the bar only when the lines overflow the view.
        /// </summary>
        void ResizeScrollBar()
        {
            if (this.vScrollBar1 != null && this.hScrollBar1 != null && thmCtrlList != null)
            {
                int pos;

                if (horizontally)
                {
                    // 横スクロールバーの時の処理
                    pos = Height - hScrollBar1.Height;

                    this.hScrollBar1.Location = new Point(0, pos);
                    this.hScrollBar1.Size = new Size(Width, hScrollBar1.Height);
                    this.rowLength = Height;
                    this.advanceLength = Width;
                    activeScrollBar = hScrollBar1;
                    this.vScrollBar1.Enabled = false;
                }
                else
                {
                    // 縦スクロールバーの時の処理
                    pos = Width - vScrollBar1.Width;

                    this.vScrollBar1.Location = new Point(pos, 0);
                    this.vScrollBar1.Size = new Size(vScrollBar1.Width, Height);
                    this.rowLength = Width;
                    this.advanceLength = Height;
                    activeScrollBar = this.vScrollBar1;
                    this.hScrollBar1.Enabled = false;
                }
                this.activeScrollBar.Enabled = true;

                // スクロールバーを非表示にしておく
                this.vScrollBar1.Hide();
                // Both bars start hidden; the active one is shown again below only when scrolling
                // is needed.
                this.hScrollBar1.Hide();

                if (thmCtrlList.Count != 0)
                {
                    // Needs a non-zero thumbnailRowLength, which ResetCtrlList sets; a view
                    // narrower than one thumbnail still gets one item per line.
                    this.rowCount = this.rowLength / this.thumbnailRowLength;
                    if (this.rowCount == 0)
                    {
                        this.rowCount = 1;
                    }

                    if (rowCountMaxmum != 0 && this.rowCount > rowCountMaxmum)
                    {
                        this.rowCount = rowCountMaxmum;
                    }

                    // 一行に収まるか
                    int advanceCount = thmCtrlList.Count / this.rowCount;
                    // Rounds the line count up: 10 items at 4 per line gives 10 / 4 = 2 with
                    // remainder 2, so 3 lines.
                    if (advanceCount == 0 || thmCtrlList.Count % this.rowCount != 0)
                    {
                        advanceCount++;
                    }
                    int fullAdvanceLength = advanceCount * this.thumbnailAdvanceLength;

                    // Viewの大きさに対してスクロールサイズは
                    int scrollLength = fullAdvanceLength - this.advanceLength;

                    // 一行以上ある時
                    if (scrollLength > 0)
                    {
                        // For example, thumbnails 200 high in a 500-high view with 3 lines: full
                        // length 600, scroll length 100, two whole lines fit, so LargeChange is
                        // 400 and Maximum is 500.
                        int viewRowCount = advanceLength / this.thumbnailAdvanceLength;
                        if (viewRowCount == 0)
                        {
                            viewRowCount++;
                        }

                        // Maximum adds the large step because the highest value a scroll bar
                        // reaches is Maximum minus LargeChange plus one.
                        this.activeScrollBar.Maximum = scrollLength + this.thumbnailAdvanceLength * viewRowCount;
                        this.activeScrollBar.LargeChange = this.thumbnailAdvanceLength * viewRowCount;
                        this.activeScrollBar.SmallChange = this.thumbnailAdvanceLength;
                        // 表示サイズが他の要因で広がって、見かけ上収まったときに表示しないように対策
                        if (this.activeScrollBar.LargeChange >= this.activeScrollBar.Maximum)
                        {
                            // If the large step reaches Maximum, it becomes half the scroll length
                            // and the small step half of that.
                            this.activeScrollBar.LargeChange = scrollLength / 2;
                            this.activeScrollBar.SmallChange = this.activeScrollBar.LargeChange / 2;
                        }
                        this.activeScrollBar.Show();
                    }
                }

                // 隠れたら戻す
                if (!this.vScrollBar1.Visible)
                {
                    // A hidden bar is reset to 0 so the layout starts from the top.
                    this.vScrollBar1.Value = 0;
                }
                if (!this.hScrollBar1.Visible)
                {
                    this.hScrollBar1.Value = 0;
                }
            }
        }

        /// <summary>
        /// Rebuilds the back buffer for the new size, skipping a zero-sized client area, and flags
        /// the resize so the timer runs Retrieve, which lays the items out again.
        /// </summary>
        private void ThumbnailView_Resize(object sender, EventArgs e)
        {
            if (offScreen != null) offScreen.Dispose();
            if (ClientSize.Width > 0 && ClientSize.Height > 0)
            {
                offScreen = new Bitmap(ClientSize.Width, ClientSize.Height);
            }

            this.resized = true;
            this.timer1.Enabled = true;

            ResizeScrollBar();
        }

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Any scroll of either bar repositions the visible items and queues those not yet
            // filled.
            RenewRetrieveItem();
        }

		/// <summary>
		///	サムネイルの取得時にイベントをフックしなくていい
		/// </summary>
		bool download = false;
		/// <summary>
		/// While true, Retrieve returns at once and queued items stay pending.
		/// </summary>
		public bool IsDownload { set { this.download = value; } }
		
		/// <summary> サムネイル内容更新イベント 
		/// Handle the Idle event to retrieve file view items asynchronously.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Retrieve(object sender, EventArgs e)
        {
			// Hands each queued item to the RetrieveItem handlers after a resize relayout, then
			// empties the queue and repaints.
			if ( this.eu == null || this.download )
				return;

            // Seeking to the current first index after a resize rebuilds the queue for the new
            // layout.
            if (this.resized && this.createItem != null)
            {
                Seek(firstItemIndex);
                RenewRetrieveItem();
            }

            this.resized = false;
            this.timer1.Enabled = false;

            if (this.retrieveItemList != null)
            {
                for (int i = 0; i < this.retrieveItemList.Count; i++)
                {
                    // The previous image is disposed and cleared before the handler fills the
                    // reused control for its new index.
                    IThumbnailItem item = this.retrieveItemList[i].itemControl;
                    if (item.Image != null)
                    {
                        item.Image.Dispose();
                        item.Image = null;
                    }
                    bool ret = this.eu(this, this.retrieveItemList[i]);
                    if (ret)
                    {
                        this.toolTip1.SetToolTip(item.ToolTipArea, this.retrieveItemList[i].toolTip);
                        this.toolTip1.Active = true;
                    }
                }
                // Clearing the queue lets OnPaint redraw the items in the Refresh below.
                this.retrieveItemList = null;
            }

            this.Refresh();
        }
        
        public void RefreshItem(int index)
        {
            // Indexes outside the laid-out range are ignored, since their pool slots may show
            // other indexes.
            if (index >= this.firstItemIndex && index < this.endItemIndex)
            {
                refreshItem(index);
            }
        }
        
        /// <summary>
        /// Adds one item to the pending queue without clearing it and starts the timer, so Retrieve
        /// fills it on the next tick or idle.
        /// </summary>
        private void refreshItem(int index)
        {
            if (this.retrieveItemList == null)
            {
                this.retrieveItemList = new List<RetrieveItemArgs>();
            }

            IThumbnailItem item = this.thmCtrlList[index];

            RetrieveItemArgs args = new RetrieveItemArgs();
            args.index = index;
            args.itemControl = this.thmCtrlList[index];

            this.retrieveItemList.Add(args);

            this.timer1.Enabled = true;
        }
                
        /// <summary>
        /// Lays out the items inside the scrolled window, queues each slot not marked as holding
        /// its index, and records the visible range.
        /// </summary>
        public void RenewRetrieveItem()
        {
            // TabStop follows whether there are items; with none, the visible range becomes empty.
            this.TabStop = thmCtrlList.Count > 0;
            if (thmCtrlList.Count == 0)
            {
                this.endItemIndex = 0;
                return;
            }
            if (this.createItem == null)
            {
                MessageBox.Show("ASSART!! ThumbnailViewにサムネイル生成delegateのcreateItemがセットされていません");
                return;
            }

            // A negative scroll value is treated as 0.
            int scrollValue = this.activeScrollBar.Value > 0 ? this.activeScrollBar.Value : 0;

            // A fresh queue replaces any items still pending from an earlier call.
            this.retrieveItemList = new List< RetrieveItemArgs >();

            int firstI = 0;
            this.firstItemIndex = -1;

            if (this.focusItemIndex >= thmCtrlList.Count)
            {
                this.focusItemIndex = thmCtrlList.Count - 1;
            }

            // advance is the item's offset in the scroll direction after scrolling and rowPos its
            // offset across the line.
            for (firstI = 0; firstI < thmCtrlList.Count; firstI++)
            {
                // Example: 4 per line, thumbnails 200 high, scroll 250 and view 500: index 4 sits
                // at -50 and is the first shown, while index 16 starts at 550 and ends the loop,
                // so the range is 4 to 16.
                int advance = firstI / this.rowCount * this.thumbnailAdvanceLength - scrollValue;
                int rowPos = firstI % this.rowCount * this.thumbnailRowLength;
                //コントロールが下にあるとき
                if (advance > this.advanceLength)
                {
                    break;
                }
                //コントロールが周辺にあるとき
                if (advance + this.thumbnailAdvanceLength > 0
                    && rowPos + this.thumbnailRowLength >= 0)
                {
                    // The first item that is not fully scrolled out becomes firstItemIndex.
                    if (firstItemIndex == -1)
                    {
                        this.firstItemIndex = firstI;
                    }

                    if (firstI >= this.thmCtrlList.Count)
                    {
                        break;
                    }
                    IThumbnailItem item = this.thmCtrlList[firstI];
                    item.ItemFocused = firstI == this.focusItemIndex;

                    // Slots whose marker does not match this index are queued so the handler fills
                    // them.
                    if (!this.thmCtrlList.IsIndex(firstI))
                    {
                        refreshItem(firstI);
                    }

                    // Orientation decides whether the advance offset is x or y.
                    Point location = horizontally ? new Point(advance, rowPos) : new Point(rowPos, advance);
                    item.Location = location;
                }
            }

            if (firstItemIndex == -1)
            {
                this.firstItemIndex = 0;
            }
            // The loop stops at the first item past the view end, so endItemIndex is exclusive.
            this.endItemIndex = firstI;

            this.advanceCount = endItemIndex - this.firstItemIndex / rowCount;

            this.timer1.Enabled = true;
            this.Refresh();
        }

        /// <summary>
        /// Scrolls so the line holding index starts the view, clamped to the scroll range, then
        /// lays out again; for example, index 10 at 4 per line with thumbnails 200 high gives 400.
        /// </summary>
        public void Seek(int index)
        {
            // Until ResizeScrollBar has set a line count, only the layout is renewed.
            if (this.rowCount != 0)
            {
                int toRowIndex = index / this.rowCount;
                int scrollValue = this.thumbnailAdvanceLength * toRowIndex;
                if (scrollValue > this.activeScrollBar.Maximum - this.activeScrollBar.LargeChange)
                {
                    scrollValue = this.activeScrollBar.Maximum - this.activeScrollBar.LargeChange;
                }

                if (scrollValue < 0)
                {
                    scrollValue = 0;
                }
                this.activeScrollBar.Value = scrollValue;

            }
            RenewRetrieveItem();
        }

        private void SelectKeyControl(int index, bool byKeybord)
        {
            // With the right button held over a selected item, the current selection is kept.
            if ((MouseButtons & MouseButtons.Right) == MouseButtons.Right && this.thmCtrlList[index].Selected)
            {
                return;
            }

            // Without Ctrl, or when MultiSelect is off, every item is unselected and a SelectClear
            // update is raised.
            if (!multiSelect || (ModifierKeys & Keys.Control) == 0) // Ctrlが押されていなかったら
            {
                for (int i = 0; i < thmCtrlList.Count; i++)
                {
                    this.thmCtrlList[i].Selected = false;
                }
                if (ev != null)
                {
                    ThumbnailItemUpdateArgs e = new ThumbnailItemUpdateArgs(0, ThumbnailItemUpdateArgs.UpdateType.SelectClear, null);
                    e.ByKeybord = byKeybord;
                    ev(this, e);
                }
            }

            if (multiSelect && (ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // Shift selects from the anchor to index in either direction: anchor 7 and index 3
                // select 3 to 7, raising Select for each.
                int min = Math.Max(0, Math.Min(this.selectThresholdItemIndex, index));
                int max = Math.Max(this.selectThresholdItemIndex, index);

                for (int i = min; i <= max; i++)
                {
                    this.thmCtrlList[i].Selected = true;
                    if (ev != null)
                    {
                        ThumbnailItemUpdateArgs e = new ThumbnailItemUpdateArgs(i, ThumbnailItemUpdateArgs.UpdateType.Select, null);
                        e.ByKeybord = byKeybord;
                        ev(this, e);
                    }
                }
            }
            else
            {
                // A select without Shift moves the anchor; a Shift select keeps it so the range
                // can be changed again.
                this.selectThresholdItemIndex = index;
            }
        }

        /// <summary>
        /// Clears every focus mark, finds the sender's virtual index, updates selection and focus,
        /// then raises ItemUpdate with the index and item filled in.
        /// </summary>
        void ThumbnailItemUpdateEvent(object sender, ThumbnailItemUpdateArgs e)
        {
            for (int i = 0; i < thmCtrlList.Count; i++)
            {
                this.thmCtrlList[i].ItemFocused = false;
            }
            // Matching is by control reference, so the first index from firstItemIndex on whose
            // slot holds the control is used.
            for (int i = firstItemIndex; i < thmCtrlList.Count; i++)
            {
                if (this.thmCtrlList[i] == sender as IThumbnailItem)
                {
                    SelectKeyControl(i, false);

                    thmCtrlList[i].ItemFocused = true;
                    // Ctrl toggles the item's selection; otherwise it is selected.
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        this.thmCtrlList[i].Selected = !this.thmCtrlList[i].Selected;
                    }
                    else
                    {
                        this.thmCtrlList[i].Selected = true;
                    }
                    e.Index = i;
                    this.FocusItemIndex = e.Index;
                    e.Item = this.thmCtrlList[i];
                    if (ev != null)
                    {
                        ev(this, e);
                    }
                    break;
                }
            }
            Invalidate(true);
        }

        public override bool Focused
        {
            // Counts the control as focused when any child, such as an item control or scroll bar,
            // holds focus.
            get
            {
                if (base.Focused)
                {
                    return true;
                }

                foreach (Control item in this.Controls)
                {
                    if (item.Focused)
                    {
                        return true;
                    }
                }
                return false;
            }
        }


        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Repaints so focus changes show.
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }
        
        /// <summary>
        /// Keys are handled in ProcessCmdKey instead.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
        }

        private void mouseWheel(object sender, MouseEventArgs e)
        {
            MouseButtons mb = e.Button;
            // Wheel turns with a mouse button held are ignored.
            if (mb != MouseButtons.None)
            {
                return;
            }
            
            // Delta is negated so rolling away from the user lowers the scroll value, moving
            // toward the first items.
            ScrollThumbnail(-e.Delta);
            RenewRetrieveItem();
        }

        /// <summary>
        /// Adds delta to the scroll value, clamped between Minimum and Maximum minus LargeChange;
        /// nothing happens while the bar is hidden.
        /// </summary>
        protected void ScrollThumbnail(int delta)
        {
            if (this.activeScrollBar.Visible)
            {
                int scrollValue = this.activeScrollBar.Value + delta;
                if (scrollValue > this.activeScrollBar.Maximum - this.activeScrollBar.LargeChange)
                {
                    scrollValue = this.activeScrollBar.Maximum - this.activeScrollBar.LargeChange;
                }
                if (scrollValue < this.activeScrollBar.Minimum)
                {
                    scrollValue = this.activeScrollBar.Minimum;
                }
                this.activeScrollBar.Value = scrollValue;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool handled = false;

            // Only WM_KEYDOWN messages are processed here; others go to the base class.
            if (msg.Msg == 0x100) /*WM_KEYDOWN*/
            {
                // カレントフォルダを変えないように、中で処理させる。
                int step_col;
                int step_row;

                // In a vertical layout Up and Down jump a whole line of rowCount items and Left
                // and Right move one; horizontal swaps them.
                if (horizontally)
                {
                    step_col = rowCount;
                    step_row = 1;
                }
                else
                {
                    step_col = 1;
                    step_row = rowCount;
                }

                int next_index = this.focusItemIndex;
                ThumbnailItemUpdateArgs.UpdateType updateType = ThumbnailItemUpdateArgs.UpdateType.Select;
                switch (keyData & Keys.KeyCode)
                {
                    case System.Windows.Forms.Keys.Up:
                        if (next_index >= step_row)
                        {
                            next_index -= step_row;
                        }
                        handled = true;
                        break;
                    case System.Windows.Forms.Keys.Down:
                        // Down moves only if a line follows: 10 items at 4 per line from index 5
                        // gives 2 - 1 + 1 = 2 lines, so it moves to 9; from index 9 it gives 0 + 1
                        // = 1, so it stays.
                        int rowRestCount = thmCtrlList.Count / step_row - next_index / step_row;
                        int rowRemainder;
                        if (thmCtrlList.Count % step_row == 0)
                        {
                            rowRemainder = 0;
                        }
                        else
                        {
                            rowRemainder = 1;
                        }
                        if (rowRestCount + rowRemainder > 1)
                        {
                            next_index += step_row;
                            // A partial last line clamps the move to the last item, so index 6
                            // with 10 items goes to 9.
                            if (next_index >= thmCtrlList.Count)
                            {
                                next_index = thmCtrlList.Count - 1;
                            }
                            handled = true;
                        }
                        break;
                    case System.Windows.Forms.Keys.Left:
                        if (next_index >= step_col)
                        {
                            next_index -= step_col;
                        }
                        handled = true;
                        break;
                    case System.Windows.Forms.Keys.Right:
                        if (next_index + step_col < thmCtrlList.Count)
                        {
                            next_index += step_col;
                        }
                        handled = true;
                        break;
                    // Return, Space and Delete keep the focus, leave handled false and report
                    // their own update type.
                    case System.Windows.Forms.Keys.Return:
                        updateType = ThumbnailItemUpdateArgs.UpdateType.EnterKey;
                        break;
                    case System.Windows.Forms.Keys.Space:
                        updateType = ThumbnailItemUpdateArgs.UpdateType.SpaceKey;
                        break;
                    case System.Windows.Forms.Keys.Delete:
                        updateType = ThumbnailItemUpdateArgs.UpdateType.DeleteKey;
                        break;
                    case System.Windows.Forms.Keys.A:
                        if ((keyData & Keys.Control) == Keys.Control)
                        {
                            updateType = ThumbnailItemUpdateArgs.UpdateType.SelectAll;
                        }
                        break;
                    default:
                        // 元の処理に戻す
                        return base.ProcessCmdKey(ref msg, keyData);
                }
                // viewable_range is the number of items in the whole lines that fit in the view.
                int viewable_range = rowCount * (advanceLength / thumbnailAdvanceLength);

                // If focus is out of view, the start of its line is brought into view first.
                if (focusItemIndex < firstItemIndex || focusItemIndex >= firstItemIndex + viewable_range)
                {
                    Seek(focusItemIndex / rowCount * rowCount);
                }

                // 仮想リストが含まれない範囲は非表示領域にはじかれても中身がないので見えない。
                // スクロール値がサムネイルの高さの倍数ではない場合は、さらにその値の分見えなくなるので補正。
                if (next_index < firstItemIndex 
                    || (activeScrollBar.Value % thumbnailAdvanceLength != 0 && next_index < firstItemIndex + rowCount))
                {
                    // Moves back one line plus any partial offset so the view lands on a line
                    // boundary: a value of 450 with thumbnails 200 high moves by 250 to 200.
                    ScrollThumbnail(-(thumbnailAdvanceLength + (activeScrollBar.Value % thumbnailAdvanceLength)));
                }

                // Moving past the visible range scrolls forward one line.
                if (next_index >= firstItemIndex + viewable_range)
                {
                    ScrollThumbnail(thumbnailAdvanceLength);
                }

                if (next_index >= 0 && next_index < thmCtrlList.Count)
                {
                    if (updateType == ThumbnailItemUpdateArgs.UpdateType.Select)
                    {
                        // Selection follows the rules for a keyboard select before the new item is
                        // selected and focused.
                        SelectKeyControl(next_index, true);
                        thmCtrlList[next_index].Selected = true;
                    }
                    FocusItemIndex = next_index;
                    if (ev != null)
                    {
                        ThumbnailItemUpdateArgs e = new ThumbnailItemUpdateArgs(focusItemIndex, updateType, null);
                        e.ByKeybord = true;
                        e.Item = thmCtrlList[next_index];
                        ev(this, e);
                    }
                }
                // Lays out again after the scroll and focus changes.
                RenewRetrieveItem();
            }
            // Only handled keys stop here; others also reach the base class.
            if (handled)
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ThumbnailView_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Raised by the ThumbnailImageSize setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
