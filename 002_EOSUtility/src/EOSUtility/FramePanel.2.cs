/*
 * Paints a panel with a one-pixel gray frame, thickened by three-pixel strokes just inside each
 * corner, with the corner tip pixels in black. It draws after the base panel so the frame overlays
 * any background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility {

    public class FramePanel : Panel {
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            using (Pen p1 = new Pen(Color.FromArgb(91, 91, 91))) {
                Rectangle rect = ClientRectangle;
                // Subtracting one makes DrawRectangle, which spans Width+1 pixels, end on the last
                // client column and row, e.g. x=199 for a 200-pixel-wide panel.
                rect.Width -= 1;
                rect.Height -= 1;
                e.Graphics.DrawRectangle(p1, rect);
                // Each corner gets a gray horizontal and vertical stroke one pixel in from the
                // edge. At the top left they run from (0,1) to (3,1) and from (1,0) to (1,3).
                e.Graphics.DrawLine(p1, rect.Left, rect.Top + 1, rect.Left + 3, rect.Top + 1);
                e.Graphics.DrawLine(p1, rect.Left + 1, rect.Top, rect.Left + 1, rect.Top + 3);
                e.Graphics.DrawLine(p1, rect.Left, rect.Bottom - 1, 3, rect.Bottom - 1);
                e.Graphics.DrawLine(p1, rect.Left + 1, rect.Bottom, 1, rect.Bottom - 3);
                e.Graphics.DrawLine(p1, rect.Right, 1, rect.Right - 3, 1);
                e.Graphics.DrawLine(p1, rect.Right - 1, 0, rect.Right - 1, 3);
                e.Graphics.DrawLine(p1, rect.Right, rect.Bottom - 1, rect.Right - 3, rect.Bottom - 1);
                e.Graphics.DrawLine(p1, rect.Right - 1, rect.Bottom, rect.Right - 1, rect.Bottom - 3);

                using (Pen p2 = new Pen(Color.FromArgb(0, 0, 0))) {
                    e.Graphics.DrawLine(p2, rect.Left, rect.Top, rect.Left + 1, rect.Top);
                    e.Graphics.DrawLine(p2, rect.Left, rect.Top, rect.Left, rect.Top + 1);
                    e.Graphics.DrawLine(p2, rect.Left, rect.Bottom, rect.Left, rect.Bottom - 1);
                    e.Graphics.DrawLine(p2, rect.Left, rect.Bottom, rect.Left + 1, rect.Bottom);
                    e.Graphics.DrawLine(p2, rect.Right, rect.Top, rect.Right, rect.Top + 1);
                    e.Graphics.DrawLine(p2, rect.Right, rect.Top, rect.Right - 1, rect.Top);
                    e.Graphics.DrawLine(p2, rect.Right, rect.Bottom, rect.Right - 1, rect.Bottom);
                    e.Graphics.DrawLine(p2, rect.Right, rect.Bottom, rect.Right, rect.Bottom - 1);

                }
            }
        }
    }
}
