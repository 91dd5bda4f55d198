/*
 * A BitmapButton that keeps two image sets, one for the on state and one for the off state, each
 * with normal, focused and mouse-over images, and copies the set that matches Checked into the
 * base class's images. Each state-image setter and the Checked setter call update, so the shown
 * images follow changes to either the images or the state. A click flips Checked when AutoToggle
 * is set, before the Click handlers run, so they see the new state. The base image properties are
 * hidden from the designer because update overwrites them.
 */
using System.ComponentModel;
using System.Drawing;

namespace CustomControl
{
	/// <summary>
	/// ビットマップにより描画されるトグルボタンクラスです。
	/// </summary>
	public class BitmapToggleButton : BitmapButton
	{
		#region メンバ変数

		/// <summary>
		/// When false, clicks leave Checked alone, and only the Checked setter changes the state.
		/// </summary>
		private bool autoToggle = true;
		private Image imageNormalChecked;
		private Image imageFocusedChecked;
		private Image imageMouseOverChecked;

		private Image imageNormalUnChecked;
		private Image imageFocusedUnChecked;
		private Image imageMouseOverUnChecked;

		/// <summary>
		/// The toggle state, which chooses the image set that update copies into the base.
		/// </summary>
		private bool check = false;

		#endregion

		#region プロパティ

		/// <summary>
		/// 通常状態のイメージを返します。プロパティから表示されるのを防ぐ為、再定義しています。
		/// </summary>
		[Browsable(false)]
		public new Image ImageNormal
		{
			get
			{
				return base.ImageNormal;
			}
			set
			{
				base.ImageNormal = value;
			}
		}

		/// <summary>
		/// マウスオーバ状態のイメージを返します。プロパティから表示されるのを防ぐ為、再定義しています。
		/// </summary>
		[Browsable(false)]
		public new Image ImageMouseOver
		{
			get
			{
				return base.ImageMouseOver;
			}
			set
			{
				base.ImageMouseOver = value;
			}
		}

		/// <summary>
		/// フォーカス状態のイメージを返します。プロパティから表示されるのを防ぐ為、再定義しています。
		/// </summary>
		[Browsable(false)]
		public new Image ImageFocused
		{
			get
			{
				return base.ImageFocused;
			}
			set
			{
				base.ImageFocused = value;
			}
		}
		/// <summary>
		///  クリック中に描画されるイメージを返します　プロパティから表示されるのを防ぐ為、再定義しています。
		/// </summary>
		[Browsable(false)]
		public new Image ImageClicked
		{
			get
			{
				return base.ImageClicked;
			}
			set
			{
				base.ImageClicked = value;
			}
		}
		#region ImageNormalChecked 

		/// <summary>
		/// トグルON 通常状態のイメージを返します。
		/// </summary>
        [Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("トグルON 通常状態のイメージを設定します")]
		[Browsable(true)]
		public Image ImageNormalChecked
		{
			get
			{
				return this.imageNormalChecked;
			}
			set
			{
				this.imageNormalChecked = value;
				// Recopies using the current state, so a new on-image shows at once only while the
				// button is on; otherwise it is kept until Checked becomes true.
				update( check );
			}
		}

		#endregion

		#region ImageMouseOverChecked

		/// <summary>
		/// トグルON マウスをオーバーした状態で表示されるイメージを返します。
		/// </summary>
        [Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("トグルON マウスオーバ状態のイメージを設定します")]
		[Browsable(true)]
		public Image ImageMouseOverChecked
		{
			get
			{
				return this.imageMouseOverChecked;
			}
			set
			{
				this.imageMouseOverChecked = value;
				update( check );
			}
		}

		#endregion

		#region ImageFocusedChecked 

		/// <summary>
		/// トグルON フォーカスした状態で表示されるイメージを返します。
		/// </summary>
        [Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("トグルON フォーカス状態のイメージを設定します")]
		[Browsable(true)]
		public Image ImageFocusedChecked
		{
			get
			{
				return this.imageFocusedChecked;
			}
			set
			{
				this.imageFocusedChecked = value;
				update( check );
			}
		}
		#endregion

		#region	ImageNormalUnChecked

		/// <summary>
		/// トグルOFF 通常状態のイメージを返します。
		/// </summary>
        [Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("トグルOFF 通常状態のイメージを設定します")]
		[Browsable(true)]
		public Image ImageNormalUnChecked
		{
			get
			{
				return imageNormalUnChecked;
			}
			set
			{
				imageNormalUnChecked = value;
				update( check );
			}
		}
		#endregion
		#region ImageFocusedUnChecked

		/// <summary>
		/// トグルOFF フォーカスした状態で表示されるイメージを返します。
		/// </summary>
        [Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("トグルOFF フォーカス状態のイメージを設定します")]
		[Browsable(true)]
		public Image ImageFocusedUnChecked
		{
			get
			{
				return imageFocusedUnChecked;
			}
			set
			{
				imageFocusedUnChecked = value;
				update( check );
			}
		}
		#endregion

		#region ImageMouseOverUnChecked

		/// <summary>
		/// トグルOFF マウスをオーバーした状態で表示されるイメージを返します。
		/// </summary>
        [Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("トグルOFF マウスオーバ状態のイメージを設定します")]
		[Browsable(true)]
		public Image ImageMouseOverUnChecked
		{
			get
			{
				return imageMouseOverUnChecked;
			}
			set
			{
				imageMouseOverUnChecked = value;
				update( check );
			}
		}
		#endregion

		#region Checked
		/// <summary>
		/// トグルボタンのチェック状態を返します。
		/// </summary>
        [Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("トグル状態設定します")]
		[Browsable(true)]
		public bool Checked
		{
			get
			{
				return check;
			}
			set
			{
				// The field is stored before update so the state and the shown images agree;
				// assigning the same value still recopies the images and invalidates.
				check = value;
				update( value );
			}
		}
		#endregion

		#region AutoToggle

		/// <summary>
		/// クリック時に自動的にトグルのOn/Offを変更するかを判定するフラグを返します。
		/// </summary>
        [Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("トグルを自動的にOn/Offさせます")]
		[Browsable(true)]
		public bool AutoToggle
		{
			get
			{
				return autoToggle;
			}
			set
			{
				// Only OnClick reads this; changing it touches neither Checked nor the images.
				autoToggle = value;
			}
		}
		#endregion

		/// <summary>
		/// Copies the chosen set into BitmapButton through the redeclared properties, passing along
		/// any null image in the set as it is. Invalidate queues a repaint rather than painting at
		/// once.
		/// </summary>
		private void update( bool ch )
		{
			if ( ch )
			{
				ImageNormal = ImageNormalChecked;
				ImageMouseOver = ImageMouseOverChecked;
				ImageFocused = ImageFocusedChecked;
			}else 
			{
				ImageNormal = ImageNormalUnChecked;
				ImageMouseOver = ImageMouseOverUnChecked;
				ImageFocused = ImageFocusedUnChecked;
			}

			this.Invalidate();
		}

		#endregion

		#region プロジェクト内で定義されているメソッド

		/// <summary>
		/// クリック時の処理を行います。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClick ( System.EventArgs e )
		{
			// The order is: flip the state, Refresh to paint synchronously, then base.OnClick to
			// raise Click, so handlers read the new Checked value.
			if ( autoToggle )
			{
				Checked = ! Checked;
				this.Refresh();
			}
			base.OnClick(e);
		}

		#endregion

	}
}
