/*
 * A BitmapToggleButton that paints the current status image centred. Only while unchecked, it then
 * draws the text with a black shadow offset one pixel down and right. Last, it clips the control
 * to the mask's region when the mask provides one.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using CustomControl;

namespace EOSUtility
{
	/// <summary>
	/// ビットマップにより描画されるトグルボタンクラスです。
	/// </summary>
	public class LensToggleButton : CustomControl.BitmapToggleButton
	{

		#region Overrides

		protected override void OnPaint(PaintEventArgs e)
		{
			// 現在表示するバックグラウンドイメージを返す
			Bitmap backImage = (Bitmap) GetCurrentImage(BtnStatus);
			
			Image img = imageMask.ImageMask;
			// Uses the base paint when there is no status image or no mask image.
			if (((backImage == null) || (img == null)))
			{
				base.OnPaint(e);
			}
			
			if ((backImage != null))
			{
				if ((TransparentColor != Color.Empty))
				{
					backImage.MakeTransparent(TransparentColor);
				}
				
				// Integer centring: a 24-pixel-wide image in a 34-pixel button gets x = (34 - 24)
				// / 2 = 5, and an image larger than the button gets a negative offset and is
				// cropped on both sides.
				int x = ((this.Width - backImage.Width) / 2);
				int y = ((this.Height - backImage.Height) / 2);
				
				e.Graphics.DrawImage(backImage, x, y, backImage.Width, backImage.Height);
			}
			
			if (!(this.Text == string.Empty) && !Checked)
			{
				SizeF strSize = e.Graphics.MeasureString(this.Text, this.Font);
				Point p = CalcTextTopLeft(this.TextAlign, this.ClientRectangle, new Size((int) (strSize.Width), (int) (strSize.Height)));
				
				Color color = this.ForeColor;
				if ((this.BtnStatus == BitmapButton.ButtonStatus.Clicked) || (this.BtnStatus == BitmapButton.ButtonStatus.Disable))
				{
					color = Color.Gray;
				}

				using (Brush shadow = new SolidBrush(Color.Black))
				{
                    e.Graphics.TextRenderingHint = this.rendering;
					e.Graphics.DrawString(this.Text, this.Font, shadow, new Point(p.X + 1, p.Y + 1));
				}

				using (Brush brush = new SolidBrush(color))
				{
                    e.Graphics.TextRenderingHint = this.rendering;
					e.Graphics.DrawString(this.Text, this.Font, brush, p);
				}
			}

			Region region = imageMask.MaskRegion;
			if ((region != null))
			{
				this.Region = region;
			}
		}
		#endregion
	}
}
