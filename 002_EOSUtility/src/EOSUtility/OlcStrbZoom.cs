/*
 * An 80×32 owner-drawn control that shows one integer flash property as images, with a pop-up
 * dialog to change it. Initialize lays out four child slots on an OLCWindow and registers by
 * resource name a background plus three digit images for each of values 1 to 7. Values 0 and 8 get
 * only a background. updateValue and updateList bring property events onto the UI thread, store
 * the value or allowed values, and repaint. OnPaint draws the olc images and, for value 0 only, a
 * label whose font is refitted on each paint; showSettingDialog writes a changed choice back
 * through stroboController.
 */
using System;

using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

namespace EOSUtility
{
    /// <summary>
    /// プロパティを表すコントロールを提供します。
    /// </summary>
    internal class OlcStrbZoom : OlcStrbItem
    {
        private OLCWindow<int> olc;
        private PropertyList<int> propertyList;

        System.ComponentModel.IContainer components = null;
        private void InitializeComponent() { components = new System.ComponentModel.Container(); }

        public OlcStrbZoom()
        {
            Initialize();
        }

        private void Initialize()
        {
            this.Size = new Size(80, 32);
            this.propertyList = new PropertyList<int>();

            this.olc = new OLCWindow<int>();
            // The add calls below name images by string rather than passing Image objects, and
            // this manager over EOSUtility.StroboResource in this assembly is assigned before any
            // of them.
            this.olc.Resource = new ResourceManager("EOSUtility.StroboResource", this.GetType().Assembly);
            this.StatusChanged += new EventHandler(olc.StatusChanged);

            // Each call returns a name for the slot at that x offset, which the add calls use to
            // place images: background at 0, then hundreds, tens and units digits at 20, 36 and
            // 52.
            string left = olc.addChildLocation(new Point(0, 0));
            string space1 = olc.addChildLocation(new Point(20, 0));
            string middle = olc.addChildLocation(new Point(36, 0));
            string space2 = olc.addChildLocation(new Point(52, 0));

            olc.setOlcSize(this.Size);

            string image = "EU_FLASH_ZOOM_N";
            string imageMouseOver = "EU_FLASH_ZOOM_R";
            string imageFoucused = "EU_FLASH_ZOOM_C";
            string imageDisable = "EU_FLASH_ZOOM_D";

            int value0 = 0;
            int value1 = 0;
            int value2 = 0;

            // Maps each value key 1 to 7 to the number whose digits are drawn for that value.
            Dictionary<int, int> dic = new Dictionary<int, int>();
            dic.Add(1, 24);
            dic.Add(2, 28);
            dic.Add(3, 35);
            dic.Add(4, 50);
            dic.Add(5, 70);
            dic.Add(6, 80);
            dic.Add(7, 105);

            Dictionary<int, int>.KeyCollection keys = dic.Keys;
            foreach (int key in keys)
            {
                //Number Display
                int number = dic[key];
                // Splits the number into hundreds, tens and units: 105 gives 1, 0, 5, and 35 gives
                // 0, 3, 5.
                value2 = number / 100;
                value1 = (number % 100) / 10;
                value0 = number % 10;

                // The hundreds slot uses the _000 image when the hundreds digit is 0 and the
                // digit-1 image for any other hundreds digit.
                string dightImage0 = value2 == 0 ? "EU_STROBO_NUMBER_000" : "EU_STROBO_NUMBER_1";
                string dightImage1 = "EU_STROBO_NUMBER_" + value1.ToString();
                // A tens digit of 0 also takes the _000 image, but only when the hundreds digit is
                // 0: 105 draws 1, 0, 5, while a number like 5 would draw _000, _000, 5.
                if (value2 == 0 && value1 == 0) { dightImage1 = "EU_STROBO_NUMBER_000"; }

                // The status suffix _N, _R or _C is appended to each base name, so one digit base
                // name yields the three status images.
                olc.addNormal(key, left, image, space1, dightImage0 + "_N", middle, dightImage1 + "_N", space2, "EU_STROBO_NUMBER_" + value0.ToString() + "_N");
                olc.addMouseOver(key, left, imageMouseOver, space1, dightImage0 + "_R", middle, dightImage1 + "_R", space2, "EU_STROBO_NUMBER_" + value0.ToString() + "_R");
                olc.addFocused(key, left, imageFoucused, space1, dightImage0 + "_C", middle, dightImage1 + "_C", space2, "EU_STROBO_NUMBER_" + value0.ToString() + "_C");
                // The disabled state registers only the background, with no digits.
                olc.addDisable(key, left, imageDisable);
            }
            // Value 8 is drawn from a single image in the left slot, with no digits.
            olc.addNormal(8, left, "EU_STROBE_ZOOM_AUTO_N");
            olc.addMouseOver(8, left, "EU_STROBE_ZOOM_AUTO_R");
            olc.addFocused(8, left, "EU_STROBE_ZOOM_AUTO_C");
            olc.addDisable(8, left, "EU_STROBE_ZOOM_AUTO_D");

            // Value 0 likewise has a single image; OnPaint adds the text label over it.
            olc.addNormal(0, left, "EU_STROBE_ZOOM_WIDE_N");
            olc.addMouseOver(0, left, "EU_STROBE_ZOOM_WIDE_R");
            olc.addFocused(0, left, "EU_STROBE_ZOOM_WIDE_C");
            olc.addDisable(0, left, "EU_STROBE_ZOOM_WIDE_D");
        }

        /// <summary>
        /// PropertyChanged eventが発生した時に実行されるイベントデリゲートメソッド
        /// </summary>
        /// <param name="sender">PropertyChanged eventを発生させたｵﾌﾞｼﾞｪｸﾄ</param>
        /// <param name="e">発生したPropertyEventArgs</param>
        protected override void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == propertyID)
            {
                // When called off the UI thread, the same call is posted to the control's thread
                // and this call stops.
                if (this.InvokeRequired) { this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e }); return; }

                olc.CurrentValue = (int)e.Data;

                propertyList.CurrentValue = (int)e.Data;
                this.Invalidate();
            }
        }

        /// <summary>
        /// PropertyDescChanged eventが発生した時に実行されるイベントデリゲートメソッド
        /// </summary>
        /// <param name="sender">PropertyDescChanged eventを発生させたｵﾌﾞｼﾞｪｸﾄ</param>
        /// <param name="e">発生したPropertyDescEventArgs</param>
        protected override void updateList(object sender, PropertyDescChangedEventArgs e)
        {
            if (e.PropertyID == propertyID)
            {
                if (this.InvokeRequired) { this.BeginInvoke(new PropertyDescChangedEventHandler(updateList), new object[] { sender, e }); return; }

                List<int> list = new List<int>();
                // Copies the first NumElements entries of PropDesc into the allowed list in their
                // given order.
                for (int index = 0; index < e.PropertyDesc.NumElements; index++) { list.Add(e.PropertyDesc.PropDesc[index]); }
                propertyList.AvailableList = list;

                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (olc != null)
            {
                olc.OnPaint(this, e);

                // Only value 0 gets text; every other value is shown by olc's images alone.
                if (olc.CurrentValue == 0)
                {
                    SizeF textSize = SizeF.Empty;
                    Color textColor = Color.Black;
                    string text = StringTable.STR_FLASH_ZOOM_WIDE;
                    // For the 80×32 size the area is 74×20.
                    SizeF textAreaSize = new SizeF(this.Width - 6, this.Height - 6 - 6);

                    // Regular-weight sizes 12 down to 6 are tried on each paint; the first that
                    // fits strictly inside the area is drawn, and if none fits no text is drawn.
                    for (int fontSize = 12; fontSize > 5; --fontSize)
                    {
                        Font textFont = new Font(Control.DefaultFont.FontFamily, fontSize);
                        textSize = e.Graphics.MeasureString(text, textFont);
                        if (textSize.Height < textAreaSize.Height && textSize.Width < textAreaSize.Width)
                        {
                            // Centers the text: (Width - measured width) / 2 across and (Height -
                            // measured height) / 2 down.
                            Point textPoint = new Point((this.Width - (int)textSize.Width) / 2, (this.Height - (int)textSize.Height) / 2);
                            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                            e.Graphics.DrawString(text, textFont, new SolidBrush(Color.FromArgb(98, 103, 96)), textPoint);
                            // Each trial font is disposed whether it was drawn or rejected.
                            textFont.Dispose();
                            break;
                        }
                        textFont.Dispose();
                    }
                }
            }
        }

        public override void showSettingDialog()
        {
            using (SetOlcStrbZoom dialog = new SetOlcStrbZoom())
            {
                dialog.SetAvailableList(propertyList.AvailableList);
                dialog.CurrentValue = this.CurrentValue;

                // The dialog opens with its top-left at this control's screen position.
                Point point = this.Parent.PointToScreen(new Point(this.Left, this.Top));
                dialog.Left = point.X;
                dialog.Top = point.Y;

                dialog.ShowDialog(this.ParentForm);

                // Only a changed value is sent: it is stored as a byte with SetProperty, then
                // UploadStroboSetting is called.
                if (dialog.CurrentValue != currentValue)
                {
                    stroboController.SetProperty(PropertyID, (byte)dialog.CurrentValue);
                    stroboController.UploadStroboSetting();
                }
            }
        }
    }
}
