/*
 * Turns PresentationControl into a clickable, focusable button by keeping one ButtonStatus value
 * that mouse, focus and enable events move between Normal, MouseOver, Clicked, Focused and
 * Disable. Each change made through Status marks the base control's frame as changed and
 * invalidates, so the next paint rebuilds the off-screen image. The base class reads the state
 * back through the isMouseOver, isFocused and isClicked overrides and through GetCurrentImage,
 * GetFlashColor and textColor, which choose the glow, the per-state image and the text color. The
 * IButtonControl members let a form use the control as a button with a dialog result.
 */
using System;
using System.ComponentModel;
using Message = System.Windows.Forms.Message;
using Control = System.Windows.Forms.Control;
using ControlStyles = System.Windows.Forms.ControlStyles;
using Cursors = System.Windows.Forms.Cursors;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using DialogResult = System.Windows.Forms.DialogResult;
using MouseButtons = System.Windows.Forms.MouseButtons;
using EventArgs = System.EventArgs;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using KeyPressEventArgs = System.Windows.Forms.KeyPressEventArgs;
using PaintEventArgs = System.Windows.Forms.PaintEventArgs;
using Graphics = System.Drawing.Graphics;
using Image = System.Drawing.Image;
using PresentationControl = CustomControl.PresentationControl;
using CategoryAttribute = System.ComponentModel.CategoryAttribute;
using ImageList = System.Windows.Forms.ImageList;

namespace CustomControl {
	public class PresentationButton : PresentationControl,
		System.Windows.Forms.IButtonControl {

		/// <summary>
		/// ボタンのstatusを表す列挙体です。
		/// </summary>
		public enum ButtonStatus {
			None,
			Normal,
			Focused,
			Clicked,
			MouseOver,
			Disable
		}

		#region データメンバ
		//---------- データメンバ ---------
		/// <summary>ボタンの状態を表します。</summary>
		private ButtonStatus status = ButtonStatus.Normal;
		private Image imageFocused = null;
		private Image imageMouseOver = null;
		private Image imageDisabled = null;
		private Color textFlashColor = Color.Empty;
		private bool isPressed = false;
		private bool isDrawFocusRectangle = false;
		private bool isDefault = false;
		private DialogResult dialogResult = DialogResult.None;
		//---------- データメンバ ----------
		#endregion

		public PresentationButton(IContainer container) : base(container) {
			// The base constructor marks the control not selectable; turning it back on here lets
			// the button take focus and reach the Focused state.
			SetStyle(ControlStyles.Selectable, true);
		}

		#region IButtonControlインターフェイス
		/// <summary>
		/// このボタンがデフォルトボタンの場合に true、それ以外の場合に false を返します。
		/// </summary>
		protected internal bool IsDefault {
			get { return isDefault; }
			set { isDefault = value; }
		}
		/// <summary>
		/// ボタンの有効化・無効化を行います
		/// </summary>
		public new bool Enabled {
			get { return base.Enabled; }
			// The state is forced even when the value does not change, so setting true on an
			// enabled button drops Clicked or Focused back to Normal.
			set {
				base.Enabled = value;
				if (value == false) {
					this.Status = ButtonStatus.Disable;
				} else {
					this.Status = ButtonStatus.Normal;
				}
			}
		}

		/// <summary>
		/// Covers changes that bypass the new Enabled property, such as through a Control
		/// reference; on enabling, only a Disable state is reset, so other states survive.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e) {
			base.OnEnabledChanged(e);
			if (base.Enabled == false) {
				this.Status = ButtonStatus.Disable;
			} else if (this.Status == ButtonStatus.Disable) {
				this.Status = ButtonStatus.Normal;
			}
		}

		/// <summary>
		/// Disabled text uses a fixed RGB color; every other state, MouseOver included, keeps
		/// ForeColor.
		/// </summary>
		protected override Color textColor {
			get {
				Color c = ForeColor;
				switch (Status) {
				case ButtonStatus.Disable:
					c = Color.FromArgb(172, 168, 153);
					break;
				case ButtonStatus.MouseOver:
					break;
				}
				return c;
			}
		}


		#endregion

		protected override Color GetFlashColor() {
			return this.TextFlashColor;
		}
		/// <summary>
		/// プレスボタンの場合は true を設定します。
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		[Description("プレスボタンの場合はtureを設定します")]
		public bool IsPressed {
			get { return this.isPressed; }
			set { this.isPressed = value; }
		}
		/// <summary>
		/// フォーカス時に矩形を描画するか設定します。
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		[Description("フォーカス時に矩形を描画するか設定します")]
		public bool IsDrawFocusRectangle {
			get { return this.isDrawFocusRectangle; }
			set { this.isDrawFocusRectangle = value; }
		}

		/// <summary>
		/// ボタンがマウスオーバーされたときのイメージを取得または設定します。
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		[Description("ボタンがマウスオーバーされたときのイメージを設定します")]
		public Image ImageMouseOver {
			get { return imageMouseOver; }
			set { imageMouseOver = value; }
		}
		
		/// <summary>
		/// ボタンがフォーカスされたときのイメージを取得または設定します。
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		[Description("ボタンがフォーカスされたときのイメージリストを設定します")]
		public Image ImageFocused {
			get { return imageFocused; }
			set { imageFocused = value; }
		}

		/// <summary>
		/// ボタンが無効のときのイメージを取得または設定します。
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		[Description("ボタンが無効のときのイメージリストを設定します")]
		public Image ImageDisabled {
			get { return imageDisabled; }
			set { imageDisabled = value; }
		}

		/// <summary>
		/// ボタンがマウスオーバーされたときのテキスト背景を光らせる色を指定します
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Browsable(true)]
		[Description("ボタンがマウスオーバーされたときのテキスト背景を光らせる色を指定します")]
		[DefaultValue("Color.Black")]
		public Color TextFlashColor {
			get { return this.textFlashColor; }
			set { this.textFlashColor = value; }
		}
		/// <summary>
		/// ボタンの状態を取得または設定します。
		/// </summary>
		private ButtonStatus Status {
			get { return this.status; }
			// Every state change forces a full rebuild of the base control's off-screen image,
			// because glow, text offset and image all depend on the state.
			set {
				this.status = value;
				this.frameChenged = true;
				Invalidate();
			}
		}

		/// <summary>
		/// Unlike Status, this leaves frameChenged untouched, so the repaint shows the cached
		/// off-screen image unless something else marked the frame as changed.
		/// </summary>
		private ButtonStatus BtnStatus {
			get { return this.status; }
			set {
				this.status = value;
				Invalidate();
			}
		}

		protected override bool isMouseOver() {
			return Status == ButtonStatus.MouseOver;
		}
		protected override bool isFocused() {
			return Status == ButtonStatus.Focused;
		}
		protected override bool isClicked() {
			return Status == ButtonStatus.Clicked;
		}

		/// <summary>
		/// マウスが押されたときに発生します。
		/// </summary>
		/// <param name="e">System.Windows.Forms.MouseEventArgs を含むイベント。</param>
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			// A disabled button does not enter Clicked, and a Clicked button stays as it is.
			if (Status == ButtonStatus.Normal ||
				Status == ButtonStatus.MouseOver ||
				Status == ButtonStatus.Focused) {
				Status = ButtonStatus.Clicked;
			}
		}

		/// <summary>
		/// マウスが離されたときに発生します。
		/// </summary>
		/// <param name="e">System.Windows.Forms.MouseEventArgs を含むイベント。</param>
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			// With IsPressed set, the Clicked state latches after release; otherwise the button
			// returns to Normal, not MouseOver, even while the cursor is still over it.
			if (!IsPressed) {
				Status = ButtonStatus.Normal;
			}
		}

		/// <summary>
		/// マウスカーソルが入ったときに発生します。
		/// </summary>
		/// <param name="e">System.EventArgs を格納しているイベント。</param>
		protected override void OnMouseEnter(EventArgs e) {
			base.OnMouseEnter(e);
			// Hover only applies from Normal, so a focused or clicked button keeps its look when
			// the cursor enters.
			if (Status == ButtonStatus.Normal) {
				Status = ButtonStatus.MouseOver;
			}
		}

		/// <summary>
		/// マウスカーソルが離れたときに発生します。
		/// </summary>
		/// <param name="e">System.EventArgs を格納しているイベント。</param>
		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			if (Status == ButtonStatus.MouseOver) {
				Status = ButtonStatus.Normal;
			}
		}

		/// <summary>
		/// マウスを移動したときに発生します。
		/// </summary>
		/// <param name="mevent">System.Windows.Forms.MouseEventArgs を含むイベント。</param>
		protected override void OnMouseMove(MouseEventArgs mevent) {
		}

		/// <summary>
		/// このコントロールがフォーカスを受け取るときに発生します。
		/// </summary>
		/// <param name="e">System.EventArgs を含むイベント。</param>
		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			if (Enabled == true) {
				Status = ButtonStatus.Focused;
			}
		}

		/// <summary>
		/// このコントロールがフォーカスを失ったときに発生します。
		/// </summary>
		/// <param name="e">System.EventArgs を含むイベント。</param>
		protected override void OnLostFocus(EventArgs e) {
			base.OnLostFocus(e);
			// Losing focus resets any enabled state to Normal, including Clicked and MouseOver.
			if (Enabled == true) {
				Status = ButtonStatus.Normal;
			}
		}

		/// <summary>
		/// Picks the image for the current state and falls back to Image when that state's image is
		/// null; Clicked shares the mouse-over image, and Normal or None use Image.
		/// </summary>
		protected override Image GetCurrentImage() {
			Image img = Image;
			switch (Status) {
			case ButtonStatus.Focused:
				if (ImageFocused != null) {
					img = ImageFocused;
				}
				break;
			case ButtonStatus.Clicked:
			case ButtonStatus.MouseOver:
				if (ImageMouseOver != null) {
					img = ImageMouseOver;
				}
				break;
			case ButtonStatus.Disable:
				if (ImageDisabled != null) {
					img = ImageDisabled;
				}
				break;
			}
			return img;
		}
		#region IButtonControlインターフェイス
		public DialogResult DialogResult {
			get { return this.dialogResult; }
			set { this.dialogResult = value; }
		}
		/// <summary>
		/// Only records the flag; nothing is repainted.
		/// </summary>
		public void NotifyDefault(bool value) {
			if (IsDefault != value) {
				IsDefault = value;
			}
		}
		public void PerformClick() {
			// Raises Click only when the control can be selected, so a disabled or hidden button
			// ignores the call.
			if (CanSelect) {
				OnClick(EventArgs.Empty);
			}
		}
		#endregion
	}
}
