/*
 * A Panel that, after the base paint, outlines its client area with a dark grey one-pixel frame,
 * adds short strokes along the frame near its corners and marks the corner pixels in black.
 */
using System.Windows.Forms;
using System.Drawing;

namespace EOSUtility 
{
	/// <summary>
	///  枠だけ描画できるパネル
	/// </summary>
	public class FramePanel : Panel
	{

		#region overload methods

		/// <summary>
		/// ペイント
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// base
			base.OnPaint(e);

			// フレームで割った外枠を取る。
			using ( Pen pen = new Pen( Color.FromArgb(91,91,91) ) )
			{
				// Shrinking by one keeps the right and bottom lines inside the control: for a
				// 200x100 panel the rect ends at Right 199 and Bottom 99, the last visible column
				// and row.
				Rectangle rect = ClientRectangle;

				rect.Width -= 1;
				rect.Height -= 1;

				e.Graphics.DrawRectangle(pen, rect );

				// Extra lines one pixel inside the frame double its thickness near the corners.
				e.Graphics.DrawLine(pen, rect.Left,			rect.Top + 1,		rect.Left + 3,		rect.Top + 1);
				e.Graphics.DrawLine(pen, rect.Left + 1,		rect.Top,			rect.Left + 1,		rect.Top + 3);
				e.Graphics.DrawLine(pen, rect.Left,			rect.Bottom - 1,	3,					rect.Bottom - 1);
				e.Graphics.DrawLine(pen, rect.Left + 1,		rect.Bottom,		1,					rect.Bottom - 3);
				e.Graphics.DrawLine(pen, rect.Right,		1,					rect.Right- 3,		1);
				e.Graphics.DrawLine(pen, rect.Right -1 ,	0,					rect.Right- 1,		3);
				e.Graphics.DrawLine(pen, rect.Right,		rect.Bottom - 1,	rect.Right - 3,		rect.Bottom - 1);
				e.Graphics.DrawLine(pen, rect.Right -1 ,	rect.Bottom,		rect.Right- 1,		rect.Bottom - 3);

				// The black corner pixels are drawn after the frame so they overwrite its corner
				// pixels.
				using ( Pen cornerPen = new Pen( Color.FromArgb(0,0,0) ) )
				{
					e.Graphics.DrawLine(cornerPen, rect.Left,		rect.Top,		rect.Left + 1,		rect.Top);
					e.Graphics.DrawLine(cornerPen, rect.Left,		rect.Top,		rect.Left,			rect.Top + 1);
					e.Graphics.DrawLine(cornerPen, rect.Left,		rect.Bottom,	rect.Left,			rect.Bottom - 1);
					e.Graphics.DrawLine(cornerPen, rect.Left,		rect.Bottom,	rect.Left + 1,		rect.Bottom);
					e.Graphics.DrawLine(cornerPen, rect.Right,	rect.Top,		rect.Right,			rect.Top + 1);
					e.Graphics.DrawLine(cornerPen, rect.Right,	rect.Top,		rect.Right - 1,		rect.Top);
					e.Graphics.DrawLine(cornerPen, rect.Right,	rect.Bottom,	rect.Right - 1,		rect.Bottom);
					e.Graphics.DrawLine(cornerPen, rect.Right,	rect.Bottom,	rect.Right,			rect.Bottom - 1);
				}
			}
		}
		#endregion
 	}
}
