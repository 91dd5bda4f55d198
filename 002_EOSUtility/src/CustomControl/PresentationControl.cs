/*
 * Draws text and an image with fading alpha on a control that fakes transparency: a paint that
 * needs a new frame first copies the screen pixels behind the control into an off-screen bitmap,
 * draws on top of them, then blits the bitmap to the screen. The frameChenged flag decides whether
 * that bitmap is rebuilt or just redrawn, so anything that changes the look must set it before
 * invalidating. Motion is a list of alpha values per mode: setting MotionMode rewinds to the first
 * frame, and each ActionControl call applies the next value and passes the step on to child
 * controls of this type. Derived classes steer the look through the virtual state checks, image,
 * flash color and text color.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DescriptionAttribute = System.ComponentModel.DescriptionAttribute;
using CategoryAttribute = System.ComponentModel.CategoryAttribute;
using System.Windows.Forms;
using ImageList = System.Windows.Forms.ImageList;
using Message = System.Windows.Forms.Message;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Text;
using System.Drawing.Imaging;

namespace CustomControl {
	/// <summary>
	/// プレゼンテーションコントロールです。このコントロールは、モーションして画像とテキストを表示します。
	/// 表示する画像を切り替える場合は、派生クラスで GetCurrentImage メソッドをオーバーライドしてください。
	/// オーバーライドしない場合は、このクラスの image フィールドのイメージが使用されます。
	/// </summary>
	public class PresentationControl : Control {
		/// <summary>
		/// モーションモードです。
		/// </summary>
		public enum Motion {
			/// <summary>モーションはありません。</summary>
			None,
			/// <summary>出現モードです。</summary>
			Appear,
			/// <summary>消滅モードです。</summary>
			Disappear
		}

		/// <summary>
		/// GDI BitBlt copies a block of pixels from one device context to another; SRCCOPY copies
		/// the source unchanged.
		/// </summary>
		[DllImport("gdi32.dll", CharSet=CharSet.Auto, PreserveSig=true)]
		private static extern int BitBlt(IntPtr hDestDC, int x, int y, int nWidth, 
			int nHeight, IntPtr hSrcDC, int xSrc, int ySrc, int dwRop);
		const int SRCCOPY = 0x00CC0020;

		private IContainer components = null;

		#region クラスフィールド
		/// <summary>表示する画像</summary>
		protected Image image;
		/// <summary>モーションモード</summary>
		protected Motion motionMode;
		/// <summary>アイテムの位置</summary>
		protected Point imageLocation = new Point(0, 0);
		/// <summary>テキストの位置</summary>
		protected Point textLocation = new Point(0, 0);
		/// <summary>出現モードのシナリオです。</summary>
		protected List<float> appearBlendScenario = new List<float>();
		/// <summary>消滅モードのシナリオです。</summary>
		protected List<float> disappearBlendScenario = new List<float>();
		/// <summary>このアイテムの透明値の増減幅です。</summary>
		protected float blendStep = 1.0f;
		/// <summary>このアイテムの最大透明値です。1.0fで不透明となります。</summary>
		protected float maxmamAlpha = 1.0f;
		/// <summary>このアイテムの最小透明値です。0.0fで透明となります。</summary>
		protected float minimamAlpha = 0.0f;
		/// <summary>出現モードのタイミングです。</summary>
		protected float alphaStep = 0.0f;
		/// <summary>イメージの透明値です。</summary>
		protected float imageAlpha = 1.0f;
		/// <summary>リピート可能なときはtrue。そうでないとき falseを設定してください</summary>
		protected bool repeatable = false;
		/// <summary>モーションを再生中のとき true です。</summary>
		protected bool playing = false;
		/// <summary>描画遅延値</summary>
		protected int playingDelay = 0;
		/// <summary>
		/// Horizontal pixel offset into the current image where its source area begins.
		/// </summary>
		protected int xOffset = 0;
		/// <summary>
		/// Index of the scenario entry that the next ActionControl call applies.
		/// </summary>
		protected int frameCount = 0;
		/// <summary>
		/// When true, the next OnPaint rebuilds the off-screen bitmap; when false it only redraws
		/// the cached one.
		/// </summary>
		protected bool frameChenged = true;
		/// <summary>
		/// Empty means no color is keyed out of the image.
		/// </summary>
		protected Color transparentColor = Color.Empty;
		#endregion

		#region オフスクリーン描画用メンバ
			private Bitmap offScreen;
		#endregion

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.SuspendLayout();

			this.ResumeLayout(false);
		}

		#region プロパティ

		/// <summary>
		/// 画像を取得または設定します。
		/// </summary>
		[Browsable(true)]
		[Category("表示")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("画像")]
		public Image Image {
			get { return image; }
			// Only Image marks the frame as changed and invalidates; the location and motion
			// setters below do neither.
			set { image = value; frameChenged = true; Invalidate(); }
		}

		/// <summary>
		/// 画像の位置を取得または設定します。
		/// </summary>
		[Browsable(true)]
		[Category("表示")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("画像位置")]
		public Point ImageLocation {
			get { return imageLocation; }
			set { imageLocation = value; }
		}

		/// <summary>
		/// テキストの位置を取得または設定します。
		/// </summary>
		[Browsable(true)]
		[Category("表示")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("テキスト位置")]
		public Point TextLocation {
			get { return textLocation; }
			set { textLocation = value; }
		}

		/// <summary>
		/// モーション時のブレンドステップを取得または設定します。
		/// </summary>
		[Browsable(true)]
		[Category("モーション")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("ブレンドステップ")]
		public float BlendStep {
			get { return blendStep; }
			set { blendStep = value; }
		}
		/// <summary>
		/// リピートが可能か取得または設定します。
		/// </summary>
		[Browsable(true)]
		[Category("その他")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("繰り返し")]
		public bool Repeatable {
			get { return repeatable; }
			set { repeatable = value; }
		}

		/// <summary>
		/// 再生のディレイタイムを取得または設定します。
		/// </summary>
		[Browsable(true)]
		[Category("モーション")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("再生の遅延")]
		public int PlayingDelay {
			get { return playingDelay; }
			set { playingDelay = value; }
		}

		/// <summary>
		/// モーションモードを取得または設定します。
		/// </summary>
		[Browsable(true)]
		[Category("モーション")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("モーションモード")]
		public Motion MotionMode {
			get { return motionMode; }
			set {
				// Rewinds to frame 0, marks the control as playing and applies the first frame at
				// once, so later ActionControl calls continue from frame 1.
				motionMode = value;
				frameCount = 0;
				this.playing = true;
				this.frameChenged = true;
				ActionControl();
			}
		}

		/// <summary>
		/// アピア(出現モード)の透明値のシナリオを取得または設定します。
		/// </summary>
		[Browsable(true)]
		[Category("モーション")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("出現ブレンドシナリオ")]
		public List<float> AppearBlendScenario {
			get { return this.appearBlendScenario; }
			set { this.appearBlendScenario = value; }
		}

		/// <summary>
		/// ディスアピア(消滅モード)の透明値のシナリオを取得または設定します。
		/// </summary>
		[Browsable(true)]
		[Category("モーション")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("消滅ブレンドシナリオ")]
		public List<float> DisappearBlendScenario {
			get { return this.disappearBlendScenario; }
			set { this.disappearBlendScenario = value; }
		}

		/// <summary>
		/// 描画されたときに透明に表示される色を取得または設定します。
		/// </summary>
		[Browsable(true)]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("描画されたときに透明に表示される色です")]
		public Color TransparentColor {
			get { return this.transparentColor; }
			set { this.transparentColor = value; }
		}

		#endregion

		/// <summary>
		/// デフォルトコンストラクタです。
		/// </summary>
		public PresentationControl() {
			InitializeComponent();
			InitializeControl();
		}

		/// <summary>
		/// このコントロールか 子コントロールが再生中である
		/// ことを確認します。
		/// </summary>
		public bool IsPlaying {
			get {
				bool f = false;
				// Children that are not PresentationControl throw on the cast and are skipped by
				// the empty catch; the check recurses, so any playing descendant makes the result
				// true.
				foreach (Control c in Controls) {
					try {
						if (((PresentationControl) c).IsPlaying) f = true;
					} catch {
					}
				}
				if (playing) return true;
				return f;
			}
		}

		/// <summary>
		/// PresentationControl の新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="container">コンテナー。</param>
		public PresentationControl(IContainer container) {
			// Registers with the container before initializing, so the container disposes it along
			// with its other components.
			container.Add(this);
			InitializeComponent();
			InitializeControl();
		}

		private void InitializeControl() {
			// オフスクリーンダブルバッファリング用
			SetStyle(ControlStyles.UserPaint			// ユーザ描画をシステム描画より優先
				| ControlStyles.SupportsTransparentBackColor
				| ControlStyles.AllPaintingInWmPaint // 背景の描画を避ける
				| ControlStyles.OptimizedDoubleBuffer, true);
			// Not selectable by default; PresentationButton turns this back on after this runs.
			SetStyle(ControlStyles.Selectable, false);
			BackColor = Color.Transparent;
			
		}

		protected override void OnResize(EventArgs e) {
			// The off-screen bitmap is recreated at the new client size, and a resize forces a
			// full rebuild on the next paint.
			offScreen = new Bitmap(ClientSize.Width, ClientSize.Height);
			frameChenged = true;
			base.OnResize(e);
		}

		/// <summary>
		/// アピア(出現モード)のシナリオを作成し、このコントロールをフェードインします。
		/// </summary>
		public void FadeIn() {
			// A default scenario is added only when the list is empty, so a list set earlier is
			// kept. The default holds 7 values, two at 0 and then 0.2 steps up to 1.0, so the 7th
			// ActionControl call, counting the one made by MotionMode, reaches full alpha and the
			// 8th ends playing.
			if (this.appearBlendScenario.Count == 0) {
				float[] f = {0.0f, 0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 1.0f};
				this.appearBlendScenario.AddRange(f);
			}
			MotionMode = Motion.Appear;
		}

		/// <summary>
		/// ディスアピア(消滅モード)のシナリオを作成し、このコントロールをフェードアウトします。
		/// </summary>
		public void FadeOut() {
			// Default fade-out is 1.0, 0.5, 0.0 over three calls, and a fourth call ends playing.
			if (this.disappearBlendScenario.Count == 0) {
				float[] f = {1.0f, 0.5f, 0.0f};
				this.disappearBlendScenario.AddRange(f);
			}
			MotionMode = Motion.Disappear;
		}

		/// <summary>
		/// OnPaintで利用するテキスト色を返します。
		/// </summary>
		protected virtual Color textColor {
			get { return ForeColor; }
		}

		/// <summary>
		/// 背景を描画します。
		/// </summary>
		/// <param name="pevent"></param>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent) {
			base.OnPaintBackground(pevent);
		}

		/// <summary>
		/// 表示イベントのエントリです。表示イベントがおきたらオフスクリーンバッファに描画して実際コントロールにブリットします。
		/// </summary>
		/// <param name="e">System.Windows.Forms.PaintEventArgs を含むイベント。</param>
		protected override void OnPaint(PaintEventArgs e) {
			/** オフスクリーン描画の説明
			 * まずコントロールの裏側の画像をオフスクリーンバッファにコピーしておき、
			 * その上に描き込むことで擬似的な透明を実現している。
			 */
			if (frameChenged) {
				// BitBlt copies the pixels under the control from the paint device context into
				// the bitmap, starting at the origin with the clip rectangle's size; both handles
				// are released before GDI+ draws again.
				Graphics g = Graphics.FromImage(offScreen);
				BitBlt(g.GetHdc(), 0, 0, e.ClipRectangle.Width, e.ClipRectangle.Height, 
					e.Graphics.GetHdc(), 0, 0, SRCCOPY);
				g.ReleaseHdc();
				e.Graphics.ReleaseHdc();
				OnPaint(g);

				g.Dispose();
				frameChenged = false;
			}
			e.Graphics.DrawImage(offScreen, 0, 0);
		}

		protected void OnPaint(Graphics graphics) {
			int alpha;

			if (BackgroundImage != null) {
				graphics.DrawImage(BackgroundImage,
					new Rectangle(0, 0,
						BackgroundImage.Size.Width, BackgroundImage.Size.Height
					)
				);
			}

			if (Text != string.Empty) {
				// A literal backslash followed by n in Text becomes a line break.
				string s = Text.Replace("\\n", "\n");
				graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
				Point location = textLocation;
				// Clicked text shifts 2 pixels right and down to look pressed.
				if (isClicked()) {
					location.X += 2;
					location.Y += 2;
				}
				// Text alpha follows imageAlpha: 0.6 gives 153, and 0 hides the main text.
				alpha = (int) (255 * imageAlpha);
				// The glow draws the text 121 times on an 11 by 11 grid around the location; each
				// draw's alpha is 6 minus the row distance, from 6 on the middle row down to 1 on
				// rows -5 and 5, and overlapping draws add up. It ignores imageAlpha.
				if (isMouseOver() || isClicked()) {
					Color colorFlash = GetFlashColor();
					for (int y = -5; y <= 5; y++) {
						for (int x = -5; x <= 5; x++) {
							graphics.DrawString(s, Font,
							new SolidBrush(
								Color.FromArgb(
									6 - ((y < 0) ? -y :y),
									(int) colorFlash.R,
									(int) colorFlash.G,
									(int) colorFlash.B
								)
							),
							location.X + x, location.Y + y);
						}
					}
				} else if (isFocused()) {
					// The focus glow uses a 9 by 9 grid, with alpha 5 on the middle row down to 1
					// at the edges.
					Color colorFlash = GetFlashColor();
					for (int y = -4; y <= 4; y++) {
						for (int x = -4; x <= 4; x++) {
							graphics.DrawString(s, Font,
							new SolidBrush(
								Color.FromArgb(
									5 - ((y < 0) ? -y :y),
									(int) colorFlash.R,
									(int) colorFlash.G,
									(int) colorFlash.B
								)
							),
							location.X + x, location.Y + y);
						}
					}
				} else {
					// Without a glow, a black drop shadow is drawn at +2,+2 with a third of the
					// text alpha: 255 gives 85.
					graphics.DrawString(s, Font,
					new SolidBrush(Color.FromArgb(
						alpha / 3, 
						0, 
						0,
						0)),
					location.X + 2, location.Y + 2);
				}
				Color c = ForeColor;
				// textColor is used unless it equals this exact color, in which case ForeColor is
				// kept.
				if (textColor != Color.FromArgb(0, 255, 246)) {
					c = textColor;
				}
				graphics.DrawString(s, Font, 
					new SolidBrush(
						Color.FromArgb(alpha, 
							(int) c.R,
							(int) c.G,
							(int) c.B
						)
					),
					location);
			}
			// The current image is cast to Bitmap so it can be color-keyed; MakeTransparent
			// changes that bitmap itself on every paint.
			Bitmap image = (Bitmap) GetCurrentImage();
			if (image != null) {
				if (TransparentColor != Color.Empty) {
					image.MakeTransparent(TransparentColor);
				}
				// Identity matrix except Matrix33, which scales each pixel's alpha by imageAlpha,
				// so the image fades along with the text.
				ColorMatrix cm = new ColorMatrix();
				cm.Matrix00 = 1.0f;
				cm.Matrix11 = 1.0f;
				cm.Matrix22 = 1.0f;
				cm.Matrix33 = imageAlpha;
				cm.Matrix44 = 1.0f;

				ImageAttributes ia = new ImageAttributes();		// ColorMatrix用Attributes
				ia.SetColorMatrix(cm);

				// The destination size comes from the image field, while the source area starts at
				// xOffset and spans the current image's full size, so a state image of a different
				// size is scaled to the base image's size.
				graphics.DrawImage(image,
					new Rectangle(imageLocation.X,
						imageLocation.Y,
						this.image.Size.Width,
						this.image.Size.Height),
					xOffset, 0,
					image.Width, image.Height, 
					GraphicsUnit.Pixel, 
					ia);
			}
		}

		/// <summary>
		/// OnPaint メソッドで利用する画像を返します。
		/// </summary>
		protected virtual Image GetCurrentImage() {
			return image;
		}

		protected virtual Color GetFlashColor() {
			return Color.Black;
		}

		/// <summary>
		/// このコントロールがフォーカスを保持している場合に true を返します。
		/// </summary>
		protected virtual bool isFocused() {
			return false;
		}

		/// <summary>
		/// このコントロールがクリックされているときに true を返します。
		/// </summary>
		protected virtual bool isClicked() {
			return false;
		}

		/// <summary>
		/// このコントロールにマウスが乗っているときに true を返します。
		/// </summary>
		protected virtual bool isMouseOver() {
			return false;
		}

		/// <summary>
		/// モーションを1フレーム進め、子コントロールのモーションも同様に進めます。
		/// </summary>
		public void ActionControl() {
			float lastIA = imageAlpha;

			List<float> scenario;
			switch(MotionMode) {
			case Motion.Appear:
				scenario = AppearBlendScenario;
				break;
			case Motion.Disappear:
				scenario = DisappearBlendScenario;
				break;
			default:
				// Motion.None uses an empty scenario, so the call only ends playing.
				scenario = new List<float>();
				break;
			}
			// Past the end the alpha keeps its last value and playing becomes false; frameCount
			// still grows on each call.
			if (frameCount < scenario.Count) {
				imageAlpha = scenario[frameCount];
			} else {
				this.playing = false;
			}
			frameCount++;
			// A step that leaves the alpha unchanged, such as the second leading zero of the
			// fade-in, does not force a rebuild. Nothing here invalidates, so the repaint has to
			// be triggered from elsewhere.
			if (imageAlpha != lastIA) {
				frameChenged = true;
			}
			// Children that are not PresentationControl are skipped. A changed parent frame also
			// marks each child as changed.
			foreach (Control c in Controls) {
				PresentationControl ctrl1 = c as PresentationControl;
				if (ctrl1 == null) continue;
				// Only passes true down and never clears a child's pending flag.
				if (frameChenged) ctrl1.frameChenged = frameChenged;
				ctrl1.ActionControl();
			}
		}
	}
}
