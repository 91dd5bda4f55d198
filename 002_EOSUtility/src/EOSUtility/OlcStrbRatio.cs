/*
 * Draws a row of thirteen selectable ratio points over a scale image and lets the user pick a new
 * ratio from a dialog. Initialize builds an OLCWindow with the scale at child location 0 and one
 * point per value 0 to 12, each in four visual states. A PropertyList keeps the values the strobe
 * allows. Property change events update the current value on the UI thread and repaint, OnPaint
 * hands drawing to the OLCWindow, and showSettingDialog writes a changed value back through the
 * strobe controller.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace EOSUtility
{
    class OlcStrbRatio : OlcStrbItem
    {
        #region Classes

        /// <summary>
        /// Holds the drawn items keyed by ratio value; it is created before createRatio fills it,
        /// so Initialize must keep that order.
        /// </summary>
        private OLCWindow<int> olc;

        /// <summary>
        /// Keeps the values the strobe currently allows together with the current value, and backs
        /// both AvailableList and the dialog's choices.
        /// </summary>
        private PropertyList<int> propertyList;

        private OLCItem.ItemStatus normal;
        private OLCItem.ItemStatus mouseOver = OLCItem.ItemStatus.MouseOver;
        private OLCItem.ItemStatus focused = OLCItem.ItemStatus.Focused;
        private OLCItem.ItemStatus disable = OLCItem.ItemStatus.Disable;

        #endregion Classes

        #region Declarations

        private string title = string.Empty;

        private System.ComponentModel.IContainer components;

        #endregion Declarations

        #region Constructor

        public OlcStrbRatio()
        {
            Initialize();
        }

        #endregion Constructor

        #region Component

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion Component

        #region Properties

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// エクスポージャ比率一覧
        /// </summary>
        public override List<int> AvailableList
        {
            get { return propertyList.AvailableList; }
        }

        #endregion Properties

        #region Initialize

        private void Initialize()
        {

            // The 281-pixel width spans the last point, whose location is x = 17 + 12 * 20 = 257.
            this.Size = new System.Drawing.Size(281, 32);

            #region Properties

            // プロパティの各リスト作成
            propertyList = new PropertyList<int>();

            //OLCWindow
            olc = new OLCWindow<int>();
            // Item images are looked up under the StroboResource base name in this control's own
            // assembly.
            olc.Resource = new ResourceManager("EOSUtility.StroboResource", this.GetType().Assembly);
            // Status changes of this control are forwarded to the window so it can show the
            // matching visual state.
            StatusChanged += olc.StatusChanged;

            //エクスポージャ比率リスト作成
            createRatio();

            #endregion Properties

        }

        #endregion Initialize

        #region Private Method

        /// <summary>
        /// エクスポージャ比率の初期作成
        /// </summary>
        private void createRatio()
        {
            // Location 0 is the origin for the scale image, so each point's location index is its
            // loop index plus one.
            olc.clearChildLocation();
            olc.addChildLocation(new Point(0, 0));

            //子アイテム画像設定
            Image image = StroboResource.EU_FLASH_POINT_N;
            Image imageMouseOver = StroboResource.EU_FLASH_POINT_R;
            Image imageFocused = StroboResource.EU_FLASH_POINT_C;
            Image imageDisable = StroboResource.EU_FLASH_POINT_D;

            Image scaleImage = StroboResource.EU_AB_FIRE_RATIO_SCALE_N;
            Image scaleImageMouseOver = StroboResource.EU_AB_FIRE_RATIO_SCALE_R;
            Image scaleImageFocused = StroboResource.EU_AB_FIRE_RATIO_SCALE_C;
            Image scaleImageDisable = StroboResource.EU_AB_FIRE_RATIO_SCALE_D;

            int[] ratio = new int[]{0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12};

            for (int currentNo = 0; currentNo < ratio.Length; currentNo++)
            {
                // Points sit 20 pixels apart on one row at y 23; for example, index 3 lands at x =
                // 17 + 60 = 77.
                olc.addChildLocation(new Point(17 + currentNo * 20, 23));
                // Each value is registered once per status, pairing the scale image at location 0
                // with the point image at the location just added; the four calls differ only in
                // status and image set.
                olc.add(this, normal, ratio[currentNo],
                      new KeyValuePair<int, Image>(0, scaleImage),
                      new KeyValuePair<int, Image>(currentNo + 1, image));

                olc.add(this, mouseOver, ratio[currentNo],
                      new KeyValuePair<int, Image>(0, scaleImageMouseOver),
                      new KeyValuePair<int, Image>(currentNo + 1, imageMouseOver));

                olc.add(this, focused, ratio[currentNo],
                      new KeyValuePair<int, Image>(0, scaleImageFocused),
                      new KeyValuePair<int, Image>(currentNo + 1, imageFocused));

                olc.add(this, disable, ratio[currentNo],
                      new KeyValuePair<int, Image>(0, scaleImageDisable),
                      new KeyValuePair<int, Image>(currentNo + 1, imageDisable));
            }
        }

        #endregion Private Method

        #region Override Method

        /// <summary>
        /// カメラ情報更新
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        protected override void updateValue(object sender, PropertyChangedEventArgs e)
        {
            // Only events whose PropertyID matches this control's propertyID are handled; all
            // others pass through untouched.
            if (e.PropertyID == propertyID)
            {
                // アクセスしているスレッドと、このコントロールのService Msg Queueを生成したスレッドが異なるかを調べる
                if (this.InvokeRequired == true)
                {
                    // 非同期実行する。
                    this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
                    // The marshalled call repeats the whole handler on the UI thread, so returning
                    // here keeps the update from running twice or off the UI thread.
                    return;
                }

                // 現在値を更新
                olc.CurrentValue = (int)e.Data;
                // Data is unboxed to int, so it must carry a boxed int or the cast throws; both
                // objects get the value so drawing and the dialog agree.
                propertyList.CurrentValue = (int)e.Data;

                this.Invalidate();
            }
        }

        /// <summary>
        /// リスト情報更新
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">リスト変更イベントデータ</param>
        protected override void updateList(object sender, PropertyDescChangedEventArgs e)
        {
            if (e.PropertyID == propertyID)
            {
                // アクセスしているスレッドと、このコントロールのService Msg Queueを生成したスレッドが異なるかを調べる
                if (this.InvokeRequired == true)
                {
                    // 非同期実行する。
                    this.BeginInvoke(new PropertyDescChangedEventHandler(updateList), new object[] { sender, e });
                    return;
                }

                // Copies the first NumElements entries of PropDesc; with NumElements 0 the
                // available list becomes empty.
                List<int> targetList = new List<int>();
                for (int i = 0; i < e.PropertyDesc.NumElements; i++)
                {
                    targetList.Add(e.PropertyDesc.PropDesc[i]);
                }
                propertyList.AvailableList = targetList;

                this.Invalidate();
            }
        }

        /// <summary>
        /// カメラの各項目の設定部分の有効／無効を制御。
        /// </summary>
        /// <param name="aeMode">撮影モード</param>
        private void update(uint aeMode)
        {
            try
            {
                Enabled = ((propertyList.AvailableList != null) && (propertyList.AvailableList.Count != 0));
                Visible = ((aeMode != 3) &&
                           (aeMode != 4) &&
                           (aeMode != 9) &&
                           (aeMode != 10) &&
                           (aeMode != 11) &&
                           (aeMode != 12) &&
                           (aeMode != 13) &&
                           (aeMode != 14) &&
                           (aeMode != 15) &&
                           (aeMode != 19));
            }
            catch
            {
                //エラーは無視
            }
        }

        /// <summary>
        /// ペイントイベントハンドラ
        /// </summary>
        /// <param name="e">ペイントイベントデータ</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (olc != null)
            {
                olc.OnPaint(this, e);
            }
        }

        public override void showSettingDialog()
        {
            using (SetOlcStrbRatio setRatioForm = new SetOlcStrbRatio())
            {
                setRatioForm.SetAvailableList(propertyList.AvailableList);
                setRatioForm.CurrentValue = this.CurrentValue;
                setRatioForm.Title = this.title;

                // Left and Top are relative to the parent, so they are converted to screen
                // coordinates to open the dialog directly over this control.
                Point pointDialogStartTopLeft = this.Parent.PointToScreen(new Point(this.Left, this.Top));
                setRatioForm.Left = pointDialogStartTopLeft.X;
                setRatioForm.Top = pointDialogStartTopLeft.Y;

                // ShowDialog blocks until the dialog closes, so the comparison below sees the
                // user's final choice.
                setRatioForm.ShowDialog(this.ParentForm);
                if (setRatioForm.CurrentValue != currentValue)
                {
                    // Only a changed value is sent, narrowed to a byte, and UploadStroboSetting is
                    // called right after.
                    stroboController.SetProperty(PropertyID, (byte)setRatioForm.CurrentValue);
                    stroboController.UploadStroboSetting();
                }
            }
        }

        #endregion Override Method

    }
}
