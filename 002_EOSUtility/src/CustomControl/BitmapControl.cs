/*
 * A PictureBox that works as an image button. It tracks a ButtonStatus from mouse, focus and
 * enabled events and paints the image registered for that status. Each status change goes through
 * BtnStatus, which stores the value and invalidates the control. OnPaint then asks GetCurrentImage
 * for the image, optionally makes TransparentColor transparent, draws it at the top-left, and
 * applies the mask region from imageMask when one exists. Mouse capture is shared state:
 * OnMouseDown sets Capture and CapturingMouse, OnMouseMove keeps capture while it is set, and
 * OnMouseUp and the Enabled setter clear it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace CustomControl
{
	/// <summary>
	/// CustomControl の概要の説明です。
	/// </summary>
  public class BitmapControl : PictureBox
  {
    //イメージを作っておく
    private Image imageNormal;
    private Image imageClicked;
    private Image imageFocused;
    private Image imageMouseOver;
    private Image imageDisabled;
    /// <summary>
    /// Color.Empty means OnPaint makes no colour transparent.
    /// </summary>
    private Color transparentColor = Color.Empty;
    //リージョン
    private ImageMaskRegion imageMask;
    /// <summary>
    /// True from a left-button press on this control until the release, or until the control is
    /// disabled.
    /// </summary>
    private bool CapturingMouse;

    /// <summary>
    /// None makes GetCurrentImage return null, so nothing is drawn over the base PictureBox paint.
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
    /// Starts as Normal; code should change it through BtnStatus so the control is repainted.
    /// </summary>
    protected ButtonStatus status = ButtonStatus.Normal;
    /// <summary>
    /// コンポーネント デザイナ変数です。
    /// </summary>
    private System.ComponentModel.Container components = null;

    public BitmapControl()
    {
      // この呼び出しは、Windows.Forms フォーム デザイナで必要です。
      InitializeComponent();

      // Created here because the ImageMask property and OnPaint dereference imageMask without a
      // null check.
      imageMask = new ImageMaskRegion();
      // WinForms rejects a transparent BackColor unless this style is set first, so this call must
      // precede the next line.
      this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);
      this.BackColor = Color.Transparent;
      this.ForeColor = Color.Transparent;
    }
    
    /// <summary>
    /// 使用されているすべてのリソースを解放します。
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region コンポーネント デザイナで生成されたコード
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
    }
    #endregion
    //以上は線形にあるコントロールのまま
    #region override メソッド

    /// <summary>
    /// コントロールの有効状態を指定します。
    /// </summary>
    [Browsable(false)]
    public new bool Enabled
    {
      get{ return base.Enabled;}
      // Assigning base.Enabled raises OnEnabledChanged, which sets Normal or Disable. This setter
      // then runs and refines the result, choosing Focused when the control has focus.
      set
      {
        base.Enabled = value;
        if (value == true )
        {
          if ( this.Focused == true )
            BtnStatus = ButtonStatus.Focused;
          else
            BtnStatus = ButtonStatus.Normal;
        }
        else
        {
          BtnStatus = ButtonStatus.Disable;
          // Disabling ends any press in progress, so a later mouse up does not move a disabled
          // button to Focused.
          CapturingMouse = false;
          this.Capture = false;
        }
      }
    }

    /// <summary>
    /// 使用すべきイメージ
    /// </summary>
    [Browsable(false)]
    public new Image Image
    {
      get{ return base.Image; }
      set{ base.Image = value ; }
    }

    #endregion
    //以下はイメージを設定する系
    #region イメージ設定関数
    //使用すべきイメージ
    /// <summary>
    /// 通常時のイメージを設定します
    /// </summary>
    [Category("Appearance"),
    Description("通常時のイメージを設定します"),
    Browsable(true),
    RefreshProperties(RefreshProperties.Repaint)]
    public Image ImageNormal
    {
      get{ return imageNormal; }
      set{ imageNormal = value; }
    }
    

    /// <summary>
    /// ボタンがマウスオーバーされたときのイメージを設定します
    /// </summary>
    [Category("Appearance"),
    Description("ボタンがマウスオーバーされたときのイメージを設定します"),
    Browsable(true),
    RefreshProperties(RefreshProperties.Repaint)]
    public Image ImageMouseOver
    {
      get{ return  imageMouseOver; }
      set{ imageMouseOver = value; }
    }
    
    /// <summary>
    /// ボタンがフォーカスされたときのイメージを設定します
    /// </summary>
    [Category("Appearance"),
    Description("ボタンがフォーカスされたときのイメージを設定します"),
    Browsable(true),
    RefreshProperties(RefreshProperties.Repaint)]
    public Image ImageFocused
    {
      get{ return  imageFocused; }
      set{ imageFocused = value; }
    }

    /// <summary>
    /// ボタンがクリックされたときのイメージを設定します
    /// </summary>
    [Category("Appearance"),
    Description("ボタンがクリックされたときのイメージを設定します"),
    Browsable(true),
    RefreshProperties(RefreshProperties.Repaint)]
    public Image ImageClicked
    {
      get{ return imageClicked; }
      set{ imageClicked = value; }
    }

    /// <summary>
    /// ボタンが無効状態のときのイメージを設定します
    /// </summary>
    [Category("Appearance"),
    Description("ボタンが無効状態のときのイメージを設定します"),
    Browsable(true),
    RefreshProperties(RefreshProperties.Repaint)]
    public Image ImageDisabled
    {
      get{ return  imageDisabled; }
      set{ imageDisabled = value; }
    }

    /// <summary>
    /// 描画されたときに透明に表示される色です
    /// </summary>
    [Category("Appearance"),
    Description("描画されたときに透明に表示される色です"),
    Browsable(true),
    RefreshProperties(RefreshProperties.Repaint)]
    public Color TransparentColor
    {
      get{ return transparentColor; }
      set{ transparentColor = value; }
    }

    /// <summary>
    /// リージョンを作成するマスクパターン
    /// </summary>
    [Category("Appearance"),
    Description("リージョンを作成するマスクパターン"),
    Browsable(true),
    RefreshProperties(RefreshProperties.Repaint)]
    public Image ImageMask
    {
      // Only stored in imageMask here; the resulting region is applied at the next paint.
      get{ return imageMask.ImageMask; }
      set{ imageMask.ImageMask = value ;}
    }
    #endregion
    //以下はイベント系
    #region イベントハンドラ
    private ButtonStatus BtnStatus
    {
      get{ return status; }
      set
      {
        // Every assignment invalidates, even with an unchanged value, which is why the mouse
        // handlers compare before assigning.
        status = value;
        //何かあると再描画
        this.Invalidate();
      }
    }
    /// <summary>
    /// ボタンを描画
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      // The base paint draws base.Image first; the status image is drawn over it.
      base.OnPaint(e);
      // The cast needs the status images to be Bitmap instances; any other Image type throws
      // InvalidCastException.
      Bitmap bitmap = (Bitmap)GetCurrentImage(BtnStatus);
      if(bitmap != null )
      {
        //環境
        if ( transparentColor != Color.Empty )
          bitmap.MakeTransparent(transparentColor);
        // Drawn at the bitmap's own size from the origin, without scaling to the control's size.
        e.Graphics.DrawImage(bitmap, 0, 0,bitmap.Width,bitmap.Height);
      }
      Region rg = imageMask.MaskRegion;
      // A null region leaves the current Region in place, so an earlier mask stays until a new
      // region is produced.
      if ( rg != null )
        this.Region = rg;
    }
    
    /// <summary>
    /// マウスが押されたときの処理
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      // Only the left button captures the mouse and shows the Clicked image.
      if ( e.Button == MouseButtons.Left)
      {
        this.Capture = true;
        CapturingMouse = true;
        BtnStatus = ButtonStatus.Clicked;
      }
    }
    
    /// <summary>
    /// マウスが離されたときの処理
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      // Only a press that started on this control turns into Focused on release, but capture is
      // always ended.
      if ( CapturingMouse == true )
      {
        BtnStatus = ButtonStatus.Focused;
      }
      CapturingMouse = false;
      this.Capture = false;
    }
    
    /// <summary>
    /// マウスが移動したときの処理
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      if ( CapturingMouse == true )
      {
        //キャプチャ中
        Rectangle rect = new Rectangle(0,0,this.Width,this.Height);
        bool isContainsCoordinates = rect.Contains(new Point(e.X,e.Y));
        // During a press the status is normally Clicked, so it stays Clicked. Only a status
        // already moved away from Clicked becomes Focused when the pointer is inside. Outside the
        // bounds the status is left as is.
        if ((isContainsCoordinates)&&( BtnStatus != ButtonStatus.Clicked ))
        {
          if ( BtnStatus != ButtonStatus.Focused )
          {
            BtnStatus = ButtonStatus.Focused;
          }
        }
        // Capture is reasserted on each move while the button is held.
        this.Capture = true;
      }
      else
      {
        //通常の移動時
        if ((!this.Focused)&&( BtnStatus != ButtonStatus.MouseOver))
          BtnStatus = ButtonStatus.MouseOver;
      }
    }
    
    /// <summary>
    /// マウスがはずれたときの処理
    /// </summary>
    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      //キャプチャ中でもフォーカスやキャプチャがないとき
      if ((!CapturingMouse)&&(!Focused))
      {
        if ( Enabled == true )
          BtnStatus = ButtonStatus.Normal;
      }
    }
    
    /// <summary>
    /// ボタンがフォーカスを得たときの処理
    /// </summary>
    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
      //ボタンがフォーカスを得たとき
      if ( Enabled == true )
        BtnStatus = ButtonStatus.Focused;
    }
    
    /// <summary>
    /// ボタンがフォーカスを失ったときの処理
    /// </summary>
    protected override void OnLostFocus(EventArgs e)
    {
      base.OnLostFocus(e);
      //ボタンがFocusを失ったとき
      if (Enabled == true)
        BtnStatus = ButtonStatus.Normal;
    }
    
    /// <summary>
    /// ボタンが有効になったりならなかったしたときの処理
    /// </summary>
    protected override void OnEnabledChanged(EventArgs e)
    {
      base.OnEnabledChanged(e);
      // This ignores focus; the Enabled setter corrects that afterwards when this class's setter
      // made the change.
      if (Enabled == true )
        BtnStatus = ButtonStatus.Normal;
      else
        BtnStatus = ButtonStatus.Disable;
    }
    #endregion
    //以下はイメージ関連の関数
    #region イメージ関連の関数
    /// <summary>
    /// 状態に合ったイメージを返す
    /// </summary>
    private Image GetCurrentImage(ButtonStatus bs)
    {
      // ImageNormal is the default, so a status whose own image is null falls back to it. Example:
      // in Clicked with ImageClicked null and ImageFocused set, the focused image is drawn; with
      // both null, the normal image is drawn.
      Image im = ImageNormal;
      switch(bs)
      {
        case ButtonStatus.None:
          im = null;
          break;
        case ButtonStatus.Normal:
          if(ImageNormal != null)
            im = ImageNormal;
          break;
        case ButtonStatus.Clicked:
          if(ImageClicked != null)
            im = ImageClicked;
          else if(ImageFocused != null)
            im = ImageFocused;
          break;
        case ButtonStatus.MouseOver:
          if(ImageMouseOver != null)
            im = ImageMouseOver;
          break;
        case ButtonStatus.Disable:
          if(ImageDisabled != null)
            im = ImageDisabled;
          break;
        case ButtonStatus.Focused:
          if(ImageFocused != null)
            im = ImageFocused;
          break;
      }
      return im;
    }
    #endregion
    //以下はその他の関数
    #region 線形以外の関数
    /// <summary>
    ///  指定したContentAlignmentでのテキストを描画するための左上座標を返します。
    /// </summary>
    private Point CalcTextTopLeft(ContentAlignment align , Rectangle rect ,Size size )
    {
      // Computes the offset inside rect for the alignment, then shifts it by rect.Left and
      // rect.Top. Example: rect (10,20,100,40), size 30x10, MiddleCenter gives X=(100-30)/2+10=45
      // and Y=(40-10)/2+20=35. A size larger than rect gives negative offsets, and integer
      // division truncates.
      Point result = new Point(0,0);
      switch(align)
      {
        case ContentAlignment.BottomCenter:
          result.X = ( rect.Width - size.Width ) / 2;
          result.Y = rect.Height - size.Height;
          break;
        case ContentAlignment.BottomLeft:
          result.X = 0;
          result.Y = rect.Height - size.Height;
          break;
        case ContentAlignment.BottomRight:
          result.X = rect.Width - size.Width;
          result.Y = rect.Height - size.Height;
          break;
        case ContentAlignment.MiddleCenter:
          result.X = ( rect.Width - size.Width ) / 2;
          result.Y = ( rect.Height - size.Height ) /2 ;
          break;
        case ContentAlignment.MiddleLeft:
          result.X = 0;
          result.Y = ( rect.Height - size.Height ) /2 ;
          break;
        case ContentAlignment.MiddleRight:
          result.X = rect.Width - size.Width;
          result.Y = ( rect.Height - size.Height ) /2 ;
          break;
        case ContentAlignment.TopCenter:
          result.X = ( rect.Width - size.Width ) /2 ;
          result.Y = 0;
          break;
        case ContentAlignment.TopLeft:
          result.X = 0 ;
          result.Y = 0;
          break;
        case ContentAlignment.TopRight:
          result.X = rect.Width - size.Width;
          result.Y = 0;
          break;
      }//switch
      result.X += rect.Left;
      result.Y += rect.Top;

      return result;
    }
    #endregion
  }

}
