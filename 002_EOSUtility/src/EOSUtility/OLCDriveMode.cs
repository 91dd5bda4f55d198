/*
 * Shows the camera's drive mode as a 27 by 27 icon with a pull-down arrow, and opens a drive-mode
 * picker on right click. setCameraController must be called first: it subscribes to the camera
 * model's value and descriptor change events, loads the enabled icon set and picks the self-timer
 * icons. Every drive-mode value or descriptor change, mouse enter or leave, and picker close
 * redraws the control's own bitmap through updateDriveModeImage. Whether the stored descriptor has
 * any elements decides between the normal and disabled icons and arrow.
 */
using System;
using EDSDKLib;
using System.Windows.Forms;
using System.Drawing;


namespace EOSUtility
{
    class OLCDriveMode:PictureBox
    {


        /// <summary>
        /// LowIconには変更するかどうかのプロパティ
        /// </summary>
        private bool driveModeLowIconType;
        /// <summary>
        /// Icon drawn for SelfTimer, chosen by setIconSelfTimer from the camera model's
        /// selfTimerIconIndex.
        /// </summary>
        private Image selfTimerIcon;
        /// <summary>
        /// Icon drawn for SelfTimer2; it differs from imageSelfTimer2 only when selfTimerIconIndex
        /// is 3.
        /// </summary>
        private Image selfTimer2Icon;
        private CameraController cameraController;
        /// <summary>
        /// Last drive-mode value received through updateValue, matched against EdsDriveMode and
        /// EdsDriveModeEX values when drawing.
        /// </summary>
        private UInt32 driveMode;
        /// <summary>
        /// Last drive-mode descriptor received through updateList; a NumElements of 0 selects the
        /// disabled icons and arrow. Until the first descriptor event it holds its default value.
        /// </summary>
        private EDSDK.EdsPropertyDesc descDrvMode;

        //画像
        private Image imageSelfTimer;
        private Image imageSelfTimerRem;
        private Image imageSelfTimer2;
        private Image imageSelfTimer10;
        private Image imageSelfTimerCustom;
        private Image imageRemSelfTimer;
        private Image imageRemSelfTimer2;
        private Image imageDriveOne;
        private Image imageDriveConti;
        private Image imageDriveContiHight;
        private Image imageDriveContiLow;
        private Image imageDriveSilent;


        /// <summary>
        /// The bitmap matches the control size and is the surface updateDriveModeImage clears and
        /// draws into.
        /// </summary>
        public OLCDriveMode()
        {
            Size = new Size(27, 27);
            Image = new Bitmap(Size.Width, Size.Height);
        }

        /// <summary>
        /// CameraControllerのセットと初期化
        /// </summary>
        public void setCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
             // Both events can be raised off the UI thread; the handlers re-post themselves with
             // BeginInvoke.
             cameraController.CameraModel.PropertyChanged += updateValue;
             cameraController.CameraModel.PropertyDescChanged += updateList;
             // Must run before setIconSelfTimer, which copies these image fields; called later,
             // the self-timer icons would still be null.
             setImageDriveModeSetting();
             driveModeLowIconType = cameraController.CameraModel.IsDriveModeLowIcon;
             setIconSelfTimer();
        }

        /// <summary>
        /// Called only from setCameraController, so later switches between the enabled and disabled
        /// image sets leave these two fields as first chosen. Example: index 3 sets both to the
        /// remote variants, while 0 or any unlisted index falls to the default with imageSelfTimer
        /// and imageSelfTimer2.
        /// </summary>
        private void setIconSelfTimer()
        {
            selfTimer2Icon = imageSelfTimer2;
            switch (cameraController.CameraModel.selfTimerIconIndex)
            {
                case 1://10秒
                    selfTimerIcon = imageSelfTimer10;
                    break;
                case 2://リモート
                    selfTimerIcon = imageSelfTimerRem;
                    break;
                case 3://リモート２秒
                    selfTimerIcon = imageRemSelfTimer;
                    selfTimer2Icon = imageRemSelfTimer2;
                    break;
                case 4://リモート
                    selfTimerIcon = imageRemSelfTimer;
                    break;
                default:
                    selfTimerIcon = imageSelfTimer;
                    break;
            }
        }

        /// <summary>
        /// driveModeの画像を設定
        /// </summary>
        private void setImageDriveModeSetting()
        {
            // Enabled set; updateDriveModeImage reloads it on every redraw where the descriptor
            // has elements.
            imageSelfTimer = CaptureResource.EU_DRV_TIME_N;
            imageSelfTimerRem = CaptureResource.EU_DRV_TIME_10;
            imageSelfTimer2 = CaptureResource.EU_DRV_TIME2_N;
            imageSelfTimer10 = CaptureResource.EU_DRV_TIME10_N;
            imageSelfTimerCustom = CaptureResource.EU_DRV_TIME_CUSTOM;
            imageRemSelfTimer = CaptureResource.EU_DRV_REMOCON_TIME;
            imageRemSelfTimer2 = CaptureResource.EU_DRV_REMOCON_TIME2;
            imageDriveOne = CaptureResource.EU_DRV_ONE_N;
            imageDriveConti = CaptureResource.EU_DRV_NORMAL_N;
            imageDriveContiHight = CaptureResource.EU_DRV_HIGHT_N;
            imageDriveContiLow = CaptureResource.EU_DRV_LOW_N;
            imageDriveSilent = CaptureResource.EU_DRV_S_N;
        }

        /// <summary>
        /// disableのdriveModeの画像を設定
        /// </summary>
        private void setDisableImageDriveModeSetting()
        {
            // Disabled set, used when the descriptor lists no selectable modes; the two remote
            // self-timer icons are the same in both sets.
            imageSelfTimer = CaptureResource.EU_DRV_TIME_D;
            imageSelfTimerRem = CaptureResource.EU_DRV_TIME_10_D;
            imageSelfTimer2 = CaptureResource.EU_DRV_TIME2_D;
            imageSelfTimer10 = CaptureResource.EU_DRV_TIME10_D;
            imageSelfTimerCustom = CaptureResource.EU_DRV_TIME_CUSTOM_D;
            imageRemSelfTimer = CaptureResource.EU_DRV_REMOCON_TIME;
            imageRemSelfTimer2 = CaptureResource.EU_DRV_REMOCON_TIME2;
            imageDriveOne = CaptureResource.EU_DRV_ONE_D;
            imageDriveConti = CaptureResource.EU_DRV_NORMAL_D;
            imageDriveContiHight = CaptureResource.EU_DRV_HIGHT_D;
            imageDriveContiLow = CaptureResource.EU_DRV_LOW_D;
            imageDriveSilent = CaptureResource.EU_DRV_S_D;
        }


        /// <summary>
        /// Loads the image set that matches descDrvMode, draws the icon for driveMode at the
        /// top-left, adds the arrow, then invalidates so the PictureBox repaints its Image.
        /// </summary>
        private void updateDriveModeImage()
        {
            // Draws straight into the control's own bitmap after clearing it, so an unmatched
            // drive mode in the default case shows only the arrow.
            Graphics g = Graphics.FromImage(Image);
            g.Clear(Color.Transparent);
            Point imageLocate = new Point(0, 0);

            if (descDrvMode.NumElements == 0)
            {
                setDisableImageDriveModeSetting();
            }
            else
            {
                setImageDriveModeSetting();
            }

            switch (driveMode)
            {
                case (uint)EDSDK.EdsDriveMode.Single://DriveMode.SINGLE
                    g.DrawImage(imageDriveOne, imageLocate);
                    break;
                case (uint)EDSDK.EdsDriveMode.Continuous://DriveMode.CONTI
                    g.DrawImage(imageDriveConti, imageLocate);
                    break;
                case (uint)EDSDK.EdsDriveMode.ContinuousHighSpeed://DriveMode.CONTI_HIGHT
                    g.DrawImage(imageDriveContiHight, imageLocate);
                    break;
                case (uint)EDSDK.EdsDriveMode.ContinuousLowSpeed://DriveMode.CONTI_LOW
                    // The low-speed icon is used only when the camera model reports
                    // IsDriveModeLowIcon; otherwise low-speed continuous shows the plain
                    // continuous icon.
                    if (driveModeLowIconType)
                    {
                        g.DrawImage(imageDriveContiLow, imageLocate);
                    }
                    else
                    {
                        g.DrawImage(imageDriveConti, imageLocate);
                    }
                    break;
                case (uint)EDSDK.EdsDriveMode.ContinuousSilent://DriveMode.CONTI_SILENT
                    g.DrawImage(imageDriveSilent, imageLocate);
                    break;
                case (uint)EDSDK.EdsDriveModeEX.TimerCustom://DriveMode.TIME_CUSTOM
                    g.DrawImage(imageSelfTimerCustom, imageLocate);
                    break;
                case (uint)EDSDK.EdsDriveModeEX.SelfTimer://DriveMode.SELF_TIME)
                    g.DrawImage(selfTimerIcon, imageLocate);
                    break;
                case (uint)EDSDK.EdsDriveModeEX.SelfTimer2://DriveMode.SELF_TIME2
                    g.DrawImage(selfTimer2Icon, imageLocate);
                    break;
                default:
                    break;
            }
            drawArrowImage(g);
            // The Graphics is released before Invalidate, so the repaint sees the finished bitmap.
            g.Dispose();

            Invalidate();
        }


        /// <summary>
        /// Draws the arrow in the bottom strip starting at y 20, only when release is not OnCamera,
        /// the same release condition OnMouseDown checks. D is drawn when the descriptor has no
        /// elements, R while the cursor is over the control, N otherwise.
        /// </summary>
        private void drawArrowImage(Graphics g)
        {
            Point imageLocate = new Point(0, 20);

            if (cameraController.CameraModel.TypeOfRelease != TypeOfRelease.OnCamera)
            {
                if (descDrvMode.NumElements != 0)
                {
                    if (IsContainsMouseCursor() == true)
                    {
                        g.DrawImage(CaptureResource.EU_PULLDOWN_MARK_R, imageLocate);
                    }
                    else
                    {
                        g.DrawImage(CaptureResource.EU_PULLDOWN_MARK_N, imageLocate);
                    }
                }
                else
                {
                    g.DrawImage(CaptureResource.EU_PULLDOWN_MARK_D, imageLocate);
                }
            }
        }


        /// <summary>
        /// Reads the real cursor position instead of trusting the mouse event, so the arrow matches
        /// where the cursor is when the redraw happens. Returns false once disposed, so
        /// PointToClient is never called on a disposed control.
        /// </summary>
        private bool IsContainsMouseCursor()
        {

            if (IsDisposed)
            {
                return false;
            }


            Point pos = Control.MousePosition;                    // マウスカーソルの現在位置
            Point clientPos = PointToClient(pos);          // クライアント領域上での位置

            return ClientRectangle.Contains(clientPos);    // クライアント領域にマウスカーソルがあれば、真
        }



        /// <summary>
        /// Redraws so the arrow switches to its hover variant.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            updateDriveModeImage();
        }

        /// <summary>
        /// Redraws so the arrow returns to its normal variant.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            updateDriveModeImage();
        }


        /// <summary>
        /// イベント発生元
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">引数</param>
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            // Only drive-mode changes matter; other property IDs are ignored.
            if (e.PropertyID == (uint)EDSDK.PropID_DriveMode)
            {
                // Off the UI thread, the same handler is posted with the same arguments and this
                // call returns; the posted call passes this check and does the update.
                if (this.InvokeRequired)
                {
                    PropertyChangedEventHandler g;
                    g = new PropertyChangedEventHandler(updateValue);
                    this.BeginInvoke(g, new object[] { sender, e }); return;
                }

                driveMode = (uint)e.Data;
                updateDriveModeImage();

            }
        }

        private void updateList(object sender, PropertyDescChangedEventArgs e)
        {
            // Same thread handoff as updateValue; the stored descriptor decides which icon set and
            // arrow appear.
            if (e.PropertyID == (uint)EDSDK.PropID_DriveMode)
            {
                if (this.InvokeRequired)
                {
                    PropertyDescChangedEventHandler g;
                    g = new PropertyDescChangedEventHandler(updateList);
                    this.BeginInvoke(g, new object[] { sender, e }); return;
                }
                descDrvMode = e.PropertyDesc;
                updateDriveModeImage();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The picker opens only when release is not OnCamera and the model's drive-mode
                // descriptor lists at least one mode.
                if (this.cameraController.CameraModel.TypeOfRelease != TypeOfRelease.OnCamera &&
                    cameraController.CameraModel.DriveModeDesc.NumElements != 0)
                {
                    OLCSetDriveMode olc = new OLCSetDriveMode();
                    olc.SetCameraController(cameraController);
                    Point constructedPoint = Parent.PointToScreen(new Point(Left, Top));
                    // Example: a control at screen point (100, 200) places the picker at (100,
                    // 214), since 27 minus 13 is 14, and moves the cursor to (112, 224).
                    Point pullDownPoint = new Point(constructedPoint.X, constructedPoint.Y + Size.Height - 13);
                    olc.Left = pullDownPoint.X;
                    olc.Top = pullDownPoint.Y;
                    Cursor.Position = new Point(pullDownPoint.X + 12, pullDownPoint.Y + 10);
                    // The picker is shown modelessly, so this handler is the point where the icon
                    // learns the picker is gone.
                    olc.FormClosed += setDrvMode_FormClosed;
                    olc.Show();
                }
            }

        }
    


        /// <summary>
        /// Redraws when the picker closes, so the arrow reflects where the cursor now is.
        /// </summary>
        private void setDrvMode_FormClosed(object sender,  FormClosedEventArgs e)
        {
            updateDriveModeImage();
        }
    }
}
