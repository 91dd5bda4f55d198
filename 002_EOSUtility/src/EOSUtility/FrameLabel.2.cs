/*
 * Draws a label with a one-pixel gray frame. Short, thicker gray strokes sit just inside each
 * corner, and the corner tip pixels are darker. Everything is painted after the base label, so the
 * frame lies on top of the text and background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
    /// <summary>
    /// 枠付きのラベルコントロールです
    /// </summary>
    public class FrameLabel : CustomControl.AntiAliasLabel
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (var grayPen = new Pen(Color.FromArgb(153, 153, 153)))
            {
                Rectangle rect = this.ClientRectangle;
                // DrawRectangle with a one-pixel pen covers Width+1 by Height+1 pixels, so
                // shrinking by one keeps the right and bottom edges visible. For a 100×30 control,
                // Right is 99 and Bottom is 29, which are the last column and row.
                rect.Width -= 1;
                rect.Height -= 1;
                e.Graphics.DrawRectangle(grayPen, rect);
                e.Graphics.DrawLine(grayPen, rect.Left, rect.Top + 1, rect.Left + 3, rect.Top + 1);
                e.Graphics.DrawLine(grayPen, rect.Left + 1, rect.Top, rect.Left + 1, rect.Top + 3);
                // The bare 1 and 3 in these calls equal the rect-relative values because
                // ClientRectangle always starts at (0,0).
                e.Graphics.DrawLine(grayPen, rect.Left, rect.Bottom - 1, 3, rect.Bottom - 1);
                e.Graphics.DrawLine(grayPen, rect.Left + 1, rect.Bottom, 1, rect.Bottom - 3);
                e.Graphics.DrawLine(grayPen, rect.Right, 1, rect.Right - 3, 1);
                e.Graphics.DrawLine(grayPen, rect.Right - 1, 0, rect.Right - 1, 3);
                e.Graphics.DrawLine(grayPen, rect.Right, rect.Bottom - 1, rect.Right - 3, rect.Bottom - 1);
                e.Graphics.DrawLine(grayPen, rect.Right - 1, rect.Bottom, rect.Right - 1, rect.Bottom - 3);

                using (var blackPen = new Pen(Color.FromArgb(50, 50, 50)))
                {
                    // These are drawn after the gray strokes so the two outermost pixels at each
                    // corner end up dark.
                    e.Graphics.DrawLine(blackPen, rect.Left, rect.Top, rect.Left + 1, rect.Top);
                    e.Graphics.DrawLine(blackPen, rect.Left, rect.Top, rect.Left, rect.Top + 1);
                    e.Graphics.DrawLine(blackPen, rect.Left, rect.Bottom, rect.Left, rect.Bottom - 1);
                    e.Graphics.DrawLine(blackPen, rect.Left, rect.Bottom, rect.Left + 1, rect.Bottom);
                    e.Graphics.DrawLine(blackPen, rect.Right, rect.Top, rect.Right, rect.Top + 1);
                    e.Graphics.DrawLine(blackPen, rect.Right, rect.Top, rect.Right - 1, rect.Top);
                    e.Graphics.DrawLine(blackPen, rect.Right, rect.Bottom, rect.Right - 1, rect.Bottom);
                    e.Graphics.DrawLine(blackPen, rect.Right, rect.Bottom, rect.Right, rect.Bottom - 1);
                }
            }
        }
    }
}
