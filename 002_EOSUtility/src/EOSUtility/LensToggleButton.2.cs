/*
 * Paints a toggle button as a bitmap centered in the control, with an outlined caption shown only
 * while unchecked. It then clips the control to the mask region when one is available.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
    /// <summary>
    /// レンズ部丸ボタンのトグル機能付きボタンコントロール
    /// </summary>
    public class LensToggleButton : CustomControl.BitmapToggleButton
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap image = (Bitmap)GetCurrentImage(this.BtnStatus);

            // The base painting runs only when there is no bitmap or no mask, so with both present
            // the control shows just the bitmap and caption.
            if (image == null || this.imageMask.ImageMask == null) { base.OnPaint(e); }

            if (image != null)
            {
                if (this.TransparentColor != Color.Empty)
                {
                    image.MakeTransparent(this.TransparentColor);
                }

                int x, y;
                // Centering offsets can go negative: a 40-pixel image in a 60-pixel button sits at
                // x=10, while an 80-pixel image sits at x=-10 and is cropped evenly on both sides.
                x = (this.Width - image.Width) / 2;
                y = (this.Height - image.Height) / 2;

                e.Graphics.DrawImage(image, x, y, image.Width, image.Height);
            }


            if (Text != string.Empty)
            {
                if (!this.Checked)
                {
                    SizeF textSize = e.Graphics.MeasureString(Text, Font);

                    Point point = base.CalcTextTopLeft(base.TextAlign, base.ClientRectangle,
                        new Size((int)textSize.Width, (int)textSize.Height));

                    Color foreColor = ForeColor;

                    if (this.BtnStatus == CustomControl.BitmapButton.ButtonStatus.Clicked
                        || this.BtnStatus == CustomControl.BitmapButton.ButtonStatus.Disable)
                    {
                        foreColor = Color.Gray;
                    }

                    using (Brush outlineBrush = new SolidBrush(Color.Black))
                    {
                        e.Graphics.TextRenderingHint = this.rendering;
                        // A black copy offset one pixel down and right is drawn first, so the
                        // colored text drawn on top appears with a shadow.
                        e.Graphics.DrawString(Text, Font, outlineBrush, new Point(point.X + 1, point.Y + 1));
                    }
                    using (Brush drawBrush = new SolidBrush(foreColor))
                    {
                        e.Graphics.TextRenderingHint = this.rendering;
                        e.Graphics.DrawString(Text, Font, drawBrush, point);
                    }
                }
            }

            Region maskRegion = this.imageMask.MaskRegion;
            if (maskRegion != null)
            {
                this.Region = maskRegion;
            }
        }
    }
}
