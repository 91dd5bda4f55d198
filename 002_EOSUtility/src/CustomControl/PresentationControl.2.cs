/*
 * A WinForms control that draws text and an image into a cached off-screen bitmap and fades them
 * by stepping through lists of alpha values. Setting MotionMode resets the frame counter, marks
 * the frame dirty and calls ActionControl once to apply the first value. Each later ActionControl
 * call applies the next value and advances every child PresentationControl the same way. OnPaint
 * rebuilds the bitmap only while the dirty flag is set. Subclasses override the protected hooks to
 * supply hover, click and focus states, glow and text colors, and the image to draw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CustomControl
{
	public class PresentationControl : Control
	{
		[DllImport("gdi32.dll")]
		private static extern int BitBlt(
			IntPtr hDestDC,
			int x,
			int y,
			int nWidth,
			int nHeight,
			IntPtr hSrcDC,
			int xSrc,
			int ySrc,
			int dwRop);

		/// <summary>
		/// GDI raster operation passed to BitBlt that copies source pixels directly to the
		/// destination.
		/// </summary>
		private const int SRCCOPY = 13369376;

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PresentationControl
			// 
			this.ResumeLayout(false);

		}

		public enum Motion
		{
			None,
			Appear,
			Disappear,
		}

		/// <summary>
		/// May be null; the image pass in OnPaint(Graphics) is skipped when GetCurrentImage returns
		/// null.
		/// </summary>
		protected Image image = null;

		protected Motion motionMode;

		[
			Description("画像"),
			Category("表示"),
			Browsable(true),
			RefreshProperties(RefreshProperties.Repaint)
		]
		public Image Image
		{
			get { return image; }
			set { image = value; }
		}

		protected Point imageLocation = new Point(0, 0);

		[
			Description("画像位置"),
			Category("表示"),
			Browsable(true),
			RefreshProperties(RefreshProperties.Repaint)
		]
		public Point ImageLocation
		{
			get { return imageLocation; }
			set { imageLocation = value; }
		}

		protected Point textLocation = new Point(0, 0);

		[
			Description("テキスト位置"),
			Category("表示"),
			Browsable(true),
			RefreshProperties(RefreshProperties.Repaint)
		]
		public Point TextLocation
		{
			get { return textLocation; }
			set { textLocation = value; }
		}

		/// <summary>
		/// One alpha value per frame, indexed by frameCount in ActionControl; values are used as
		/// given, with no clamping.
		/// </summary>
		protected List<float> appearBlendScenario = new List<float>();

		[
			Description("出現ブレンドシナリオ"),
			Category("モーション"),
			Browsable(true),
			RefreshProperties(RefreshProperties.Repaint)
		]
		public List<float> AppearBlendScenario
		{
			get { return appearBlendScenario; }
			set { appearBlendScenario = value; }
		}

		protected List<float> disappearBlendScenario = new List<float>();

		[
			Description("消滅ブレンドシナリオ"),
			Category("モーション"),
			Browsable(true),
			RefreshProperties(RefreshProperties.Repaint)
		]
		public List<float> DisappearBlendScenario
		{
			get { return disappearBlendScenario; }
			set { disappearBlendScenario = value; }
		}

		public PresentationControl()
		{
			// この呼び出しは、Windows.Forms コンポーネント デザイナで必要です。
			InitializeComponent();
			InitializeControl();
		}

		/// <summary>
		/// The cast throws for children that are not PresentationControl, and the empty catch skips
		/// them, so only PresentationControl children count.
		/// </summary>
		public bool IsPlaying
		{
			get
			{
				bool childPlaying = false;
				foreach (Control control in Controls)
				{
					try
					{
						if (((PresentationControl)control).IsPlaying)
							childPlaying = true;
					}
					catch
					{
					}
				}
				return playing ? true : childPlaying;
			}
		}

		public PresentationControl(IContainer container)
		{
			///
			/// Windows.Forms クラス コンポジション デザイナ サポートに必要です
			///
			container.Add(this);

			InitializeComponent();
			InitializeControl();
		}

		/// <summary>
		/// The control paints itself, double-buffered, over a transparent background, and cannot
		/// take focus.
		/// </summary>
		private void InitializeControl()
		{
			this.SetStyle(
				ControlStyles.UserPaint
				| ControlStyles.SupportsTransparentBackColor
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer
				, true);
			this.SetStyle(ControlStyles.Selectable, false);
			this.BackColor = Color.Transparent;
		}

		protected float blendStep = 1.0f;

		protected float maxmamAlpha = 1.0f;
		/// <summary>
		/// Current opacity applied to both the text and the image. It is set only from scenario
		/// values and keeps its last value once a scenario runs out.
		/// </summary>
		protected float imageAlpha = 1.0f;

		protected float alphaStep;

		protected bool repeatable;

		protected int playingDelay;
		protected float minimamAlpha;
		protected int xOffset;
		/// <summary>
		/// Index of the next scenario value. It keeps increasing after the scenario ends.
		/// </summary>
		protected int frameCount;
		protected bool playing;

		/// <summary>
		/// Dirty flag for offScreen. It starts true so the first paint builds the buffer. Setting
		/// it does not invalidate the control; the next paint picks it up.
		/// </summary>
		protected bool frameChenged = true;

		/// <summary>
		/// offScreen is created only here, at client size. The dirty flag makes the next paint draw
		/// into the new buffer.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			offScreen = new Bitmap(ClientSize.Width, ClientSize.Height);
			frameChenged = true;
		}

		private Bitmap offScreen;

		/// <summary>
		/// Fills the default only when the list is empty, so a designer-set scenario is kept. The
		/// default holds two fully transparent frames, then rises in 0.2 steps to opaque over seven
		/// frames.
		/// </summary>
		public void FadeIn()
		{
			if (appearBlendScenario.Count == 0)
			{
				float[] scenario = 
				{
					0.0f,
					0.0f,
					0.2f,
					0.4f,
					0.6f,
					0.8f,
					1.0f,
				};
				appearBlendScenario.AddRange(scenario);
			}
			MotionMode = Motion.Appear;
		}

		/// <summary>
		/// The default fades 1.0, 0.5, 0.0 over three frames.
		/// </summary>
		public void FadeOut()
		{
			if (disappearBlendScenario.Count == 0)
			{
				float[] scenario = 
				{
					1.0f,
					0.5f,
					0.0f,
				};
				disappearBlendScenario.AddRange(scenario);
			}
			MotionMode = Motion.Disappear;
		}

		[
			Description("ブレンドステップ"),
			Category("モーション"),
			Browsable(true),
			RefreshProperties(RefreshProperties.Repaint)
		]
		public float BlendStep
		{
			get { return blendStep; }
			set { blendStep = value; }
		}

		[
			Description("繰り返し"),
			Category("その他"),
			Browsable(true),
			RefreshProperties(RefreshProperties.Repaint)
		]
		public bool Repeatable
		{
			get { return repeatable; }
			set { repeatable = value; }
		}

		[
			Description("再生の遅延"),
			Category("モーション"),
			Browsable(true),
			RefreshProperties(RefreshProperties.Repaint)
		]
		public int PlayingDelay
		{
			get { return playingDelay; }
			set { playingDelay = value; }
		}

		protected virtual Color textColor
		{
			get { return ForeColor; }
		}

		[
			Description("モーションモード"),
			Category("モーション"),
			Browsable(true),
			RefreshProperties(RefreshProperties.Repaint)
		]
		public Motion MotionMode
		{
			get { return motionMode; }
			// Assigning any mode, even the current one, restarts playback from frame 0. With
			// Motion.None the scenario is empty, so the immediate ActionControl call sets playing
			// back to false.
			set
			{
				motionMode = value;

				frameCount = 0;
				playing = true;
				frameChenged = true;
				ActionControl();
			}
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground(pevent);
		}

		/// <summary>
		/// When dirty, BitBlt first copies what is already on the screen DC into offScreen, then
		/// the content is drawn on top. Both HDCs are released before any GDI+ drawing, because a
		/// Graphics cannot be drawn on while its HDC is held.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (frameChenged)
			{
				Graphics buffer = Graphics.FromImage(offScreen);
				BitBlt(buffer.GetHdc(),
					0,
					0,
					e.ClipRectangle.Width,
					e.ClipRectangle.Height,
					e.Graphics.GetHdc(),
					0,
					0,
					SRCCOPY);
				buffer.ReleaseHdc();
				e.Graphics.ReleaseHdc();

				OnPaint(buffer);
				buffer.Dispose();
				frameChenged = false;
			}

			e.Graphics.DrawImage(offScreen, 0, 0);
		}

		/// <summary>
		/// Draws in this order: background image at its natural size, text with its shadow or glow,
		/// then the image.
		/// </summary>
		protected void OnPaint(Graphics graphics)
		{
			if (BackgroundImage != null)
			{
				graphics.DrawImage(BackgroundImage, new Rectangle(0, 0, BackgroundImage.Size.Width, BackgroundImage.Size.Height));
			}

			if (Text != String.Empty)
			{
				// A literal backslash-n typed into Text becomes a real line break.
				String tt = Text.Replace("\\n", "\n");
				graphics.TextRenderingHint =
				System.Drawing.Text.TextRenderingHint.AntiAlias;

				Point pointerLocation = textLocation;
				// The pressed state shifts the text 2 px down and right.
				if (isClicked())
				{
					pointerLocation.X += 2;
					pointerLocation.Y += 2;
				}

				// For example, imageAlpha 0.5 gives 127.
				int alpha = (int)(255.0f * imageAlpha);

				if (isMouseOver() || isClicked())
				{
					Color color = GetFlashColor();

					// The text is drawn 121 times over an 11×11 offset grid. Alpha is 6 minus |y|:
					// 6 on the middle row down to 1 at the edges, and overlapping draws build a
					// halo. The glow ignores imageAlpha.
					for (int y = -5; y <= 5; y++)
					{
						for (int x = -5; x <= 5; x++)
						{
							graphics.DrawString(tt, Font,
								new SolidBrush(Color.FromArgb(6 - (y < 0 ? -y : y), color.R, color.G, color.B)),
								pointerLocation.X + x, pointerLocation.Y + y);
						}
					}
				}
				else if (isFocused())
				{
					Color color = GetFlashColor();

					// Same glow on a 9×9 grid with alpha 5 minus |y|.
					for (int y = -4; y <= 4; y++)
					{
						for (int x = -4; x <= 4; x++)
						{
							graphics.DrawString(tt, Font,
								new SolidBrush(Color.FromArgb(5 - (y < 0 ? -y : y), color.R, color.G, color.B)),
								pointerLocation.X + x, pointerLocation.Y + y);
						}
					}
				}
				else
				{
					// With no highlight, a shadow 2 px down-right is drawn at a third of the text
					// alpha.
					graphics.DrawString(tt, Font,
						new SolidBrush(Color.FromArgb(alpha / 3, 0, 0, 0)),
						pointerLocation.X + 2, pointerLocation.Y + 2);
				}

				Color c = ForeColor;

				// ForeColor is used when the overridable textColor equals exactly (0, 255, 246);
				// otherwise textColor is used.
				if (textColor != Color.FromArgb(0, 255, 246))
				{
					c = textColor;
				}
				graphics.DrawString(tt, Font,
					new SolidBrush(Color.FromArgb(alpha, c.R, c.G, c.B)),
					pointerLocation);
			}

			{
				Bitmap bitmap = (Bitmap)GetCurrentImage();
				if (bitmap != null)
				{
					// MakeTransparent alters the bitmap itself. By default that is the stored
					// Image, so the change is repeated on every redraw.
					if (TransparentColor != Color.Empty)
						bitmap.MakeTransparent(TransparentColor);
					// Identity color matrix except that the alpha channel is scaled by imageAlpha.
					System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix();
					cm.Matrix00 = 1.0f;
					cm.Matrix11 = 1.0f;
					cm.Matrix22 = 1.0f;
					cm.Matrix33 = imageAlpha;
					cm.Matrix44 = 1.0f;
					System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
					ia.SetColorMatrix(cm);
					// The destination size comes from the image field, not from the drawn bitmap.
					// The source starts xOffset pixels from the bitmap's left edge.
					graphics.DrawImage(bitmap, new Rectangle(imageLocation.X,
						imageLocation.Y, image.Size.Width, image.Size.Height),
						xOffset, 0, bitmap.Width, bitmap.Height,
						GraphicsUnit.Pixel, ia);
				}
			}
		}

		protected virtual Image GetCurrentImage()
		{
			return image;
		}

		protected virtual Color GetFlashColor()
		{
			return Color.Black;
		}


		[
			Description("描画されたときに透明に表示される色です"),
			Category("Appearance"),
			Browsable(true),
			RefreshProperties(RefreshProperties.Repaint)
		]
		public Color TransparentColor
		{
			get { return transparentColor; }
			set { transparentColor = value; }
		}

		protected Color transparentColor = Color.Empty;

		/// <summary>
		/// The base class returns false for every state, so only the shadow is drawn; subclasses
		/// override these hooks.
		/// </summary>
		protected virtual bool isFocused()
		{
			return false;
		}

		protected virtual bool isClicked()
		{
			return false;
		}

        protected virtual bool isMouseOver()
        {
            return false;
        }

		/// <summary>
		/// Advances one frame. For FadeOut, the setter applies 1.0; the next two calls apply 0.5
		/// and then 0.0. The fourth call finds frameCount 3 ≥ 3, sets playing to false and leaves
		/// alpha at 0.
		/// </summary>
		public void ActionControl()
		{
			float oldImageAlpha = imageAlpha;

			List<float> scenario;

			switch (MotionMode)
			{
				case Motion.Appear:
					scenario = AppearBlendScenario;
					break;
				case Motion.Disappear:
					scenario = DisappearBlendScenario;
					break;
				default:
					// No scenario for None, so playback stops and alpha is unchanged.
					scenario = new List<float>();
					break;
			}

			if (frameCount < scenario.Count)
			{
				imageAlpha = scenario[frameCount];
			}
			else
			{
				playing = false;
			}

			++frameCount;

			// The buffer is redrawn only when the alpha really changes, so repeated equal values
			// cost no repaint.
			if (imageAlpha != oldImageAlpha)
			{
				frameChenged = true;
			}

			foreach (Control child in Controls)
			{
				PresentationControl control = child as PresentationControl;
				if (control == null)
					continue;
				// A dirty parent marks each child dirty, so a child redraws whenever its parent's
				// look changes. Each child then advances its own scenario.
				if (frameChenged)
				{
					control.frameChenged = true;
				}
				{
					control.ActionControl();
				}
			}
		}

	}
}
