/*
 * Provides the base window for picking an image quality from bitmap buttons and sending the choice
 * to the camera. A subclass supplies the buttons, each with a Tag holding a boxed uint quality
 * value. SetCameraController must be called before the load handler runs, so the window can read
 * the camera's description and current value. updateList hides the buttons whose value the camera
 * does not offer, updateValue follows changes pushed by the camera, and updateTitle with sizePaint
 * shows icons and pixel sizes for the hovered or focused value. Entering a button queues upload,
 * which sends the value through actionPerformed; mouseDown attaches a callback to that send, and
 * an AEMode change closes the window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using EDSDKLib;
using EOSUtility.View;

namespace EOSUtility
{
    /// <summary>
    /// OLCのImageQuality設定のウィンドウのベースクラスです。
    /// </summary>
    /// <remarks>
    /// 新規にセットウィンドウを追加する場合は本クラスを継承して作成してください。
    /// </remarks>
    public class OLCSetImageQualityBase : OLCSetBase
    {
        #region フィールド
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        // カメラコントローラ
        protected CameraController cameraController;
        
        /// <summary>
        /// Quality value the window treats as selected. It is set from the camera in load and in
        /// updateValue when a matching button is focused; upload never changes it.
        /// </summary>
        protected uint currentValue;

        // ボタン配列
        protected CustomControl.BitmapButton[] buttons;

        /// <summary>
        /// 現在表示している画素数の情報（画像）を取得/設定するフィールド。
        /// </summary>
        private Image mainImage = null;

        /// <summary>
        /// 現在表示している2つ目の画素数の情報（画像）を取得/設定するフィールド。
        /// </summary>
        private Image subImage = null;

        /// <summary>
        /// 現在表示している画素数の情報（サイズ）を取得/設定するフィールド。
        /// </summary>
        private Size mainImageSize = Size.Empty;

        /// <summary>
        /// 現在表示している2つ目の画素数の情報（サイズ）を取得/設定するフィールド。
        /// </summary>
        private Size subImageSize = Size.Empty;

        /// <summary>
        /// Completion callback for the next upload. mouseDown sets it, and upload clears it after
        /// passing it to actionPerformed, so at most one send carries it.
        /// </summary>
        private AsyncCallback callback;

        /// <summary>
        /// Button last entered, as recorded by onEnter; mouseDown compares the pressed control with
        /// it to decide whether to send at once.
        /// </summary>
        private object active;

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Removes the handler that SetCameraController attached, so the camera model no longer
            // calls into a disposed window.
            if (disposing && (cameraController != null))
            {
                cameraController.CameraModel.PropertyChanged -= updateValue;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OLCSetImageQualityBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.ClientSize = new System.Drawing.Size(310, 226);
            this.Name = "OLCSetImageQualityBase";
            this.Text = "OLCSetImageQuality";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public OLCSetImageQualityBase()
        {
            InitializeComponent();
        }

        // カメラコントローラを設定する
        public void SetCameraController(CameraController cameraController)
        {
            // Until this runs, load, updateTitle and upload return early because the controller is
            // null, so it must come before the load handler.
            this.cameraController = cameraController;
            this.cameraController.CameraModel.PropertyChanged += updateValue;
        }
        
        protected virtual void load(object sender, EventArgs e)
        {
            if (cameraController == null)
            {
                return;
            }
            
            // 現在を取得
            EDSDK.EdsPropertyDesc desc = cameraController.CameraModel.ImageQualityDesc;
            // Applies the same visibility filter used for description change events to the current
            // description, so only offered values are shown before the selection is made.
            updateList(this, new PropertyDescChangedEventArgs(EDSDK.PropID_ImageQuality, desc));

            // チェックを設定する
            uint current = cameraController.CameraModel.ImageQuality;
            // Finds the button whose Tag equals the current quality, shifts the window left and up
            // by that button's offset and makes the button active. Example: a window at (400, 300)
            // with the button at (60, 40) moves to (340, 260), putting the current choice where
            // the window's corner would have been.
            foreach (CustomControl.BitmapButton button in this.buttons)
            {
                if (button.Tag != null)
                {
                    // Unboxing requires each non-null Tag to hold a uint; any other boxed type
                    // throws InvalidCastException here and in the other handlers.
                    uint value = (uint)button.Tag;
                    if (value == current)
                    {
                        this.Location = new Point(this.Location.X - button.Location.X, this.Location.Y - button.Location.Y);
                        ActiveControl = button;
                    }
                }
            }
            currentValue = current;
            // The title shows the current value's icons and sizes until hovering or focus changes
            // it.
            updateTitle(currentValue);

            // Enter handlers are attached only after the initial active control is chosen. From
            // here on, each button entry queues an upload of that button's value.
            foreach (CustomControl.BitmapButton button in this.buttons)
            {
                button.Enter += onEnter;
            }
        }
        
        protected virtual void updateList(object sender, PropertyDescChangedEventArgs e)
        {
            if (e.PropertyID == EDSDK.PropID_ImageQuality)
            {
                // Camera events can arrive off the UI thread, so the call is re-posted to the UI
                // thread with the same arguments and this invocation stops.
                if (this.InvokeRequired)
                {
                    PropertyDescChangedEventHandler ev = updateList;
                    object[] args = new object[2] { sender, e };
                    BeginInvoke(ev, args);
                    return;
                }

                // 現在のEdsPropertyDesc
                EDSDK.EdsPropertyDesc desc = e.PropertyDesc;
                // One flag per button, set when any described value equals that button's Tag.
                bool[] exists = new bool[buttons.Length];
                for (int i = 0; i < exists.Length; i++) { exists[i] = false; }
                for (int i = 0; i < desc.NumElements; i++)
                {
                    // Every description entry the camera reports is examined, even past
                    // buttons.Length.
                    uint value = (uint)desc.PropDesc[i];
                    for (int j = 0; j < buttons.Length; j++)
                    {
                        if ((buttons[j].Tag != null) && (value == (uint)buttons[j].Tag))
                        {
                            exists[j] = true;
                        }
                    }
                }
                // Buttons with no match, including any with a null Tag, are hidden. For example, a
                // description listing only two values leaves visible only the buttons tagged with
                // those two values.
                for (int i = 0; i < exists.Length; i++)
                {
                    buttons[i].Visible = exists[i];
                }
            }
        }

        protected virtual void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == EDSDK.PropID_ImageQuality)
            {
                // Re-posts to the UI thread, as in updateList.
                if (this.InvokeRequired)
                {
                    PropertyChangedEventHandler ev = updateValue;
                    object[] args = new object[2] { sender, e };
                    this.BeginInvoke(ev, args);
                    return;
                }

                // Focuses the button matching the new value with onEnter detached around Focus, so
                // following the camera's own change doesn't queue an upload that sends the same
                // value back. If no button matches, neither focus nor currentValue changes.
                foreach (CustomControl.BitmapButton button in this.buttons)
                {
                    if ((button.Tag != null) && ((uint)(button.Tag) == (uint)e.Data))
                    {
                        button.Enter -= onEnter;
                        button.Focus();
                        currentValue = (uint)e.Data;
                        button.Enter += onEnter;
                        break;
                    }
                }
            }
            // An AEMode change closes this window, after the same UI-thread re-post.
            if (e.PropertyID == EDSDK.PropID_AEMode)
            {
                if (this.InvokeRequired)
                {
                    PropertyChangedEventHandler ev = updateValue;
                    object[] args = new object[2] { sender, e };
                    this.BeginInvoke(ev, args);
                    return;
                }
                this.Close();
            }
        }

        /// <summary>
        /// 指定した値のイメージを取得し、タイトルの表示内容を更新します。
        /// </summary>
        /// <param name="imageQuality">ImageQuality値</param>
        protected void updateTitle(uint imageQuality)
        {
            if (cameraController == null)
            {
                return;
            }
            
            // 設定から現在、該当するビットマップ画像は削除
            Image oldMainImage = this.mainImage;
            Image oldSubImage = this.subImage;
            this.mainImageSize = Size.Empty;
            this.mainImage = null;
            this.subImageSize = Size.Empty;
            this.subImage = null;

            // 画像ファイルを取得
            Image imgSizeRaw = CaptureResource.EU_IMG_SET_SIZE_RAW;
            Image imgSizeSRaw = CaptureResource.EU_IMG_SET_SIZE_SRAW;
            Image imgSizeMRaw = CaptureResource.EU_IMG_SET_SIZE_MRAW;
            Image imgSizeL = CaptureResource.EU_IMG_SET_SIZE_L;
            Image imgSizeM = CaptureResource.EU_IMG_SET_SIZE_M;
            Image imgSizeM1 = CaptureResource.EU_IMG_SET_SIZE_M1;
            Image imgSizeM2 = CaptureResource.EU_IMG_SET_SIZE_M2;
            Image imgSizeS = CaptureResource.EU_IMG_SET_SIZE_S;
            Image imgSizeS1 = CaptureResource.EU_IMG_SET_SIZE_S1;
            Image imgSizeS2 = CaptureResource.EU_IMG_SET_SIZE_S2;
            Image imgSizeS3 = CaptureResource.EU_IMG_SET_SIZE_S3;

            // K261はSRAWの取り扱いが異なる
            if (this.cameraController.CameraModel is CameraModelK261)
            {
                // For this model the M-RAW and S-RAW slots get the SRAW1 and SRAW2 icons; the
                // sizes still come from MiddleRawSize and SmallRawSize.
                imgSizeMRaw = CaptureResource.EU_IMG_SET_SIZE_SRAW1;
                imgSizeSRaw = CaptureResource.EU_IMG_SET_SIZE_SRAW2;
            }
            
            // Single-format values set only the main icon and size. Two-format values put the RAW
            // kind in main and the JPEG kind in sub, which is drawn after a plus sign. Any value
            // not listed, such as the 0 passed by mouseLeave and lostFocus, leaves all four fields
            // empty, so sizePaint draws nothing.
            switch (imageQuality)
            {
                // 単一フォーマットのケース
                // JPEG L
                case 0x00100F0F:
                case 0x00120F0F:
                case 0x00130F0F:
                    this.mainImageSize = cameraController.CameraModel.LargeJpegSize;
                    this.mainImage = imgSizeL;
                    this.subImageSize = Size.Empty;
                    this.subImage = null;
                    break;

                // JPEG M
                case 0x01120F0F:
                case 0x01130F0F:
                    this.mainImageSize = cameraController.CameraModel.MiddleJpegSize;
                    this.mainImage = imgSizeM;
                    this.subImageSize = Size.Empty;
                    this.subImage = null;
                    break;

                // JPEG M1
                case 0x05100F0F:
                    this.mainImageSize = cameraController.CameraModel.Middle1JpegSize;
                    this.mainImage = imgSizeM1;
                    this.subImageSize = Size.Empty;
                    this.subImage = null;
                    break;

                // JPEG M2
                case 0x06100F0F:
                    this.mainImageSize = cameraController.CameraModel.Middle2JpegSize;
                    this.mainImage = imgSizeM2;
                    this.subImageSize = Size.Empty;
                    this.subImage = null;
                    break;

                // JPEG S
                case 0x02100F0F:
                case 0x02120F0F:
                case 0x02130F0F:
                    this.mainImageSize = cameraController.CameraModel.SmallJpegSize;
                    this.mainImage = imgSizeS;
                    this.subImageSize = Size.Empty;
                    this.subImage = null;
                    break;

                // JPEG S1
                case 0x07120F0F:
                case 0x07130F0F:
                    // S1 takes the same SmallJpegSize as S; only the icon differs.
                    this.mainImageSize = cameraController.CameraModel.SmallJpegSize;
                    this.mainImage = imgSizeS1;
                    this.subImageSize = Size.Empty;
                    this.subImage = null;
                    break;

                // JPEG S2
                case 0x08130F0F:
                    this.mainImageSize = cameraController.CameraModel.Small2JpegSize;
                    this.mainImage = imgSizeS2;
                    this.subImageSize = Size.Empty;
                    this.subImage = null;
                    break;

                // JPEG S3
                case 0x09130F0F:
                    this.mainImageSize = cameraController.CameraModel.Small3JpegSize;
                    this.mainImage = imgSizeS3;
                    this.subImageSize = Size.Empty;
                    this.subImage = null;
                    break;
                
                // RAW
                case 0x00640F0F:
                    this.mainImageSize = cameraController.CameraModel.RawSize;
                    this.mainImage = imgSizeRaw;
                    this.subImageSize = Size.Empty;
                    this.subImage = null;                    
                    break;

                // M-RAW
                case 0x01640F0F:
                    this.mainImageSize = cameraController.CameraModel.MiddleRawSize;
                    this.mainImage = imgSizeMRaw;
                    this.subImageSize = Size.Empty;
                    this.subImage = null;
                    break;

                // S-RAW
                case 0x02640F0F:
                    this.mainImageSize = cameraController.CameraModel.SmallRawSize;
                    this.mainImage = imgSizeSRaw;
                    this.subImageSize = Size.Empty;
                    this.subImage = null;
                    break;
                
                // 2フォーマットのケース
                // RAW + JPEG
                case 0x00640010:
                case 0x00640012:
                case 0x00640013:
                    this.mainImageSize = cameraController.CameraModel.RawSize;
                    this.mainImage = imgSizeRaw;
                    this.subImageSize = cameraController.CameraModel.LargeJpegSize;                    
                    this.subImage = imgSizeL;
                    break;
                case 0x00640112:
                case 0x00640113:
                    this.mainImageSize = cameraController.CameraModel.RawSize;
                    this.mainImage = imgSizeRaw;
                    this.subImageSize = cameraController.CameraModel.MiddleJpegSize;
                    this.subImage = imgSizeM;
                    break;
                case 0x00640510:
                    this.mainImageSize = cameraController.CameraModel.RawSize;
                    this.mainImage = imgSizeRaw;
                    this.subImageSize = cameraController.CameraModel.Middle1JpegSize;
                    this.subImage = imgSizeM1;
                    break;
                case 0x00640610:
                    this.mainImageSize = cameraController.CameraModel.RawSize;
                    this.mainImage = imgSizeRaw;
                    this.subImageSize = cameraController.CameraModel.Middle2JpegSize;
                    this.subImage = imgSizeM2;
                    break;
                case 0x00640210:
                case 0x00640212:
                case 0x00640213:
                    this.mainImageSize = cameraController.CameraModel.RawSize;
                    this.mainImage = imgSizeRaw;
                    this.subImageSize = cameraController.CameraModel.SmallJpegSize;
                    this.subImage = imgSizeS;
                    break;
                case 0x00640712:
                case 0x00640713:
                    this.mainImageSize = cameraController.CameraModel.RawSize;
                    this.mainImage = imgSizeRaw;
                    // As in the single-format case, S1 pairs with SmallJpegSize.
                    this.subImageSize = cameraController.CameraModel.SmallJpegSize;
                    this.subImage = imgSizeS1;
                    break;
                case 0x00640813:
                    this.mainImageSize = cameraController.CameraModel.RawSize;
                    this.mainImage = imgSizeRaw;
                    this.subImageSize = cameraController.CameraModel.Small2JpegSize;
                    this.subImage = imgSizeS2;
                    break;
                case 0x00640913:
                    this.mainImageSize = cameraController.CameraModel.RawSize;
                    this.mainImage = imgSizeRaw;
                    this.subImageSize = cameraController.CameraModel.Small3JpegSize;
                    this.subImage = imgSizeS3;
                    break;

                // M-RAW + JPEG
                case 0x01640010:
                case 0x01640012:
                case 0x01640013:
                    this.mainImageSize = cameraController.CameraModel.MiddleRawSize;
                    this.mainImage = imgSizeMRaw;
                    this.subImageSize = cameraController.CameraModel.LargeJpegSize;
                    this.subImage = imgSizeL;
                    break;
                case 0x01640112:
                case 0x01640113:
                    this.mainImageSize = cameraController.CameraModel.MiddleRawSize;
                    this.mainImage = imgSizeMRaw;
                    this.subImageSize = cameraController.CameraModel.MiddleJpegSize;
                    this.subImage = imgSizeM;
                    break;
                case 0x01640510:
                    this.mainImageSize = cameraController.CameraModel.MiddleRawSize;
                    this.mainImage = imgSizeMRaw;
                    this.subImageSize = cameraController.CameraModel.Middle1JpegSize;
                    this.subImage = imgSizeM1;
                    break;
                case 0x01640610:
                    this.mainImageSize = cameraController.CameraModel.MiddleRawSize;
                    this.mainImage = imgSizeMRaw;
                    this.subImageSize = cameraController.CameraModel.Middle2JpegSize;
                    this.subImage = imgSizeM2;
                    break;
                case 0x01640210:
                case 0x01640212:
                case 0x01640213:
                    this.mainImageSize = cameraController.CameraModel.MiddleRawSize;
                    this.mainImage = imgSizeMRaw;
                    this.subImageSize = cameraController.CameraModel.SmallJpegSize;
                    this.subImage = imgSizeS;
                    break;
                case 0x01640712:
                case 0x01640713:
                    this.mainImageSize = cameraController.CameraModel.MiddleRawSize;
                    this.mainImage = imgSizeMRaw;
                    this.subImageSize = cameraController.CameraModel.SmallJpegSize;
                    this.subImage = imgSizeS1;
                    break;
                case 0x01640813:
                    this.mainImageSize = cameraController.CameraModel.MiddleRawSize;
                    this.mainImage = imgSizeMRaw;
                    this.subImageSize = cameraController.CameraModel.Small2JpegSize;
                    this.subImage = imgSizeS2;
                    break;
                case 0x01640913:
                    this.mainImageSize = cameraController.CameraModel.MiddleRawSize;
                    this.mainImage = imgSizeMRaw;
                    this.subImageSize = cameraController.CameraModel.Small3JpegSize;
                    this.subImage = imgSizeS3;
                    break;

                // S-RAW + JPEG
                case 0x02640010:
                case 0x02640012:
                case 0x02640013:
                    this.mainImageSize = cameraController.CameraModel.SmallRawSize;
                    this.mainImage = imgSizeSRaw;
                    this.subImageSize = cameraController.CameraModel.LargeJpegSize;
                    this.subImage = imgSizeL;
                    break;
                case 0x02640112:
                case 0x02640113:
                    this.mainImageSize = cameraController.CameraModel.SmallRawSize;
                    this.mainImage = imgSizeSRaw;
                    this.subImageSize = cameraController.CameraModel.MiddleJpegSize;
                    this.subImage = imgSizeM;
                    break;
                case 0x02640510:
                    this.mainImageSize = cameraController.CameraModel.SmallRawSize;
                    this.mainImage = imgSizeSRaw;
                    this.subImageSize = cameraController.CameraModel.Middle1JpegSize;
                    this.subImage = imgSizeM1;
                    break;
                case 0x02640610:
                    this.mainImageSize = cameraController.CameraModel.SmallRawSize;
                    this.mainImage = imgSizeSRaw;
                    this.subImageSize = cameraController.CameraModel.Middle2JpegSize;
                    this.subImage = imgSizeM2;
                    break;
                case 0x02640210:
                case 0x02640212:
                case 0x02640213:
                    this.mainImageSize = cameraController.CameraModel.SmallRawSize;
                    this.mainImage = imgSizeSRaw;
                    this.subImageSize = cameraController.CameraModel.SmallJpegSize;
                    this.subImage = imgSizeS;
                    break;
                case 0x02640712:
                case 0x02640713:
                    this.mainImageSize = cameraController.CameraModel.SmallRawSize;
                    this.mainImage = imgSizeSRaw;
                    this.subImageSize = cameraController.CameraModel.SmallJpegSize;
                    this.subImage = imgSizeS1;
                    break;
                case 0x02640813:
                    this.mainImageSize = cameraController.CameraModel.SmallRawSize;
                    this.mainImage = imgSizeSRaw;
                    this.subImageSize = cameraController.CameraModel.Small2JpegSize;
                    this.subImage = imgSizeS2;
                    break;
                case 0x02640913:
                    this.mainImageSize = cameraController.CameraModel.SmallRawSize;
                    this.mainImage = imgSizeSRaw;
                    this.subImageSize = cameraController.CameraModel.Small3JpegSize;
                    this.subImage = imgSizeS3;
                    break;
            }

            // Disposed after reassignment, so the fields never hold a disposed image when
            // sizePaint next reads them.
            if (oldMainImage != null) { oldMainImage.Dispose(); }
            if (oldSubImage != null) { oldSubImage.Dispose(); }
        }

        /// <summary>
        /// Shows the hovered button's value in the title; Refresh repaints at once so sizePaint
        /// reads the new fields. A button with a null Tag leaves the title unchanged.
        /// </summary>
        protected void mouseEnter(object sender, EventArgs e)
        {
            CustomControl.BitmapButton button = (CustomControl.BitmapButton)sender;
            if (button.Tag == null)
            {
                return;
            }
            uint imageQuality = (uint)button.Tag;
            this.updateTitle(imageQuality);
            this.Refresh();
        }

        /// <summary>
        /// Clears the title, because 0 matches no case in updateTitle; the current value's display
        /// is not restored.
        /// </summary>
        protected void mouseLeave(object sender, EventArgs e)
        {
            this.updateTitle(0);
            this.Refresh();
        }

        /// <summary>
        /// Same as mouseEnter, for keyboard or wheel focus, so the title follows the focused
        /// button.
        /// </summary>
        protected void gotFocus(object sender, EventArgs e)
        {
            CustomControl.BitmapButton button = (CustomControl.BitmapButton)sender;            
            if (button.Tag == null)
            {
                return;
            }
            uint imageQuality = (uint)button.Tag;
            this.updateTitle(imageQuality);
            this.Refresh();
        }

        /// <summary>
        /// Clears the title in the same way as mouseLeave.
        /// </summary>
        protected void lostFocus(object sender, EventArgs e)
        {
            this.updateTitle(0);
            this.Refresh();
        }

        protected void sizePaint(object sender, PaintEventArgs e)
        {
            SizeF mainSizeF = SizeF.Empty;
            SizeF subSizeF = SizeF.Empty;
            // Running x position: it starts at 5 and advances past each icon and text, so the
            // items follow left to right, all with their top at y 6.
            int px = 5;
            if (mainImage != null)
            {
                e.Graphics.DrawImage(mainImage, px, 6);
                px += mainImage.Width;
            }
            if (mainImageSize != Size.Empty)
            {
                String widthStr = mainImageSize.Width.ToString() + "x" + mainImageSize.Height.ToString();
                // A font is created on each paint and disposed in finally, even if measuring or
                // drawing throws.
                Font sizeFont = new Font(Control.DefaultFont.FontFamily, 12.0F);
                try
                {
                    mainSizeF = e.Graphics.MeasureString(widthStr, sizeFont);
                    // Centers the text in a 22-pixel band starting at y 6. A measured height of 18
                    // gives y = 6 + (22 - 18) / 2 = 8.
                    Point sizeLoc = new Point(px, (int)(6 + (22 - mainSizeF.Height) / 2.0F));
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    e.Graphics.DrawString(widthStr, sizeFont, new SolidBrush(Color.FromArgb(34, 34, 34)), sizeLoc);
                    px += (int)mainSizeF.Width;
                }
                finally
                {
                    sizeFont.Dispose();
                }
            }
            if (subImage != null)
            {
                // The plus sign is drawn only when a sub image exists, between the main text and
                // the sub icon.
                e.Graphics.DrawImage(CaptureResource.EU_IMG_SET_SIZE_PLUS, px, 6);
                px += CaptureResource.EU_IMG_SET_SIZE_PLUS.Width;
                e.Graphics.DrawImage(subImage, px, 6);
                px += subImage.Width;
            }
            // This is the last item, so px is not advanced after it.
            if (subImageSize != Size.Empty)
            {
                String widthStr = subImageSize.Width.ToString() + "x" + subImageSize.Height.ToString();
                Font sizeFont = new Font(Control.DefaultFont.FontFamily, 12.0F);
                try
                {
                    subSizeF = e.Graphics.MeasureString(widthStr, sizeFont);
                    Point sizeLoc = new Point(px, (int)(6 + (22 - subSizeF.Height) / 2.0F));
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    e.Graphics.DrawString(widthStr, sizeFont, new SolidBrush(Color.FromArgb(34, 34, 34)), sizeLoc);                    
                }
                finally
                {
                    sizeFont.Dispose();
                }
            }
        }

        protected void mouseDown(object sender, MouseEventArgs e)
        {
            // Set before the check, so if no upload happens now, the next upload that runs, such
            // as one queued by onEnter, carries this callback.
            this.callback = closeWindow;

            // Pressing the button that onEnter last recorded sends its value at once with the
            // callback.
            if (this.active == sender)
            {
                this.upload(sender, EventArgs.Empty);    
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Wheel down (negative Delta) moves forward through tab stops and wheel up moves back,
            // wrapping at the ends. The newly selected button's Enter then queues an upload, so
            // scrolling changes the camera's setting.
            SelectNextControl(ActiveControl, e.Delta < 0, true, true, true);
        }

        private void onEnter(object sender, EventArgs e)
        {
            this.active = sender;
            EventHandler ev = upload;
            object[] args = new object[2] { sender, e };
            // BeginInvoke defers upload until the current message is handled, so upload reads
            // this.callback at that later time rather than now.
            this.BeginInvoke(ev, args);
        }

        private void upload(object sender, EventArgs e)
        {
            if (cameraController == null)
            {
                return;
            }
            
            CustomControl.BitmapButton button = (CustomControl.BitmapButton)sender;
            if (button.Tag == null) { return; }
            uint value = (uint)button.Tag;
            // The value is sent only if the camera's current description lists it; otherwise
            // nothing is sent and callback stays set.
            EDSDK.EdsPropertyDesc desc = cameraController.CameraModel.ImageQualityDesc;
            for (int i = 0; i < desc.NumElements; i++)
            {
                if (value == desc.PropDesc[i])
                {
                    PropertyChangedEventArgs ev = new PropertyChangedEventArgs(EDSDK.PropID_ImageQuality, 0, 4, value);
                    cameraController.actionPerformed("setproperty", ev, this.callback);
                    // Cleared so the callback is used for this send only.
                    this.callback = null;
                    break;
                }
            }
        }
    }
}
