/*
 * Shows the camera's magnified live-view frames and lets the user move, rotate and act on them. A
 * controller is attached with SetCameraController before the form loads. Frames then arrive
 * through OnUpdateImage, often on another thread, while property, AF-result and warning events
 * from the camera model are marshalled to the UI thread. Each frame is rotated to the rotation
 * shared through LiveViewAdopter before display, so getClickPosition, getFocusRect, rotateRect and
 * the Move methods undo that rotation when turning clicks, drags and keys into zoom-position,
 * white-balance and AF commands. Fields such as latestZoomFactor, lvAfMode and afMode cache camera
 * state that the handlers read without going back to the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

using EDSDKLib;
using System.IO;

namespace EOSUtility
{
	/// <summary>
	/// ユーザーアプリケーションはこのフォームを表示する前に CameraController クラスを使用し
	/// CameraModel クラスを設定しなければならない。
	/// <seealso cref="EOSUtility.CameraController"/>
	/// <seealso cref="EOSUtility.CameraModel"/>
	/// </summary>
	public partial class ZoomView : Form
	{
        #region 画像回転
        /// <summary>画像回転フラグ</summary>
        private RotateFlipType rotateType = RotateFlipType.RotateNoneFlipNone;
        #endregion

		/// <summary>スポイトのCursor</summary>
        private Cursor spoitCursor;

		/// <summary>
		/// カメラ制御のインスタンス
		/// </summary>
		private CameraController cameraController;

		/// <summary>コントロールパネルを隠しているかどうか</summary>
		private bool isControlMinimized = false;

		/// <summary>実際のカメラから直近でダウンロードされたライブビューのフォーカスポイント</summary>
		private Point focusPoint = Point.Empty;
		/// <summary>実際のカメラから直近でダウンロードされたライブビューのイメージポイント</summary>
		private Point imagePoint = Point.Empty;

		/// <summary>
		/// 実際のカメラから直近でダウンロードされたライブビューの有効範囲
		/// <para>EVF_ZOOMRECT</para>
		/// </summary>
		private Rectangle zoomRect = Rectangle.Empty;

		/// <summary>直近で取得したライブビューの拡大倍率(CameraModel経由ではない）</summary>
		private int latestZoomFactor;

		/// <summary>フォーカスポイントを制御するための基準となるLargeJpegサイズ</summary>
		private Size baseSize = Size.Empty;

		/// <summary>クイックフォーカスのフォーカス情報</summary>
		EDSDK.EdsFocusInfo quickFocusInfo;
		/// <summary>ライブビューのフォーカス情報</summary>
		EDSDK.EdsFocusInfo liveFocusInfo;
		/// <summary>ライブビューAFモードをCameraModel経由でなくキャッシュしておく</summary>
		uint lvAfMode;
		/// <summary>AFモードをCameraModel経由でなくキャッシュしておく</summary>
		uint afMode;
		/// <summary>AFフレームを格納</summary>
		Rectangle[] afFrames;

		/// <summary>
		/// Cached lens status and view type, refreshed by property-change events; btnPreviewUpdate
		/// reads both to decide whether the depth-of-field preview buttons may be used.
		/// </summary>
		uint lensStatus;
		uint evfViewType;

		/// <summary>ドラッグ位置</summary>
		private Point draggPoint;
		/// <summary>ドラッグの時の手のカーソル</summary>
		private Cursor draggHandCursor;


		/// <summary>このZoomViewを閉じるところかどうか</summary>
		private bool formClose;

		/// <summary>直前に設定した位置</summary>
		private Point previousPoint;


		/// <summary>
		/// Win32 message imports; DoPaintEvent uses PeekMessage and DispatchMessage to handle one
		/// pending paint message synchronously.
		/// </summary>
		[DllImport("user32.dll",
			 CallingConvention = CallingConvention.StdCall,
			 SetLastError = true)]
		private static extern bool PeekMessage(ref MSG msg,
			int hwnd, int wMsgFilterMin, int wMsgFilterMax, int RemoveMsg);

		[DllImport("user32.dll",
			 CallingConvention = CallingConvention.StdCall,
			 SetLastError = true)]
		private static extern bool TranslateMessage(ref MSG lpMsg);

		[DllImport("user32.dll",
			 CallingConvention = CallingConvention.StdCall,
			 SetLastError = true)]
		private static extern int DispatchMessage(ref MSG lpMsg);

		// 
		// PeekMessage のパラメータ：メッセージタイプ
		// 
		private const int WM_PAINT = 0X0F;

		//
		// PeekMessage のパラメータ：オペレーションタイプ
		// 
		private const int PM_NOREMOVE = 0X00;   // オペレーション後もメッセージを残す
		private const int PM_REMOVE = 0X01;   // オペレーション後はメッセージを削除

		/// <summary>
		/// メッセージ構造体
		/// </summary>
		private struct MSG
		{
			/// <summary>
			/// Fields are laid out in the order user32 fills them, since the struct is passed by
			/// reference to PeekMessage and DispatchMessage.
			/// </summary>
			public int hWnd;
			public int msg;
			public int wParam;
			public int lParam;
			public int time;
			public POINTAPI pt;
		}

		/// <summary>座標構造体</summary>
		private struct POINTAPI
		{
			public int x;
			public int y;
		}

        /// <summary>
        /// キャプチャ画面へ移動するボタンが押された時に発生する。
        /// </summary>
        public event EventHandler ShowOwnerWindow;

		/// <summary>全体表示にしないで拡大表示を保持するかどうか</summary>
		public bool IsKeepZoom
		{
			// Reflects the check box directly; FormClosing clears the box, so once closing has
			// begun this returns false.
			get
			{
				return checkBoxMaintainZoom.Checked;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ZoomView()
		{
			InitializeComponent();
			// Both cursors are built from embedded resource bytes; the mouse handlers later
			// compare pictureBox.Cursor against these exact instances to tell a white-balance pick
			// or a drag from the normal state.
			this.spoitCursor = new Cursor(new System.IO.MemoryStream(EOSUtility.Properties.Resources.spoitCursor));
			this.draggHandCursor = new Cursor(new System.IO.MemoryStream(EOSUtility.Properties.Resources.EU_LV_HAND_TOOL_N));
			toolTipCapture.SetToolTip(btnCapture, StringTable.STR_CAPTURE_VIEW);
			toolTipFitView.SetToolTip(bitmapButton3, StringTable.STR_LIVEVIEW_FIT);
			toolTipRotateL.SetToolTip(btnRotateL, StringTable.STR_ROTATE_L);
			toolTipRotateR.SetToolTip(btnRotateR, StringTable.STR_ROTATE_R);
			toolTiplvAfFrame.SetToolTip(lvAfFrameButton1, StringTable.STR_AF_FRAME_DISP);
			this.formClose = false;
		}

		#region プロパティ
		/// <summary>
		/// ライブビュー画像の座標
		/// <para>カメラから取得した拡大倍率１のインデックス</para>
		/// </summary>
		public Point FocusPoint
		{
			get
			{
				return this.focusPoint;
			}
			set
			{
				// Setting the focus point also records it as previousPoint, so ZoomView_KeyDown
				// only sends a position when a key actually moved it away from the last value set
				// here or sent by the keyboard.
				this.focusPoint = value;
				this.previousPoint = value;
			}
		}

		/// <summary>
		/// ライブビュー画像のポジションカメラから取得した表示開始位置
		/// </summary>
		public Point ImagePoint
		{
			get
			{
				return this.imagePoint;
			}
			set
			{
				this.imagePoint = value;
			}
		}

		/// <summary>
		/// 拡大倍率
		/// </summary>
		private int zoomFactor = 1;

		/// <summary>
		/// 拡大倍率
		/// </summary>
		public int ZoomFactor
		{
			get
			{
				return this.zoomFactor;
			}
			set
			{
				this.zoomFactor = value;
			}
		}

		/// <summary>
		/// ライブビューの有効範囲
		/// </summary>
		public Rectangle ZommRect
		{
			get
			{
				return this.zoomRect;
			}
			set
			{
				this.zoomRect = value;
			}
		}

		/// <summary>
		/// カメラマージンを含めない画像サイズ
		/// </summary>
		public Size BaseSize
		{
			get
			{
				return this.baseSize;
			}
			set
			{
				this.baseSize = value;
			}
		}

		/// <summary>
		/// 全画面表示位置
		/// </summary>
		private Rectangle rectAllWindow = new Rectangle();

		#endregion
		/// <summary>
		/// Step sizes in camera pixels for one arrow move; these defaults stand until
		/// SetCameraController copies the camera model's zoom steps.
		/// </summary>
		int stepX = 128;
		int stepY = 384;


		/// <summary>
		/// ロード完了時の処理
		/// </summary>
		private void ZoomView_Load(object sender, EventArgs e)
		{
			// The union of all screen bounds must be built before ModifyWindowParam and
			// CheckContainWindow use it; because it starts from an empty rectangle, the union also
			// covers the origin.
			Screen[] s = Screen.AllScreens;
			for (int i = 0; i < s.Length; i++)
			{
				rectAllWindow = Rectangle.Union(rectAllWindow, s[i].Bounds);
			}
			ModifyWindowParam();
			// With AutoCheck off, clicking the box never toggles it; its tick follows only
			// OnUpdateImage, which ticks it when a frame reports zoom 10, while its mouse and key
			// handlers ask the camera for the other zoom.
			checkBoxDouble.AutoCheck = false;
			// This call and the ones after it dereference cameraController, so SetCameraController
			// must have run before the form loads.
			checkBoxMaintainZoomUpdate();
			controlPanelMinimize(AppSettings.Default.LvZoomHideControlPanel);

			lvWbPanel1.CheckEvfWB();
		}

		/// <summary>
		/// カメラ制御を設定する。
		/// </summary>
		/// <param name="cameraController">カメラ制御を行うクラス</param>
		public void SetCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			// A null controller leaves the form unsubscribed and the child panels without a
			// controller.
			if (this.cameraController != null)
			{
				this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(cameraPropertyChangedEventHandler);
				this.cameraController.CameraModel.AfOnResult += new VirtualCameraEventHandler(afOnResult);
				this.cameraController.CameraModel.Warning += new WarningEventHandler(this.updateWarning);
				antiAliasLabel1.Text = string.Empty;
				// Starting limit for clipPosition; each zoomed frame later replaces it with that
				// frame's image size.
				this.BaseSize = this.cameraController.CameraModel.LargeJpegSize;
                lvWbPanel1.setCameraController(cameraController);
				lvFocusPanel1.setCameraController(cameraController);
				lvFocusPanel1.FpSelectComboVisible = false;
				lvViewModeDisp1.setCameraController(cameraController);
				lvAfFrameButton1.ZoomView = true;
				lvAfFrameButton1.setCameraController(cameraController);
				lvTempWarning1.setCameraController(cameraController);
				updateFiledPreview(this.cameraController.CameraModel.EvfDepthOfFieldPreview);
				updateFocusAssist(this.cameraController.CameraModel.EvfSharpness);
				//カメラから情報を得ておく
				this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000115u, 0));
				this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x0100020Du, 0));
				// Provisional; btnPreviewUpdate below recomputes the same enable state with the
				// fuller rule.
				panel10.Enabled = this.cameraController.CameraModel.LensStatus != 0;

				lvAfMode = this.cameraController.CameraModel.EvfAFMode;
				afMode = this.cameraController.CameraModel.AFMode;
				lensStatus = this.cameraController.CameraModel.LensStatus;
				evfViewType = this.cameraController.CameraModel.EvfViewType;
				stepX = this.cameraController.CameraModel.EvfZoomStepX;
				stepY = this.cameraController.CameraModel.EvfZoomStepY;
				btnPreviewUpdate();
			}
		}

		/// <summary>
		/// 閉じる時
		/// </summary>
		private void ZoomView_FormClosing(object sender, FormClosingEventArgs e)
		{//Bulbの時とAF中は閉じられない

			// Closing is refused when bulb or AF is active, except when AF is on and lens status
			// is 0. Trace: bulb on with AF off gives true || true and cancels; AF on with lens
			// status 0 gives false || false and proceeds, even during bulb.
			if (cameraController.CameraModel.IsBulb || cameraController.CameraModel.IsAFOn)
			{
				if (cameraController.CameraModel.LensStatus != 0 || !cameraController.CameraModel.IsAFOn)
				{
					cameraController.actionPerformed("Warning", new WarningEventArgs((uint)WarningCode.BulbNotMake));
					e.Cancel = true;
					return;
				}
			}

			// Marks the form as closing so activedEventHandler stops requesting zoom.
			this.formClose = true;
			checkBoxMaintainZoom.Checked = false;
			if (cameraController != null)
			{
				// Removing a freshly created delegate works because delegates compare equal by
				// target and method.
				cameraController.CameraModel.PropertyChanged -= new PropertyChangedEventHandler(cameraPropertyChangedEventHandler);
				cameraController.CameraModel.AfOnResult -= new VirtualCameraEventHandler(afOnResult);
				cameraController.CameraModel.Warning -= new WarningEventHandler(this.updateWarning);
			}
			//ここで作っていたBitmapがloadしたままになっていた為、
			//Disposeして開放する。
			if (this.pictureBox.Image != null)
			{
				this.pictureBox.Image.Dispose();
			}
			this.pictureBox.Image = null;

			// Position and size are stored only if the window is still fully on screen; then all
			// settings and the panel's white balance are saved.
			CheckContainWindow();
			Properties.Settings.Default.Save();
			lvWbPanel1.SaveEvfWB();
		}

		/// <summary>
		/// リモートミラーイベントで画像が来ていたら呼ばれてイメージを更新する
		/// <para>eventThreadからInvoke</para>
		/// </summary>
		public void OnUpdateImage(object sender, EvfImageEventArgs e)
		{
			// A failed frame is ignored and leaves every cached value unchanged.
			if (e.EdsError != 0)
			{
				return;
			}
			// Recorded on the calling thread for every frame, including whole-view frames that
			// return below, so latestZoomFactor tracks the camera even when ZoomFactor and the
			// picture do not change.
			latestZoomFactor = e.ZoomFactor;
			// Whole-view frames are dropped before marshalling unless lvAfMode is 2 or keep-zoom
			// is ticked, which spares a cross-thread Invoke for each such frame.
			if (e.ZoomFactor == 1 && lvAfMode != 2
				&& !checkBoxMaintainZoom.Checked)//全体表示の時
			{
				return;
			}
			if (this.InvokeRequired)
			{
				try
				{
					// Invoke, unlike the BeginInvoke used for property events, blocks until the UI
					// thread has run this method, so e.UsedBitmap is set before the event thread
					// continues; any exception from the call is swallowed.
					this.Invoke(new EvfImageEventHandler(OnUpdateImage), new object[] { sender, e });
				}
				catch
				{
					// 終了時の描画。。。
				}
				return;
			}
			// With lvAfMode 2, any afMode other than 3 leaves the zoom view: the camera is asked
			// for the whole view and the form closes.
			if (lvAfMode == 2)
			{
				if (afMode != 3)
				{
					btnLiveView_Click(this, EventArgs.Empty);
					this.formClose = true;
					Close();
					return;
				}
				//全体表示ならもはや用はない
				if (e.ZoomFactor == 1)
				{
					return;
				}
			}
			// 全体表示状態を保持しないモードのとき、全体表示になったら拡大表示に戻す
			if (checkBoxMaintainZoom.Checked && e.ZoomFactor == 1)
			{
				// Keep-zoom turns a whole-view frame straight into a zoom request, 10 when the
				// double box is ticked and 5 otherwise, without showing that frame.
				changeZoom(checkBoxDouble.Checked ? 10 : 5, null);
				return;
			}
			ImagePoint = e.ImagePoint;
			ZoomFactor = e.ZoomFactor;
			liveFocusInfo = e.FocusInfo;
			zoomRect = e.ZoomRect;
			// Goes through the FocusPoint setter, so previousPoint also moves to the corner of the
			// camera's current zoom rectangle.
			FocusPoint = e.ZoomRect.Location;
			BaseSize = e.ImageSize;

			checkBoxDouble.Checked = (ZoomFactor == 10);
			Image image;
			image = e.Bitmap;
			e.UsedBitmap = true;//Evfthreadで生成したBitmapを使ったことを知らせる

			if (image != null)
			{
				// The new bitmap is rotated in place to the current rotation before display, and
				// the old one is disposed only after the picture box holds the new one, so the box
				// never paints a disposed image.
				Image oldImage = pictureBox.Image;
				image.RotateFlip(this.rotateType);
				this.pictureBox.Image = image;
				if (oldImage != null)
				{
					oldImage.Dispose();
				}
				oldImage = null;
			}
			// While AF runs, the focus data comes from the property event in lvAfMode 0 and from
			// the frame otherwise; any point whose low four justFocus bits are non-zero stops AF,
			// and since the loop keeps going, AutoAfOff can be called several times per frame.
			if (cameraController.CameraModel.IsAFOn)
			{
				// 合焦したフォーカスポイントがあればAFを終了する
				EDSDK.EdsFocusInfo fi = lvAfMode == 0 ? quickFocusInfo : liveFocusInfo;
				for (int i = 0; i < fi.pointNumber; i++)
				{
					if ((fi.focusPoint[i].justFocus & 0xF) != 0)
					{
						lvFocusPanel1.AutoAfOff();
					}
				}
			}
			return;
        }

        /// <summary>
        /// 拡大表示中に限り、表示中の画像を黒く塗りつぶす。
        /// </summary>
        private void drawBlackImageView()
        {
			// Only zoomed frames are blanked; the black fill is drawn into the shown bitmap itself
			// and lasts until the next frame replaces it.
			if (latestZoomFactor == 5 || latestZoomFactor == 10)
			{
				Graphics g = Graphics.FromImage(this.pictureBox.Image);
				g.FillRectangle(Brushes.Black, g.VisibleClipBounds);
				g.Dispose();
				this.pictureBox.Invalidate();
			}
		}

		/// <summary>
		/// ライブビューフレームが，フォーカス状態になったときに実行される
		/// </summary>
		private void ZoomView_Activated(object sender, EventArgs e)
		{
			// Rotation is shared through LiveViewAdopter; if another view changed it while this
			// one was inactive, the current bitmap is turned by the difference so it matches the
			// frames that will arrive rotated to the new value.
			RotateFlipType rt = LiveViewAdopter.RotateType;
			if (rt != rotateType)
			{
				// 他の画面で変更された回転状態に表示中の画像を合わせる
				if (this.pictureBox.Image != null)
				{
					// Each of the three tests lists the four old/new pairs that differ by one, two
					// or three clockwise quarter turns; for example, old Rotate270 with new
					// Rotate90 is a half turn and matches the second test.
					if (rotateType == RotateFlipType.RotateNoneFlipNone && rt == RotateFlipType.Rotate90FlipNone
						|| rotateType == RotateFlipType.Rotate90FlipNone && rt == RotateFlipType.Rotate180FlipNone
						|| rotateType == RotateFlipType.Rotate180FlipNone && rt == RotateFlipType.Rotate270FlipNone
						|| rotateType == RotateFlipType.Rotate270FlipNone && rt == RotateFlipType.RotateNoneFlipNone)
					{
						this.pictureBox.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
					}
					if (rotateType == RotateFlipType.RotateNoneFlipNone && rt == RotateFlipType.Rotate180FlipNone
						|| rotateType == RotateFlipType.Rotate90FlipNone && rt == RotateFlipType.Rotate270FlipNone
						|| rotateType == RotateFlipType.Rotate180FlipNone && rt == RotateFlipType.RotateNoneFlipNone
						|| rotateType == RotateFlipType.Rotate270FlipNone && rt == RotateFlipType.Rotate90FlipNone)
					{
						this.pictureBox.Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
					}
					if (rotateType == RotateFlipType.RotateNoneFlipNone && rt == RotateFlipType.Rotate270FlipNone
						|| rotateType == RotateFlipType.Rotate90FlipNone && rt == RotateFlipType.RotateNoneFlipNone
						|| rotateType == RotateFlipType.Rotate180FlipNone && rt == RotateFlipType.Rotate90FlipNone
						|| rotateType == RotateFlipType.Rotate270FlipNone && rt == RotateFlipType.Rotate180FlipNone)
					{
						this.pictureBox.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
					}
				}
				rotateType = rt;

			}
			// Deferred with BeginInvoke so the zoom check runs after the activation handling has
			// finished.
			this.BeginInvoke(new EventHandler(this.activedEventHandler));
		}
		/// <summary>
		/// ライブビューフレームが，フォーカス状態になったときに実行される
		/// </summary>
		private void activedEventHandler(object sender, EventArgs e)
		{
			// The camera is asked to zoom again only when the last frame was the whole view and
			// the form is open, not minimized and enabled; an existing zoom is left where it is.
			if (!formClose && WindowState != FormWindowState.Minimized && this.Enabled && latestZoomFactor == 1)
			{//拡大縮小している時はその位置で止める
				this.changeZoom(checkBoxDouble.Checked ? 10 : 5, null);
			}
		}

		/// <summary>
		/// 溜まっている描画メッセージを処理する
		/// </summary>
		private void DoPaintEvent()
		{
			MSG msg;

			msg = new MSG();

			// Passing window handle 0 takes one WM_PAINT for any window of this thread, removes it
			// from the queue and dispatches it at once.
			if (PeekMessage(ref msg, 0, WM_PAINT, WM_PAINT, PM_REMOVE))
			{
				DispatchMessage(ref msg);
			}
		}

		/// <summary>
		/// 左に９０度回転させる
		/// </summary>
		private void btnRotateL_Click(object sender, EventArgs e)
		{
			// Left turns step through the cycle None, 270, 180, 90, None. The field and the shared
			// LiveViewAdopter value move together, so other views and ZoomView_Activated see the
			// same state.
			if (rotateType == RotateFlipType.RotateNoneFlipNone)
			{
				rotateType = RotateFlipType.Rotate270FlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.Rotate270FlipNone;
			}
			else if (rotateType == RotateFlipType.Rotate270FlipNone)
			{
				rotateType = RotateFlipType.Rotate180FlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.Rotate180FlipNone;
			}
			else if (rotateType == RotateFlipType.Rotate180FlipNone)
			{
				rotateType = RotateFlipType.Rotate90FlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.Rotate90FlipNone;
			}
			else if (rotateType == RotateFlipType.Rotate90FlipNone)
			{
				rotateType = RotateFlipType.RotateNoneFlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.RotateNoneFlipNone;
			}
			// Windows環境設定を保存する。
			AppSettings.Default.LvRotateType = (int)LiveViewAdopter.RotateType;
			// The new rotation is persisted before the current bitmap is turned a further 270
			// degrees in place; later frames get the full rotation in OnUpdateImage.
			AppSettings.Default.Save();
			if (pictureBox.Image != null)
			{
				pictureBox.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
			}
			pictureBox.Invalidate();
			// Switching Active off and back on restarts the tooltip after the click.
			toolTipRotateL.Active = false;
			toolTipRotateL.Active = true;
		}
		/// <summary>
		/// 右に９０度回転させる
		/// </summary>
		private void btnRotateR_Click(object sender, EventArgs e)
		{
			// Right turns step through None, 90, 180, 270, None, the reverse of btnRotateL_Click,
			// and the bitmap is turned a further 90 degrees.
			if (rotateType == RotateFlipType.RotateNoneFlipNone)
			{
				rotateType = RotateFlipType.Rotate90FlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.Rotate90FlipNone;
			}
			else if (rotateType == RotateFlipType.Rotate90FlipNone)
			{
				rotateType = RotateFlipType.Rotate180FlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.Rotate180FlipNone;
			}
			else if (rotateType == RotateFlipType.Rotate180FlipNone)
			{
				rotateType = RotateFlipType.Rotate270FlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.Rotate270FlipNone;
			}
			else if (rotateType == RotateFlipType.Rotate270FlipNone)
			{
				rotateType = RotateFlipType.RotateNoneFlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.RotateNoneFlipNone;
			}
			// Windows環境設定を保存する。
			AppSettings.Default.LvRotateType = (int)LiveViewAdopter.RotateType;
			AppSettings.Default.Save();
			if (pictureBox.Image != null)
			{
				pictureBox.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
			}
			pictureBox.Invalidate();
			toolTipRotateR.Active = false;
			toolTipRotateR.Active = true;
		}


		/// <summary>
		/// コントロールパネルの表示を切り替える
		/// </summary>
		private void Handle_Click(object sender, EventArgs e)
		{
			// The new state is saved so ZoomView_Load restores it next time.
			controlPanelMinimize(!isControlMinimized);
			AppSettings.Default.LvZoomHideControlPanel = isControlMinimized;
			AppSettings.Default.Save();
		}

		/// <summary>
		/// コントロールパネルを畳む・広げる
		/// </summary>
		private void controlPanelMinimize(Boolean min)
		{
			Size pc = panel1.Size;
			Size bc = panelBackToolBar.Size;
			Rectangle br = panelBackRight.Bounds;

			// 畳む
			if (min && !isControlMinimized)
			{
				// Collapsing slides the right panel out by its width less 20, leaving a 20-pixel
				// strip visible, and widens the picture panel and toolbar by the same amount; with
				// a 220-pixel panel, each changes by 200. The state check makes a repeated call
				// with the same value do nothing.
				pc.Width = pc.Width + (panelBackRight.Size.Width - 20);
				bc.Width = bc.Width + (panelBackRight.Size.Width - 20);
				br.X = br.X + (panelBackRight.Size.Width - 20);
				panel1.Size = pc;
				panelBackToolBar.Size = bc;
				panelBackRight.Bounds = br;
				this.isControlMinimized = min;
			}
			// 広げる
			if (!min && isControlMinimized)
			{
				// Expanding reverses the same shift, again measured from the panel's current
				// width.
				pc.Width = pc.Width - (panelBackRight.Size.Width - 20);
				bc.Width = bc.Width - (panelBackRight.Size.Width - 20);
				br.X = br.X - (panelBackRight.Size.Width - 20);
				panel1.Size = pc;
				panelBackToolBar.Size = bc;
				panelBackRight.Bounds = br;
				this.isControlMinimized = min;

			}
			this.Invalidate();
		}

		/// <summary>
		/// 上方向
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			// Each arrow button moves the camera-side focus point one step in the on-screen
			// direction, clips it to the image and sends it, without waiting for the camera's
			// reply.
			Point move = FocusPoint;
			MoveUp(ref move);
			move = clipPosition(move);
			this.setFocusPosition(move.X, move.Y);
		}

		/// <summary>
		/// 右方向
		/// </summary>
		private void btnRight_Click(object sender, EventArgs e)
		{
			Point move = FocusPoint;
			MoveRight(ref move);
			move = clipPosition(move);
			this.setFocusPosition(move.X, move.Y);
		}

		/// <summary>
		/// 左方向
		/// </summary>
		private void btnLeft_Click(object sender, EventArgs e)
		{
			Point move = FocusPoint;
			MoveLeft(ref move);
			move = clipPosition(move);
			this.setFocusPosition(move.X, move.Y);
		}

		/// <summary>
		/// 下方向
		/// </summary>
		private void btnDown_Click(object sender, EventArgs e)
		{
			Point move = FocusPoint;
			MoveDown(ref move);
			move = clipPosition(move);
			this.setFocusPosition(move.X, move.Y);
		}

		/// <summary>
		/// フォーカス位置がエリア外に出ていないか調べる
		/// </summary>
		/// <param name="topLeft">補正するフォーカスポイント</param>
		/// <returns>補正後のフォーカスポイント</returns>
		private Point clipPosition(Point topLeft)
		{
			// Clips the zoom rectangle's top-left corner so the rectangle stays inside BaseSize.
			// With BaseSize 5616x3744, a 1024x680 zoom rectangle and input (5000, -10), Y becomes
			// 0, and because 5000+1024 exceeds 5616, X becomes 4592.
			Point clipPoint = new Point(topLeft.X, topLeft.Y);

			// A multiplier of 1, so the clip uses the zoom rectangle's size as reported.
			int factor = 1;
			int width, height;
			width = ZommRect.Width * factor;
			height = ZommRect.Height * factor;


			if (topLeft.X < 0)
			{
				clipPoint.X = 0;
			}

			if (topLeft.Y < 0)
			{
				clipPoint.Y = 0;
			}

			// The far-edge checks run after the zero checks and take precedence, so a rectangle
			// wider than BaseSize ends up with a negative coordinate.
			if (topLeft.X + width > BaseSize.Width)
			{
				clipPoint.X = BaseSize.Width - width;
			}

			if (topLeft.Y + height > BaseSize.Height)
			{
				clipPoint.Y = BaseSize.Height - height;
			}


			return clipPoint;
		}

		/// <summary>
		/// プロパティが変更されたときにUI更新のために呼ばれる
		/// </summary>
		private void cameraPropertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
		{
			// Camera model events arrive off the UI thread; BeginInvoke requeues them without
			// blocking the sender.
			if (this.InvokeRequired == true)
			{
				this.BeginInvoke(new PropertyChangedEventHandler(this.cameraPropertyChangedEventHandler), new object[] { sender, e });
				return;
			}

			// The checks below are independent ifs, so each event is tested against every property
			// ID.
			if (e.PropertyID == (uint)EDSDK.PropID_Evf_DepthOfFieldPreview)
			{
				UInt32 preview = (UInt32)e.Data;
				updateFiledPreview(preview);
			}
			// This is the same ID that sharpness() writes; its value drives the focus-assist
			// buttons.
			if (e.PropertyID == 0x01000505u)
			{
				UInt32 focusAssist = (UInt32)e.Data;
				updateFocusAssist(focusAssist);
			}
			if (e.PropertyID == EDSDK.PropID_Evf_AFMode)
			{
				// The lvAfMode and afMode caches feed OnUpdateImage and pictureBox_Paint on later
				// frames.
				lvAfMode = (uint)e.Data;
			}
			if (e.PropertyID == EDSDK.PropID_AFMode)
			{
				afMode = (uint)e.Data;
			}
			if (e.PropertyID == EDSDK.PropID_FocusInfo)
			{
				// Kept for OnUpdateImage, which checks it instead of the frame's focus data when
				// lvAfMode is 0.
				quickFocusInfo = (EDSDK.EdsFocusInfo)e.Data;
			}
			if (e.PropertyID == EDSDK.PropID_LensStatus)
			{
				lensStatus = (uint)e.Data;
				btnPreviewUpdate();
			}
			if (e.PropertyID == 0x01000113u)
			{
				evfViewType = (uint)e.Data;
				btnPreviewUpdate();
			}
			// ライブビューが終了したら閉じる
			if (e.PropertyID == EDSDK.PropID_Evf_Mode && (uint)e.Data == 0)
			{
				// Closing here runs ZoomView_FormClosing, which may still cancel it.
				Close();
			}
			if (e.PropertyID == 0x01000114u)
			{
				if ((uint)e.Data == 1)
				{
					// Only a value of 1 blanks the zoomed picture.
					drawBlackImageView();
				}
			}
			if (e.PropertyID == 0x01000110u)
			{
				// The form is disabled while this value equals HighTemperature and re-enabled for
				// any other value; a disabled form also stops activedEventHandler from requesting
				// zoom.
				if ((uint)e.Data == (uint)EDS_CAPTURE_ERROR.HighTemperature)
				{
					this.Enabled = false;
				}
				else
				{
					this.Enabled = true;
				}
			}
			if (e.PropertyID == (uint)EDSDK.PropID_SaveTo)
			{
				// The save target affects the availability of both keep-zoom and depth-of-field
				// preview.
				checkBoxMaintainZoomUpdate();
				btnPreviewUpdate();
			}
			if (e.PropertyID == 0x01000223u)
			{
				// The movie parameter is decoded twice; a mode of 8 or any non-zero zoom field
				// closes the view.
				uint movieParam = (uint)e.Data;
				// 拡大表示状態でMovieServoAFモードはありえない。
				if (LiveViewMovieFuncSettingEx.decodeMovieParam(movieParam).mode == 8
				|| LiveViewMovieFuncSettingEx.decodeMovieParam(movieParam).zoom != 0)
				{
					Close();
				}
			}
		}

		/// <summary>
		/// 保存先がカメラの時は、拡大表示を保持するチェックは入れてはおけない。
		/// </summary>
		private void checkBoxMaintainZoomUpdate()
		{
			// Keep-zoom is forced off and locked when saving to the camera; otherwise it is only
			// re-enabled, leaving its tick as the user set it.
			if (cameraController.CameraModel.SaveTo == (uint)EDSDK.EdsSaveTo.Camera)
			{
				this.checkBoxMaintainZoom.Checked = false;
				this.checkBoxMaintainZoom.Enabled = false;
			}
			else
			{
				this.checkBoxMaintainZoom.Enabled = true;
			}
		}

		/// <summary>
		/// AF on の結果が来た時
		/// <para> CameraEventHandlerは、このアプリケーションでは、別スレッドと決めている。</para>
		/// </summary>
		private void afOnResult(object sender, VirtualCameraEventArgs e)
		{
			// Only marshals itself to the UI thread; once there it does nothing further.
			if (this.InvokeRequired == true)
			{
				this.BeginInvoke(new VirtualCameraEventHandler(this.afOnResult), new object[] { sender, e });
				return;
			}
		}


		/// <summary>
		/// 被写界深度プレビューボタンの有効状態を更新する
		/// </summary>
		private void btnPreviewUpdate()
		{
			// The two branches differ only in the view-type test: the cached evfViewType when
			// TypeOfViewTypeSelect is 0, otherwise the model's EvfMode. Both also need a non-zero
			// lens status, a save target other than the camera, and ImageMode off.
			if (cameraController.CameraModel.TypeOfViewTypeSelect == 0)
			{
				panel10.Enabled = this.lensStatus != 0 && cameraController.CameraModel.SaveTo != (uint)EDSDK.EdsSaveTo.Camera && evfViewType != 2 && ! cameraController.CameraModel.ImageMode;
			}
			else
			{
				panel10.Enabled = this.lensStatus != 0 && this.cameraController.CameraModel.SaveTo != (uint)EDSDK.EdsSaveTo.Camera && this.cameraController.CameraModel.EvfMode != 2 && ! cameraController.CameraModel.ImageMode;
			}
			btnPreviewON.Enabled = panel10.Enabled;
			btnPreviewOFF.Enabled = panel10.Enabled;
		}

		/// <summary>
		/// 被写界深度プレビューボタン処理
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e)
		{
			// The checks are set before the camera call; depthOfFiledPreview puts them back to off
			// when it refuses the request.
			bool preview = false;
			if (sender == btnPreviewON)
			{
				preview = true;
			}
			if (sender == btnPreviewOFF)
			{
				preview = false;
			}
			btnPreviewON.Checked = preview;
			btnPreviewOFF.Checked = !preview;
			depthOfFiledPreview(preview);
		}

		/// <summary>
		/// フォーカス補助ボタン処理
		/// </summary>
		private void btnFocusAssist_Click(object sender, EventArgs e)
		{
			// Sets the pair locally and sends the matching sharpness value; a later property event
			// can correct the buttons through updateFocusAssist.
			bool on;
			on = false;
			if (sender == this.btnFocusAssistON)
			{
				on = true;
			}
			if (sender == this.btnFocusAssistOFF)
			{
				on = false;
			}

			this.btnFocusAssistON.Checked = on;
			this.btnFocusAssistOFF.Checked = !on;

			sharpness(on);
		}

		/// <summary>
		/// 被写界深度プレビューボタン表示更新
		/// </summary>
		/// <param name="preview">被写界深度プレビュー</param>
		private void updateFiledPreview(UInt32 preview)
		{
			// Any non-zero value counts as on, and exactly one button of the pair ends up checked.
			this.btnPreviewON.Checked = preview != 0;
			this.btnPreviewOFF.Checked = preview == 0;
		}

		/// <summary>
		/// フォーカス補助表示更新
		/// </summary>
		/// <param name="focusAssist">フォーカス補助</param>
		private void updateFocusAssist(UInt32 focusAssist)
		{
			this.btnFocusAssistON.Checked = focusAssist != 0;
			this.btnFocusAssistOFF.Checked = focusAssist == 0;
		}

		/// <summary>
        /// キャプチャ画面へ移動するボタン処理
        /// </summary>
        private void btnCapture_Click(object sender, EventArgs e)
        {
			// Only raises the event; the form stays open.
			if (ShowOwnerWindow != null)
			{
				ShowOwnerWindow(this, EventArgs.Empty);
			}
			toolTipCapture.Active = false;
			toolTipCapture.Active = true;
		}

		/// <summary>
		/// 全体表示ボタン処理
		/// </summary>
		private void btnLiveView_Click(object sender, EventArgs e)
		{
			// The whole-view request is sent only from a zoom of 5 or 10, as last reported by a
			// frame.
			if (latestZoomFactor == 5 || latestZoomFactor == 10)
			{
				changeZoom(1, null);
			}
			toolTipFitView.Active = false;
			toolTipFitView.Active = true;
		}

		/// <summary>
		/// 閉じるボタン処理
		/// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
			// Closes only from a zoomed state. The factor is then overwritten with the zoom the
			// double box implies, so activedEventHandler sees a value other than 1 and sends no
			// zoom request until a frame reports 1 again.
			if (latestZoomFactor == 5 || latestZoomFactor == 10)
			{
				// 拡大状態から閉じる場合は、そのまま閉じる
				this.formClose = true;
				this.Close();
			}
			latestZoomFactor = checkBoxDouble.Checked ? 10 : 5;
		}

		/// <summary>
		/// ホワイトバランス指定中はカーソルをスポイトにする
		/// </summary>
		private void pictureBoxZoom_MouseMove(object sender, MouseEventArgs e)
		{
			// The eyedropper cursor appears only while white-balance picking is on, a zoomed frame
			// is showing and the pointer is over the drawn part of the image; MouseDown treats
			// that cursor as its go-ahead.
			if (lvWbPanel1.Checked && latestZoomFactor != 1)
			{
				if (getImageRectangle().Contains(e.X, e.Y))
				{
					pictureBox.Cursor = spoitCursor;
				}
				else
				{
					pictureBox.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// ホワイトバランスの白点指示として適切でない画素かどうか調べる
		/// </summary>
		/// <param name="x">X座標</param>
		/// <param name="y">Y座標</param>
		/// <returns>検査した座標にある画素のRGBのいずれかが上限以上または下限以下であったか</returns>
		private bool isWarningClickWB(int x, int y)
		{

			// Pixels outside the bitmap count as acceptable, so near an edge the scan checks only
			// the pixels that exist.
			if (x < 0 || x >= this.pictureBox.Image.Width)
			{
				return false;
			}
			if (y < 0 || y >= this.pictureBox.Image.Height)
			{
				return false;
			}

			Color c = ((Bitmap)this.pictureBox.Image).GetPixel(x, y);
			// A pixel is flagged when any channel is at or above 0xfa or at or below 0x49.
			int low = 0x49;
			int upp = 0xfa;
			return c.R >= upp || c.G >= upp || c.B >= upp
				|| c.R <= low || c.G <= low || c.B <= low;
		}

		/// <summary>
		/// マウスクリック処理
		/// </summary>
		private void pictureBoxZoom_MouseDown(object sender, MouseEventArgs e)
		{
			if (pictureBox.Image != null)
			{
				if (lvWbPanel1.Checked)
				{
					// A right click cancels picking instead of sampling.
					if (e.Button == MouseButtons.Right)
					{
						CancelClickWB();
						return;
					}
					if (pictureBox.Cursor != spoitCursor)
					{
						return;
					}

					// No pick is sent while the camera model reports a job status of 1.
					if (cameraController.CameraModel.JobStatus == 1)
					{
						return;
					}


					// 拡大表示中でクリックされた時
					if (latestZoomFactor != 1)
					{
						// The camera command is sent first; the saturation scan afterwards only
						// decides whether to show a warning.
						Point p = getClickPosition(new Point(e.X, e.Y));
						clickWhiteBalance(p.X, p.Y);
						Rectangle rect;
						Point offset;
						int x, y;
						rect = getImageRectangle();
						if (rect.Contains(e.X, e.Y))
						{
							offset = getOffset();

							// Converts the click to a pixel of the displayed, rotated bitmap:
							// subtract where the image is drawn, then add the part scrolled off.
							// An image of 1024x680 in an 800x600 box gives a rectangle at (0,0)
							// and an offset of (112,40), so a click at (10,10) reads pixel
							// (122,50).
							x = e.X - rect.X + offset.X;
							y = e.Y - rect.Y + offset.Y;

							// クリック位置の周囲に白とび・黒つぶれの画素があるか調べる
							bool isWarningClick = false;
							int betweenLowestPoint = 16;
							// Scans a 33x33 block centred on the pixel, with both loops ending at
							// the first flagged pixel.
							for (int i = -betweenLowestPoint; !isWarningClick && i <= betweenLowestPoint; i++)
							{
								for (int j = -betweenLowestPoint; !isWarningClick && j <= betweenLowestPoint; j++)
								{
									if (isWarningClickWB(x + i, y + j))
									{
										isWarningClick = true;
									}
								}
							}
							if (isWarningClick)
							{
								antiAliasLabel1.Text = StringTable.MSG_WB_POINT_WARNING;
								// The warning clears itself when timer1 fires after its 2000 ms
								// interval.
								timer1.Enabled = true;
							}
							else
							{
								antiAliasLabel1.Text = string.Empty;
							}
						}
					}
				}
				else
				{//ドラッグ移動
					// Outside white-balance picking, a press starts a drag; the hand cursor marks
					// it for MouseUp.
					draggPoint = new Point(e.X, e.Y);
					pictureBox.Cursor = draggHandCursor;
				}
			}
		}

		/// <summary>
		/// マウスがpictureBoxの外に移動した時
		/// </summary>
		private void pictureBoxZoom_MouseLeave(object sender, EventArgs e)
		{
			// Resets any eyedropper or drag cursor.
			pictureBox.Cursor = Cursors.Default;
		}

		/// <summary>
		/// ドラッグされたとき
		/// </summary>
		private void pictureBoxZoom_MouseUp(object sender, MouseEventArgs e)
		{
			if (pictureBox.Cursor == draggHandCursor)
			{
				// The drag distance in window pixels is applied unscaled to the camera-side
				// position. Unrotated, the focus moves against the drag, so the picture follows
				// the pointer. Rotated 90 or 270 degrees, screen X moves camera Y and screen Y
				// moves camera X.
				Point p = new Point(e.X - draggPoint.X, e.Y - draggPoint.Y);
				// The cursor is restored before the move is sent, so each new drag needs a new
				// press.
				pictureBox.Cursor = this.DefaultCursor;
				Point focus = FocusPoint;

				// 画像の回転状態に合わせてフォーカス位置を動かす。
				if (rotateType == RotateFlipType.RotateNoneFlipNone)
				{
					focus.X -= p.X;
					focus.Y -= p.Y;
				}
				if (rotateType == RotateFlipType.Rotate90FlipNone)
				{
					focus.Y += p.X;
					focus.X -= p.Y;
				}
				if (rotateType == RotateFlipType.Rotate180FlipNone)
				{
					focus.X += p.X;
					focus.Y += p.Y;
				}
				if (rotateType == RotateFlipType.Rotate270FlipNone)
				{
					focus.Y -= p.X;
					focus.X += p.Y;
				}
				// A click without movement sends nothing.
				if (p.X != 0 || p.Y != 0)
				{
					focus = clipPosition(focus);
					setFocusPosition(focus.X, focus.Y);
				}
			}
		}

		/// <summary>
		/// カメラ上の座標をクリックした座標から算出する。
		/// </summary>
		/// <param name="point">クリックした座標</param>
		/// <returns>カメラ上の座標</returns>
		private Point getClickPosition(Point point)
		{
			// Maps a click in picture-box coordinates to camera coordinates. The frame's width and
			// height are swapped back for 90 and 270 degrees so they are in camera orientation,
			// and because zoom 10 shows each camera pixel twice, screen distances are halved.
			Point imagePoint = ImagePoint;
			int factor = latestZoomFactor == 10 ? 2 : 1;
			int width = pictureBox.Image.Width;
			int height = pictureBox.Image.Height;
			if (rotateType == RotateFlipType.Rotate90FlipNone
				|| rotateType == RotateFlipType.Rotate270FlipNone)
			{
				width = pictureBox.Image.Height;
				height = pictureBox.Image.Width;
			}
			// fpは、表示中の画像の中心のカメラ上の座標
			Point fp = new Point(imagePoint.X + width / 2 / factor, imagePoint.Y + height / 2 / factor);

			
			int windowWidth = pictureBox.ClientRectangle.Width;
			int windowHeight = pictureBox.ClientRectangle.Height;

			// 回転状態に合わせて、ウインドウ中心からのずれをカメラ上の座標に振り分ける
			int x, y;
			// Example at zoom 5 with no rotation: ImagePoint (1000,800) and a 1024x680 frame give
			// a centre of (1512,1140), and in a 1024x680 box a click at (612,340) gives
			// (1612,1140). At zoom 10 the centre is (1256,970) and the same click adds 50.
			x = fp.X + (point.X - windowWidth / 2) / factor;
			y = fp.Y + (point.Y - windowHeight / 2) / factor;
			if (rotateType == RotateFlipType.Rotate90FlipNone)
			{
				x = fp.X + (point.Y - windowHeight / 2) / factor;
				y = fp.Y - (point.X - windowWidth / 2) / factor;
			}
			if (rotateType == RotateFlipType.Rotate180FlipNone)
			{
				x = fp.X - (point.X - windowWidth / 2) / factor;
				y = fp.Y - (point.Y - windowHeight / 2) / factor;
			}
			if (rotateType == RotateFlipType.Rotate270FlipNone)
			{
				x = fp.X - (point.Y - windowHeight / 2) / factor;
				y = fp.Y + (point.X - windowWidth / 2) / factor;
			}
			return new Point(x, y);
		}
		/// <summary>
		/// クライアント領域の中にビットマップが描かれている時
		/// それを囲む矩形を出す。
		/// </summary>
		private Rectangle getImageRectangle()
		{
			if (pictureBox.Image == null)
			{
				return Rectangle.Empty;
			}
			int width = pictureBox.Image.Width;
			int height = pictureBox.Image.Height;
			int windowWidth = pictureBox.ClientRectangle.Width;
			int windowHeight = pictureBox.ClientRectangle.Height;
			int xTopLeft, yTopLeft, wh, hh;
			// Centres the bitmap when it is smaller than the box; otherwise it starts at 0 and its
			// size is clamped to the box. A 640x480 image in an 800x600 box gives (80,60,640,480),
			// while a 1024x680 image gives (0,0,800,600).
			xTopLeft = (windowWidth - width) / 2;
			if (xTopLeft < 0)
			{
				xTopLeft = 0;
			}
			yTopLeft = (windowHeight - height) / 2;
			if (yTopLeft < 0)
			{
				yTopLeft = 0;
			}
			wh = Math.Min(width, windowWidth);
			hh = Math.Min(height, windowHeight);
			return new Rectangle(xTopLeft, yTopLeft, wh, hh);
		}

		/// <summary>
		/// 画像がウィンドウより大きい時、表示されていない部分のずれ量を出す。
		/// </summary>
		private Point getOffset()
		{
			if (pictureBox.Image == null)
			{
				return Point.Empty;
			}
			int width = pictureBox.Image.Width;
			int height = pictureBox.Image.Height;
			int windowWidth = pictureBox.ClientRectangle.Width;
			int windowHeight = pictureBox.ClientRectangle.Height;
			int x, y;
			// The counterpart of getImageRectangle: half of the overhang on each axis, or 0 when
			// the image fits.
			x = (windowWidth - width) / 2;
			if (x > 0)
			{
				x = 0;
			}
			y = (windowHeight - height) / 2;
			if (y > 0)
			{
				y = 0;
			}
			return new Point(-x, -y);
		}

		/// <summary>
		/// ディスプレイに表示しているライブビュー画像を実際にカメラから送られた画像にするためにポイントを回転させます。
		/// </summary>
		/// <param name="point">表示ポイント</param>
		/// <returns>カメラから送られた画像にするためにポイントを逆に回転させたもの</returns>
		private Point deRotatePoint(Point point)
		{
			// Turns a point on the displayed bitmap back to the unrotated frame. With rotation 90
			// and a shown 680x1024 bitmap, width and height become 1024 and 680, so (100,50) maps
			// to (50,580).
			if (pictureBox.Image != null)
			{
				int width = pictureBox.Image.Width;
				int height = pictureBox.Image.Height;
				if (rotateType == RotateFlipType.Rotate90FlipNone
					|| rotateType == RotateFlipType.Rotate270FlipNone)
				{
					width = pictureBox.Image.Height;
					height = pictureBox.Image.Width;
				}
				switch (rotateType)
				{
					case RotateFlipType.RotateNoneFlipNone: return new Point(point.X, point.Y);
					case RotateFlipType.Rotate90FlipNone: return new Point(point.Y, height - point.X);
					case RotateFlipType.Rotate180FlipNone: return new Point(width - point.X, height - point.Y);
					case RotateFlipType.Rotate270FlipNone: return new Point(width - point.Y, point.X);
					// Returns Point.Empty for flip types and when no image is shown.
					default: return Point.Empty;
				}
			}
			return Point.Empty;
		}

		/// <summary>
		/// ライブビューのホワイトバランスを設定する。
		/// </summary>
		/// <param name="wb"></param>
		public void whiteBalance(int wb)
		{
			// Sends the value through the controller as a 4-byte property write.
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)EDSDK.PropID_Evf_WhiteBalance, 0, 4, wb));
		}
		/// <summary>
		/// ライブビューの色温度を設定する。
		/// </summary>
		/// <param name="kelvin">ケルビン</param>
		public void colorTemperature(int kelvin)
		{
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)EDSDK.PropID_Evf_ColorTemperature, 0, 4, kelvin));
		}
		/// <summary>
		/// カメラから送られた画像上でホワイトバランスの白点指示
		/// </summary>
		/// <param name="x">X座標</param>
		/// <param name="y">Y座標</param>
		public void clickWhiteBalance(int x, int y)
		{
			// Packs x into the high 16 bits and y into the low 16 bits, so (1612,1140) becomes
			// 1612*65536+1140 = 105645172; values outside 0 to 65535 would overlap the other half.
			int param = (x << 16) | y;

			cameraController.actionPerformed("SendEvfCommand", new SendCommandEventArgs(EDSDK.CameraCommand_DoClickWBEvf, param));
		}

		/// <summary>
		/// ドライブレンズ
		/// </summary>
		public void driveLens(int param)
		{
			cameraController.actionPerformed("SendEvfCommand", new SendCommandEventArgs(EDSDK.CameraCommand_DriveLensEvf, param));
		}

		/// <summary>
		/// シャープネス Paramがオン（１）とオフ（０）
		/// </summary>
		public void sharpness(bool on)
		{
			uint param;
			param = 0;
			if (on)
			{
				param = 1;
			}
			// Writes 1 or 0 as a 4-byte value; cameraPropertyChangedEventHandler watches the same
			// ID to update the focus-assist buttons.
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x01000505u, 0, 4, param));
		}

		/// <summary>
		/// 拡大倍率を変更する
		/// </summary>
		public void changeZoom(int param, AsyncCallback callback)
		{
			// AF is stopped before every zoom change, and the callback is handed to the controller
			// along with the request.
			if (cameraController.CameraModel.IsAFOn)
			{
				lvFocusPanel1.AfOff();
			}
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_Evf_Zoom, 0, 4, param), callback);
		}

		/// <summary>
		/// フォーカス設定
		/// </summary>
		public void setFocusPosition(int x, int y)
		{
			EDSDK.EdsPoint p;
			p.x = x;
			p.y = y;
			// Without a controller, the request is dropped silently.
			if (cameraController != null)
			{
				// The size passed is the marshalled size of EdsPoint, so the controller receives
				// the whole struct rather than a 4-byte value.
				cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_Evf_ZoomPosition, 0, Marshal.SizeOf(p), p));
			}
		}

		/// <summary>
		/// 被写界深度プレビュー
		/// </summary>
		public void depthOfFiledPreview(bool on)
		{
			uint param = 0;
			if (on)
			{
				param = 1;
			}
			if (param == 1)
			{
				// Before preview is turned on, a non-zero special property value makes the request
				// fail: its low byte is shown in the message for two seconds and the buttons
				// revert to off.
				uint n = cameraController.CameraModel.DownloadSpecialProperty("IsButtonSwapDepthOfFieldPreview");
				if (n != 0)
				{
					antiAliasLabel1.Text = string.Format(StringTable.STR_CFN_IV, n & 0xff);
					timer1.Enabled = true;
					btnPreviewON.Checked = false;
					btnPreviewOFF.Checked = true;
					return;
				}
				// バルブ撮影中は被写界深度プレビューできない
				if (cameraController.CameraModel.IsBulb)
				{
					cameraController.actionPerformed("Warning", new WarningEventArgs((uint)WarningCode.BulbNotMake));
					btnPreviewON.Checked = false;
					btnPreviewOFF.Checked = true;
					return;
				}

				// AF is stopped only when preview is being turned on.
				this.lvFocusPanel1.AfOff();
			}
			cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(EDSDK.PropID_Evf_DepthOfFieldPreview, 0, 4, param));
			// Only the on state is written to the model right away; off waits for the camera's
			// property event.
			if (param == 1)
			{
				cameraController.CameraModel.EvfDepthOfFieldPreview = 1;
			}
		}

		/// <summary>
		/// キーを押した時
		/// </summary>
		private void ZoomView_KeyDown(object sender, KeyEventArgs e)
		{
			// Works on a copy of the focus point; KeyPreview on the form lets it see keys before
			// its child controls do.
			Point focus = FocusPoint;
			// ケルビン入力中はキー操作を横取りしない
			if (lvWbPanel1.ActiveControl is TextBox)
			{
				return;
			}
			switch (e.KeyCode)
			{
				// Numpad keys move in screen directions, with diagonals taking one step on each
				// axis; rotation handling lives in the Move methods.
				case Keys.NumPad7:
					MoveUp(ref focus);
					MoveLeft(ref focus);
					break;
				case Keys.NumPad8:
					MoveUp(ref focus);
					break;
				case Keys.NumPad9:
					MoveUp(ref focus);
					MoveRight(ref focus);
					break;
				case Keys.NumPad4:
					MoveLeft(ref focus);
					break;
				case Keys.NumPad5:
					// Jumps to the camera's centre point instead of stepping.
					focus = cameraController.CameraModel.FocusCenterPoint;
					break;
				case Keys.NumPad6:
					MoveRight(ref focus);
					break;
				case Keys.NumPad1:
					MoveDown(ref focus);
					MoveLeft(ref focus);
					break;
				case Keys.NumPad2:
					MoveDown(ref focus);
					break;
				case Keys.NumPad3:
					MoveDown(ref focus);
					MoveRight(ref focus);
					break;
				// These keys, two of them given by raw key code, are passed to the focus panel's
				// key handling and do not move the view.
				case (Keys)60:
				case (Keys)62:
				case Keys.I:
				case Keys.K:
				case Keys.L:
				case Keys.O:
				case Keys.Add:
				case Keys.Separator:
				case Keys.Divide:
				case Keys.Oemcomma:
				case Keys.OemPeriod:
					this.lvFocusPanel1.ExternKeyDown(sender, e);
					break;
			}
			// Only a change from previousPoint is sent, and never while the Kelvin box has focus;
			// a coordinate of -1 skips clipping and is sent as it is.
			if (focus.X != previousPoint.X || focus.Y != previousPoint.Y)
			{
				if (this.ActiveControl != lvWbPanel1.TextKelvin)
				{
					if (focus.X != -1 && focus.Y != -1)
					{
						focus = clipPosition(focus);
					}
					setFocusPosition(focus.X, focus.Y);
					previousPoint = focus;
				}
			}
		}

		/// <summary>
		/// ピクセルカーソルを上に移動する
		/// </summary>
		/// <param name="point">移動前のカーソル位置</param>
		private void MoveUp(ref Point point)
		{
			// Maps screen-up to the camera axis: unrotated, Y falls by stepY; at 90 degrees X
			// falls by stepX; at 180, Y rises; at 270, X rises. The four Move methods share this
			// table, so a change to one must be matched in the others.
			if (rotateType == RotateFlipType.RotateNoneFlipNone)
			{
				point.Y -= stepY;
			}
			if (rotateType == RotateFlipType.Rotate90FlipNone)
			{
				point.X -= stepX;
			}
			if (rotateType == RotateFlipType.Rotate180FlipNone)
			{
				point.Y += stepY;
			}
			if (rotateType == RotateFlipType.Rotate270FlipNone)
			{
				point.X += stepX;
			}
		}

        /// <summary>
        /// ピクセルカーソルを右に移動する
        /// </summary>
        /// <param name="point">移動前のカーソル位置</param>
        private void MoveRight(ref Point point)
        {
            // Screen-right: unrotated, X rises by stepX; at 90 degrees Y falls by stepY; at 180, X
            // falls; at 270, Y rises.
            if (rotateType == RotateFlipType.RotateNoneFlipNone)
            {
                point.X += stepX;
            }
            if (rotateType == RotateFlipType.Rotate90FlipNone)
            {
                point.Y -= stepY;
            }
            if (rotateType == RotateFlipType.Rotate180FlipNone)
            {
                point.X -= stepX;
            }
            if (rotateType == RotateFlipType.Rotate270FlipNone)
            {
                point.Y += stepY;
            }
        }

        /// <summary>
        /// ピクセルカーソルを左に移動する
        /// </summary>
        /// <param name="point">移動前のカーソル位置</param>
        private void MoveLeft(ref Point point)
        {
            // Mirror of MoveRight, with each sign flipped.
            if (rotateType == RotateFlipType.RotateNoneFlipNone)
            {
                point.X -= stepX;
            }
            if (rotateType == RotateFlipType.Rotate90FlipNone)
            {
                point.Y += stepY;
            }
            if (rotateType == RotateFlipType.Rotate180FlipNone)
            {
                point.X += stepX;
            }
            if (rotateType == RotateFlipType.Rotate270FlipNone)
            {
                point.Y -= stepY;
            }
        }

        /// <summary>
        /// ピクセルカーソルを下に移動する
        /// </summary>
        /// <param name="point">移動前のカーソル位置</param>
        private void MoveDown(ref Point point)
        {
            // Mirror of MoveUp, with each sign flipped.
            if (rotateType == RotateFlipType.RotateNoneFlipNone)
            {
                point.Y += stepY;
            }
            if (rotateType == RotateFlipType.Rotate90FlipNone)
            {
                point.X += stepX;
            }
            if (rotateType == RotateFlipType.Rotate180FlipNone)
            {
                point.Y -= stepY;
            }
            if (rotateType == RotateFlipType.Rotate270FlipNone)
            {
                point.X -= stepX;
            }
        }

        /// <summary>
        /// ダブルクリック
        /// </summary>
        private void pictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicks are ignored during white-balance picking.
            if (!lvWbPanel1.Checked)
            {
                // AFフレーム上ならAFを行い、それ以外なら全体表示にする
                if (afFrames != null)
                {
                    // afFrames holds the window-space rectangles drawn by the last paint, so the
                    // hit test uses the same coordinates as the click; it is null when no frames
                    // were drawn.
                    foreach (Rectangle r in afFrames)
                    {
                        if (r.Contains(e.X, e.Y))
                        {
                            lvFocusPanel1.AfOn();
                            return;
                        }
                    }
                }
                btnLiveView_Click(sender, EventArgs.Empty);
            }
        }

		/// <summary>
		/// 位置が変わった時
		/// </summary>
		private void ZoomView_LocationChanged(object sender, EventArgs e)
		{
			// Moving the window reruns the zoom check directly, rather than deferred as in
			// Activated.
			if (WindowState != FormWindowState.Minimized)
			{
				activedEventHandler(this, EventArgs.Empty);
			}
		}

		private void ZoomView_MouseClick(object sender, MouseEventArgs e)
		{
			// The designer wires this handler to the panels and labels, so a right click on any of
			// them cancels picking.
			if (pictureBox.Image != null && lvWbPanel1.Checked && e.Button == MouseButtons.Right)
			{
				CancelClickWB();
			}
		}

		private void CancelClickWB()
		{
			// Invalidate repaints the panel to show it unchecked, and the default cursor also
			// stops MouseDown from sampling.
			lvWbPanel1.Checked = false;
			lvWbPanel1.Invalidate();
			pictureBox.Cursor = Cursors.Default;
		}

		private void ZoomView_Move(object sender, EventArgs e)
		{
			CheckContainWindow();
		}

		private void ZoomView_ResizeEnd(object sender, EventArgs e)
		{
			CheckContainWindow();
		}

		/// <summary>
		/// 表示窓が全体窓の中に存在しているかどうかチェック
		/// </summary>
		private void CheckContainWindow()
		{
			// Size and position are stored only when the whole window lies inside the union of
			// screens, so a window partly off screen keeps the last good values.
			if (rectAllWindow.Contains(new Rectangle(Location, Size)))
			{
				Properties.Settings.Default.ZoomViewSize = Size;
				Properties.Settings.Default.ZoomViewLocation = Location;
			}
		}

		/// <summary>
		/// 表示窓が全体窓の中になければ、中央に移動する
		/// </summary>
		public void ModifyWindowParam()
		{
			try
			{
				// The window is made normal first so the saved size and location apply to the
				// restored window.
				if (WindowState == FormWindowState.Minimized || WindowState == FormWindowState.Maximized)
				{
					WindowState = FormWindowState.Normal;
				}
				Size = Properties.Settings.Default.ZoomViewSize;
				Location = Properties.Settings.Default.ZoomViewLocation;
				if (!rectAllWindow.Contains(new Rectangle(Location, Size)))
				{
					// Centres the window on the primary screen: an 800x600 window on a 1920x1080
					// screen goes to (560,240). Exceptions in this method are swallowed.
					Location = new Point((Screen.PrimaryScreen.Bounds.Width - (this.Bounds.Right - this.Bounds.Left)) / 2,
											(Screen.PrimaryScreen.Bounds.Height - (this.Bounds.Bottom - this.Bounds.Top)) / 2);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// checkBoxDoubleをクリックした時
		/// </summary>
		private void checkBoxDouble_MouseDown(object sender, MouseEventArgs e)
		{
			// Reads the tick before anything changes it and asks for the other zoom; the tick
			// itself updates only when a frame arrives.
			changeZoom(checkBoxDouble.Checked ? 5 : 10, null);
		}

		/// <summary>
		/// checkBoxDoubleでキーを押した時
		/// </summary>
		private void checkBoxDouble_KeyDown(object sender, KeyEventArgs e)
		{
			// With AutoCheck off, the box does not toggle on Space, so the key is turned into the
			// same zoom request as a click.
			if (e.KeyCode == Keys.Space)
			{
				changeZoom(checkBoxDouble.Checked ? 5 : 10, null);
			}
		}

		#region 描画
		/// <summary>
		/// AFフレームを描画する。
		/// </summary>
		private void pictureBox_Paint(object sender, PaintEventArgs e)
		{
			if (pictureBox.Image != null)
			{
				// Cleared on each paint, so double-click hit tests only see frames drawn this
				// time.
				afFrames = null;
				//AFフレームを押下している時
				if (lvAfFrameButton1.Clicked && afMode != 3)
				{
					// Frames are drawn only while the AF frame button is pressed and afMode is not
					// 3, using the focus data from the latest frame.
					EDSDK.EdsFocusInfo fi = liveFocusInfo;

					List<Rectangle> temp = new List<Rectangle>();
					for (int i = 0; i < fi.pointNumber; i++)
					{
						if (fi.focusPoint[i].valid != 0)
						{
							// Each valid point goes from a camera rectangle, to the display
							// orientation, to window coordinates.
							Rectangle rect = getFocusRect(rotateRect(new Rectangle(fi.focusPoint[i].rect.x, fi.focusPoint[i].rect.y,
								fi.focusPoint[i].rect.width, fi.focusPoint[i].rect.height)));
							// The colour follows the low four justFocus bits: 1 is green, 2 is
							// red-orange, and anything else is white.
							Color color = Color.White;
							// 合焦状態に合わせてフレームの色を変える
							if ((fi.focusPoint[i].justFocus & 0xF) == 1)
							{
								color = Color.FromArgb(0, 170, 00);
							}
							if ((fi.focusPoint[i].justFocus & 0xF) == 2)
							{
								color = Color.FromArgb(238, 102, 81);
							}
							LiveViewPaint.DrawFocusRect(e.Graphics, rect, fi.focusPoint[i].justFocus, color);
							temp.Add(rect);
						}
					}
					if (temp.Count != 0)
					{
						afFrames = temp.ToArray();
					}
				}
			}
		}

		/// <summary>
		/// カメラ上の矩形を表示するライブビューフレームの回転状態に合わせる
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		private Rectangle rotateRect(Rectangle rect)
		{
			// Rotates a rectangle within the LargeJpegSize frame. With a 6000x4000 frame and
			// rotation 90, (100,200,50,30) becomes (3770,100,30,50): the new X is the height minus
			// the old bottom edge.
			if (pictureBox.Image != null)
			{
				int width, height;
				width = cameraController.CameraModel.LargeJpegSize.Width;
				height = cameraController.CameraModel.LargeJpegSize.Height;
				switch (rotateType)
				{
					case RotateFlipType.RotateNoneFlipNone:
						return new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
					case RotateFlipType.Rotate90FlipNone:
						return new Rectangle(height - rect.Y - rect.Height, rect.X, rect.Height, rect.Width);
					case RotateFlipType.Rotate180FlipNone:
						return new Rectangle(width - rect.X - rect.Width, height - rect.Y - rect.Height, rect.Width, rect.Height);
					case RotateFlipType.Rotate270FlipNone:
						return new Rectangle(rect.Y, width - rect.X - rect.Width, rect.Height, rect.Width);
				}
			}
			// Returns Rectangle.Empty when no image is shown or the rotation is a flip type.
			return Rectangle.Empty;

		}

		/// <summary>
		/// AFフレームの表示位置を算出する
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		private Rectangle getFocusRect(Rectangle rect)
		{
			// Works out the camera-space centre of what is shown, rotated the same way as rect,
			// then scales rect's distance from that centre by the zoom factor and adds the box
			// centre. At factor 2, a corner 100 camera pixels right of centre lands 200 pixels
			// right of the box centre.
			int factor = latestZoomFactor == 10 ? 2 : 1;
			int width = pictureBox.Image.Width;
			int height = pictureBox.Image.Height;
			if (rotateType == RotateFlipType.Rotate90FlipNone
				|| rotateType == RotateFlipType.Rotate270FlipNone)
			{
				width = pictureBox.Image.Height;
				height = pictureBox.Image.Width;
			}

			// 表示中の範囲のカメラ上の座標を算出している。
			width /= factor;
			height /= factor;
			Rectangle fr=rotateRect(new Rectangle(ImagePoint.X, ImagePoint.Y, width, height));
			Point center = new Point(fr.X + fr.Width / 2, fr.Y + fr.Height / 2);

			int w = rect.Width * factor;
			int h = rect.Height * factor;
			int x = (rect.X - center.X) * factor;
			int y = (rect.Y - center.Y) * factor;

			x = x + pictureBox.ClientRectangle.Width / 2;
			y = y + pictureBox.ClientRectangle.Height / 2;

			return new Rectangle(x, y, w, h);
		}
        #endregion

		private void updateWarning(object sender, WarningEventArgs e)
		{
			// Marshals to the UI thread without blocking the camera event.
			if (this.InvokeRequired == true)
			{
				this.BeginInvoke(new WarningEventHandler(this.updateWarning), new object[] { sender, e });
				return;
			}

			// Only PleaseTestshot is handled, and other codes are ignored; the low byte of the
			// special property is shown for two seconds.
			switch (e.WarningCode)
			{
				case (uint)WarningCode.PleaseTestshot:
					antiAliasLabel1.Text = string.Format(StringTable.STR_CFN_IV, cameraController.CameraModel.DownloadSpecialProperty("IsButtonSwapAFON") & 0xff);
					timer1.Enabled = true;
					break;
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// One-shot: clears the message and stops itself.
			antiAliasLabel1.Text = string.Empty;
			timer1.Enabled = false;
		}
	}
}
