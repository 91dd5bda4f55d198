/*
 * A 110×32 owner-drawn control that shows one integer flash property and lets the user change it
 * through a pop-up dialog. Initialize registers background images for two child slots of an
 * OLCWindow and picks one bold font for the label. OnPaint draws the olc images, then the text for
 * value 0 or 1. updateValue and updateList move property events onto the UI thread, store the
 * value or the allowed values, and repaint. showSettingDialog hands those values to
 * SetOlcStrbETTLII and writes any new choice back through stroboController.
 */
using System;

using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EOSUtility
{
    /// <summary>
    /// プロパティを表すコントロールを提供します。
    /// </summary>
    internal class OlcStrbETTLII : OlcStrbItem
    {
        /// <summary>
        /// Draws the per-status background images and holds the value that OnPaint reads to choose
        /// the label.
        /// </summary>
        private OLCWindow<int> olc;
        /// <summary>
        /// Keeps the allowed values from updateList so showSettingDialog can pass them to the
        /// dialog.
        /// </summary>
        private PropertyList<int> propertyList;
        /// <summary>
        /// Chosen once in Initialize and reused by OnPaint and the dialog, so the label font is not
        /// refitted after construction.
        /// </summary>
        private Font textFont;

        System.ComponentModel.IContainer components = null;
        private void InitializeComponent() { components = new System.ComponentModel.Container(); }

        public OlcStrbETTLII()
        {
            this.Initialize();
        }

        private void Initialize()
        {
            this.Size = new Size(110, 32);
            this.propertyList = new PropertyList<int>();

            this.olc = new OLCWindow<int>();
            // Status changes of this control are forwarded to olc, which is how drawing switches
            // between the Normal, MouseOver, Focused and Disable image sets registered below.
            this.StatusChanged += new EventHandler(olc.StatusChanged);

            olc.addChildLocation(new Point(0, 0));
            olc.addChildLocation(new Point(8, 0));
            olc.addChildLocation(new Point(23, 0));
            olc.addChildLocation(new Point(38, 0));
            olc.addChildLocation(new Point(45, 0));

            olc.setOlcSize(this.Size);

            {
                int child = 0;
                // Both children get identical images under value key 0; the three other slots
                // declared above receive none here.
                olc.add(this, OLCItem.ItemStatus.Normal, child, new KeyValuePair<int, Image>[] { new KeyValuePair<int, Image>(0, StroboResource.EU_ETTLII_N) });
                olc.add(this, OLCItem.ItemStatus.MouseOver, child, new KeyValuePair<int, Image>[] { new KeyValuePair<int, Image>(0, StroboResource.EU_ETTLII_R) });
                olc.add(this, OLCItem.ItemStatus.Focused, child, new KeyValuePair<int, Image>[] { new KeyValuePair<int, Image>(0, StroboResource.EU_ETTLII_C) });
                olc.add(this, OLCItem.ItemStatus.Disable, child, new KeyValuePair<int, Image>[] { new KeyValuePair<int, Image>(0, StroboResource.EU_ETTLII_D) });
                child++;
                olc.add(this, OLCItem.ItemStatus.Normal, child, new KeyValuePair<int, Image>[] { new KeyValuePair<int, Image>(0, StroboResource.EU_ETTLII_N) });
                olc.add(this, OLCItem.ItemStatus.MouseOver, child, new KeyValuePair<int, Image>[] { new KeyValuePair<int, Image>(0, StroboResource.EU_ETTLII_R) });
                olc.add(this, OLCItem.ItemStatus.Focused, child, new KeyValuePair<int, Image>[] { new KeyValuePair<int, Image>(0, StroboResource.EU_ETTLII_C) });
                olc.add(this, OLCItem.ItemStatus.Disable, child, new KeyValuePair<int, Image>[] { new KeyValuePair<int, Image>(0, StroboResource.EU_ETTLII_D) });
            }

            SizeF textSize = SizeF.Empty;
            // Fitting uses the longer of the two labels by character count, so either label drawn
            // later shares one font; character count and measured width need not agree.
            string text = StringTable.STR_FLASH_ETTLII_EVALUATIVE.Length > StringTable.STR_FLASH_ETTLII_AVERAGE.Length ? StringTable.STR_FLASH_ETTLII_EVALUATIVE : StringTable.STR_FLASH_ETTLII_AVERAGE;
            // For the 110×32 size the area is 104×20: 6 pixels off the width and 12 off the
            // height.
            SizeF textAreaSize = new SizeF(this.Width - 6, this.Height - 6 - 6);
            Graphics graphics = this.CreateGraphics();
            // Tries bold sizes 12 down to 6 and keeps the first that fits strictly inside the
            // area; if none fits, textFont is left at size 6 when the loop ends.
            for (int fontSize = 12; fontSize > 5; --fontSize)
            {
                textFont = new Font(Control.DefaultFont.FontFamily, fontSize, FontStyle.Bold);
                textSize = graphics.MeasureString(text, textFont);
                // Returning ends Initialize, so any step added after this loop would be skipped
                // whenever a size fits.
                if (textSize.Height < textAreaSize.Height && textSize.Width < textAreaSize.Width) { return; }
            }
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
                // with the same arguments and this call stops.
                if (this.InvokeRequired) { this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e }); return; }

                // olc and propertyList both keep the value, so painting and the dialog start from
                // the same number.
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

                //動作モードを表示する
                SizeF textSize = SizeF.Empty;
                Color textColor = Color.Black;
                string text = string.Empty;
                // Values other than 0 or 1 leave text empty, so only the images show.
                switch (olc.CurrentValue)
                {
                    case 0: text = StringTable.STR_FLASH_ETTLII_EVALUATIVE; break;//"評価測光"
                    case 1: text = StringTable.STR_FLASH_ETTLII_AVERAGE; break;//"平均測光"
                }
                SizeF textAreaSize = new SizeF(this.Width - 6, this.Height - 6 - 6);

                textSize = e.Graphics.MeasureString(text, textFont);
                // Centers the text: with width 110 and a measured width of 80, x = (110 - 80) / 2
                // = 15.
                Point textPoint = new Point((this.Width - (int)textSize.Width) / 2, (this.Height - (int)textSize.Height) / 2);
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                e.Graphics.DrawString(text, textFont, new SolidBrush(textColor), textPoint);
            }
        }

        public override void showSettingDialog()
        {
            using (SetOlcStrbETTLII dialog = new SetOlcStrbETTLII())
            {
                dialog.SetAvailableList(propertyList.AvailableList);
                dialog.CurrentValue = this.CurrentValue;

                // Places the dialog's top-left corner at the screen position of this control's
                // top-left corner.
                Point point = this.Parent.PointToScreen(new Point(this.Left, this.Top));
                dialog.Left = point.X;
                dialog.Top = point.Y;
                dialog.TextFont = textFont;
                dialog.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;

                dialog.ShowDialog(this.ParentForm);

                // Only a changed value is sent: SetProperty stores it as a byte, and only then is
                // UploadStroboSetting called.
                if (dialog.CurrentValue != currentValue)
                {
                    stroboController.SetProperty(PropertyID, (byte)dialog.CurrentValue);
                    stroboController.UploadStroboSetting();
                }
            }
        }
    }
}
