/*
 * Implements an image button whose look follows a single ButtonStatus value. Mouse, focus and
 * Enabled changes move the control between Normal, MouseOver, Clicked, Focused and Disable, and
 * each change made through the Status property invalidates the control so the base class repaints
 * it. While painting, the base class asks back through isMouseOver, isFocused, isClicked,
 * GetCurrentImage, textColor and GetFlashColor, and all of these read that one state. The
 * IButtonControl members let a form use the button as an accept or cancel button, and PerformClick
 * raises Click only when the control can be selected.
 */
namespace CustomControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class PresentationButton : PresentationControl, IButtonControl
    {
        /// <summary>
        /// ボタンの状態を表す列挙型
        /// </summary>
        public enum ButtonStatus
        {
            /// <summary>
            /// None is never assigned in this class; GetCurrentImage treats it like Normal and
            /// shows the base Image.
            /// </summary>
            None = 0,
            /// <summary>
            /// 通常状態
            /// </summary>
            Normal = 1,
            /// <summary>
            /// フォーカス状態
            /// </summary>
            Focused,
            /// <summary>
            /// クリックされた状態
            /// </summary>
            Clicked,
            /// <summary>
            /// マウスオーバー状態
            /// </summary>
            MouseOver,
            /// <summary>
            /// 無効状態
            /// </summary>
            Disable
        };

        #region メンバ変数

        /// <summary>
        /// Starts at Normal, and only the Status and BtnStatus setters change it.
        /// </summary>
        private PresentationButton.ButtonStatus status = PresentationButton.ButtonStatus.Normal;
        private Image imageFocused;
        private Image imageMouseOver;
        private Image imageDisabled;
        private Color textFlashColor;
        /// <summary>
        /// When true, OnMouseUp leaves the Clicked state in place, so the pressed look stays after
        /// the button is released.
        /// </summary>
        private bool isPressed;
        private bool isDrawFocusRectangle;
        private bool isDefault;
        private DialogResult dialogResult;


        #endregion

        #region メンバメソッド
        /// <summary>
        /// プレスボタンクラスのコンストラクタです
        /// </summary>
        /// <param name="container">表示対象のフォーム</param>
        public PresentationButton(IContainer container)
            : base(container)
        {
            //クリックでフォーカスされるようにセレクタブルを設定しておく
            SetStyle(ControlStyles.Selectable, true);
        }
        #endregion

        /// <summary>
        /// Holds the flag that NotifyDefault passes in; being protected internal, it can be read by
        /// derived classes and by code in this assembly.
        /// </summary>
        protected internal bool IsDefault
        {
            get
            {
                return isDefault;
            }
            set
            {
                isDefault = value;
            }
        }

        /// <summary>
        /// ボタンが使用可能かどうかを設定します。
        /// </summary>
        public new bool Enabled
        {
            // Hides Control.Enabled rather than overriding it, so the state change below happens
            // only when the property is set through a PresentationButton reference; setting it
            // through a Control-typed reference reaches base.Enabled alone.
            set
            {
                base.Enabled = value;

                // Enabling always lands in Normal, even if the pointer is over the button or it
                // has focus; MouseOver or Focused come back only on the next enter or focus event.
                if (value == false)
                {
                    Status = ButtonStatus.Disable;     //ボタン無効状態へ遷移
                }
                else
                {
                    Status = ButtonStatus.Normal;      //通常状態へ遷移
                }
            }
            get
            {
                return base.Enabled;
            }
        }

        protected override Color textColor
        {
            get
            {
                Color crText = ForeColor;
                if (Status == ButtonStatus.Disable)
                {
                    // A disabled button draws its text in a fixed grey (172, 168, 153) whatever
                    // ForeColor is; every other state uses ForeColor.
                    crText = Color.FromArgb(172, 168, 153);
                }
                return crText;

            }
        }

        /// <summary>
        /// The flash colour is whatever TextFlashColor holds, whatever the current state.
        /// </summary>
        protected override Color GetFlashColor()
        {
            return this.TextFlashColor;
        }

        #region プロパティ
        /// <summary>
        /// ボタンが押されているかどうかを表すプロパティです。
        /// </summary>
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [Description("プレスボタンの場合はtureを設定します")]
        public bool IsPressed
        {
            set
            {
                isPressed = value;
            }
            get
            {
                return isPressed;
            }
        }

        /// <summary>
        /// フォーカス時に描画するかどうかを表すプロパティです。
        /// </summary>
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [Description("フォーカス時に矩形を描画するか設定します")]
        public bool IsDrawFocusRectangle
        {
            set
            {
                isDrawFocusRectangle = value;
            }
            get
            {
                return isDrawFocusRectangle;
            }
        }

        /// <summary>
        /// ボタンがマウスオーバーしたときのイメージです。 
        /// </summary>
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [Description("ボタンがマウスオーバーされたときのイメージを設定します")]
        public Image ImageMouseOver
        {
            set
            {
                imageMouseOver = value;
            }
            get
            {
                return imageMouseOver;
            }
        }

        /// <summary>
        /// ボタンがフォーカスされたときのイメージです。 
        /// </summary>
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [Description("ボタンがフォーカスされたときのイメージリストを設定します")]
        public Image ImageFocused
        {
            set
            {
                imageFocused = value;
            }
            get
            {
                return imageFocused;
            }
        }

        /// <summary>
        /// ボタンが無効のときのイメージです。 
        /// </summary>
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [Description("ボタンが無効のときのイメージリストを設定します")]
        public Image ImageDisabled
        {
            set
            {
                imageDisabled = value;
            }
            get
            {
                return imageDisabled;
            }
        }

        /// <summary>
        /// プレスボタンが光るときのテキストの色フラッシュカラーです。 
        /// </summary>
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [Description("ボタンがマウスオーバーされたときのテキスト背景を光らせる色を指定します")]
        [DefaultValue("Color.Black")]
        public Color TextFlashColor
        {
            set
            {
                textFlashColor = value;
            }
            get
            {
                return textFlashColor;
            }
        }

        /// <summary>
        /// 状態の定義
        /// </summary>
        private PresentationButton.ButtonStatus Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
                // Every state change is meant to pass through here so that frameChenged is raised
                // and a repaint is queued; writing the status field directly would change nothing
                // on screen until something else invalidates the control.
                frameChenged = true;
                Invalidate();
            }
        }

        /// <summary>
        /// 状態の定義
        /// </summary>
        private PresentationButton.ButtonStatus BtnStatus
        {
            get
            {
                return status;
            }

            // Unlike Status, this setter invalidates the control without setting frameChenged.
            set
            {
                status = value;
                Invalidate();
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// マウスポインターがボタン上に存在しているかを返します。
        /// </summary>
        /// <returns>
        /// マウスポインターがボタン上に存在していれば真を、そうでなければ偽を返します。
        /// </returns>
        protected override bool isMouseOver()
        {
            // Reports hover only in the MouseOver state, so a focused or clicked button under the
            // pointer answers false.
            return Status == ButtonStatus.MouseOver;
        }

        /// <summary>
        /// ボタンがフォーカスを得ているかどうかの判定を行います。
        /// </summary>
        /// <returns>
        /// フォーカスを得ていれば真を、得ていなければ偽を返します。
        /// </returns>
        protected override bool isFocused()
        {
            return Status == ButtonStatus.Focused;
        }

        /// <summary>
        /// ボタンがクリック中かどうかの判定を行います。
        /// </summary>
        /// <returns>
        /// クリック中であれば真を、そうでなければ偽を返します。
        /// </returns>
        protected override bool isClicked()
        {
            return Status == ButtonStatus.Clicked;
        }


        /// <summary>
        /// コントロール上でマウスボタンが押されたときにクリック状態へ
        /// 遷移します。
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Clicked is entered only from Normal, MouseOver or Focused, so a press on a Disable
            // button, or a second press while already Clicked, leaves the state unchanged.
            if (Status == ButtonStatus.Normal || Status == ButtonStatus.MouseOver || Status == ButtonStatus.Focused)
            {
                Status = ButtonStatus.Clicked;                //クリック状態へ遷移
            }
        }

        /// <summary>
        /// コントロール上をマウスボタンが離れたときに状態を変更します。
        /// </summary>
        /// <param name="e">mevent</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Release returns a non-latching button to Normal, not MouseOver, even though the
            // pointer is usually still over it; the hover look returns only after the pointer
            // leaves and enters again.
            if (!IsPressed)
            {
                Status = ButtonStatus.Normal;                 //通常状態へ遷移
            }
        }


        /// <summary>
        /// コントロール上にマウスポインタが進入したときに発生するイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // Only a Normal button switches to hover, so a Focused or Clicked button keeps its
            // image when the pointer enters.
            if (Status == ButtonStatus.Normal)
            {
                Status = ButtonStatus.MouseOver;              //マウスオーバー状態へ遷移
            }
        }

        /// <summary>
        /// コントロール上からマウスポインタが離れたときに発生するイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);            //基底クラスのイベントハンドラを呼び出す

            // Leaving restores Normal only from MouseOver; a Clicked or Focused state survives the
            // pointer leaving.
            if (Status == ButtonStatus.MouseOver)
            {
                Status = ButtonStatus.Normal;                 //通常状態へ遷移
            }
        }

        /// <summary>
        /// マウスがコントロール上で移動するときに発生するイベント
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            //コントロール上で移動しても何もしない。
            //OnMouseEnter() や OnMouseLeave() が多く状態も変えるので必要だが
            //同時のコントロール上で移動は状態に関係しないので何もしない
        }

        /// <summary>
        /// コントロールがフォーカスを受け取ったっときに通知を受け取ります。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // The Enabled check keeps a disabled button that receives focus in Disable; an enabled
            // one moves to Focused even from Clicked or MouseOver.
            if (Enabled)
            {
                Status = ButtonStatus.Focused;                //フォーカス状態へ遷移
            }
        }

        /// <summary>
        /// コントロールがフォーカスを失ったっときに通知を受け取ります。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            // Losing focus resets any enabled state to Normal, including a Clicked state latched
            // by IsPressed.
            if (Enabled)
            {
                Status = ButtonStatus.Normal;                 //通常状態へ遷移
            }
        }

        /// <summary>
        /// Starts from the base Image and swaps in a state-specific image only when one is set, so
        /// a null ImageFocused, ImageMouseOver or ImageDisabled falls back to Image.
        /// </summary>
        protected override Image GetCurrentImage()
        {
            Image img = Image;

            switch (Status)
            {
                case ButtonStatus.Focused:
                    if (ImageFocused != null)
                    {
                        img = ImageFocused;
                    }
                    break;
                // Clicked has no image of its own and shows ImageMouseOver.
                case ButtonStatus.Clicked:
                case ButtonStatus.MouseOver:
                    if (ImageMouseOver != null)
                    {
                        img = ImageMouseOver;
                    }
                    break;
                case ButtonStatus.Disable:
                    if (ImageDisabled != null)
                    {
                        img = ImageDisabled;
                    }
                    break;
                case ButtonStatus.None:
                case ButtonStatus.Normal:
                    break;
                default:
                    break;
            }
            return img;
        }
        #endregion

        #region IButtonControl メンバ

        /// <summary>
        /// This value is only stored and returned; neither PerformClick nor the mouse handlers here
        /// apply it to a form.
        /// </summary>
        public DialogResult DialogResult
        {
            get
            {
                return dialogResult;
            }
            set
            {
                dialogResult = value;
            }
        }

        /// <summary>
        /// Updates IsDefault only when the value differs, and requests no repaint.
        /// </summary>
        public void NotifyDefault(bool value)
        {
            if (IsDefault != value)
            {
                IsDefault = value;               
            }
        }

        public void PerformClick()
        {
            // Raises Click through OnClick only when CanSelect is true, so a disabled or hidden
            // button ignores a click made from code; the state and image do not change.
            if (CanSelect)
            {
                OnClick(EventArgs.Empty);
            }
        }

        #endregion
    }

}
