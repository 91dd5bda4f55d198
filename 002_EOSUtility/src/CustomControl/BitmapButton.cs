/*
 * Paints a Button from a set of images chosen by a status value that the mouse, focus and
 * enabled-state overrides keep up to date. Every status change goes through BtnStatus, which
 * invalidates the control so that OnPaint runs. OnPaint asks GetCurrentImage for the image of that
 * status, draws it at the top-left corner and places the text with CalcTextTopLeft. When a mask
 * image is set, the region built by ImageMaskRegion replaces the control's Region after each
 * paint. A status with no usable image falls back to the base Button's own painting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace CustomControl
{
	/// <summary>
	/// ビットマップにより描画されるボタンクラスです。
	/// Draws the image of its state (normal, mouse-over, clicked, focused, disabled) the way
	/// BitmapControl does, and stays a Button for DialogResult, Click and the keyboard.
	/// </summary>
	public class BitmapButton : Button
	{
		#region メンバ変数

		private Image imageNormal;
		private Image imageClicked;
		private Image imageFocused;
		private Image imageMouseOver;
		private Image imageDisabled;
		/// <summary>
		/// Color.Empty means no color is made transparent; OnPaint compares against it before
		/// calling MakeTransparent, which changes the pixels of that Bitmap object itself.
		/// </summary>
		private Color transparentColor = Color.Empty;
		/// <summary>
		/// True only between a left-button press on this button and the next mouse-up or disable.
		/// </summary>
		private bool capturingMouse;

		/// <summary>
		/// リージョンを作成するマスク
		/// </summary>
		protected ImageMaskRegion imageMask = new ImageMaskRegion();

		/// <summary>
		/// テキスト描画のヒント
		/// </summary>
		protected TextRenderingHint rendering = TextRenderingHint.SystemDefault;

		/// <summary>
		/// None makes GetCurrentImage return null, so OnPaint leaves the painting to the base
		/// Button.
		/// </summary>
		public enum ButtonStatus
		{
			None,     //どれでもない
			Normal,   //ノーマル
			Focused,  //クリックされ（離された状態）またはフォーカスがある
			Clicked,  //クリックされた
			MouseOver,//マウスオーバー
			Disable   //無効
		}

		/// <summary>
		/// Starts at Normal, so the first paint uses ImageNormal before any mouse or focus event
		/// arrives.
		/// </summary>
		private ButtonStatus status = ButtonStatus.Normal;

		#endregion

		public BitmapButton()
		{
			// SupportsTransparentBackColor is needed before BackColor can be set to Transparent on
			// the next line; the flat, borderless style applies only when OnPaint falls back to
			// the base Button.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
			this.BackColor = Color.Transparent;
			this.FlatStyle = FlatStyle.Flat;
			this.FlatAppearance.BorderSize = 0;
		}

		#region イメージ設定関数

		[Category("Appearance"), Description("通常時のイメージを設定します"), Browsable(true), RefreshProperties(RefreshProperties.Repaint)]
		public Image ImageNormal
		{
			get { return imageNormal; }
			set { imageNormal = value; Invalidate(); }
		}

		[Category("Appearance"), Description("ボタンがマウスオーバーされたときのイメージを設定します"), Browsable(true), RefreshProperties(RefreshProperties.Repaint)]
		public Image ImageMouseOver
		{
			get { return imageMouseOver; }
			set { imageMouseOver = value; Invalidate(); }
		}

		[Category("Appearance"), Description("ボタンがフォーカスされたときのイメージを設定します"), Browsable(true), RefreshProperties(RefreshProperties.Repaint)]
		public Image ImageFocused
		{
			get { return imageFocused; }
			set { imageFocused = value; Invalidate(); }
		}

		[Category("Appearance"), Description("ボタンがクリックされたときのイメージを設定します"), Browsable(true), RefreshProperties(RefreshProperties.Repaint)]
		public Image ImageClicked
		{
			get { return imageClicked; }
			set { imageClicked = value; Invalidate(); }
		}

		[Category("Appearance"), Description("ボタンが無効状態のときのイメージを設定します"), Browsable(true), RefreshProperties(RefreshProperties.Repaint)]
		public Image ImageDisabled
		{
			get { return imageDisabled; }
			set { imageDisabled = value; Invalidate(); }
		}

		[Category("Appearance"), Description("描画されたときに透明に表示される色です"), Browsable(true), RefreshProperties(RefreshProperties.Repaint)]
		public Color TransparentColor
		{
			get { return transparentColor; }
			// Unlike the image setters, this one does not invalidate, so a new color shows only at
			// the next repaint.
			set { transparentColor = value; }
		}

		[Category("Appearance"), Description("リージョンを作成するマスクパターン"), Browsable(true), RefreshProperties(RefreshProperties.Repaint)]
		public Image ImageMask
		{
			get { return imageMask.ImageMask; }
			// ImageMaskRegion builds the region as soon as the mask is set; the control takes it
			// on at the end of its next OnPaint.
			set { imageMask.ImageMask = value; }
		}

		[Category("Appearance"), Description("テキストの描画方法です"), Browsable(true), RefreshProperties(RefreshProperties.Repaint)]
		public TextRenderingHint TextRendering
		{
			get { return rendering; }
			set { rendering = value; Invalidate(); }
		}

		#endregion

		#region 描画

		/// <summary>
		/// Each set invalidates even when the value does not change, which is why OnMouseMove
		/// checks the current status before setting MouseOver.
		/// </summary>
		protected ButtonStatus BtnStatus
		{
			get { return status; }
			set
			{
				status = value;
				//何かあると再描画
				this.Invalidate();
			}
		}

		/// <summary>
		/// ボタンを描画。 With no image for the state the button draws as a plain button.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Image image = GetCurrentImage(BtnStatus);
			if (image == null)
			{
				base.OnPaint(e);
			}
			else
			{
				if (transparentColor != Color.Empty && image is Bitmap)
					((Bitmap)image).MakeTransparent(transparentColor);
				// Drawn at the image's own size from (0,0) and not stretched: a 50x20 image on an
				// 80x30 button leaves the rest to the transparent background.
				e.Graphics.DrawImage(image, 0, 0, image.Width, image.Height);
				if (this.Text != string.Empty)
				{
					SizeF size = e.Graphics.MeasureString(this.Text, this.Font);
					// MeasureString returns floats that are cut to whole pixels, so a width of
					// 60.7 is placed as 60.
					Point p = CalcTextTopLeft(this.TextAlign, this.ClientRectangle, new Size((int)size.Width, (int)size.Height));
					using (Brush brush = new SolidBrush(this.ForeColor))
					{
						e.Graphics.TextRenderingHint = rendering;
						e.Graphics.DrawString(this.Text, this.Font, brush, p);
					}
				}
			}
			// MaskRegion hands out a fresh copy on each call, and the Region is reassigned on
			// every paint.
			Region rg = imageMask.MaskRegion;
			if (rg != null)
				this.Region = rg;
		}

		/// <summary>
		/// 状態に合ったイメージを返す。 A state without its own image shows the normal image.
		/// </summary>
		protected Image GetCurrentImage(ButtonStatus bs)
		{
			// Starts from the normal image so that a state without its own image still draws.
			// Example: Clicked with no ImageClicked but with an ImageFocused set draws
			// ImageFocused; with neither set it draws ImageNormal.
			Image im = ImageNormal;
			switch (bs)
			{
				case ButtonStatus.None:
					im = null;
					break;
				case ButtonStatus.Clicked:
					if (ImageClicked != null)
						im = ImageClicked;
					else if (ImageFocused != null)
						im = ImageFocused;
					break;
				case ButtonStatus.MouseOver:
					if (ImageMouseOver != null)
						im = ImageMouseOver;
					break;
				case ButtonStatus.Disable:
					if (ImageDisabled != null)
						im = ImageDisabled;
					break;
				case ButtonStatus.Focused:
					if (ImageFocused != null)
						im = ImageFocused;
					break;
			}
			return im;
		}

		/// <summary>
		/// 指定したContentAlignmentでのテキストを描画するための左上座標を返します。
		/// </summary>
		protected Point CalcTextTopLeft(ContentAlignment align, Rectangle rect, Size size)
		{
			Point result = new Point(0, 0);
			// Each ContentAlignment member is a separate bit, so masking with the three centre or
			// three right members picks the column. Example: MiddleCenter in a 100x40 rectangle
			// with text 60x14 gives X=(100-60)/2=20 and Y=(40-14)/2=13. Left and top alignments
			// keep 0.
			if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
				result.X = (rect.Width - size.Width) / 2;
			else if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
				result.X = rect.Width - size.Width;
			if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
				result.Y = (rect.Height - size.Height) / 2;
			else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
				result.Y = rect.Height - size.Height;
			// The offset is added last, so the centring is worked out inside the rectangle and
			// then moved to its position.
			result.X += rect.Left;
			result.Y += rect.Top;
			return result;
		}

		#endregion

		#region イベントハンドラ

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Only the left button starts a press; other buttons leave the status as it is.
			if (e.Button == MouseButtons.Left)
			{
				capturingMouse = true;
				BtnStatus = ButtonStatus.Clicked;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Only a press that started here leaves the button Focused.
			if (capturingMouse && Enabled)
				BtnStatus = ButtonStatus.Focused;
			// Cleared on every mouse-up, whichever button, so the next press starts afresh.
			capturingMouse = false;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// The hover look is not applied during a press or while the button has focus, so the
			// Clicked or Focused image stays.
			if (!capturingMouse && !this.Focused && Enabled && BtnStatus != ButtonStatus.MouseOver)
				BtnStatus = ButtonStatus.MouseOver;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// Leaving returns to Normal unless a press is still in progress or the button has
			// focus.
			if (!capturingMouse && !Focused && Enabled)
				BtnStatus = ButtonStatus.Normal;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// While disabled, the status stays Disable whatever focus does.
			if (Enabled)
				BtnStatus = ButtonStatus.Focused;
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			if (Enabled)
				BtnStatus = ButtonStatus.Normal;
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Clearing the capture here means a mouse-up arriving after the button is re-enabled
			// cannot turn it Focused.
			capturingMouse = false;
			BtnStatus = Enabled ? ButtonStatus.Normal : ButtonStatus.Disable;
		}

		#endregion
	}
}
