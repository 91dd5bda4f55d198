/*
 * Shows one quality picker per JPEG image size and keeps the pickers and the camera in step in
 * both directions. setCameraController must be called first: it stores the controller that clicks
 * are sent to and subscribes updateValue to the camera model. A quality change from the model is
 * moved to the UI thread and routed to a picker by its Param code. A picker click maps back to the
 * same code and is sent as a setproperty action.
 */
using EDSDKLib;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
    /// <summary>
    /// 撮影時設定パネル -> [ファイル] -> [記録画質]
    /// </summary>
    public partial class JpegQuality : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Backing delegate for BackToMenu; the add and remove accessors are synchronized so
        /// subscribers can change from several threads.
        /// </summary>
        private EventHandler backToMenuHandler = null;
        public event EventHandler BackToMenu
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                backToMenuHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                backToMenuHandler -= value;
            }
        }

        private CameraController cameraController;

        public JpegQuality()
        {
            InitializeComponent();

            // Magenta pixels of the scale image become transparent so the panel background shows
            // through; the cast expects a Bitmap resource.
            if (null != this.pictureBoxScaleValue.Image)
            {
                ((Bitmap)this.pictureBoxScaleValue.Image).MakeTransparent(Color.Magenta);
            }

            // 各々のJpegQualityPickerにイベントハンドラを登録する
            this.jpegLarge.ValueChanged += new EventHandler(jpegPickerClicked);
            this.jpegMiddle1.ValueChanged += new EventHandler(jpegPickerClicked);
            this.jpegMiddle2.ValueChanged += new EventHandler(jpegPickerClicked);
            this.jpegSmall.ValueChanged += new EventHandler(jpegPickerClicked);
        }

        /// <summary>
        /// カメラコントローラをセットし、イベントを登録する。
        /// </summary>
        public void setCameraController(CameraController cameraController)
        {
            // Each call adds another subscription to the given model; nothing here removes one.
            this.cameraController = cameraController;
            cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
        }

        /// <summary>
        /// カメラコントローラのモデルから通知があった場合に呼ばれるハンドラ
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">プロパティ変更の情報を含むイベント引数</param>
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyID == EDSDK.PropID_JpegQuality)
            {
                // Model events can arrive on a non-UI thread. The same handler is queued on the
                // control's thread with the original arguments, and this call returns without
                // touching the pickers.
                if (this.InvokeRequired)
                {
                    PropertyChangedEventHandler propHandler = new PropertyChangedEventHandler(updateValue);
                    object[] objects = new object[2];
                    objects[0] = sender;
                    objects[1] = e;
                    BeginInvoke(propHandler, objects);
                    return;
                }
                // Codes 0, 5, 6 and 2 select jpegLarge, jpegMiddle1, jpegMiddle2 and jpegSmall,
                // the same codes jpegPickerClicked sends. Any other code is ignored, and
                // Invalidate redraws the updated picker.
                switch (e.Param)
                {
                    case 0:
                        this.jpegLarge.Value = (uint)e.Data;
                        this.jpegLarge.Invalidate();
                        break;
                    case 5:
                        this.jpegMiddle1.Value = (uint)e.Data;
                        this.jpegMiddle1.Invalidate();
                        break;
                    case 6:
                        this.jpegMiddle2.Value = (uint)e.Data;
                        this.jpegMiddle2.Invalidate();
                        break;
                    case 2:
                        this.jpegSmall.Value = (uint)e.Data;
                        this.jpegSmall.Invalidate();
                        break;
                }
            }
        }

        // [JPEG]の"■"のマークをクリックした時のイベントハンドラ
        private void jpegPickerClicked(object sender, EventArgs e)
        {
            // The if chain below is the inverse of the switch in updateValue: it turns the sending
            // picker back into its Param code.
            int point = 0;
            JpegQualityPicker jqPicker = (JpegQualityPicker)sender;

            if (jqPicker == this.jpegLarge)
            {
                point = 0;
            }
            if (jqPicker == this.jpegMiddle1)
            {
                point = 5;
            }
            if (jqPicker == this.jpegMiddle2)
            {
                point = 6;
            }
            if (jqPicker == this.jpegSmall)
            {
                point = 2;
            }
            // Clicks that arrive before setCameraController are dropped.
            if (null != this.cameraController)
            {
                // Sends the picker's ClickedValue under the property ID and code that updateValue
                // listens for.
                this.cameraController.actionPerformed(
                    "setproperty",
                    new PropertyChangedEventArgs(EDSDK.PropID_JpegQuality,
                                                 point,
                                                 4,
                                                 jqPicker.ClickedValue));
            }
        }

        private void btnReturn_Click(object sender, System.EventArgs e)
        {
            // Clicking Return does nothing when BackToMenu has no subscribers.
            if (this.backToMenuHandler != null)
            {
                this.backToMenuHandler(this, EventArgs.Empty);
            }
        }

    }
}
