/*
 * Shows a virtual list of ItemCount thumbnails using a small pool of controls from the createItem
 * factory. The pool is moved as the scroll bar moves, so only the visible slice exists on screen.
 * RenewRetrieveItem turns the scroll offset into a first visible index, places each pooled control
 * and queues a RetrieveItemArgs for each slot. Retrieve, run by timer1 ticks and Application.Idle,
 * then asks the RetrieveItem handler to fill each queued control. Items form rows of rowCount
 * across the fixed axis and advance one thumbnail per step along the scrolling axis. Clicks and
 * arrow keys move focus and selection and report virtual indexes through ItemUpdate.
 */
namespace EOSUtility
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections.Generic;

    public class ThumbnailView : System.Windows.Forms.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// One pending image request: index is the virtual item number, itemControl is the pooled
        /// control to fill, and toolTip is filled in by the RetrieveItem handler.
        /// </summary>
        public class RetrieveItemArgs
        {
            public int index;
            public IThumbnailItem itemControl;
            public String toolTip;
        }
        /// <summary>
        /// The handler fills e.itemControl for e.index; a true return makes Retrieve apply
        /// e.toolTip to the control's tooltip area.
        /// </summary>
        public delegate Boolean RetrieveItemEventHandler(Object sender, RetrieveItemArgs e);
        public event RetrieveItemEventHandler RetrieveItem;
        public event ThumbnailItemUpdateEventHandler ItemUpdate;
        /// <summary>
        /// Set when a resize happens while the left button is held, so the pool is rebuilt once in
        /// Retrieve after the drag ends rather than on every size step.
        /// </summary>
        bool resized = false;
        /// <summary>
        /// Factory for pooled item controls. CreateThmCtrlList and RenewRetrieveItem show a message
        /// box and stop when it is null, while the property setters and the resize handler simply
        /// skip rebuilding.
        /// </summary>
        public CreateThumbnailItem createItem;
        /// <summary>
        /// Queue of image requests that Retrieve consumes and then sets to null.
        /// </summary>
        List<RetrieveItemArgs> retrieveItemList;
        /// <summary>
        /// Pool of child controls; slot i shows virtual item firstItemIndex + i.
        /// </summary>
        List<IThumbnailItem> thmCtrlList;
        bool horizontally = false;   // 横ならべ true,横ならべ
        int itemCount = 0;
        /// <summary>
        /// Virtual index shown by pool slot 0, set during each RenewRetrieveItem pass.
        /// </summary>
        int firstItemIndex;
        int rowCountMaxmum = 0;   //ならべる行数の最大値を抑止する場合設定する。
        int advanceCount;
        int rowCount;
        /// <summary>
        /// Virtual index of the focused item; it can fall outside the visible slice, and
        /// ProcessCmdKey then scrolls to it with Seek.
        /// </summary>
        int focusItemIndex;
        /// <summary>
        /// Number of pooled controls placed by the last RenewRetrieveItem pass; slots from this
        /// count onward are hidden.
        /// </summary>
        int enableItemCount;
        /// <summary>
        /// Thumbnail length along the scrolling axis, which is the width when horizontal and the
        /// height when vertical; one step of rows moves by this many pixels.
        /// </summary>
        int advanceThumbnailSize;
        [Category("その他"), Description("複数選択モード。"),
        RefreshProperties(RefreshProperties.Repaint),
        SettingsBindable(true), Browsable(true)]
        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; }
        }
        bool multiSelect = true;
        private ScrollBar ActiveScrollBar
        {
            get
            {
                if (!horizontally) return this.vScrollBar1;
                else return this.hScrollBar1;
            }
        }
        private int AdvanceSize
        {
            get
            {
                if (!horizontally)
                    return Height;
                else
                    return Width;
            }
        }

        [Category("その他"), Description("アイテムを横並びに表示します。"),
        RefreshProperties(RefreshProperties.Repaint), Browsable(true)]
        public bool Horizontally
        {
            get { return horizontally; }
            set { horizontally = value;}
        }

        [Category("その他"), Description("アイテムの仮想リストの個数を設定します。"), Browsable(true),
        RefreshProperties(RefreshProperties.Repaint)]
        public int ItemCount
        {
            get { return itemCount; }
            set
            {
                // Because && binds tighter than ||, the pool is rebuilt when the count grows past
                // a pool that showed every item, or shrinks below the placed count. With 10
                // placed, going from 10 to 20 items rebuilds, while going from 50 to 60 only
                // re-lays out.
                bool recreate = enableItemCount >= itemCount && enableItemCount < value || enableItemCount > value;
                itemCount = value;
                if (createItem != null)
                {
                    if (recreate)
                        CreateThmCtrlList();
                    else
                    {
                        // RetrieveItemListの作り直し
                        RenewRetrieveItem();
                        ResizeScrollBar();
                    }
                }
            }
        }


        int thumbnailImageSize = 160;
        [Category("その他"), Description("サムネイルの大きさを指定します。"),
        RefreshProperties(RefreshProperties.Repaint),
        SettingsBindable(true), Browsable(true)]
        public int ThumbnailImageSize
        {
            get { return thumbnailImageSize; }
            set
            {
                thumbnailImageSize = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ThumbnailImageSize"));

                // サムネイルサイズを大きくする場合はもっと行数を減らす
                if (createItem != null)
                {
                    // CreateThmCtrlList resets the layout, so the old first index is kept and Seek
                    // scrolls back to its row at the new size.
                    int firstItemIndexOld = firstItemIndex;
                    CreateThmCtrlList();
                    RenewRetrieveItem();
                    Seek(firstItemIndexOld);
                }
            }
        }

        [Category("その他"), Description("並び方向に並べるアイテム数に制限を設ける時に最大数を指定します。"),
        RefreshProperties(RefreshProperties.Repaint), SettingsBindable(true), Browsable(true)]
        public int RowCountMaxmum
        {
            get { return rowCountMaxmum; }
            set { rowCountMaxmum = value; }
        }

        public ThumbnailView()
        {
            InitializeComponent();
            SetStyle(ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            thmCtrlList = new List<IThumbnailItem>();
            // The bars already exist from InitializeComponent and the pool is still empty, so this
            // only positions and hides them.
            ResizeScrollBar();

            // Retrieve also runs on every idle pass, so queued images load even while timer1 is
            // stopped; Dispose removes this handler.
            Application.Idle += new EventHandler(Retrieve);
            MouseWheel += new MouseEventHandler(mouseWheel);
        }

        public void CreateThmCtrlList()
        {
            int i;
            // Disposing each old pool control also removes it from Controls before the new pool is
            // built.
            for (i = 0; i < thmCtrlList.Count; i++)
            {
                thmCtrlList[i].Dispose();
            }
            thmCtrlList.RemoveRange(0, thmCtrlList.Count);

            if (createItem == null)
            {
                MessageBox.Show("ASSART!! ThumbnailViewにサムネイル生成delegateのcreateItemがセットされていません", "EOS Utility");
                return;
            }
            
            // A throwaway control, sized with the current thumbnail size, is used only to measure
            // the item dimensions.
            IThumbnailItem itemCtrl = createItem();

            int imageSmallerSize = thumbnailImageSize;
            itemCtrl.SetImageSize(imageSmallerSize);
            // Enough controls to cover the view, plus a spare column and rows for partly visible
            // cells. For a 516x264 view and 160x160 items this gives (3+1)*(1+2)=12, capped at
            // itemCount.
            int count = (Width / itemCtrl.Size.Width + 1) * (Height / itemCtrl.Size.Height + 2);
            if (count > itemCount)
            {
                count = itemCount;
            }
            enableItemCount = 0;

            for (i = 0; i < count; i++)
            {
                IThumbnailItem ctrl = createItem();
                ((Control)ctrl).TabStop = false;
                ctrl.ThumbnailItemUpdate += new ThumbnailItemUpdateEventHandler(ThumbnailItemUpdateEvent);
                ctrl.SetImageSize(thumbnailImageSize);
                Controls.Add((Control)ctrl);
                // Provisional position only; RenewRetrieveItem later moves each control to its
                // grid cell.
                ctrl.Location = new Point(i * ctrl.Size.Width, 0);
                thmCtrlList.Add(ctrl);
            }
	        // The scroll range is updated first, so RenewRetrieveItem reads a scroll Value that
	        // matches the new pool.
	        ResizeScrollBar();
	        RenewRetrieveItem();
        }
        void ResizeScrollBar()
        {
            // Setting Size inside InitializeComponent raises Resize before the constructor creates
            // thmCtrlList, so this returns early then.
            if (vScrollBar1 == null || hScrollBar1 == null || thmCtrlList == null) return;

            vScrollBar1.Hide();
            hScrollBar1.Hide();

            int controlSize;
            if (horizontally)
            {
                // Y方向にスクロールしない場合の下のスクロールバーの場所を決める
                controlSize = Height - hScrollBar1.Height;
                hScrollBar1.Location = new Point(0, controlSize);
                hScrollBar1.Size = new Size(Width, hScrollBar1.Height);
            }
            else
            {
                // X方向にスクロールしない場合の右のスクロールバーの場所を決める
                controlSize = Width - vScrollBar1.Width;
                vScrollBar1.Location = new Point(controlSize, 0);
                vScrollBar1.Size = new Size(vScrollBar1.Width, Height);
            }
            if (thmCtrlList.Count != 0)
            {
                int thumbnailSize;
                int lenControl;
                ScrollBar scroll;
                if (horizontally)
                {
                    controlSize = Height;
                    scroll = hScrollBar1;
                    lenControl = Width;
                    thumbnailSize = thmCtrlList[0].Size.Height;
                    advanceThumbnailSize = thmCtrlList[0].Size.Width;
                }
                else
                {
                    controlSize = Width;
                    scroll = vScrollBar1;
                    lenControl = Height;
                    thumbnailSize = thmCtrlList[0].Size.Width;
                    advanceThumbnailSize = thmCtrlList[0].Size.Height;
                }
                // The vertical bar's width is reserved in both orientations.
                controlSize -= vScrollBar1.Width;
                // Vertical example: a Width of 516 minus 17 leaves 499, so 160-pixel items give 3
                // per row.
                rowCount = controlSize / thumbnailSize;
                if (rowCount == 0) rowCount = 1;     // 非表示ではあるが一応

                if (rowCountMaxmum != 0 && rowCount > rowCountMaxmum) rowCount = rowCountMaxmum;

                // ステップ値
                int advanceCount = (itemCount / rowCount);
                if (itemCount % rowCount != 0) advanceCount++;

                // サムネイル0の位置基準から見た一番右のコントロールのX座標
                int rightMaxmum = advanceCount * advanceThumbnailSize - lenControl;

                // スクロールバー表示の必要なし
                if (rightMaxmum <= 0)
                {
                    rightMaxmum = 0;
                    scroll.Maximum = 0;
                    scroll.Value = 0;
                    return;
                }

                // X方向にスクロールバーを表示
                scroll.LargeChange = advanceThumbnailSize;
                scroll.SmallChange = advanceThumbnailSize / 4;
                // One LargeChange is added because a scroll bar's user range stops a page short of
                // Maximum; Seek and ScrollThumbnail clamp to Maximum - LargeChange, which is 856
                // in the example.
                scroll.Maximum = rightMaxmum + advanceThumbnailSize;
                // When one page exceeds the whole range, the page and step sizes are shrunk so the
                // bar can still move.
                if (scroll.LargeChange >= scroll.Maximum)
                {
                    scroll.LargeChange = rightMaxmum / 2;
                    scroll.SmallChange = scroll.LargeChange / 2;
                }
                scroll.Show();
            }
        }

        private void ThumbnailView_Resize(object sender, EventArgs e)
        {
            // While the left button is down, rebuilding is deferred: resized is flagged and timer1
            // started, so Retrieve rebuilds once the button is released.
            if ((Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left)
            {
                if (createItem != null)
                {
                    CreateThmCtrlList();
                }
            }
            else
            {
                resized = true;
                timer1.Enabled = true;
            }
            ResizeScrollBar();
        }

        /// <summary>
        /// Wired to both scroll bars; every scroll re-places the pool for the new offset.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            RenewRetrieveItem();
        }

        void Retrieve(System.Object sender, System.EventArgs e)
        {
            // Without a RetrieveItem handler nothing is loaded, and a deferred rebuild also waits.
            if (RetrieveItem == null) return;

            // 再作成
            if ((Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left)
            {
                if (resized)
                {
                    if (createItem != null)
                    {
                        CreateThmCtrlList();
                    }
                }
                resized = false;
            }
            // Stop Timer
            timer1.Enabled = false;

            // Refresh画像;
            if (retrieveItemList != null)
            {
                IThumbnailItem ctrl;
                foreach (RetrieveItemArgs itemArgs in retrieveItemList)
                {
                    ctrl = itemArgs.itemControl;

                    // The previous image is disposed before the handler supplies a new one, so a
                    // slot reused for a different item does not keep the old bitmap.
                    if (ctrl.Image != null)
                    {
                        ctrl.Image.Dispose();
                        ctrl.Image = null;
                    }
                    Boolean outRange = RetrieveItem(this, itemArgs);
                    if (outRange)
                    {
                        toolTip1.SetToolTip(ctrl.ToolTipArea, itemArgs.toolTip);
                        toolTip1.Active = true;
                    }
                    ctrl.Refresh();
                }
                // Clearing the queue makes later idle passes do nothing until RenewRetrieveItem or
                // RefreshItem queue work again.
                retrieveItemList = null;
            }
        }

        /// <summary>
        /// Queues a reload of one virtual item if it is currently shown. With firstItemIndex 6,
        /// index 8 targets slot 2, while index 3 is ignored but the timer still starts.
        /// </summary>
        public void RefreshItem(int index)
        {
            if (RetrieveItem == null) return;
            int arrayIndex = index - firstItemIndex;
            if (retrieveItemList == null)
                retrieveItemList = new List<RetrieveItemArgs>();

            if (arrayIndex >= 0 && arrayIndex < thmCtrlList.Count)
            {
                RetrieveItemArgs retArg = new RetrieveItemArgs();
                retArg.index = index;
                retArg.itemControl = thmCtrlList[arrayIndex];
                retrieveItemList.Add(retArg);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// スクロール位置、表示方向などより、RetrieveItemListを作成する。
        /// 作成後、thmCtrlListのサイズ、表示位置を決定する。
        /// </summary>
        public void RenewRetrieveItem()
        {
            if (itemCount == 0)
            {
                return;
            }
            if (createItem == null)
            {
                MessageBox.Show("ASSART!! ThumbnailViewにサムネイル生成delegateのcreateItemがセットされていません", "EOS Utility");
                return;
            }
            // The sizes below are read from pool slot 0, so the pool must hold at least one
            // control whenever itemCount is nonzero.
            SuspendLayout();

            // スクロールがある表示方向の場合は、
            // 最初に作られているthmCtrlList.Count個の配置位置と画像を作り直す。
            int controlSize;
            int thumbnailSize;
            int lenControl;
            ScrollBar scroll;
            if (horizontally)
            {
                controlSize = Height;
                scroll = hScrollBar1;
                lenControl = Width;
                thumbnailSize = thmCtrlList[0].Size.Height;
                advanceThumbnailSize = thmCtrlList[0].Size.Width;
            }
            else
            {
                controlSize = Width;
                scroll = vScrollBar1;
                lenControl = Height;
                thumbnailSize = thmCtrlList[0].Size.Width;
                advanceThumbnailSize = thmCtrlList[0].Size.Height;
            }
            controlSize -= vScrollBar1.Width;
            // Scroll position in pixels along the advancing axis; every item's position is shifted
            // back by this amount.
            int firstOffset = scroll.Value;
            rowCount = controlSize / thumbnailSize;
            if (rowCount == 0) rowCount = 1;
            if (rowCountMaxmum != 0 && rowCount > rowCountMaxmum) rowCount = rowCountMaxmum;

            // 描画範囲を決定し、RetrieveItemListを作成
            int startPosition = lenControl;
            int thmIndex = 0;
            retrieveItemList = new List<RetrieveItemArgs>();
            int primary;
            int second;
            for (int itemIndex = 0; itemIndex < itemCount; itemIndex++)
            {
                // primary is the item's step offset minus the scroll position, and second is its
                // cell within the step. With 3 per row, 160-pixel items and scroll 200, item 4
                // lands at primary -40 and second 160, still partly visible; item 0 at -200 is
                // skipped.
                primary = itemIndex / rowCount * advanceThumbnailSize - firstOffset;
                second = itemIndex % rowCount * thumbnailSize;

                // 終了判定
                if (primary > startPosition)
                {
                    // Items are ordered by step, so once one starts beyond the view no later item
                    // can be visible.
                    break;
                }

                // 範囲内かPositionを見て判断
                if (primary + advanceThumbnailSize > 0 && second + thumbnailSize >= 0)
                {
                    if (thmIndex == 0)
                        firstItemIndex = itemIndex;

                    if (thmIndex >= thmCtrlList.Count)
                    {
                        // Stops when the pool runs out, even if more items would fit.
                        break;
                    }

                    IThumbnailItem ctrl = thmCtrlList[thmIndex];
                    // Focus is reapplied on every pass because the item each control shows may
                    // have changed.
                    ctrl.ItemFocused = itemIndex == focusItemIndex;
                    if (RetrieveItem != null)
                    {
                        // thumbnail取得のためリストにRetrieveItemArgsを追加
                        RetrieveItemArgs retArg = new RetrieveItemArgs();
                        retArg.index = itemIndex;
                        retArg.itemControl = thmCtrlList[thmIndex];
                        retrieveItemList.Add(retArg);

                        // 縦並びの場合の入れ替え
                        Point p = horizontally ? new Point(primary, second) : new Point(second, primary);

                        // ImageControlのサイズ移動を行う
                        ctrl.Location = p;
                    }
                    ctrl.Show();
                    thmIndex++;
                }
            }
            // ProcessCmdKey uses enableItemCount as the bound for keyboard movement within the
            // visible slice.
            enableItemCount = thmIndex;
            advanceCount = thmIndex / rowCount;
            // Unused pool slots are hidden rather than disposed, so later passes can reuse them.
            for (int index = thmIndex; index < thmCtrlList.Count; index++)
            {
                thmCtrlList[index].Hide();
            }

            // サムネイルの更新
            timer1.Enabled = true;
            ResumeLayout(false);
        }
        public void Seek(int index)
        {
            if (rowCount != 0)
            {
                Console.WriteLine("Thumbnail View Seek {0}", index);
                // Converts the index to its step and scrolls to the start of that step, clamped to
                // the reachable range. Index 7 with 3 per row is step 2, which is pixel 320 at 160
                // per step.
                int Step = index / rowCount;
                ScrollBar scroll;
                if (horizontally)
                {
                    scroll = hScrollBar1;
                }
                else
                {
                    scroll = vScrollBar1;
                }
                int pos = advanceThumbnailSize * Step;
                if (pos > scroll.Maximum - scroll.LargeChange) pos = scroll.Maximum - scroll.LargeChange;
                if (pos < 0) pos = 0;
                scroll.Value = pos;
            }
            // Runs even while rowCount is still 0, in which case the pool is laid out again at the
            // current scroll position.
            RenewRetrieveItem();
        }

        void SelectClearControl()
        {
            // Without multi-select, or without Shift or Ctrl held, every pooled selection is
            // cleared and listeners receive a SelectClear notice with index 0.
            if (multiSelect == false || (ModifierKeys & (Keys.Shift | Keys.Control)) == 0)
            {
                for (int i = 0; i < thmCtrlList.Count; i++)
                {
                    thmCtrlList[i].Selected = false;
                }
                if (ItemUpdate != null)
                    ItemUpdate(this, new ThumbnailItemUpdateArgs(0, ThumbnailItemUpdateArgs.UpdateType.SelectClear, null));
            }
        }

        /// <summary>
        /// Runs when a pooled item raises ThumbnailItemUpdate; its slot is turned into a virtual
        /// index, and ItemUpdate receives the same args with Index and Item filled in.
        /// </summary>
        void ThumbnailItemUpdateEvent(Object sender, ThumbnailItemUpdateArgs e)
        {
            SelectClearControl();

            for (int i = 0; i < thmCtrlList.Count; i++)
            {
                thmCtrlList[i].ItemFocused = false;
            }
            for (int i = 0; i < thmCtrlList.Count; i++)
            {
                // The sender is matched by reference to find its slot.
                if ((object)thmCtrlList[i] == sender)
                {
                    thmCtrlList[i].ItemFocused = true;
                    thmCtrlList[i].Selected = true;
                    e.Index = i + firstItemIndex;
                    focusItemIndex = e.Index;
                    e.Item = thmCtrlList[i];
                    if (ItemUpdate != null)
                        ItemUpdate(this, e);
                    break;
                }
            }
            Invalidate(true);
        }


        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Console.WriteLine("OnGotFocus {0} !!", Focused);
            Invalidate();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Console.WriteLine("OnLostFocus {0} !!", Focused);
            Invalidate();
        }

        private void ThumbnailView_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            Console.WriteLine("Scroll Event{0} !!", e);
        }
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            Console.WriteLine("KeyDown Event{0} !!", e);
        }
        void mouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseButtons but = e.Button;
            // Wheel turns made while a mouse button is held are ignored.
            if (MouseButtons.None != but) return;

            // Delta is positive when the wheel turns away from the user, so it is negated to
            // scroll back toward earlier items.
            ScrollThumbnail(-e.Delta);
            return;
        }
        protected void ScrollThumbnail(int delta)
        {
            ScrollBar scroll = !horizontally ? vScrollBar1 : hScrollBar1;
            int pos = scroll.Value + delta;
            // The reachable top is Maximum - LargeChange, the same bound that Seek uses.
            if (pos > scroll.Maximum - scroll.LargeChange) pos = scroll.Maximum - scroll.LargeChange;
            if (pos < scroll.Minimum) pos = scroll.Minimum;
            scroll.Value = pos;
            RenewRetrieveItem();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool retValue = false;
            // 0x100 is the Win32 WM_KEYDOWN message; any other message goes straight to the base
            // handler.
            if (msg.Msg == 0x100)
            {
                int hStep, vStep;
                // Arrow steps follow the grid: moving across rows jumps rowCount items, while
                // moving along a row moves one.
                if (horizontally)
                {
                    hStep = rowCount;
                    vStep = 1;
                }
                else
                {
                    hStep = 1;
                    vStep = rowCount;
                }
                // Both values are slot indexes relative to firstItemIndex.
                int curIndex = focusItemIndex - firstItemIndex;
                int nextIndex = focusItemIndex - firstItemIndex;
                ThumbnailItemUpdateArgs.UpdateType updateType = ThumbnailItemUpdateArgs.UpdateType.Select;
                Console.WriteLine("KeyDown Event{0} !!", keyData.ToString("X"));

                if (rowCount == 0)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Up: nextIndex -= vStep; retValue = true; break;
                    case Keys.Down: nextIndex += vStep; retValue = true; break;
                    case Keys.Left: nextIndex -= hStep; retValue = true; break;
                    case Keys.Right: nextIndex += hStep; retValue = true; break;
                    // Return and Space keep the current slot and only change the reported update
                    // type; retValue stays false, so the base handler still sees these keys.
                    case Keys.Return: updateType = ThumbnailItemUpdateArgs.UpdateType.EnterKey; break;
                    case Keys.Space: updateType = ThumbnailItemUpdateArgs.UpdateType.SpaceKey; break;
                    default: return base.ProcessCmdKey(ref msg, keyData);
                }
                // If the focused item has scrolled out of view, the view scrolls to its row first
                // and the slot indexes shift by how far firstItemIndex moved.
                if (curIndex < 0 || curIndex >= enableItemCount)
                {
                    int firstItemIndexOld = firstItemIndex;
                    Seek(focusItemIndex / rowCount * rowCount);
                    curIndex += firstItemIndexOld - firstItemIndex;
                    nextIndex += firstItemIndexOld - firstItemIndex;
                }

                // 上に範囲外でない場合は１行分前へ
                if (nextIndex < 0 && firstItemIndex > 0 && (nextIndex + rowCount) >= 0)
                {
                    // Moving above the first shown item scrolls back one step and rebases
                    // nextIndex into the new slice; the nextIndex + rowCount check limits this to
                    // a move of one row.
                    ScrollThumbnail(-advanceThumbnailSize);
                    nextIndex += rowCount;
                }
                // Clamps to the last virtual item: with 20 items and firstItemIndex 15, a target
                // slot of 7 becomes 4.
                if (nextIndex + firstItemIndex >= itemCount)
                {
                    nextIndex = itemCount - firstItemIndex - 1;
                }

                // 下に範囲外でない場合は１行分送る
                if (nextIndex >= enableItemCount && nextIndex + firstItemIndex < itemCount)
                {
                    // Moving past the shown slice scrolls forward one step, clamps the scroll
                    // value to its reachable maximum, and rebases nextIndex back by one row.
                    ScrollThumbnail(advanceThumbnailSize);
                    ScrollBar scroll = ActiveScrollBar;
                    if (scroll.Value + advanceThumbnailSize > scroll.Maximum - scroll.LargeChange)
                        scroll.Value = scroll.Maximum - scroll.LargeChange;
                    nextIndex -= rowCount;
                }

                // 最後リストの範囲内に収める
                if (nextIndex >= enableItemCount)
                    nextIndex = enableItemCount - 1;

                // 出来る場合は移動
                if (nextIndex >= 0 && nextIndex < enableItemCount)
                {
                    // Arrow moves replace the selection unless Shift or Ctrl is held in
                    // multi-select mode; Return and Space add to it without clearing.
                    if (updateType == ThumbnailItemUpdateArgs.UpdateType.Select)
                        SelectClearControl();
                    thmCtrlList[focusItemIndex - firstItemIndex].ItemFocused = false;
                    focusItemIndex = nextIndex + firstItemIndex;
                    thmCtrlList[nextIndex].ItemFocused = true;
                    // Keyboard focus moves to the item only when the view or one of its children
                    // already has focus, as the Focused override reports.
                    if(Focused)
                        ((Control)thmCtrlList[nextIndex]).Focus();
                    thmCtrlList[nextIndex].Selected = true;
                    if (ItemUpdate != null)
                    {
                        ThumbnailItemUpdateArgs args = new ThumbnailItemUpdateArgs(focusItemIndex, updateType,null);
                        args.Item = thmCtrlList[nextIndex];
                        ItemUpdate(this, args);
                    }
                }
                else
                {
                    // When no valid slot is found, the view scrolls to the focused item instead.
                    Seek(focusItemIndex);
                }
                Invalidate(true);
            }
            if (retValue) return retValue;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ThumbnailView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Counts the view as focused when any child control, including a pooled item, holds focus.
        /// </summary>
        public override bool Focused
        {
            get
            {
                if (base.Focused) return true;

                foreach (Control ctrl in Controls)
                {
                    if (ctrl.Focused)
                        return true;
                }
                return false;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected override void Dispose(bool disposing)
        {
            // Removal matches the constructor's delegate by target and method, so the static
            // Application.Idle event stops calling into this control.
            if (disposing)
                Application.Idle -= new EventHandler(Retrieve);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Both scroll bars share the hScrollBar1_Scroll handler, timer1 ticks run Retrieve, and
        /// both Resize and SizeChanged run ThumbnailView_Resize.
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
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Location = new System.Drawing.Point(213, 247);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(80, 17);
            this.hScrollBar1.TabIndex = 1;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.Retrieve);
            // 
            // ThumbnailView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.vScrollBar1);
            this.Name = "ThumbnailView";
            this.Size = new System.Drawing.Size(516, 264);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ThumbnailView_Scroll);
            this.Resize += new System.EventHandler(this.ThumbnailView_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ThumbnailView_MouseUp);
            this.SizeChanged += new System.EventHandler(this.ThumbnailView_Resize);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;

    }
}
