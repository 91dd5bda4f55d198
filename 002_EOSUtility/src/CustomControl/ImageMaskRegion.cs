using System.Drawing;
using System.Drawing.Drawing2D;

namespace CustomControl
{
	/// <summary>
	/// マスク画像からリージョンを作成します。
	/// The opaque pixels of the mask, other than white ones, form the region.
	/// </summary>
	public class ImageMaskRegion
	{
		private Image imageMask;
		private Region maskRegion;

		/// <summary>
		/// リージョンを作成するマスクパターン
		/// </summary>
		public Image ImageMask
		{
			get { return imageMask; }
			set
			{
				imageMask = value;
				maskRegion = (value == null) ? null : CreateRegion(new Bitmap(value));
			}
		}

		/// <summary>
		/// マスクから作成したリージョン（マスクがないときは null）
		/// </summary>
		public Region MaskRegion
		{
			// A copy is handed out, because the control that takes it owns and disposes it.
			get { return (maskRegion == null) ? null : maskRegion.Clone(); }
		}

		private static Region CreateRegion(Bitmap mask)
		{
			using (mask)
			using (GraphicsPath path = new GraphicsPath())
			{
				for (int y = 0; y < mask.Height; y++)
				{
					int start = -1;
					for (int x = 0; x <= mask.Width; x++)
					{
						bool inside = (x < mask.Width) && IsInside(mask.GetPixel(x, y));
						if (inside && start < 0)
							start = x;
						else if (!inside && start >= 0)
						{
							path.AddRectangle(new Rectangle(start, y, x - start, 1));
							start = -1;
						}
					}
				}
				// A mask without a single inside pixel gives no shape, and the control keeps its own.
				return (path.PointCount == 0) ? null : new Region(path);
			}
		}

		private static bool IsInside(Color c)
		{
			return c.A >= 128 && !(c.R == 255 && c.G == 255 && c.B == 255);
		}
	}
}
