/*
 * A composite control with a grid toggle button and a small handle button that opens a
 * grid-pattern menu. The toggle state and the chosen pattern are loaded from AppSettings when the
 * control is built. Picking a menu item saves the pattern, and the custom-grid item first opens a
 * dialog for line counts, colour and line number. Toggle clicks are passed on through ToggleClick,
 * and after setCameraController, camera-model property changes are marshalled to the UI thread and
 * refresh the buttons.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace EOSUtility
{
    class LvGridButton : UserControl
    {
        private System.ComponentModel.IContainer components;
        private CustomControl.BitmapToggleButton bitmapToggleBtn;
        private CustomControl.BitmapButton bitmapBtnHandle;
        private CameraController cameraController;

        private System.Windows.Forms.ToolTip toolTip1;
        private ContextMenuStrip contextMenuStrip;

        public LvGridButton()
        {
            InitializeComponent();
        }

        public void setCameraController(CameraController cameraController)
        {
            // A null controller is ignored, which leaves any earlier subscription and state as
            // they were.
            if (cameraController == null)
            {
                return;
            }

            this.cameraController = cameraController;

            // The model may raise PropertyChanged off the UI thread; updateValue does the
            // marshalling.
            this.cameraController.CameraModel.PropertyChanged += updateValue;

            // ボタン状態更新
            buttonUpdate();
        }

        /// <summary>
        /// Grid表示状態取得
        /// </summary>
        public bool Clicked
        {
            get { return this.bitmapToggleBtn.Checked; }
        }

        /// <summary>
        /// Grid指定パターン取得
        /// </summary>
        public uint SelectPattern
        {
            // Holds a PatternType value as a uint; it changes as soon as a menu item is clicked,
            // before any dialog result.
            get { return this.selectGridPattern; }
        }

        /// <summary>
        /// カスタムグリッド時のグリッド枠取得
        /// </summary>
        public uint Hrizon
        {
            get { return horizon; }
            set { horizon = value; }
        }
        /// <summary>
        /// カスタムグリッド時のグリッド枠取得
        /// </summary>
        public uint Vertical
        {
            get { return vertical; }
            set { vertical = value; }
        }

        /// <summary>
        /// Defaults used until a custom-grid dialog is confirmed; they are not loaded from
        /// AppSettings at construction.
        /// </summary>
        uint horizon = 2;
        uint vertical = 2;

        /// <summary>
        /// グリッドパターン種別
        /// </summary>
        public enum PatternType : uint
        {
            /// <summary>
            /// These values are saved as uint through LvSelcetGridPattern, so renumbering them
            /// would change the meaning of stored settings; the menu offers only Separate3,
            /// Separate6 and SetGridNum.
            /// </summary>
            Separate3 = 0,
            Separate4,
            Separate6,
            Triangle,
            Golden,
            SetGridNum,
        };

        private uint selectGridPattern;

        #region イベントハンドラ
        /// <summary>
        /// The custom accessors store handlers in toggleClickHandler, which bitmapToggleBtn_Click
        /// invokes with this control as the sender.
        /// </summary>
        public event EventHandler ToggleClick
        {
            add
            {
                this.toggleClickHandler += value;
            }
            remove
            {
                this.toggleClickHandler -= value;
            }
        }
        private EventHandler toggleClickHandler;
        #endregion

        /// <summary>
        /// 通知を受け取りボタン状態更新を行う
        /// </summary>
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            // Off the UI thread, the call is posted again with BeginInvoke, which returns at once
            // and later runs updateValue on the UI thread.
            if (this.InvokeRequired)
            {
                // 別スレッドからの呼び出し
                PropertyChangedEventHandler handler = new PropertyChangedEventHandler(updateValue);
                object[] objs = new object[2];
                objs[0] = sender;
                objs[1] = e;
                this.BeginInvoke(handler, objs);
                return;
            }

            // プロパティIDの判定
            if (e.PropertyID == 1294u) 
            {
                // Reached only for one property ID; all other notifications are ignored.
                buttonUpdate();
            }
        }

        /// <summary>
        /// ボタン更新
        /// </summary>
        private void buttonUpdate()
        {
            // While the handle button is disabled, the last menu built by createGridSelectMenu is
            // disposed.
            if (this.bitmapBtnHandle.Enabled == false)
            {
                if (contextMenuStrip != null)
                {
                    contextMenuStrip.Dispose();
                }
            }
            
            // Tab stops follow the toggle's Enabled, so keyboard navigation skips a disabled grid
            // button.
            this.bitmapToggleBtn.TabStop = this.bitmapToggleBtn.Enabled;
            this.TabStop = this.bitmapToggleBtn.Enabled;
        }

        /// <summary>
        /// Designer-style setup that ends by loading the pattern and the toggle state from
        /// AppSettings; setting Checked runs the toggle's update, so the images for the saved state
        /// show.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bitmapBtnHandle = new CustomControl.BitmapButton();
            this.bitmapToggleBtn = new CustomControl.BitmapToggleButton();
            this.SuspendLayout();
            // 
            // bitmapBtnHandle
            // 
            this.bitmapBtnHandle.BackColor = System.Drawing.Color.Transparent;
            this.bitmapBtnHandle.FlatAppearance.BorderSize = 0;
            this.bitmapBtnHandle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bitmapBtnHandle.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapBtnHandle.Image = null;
            this.bitmapBtnHandle.ImageClicked = global::EOSUtility.LiveViewResource.EU_LV_AFFRAME_HDL_C;
            this.bitmapBtnHandle.ImageDisabled = global::EOSUtility.LiveViewResource.EU_LV_AFFRAME_HDL_D;
            this.bitmapBtnHandle.ImageFocused = global::EOSUtility.LiveViewResource.EU_LV_AFFRAME_HDL_R;
            this.bitmapBtnHandle.ImageMask = null;
            this.bitmapBtnHandle.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_LV_AFFRAME_HDL_R;
            this.bitmapBtnHandle.ImageNormal = global::EOSUtility.LiveViewResource.EU_LV_AFFRAME_HDL_N;
            this.bitmapBtnHandle.Location = new System.Drawing.Point(34, 0);
            this.bitmapBtnHandle.Name = "bitmapBtnHandle";
            this.bitmapBtnHandle.Size = new System.Drawing.Size(13, 23);
            this.bitmapBtnHandle.TabIndex = 1;
            this.bitmapBtnHandle.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapBtnHandle.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapBtnHandle.UseVisualStyleBackColor = true;
            this.bitmapBtnHandle.Click += new System.EventHandler(this.bitmapBtnHandle_Click);
            // 
            // bitmapToggleBtn
            // 
            this.bitmapToggleBtn.AutoToggle = true;
            this.bitmapToggleBtn.BackColor = System.Drawing.Color.Transparent;
            this.bitmapToggleBtn.Checked = false;
            this.bitmapToggleBtn.FlatAppearance.BorderSize = 0;
            this.bitmapToggleBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bitmapToggleBtn.ForeColor = System.Drawing.Color.Transparent;
            this.bitmapToggleBtn.Image = null;
            this.bitmapToggleBtn.ImageClicked = null;
            this.bitmapToggleBtn.ImageDisabled = global::EOSUtility.LiveViewResource.EU_LV_GRID_D;
            this.bitmapToggleBtn.ImageFocused = global::EOSUtility.LiveViewResource.EU_LV_GRID_SC;
            this.bitmapToggleBtn.ImageFocusedChecked = global::EOSUtility.LiveViewResource.EU_LV_GRID_SC;
            this.bitmapToggleBtn.ImageFocusedUnChecked = global::EOSUtility.LiveViewResource.EU_LV_GRID_R;
            this.bitmapToggleBtn.ImageMask = null;
            this.bitmapToggleBtn.ImageMouseOver = global::EOSUtility.LiveViewResource.EU_LV_GRID_SC;
            this.bitmapToggleBtn.ImageMouseOverChecked = global::EOSUtility.LiveViewResource.EU_LV_GRID_SC;
            this.bitmapToggleBtn.ImageMouseOverUnChecked = global::EOSUtility.LiveViewResource.EU_LV_GRID_R;
            this.bitmapToggleBtn.ImageNormal = global::EOSUtility.LiveViewResource.EU_LV_GRID_F;
            this.bitmapToggleBtn.ImageNormalChecked = global::EOSUtility.LiveViewResource.EU_LV_GRID_F;
            this.bitmapToggleBtn.ImageNormalUnChecked = global::EOSUtility.LiveViewResource.EU_LV_GRID_N;
            this.bitmapToggleBtn.Location = new System.Drawing.Point(0, 0);
            this.bitmapToggleBtn.Name = "bitmapToggleBtn";
            this.bitmapToggleBtn.Size = new System.Drawing.Size(34, 23);
            this.bitmapToggleBtn.TabIndex = 0;
            this.bitmapToggleBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.bitmapToggleBtn.TransparentColor = System.Drawing.Color.Empty;
            this.bitmapToggleBtn.UseVisualStyleBackColor = true;
            this.bitmapToggleBtn.Click += new System.EventHandler(this.bitmapToggleBtn_Click);
            // 
            // LvGridButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.bitmapBtnHandle);
            this.Controls.Add(this.bitmapToggleBtn);
            this.Name = "LvGridButton";
            this.Size = new System.Drawing.Size(47, 23);
            this.ResumeLayout(false);

            this.selectGridPattern = AppSettings.Default.LvSelcetGridPattern;
            this.bitmapToggleBtn.Checked = AppSettings.Default.LvGridDisp;

            // ツールチップ設定
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip1.SetToolTip(this.bitmapToggleBtn, StringTable.STR_GRID);
            this.toolTip1.Active = true;
        }

        private void bitmapBtnHandle_Click(object sender, EventArgs e)
        {
            createGridSelectMenu();
        }

        // メニュー生成
        private void createGridSelectMenu()
        {
            // A new menu is built on each handle click; items are checked by comparing their tags
            // with selectGridPattern, and the menu opens just below the handle.
            contextMenuStrip = new ContextMenuStrip();

            ToolStripMenuItem itemPattern1 = new ToolStripMenuItem();
            itemPattern1.Name = "itemPattern1";
            itemPattern1.Size = new System.Drawing.Size(140, 22);
            itemPattern1.Text = StringTable.STR_GRID_PATTERN_3_3;
            itemPattern1.Tag = PatternType.Separate3;
            // Unboxes the PatternType tag as a uint for the comparison; for example, a stored 5
            // checks only the custom-grid item.
            itemPattern1.Checked = (selectGridPattern == (uint)itemPattern1.Tag);

            ToolStripMenuItem itemPattern2 = new ToolStripMenuItem();
            itemPattern2.Name = "itemPattern2";
            itemPattern2.Size = new System.Drawing.Size(140, 22);
            itemPattern2.Text = StringTable.STR_GRID_PATTERN_6_4;
            itemPattern2.Tag = PatternType.Separate6;
            itemPattern2.Checked = (selectGridPattern == (uint)itemPattern2.Tag);

            ToolStripMenuItem itemPattern5 = new ToolStripMenuItem();
            itemPattern5.Name = "itemCustumGrid";
            itemPattern5.Size = new System.Drawing.Size(140, 22);
            itemPattern5.Text = StringTable.STR_GRID_PATTERN_CUSTOMGRID;
            itemPattern5.Tag = PatternType.SetGridNum;
            itemPattern5.Checked = (selectGridPattern == (uint)itemPattern5.Tag);

            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { itemPattern1, itemPattern2, itemPattern5 });
            this.contextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(selectGridPatternHandler);
            this.contextMenuStrip.Show(this.PointToScreen(new Point(bitmapBtnHandle.Left, this.bitmapBtnHandle.Bottom)));
        }

        // メニュー処理
        private void selectGridPatternHandler(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem item = e.ClickedItem;
            
            this.selectGridPattern = (uint)item.Tag;

            CheckUserSelctGridNum((uint)item.Tag);
        }

        // カスタムグリッド選択ならグリッド数設定ダイアログ表示
        private void CheckUserSelctGridNum(uint type)
        {
            if ((uint)PatternType.SetGridNum == type)
            {
                LvGridNumSelectDlg gridNumDlg = new LvGridNumSelectDlg();
                AppSettings.Default.Reload();
                gridNumDlg.Hrizon = AppSettings.Default.LvGridNumHrizon;
                gridNumDlg.Vertical = AppSettings.Default.LvGridNumVertical;
                gridNumDlg.GridColor = AppSettings.Default.LvGridColor;
                gridNumDlg.LineNum = AppSettings.Default.LvGridLineNum;

                // Modal. On cancel, the saved counts, colour and line number stay unchanged, but
                // the custom pattern is still saved below.
                DialogResult result = gridNumDlg.ShowDialog(this.Parent);
                
                if (result == DialogResult.OK)
                {
                    // The chained assignment writes each dialog value to both the setting and the
                    // field, keeping Hrizon and Vertical in step with what was saved.
                    this.horizon = AppSettings.Default.LvGridNumHrizon = gridNumDlg.Hrizon;
                    this.vertical = AppSettings.Default.LvGridNumVertical = gridNumDlg.Vertical;
                    AppSettings.Default.LvGridColor = gridNumDlg.GridColor;
                    AppSettings.Default.LvGridLineNum = gridNumDlg.LineNum;
                    AppSettings.Default.Save();
                }

                gridNumDlg.Dispose();

            }

            // Runs for every pattern, so a non-custom choice is saved at once without a dialog.
            AppSettings.Default.LvSelcetGridPattern = this.selectGridPattern;
            AppSettings.Default.Save();
        }

        /// <summary>
        /// クリック時の処理を行います。
        /// </summary>
        /// <param name="e"></param>
        private void bitmapToggleBtn_Click(object sender, EventArgs e)
        {
            // Turning Active off and back on closes any tooltip on display when the button is
            // clicked.
            this.toolTip1.Active = false;
            this.toolTip1.Active = true;

            if (this.toggleClickHandler != null)
            {
                this.toggleClickHandler(this, e);
            }
        }
    }
}
