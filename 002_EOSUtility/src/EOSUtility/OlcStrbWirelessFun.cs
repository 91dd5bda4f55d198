/*
 * Custom-drawn selector for the wireless flash function. Initialize registers background images
 * for each state of each value 0–6 with an OLCWindow, then picks a font size that fits the longest
 * label. OnPaint draws the current value's image with its label centered on top. Camera property
 * events reach updateValue and updateList, which move to the UI thread with BeginInvoke before
 * updating olc and propertyList and repainting. A click opens a modal SetOlcStrbWirelessFunc
 * dialog seeded from propertyList, and a changed choice is written to the strobe controller and
 * uploaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using EOSUtility.View;

namespace EOSUtility {
    /// <summary>
    /// OLC
    /// ワイヤレス機能を選択するコンボボックス<br />
    /// ノーマル
    /// マウスオーバー
    /// フォーカス
    /// 無効
    /// </summary>
    class OlcStrbWirelessFun : OlcStrbItem {
        #region コンストラクタ

        /// <summary>
        /// All images, labels and the font are prepared here, so every instance can paint as soon
        /// as it is constructed.
        /// </summary>
        public OlcStrbWirelessFun() {
            this.Initialize();
        }

        #endregion
        #region 定数
        
        /// <summary>
        /// Horizontal padding in pixels, taken off each side when testing whether label text fits;
        /// at width 107 the usable width is 101.
        /// </summary>
        private const int textX = 3;
        /// <summary>
        /// Vertical padding in pixels, taken off top and bottom; at height 21 the usable height is
        /// 17.
        /// </summary>
        private const int textY = 2;

        #endregion

        #region フィールド

        /// <summary>
        /// Holds the per-state images keyed by property value, plus the current value that OnPaint
        /// draws.
        /// </summary>
        private OLCWindow<int> olc;
        /// <summary>
        /// Holds the available values and the current value that are handed to the selection
        /// dialog.
        /// </summary>
        private PropertyList<int> propertyList;
        /// <summary>
        /// Text painted over each value's image; values 2–6 map to empty strings, so they show only
        /// their icon image.
        /// </summary>
        private Dictionary<int, string> labels;

        /// <summary>
        /// Chosen once in Initialize by shrinking the size until the longest label fits.
        /// </summary>
        private Font textFont;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Windowsフォーム デザイナで生成されたコード

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // OlcStrbFiring
            // 
            this.Name = "OlcStrbFiring";
            this.ResumeLayout(false);

        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize() {
            // The size is set before setOlcSize and the font-fit test, because both read it.
            this.Size = new Size(107, 21);
            this.propertyList = new PropertyList<int>();

            this.olc = new OLCWindow<int>();
            // Passes this control's status changes to olc so it can switch among the normal,
            // mouse-over, focused and disabled images.
            this.StatusChanged += this.olc.StatusChanged;
            this.olc.addChildLocation(new Point(0, 0));
            this.olc.setOlcSize(this.Size);

            OLCItem.ItemStatus normal = OLCItem.ItemStatus.Normal;
            OLCItem.ItemStatus overMouse = OLCItem.ItemStatus.MouseOver;
            OLCItem.ItemStatus focus = OLCItem.ItemStatus.Focused;
            OLCItem.ItemStatus disable = OLCItem.ItemStatus.Disable;

            // These keys decide which values get combo frame images below; OnPaint looks up the
            // current value here, so a value outside 0–6 has no entry and the lookup fails.
            this.labels = new Dictionary<int, string>();
            this.labels.Add(0, StringTable.STR_WIRELESS_FUNCTION_DISABLE);
            this.labels.Add(1, StringTable.STR_WIRELESS_FUNCTION_ENABLE);
            this.labels.Add(2, "");
            this.labels.Add(3, "");
            this.labels.Add(4, "");
            this.labels.Add(5, "");
            this.labels.Add(6, "");

            SizeF schSize = SizeF.Empty;
            string maximumString = string.Empty;

            // Every key gets the same combo frame image for each state, with focus reusing the
            // mouse-over image; the loop also tracks the longest label for font sizing.
            foreach (int i in this.labels.Keys) {
                this.olc.add(this, normal, i,
                    new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_COMBO_N));
                this.olc.add(this, overMouse, i,
                    new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_COMBO_R));
                this.olc.add(this, focus, i,
                    new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_COMBO_R));
                this.olc.add(this, disable, i,
                    new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_COMBO_D));

                if (maximumString.Length < this.labels[i].Length) {
                    maximumString = this.labels[i];
                }
            }

            // Values 2–6 also get their own icon image for each state, added after the shared
            // combo images.
            int item = 2;

            this.olc.add(this, normal, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_EXT_IN_N));
            this.olc.add(this, overMouse, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_EXT_IN_R));
            this.olc.add(this, focus, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_EXT_IN_R));
            this.olc.add(this, disable, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_EXT_IN_D));

            item = 3;

            this.olc.add(this, normal, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_EXT_N));
            this.olc.add(this, overMouse, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_EXT_R));
            this.olc.add(this, focus, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_EXT_R));
            this.olc.add(this, disable, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_EXT_D));

            item = 4;

            this.olc.add(this, normal, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_ABC_N));
            this.olc.add(this, overMouse, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_ABC_R));
            this.olc.add(this, focus, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_ABC_R));
            this.olc.add(this, disable, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_ABC_D));

            item = 5;

            this.olc.add(this, normal, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_EXT_AND_IN_N));
            this.olc.add(this, overMouse, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_EXT_AND_IN_R));
            this.olc.add(this, focus, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_EXT_AND_IN_R));
            this.olc.add(this, disable, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_EXT_AND_IN_D));

            item = 6;

            this.olc.add(this, normal, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_ABC_IN_N));
            this.olc.add(this, overMouse, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_ABC_IN_R));
            this.olc.add(this, focus, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_ABC_IN_R));
            this.olc.add(this, disable, item,
                new KeyValuePair<int, Image>(0, StroboResource.EU_WIRELESS_ABC_IN_D));

            
            // Fit area is 107 − 3×2 = 101 by 21 − 2×2 = 17 pixels.
            SizeF testableSize = new SizeF(this.Width - textX * 2, this.Height - textY * 2);
            Graphics g = this.CreateGraphics();
            // Tries point sizes 12 down to 6 and keeps the first one whose longest label measures
            // strictly smaller than the fit area in both directions; if none fits, textFont stays
            // at size 6.
            for (int i = 12; i > 5; i--) {
                this.textFont = new Font(DefaultFont.FontFamily, i);
                schSize = g.MeasureString(maximumString, this.textFont);
                if (schSize.Height < testableSize.Height && schSize.Width < testableSize.Width) {
                    break;
                }
            }
        }

        /// <summary>
        /// Camerウィンドウ上で選択している値を更新する
        /// </summary>
        /// <param name="sender">Cameraインスタンス</param>
        /// <param name="e">プロパティイベント</param>
        protected override void updateValue(Object sender, PropertyChangedEventArgs e) {
            // Events for other properties are ignored.
            if (e.PropertyID == propertyID) {
                // The event may arrive on a non-UI thread, so this same method is posted to the UI
                // thread and the update runs there.
                if (this.InvokeRequired) {
                    PropertyChangedEventHandler f = new PropertyChangedEventHandler(this.updateValue);
                    this.BeginInvoke(f, sender, e);
                } else {
                    // Both stores are kept in step: olc drives painting and propertyList seeds the
                    // dialog. Data must unbox to an int.
                    this.olc.CurrentValue = (int)e.Data;
                    this.propertyList.CurrentValue = (int)e.Data;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// リストを更新する
        /// </summary>
        /// <param name="sender">Cameraインスタンス</param>
        /// <param name="e">プロパティイベント</param>
        protected override void updateList(Object sender, PropertyDescChangedEventArgs e) {
            if (e.PropertyID == propertyID) {
                if (this.InvokeRequired) {
                    PropertyDescChangedEventHandler f = new PropertyDescChangedEventHandler(this.updateList);
                    this.BeginInvoke(f, sender, e);
                } else {
                    // Copies only the first NumElements entries of PropDesc as the selectable
                    // values.
                    List<int> list = new List<int>();
                    for (int i = 0; i < e.PropertyDesc.NumElements; i++) {
                        list.Add(e.PropertyDesc.PropDesc[i]);
                    }
                    this.propertyList.AvailableList = list;
                    this.Invalidate();
                }
            }
        }


        /// <summary>
        /// OLC描画
        /// </summary>
        /// <param name="e">描画イベント</param>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            if (this.olc != null) {
                this.olc.OnPaint(this, e);

                SizeF testableSize = SizeF.Empty;
                Color testableColor = Color.Black;

                // Values 2–6 give an empty string here, so no visible text is drawn over their
                // icons.
                string str = this.labels[this.olc.CurrentValue];
                testableSize = new SizeF(this.Width - textX * 2, this.Height - textY * 2);

                // The fit area set above is replaced by the measured text size, which is used only
                // for centering; for example, text 60×13 is drawn at ((107−60)/2, (21−13)/2) =
                // (23, 4).
                testableSize = e.Graphics.MeasureString(str, this.textFont);
                Point testablePoint = new Point((this.Width - (int)testableSize.Width) / 2,
                    (this.Height - (int)testableSize.Height) / 2);

                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                e.Graphics.DrawString(str, this.textFont, new SolidBrush(testableColor),
                    testablePoint);
            }
        }

        /// <summary>
        /// マウスプッシュイベント
        /// </summary>
        /// <param name="sender">ユーザコントロールインスタンス</param>
        /// <param name="e">イベント引数</param>
        public void OlcStrbFiring_MouseDown(object sender, MouseEventArgs e) {
            // Passes the mouse press on to the base control's handling.
            base.OnMouseDown(e);
        }

        /// <summary>
        /// アイテム選択ダイアログの呼び出し処理
        /// </summary>
        public override void showSettingDialog() {
            // Without a controller there is nowhere to send a selection, so no dialog opens.
            if (this.stroboController != null) {
                using (SetOlcStrbWirelessFunc dialog = new SetOlcStrbWirelessFunc()) {
                    dialog.SetAvailableList(this.propertyList.AvailableList);
                    dialog.CurrentValue = this.CurrentValue;

                    // Converts the control's top-left corner from parent client coordinates to
                    // screen coordinates so the dialog opens over the control.
                    Point ciPoint = this.Parent.PointToScreen(new Point(this.Left, this.Top));
                    dialog.Left = ciPoint.X;
                    dialog.Top = ciPoint.Y;

                    // Modal; the code below runs only after the dialog closes.
                    dialog.ShowDialog(this.ParentForm);

                    // Writes only when the choice changed; the value is narrowed to a byte, and
                    // the upload then sends the strobe setting.
                    if (dialog.CurrentValue != this.currentValue) {
                        this.stroboController.SetProperty(this.PropertyID, (byte)dialog.CurrentValue);
                        this.stroboController.UploadStroboSetting();
                    }
                }
            }
        }

        #endregion
    }
}
