/*
 * Holds the full-size picture of a test shot (source) and the scaled copy drawn in the panel
 * (dispImage), and keeps magnification, scroll and draw positions consistent between them.
 * Loading, zoom, rotation and resize end in MakeEnlargementImage. It rescales source under
 * syncObject, re-runs layout, and only then raises UpdateMainView for the view to repaint. Mouse
 * positions go the other way through pixel, which maps a panel point back to a source pixel for
 * the readouts, the double-click zoom and click white balance.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// テスト撮影画面の表示制御：撮影した JPEG（と RAW）を読み、合わせ表示か倍率表示で表示画像を作り、
	/// スクロール、ドラッグ、回転、座標と色の読み取り、クリックホワイトバランスを受け持つ。
	/// The picture is drawn at DrawXY in the panel; when it is larger than the panel, ImageXY is
	/// the scroll position of the panel (the picture point at its top-left corner).
	/// </summary>
	public class ViewController
	{
		/// <summary>
		/// These are the zoom levels that expand and shrink step through; ChangePreviewSize indexes
		/// into them.
		/// </summary>
		private static readonly double[] steps = { 0.25, 0.5, 1, 2, 4 };

		/// <summary>表示画像を差し替える間のロック</summary>
		public readonly object syncObject = new object();
		/// <summary>
		/// Source is rotated in place and rescaled from; dispImage is rebuilt from it and is the
		/// only bitmap the view draws.
		/// </summary>
		private Bitmap source;
		private Bitmap dispImage;
		private string jpegPath = string.Empty;
		private double magnification = 1;
		private Size windowSize;
		private Point imageXY;
		private Point drawXY;
		private Point dragFrom;
		/// <summary>
		/// These are the multipliers for red, green and blue. Each file load resets them to 1, so a
		/// previous click's balance never carries over.
		/// </summary>
		private float[] gains = { 1, 1, 1 };
		private EDSDK.EdsUsersetData userData;

		public event EventHandler UpdateMainView;
		public event EventHandler DelayedUpdateMainView;
		public event ColorEventHandler UpdateRGBData;
		public event MouseEventHandler UpdateXYPointData;
		public event WarningEventHandler Warning;

		public ViewController(Size windowSize)
		{
			this.windowSize = windowSize;
			// The view starts in fit mode.
			FFit = true;
		}

		public bool FlagDisp { get; set; }
		/// <summary>合わせ表示</summary>
		public bool FFit { get; set; }
		public bool FlagChangeWindowScroll { get; set; }
		public bool FlagOverWindowSizeW { get; set; }
		public bool FlagOverWindowSizeH { get; set; }
		/// <summary>RAW が読めたか（クリックホワイトバランスはそのときだけ）</summary>
		public bool IsRawOpen { get; private set; }
		public FormWindowState WindowState { get; set; }
		public Bitmap DispImage { get { return dispImage; } }
		public Point ImageXY { get { return imageXY; } }
		public Point DrawXY { get { return drawXY; } }
		public double Magnification { get { return magnification; } }
		/// <summary>最後のクリックで求めたホワイトバランス（ユーザー設定）</summary>
		public EDSDK.EdsUsersetData UserData { get { return userData; } }

		public Size WindowSize
		{
			get { return windowSize; }
			set { windowSize = value; }
		}

		/// <summary>
		/// 画像を読む（1: JPEG、2: RAW）。 The JPEG is what is shown; a RAW that can be read
		/// replaces it as the picture click white balance works on.
		/// </summary>
		public bool FileAdd(int kind, string path)
		{
			Bitmap bmp;
			// On failure nothing changes: the old source, path and gains stay as they were.
			if (!EdsImageTools.GetImage(path, EDSDK.EdsImageSource.FullView, true, out bmp) || bmp == null)
				return false;
			lock (syncObject)
			{
				// Kind 1 is the JPEG; any other kind counts as RAW. Both replace source, so the
				// file loaded last is the one shown and sampled.
				if (kind == 1)
					jpegPath = path;
				else
					IsRawOpen = true;
				// The swap happens under the same lock that pixel and MakeEnlargementImage take,
				// so neither reads a disposed bitmap.
				if (source != null)
					source.Dispose();
				source = bmp;
				gains = new float[] { 1, 1, 1 };
			}
			return true;
		}

		public string GetJpegFileName()
		{
			return jpegPath;
		}

		public void EraseOldImage()
		{
			lock (syncObject)
			{
				if (dispImage != null)
					dispImage.Dispose();
				dispImage = null;
			}
		}

		/// <summary>
		/// This clears only the loaded picture and its state; dispImage stays until EraseOldImage.
		/// </summary>
		public void ReleaseResource()
		{
			if (source != null)
				source.Dispose();
			source = null;
			IsRawOpen = false;
			jpegPath = string.Empty;
		}

		/// <summary>
		/// This resets scroll and magnification but leaves FFit as it is.
		/// </summary>
		public void InitialPointForUserClosing()
		{
			imageXY = drawXY = Point.Empty;
			magnification = 1;
		}

		#region 表示画像

		public void MakeEnlargementImage()
		{
			MakeEnlargementImage(false);
		}

		/// <summary>
		/// 表示画像を作り直す。 With fClickedImage the white balance of the last click is applied.
		/// </summary>
		public void MakeEnlargementImage(bool fClickedImage)
		{
			lock (syncObject)
			{
				if (source == null)
					return;
				if (FFit)
					magnification = Math.Min(1.0, Math.Min((double)windowSize.Width / source.Width, (double)windowSize.Height / source.Height));
				// Each side is at least 1 pixel, because a Bitmap cannot be zero-sized.
				Size size = new Size(Math.Max(1, (int)(source.Width * magnification)), Math.Max(1, (int)(source.Height * magnification)));
				Bitmap image = new Bitmap(size.Width, size.Height);
				using (Graphics g = Graphics.FromImage(image))
				using (ImageAttributes attributes = new ImageAttributes())
				{
					// The diagonal of the matrix scales each channel. Without a click the identity
					// is used, so the gains are applied only on request.
					float[] k = fClickedImage ? gains : new float[] { 1, 1, 1 };
					attributes.SetColorMatrix(new ColorMatrix(new float[][] {
						new float[] { k[0], 0, 0, 0, 0 }, new float[] { 0, k[1], 0, 0, 0 }, new float[] { 0, 0, k[2], 0, 0 },
						new float[] { 0, 0, 0, 1, 0 }, new float[] { 0, 0, 0, 0, 1 } }));
					g.DrawImage(source, new Rectangle(Point.Empty, size), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
				}
				if (dispImage != null)
					dispImage.Dispose();
				dispImage = image;
				// Layout runs on the new size before the event, and the event is raised outside
				// the lock.
				layout();
			}
			raise(UpdateMainView);
		}

		/// <summary>
		/// 表示位置：パネルより小さい向きは中央、大きい向きはスクロール位置をはみ出さない範囲に収める。
		/// </summary>
		private void layout()
		{
			Size size = dispImage.Size;
			FlagOverWindowSizeW = size.Width > windowSize.Width;
			FlagOverWindowSizeH = size.Height > windowSize.Height;
			// A side smaller than the panel is centred. For example, a 600-wide image in an
			// 800-wide panel draws at x 100.
			drawXY = new Point(FlagOverWindowSizeW ? 0 : (windowSize.Width - size.Width) / 2, FlagOverWindowSizeH ? 0 : (windowSize.Height - size.Height) / 2);
			// The scroll is clamped to 0..image minus panel. For example, a 1600-wide image in an
			// 800-wide panel allows X from 0 to 800.
			imageXY = new Point(FlagOverWindowSizeW ? Math.Max(0, Math.Min(imageXY.X, size.Width - windowSize.Width)) : 0,
				FlagOverWindowSizeH ? Math.Max(0, Math.Min(imageXY.Y, size.Height - windowSize.Height)) : 0);
		}

		public Size GetPanelMinSize()
		{
			// In fit mode the picture fits the panel, so no minimum size is asked for scrolling.
			return (FFit || dispImage == null) ? Size.Empty : dispImage.Size;
		}

		public string GetMagnification()
		{
			// For example, 0.25 gives "25%" and a fit scale of 0.2 gives "20%".
			return Math.Round(magnification * 100) + "%";
		}

		private void zoom(double value)
		{
			FFit = false;
			// The centre of the panel stays on the same picture point.
			double ratio = value / magnification;
			// This scales the panel centre's picture point. For an 800x600 panel at scroll (0,0),
			// going from 1 to 2 turns centre (400,300) into (800,600), which gives scroll
			// (400,300); layout then clamps it.
			imageXY = new Point((int)((imageXY.X + windowSize.Width / 2) * ratio) - windowSize.Width / 2,
				(int)((imageXY.Y + windowSize.Height / 2) * ratio) - windowSize.Height / 2);
			magnification = value;
			MakeEnlargementImage();
		}

		public void PushFitButton()
		{
			FFit = true;
			MakeEnlargementImage();
		}

		/// <summary>等倍</summary>
		public void PushToubaiButton()
		{
			zoom(1);
		}

		public void PushExpandButton()
		{
			// This takes the first level above the current one. The 0.001 tolerance stops 1
			// matching itself, so 1 goes to 2 and a fit scale of 0.2 goes to 0.25. At 4 or above
			// nothing happens.
			foreach (double step in steps)
				if (step > magnification + 0.001) { zoom(step); return; }
		}

		public void PushShrinkButton()
		{
			// This takes the first level below the current one, searching downward. At 0.25 or
			// less nothing happens.
			for (int i = steps.Length - 1; i >= 0; i--)
				if (steps[i] < magnification - 0.001) { zoom(steps[i]); return; }
		}

		/// <summary>2: 合わせ、3: 50%、4: 100%、5: 200%</summary>
		public void ChangePreviewSize(int size)
		{
			// Values below 2 also choose fit, and values above 5 act as 5 (200%).
			if (size <= 2)
				PushFitButton();
			else
				zoom(steps[Math.Min(size, 5) - 2]);
		}

		/// <summary>右に 90 度回転</summary>
		public void PushRightButton()
		{
			rotate(RotateFlipType.Rotate90FlipNone);
		}

		/// <summary>左に 90 度回転</summary>
		public void PushLeftButton()
		{
			rotate(RotateFlipType.Rotate270FlipNone);
		}

		private void rotate(RotateFlipType type)
		{
			lock (syncObject)
			{
				if (source == null)
					return;
				// The rotation changes source itself. The scroll position is kept and layout
				// clamps it to the new shape.
				source.RotateFlip(type);
			}
			MakeEnlargementImage();
		}

		#endregion

		#region ウィンドウとマウス

		public void DuringResize()
		{
			lock (syncObject)
			{
				// While resizing, the existing image is only repositioned, not rescaled; ResizeEnd
				// rebuilds it, which in fit mode gives a new scale.
				if (dispImage != null)
					layout();
			}
			raise(DelayedUpdateMainView);
		}

		public void ResizeEnd()
		{
			MakeEnlargementImage();
		}

		public void ScrollBarChanged(ScrollOrientation orientation, ScrollEventType type, int newValue)
		{
			// The value is stored without clamping or repainting; the next layout clamps it.
			if (orientation == ScrollOrientation.HorizontalScroll)
				imageXY.X = newValue;
			else
				imageXY.Y = newValue;
		}

		public void MouseDeltaY(int value)
		{
			// The vertical scroll is set directly and the view repaints.
			imageXY.Y = value;
			raise(UpdateMainView);
		}

		public void MouseDown(Point point)
		{
			dragFrom = point;
		}

		/// <summary>ドラッグで表示位置を動かす</summary>
		public void MouseMove(Point point, MouseButtons button)
		{
			if (dispImage == null || FFit)
				return;
			// The flag is true only while UpdateMainView runs, so handlers can tell that a drag,
			// not the scroll bar, moved the view.
			FlagChangeWindowScroll = true;
			// The scroll moves against the pointer. For example, dragging from (100,100) to
			// (110,100) lowers X by 10, so the picture follows the pointer right.
			imageXY.Offset(dragFrom.X - point.X, dragFrom.Y - point.Y);
			dragFrom = point;
			lock (syncObject)
			{
				layout();
			}
			raise(UpdateMainView);
			FlagChangeWindowScroll = false;
		}

		/// <summary>ポインタの下の画像の座標と色を知らせる</summary>
		public void MouseMove(Point point)
		{
			Point p;
			Color color;
			// Off the picture no readout events are raised.
			if (!pixel(point, out p, out color))
				return;
			if (UpdateXYPointData != null)
				UpdateXYPointData(this, new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
			if (UpdateRGBData != null)
				UpdateRGBData(this, new ColorEventArgs(color.R, color.G, color.B));
		}

		/// <summary>ダブルクリックで合わせ表示と等倍表示を切り替える（等倍はその点を中央に）</summary>
		public void MouseDoubleClick(Point point)
		{
			if (!FFit)
			{
				PushFitButton();
				return;
			}
			Point p;
			Color color;
			// In fit mode the double-clicked point is read first, before magnification changes.
			bool on = pixel(point, out p, out color);
			FFit = false;
			magnification = 1;
			if (on)
				imageXY = new Point(p.X - windowSize.Width / 2, p.Y - windowSize.Height / 2);
			MakeEnlargementImage();
		}

		public bool JudgePointIsOnThePicture(Point point)
		{
			Point p;
			Color color;
			return pixel(point, out p, out color);
		}

		/// <summary>
		/// パネル上の点を元画像の点とその色にする。 The point is in the panel's client area, the
		/// picture at DrawXY scrolled by ImageXY.
		/// </summary>
		private bool pixel(Point point, out Point picture, out Color color)
		{
			picture = Point.Empty;
			color = Color.Empty;
			lock (syncObject)
			{
				if (source == null || dispImage == null)
					return false;
				// This turns a panel point into a display-image point. For example, with drawXY
				// (100,0), imageXY (0,50) and point (150,20), the result is x 50 and y 70.
				int x = point.X - drawXY.X + imageXY.X, y = point.Y - drawXY.Y + imageXY.Y;
				if (x < 0 || y < 0 || x >= dispImage.Width || y >= dispImage.Height)
					return false;
				// Dividing by the magnification gives the source point. At 0.5 the point (50,70)
				// becomes (100,140). The clamp keeps GetPixel inside source.
				picture = new Point((int)(x / magnification), (int)(y / magnification));
				picture = new Point(Math.Min(picture.X, source.Width - 1), Math.Min(picture.Y, source.Height - 1));
				// The colour is read from source, so no click gains are in it.
				color = source.GetPixel(picture.X, picture.Y);
			}
			return true;
		}

		#endregion

		#region クリックホワイトバランス

		/// <summary>白とびか黒つぶれに近い点は白の基準に向かない</summary>
		public bool IsWarningWhiteBalance(Point point)
		{
			Point p;
			Color c;
			if (!pixel(point, out p, out c))
				return false;
			// The brightest channel decides. For example, (255,200,180) and (5,8,10) warn, while
			// (120,130,110) does not.
			return Math.Max(c.R, Math.Max(c.G, c.B)) >= 250 || Math.Max(c.R, Math.Max(c.G, c.B)) <= 10;
		}

		/// <summary>
		/// クリックした点を白とするホワイトバランスを求める。 The gains bring each channel to the
		/// green one; UserData holds them as the camera's user set (three 32-bit gains, 1024 = 1).
		/// </summary>
		public bool ClickPanelWithClickWB(Point point)
		{
			Point p;
			Color c;
			if (!pixel(point, out p, out c))
				return false;
			// Zero channels count as 1 to avoid division by zero.
			float g = Math.Max((int)c.G, 1);
			// For c = (100,200,50) the gains are (2,1,4). The display shows them only after
			// MakeEnlargementImage(true).
			gains = new float[] { g / Math.Max((int)c.R, 1), 1, g / Math.Max((int)c.B, 1) };
			byte[] data = new byte[12];
			for (int i = 0; i < 3; i++)
				BitConverter.GetBytes((uint)(gains[i] * 1024)).CopyTo(data, i * 4);
			userData = new EDSDK.EdsUsersetData { Valid = 1, DataSize = (uint)data.Length, szCaption = string.Empty, Data = data };
			return true;
		}

		#endregion

		private void raise(EventHandler handler)
		{
			// An event with no subscribers is skipped.
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
