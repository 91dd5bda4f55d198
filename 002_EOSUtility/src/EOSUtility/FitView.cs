/*
 * Live-view window that shows frames from a camera controller, draws grid, aspect, movie-frame,
 * zoom and AF overlays over them, and turns mouse and button input into camera property sets and
 * commands. Frames arrive through OnUpdateImage, possibly on another thread, and are marshalled to
 * the UI thread with Invoke. Each frame may be blended with a user overlay image, is rotated, and
 * then replaces the picture box image. pictureBox1_Paint draws the overlays and rebuilds the AF
 * hit-test rectangles that the mouse handlers read. Camera state arrives through property-change
 * events that are re-posted to the UI thread and cached in fields such as lvAfMode, evfMode,
 * movieParam and recordStatus; these fields gate button enablement and drawing. Coordinates pass
 * between picture-box client pixels, frame image pixels and the camera's BaseSize frame, and
 * SetCameraController supplies the controller that many handlers dereference without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CustomControl;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// ライブビュー画面
	/// </summary>
	public class FitView : Form
	{
		#region 定数
		// ウィンドウメッセージ
		private const int WM_PAINT = 0x000F;

		// PeekMessage処理
		private const int PM_NOREMOVE = 0x0;
		private const int PM_REMOVE = 0x1;
		#endregion

		#region 構造体
		private struct POINTAPI
		{
			public int x;
			public int y;
		}
		/// <summary>
		/// Message record filled by PeekMessage and handed unchanged to DispatchMessage; its layout
		/// must match what the imported user32 functions expect.
		/// </summary>
		private struct MSG
		{
			public int hWnd;
			public int msg;
			public int wParam;
			public int lParam;
			public int time;
			public POINTAPI pt;
		}

		#endregion

		#region 列挙体
		/// <summary>
		/// Selects the bottom label that dispUserMessage writes: Message goes to antiAliasMessage
		/// and Warning goes to antiAliasLabel1.
		/// </summary>
		private enum UserMessageType
		{
			Message,
			Warning
		}
		#endregion

		#region API
		/// <summary>
		/// These imports are used only by DoPaintEvent, which pulls one pending WM_PAINT off the
		/// queue and dispatches it.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "PeekMessage", SetLastError = true)]
		private static extern bool PeekMessage(ref MSG msg, int hwnd, int wMsgFilterMin, int wMsgFilterMax, int RemoveMsg);

		[DllImport("user32.dll", EntryPoint = "TranslateMessage", SetLastError = true)]
		private static extern bool TranslateMessage(ref MSG lpMsg);

		[DllImport("user32.dll", EntryPoint = "DispatchMessage", SetLastError = true)]
		private static extern int DispatchMessage(ref MSG lpMsg);
		#endregion

		#region 変数
		/// <summary>
		/// EvfImageイベントハンドラ
		/// </summary>
		private EventHandler dh;

		/// <summary>
		/// カメラコントローラー
		/// </summary>
		private CameraController cameraController;

		/// <summary>
		/// マウスカーソル(ホワイトバランス用スポイト用)
		/// </summary>
		private System.Windows.Forms.Cursor spoitCursor;

		/// <summary>
		/// Scale of the last frame that OnUpdateImage accepted. Frames with a factor other than 1
		/// are dropped before this is assigned, so that path only ever stores 1 here.
		/// </summary>
		private int zoomFactor = 1;

		/// <summary>
		/// すべてのディスプレイにまたがるRectangle
		/// </summary>
		private Rectangle rectAllWindow = new Rectangle();

		/// <summary>
		/// Rotation applied to every incoming frame and taken into account by all coordinate
		/// conversions. The rotate buttons keep it in step with LiveViewAdopter.RotateType and
		/// persist it to the settings.
		/// </summary>
		private RotateFlipType rotateType;

		private bool isControlMinimized;

		private bool isDrawGrid;

		/// <summary>
		/// Image origin reported with the last frame; PointToBaseSize reads it in movieMode 8.
		/// </summary>
		private Point imagePoint;

		/// <summary>
		/// Frame size in camera coordinates, taken from LargeJpegSize. AF rectangles, zoom
		/// positions and white-balance clicks are expressed in this space.
		/// </summary>
		private Size baseSize;

		private Point focus;

		/// <summary>
		/// Zoom rectangle in camera coordinates from the last frame. It is drawn as the zoom frame,
		/// bounds clipping in movieMode 8, and its size centres a double-click zoom.
		/// </summary>
		private Rectangle zoomRect;

		/// <summary>
		/// Zoom factor of the most recent frame. It is stored before the drop check, so it still
		/// tracks the camera while the display is frozen on a zoomed frame.
		/// </summary>
		private int latestZoomFactor;

		/// <summary>
		/// Histogram from the last frame: 256 bins, each holding four interleaved channel counts
		/// (Y, R, G, B by the paint handler's index), so at least 1024 entries are needed.
		/// </summary>
		private int[] hist;

		private uint histStatus;

		private uint movieSize;

		/// <summary>
		/// Movie mode from the last frame. The value 8 switches the coordinate mapping to zoomRect,
		/// hides the zoom frame and disables the zoom button.
		/// </summary>
		private uint movieMode;

		private uint movieParam;

		private uint evfMode;

		private uint evfViewType;

		private uint lensStatus;

		private uint evfError;

		/// <summary>
		/// Focus info last received through a property change. It is used for painting and
		/// selection when lvAfMode is 0, and its executeMode sets autoQuickFocus.
		/// </summary>
		private EDSDK.EdsFocusInfo quickFocusInfo;

		private bool autoQuickFocus;

		/// <summary>
		/// Focus info carried by each frame. It is used when lvAfMode is not 0, and its first point
		/// is the OperationFrame in movieMode 8.
		/// </summary>
		private EDSDK.EdsFocusInfo liveFocusInfo;

		private uint lvAfMode;

		private uint afMode;

		/// <summary>
		/// Recording state cached from property changes. While it equals EvfRec.Movie, the zoom
		/// frame, the zoom button and the close action are blocked.
		/// </summary>
		private uint recordStatus;

		/// <summary>
		/// Set once closing has started, so that a queued activation handler does not issue a zoom
		/// reset.
		/// </summary>
		private bool formClose;

		/// <summary>
		/// Letterbox offset of the image inside the picture box. getClientImageRect writes it as a
		/// side effect.
		/// </summary>
		private Point imageLocation;

		/// <summary>
		/// Screen rectangles of the AF frames from the last paint that can be clicked. Mouse-down
		/// and double-click hit-test against these rather than recomputing them.
		/// </summary>
		private Rectangle[] afFrames;

		/// <summary>
		/// Parallel to afFrames: the focus-point index in the focus info that each hit rectangle
		/// came from.
		/// </summary>
		private int[] afFrameIndex;

		/// <summary>
		/// Last drawn rectangle of the selected frame in lvAfMode 2. It is reused while new
		/// positions stay within 7 pixels of it, so the frame does not jitter.
		/// </summary>
		private Rectangle flickerCancel;

		/// <summary>
		/// Optional user image blended onto each frame. It is set by btnOverlayImageOpen, and the
		/// Off menu item disposes it and sets it to null.
		/// </summary>
		private Image imgOverLay;

		/// <summary>
		/// Paint-pending counter. OnUpdateImage increments it and ignores new frames while it is
		/// non-zero, and pictureBox1_Paint decrements it, so at most one unpainted frame is held.
		/// </summary>
		private int queCtr;

		/// <summary>
		/// Red centred label created lazily on top of the picture box to show the digital-zoom
		/// message.
		/// </summary>
		private CustomControl.AntiAliasLabel msgLabel;

		/// <summary>
		/// True between a mouse-down inside the operation frame and the following mouse-up. While
		/// it is set, moves drag rubberBand instead of updating the cursor.
		/// </summary>
		private bool mouseDragged = false;

		/// <summary>
		/// Screen rectangle of the operation frame being dragged. Mouse-move clamps it to the image
		/// and paint draws it as a focus rectangle.
		/// </summary>
		private Rectangle rubberBand;

		/// <summary>
		/// Screen position of the operation frame when the drag began; the drag offset is added to
		/// it.
		/// </summary>
		private Point moveStartPoint;

		/// <summary>
		/// Mouse position at mouse-down. Mouse-up measures the drag from it and skips the zoom
		/// update when the mouse has not moved.
		/// </summary>
		private Point draggMousePoint;

		/// <summary>
		/// Cursor captured on mouse-enter and restored on mouse-leave or when leaving the
		/// white-balance area.
		/// </summary>
		private Cursor preCursor;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panel1;
		private PictureBox pictureBox;
		private System.Windows.Forms.TextBox textBox2;
		private CustomControl.BitmapButton btnRotateL;
		private CustomControl.BitmapButton btnRotateR;
		private System.Windows.Forms.Panel panelBackBottom;
		private System.Windows.Forms.Panel panelFooterLine;
		private System.Windows.Forms.Panel panelBackToolBar;
		private CustomControl.BitmapButton btnCapture;
		private System.Windows.Forms.Panel panelConerTL;
		private System.Windows.Forms.Panel panelConerBR;
		private System.Windows.Forms.Panel panelConerTR;
		private System.Windows.Forms.Panel panelConerBL;
		private System.Windows.Forms.ImageList imageListHistoNormal;
		private System.Windows.Forms.ImageList imageListHistoFocused;
		private CustomControl.BitmapButton btnAspect;
		private System.Windows.Forms.ImageList imageListHistoSelected;
		private AspectMenuStrip aspectMenuStrip;
		private CustomControl.BitmapToggleButton btnHisto;
		private System.Windows.Forms.Panel panelHandle;
		private System.Windows.Forms.Panel panelBackSet;
		private System.Windows.Forms.Panel panel13;
		private CustomControl.AntiAliasLabel antiAliasLabel5;
		private CustomControl.BitmapTabContorl tabHisto;
		private System.Windows.Forms.TabPage tabHistoY;
		private System.Windows.Forms.PictureBox pictHistoY;
		private System.Windows.Forms.TabPage tabHistoRGB;
		private System.Windows.Forms.PictureBox pictHistoB;
		private System.Windows.Forms.PictureBox pictHistoG;
		private System.Windows.Forms.PictureBox pictHistoR;
		private System.Windows.Forms.Panel panelBackRight;
		private CustomControl.BitmapToggleButton btnPreviewON;
		private CustomControl.BitmapToggleButton btnPreviewOFF;
		private System.Windows.Forms.Panel panelHisto;
		private CustomControl.FocusGroupPanel panel10;
		private CustomControl.BitmapButton btnZoomIn;
		private CustomControl.BitmapButton btnClose;
		private System.Windows.Forms.PictureBox pictHandleBar;
		private System.Windows.Forms.ToolTip toolTipCapture;
		private System.Windows.Forms.ToolTip toolTipAspect;
		private System.Windows.Forms.ToolTip toolTipHisto;
		private System.Windows.Forms.ToolTip toolTipGrid;
		private System.Windows.Forms.ToolTip toolTipZoom;
		private System.Windows.Forms.ToolTip toolTipRotateL;
		private System.Windows.Forms.ToolTip toolTipRotateR;
		private System.Windows.Forms.ToolTip toolTipRecStandby;
		private LvWbPanel lvWbPanel1;
		private LvFocusPanel lvFocusPanel1;
		private LvViewModeDisp lvViewModeDisp1;
		private LvRecButton lvRecButton1;
		private LvAfFrameButton lvAfFrameButton1;
		private LvMovieRecSize lvMovieRecSize1;
		private LvRecDisp lvRecDisp1;
		private CustomControl.AntiAliasLabel antiAliasMessage;
		private System.Windows.Forms.ToolTip toolTiplvAfFrame;
		private CustomControl.AntiAliasLabel antiAliasLabel1;
		private System.Windows.Forms.Timer timer1;
		private LvGridButton btnSelectGrid;
		private CustomControl.BitmapToggleButton btnOverlay;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripOverlay;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOff;
		private CustomControl.BitmapButton btnOverlayBar;
		private OverlayBlendPicker overlayBlendPicker1;
		private System.Windows.Forms.ToolTip toolTipOverlay;
		private AspectMenuStripEX aspectMenuStripEX;
		private LvTempWarning lvTempWarning1;
		#endregion

		#region イベント定義
		/// <summary>
		/// キャプチャボタン押下時に通知するイベント
		/// </summary>
		public event EventHandler ShowOwnerWindow
		{
			// The accessors are Synchronized, so adding and removing handlers locks the instance;
			// btnCapture_Click raises the combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				dh += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				dh -= value;
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FitView()
		{
			// Must run first: the cursor, tooltips and other controls used below are created here.
			InitializeComponent();

			// スポイトカーソル画像読み込み
			spoitCursor = new System.Windows.Forms.Cursor(new System.IO.MemoryStream(Properties.Resources.spoitCursor));

			// FitView_Activated later compares this with LiveViewAdopter.RotateType and rotates
			// the current image by the difference.
			rotateType = RotateFlipType.RotateNoneFlipNone;

			toolTipCapture.SetToolTip(btnCapture, StringTable.STR_CAPTURE_VIEW);
			toolTipHisto.SetToolTip(btnHisto, StringTable.STR_HISTO);
			toolTipAspect.SetToolTip(btnAspect, StringTable.STR_ASPECT);
			toolTipZoom.SetToolTip(btnZoomIn, StringTable.STR_LIVEVIEW_ZOOM);
			toolTipRotateL.SetToolTip(btnRotateL, StringTable.STR_ROTATE_L);
			toolTipRotateR.SetToolTip(btnRotateR, StringTable.STR_ROTATE_R);
			toolTipOverlay.SetToolTip(btnOverlay, StringTable.STR_OVERLAY);

			// Stays false until a close is accepted or requested from btnClose_Click.
			this.formClose = false;
		}

		/// <summary>
		/// Preview画像のフォーカス位置を取得、Preview画像の拡大中のみ有効
		/// </summary>
		public Point FocusPoint
		{
			get
			{
				return this.focus;
			}
			set
			{
				this.focus = value;
			}
		}

		/// <summary>
		/// 動画撮影時の枠を取得します。
		/// </summary>
		public Rectangle OperationFrame
		{
			get
			{
				// In movieMode 8 the draggable frame is the first live focus point, and none
				// exists when pointNumber is 0 or less. Otherwise it is the zoom rectangle, in
				// camera coordinates either way.
				if (this.movieMode == 8)
				{
					// オートフォーカス可能なエリアとして返します。
					if (this.liveFocusInfo.pointNumber <= 0) return Rectangle.Empty;
					return new Rectangle(this.liveFocusInfo.focusPoint[0].rect.x, this.liveFocusInfo.focusPoint[0].rect.y, this.liveFocusInfo.focusPoint[0].rect.width, this.liveFocusInfo.focusPoint[0].rect.height);
				}
				return this.zoomRect;
			}
		}


		/// <summary>
		/// Preview画像拡大時の矩形位置を取得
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
		/// Preview画像のスケール(1~5倍拡大)を取得、5を指定すると10倍にスケールされる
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
		/// Preview画像のヒストグラムデータを取得
		/// </summary>
		public int[] Histogram
		{
			get
			{
				return this.hist;
			}
			set
			{
				this.hist = value;
			}
		}

		/// <summary>
		/// Preview画像のヒストグラムステータスを取得
		/// </summary>
		public uint HistogramStatus
		{
			get
			{
				return this.histStatus;
			}
			set
			{
				this.histStatus = value;
			}
		}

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

		private uint MovieMode
		{
			set
			{
				// Re-evaluates the zoom button only on an actual change, because OnUpdateImage
				// assigns this for every frame.
				uint oldValue = this.movieMode;
				this.movieMode = value;
				if (oldValue != value)
				{
					btnZoomInUpdate();
				}
			}
		}

		private bool IsZoomEnableAfMode()
		{
			// Zoom is allowed in every live AF mode except Continual.
			if (lvAfMode != (uint)EDSDK.EdsLvAFMode.Continual)
			{
				// サーボAF以外の場合、有効
				return true;
			}

			// 今は解除できないので、固定化
			return false;
		}
		#endregion

		#region イベント
		private void FitView_Load(object sender, System.EventArgs e)
		{
			// 全画面サイズを取得
			Screen[] scrArr = Screen.AllScreens;
			// Unions the bounds of every screen into rectAllWindow, for example monitors at
			// (0,0,1920,1080) and (1920,0,1280,1024) give (0,0,3200,1080). This must happen before
			// ModifyWindowParam, which tests the saved bounds against it.
			for (int i = 0; i < scrArr.Length; i++)
			{
				rectAllWindow = Rectangle.Union(rectAllWindow, scrArr[i].Bounds);
			}

			// Restores the saved size and location, or centres the window when they fall outside
			// rectAllWindow.
			ModifyWindowParam();

			// ウィンドウの最小化を指定する
			controlPanelMinimize(AppSettings.Default.LvFitHideControlPanel);

			this.isDrawGrid = AppSettings.Default.LvGridDisp;

			// The blend slider shows only when an overlay image is already loaded.
			overlayBlendPicker1.Visible = (imgOverLay != null);

			lvWbPanel1.CheckEvfWB();
		}

		private void dispUserMessage(UserMessageType type, string str)
		{
			switch (type)
			{
				case UserMessageType.Message:
					antiAliasMessage.Text = str;
					break;
				case UserMessageType.Warning:
					antiAliasLabel1.Text = str;
					break;
				default:
					break;
			}

			// A non-empty warning hides the normal message, so clearing the warning with an empty
			// string brings the message back.
			antiAliasMessage.Visible = (antiAliasLabel1.Text == string.Empty);
		}

		/// <summary>
		/// カメラコントローラのセッター
		/// </summary>
		public void SetCameraController(CameraController cameraController)
		{
			// Wires this view to a controller. It subscribes to model events, resets the messages,
			// passes the controller to every child panel, requests a set of properties and caches
			// the initial AF, view, lens and movie state that the button updates rely on.
			this.cameraController = cameraController;

			if (this.cameraController != null)
			{
				// These four subscriptions are removed again in FitView_FormClosing; each handler
				// re-posts itself to the UI thread.
				this.cameraController.CameraModel.PropertyChanged += cameraPropertyChangedEventHandler;
				this.cameraController.CameraModel.SpecialPropertyChanged += cameraSpecialPropertyChangedEventHandler;
				this.cameraController.CameraModel.AfOnResult += afOnResult;
				this.cameraController.CameraModel.Warning += updateWarning;

				// 警告メッセージを空欄に
				dispUserMessage(UserMessageType.Warning, string.Empty);

				// インジケータの表示
				dispUserMessage(UserMessageType.Message,
					(this.cameraController.CameraModel.SaveTo == 1) ? StringTable.STR_SAVE_ON_CAMERA : string.Empty);

				this.BaseSize = this.cameraController.CameraModel.LargeJpegSize;
				this.lvWbPanel1.setCameraController(cameraController);
				this.lvFocusPanel1.setCameraController(cameraController);
				this.lvViewModeDisp1.setCameraController(cameraController);
				this.lvRecButton1.setCameraController(cameraController);
				this.lvAfFrameButton1.setCameraController(cameraController);
				this.aspectMenuStrip.SetCameraController(cameraController);
				this.aspectMenuStripEX.SetCameraController(cameraController);

				updateFiledPreview(cameraController.CameraModel.EvfDepthOfFieldPreview);
				this.lvMovieRecSize1.setCameraController(cameraController);
				this.lvRecDisp1.setCameraController(cameraController);
				this.lvTempWarning1.setCameraController(cameraController);

				// Asks the controller to fetch these properties; their values come back through
				// cameraPropertyChangedEventHandler.
				this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000415u, 0));
				this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x0100050Du, 0));
				this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000104u, 0));
				this.cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x01000510u, 0));

				// Seeds the cached mode fields directly from the model, so btnPreviewUpdate and
				// btnAspectUpdate below see current values before any change event arrives.
				lvAfMode = this.cameraController.CameraModel.EvfAFMode;
				afMode = this.cameraController.CameraModel.AFMode;
				evfViewType = this.cameraController.CameraModel.EvfViewType;
				evfMode = this.cameraController.CameraModel.EvfMode;
				lensStatus = this.cameraController.CameraModel.LensStatus;
				movieSize = this.cameraController.CameraModel.EvfMovieSize;
				movieParam = this.cameraController.CameraModel.MovieParam;
				btnPreviewUpdate();
				
				btnAspectUpdate();

				// ヒストグラムは、カメラから取得した表示状態で表示/非表示を設定する
				btnHisto.Checked = true;
				// The histogram button starts checked, and updateHistogram decides whether the tab
				// is enabled and visible.
				updateHistogram();

				// Grid toggles are handled by btnSelectGrid_Click, which stores the choice and
				// repaints.
				btnSelectGrid.ToggleClick += new EventHandler(btnSelectGrid_Click);
			}
		}

		private bool IsEnableAspectLineDisp()
		{
			bool ret = false;

			if (cameraController != null)
			{
				CameraModel model = cameraController.CameraModel;
				// Aspect lines need a model that supports aspect, ImageMode off and an AE mode
				// other than HighSpeedShutter; without a controller the result is false.
				ret = model.IsSupportAspect && !model.ImageMode && !(model.AEMode == (uint)EDSDK.AEMode.HighSpeedShutter);
			}

			return ret;
		}

		private void updateHistogram()
		{
			// Does nothing while the model reports no exposure-simulation value. When one is
			// present, it sets the button's Enabled state and shows the tab only if the display is
			// allowed and the button is checked.
			var simVal = cameraController.CameraModel.SpecialProperty("Live view exposure simulation");
			if (simVal != null)
			{
				// ヒストグラム表示状態での露出シミュ設定を取得する
				int expSimMode = (int)simVal;

				// 低輝度画像の連写フレームレートアップや低輝度動画記録の画質優先設定を考慮して解析する
				bool isAvailableHistgramDisplay = IsAvailableHistgramDisplay(expSimMode);

				// ヒストグラム表示制限を解析し、ヒストグラム表示ボタンを有効化する
				btnHisto.Enabled = isAvailableHistgramDisplay;
				// Unchecking the button hides the tab even when the histogram is available.
				tabHisto.Visible = isAvailableHistgramDisplay && btnHisto.Checked;

				this.Invalidate();
			}
		
		}

		private bool IsAvailableHistgramDisplay(int expSimMode)
		{
			CameraModel cameraModel = cameraController.CameraModel;
			// Decides by model family. Some branches return at once; the rest fall through to the
			// shared check that exposure simulation equals 1. In movie mode on
			// TypeOfViewTypeSelect 2, only a HighSpeedShutter AE mode with manual movie AE and no
			// digital zoom, or a plain manual AE mode, allows it.
			if (cameraModel.TypeOfViewTypeSelect == 2)
			{
				// K274
				if ((EDSDK.EvfMode)evfMode == EDSDK.EvfMode.Movie)
				{
					if (cameraModel.Record == (uint)EDSDK.EvfRec.Movie)
					{
						return false;
					}
					else if (cameraModel.IsSupportAEModeMovie && evfMode == (uint)EDSDK.EvfMode.Movie)
					{
						if ((cameraModel.AEMode != (uint)EDSDK.AEMode.HighSpeedShutter) ||
							(cameraModel.AEModeMovie != EDSDK.AEMode_Manual) ||
							(LiveViewMovieFuncSettingEx.decodeMovieParam(cameraModel.MovieParam).zoom != 0))
						{
							return false;
						}
						return true;
					}
					else if (cameraModel.AEMode != (uint)EDSDK.AEMode.Manual)
					{
						return false;
					}
					return true;
				}
			}
			else if (cameraModel is CameraModelK218 && cameraModel.FirmVersionNum >= 200)
			{
				// K218 3.0.0以上
				if (cameraModel.Record == (uint)EDSDK.EvfRec.Movie)
				{
					return false;
				}
				else if (cameraModel.EvfViewType != 0 && cameraModel.Record != (uint)EDSDK.EvfRec.Movie && cameraModel.AEMode == (uint)EDSDK.AEMode.Manual)
				{
					return true;
				}
			}
			else
			{
				// Other models refuse the histogram in movie view when they support view-type
				// selection, and in HighSpeedShutter AE mode.
				if (cameraModel.TypeOfViewTypeSelect != 0
					&& evfMode == (uint)EDSDK.EvfMode.Movie)
				{
					// 動画撮影中のヒストグラム表示不可の機種
					return false;
				}
				else if (cameraModel.AEMode == (uint)EDSDK.AEMode.HighSpeedShutter)
				{
					return false;
				}
			}

			// Every path that reaches this point still requires exposure simulation value 1; for
			// example, a value of 0 or 2 returns false.
			if (expSimMode != 1)
			{
				// 露出シミュレーション無し
				return false;
			}

			return true;
		}

		private void FitView_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Refuses to close during bulb, movie recording or AF. The close goes ahead in those
			// states only when AF is on and the lens status is EF_MOUNT; otherwise a warning is
			// raised and the close is cancelled.
			if (cameraController.CameraModel.IsBulb || recordStatus == (uint)EDSDK.EvfRec.Movie || cameraController.CameraModel.IsAFOn)
			{
				if (cameraController.CameraModel.LensStatus != (uint)EDSDK.Lens.EF_MOUNT || !cameraController.CameraModel.IsAFOn)
				{
					cameraController.actionPerformed("Warning", new WarningEventArgs((uint)ErrorID.CantCloseLVWindow));
					e.Cancel = true;
					return;
				}
			}

			// After this point the close is committed: events are unhooked, the current frame is
			// disposed and the settings are saved.
			this.formClose = true;

			if (this.cameraController != null)
			{
				this.cameraController.CameraModel.PropertyChanged -= cameraPropertyChangedEventHandler;
				this.cameraController.CameraModel.SpecialPropertyChanged -= cameraSpecialPropertyChangedEventHandler;
				this.cameraController.CameraModel.AfOnResult -= afOnResult;
				this.cameraController.CameraModel.Warning -= updateWarning;
			}
			if (pictureBox.Image != null)
			{
				pictureBox.Image.Dispose();
			}
			pictureBox.Image = null;

			// Stores the window bounds into the settings before Save below, and only if the window
			// lies inside rectAllWindow.
			CheckContainWindow();

			Properties.Settings.Default.Save();

			this.lvWbPanel1.SaveEvfWB();
		}

		public void OnUpdateImage(object sender, EvfImageEventArgs e)
		{
			// Records the zoom factor before any early return, so zoomed frames still update
			// latestZoomFactor even though they are not displayed.
			this.latestZoomFactor = e.ZoomFactor;

			// サーバ画像が等倍表示以外の場合はスキップ
			if (e.ZoomFactor != 1)
			{
				return;
			}

			// Drops the frame while the previous one has not been painted; pictureBox1_Paint
			// brings queCtr back to 0.
			if (this.queCtr != 0)
			{
				return;
			}

			if (this.InvokeRequired)
			{
				// 他スレッドからの要求を呼び出し元のスレッドで処理する
				try
				{
					// Invoke blocks the calling thread until the UI thread has handled the frame.
					// Exceptions, for example from a disposed form, are swallowed and the frame is
					// skipped.
					this.Invoke(new EvfImageEventHandler(this.OnUpdateImage), new object[] { sender, e });
				}
				catch
				{
				}
				return;	// スレッドが終了された場合、処理を行わない
			}

			// Claims the paint slot first, then copies the frame's metadata into the fields used
			// by painting and coordinate mapping.
			this.queCtr++;
			this.FocusPoint = e.FocusPoint;
			this.ZoomFactor = e.ZoomFactor;

			this.Histogram = e.Histogram;
			this.HistogramStatus = e.HistogramStatus;
			liveFocusInfo = e.FocusInfo;

			this.zoomRect = e.ZoomRect;
			this.MovieMode = e.MovieMode;
			this.imagePoint = e.ImagePoint;
			this.evfError = e.EdsError;

			Image img = e.Bitmap;
			// Marks the event's bitmap as taken. From here it becomes pictureBox.Image and is
			// disposed when the next frame replaces it.
			e.UsedBitmap = true;

			if (img != null)
			{
				// The old image is kept so it can be disposed after the new one has been assigned.
				Image beforeImg = pictureBox.Image;

				if (this.imgOverLay != null && btnOverlay.Checked && overlayBlendPicker1.Value != 0
				  && !lvWbPanel1.Checked && !cameraController.CameraModel.IsAFOn)
				{

					using (Graphics g2 = Graphics.FromImage(img))
					{
						// Blend opacity as a fraction: slider value 50 gives alpha 0.5 in the
						// colour matrix's alpha row. The overlay is stretched to the frame size.
						// It is skipped while white balance is being picked, while AF is on, or at
						// value 0.
						float opa = overlayBlendPicker1.Value / 100f;
						ColorMatrix clrMatrix =
						  new ColorMatrix(new float[][]{
								new float[] { 1f, 0f, 0f, 0f, 0f },
								new float[] { 0f, 1f, 0f, 0f, 0f },
								new float[] { 0f, 0f, 1f, 0f, 0f },
								new float[] { 0f, 0f, 0f, opa, 0f },
								new float[] { 0f, 0f, 0f, 0f, 1f }
							});
						ImageAttributes imgAttrib = new ImageAttributes();
						imgAttrib.SetColorMatrix(clrMatrix);
						g2.DrawImage(this.imgOverLay, new Rectangle(0, 0, img.Width, img.Height), 0, 0, imgOverLay.Width, imgOverLay.Height, GraphicsUnit.Pixel, imgAttrib);

					}
				}

				// Rotation happens after blending, so the overlay turns together with the frame.
				img.RotateFlip(this.rotateType);

				pictureBox.Image = img;

				// Disposing only after the swap means the picture box never holds a disposed
				// image.
				if (beforeImg != null)
				{
					beforeImg.Dispose();
				}
				beforeImg = null;
			}


			// Histogram boxes are repainted only while the histogram button is checked.
			if (btnHisto.Checked)
			{
				// ピクチャーボックスの更新
				pictHistoY.Invalidate();
				pictHistoR.Invalidate();
				pictHistoG.Invalidate();
				pictHistoB.Invalidate();
			}

			Thread.Sleep(1);

			// With AF on, any focus point whose low four justFocus bits are non-zero calls
			// AutoAfOff. The focus info is chosen by lvAfMode exactly as in painting.
			if (cameraController.CameraModel.IsAFOn)
			{

				EDSDK.EdsFocusInfo info = lvAfMode == 0 ? quickFocusInfo : liveFocusInfo;

				for (int i = 0; i < info.pointNumber; i++)
				{
					if ((info.focusPoint[i].justFocus & 0x0F) != 0)
					{
						this.lvFocusPanel1.AutoAfOff();
					}
				}
			}

			// While the mirror is down, the frame just shown is blacked out.
			if (this.cameraController.CameraModel.EvfMirrorDownStatus == (uint)EDSDK.EvfMirrorDown.EvfWhenMirrorIsDown)
			{
				drawBlackImageView();
			}

		}

		private void drawBlackImageView()
		{
			// Paints over the current image only when the camera is not zoomed. It draws into
			// pictureBox.Image, so a null image here would throw.
			if (this.latestZoomFactor == 1)
			{
				// ミラーアップ時に保持していたライブビューイメージをあたかもうごいているかのように表示しないようにする
				Graphics g1 = Graphics.FromImage(pictureBox.Image);
				g1.FillRectangle(Brushes.Black, g1.VisibleClipBounds);
				g1.Dispose();
				pictureBox.Invalidate();
			}
		}

		private void updateLvDispErrorMessage()
		{
			// Creates the label once, sized to the picture box and anchored on all sides so it
			// resizes with it.
			if (msgLabel == null)
			{
				msgLabel = new CustomControl.AntiAliasLabel();
				msgLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left
									| System.Windows.Forms.AnchorStyles.Right));
				msgLabel.BackColor = System.Drawing.Color.Transparent;
				msgLabel.ForeColor = System.Drawing.Color.Red;
				msgLabel.Size = this.pictureBox.Size;
				msgLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				this.pictureBox.Controls.Add(msgLabel);
			}

			// The message is shown whenever the decoded movie parameter reports a non-zero zoom,
			// and hidden otherwise.
			if (LiveViewMovieFuncSettingEx.decodeMovieParam(movieParam).zoom != 0)
			{
				msgLabel.Text = StringTable.MSG_DIGITALZOOM_NOT_DISP_LIVEVIEW;
				msgLabel.Visible = true;
			}
			else
			{
				msgLabel.Text = string.Empty;
				msgLabel.Visible = false;
			}
		}

		/// <summary>
		/// アクティブ時すぐの処理
		/// </summary>
		private void FitView_Activated(object sender, System.EventArgs e)
		{
			// Rotates the current image by the difference between the old and new rotation: a step
			// of +90 uses Rotate90, +180 uses Rotate180 and +270 uses Rotate270. For example,
			// going from 90 to 0 is +270.
			RotateFlipType newRotateType = LiveViewAdopter.RotateType;
			if (newRotateType != this.rotateType)
			{
				// 画像回転

				if (pictureBox.Image != null)
				{
					// Each group lists the four old/new pairs that differ by the same clockwise
					// step; at most one group matches.
					if (this.rotateType == RotateFlipType.RotateNoneFlipNone && newRotateType == RotateFlipType.Rotate90FlipNone ||
						this.rotateType == RotateFlipType.Rotate90FlipNone && newRotateType == RotateFlipType.Rotate180FlipNone ||
						this.rotateType == RotateFlipType.Rotate180FlipNone && newRotateType == RotateFlipType.Rotate270FlipNone ||
						this.rotateType == RotateFlipType.Rotate270FlipNone && newRotateType == RotateFlipType.RotateNoneFlipNone)
					{
						pictureBox.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
					}

					if (this.rotateType == RotateFlipType.RotateNoneFlipNone && newRotateType == RotateFlipType.Rotate180FlipNone ||
						this.rotateType == RotateFlipType.Rotate90FlipNone && newRotateType == RotateFlipType.Rotate270FlipNone ||
						this.rotateType == RotateFlipType.Rotate180FlipNone && newRotateType == RotateFlipType.RotateNoneFlipNone ||
						this.rotateType == RotateFlipType.Rotate270FlipNone && newRotateType == RotateFlipType.Rotate90FlipNone)
					{
						pictureBox.Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
					}

					if (this.rotateType == RotateFlipType.RotateNoneFlipNone && newRotateType == RotateFlipType.Rotate270FlipNone ||
						this.rotateType == RotateFlipType.Rotate90FlipNone && newRotateType == RotateFlipType.RotateNoneFlipNone ||
						this.rotateType == RotateFlipType.Rotate180FlipNone && newRotateType == RotateFlipType.Rotate90FlipNone ||
						this.rotateType == RotateFlipType.Rotate270FlipNone && newRotateType == RotateFlipType.Rotate180FlipNone)
					{
						pictureBox.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
					}
				}

				this.rotateType = newRotateType;
			}

			// The zoom reset is posted with BeginInvoke, so it runs after activation processing
			// has finished.
			this.BeginInvoke(new EventHandler(activedEventHandler));
		}

		private void activedEventHandler(object sender, System.EventArgs e)
		{
			// Sends a zoom-reset request when the camera reports a zoom other than 1 and the
			// window is open, not minimised and enabled.
			if (!this.formClose && (WindowState != FormWindowState.Minimized)
				&& this.Enabled)
			{
				// サーバー画像が拡大されている場合、拡大を無効にする
				if (this.latestZoomFactor != 1)
				{
					this.changeZoom(1, null);
				}
			}
		}

		private void getAspectRatio(int aspect, out float X, out float Y)
		{
			// Maps an aspect code to width:height for the aspect-line drawer. Unknown codes fall
			// back to 3:2, for example code 3 in the new table. Old tables recognise codes 0 to 6,
			// and new tables only 0, 1, 2 and 7, for example 7 gives 16:9.
			float x = 3f;
			float y = 2f;
			if (cameraController.CameraModel.TypeOfAspectData == (int)CameraModel.TypeOfAspects.Old)
			{
				switch (aspect)
				{
					case 0:
						x = 3;
						y = 2;
						break;

					case 1:
						x = 1;
						y = 1;
						break;
					case 2:
						x = 3;
						y = 4;
						break;
					case 3:
						x = 4;
						y = 5;
						break;
					case 4:
						x = 6;
						y = 7;
						break;
					case 5:
						x = 5;
						y = 6;
						break;
					case 6:
						x = 5;
						y = 7;
						break;
					default:
						break;
				}
			}
			else
			{
				// In the new table only codes 0, 1, 2 and 7 have entries.
				switch (aspect)
				{
					case 0:
						x = 3;
						y = 2;
						break;
					case 2:
						x = 3;
						y = 4;
						break;
					case 7:
						x = 16;
						y = 9;
						break;
					case 1:
						x = 1;
						y = 1;
						break;
					default:
						break;
				}
			}

			X = x;
			Y = y;
		}

		private void DoPaintEvent()
		{
			// キューに溜まっている未処理のPaintメッセージを処理する
			MSG wm = new MSG();

			// PM_REMOVE takes at most one WM_PAINT off the queue of any window of this thread, and
			// it is dispatched immediately.
			if (PeekMessage(ref wm, 0, WM_PAINT, WM_PAINT, PM_REMOVE))
			{
				DispatchMessage(ref wm);
			}
		}

		private void pictureBox1_Paint(object sender, PaintEventArgs e) 
		{
			// Draws the overlays in order: grid, aspect lines, movie frame, zoom frame, AF frames,
			// then the drag rubber band. Nothing is drawn without an image, but the paint counter
			// is still released at the end.
			if (this.pictureBox.Image != null)
			{
				// グリッド表示
				if (isDrawGrid)
				{
					// The SetGridNum pattern uses the horizontal and vertical counts from the
					// settings; other patterns are drawn by their pattern value.
					if (this.btnSelectGrid.SelectPattern == (uint)LvGridButton.PatternType.SetGridNum)
					{
						LiveViewPaint.DrawCrossGrid(e.Graphics, getImageRectangle(), AppSettings.Default.LvGridNumHrizon, AppSettings.Default.LvGridNumVertical);
					}
					else
					{
						LiveViewPaint.DrawGrid(e.Graphics, getImageRectangle(), this.btnSelectGrid.SelectPattern);
					}
				}
				// アスペクト比表示
				bool is90or270 = rotateType == RotateFlipType.Rotate270FlipNone || rotateType == RotateFlipType.Rotate90FlipNone;
				// Old-style models read the aspect code from a special property and newer ones
				// from the Aspect property. is90or270 lets the drawer swap the orientation.
				if (IsEnableAspectLineDisp())
				{
					float X = 1;
					float Y = 1;
					int aspect = 0;
					if (cameraController.CameraModel.TypeOfAspectData == (int)CameraModel.TypeOfAspects.Old)
					{
						aspect = (int)cameraController.CameraModel.SpecialProperty("aspect");
					}
					else
					{
						aspect = (int)cameraController.CameraModel.Aspect;
					}
					getAspectRatio(aspect, out X, out Y);
					LiveViewPaint.DrawAspect(e.Graphics, getImageRectangle(), is90or270, aspect, X, Y);
				}

				// 動画枠表示
				if ((EDSDK.EvfMode)evfViewType == EDSDK.EvfMode.Movie || (EDSDK.EvfMode)evfMode == EDSDK.EvfMode.Movie)
				{
					// TypeOfMovieFrame 0 draws a translucent mask with alpha 50 of 255; other
					// types draw solid black.
					Color cr = cameraController.CameraModel.TypeOfMovieFrame == 0 ? Color.FromArgb(50, 0, 0, 0) : Color.Black;

					// When TypeOfMovieParam is 0 the frame uses movieSize. CameraModelK218 draws
					// it only when both the view type and the EVF mode are Movie. Other models
					// decode size and mode from movieParam.
					if (cameraController.CameraModel.TypeOfMovieParam == 0)
					{
						if (cameraController.CameraModel is CameraModelK218)
						{
							if (this.evfViewType == (uint)EDSDK.EvfMode.Movie && this.evfMode == (uint)EDSDK.EvfMode.Movie)
							{
								LiveViewPaint.DrawMovieFrame(e.Graphics, getImageRectangle(), movieSize, cr);
							}
						}
						else
						{
							LiveViewPaint.DrawMovieFrame(e.Graphics, getImageRectangle(), movieSize, cr);
						}
					}
					else
					{
						// With a movie parameter, the frame is drawn only when the decoded mode is
						// MOVIE_MODE, and type 1 adds a dark outline.
						if (LiveViewMovieFuncSettingEx.decodeMovieParam(movieParam).mode == (uint)EDSDK.MovieMode.MOVIE_MODE)
						{
							LiveViewPaint.DrawMovieFrame(e.Graphics, getImageRectangle(), LiveViewMovieFuncSettingEx.decodeMovieParam(movieParam).size, cr);
							if (cameraController.CameraModel.TypeOfMovieFrame == 1)
							{
								LiveViewPaint.DrawMovieFrameLine(e.Graphics, getImageRectangle(), LiveViewMovieFuncSettingEx.decodeMovieParam(movieParam).size, Color.FromArgb(255, 60, 60, 60));
							}
						}
					}
				}

				// AFポイント表示
				PointToDispSize(FocusPoint);

				// ズーム枠表示
				if (IsZoomEnableAfMode() && recordStatus != (uint)EDSDK.EvfRec.Movie && movieMode != 8)
				{
					// The zoom frame appears only when zoom is possible: not Continual AF, not
					// recording and not movieMode 8.
					LiveViewPaint.DrawZoomRect(e.Graphics, getClientImageRect(zoomRect));
				}

				// 動画AF操作枠
				afFrames = null;
				// Cleared on every paint, so with the AF-frame button off or in manual focus no
				// frame can be clicked afterwards.
				if (lvAfFrameButton1.Clicked && afMode != (uint)EDSDK.EdsAFMode.MF)
				{
					// In Quick live AF, frames are hidden during movie recording.
					if (lvAfMode != (uint)EDSDK.EdsLvAFMode.Quick || recordStatus != (uint)EDSDK.EvfRec.Movie)
					{
						// Mode 0 uses the focus info from property changes; other modes use the
						// info carried by each frame.
						EDSDK.EdsFocusInfo info = lvAfMode == 0 ? quickFocusInfo : liveFocusInfo;
						List<Rectangle> af = new System.Collections.Generic.List<Rectangle>();
						List<int> afIdx = new System.Collections.Generic.List<int>();
						for (int i = 0; i < info.pointNumber; i++)
						{
							Rectangle rt = getClientImageRect(new Rectangle(info.focusPoint[i].rect.x, info.focusPoint[i].rect.y, info.focusPoint[i].rect.width, info.focusPoint[i].rect.height));

							// The cursor position is taken once per frame rectangle and converted
							// to picture-box coordinates for hover highlighting.
							Point mpnt = Control.MousePosition;
							mpnt = pictureBox.PointToClient(mpnt);

							// 通常の描画色は青です。
							Color c = info.focusPoint[i].selected == 1 ? Color.White : Color.Blue;

							// In mode 0 the colours are gray for selected and black otherwise, and
							// a focused point uses the model's colour. In other modes green marks
							// low nibble 1 and a red tone marks low nibble 2.
							if (lvAfMode == 0)
							{
								c = info.focusPoint[i].selected == 1 ? Color.Gray : Color.Black;
								if (info.focusPoint[i].justFocus == 1)
								{
									c = cameraController.CameraModel.colorJustFocusQuickAf;
								}
							}
							else
							{
								// 合焦のときは緑にしています。
								if ((info.focusPoint[i].justFocus & 0x0F) == 1) c = Color.FromArgb(0, 170, 0);

								if ((info.focusPoint[i].justFocus & 0x0F) == 2) c = Color.FromArgb(238, 102, 81);
							}

							// 選択枠のちらつき防止
							if (lvAfMode == 2 && info.focusPoint[i].selected != 0)
							{
								// Example: previous (100,100) and new (104,97) give dx 4 and dy 3,
								// both below 7, so the old rectangle is reused. A jump to
								// (110,100) gives dx 10, so the cache moves.
								int dx = flickerCancel.X - rt.X;
								int dy = flickerCancel.Y - rt.Y;
								if (dx < 0) dx *= -1;
								if (dy < 0) dy *= -1;

								int cc = 7;
								if (dx < cc && dy < cc)
								{
									rt = flickerCancel;
								}
								else
								{
									flickerCancel = rt;
								}
							}

							// マウスカーソルの下にある未選択のAF枠は黄色で表示します。
							if (!lvWbPanel1.Checked && rt.Contains(mpnt) && info.focusPoint[i].selected == 0)
							{
								c = Color.Yellow;
							}

							// A first point with selected value 2 is gray whatever other rules
							// chose.
							if (i == 0 && info.focusPoint[i].selected == 2)
							{
								c = Color.Gray;
							}

							// Frames still blue here, that is unselected and not hovered outside
							// mode 0, are not drawn but still become hit targets below.
							if (c != Color.Blue)
							{
								if (info.focusPoint[i].selected == 2)
								{
									c = Color.Gray;
								}

								// executeMode 9 draws a filled spot frame: a translucent gray fill
								// for gray frames and a translucent red fill for pure red ones.
								// All other frames get the plain outline.
								if (info.executeMode == 0x0009 && c == Color.Gray)
								{
									// スポット顔検出AFNGの時のグレー枠
									LiveViewPaint.DrawSpotFocusRect(e.Graphics, rt, info.focusPoint[i].justFocus, c, Color.FromArgb(0x80, 0x50, 0x50, 0x50));
								}
								else if (info.executeMode == 0x0009 && c == Color.FromArgb(0xFF, 0x00, 0x00))
								{
									// スポット顔検出AFOKの時の赤枠
									LiveViewPaint.DrawSpotFocusRect(e.Graphics, rt, info.focusPoint[i].justFocus, c, Color.FromArgb(0x40, 0xFF, 0x78, 0x78));
								}
								else
								{
									LiveViewPaint.DrawFocusRect(e.Graphics, rt, info.focusPoint[i].justFocus, c);
								}
							}

							// Frames with selected value 2 are drawn but cannot be clicked.
							if (info.focusPoint[i].selected != 2)
							{
								af.Add(rt);
								afIdx.Add(i);
							}
						}
						// afFrames stays null when no frame qualifies, which the mouse handlers
						// test for.
						if (af.Count != 0)
						{
							afFrames = af.ToArray();
							afFrameIndex = afIdx.ToArray();
						}
					}
				}

				// マウスキャプチャ中
				if (mouseDragged)
				{
					// Drawn last, so the dragged frame is on top of the other overlays.
					ControlPaint.DrawFocusRectangle(e.Graphics, rubberBand);
				}
			}
			// これ以上処理すると２重処理になるので
			if (queCtr != 0)
			{
				// Releases the slot taken in OnUpdateImage so the next frame is accepted; it stops
				// at zero.
				queCtr--;
			}
		}

		private void pictHistoY_Paint(object sender, PaintEventArgs e)
		{
			// One handler serves all four histogram boxes and selects the channel by sender.
			// Nothing is drawn without an image or when the last frame reported an error.
			if (this.pictureBox.Image != null && this.evfError == 0)
			{
				int[] hist = this.Histogram;
				uint histStatus = this.HistogramStatus;
				

				// Status 2 draws every channel in gray instead of its own colour.
				bool isGray = (histStatus == 2);
				if (sender == this.pictHistoY)
				{
					if (pictHistoY.Visible)
					{
						drawHistogram(e.Graphics, hist, 0, this.pictHistoY.Height, isGray ? Color.Gray : Color.White);
					}
				}
				if (sender == this.pictHistoR)
				{
					if (pictHistoR.Visible)
					{
						drawHistogram(e.Graphics, hist, 1, this.pictHistoR.Height, isGray ? Color.Gray : Color.Red);
					}
				}
				if (sender == this.pictHistoG)
				{
					if (pictHistoG.Visible)
					{
						drawHistogram(e.Graphics, hist, 2, this.pictHistoG.Height, isGray ? Color.Gray : Color.Green);
					}
				}
				if (sender == this.pictHistoB)
				{
					if (pictHistoB.Visible)
					{
						drawHistogram(e.Graphics, hist, 3, this.pictHistoB.Height, isGray ? Color.Gray : Color.Blue);
					}
				}
			}
		}

		private void drawHistogram(Graphics g, int[] hist, int index, int ch, Color color)
		{
			// Skips short arrays and empty channels. The channel total is scaled so the drawn area
			// is about 8000 pixels, and the height is scaled by (ch - 2) / 172, so a box 174
			// pixels high uses factor 1.
			if (hist.Length < 4 * 256)
			{
				return;
			}
			int total = 0;
			for (int i = 0; i < 256; i++)
			{
				total += hist[i * 4 + index];
			}
			if (total == 0)
			{
				return;
			}

			// 8000は想定される最大面積。
			float dx = 8000.0F / total;
			if (dx == 0)
			{
				dx = 1;
			}
			// dyは、描画領域に対する倍率
			float dy = (ch - 2) / 172.0F;
			if (dy == 0)
			{
				dy = 1;
			}
			// Combined factor. Example: total 16000 and height 174 give dx 0.5 and dy 1, so a bin
			// of 100 becomes a bar 50 pixels tall.
			float dxy = dx * dy;
			using (Pen p = new Pen(color))
			{
				int total2 = 0;
				for (int i = 0; i < 256; i++)
				{
					// Rounds to the nearest pixel by adding 0.5 before truncating.
					int hist2 = (int)(hist[i * 4 + index] * dxy + 0.5);
					total2 += hist2;
					// Bin i is drawn at x = i + 5 from the bottom edge upward. The top is clamped
					// at y = 2, so tall bars do not leave the box.
					g.DrawLine(p, 1 * (i + 4) + 1, ch, 1 * (i + 4) + 1,
					  (ch - hist2) < 2 ? 2 : (ch - hist2));
				}
			}
		}

		private bool isWarningClickWB(int x, int y)
		{
			// Points outside the image return false, so the 11×11 scan in the mouse-down handler
			// can reach past the edges.
			if (x < 0 || pictureBox.Image.Width <= x)
			{
				return false;
			}

			if (y < 0 || pictureBox.Image.Height <= y)
			{
				return false;
			}

			Color c = ((Bitmap)(pictureBox.Image)).GetPixel(x, y);

			// A pixel counts as too bright or too dark when any channel is at least 250 or at most
			// 73. Example: (200, 80, 60) warns because blue 60 is ≤ 73.
			int minVal = 73;
			int maxVal = 255 - 5;

			return (c.R >= maxVal || c.G >= maxVal || c.B >= maxVal) ||
			  (c.R <= minVal || c.G <= minVal || c.B <= minVal);
		}

		private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			// In white-balance mode a left click samples the picture and sends a click-WB command.
			// Otherwise a click selects an AF frame, or starts dragging the operation frame when
			// it lands inside it.
			if (this.pictureBox.Image != null)
			{
				if (lvWbPanel1.Checked)
				{
					// ホワイトバランスボタンが押されているとき
					if (e.Button == MouseButtons.Right)
					{
						// 右クリックはキャンセル
						CancelClickWB();
						return;
					}

					// Ignores clicks while the cursor is not the eyedropper, that is outside the
					// image.
					if (pictureBox.Cursor != this.spoitCursor)
					{
						// クリックカーソルでなければ何もしない
						return;
					}

					// RAW処理中はスキップ
					if (cameraController.CameraModel.JobStatus == (uint)EDSDK.EvfJobStatus.RAWDevelopment)
					{
						return;
					}

					// 等倍表示時のみ処理する
					if (this.latestZoomFactor == 1)
					{
						// The pixel check works on the displayed, already rotated image. The
						// camera coordinate is computed separately below.
						Rectangle rect = this.getImageRectangle();
						if (rect.Contains(e.X, e.Y))
						{
							// Screen to image pixels. Example: 960-pixel image in a 480-pixel
							// rectangle gives factor 2, so a click 100 pixels into the rectangle
							// samples x = 200.
							float factor = (float)pictureBox.Image.Width / (float)rect.Width;
							int x = (int)((e.X - rect.X) * factor);
							int y = (int)((e.Y - rect.Y) * factor);

							// Scans an 11×11 block around the click and stops at the first pixel
							// that is too bright or too dark. A warning is shown for two seconds,
							// but the WB command is still sent.
							bool isWarning = false;
							int warningRange = 5;
							for (int ix = -warningRange; !isWarning && ix <= warningRange; ix++)
							{
								for (int iy = -warningRange; !isWarning && iy <= warningRange; iy++)
								{
									if (isWarningClickWB(x + ix, y + iy))
									{
										isWarning = true;
									}
								}
							}

							if (isWarning)
							{
								dispUserMessage(UserMessageType.Warning, StringTable.MSG_WB_POINT_WARNING);
								timer1.Enabled = true;
							}
							else
							{
								dispUserMessage(UserMessageType.Warning, string.Empty);
							}
						}

						// クリック位置取得
						Point p = this.getImagePosition(new Point(e.X, e.Y));

						// RotateFlip解除
						p = this.deRotatePoint(p);

						// BaseSizeに座標変更
						p = this.PointToBaseSize(p);

						// デジタルズーム中の調整
						if (movieMode == 8)
						{
							// In movieMode 8 the mapped point is relative to the zoom rectangle,
							// so its origin is added back.
							p.X += this.zoomRect.X;
							p.Y += this.zoomRect.Y;
						}

						// ホワイトバランスを変更する
						this.clickWhiteBalance(p.X, p.Y);
					}
					return;
				}

				// Walks the frames from the last paint. The first hit handles the click and
				// returns, and a hit in a mode other than Quick or Continual falls through to the
				// drag test.
				if (this.afFrames != null)
				{
					for (int i = 0; i < afFrames.Length; i++)
					{
						if (afFrames[i].Contains(e.X, e.Y))
						{
							switch (lvAfMode)
							{
								case (uint)EDSDK.EdsLvAFMode.Quick:
								{
									// Quick mode marks only the clicked point as selected and
									// sends the whole focus info back. It is skipped when the
									// camera chose points itself (executeMode 4).
									if (!autoQuickFocus)
									{
										EDSDK.EdsFocusInfo info = this.quickFocusInfo;
										for (int j = 0; j < info.pointNumber; j++)
										{
											info.focusPoint[j].selected = (uint)(j == afFrameIndex[i] ? 1 : 0);
										}
										this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x00000104u, 0, Marshal.SizeOf(info), info), null);
									}
									return;
								}

								case (uint)EDSDK.EdsLvAFMode.Continual:
								{
									// Continual mode sends a single valid, selected point carrying
									// the clicked frame's rectangle.
									EDSDK.EdsFocusInfo info = this.liveFocusInfo;

									info.pointNumber = 1;
									info.focusPoint[0].rect = this.liveFocusInfo.focusPoint[afFrameIndex[i]].rect;
									info.focusPoint[0].selected = 1;
									info.focusPoint[0].valid = 1;
									this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x01000511u, 0, Marshal.SizeOf(info), info), null);
									return;
								}
							}
						}
					}
				}

				// Dragging is not offered in Continual mode. The drag starts from the frame's
				// current screen rectangle.
				if (lvAfMode != (uint)EDSDK.EdsLvAFMode.Continual)
				{
					Rectangle rect = this.getClientImageRect(this.OperationFrame);
					if (rect.Contains(e.X, e.Y))
					{
						this.moveStartPoint = rect.Location;
						this.rubberBand = rect;
						this.draggMousePoint = new Point(e.X, e.Y);
						this.mouseDragged = true;
					}					
				}
			}
		}

		private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			// While dragging, the rubber band follows the mouse offset and is clamped inside the
			// displayed image: left and top edges first, then right and bottom.
			if ( this.mouseDragged )
			{
				this.pictureBox.Cursor = System.Windows.Forms.Cursors.SizeAll;
				Point mv = new Point(this.moveStartPoint.X + e.X - this.draggMousePoint.X,
					this.moveStartPoint.Y + e.Y - this.draggMousePoint.Y);
				this.rubberBand = new Rectangle(mv, rubberBand.Size);

				// 表示域枠内に収める
				Rectangle imageRect = getImageRectangle();
				// Clamping the right and bottom edges last means a band larger than the image ends
				// up aligned to the right and bottom.
				if (this.rubberBand.X < imageRect.X)
				{
					this.rubberBand.X = imageRect.X;
				}
				if (this.rubberBand.Y < imageRect.Y)
				{
					this.rubberBand.Y = imageRect.Y;
				}
				if (this.rubberBand.X + this.rubberBand.Width > imageRect.X + imageRect.Width)
				{
					this.rubberBand.X = imageRect.X + imageRect.Width - this.rubberBand.Width;
				}
				if (this.rubberBand.Y + this.rubberBand.Height > imageRect.Y + imageRect.Height)
				{
					this.rubberBand.Y = imageRect.Y + imageRect.Height - this.rubberBand.Height;
				}

				this.Invalidate();
			}
			else if (lvWbPanel1.Checked && this.latestZoomFactor == 1)
			{
				// ホワイトバランス動作中はスポイトカーソルを表示する(画像表示域のみ)
				Rectangle rect = this.getImageRectangle();
				// Shows the eyedropper inside the image while picking white balance, and restores
				// the cursor outside it.
				if (rect.Contains(e.X, e.Y))
				{
					pictureBox.Cursor = spoitCursor;
					return;
				}
				else if (this.preCursor != null)
				{
					pictureBox.Cursor = this.preCursor;
					return;
				}
			}
			else
			{
				// Outside white-balance mode, the move cursor marks where a drag would start.
				if (this.getClientImageRect(OperationFrame).Contains(e.X, e.Y) && lvAfMode != (uint)EDSDK.EdsLvAFMode.Continual)
				{
					// ドラッグ可能な領域の場合矢印カーソルを表示
					this.pictureBox.Cursor = System.Windows.Forms.Cursors.SizeAll;
					return;
				}
				else if (this.preCursor != null)
				{
					// Resets the cursor only if one was captured on mouse-enter.
					this.pictureBox.Cursor = this.DefaultCursor;
				}
			}
		}

		private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
		{
			if ( this.mouseDragged )
			{
				// 移動しているときは、ズーム座標を更新する
				if (e.X != this.draggMousePoint.X || e.Y != this.draggMousePoint.Y)
				{
					// A drag is turned into a new zoom position. The screen delta is divided by
					// the display scale, rotated back into frame axes, scaled to camera
					// coordinates, added to the frame origin and clipped.
					float zoomFactor = this.getZoomFactor();
					Rectangle imageRect = this.getImageRectangle();

					// Example: a 30-pixel drag at scale 0.5 is a 60-pixel move in image pixels.
					// The int cast truncates toward zero.
					int dx = (int)((e.X - this.draggMousePoint.X) / zoomFactor);
					int dy = (int)((e.Y - this.draggMousePoint.Y) / zoomFactor);

					int rdx = dx;
					int rdy = dy;

					// 表示回転を逆回転し、EVFデータ上の描画座標を算出する
					if (this.rotateType == RotateFlipType.RotateNoneFlipNone)
					{
						rdx = dx;
						rdy = dy;
					}
					// With a 90° rotation, a drag of (60, 0) on screen becomes (0, -60) in the
					// unrotated frame.
					if (this.rotateType == RotateFlipType.Rotate90FlipNone)
					{
						rdx = dy;
						rdy = -dx;
					}
					if (this.rotateType == RotateFlipType.Rotate180FlipNone)
					{
						rdx = -dx;
						rdy = -dy;
					}
					if (this.rotateType == RotateFlipType.Rotate270FlipNone)
					{
						rdx = -dy;
						rdy = dx;
					}

					// 変化分をBaseFrame上の描画座標に変換する
					Point delta = this.PointToBaseSize(new Point(rdx, rdy));

					// ズーム座標にセットする
					delta.X = this.OperationFrame.X + delta.X;
					delta.Y = this.OperationFrame.Y + delta.Y;
					// The frame must stay inside the camera bounds before the position is sent.
					delta = this.clipPosition(delta);
					this.setZoomPosition(delta.X, delta.Y);
				}
			}
			// Cleared on every mouse-up, even one without a drag.
			this.mouseDragged = false;
		}

		/// <summary>
		/// 表示域枠内に収める
		/// </summary>
		private Point clipPosition(Point topLeft)
		{
			// Keeps a rectangle of the OperationFrame size inside the limit. In movieMode 8 the
			// limit is zoomRect, otherwise the BaseSize frame at (0,0). Example: base 5184×3456,
			// frame 1000×700 and point (4500, -20) become (4184, 0).
			Point point = new Point(topLeft.X, topLeft.Y);

			Rectangle clips;
			Size size = this.OperationFrame.Size;

			if (movieMode == 8)
			{
				clips = this.zoomRect;
			}
			else
			{
				clips = new Rectangle(new Point(0, 0), this.baseSize);
			}

			if (point.X < clips.X)
			{
				point.X = clips.X;
			}
			if (point.Y < clips.Y)
			{
				point.Y = clips.Y;
			}
			// Right and bottom are checked last, so a frame larger than the limit ends up aligned
			// to the right and bottom edges.
			if (point.X + size.Width > clips.Width + clips.X)
			{
				point.X = clips.Width + clips.X - size.Width;
			}
			if (point.Y + size.Height > clips.Height + clips.Y)
			{
				point.Y = clips.Height + clips.Y - size.Height;
			}
			return point;
		}

		private void pictureBox1_MouseEnter(object sender, System.EventArgs e)
		{
			// Saves the cursor so mouse-leave and the white-balance handler can restore it.
			this.preCursor = System.Windows.Forms.Cursor.Current;
		}

		private void pictureBox1_MouseLeave(object sender, System.EventArgs e)
		{
			this.pictureBox.Cursor = this.preCursor;
		}

		/// <summary>
		/// 現行ビューのピクチャーボックスに合わせてスケールする為の拡大率を算出
		/// </summary>
		private float getZoomFactor()
		{
			int imageWidth = this.pictureBox.Image.Width;
			int imageHeight = this.pictureBox.Image.Height;
			int displayWidth;
			int displayHeight;

			displayWidth = pictureBox.ClientRectangle.Width;
			displayHeight = pictureBox.ClientRectangle.Height;

			// Uniform fit scale of the image in the picture box. Example: 960×640 in 480×400 gives
			// min(0.5, 0.625) = 0.5. A null image would throw here.
			float zoomFactor = Math.Min((float)displayWidth / (float)imageWidth, (float)displayHeight / (float)imageHeight);
			return zoomFactor;
		}

		/// <summary>
		/// 与えられた矩形を回転する
		/// </summary>
		private Rectangle rotateRect(Size frame, Rectangle rect)
		{
			// Maps a rectangle in an unrotated frame into the rotated frame. Example: frame
			// 100×60, rect (10,5,20,10) at 90° becomes (60-5-10, 10, 10, 20) = (45, 10, 10, 20).
			// Any other rotation value yields an empty rectangle.
			Rectangle ret = Rectangle.Empty;
			switch (this.rotateType)
			{
				case RotateFlipType.RotateNoneFlipNone:
					ret = rect;
					break;
				case RotateFlipType.Rotate90FlipNone:
					ret = new Rectangle(frame.Height - rect.Y - rect.Height, rect.X, rect.Height, rect.Width);
					break;
				case RotateFlipType.Rotate180FlipNone:
					ret = new Rectangle(frame.Width - rect.X - rect.Width, frame.Height - rect.Y - rect.Height, rect.Width, rect.Height);
					break;
				case RotateFlipType.Rotate270FlipNone:
					ret = new Rectangle(rect.Y, frame.Width - rect.X - rect.Width, rect.Height, rect.Width);
					break;
			}
			return ret;
		}

		/// <summary>
		/// 指定した点を回転する
		/// </summary>
		private Point deRotatePoint(Point point)
		{
			// Inverts the display rotation for a point in image pixels. Width and height are
			// swapped first for 90° and 270°, because the displayed image is transposed relative
			// to the frame.
			if (this.pictureBox.Image != null)
			{
				int imageWidth = this.pictureBox.Image.Width;
				int imageHeight = this.pictureBox.Image.Height;
				if (this.rotateType == RotateFlipType.Rotate90FlipNone || this.rotateType == RotateFlipType.Rotate270FlipNone)
				{
					imageWidth = this.pictureBox.Image.Height;
					imageHeight = this.pictureBox.Image.Width;
				}
				if (this.rotateType == RotateFlipType.RotateNoneFlipNone)
				{
					return new Point(point.X, point.Y);
				}
				else if (this.rotateType == RotateFlipType.Rotate90FlipNone)
				{
					// 90° case: the displayed x becomes the frame's distance from the bottom, so
					// (x, y) maps to (y, height - x).
					return new Point(point.Y, imageHeight - point.X);
				}
				else if (this.rotateType == RotateFlipType.Rotate180FlipNone)
				{
					return new Point(imageWidth - point.X, imageHeight - point.Y);
				}
				else if (this.rotateType == RotateFlipType.Rotate270FlipNone)
				{
					return new Point(imageWidth - point.Y, point.X);
				}
			}
			// An empty point is returned without an image or for an unexpected rotation.
			return Point.Empty;
		}

		/// <summary>
		/// 表示域内の指定した矩形を示すRectangleを得る
		/// </summary>
		private Rectangle getClientImageRect(Rectangle rect)
		{
			// Maps a camera-space rectangle to picture-box client pixels: scale into image pixels,
			// rotate, fit into the box and add the letterbox offset. Without an image or with a
			// zero-sized image it returns an empty rectangle.
			Rectangle ret = Rectangle.Empty;
			if (this.pictureBox.Image == null)
			{
				return ret;
			}
			int imageWidth = this.pictureBox.Image.Width;
			int imageHeight = this.pictureBox.Image.Height;
			if (imageWidth == 0 || imageHeight == 0)
			{
				return ret;
			}

			int left, top, width, height;		//矩形の左上の座標、幅、高さ

			if (movieMode == 8)
			{
				// In movieMode 8 the source space is zoomRect, so its larger side is scaled to the
				// image's larger side.
				float factor = Math.Max(imageWidth, imageHeight) / (float)Math.Max(this.zoomRect.Width, this.zoomRect.Height);

				// 枠の位置を考慮する
				rect.X -= this.zoomRect.X;
				rect.Y -= this.zoomRect.Y;

				// RotateFlipType補正
				Rectangle rrect = this.rotateRect(this.zoomRect.Size, rect);
				// The rectangle is rotated relative to the zoom origin, and the origin is then
				// removed again when computing the screen offset.
				rrect.X += zoomRect.X;
				rrect.Y += zoomRect.Y;

				Rectangle displayRect = pictureBox.ClientRectangle;
				int displayWidth = displayRect.Width;
				int displayHeight = pictureBox.ClientRectangle.Height;

				float zoomFactor = Math.Min((float)displayWidth / (float)imageWidth, (float)displayHeight / (float)imageHeight);
				left = (int)((displayWidth - imageWidth * zoomFactor) / 2);
				top = (int)((displayHeight - imageHeight * zoomFactor) / 2);

				// Updates the stored letterbox offset as a side effect of each mapping.
				this.imageLocation.X = left;
				this.imageLocation.Y = top;

				width = (int)(rrect.Width * factor * zoomFactor);
				height = (int)(rrect.Height * factor * zoomFactor);
				int genX = (int)((rrect.X - zoomRect.X) * factor * zoomFactor);
				int genY = (int)((rrect.Y - zoomRect.Y) * factor * zoomFactor);

				return new Rectangle(left + genX, top + genY, width, height);
			}
			// Example: image 960×640, base 5184×3456 and box 480×400 give factor 0.185 and scale
			// 0.5, with a 40-pixel top margin. A camera x of 1000 lands about 92 pixels from the
			// left.
			float factor1 = Math.Max(imageWidth, imageHeight) / (float)Math.Max(this.BaseSize.Width, this.BaseSize.Height);
			Rectangle rrect1 = this.rotateRect(this.BaseSize, rect);

			Rectangle displayRect1 = pictureBox.ClientRectangle;
			int displayWidth1 = displayRect1.Width;
			int displayHeight1 = pictureBox.ClientRectangle.Height;

			float zoomFactor1 = Math.Min((float)displayWidth1 / (float)imageWidth, (float)displayHeight1 / (float)imageHeight);
			// Centring offset: half the unused box space on each axis, truncated.
			left = (int)((displayWidth1 - imageWidth * zoomFactor1) / 2);
			top = (int)((displayHeight1 - imageHeight * zoomFactor1) / 2);

			this.imageLocation.X = left;
			this.imageLocation.Y = top;

			width = (int)(rrect1.Width * factor1 * zoomFactor1);
			height = (int)(rrect1.Height * factor1 * zoomFactor1);
			int x = (int)(rrect1.X * factor1 * zoomFactor1);
			int y = (int)(rrect1.Y * factor1 * zoomFactor1);

			return new Rectangle(left + x, top + y, width, height);
		}

		private Rectangle getFocusRect(Rectangle rect)
		{
			// Variant that scales by LargeJpegSize.Width instead of BaseSize and does not rotate
			// the rectangle. Instead it moves the origin by the outline size for rotated views.
			if (pictureBox.Image == null)
			{
				return Rectangle.Empty;
			}
			int imageWidth = pictureBox.Image.Width;
			int imageHeight = pictureBox.Image.Height;
			if (imageWidth == 0 || imageHeight == 0)
			{
				return new Rectangle(rect.X, rect.Y, 0, 0);
			}

			Rectangle displayRect = pictureBox.ClientRectangle;
			int displayWidth = displayRect.Width;
			int displayHeight = pictureBox.ClientRectangle.Height;

			float zoomFactor = Math.Min((float)displayWidth / (float)imageWidth, (float)displayHeight / (float)imageHeight);
			int left = (int)((displayWidth - imageWidth * zoomFactor) / 2);
			int top = (int)((displayHeight - imageHeight * zoomFactor) / 2);
			// Adds the conversion from camera pixels into image pixels to the display scale.
			zoomFactor *= (float)Math.Max(imageWidth, imageHeight) / cameraController.CameraModel.LargeJpegSize.Width;

			int width = (int)(rect.Width * zoomFactor);
			int height = (int)(rect.Height * zoomFactor);
			int x = (int)(left + rect.X * zoomFactor);
			int y = (int)(top + rect.Y * zoomFactor);

			// K-250と他で、AF枠の調整を変える
			int lineWidth;
			int lineHeight;

			// CameraModelK250 uses the exact size for the origin shift; other models add 2 pixels
			// to each side.
			if (cameraController.CameraModel is CameraModelK250)
			{
				lineWidth = width;
				lineHeight = height;

			}
			else
			{
				lineWidth = width + 2;
				lineHeight = height + 2;
			}

			// For 90° the shift is left, for 180° left and up, and for 270° up.
			if (rotateType == RotateFlipType.Rotate90FlipNone)
			{
				x -= lineWidth;
			}
			if (rotateType == RotateFlipType.Rotate180FlipNone)
			{
				x -= lineWidth;
				y -= lineHeight;
			}
			if (rotateType == RotateFlipType.Rotate270FlipNone)
			{
				y -= lineHeight;
			}

			return new Rectangle(x, y, width, height);
		}

		/// <summary>
		/// 表示域内のLiveView画像イメージの位置を示すRectangleを得る
		/// </summary>
		private Rectangle getImageRectangle()
		{
			// Screen rectangle of the fitted image inside the picture box; it is empty without an
			// image.
			if (pictureBox.Image == null)
			{
				return Rectangle.Empty;
			}
			int imageWidth = pictureBox.Image.Width;
			int imageHeight = pictureBox.Image.Height;
			int displayWidth;
			int displayHeight;

			displayWidth = pictureBox.ClientRectangle.Width;
			displayHeight = pictureBox.ClientRectangle.Height;

			float zoomFactor = Math.Min((float)displayWidth / (float)imageWidth, (float)displayHeight / (float)imageHeight);
			// Unlike getClientImageRect, the offsets are rounded to the nearest pixel. Example:
			// 960×640 in 480×400 gives (0, 40, 480, 320).
			int left = (int)(((displayWidth - imageWidth * zoomFactor) / 2) + 0.5);
			int top = (int)(((displayHeight - imageHeight * zoomFactor) / 2) + 0.5);
			int width = (int)(imageWidth * zoomFactor);
			int height = (int)(imageHeight * zoomFactor);

			Rectangle rect = new Rectangle(left, top, width, height);
			return rect;
		}

		private Point getImagePosition(Point point)
		{
			// Inverse of getImageRectangle: it removes the offset and divides by the fit scale.
			// Points outside the image give coordinates outside the image.
			float zoomFactor = this.getZoomFactor();
			Rectangle rect = this.getImageRectangle();
			return new Point((int)((point.X - rect.X) / zoomFactor), (int)((point.Y - rect.Y) / zoomFactor));
		}

		private Point PointToBaseSize(Point point)
		{
			// Scales an image-pixel point into camera coordinates using the frame dimensions
			// before rotation. Without an image it returns (0,0).
			if (this.pictureBox.Image == null)
			{
				return new Point(0, 0);
			}
			int x = 0;
			int y = 0;

			if (movieMode == 8)
			{
				Size zoomRect;
				Point zoomPoint;
				zoomRect = this.zoomRect.Size;
				zoomPoint = new Point(this.zoomRect.X -
					this.imagePoint.X, this.zoomRect.Y - this.imagePoint.Y);
				int imageWidth = this.pictureBox.Image.Width;
				int imageHeight = this.pictureBox.Image.Height;
				if (this.rotateType == RotateFlipType.Rotate90FlipNone || this.rotateType == RotateFlipType.Rotate270FlipNone)
				{
					imageWidth = this.pictureBox.Image.Height;
					imageHeight = this.pictureBox.Image.Width;
				}
				// movieMode 8 scales into zoomRect size only; the caller adds the zoom origin
				// where it needs it.
				x = (point.X * zoomRect.Width) / imageWidth;
				y = (point.Y * zoomRect.Height) / imageHeight;
			}
			else
			{
				Size lvScreenSize = this.BaseSize;
				int imageWidth = this.pictureBox.Image.Width;
				int imageHeight = this.pictureBox.Image.Height;
				if (this.rotateType == RotateFlipType.Rotate90FlipNone || this.rotateType == RotateFlipType.Rotate270FlipNone)
				{
					imageWidth = this.pictureBox.Image.Height;
					imageHeight = this.pictureBox.Image.Width;
				}
				// Integer multiply then divide, rounding down. Example: image 960 and base 5184
				// map x 101 to 523584 / 960 = 545.
				x = (point.X * lvScreenSize.Width) / imageWidth;
				y = (point.Y * lvScreenSize.Height) / imageHeight;
				// Rounds down to an even value, so 545 becomes 544 and 270 stays 270.
				x = x - (x % 2);
				y = y - (y % 2);
			}

			return new Point(x, y);
		}

		private Point PointToDispSize(Point point)
		{
			// Opposite scaling, from BaseSize to image pixels with swapped dimensions for rotated
			// views. A zero BaseSize width or height would divide by zero.
			if (this.pictureBox.Image == null)
			{
				return new Point(0, 0);
			}
			Size lvScreenSize = this.BaseSize;
			int imageWidth = this.pictureBox.Image.Width;
			int imageHeight = this.pictureBox.Image.Height;
			if (this.rotateType == RotateFlipType.Rotate90FlipNone || this.rotateType == RotateFlipType.Rotate270FlipNone)
			{
				imageWidth = this.pictureBox.Image.Height;
				imageHeight = this.pictureBox.Image.Width;
			}
			int x = (point.X * imageWidth) / lvScreenSize.Width;
			int y = (point.Y * imageHeight) / lvScreenSize.Height;
			return new Point(x, y);
		}

		private void btnRotateL_Click(object sender, System.EventArgs e)
		{
			// Counter-clockwise cycle: none, 270, 180, 90, back to none. The shared adopter value
			// and the settings are updated so other views and later sessions follow.
			if (this.rotateType == RotateFlipType.RotateNoneFlipNone)
			{
				this.rotateType = RotateFlipType.Rotate270FlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.Rotate270FlipNone;
			}
			else if (this.rotateType == RotateFlipType.Rotate270FlipNone)
			{
				this.rotateType = RotateFlipType.Rotate180FlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.Rotate180FlipNone;
			}
			else if (this.rotateType == RotateFlipType.Rotate180FlipNone)
			{
				this.rotateType = RotateFlipType.Rotate90FlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.Rotate90FlipNone;
			}
			else if (this.rotateType == RotateFlipType.Rotate90FlipNone)
			{
				this.rotateType = RotateFlipType.RotateNoneFlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.RotateNoneFlipNone;
			}
			// Saves right away, so the rotation survives a crash or another instance reading the
			// settings.
			AppSettings.Default.LvRotateType = (int)LiveViewAdopter.RotateType;
			AppSettings.Default.Save();
			// The frame already shown is rotated by -90° at once instead of waiting for the next
			// frame, which OnUpdateImage rotates by the new type. A null image would throw here.
			this.pictureBox.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
			this.pictureBox.Invalidate();

			// Switching Active off and back on resets the tooltip after the click; the other
			// buttons do the same.
			toolTipRotateL.Active = false;
			toolTipRotateL.Active = true;
		}

		private void btnRotateR_Click(object sender, System.EventArgs e)
		{
			if (this.rotateType == RotateFlipType.RotateNoneFlipNone)
			{
				this.rotateType = RotateFlipType.Rotate90FlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.Rotate90FlipNone;
			}
			else if (this.rotateType == RotateFlipType.Rotate90FlipNone)
			{
				this.rotateType = RotateFlipType.Rotate180FlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.Rotate180FlipNone;
			}
			else if (this.rotateType == RotateFlipType.Rotate180FlipNone)
			{
				this.rotateType = RotateFlipType.Rotate270FlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.Rotate270FlipNone;
			}
			else if (this.rotateType == RotateFlipType.Rotate270FlipNone)
			{
				this.rotateType = RotateFlipType.RotateNoneFlipNone;
				LiveViewAdopter.RotateType = RotateFlipType.RotateNoneFlipNone;
			}
			AppSettings.Default.LvRotateType = (int)LiveViewAdopter.RotateType;
			AppSettings.Default.Save();
			// Clockwise counterpart: the displayed frame turns +90°.
			this.pictureBox.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
			this.pictureBox.Invalidate();

			toolTipRotateR.Active = false;
			toolTipRotateR.Active = true;
		}

		private void Handle_Click(object sender, System.EventArgs e)
		{
			// Toggles the side panel and persists the state, so FitView_Load restores it next
			// time.
			controlPanelMinimize(!isControlMinimized);
			AppSettings.Default.LvFitHideControlPanel = this.isControlMinimized;
			AppSettings.Default.Save();
		}

		private void controlPanelMinimize(bool min)
		{
			// Slides the right panel so that only a 20-pixel strip stays visible, and widens the
			// image area and toolbar by the same amount. Example: a 220-pixel panel moves 200
			// pixels. Calls that do not change the state only invalidate.
			Size size = this.panel1.Size;
			Size size2 = this.panelBackToolBar.Size;
			Rectangle rect = this.panelBackRight.Bounds;

			// The two branches mirror each other and keep isControlMinimized in step, so repeated
			// calls with the same value do not shift the panels twice.
			if (min && !this.isControlMinimized)
			{
				size.Width = size.Width + this.panelBackRight.Size.Width - 20;
				size2.Width = size2.Width + this.panelBackRight.Size.Width - 20;
				rect.X = rect.X + this.panelBackRight.Size.Width - 20;
				this.panelHisto.Visible = false;

				this.panel1.Size = size;
				this.panelBackToolBar.Size = size2;
				this.panelBackRight.Bounds = rect;

				this.isControlMinimized = min;
			}
			if (!min && this.isControlMinimized)
			{
				size.Width = size.Width - (this.panelBackRight.Size.Width - 20);
				size2.Width = size2.Width - (this.panelBackRight.Size.Width - 20);
				rect.X = rect.X - (this.panelBackRight.Size.Width - 20);
				this.panelHisto.Visible = true;

				this.panel1.Size = size;
				this.panelBackToolBar.Size = size2;
				this.panelBackRight.Bounds = rect;

				this.isControlMinimized = min;
			}
			this.Invalidate();
		}

		private void btnSelectGrid_Click(object sender, System.EventArgs e)
		{
			// The grid flag follows the button state, is saved, and the picture box repaints.
			isDrawGrid = btnSelectGrid.Clicked;
			AppSettings.Default.LvGridDisp = isDrawGrid;
			AppSettings.Default.Save();
			this.pictureBox.Invalidate();

			toolTipGrid.Active = false;
			toolTipGrid.Active = true;
		}

		private void btnHisto_Click(object sender, System.EventArgs e)
		{
			// Re-evaluates availability, so unchecking hides the histogram tab and checking shows
			// it only when the camera allows it.
			updateHistogram();

			toolTipHisto.Active = false;
			toolTipHisto.Active = true;
		}

		private void btnAspect_Click(object sender, System.EventArgs e)
		{
			// Old-style aspect models use the original menu and others the extended one. Both open
			// under the button in screen coordinates.
			if (cameraController.CameraModel.TypeOfAspectData == (int)CameraModel.TypeOfAspects.Old)
			{
				this.aspectMenuStrip.Show(panelBackToolBar.PointToScreen(new Point(btnAspect.Left, btnAspect.Bottom)));
			}
			else
			{
				this.aspectMenuStripEX.Show(this.panelBackToolBar.PointToScreen(new Point(this.btnAspect.Left, this.btnAspect.Bottom)));
			}

			toolTipAspect.Active = false;
			toolTipAspect.Active = true;
		}

		private void btnZoom_Click(object sender, System.EventArgs e)
		{
			// ズームできないAFモードでは処理しない
			if (!IsZoomEnableAfMode())
			{
				return;
			}
			// 動画記録中使用不可
			if (recordStatus == (uint)EDSDK.EvfRec.Movie)
			{
				return;
			}

			// Only an unzoomed camera is sent the zoom-in request (value 5), so repeated clicks do
			// not stack.
			if (this.latestZoomFactor == 1)
			{
				this.changeZoom(5, null);
			}

			toolTipZoom.Active = false;
			toolTipZoom.Active = true;
		}

		private void btnCapture_Click(object sender, System.EventArgs e)
		{
			// Raises ShowOwnerWindow with this form as sender, if anyone subscribed.
			if (this.dh != null)
			{
				this.dh(this, EventArgs.Empty);
			}
			toolTipCapture.Active = false;
			toolTipCapture.Active = true;
		}

		private void cameraPropertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
		{
			uint val;
			int focusCount;
			int i;

			// Camera events can arrive on another thread. BeginInvoke re-posts without waiting, so
			// several property changes may queue and are handled in order on the UI thread.
			if (this.InvokeRequired)
			{
				// VirtualCameraはMainFrameのスレッドで処理されているので呼び出し元のスレッドに変更する
				this.BeginInvoke(new PropertyChangedEventHandler(this.cameraPropertyChangedEventHandler), new object[] { sender, e });
				return;
			}
			// Each block below matches one property ID and stores its value into the cached
			// fields. Several then refresh the buttons or histogram that depend on that field.
			if (e.PropertyID == 0x00000504u)
			{
				val = (uint)e.Data;

				btnPreviewON.Checked = (val != 0);
				btnPreviewOFF.Checked = (val == 0);
			}

			// サーボAF/ワンショットAF/マニュアルフォーカス動作初期化
			if (e.PropertyID == 0x0000050Eu)
			{
				this.lvAfMode = (uint)e.Data;
				btnZoomInUpdate();

				// When live AF switches to Quick, the focus info is requested again, so
				// quickFocusInfo is fresh for painting.
				if (lvAfMode == (uint)EDSDK.EdsLvAFMode.Quick)
				{
					cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(0x00000104u, 0));
				}

			}
			if (e.PropertyID == 0x00000404u)
			{
				this.afMode = (uint)e.Data;
				btnZoomInUpdate();
			}

			if (e.PropertyID == 0x00000400u)
			{
				updateHistogram();
				btnAspectUpdate();
			}

			if (e.PropertyID == 0x00000104u)
			{
				// Replaces the quick-AF focus info. executeMode 4 marks automatic point selection,
				// which blocks manual selection on click.
				quickFocusInfo = (EDSDK.EdsFocusInfo)e.Data;
				focusCount = 0;
				for (i = 0; i < quickFocusInfo.pointNumber; i++)
				{
					if (quickFocusInfo.focusPoint[i].selected != 0 &&
						quickFocusInfo.focusPoint[i].valid != 0)
					{
						focusCount++;
					}
				}

				// focusCount above is computed but not stored; only the auto-selection flag is
				// kept.
				autoQuickFocus = (quickFocusInfo.executeMode == 4);
			}

			if (e.PropertyID == 0x00000416u)
			{
				lensStatus = (uint)e.Data;
				btnPreviewUpdate();
			}

			if (e.PropertyID == 0x01000512u)
			{
				movieSize = (uint)e.Data;
			}
			if (e.PropertyID == 0x01000423u)
			{
				movieParam = (uint)e.Data;
				updateHistogram();
				btnZoomInUpdate();

				updateLvDispErrorMessage();
			}
			if (e.PropertyID == 0x01000433u)
			{
				updateLvDispErrorMessage();
			}


			if (e.PropertyID == 0x00000501u)
			{
				this.evfMode = (uint)e.Data;
				// When the camera turns EVF off, the window closes itself, which still goes
				// through the FormClosing checks.
				if (evfMode == (uint)EDSDK.EvfMode.Off)
				{
					// カメラによるLV画面閉じられたときClose実行
					Close();
				}
			}


			if (e.PropertyID == 0x01000514u)
			{
				// Mirror-down status blacks out the current frame at once, as OnUpdateImage does
				// per frame.
				if ((uint)e.Data == (uint)EDSDK.EvfMirrorDown.EvfWhenMirrorIsDown)
				{
					drawBlackImageView();
				}
			}
			// Save destination 1 shows the save-on-camera note and re-evaluates the preview
			// buttons, which require saving off the camera.
			if (e.PropertyID == 0x0000000Bu)
			{
				dispUserMessage(UserMessageType.Message, ((uint)e.Data == 1) ? StringTable.STR_SAVE_ON_CAMERA : string.Empty);
				btnPreviewUpdate();
			}
			if (e.PropertyID == 0x01000513u)
			{
				evfViewType = (uint)e.Data;
				updateHistogram();
				btnPreviewUpdate();
				checkCardOnMovieView();
			}
			if (e.PropertyID == 0x00000501u)
			{
				this.evfMode = (uint)e.Data;
				updateHistogram();
				btnPreviewUpdate();
				checkCardOnMovieView();
			}
			if (e.PropertyID == 0x01000510u)
			{
				this.recordStatus = (uint)e.Data;
				updateHistogram();
				btnZoomInUpdate();
			}
		}

		private void btnAspectUpdate()
		{
			// Enabled exactly when aspect lines would be drawn.
			this.btnAspect.Enabled = IsEnableAspectLineDisp();
		}

		private void btnZoomInUpdate()
		{
			// Zoom is enabled only outside Continual AF, outside movie recording, outside
			// movieMode 8 and with no digital zoom in the movie parameter.
			this.btnZoomIn.Enabled = IsZoomEnableAfMode() &&			// ワンショット以外
				recordStatus != (uint)EDSDK.EvfRec.Movie &&		// 動画記録中
				movieMode != 8 &&
				LiveViewMovieFuncSettingEx.decodeMovieParam(movieParam).zoom == 0;
		}

		private void btnPreviewUpdate()
		{
			// Depth-of-field preview requires a lens, saving off the camera, no movie view and
			// ImageMode off. Models without view-type selection read the cached view type; others
			// read the model's EVF mode.
			if (cameraController.CameraModel.TypeOfViewTypeSelect == 0)
			{
				this.panel10.Enabled = (lensStatus != 0)			// Lensマウントされている。
					&& cameraController.CameraModel.SaveTo != (uint)EDSDK.SaveTo.Camera // 保存先がカメラでない
					&& evfViewType != (uint)EDSDK.EvfMode.Movie // ライブビュー動画処理中でない
					&& this.cameraController.CameraModel.ImageMode == false;
			}
			else
			{
				this.panel10.Enabled = (lensStatus != 0)			// Lensマウントされている。
					&& cameraController.CameraModel.SaveTo != (uint)EDSDK.SaveTo.Camera // 保存先がカメラでない
					&& cameraController.CameraModel.EvfMode != (uint)EDSDK.EvfMode.Movie // ライブビュー動画処理中でない
					&& this.cameraController.CameraModel.ImageMode == false;
			}

			// Turns the preview off on the camera when it becomes unavailable while on.
			if ((!panel10.Enabled) && btnPreviewON.Checked)
			{
				depthOfFiledPreview(false);
			}

			btnPreviewON.Enabled = panel10.Enabled;
			btnPreviewOFF.Enabled = panel10.Enabled;
		}

		private void cameraSpecialPropertyChangedEventHandler(object sender, SpecialPropertyChangedEventArgs e)
		{
			if (this.InvokeRequired)
			{
				// VirtualCameraはMainFrameのスレッドで処理されているので呼び出し元のスレッドに変更する
				this.BeginInvoke(new SpecialPropertyChangedEventHandler(this.cameraSpecialPropertyChangedEventHandler), new object[] { sender, e });
				return;
			}
			// Only a change of the aspect special property repaints, case-insensitively, so the
			// aspect lines follow the camera.
			if (String.Compare(e.SpecialProperty, "aspect", true) == 0)
			{
				this.pictureBox.Invalidate();
			}
		}

		private void afOnResult(object sender, VirtualCameraEventArgs e)
		{
			// Only re-posts itself to the UI thread; on that thread it does nothing more.
			if (this.InvokeRequired)
			{
				// VirtualCameraはMainFrameのスレッドで処理されているので呼び出し元のスレッドに変更する
				this.BeginInvoke(new VirtualCameraEventHandler(this.afOnResult), new object[] { sender, e });
				return;
			}
		}

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			// Clicking the button that is already checked does nothing. In bulb mode a warning is
			// raised instead of sending anything.
			if (sender == this.btnPreviewON && this.btnPreviewON.Checked ||
				sender == this.btnPreviewOFF && this.btnPreviewOFF.Checked)
			{
				return;
			}
			if (cameraController.CameraModel.IsBulb)
			{
				cameraController.actionPerformed("Warning", new WarningEventArgs((uint)ErrorID.NoWork));
				return;
			}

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

		private void updateFiledPreview(uint preview)
		{
			// Mirrors the camera value onto the pair of toggle buttons without sending a command.
			btnPreviewON.Checked = (preview != 0);
			btnPreviewOFF.Checked = (preview == 0);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// The first click while zoomed only resets latestZoomFactor to 1; a later click, with
			// no zoomed frame arriving in between, then closes.
			if (this.latestZoomFactor == 1)
			{
				this.formClose = true;
				this.Close();
			}
			this.latestZoomFactor = 1;
		}



		#region コマンド発行処理

		public void whiteBalance(int wb)
		{
			int param = (int)wb;
			// Sends the value as a 4-byte property.
			this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x00000502u, 0, 4, param));
		}

		public void colorTemperature(int kelvin)
		{
			int param = (int)kelvin;
			this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x00000503u, 0, 4, param));
		}

		public void clickWhiteBalance(int x, int y)
		{
			// Packs both coordinates into one int: x in the upper 16 bits and y in the lower.
			// Example: (100, 50) becomes 0x00640032. Values above 65535 would overlap.
			int param = (x << 16) | y;
			cameraController.actionPerformed("SendEvfCommand", new SendCommandEventArgs(0x00000104u, param));
		}

		public void driveLens(int param)
		{
			// Forwards the lens-drive parameter unchanged as an EVF command.
			this.cameraController.actionPerformed("SendEvfCommand", new SendCommandEventArgs(0x00000103u, param));
		}

		public void sharpness(bool on)
		{
			// Maps the flag to 1 or 0 for a 4-byte property set.
			uint param = 0;
			if (on)
			{
				param = 1;
			}
			this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x01000505u, 0, 4, param));
		}

		public void changeZoom(int param, AsyncCallback callback)
		{
			// AF is switched off before any zoom change. Without a controller nothing is sent; the
			// callback is passed through to the request.
			if (cameraController != null)
			{
				if (cameraController.CameraModel.IsAFOn)
				{
					lvFocusPanel1.AfOff();
				}
				cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x00000507u, 0, 4, param), callback);
			}
		}

		public void setZoomPosition(int x, int y)
		{
			// Sends the zoom origin as a marshalled point structure, in camera coordinates already
			// clipped by the callers.
			EDSDK.EdsPoint point = new EDSDK.EdsPoint();
			point.x = x;
			point.y = y;
			this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x00000508u, 0, Marshal.SizeOf(point), point));
		}

		public void depthOfFiledPreview(bool on)
		{
			// Turning preview on first checks a special property. A non-zero result shows its low
			// byte in a warning for two seconds and resets the buttons to off without sending
			// anything. Otherwise AF is switched off.
			uint param = (uint)(on ? 1 : 0);

			if (param == 1)
			{
				uint errorCode = cameraController.CameraModel.DownloadSpecialProperty("IsButtonSwapDepthOfFieldPreview");
				if (errorCode != 0)
				{
					dispUserMessage(UserMessageType.Warning, string.Format(StringTable.STR_CFN_IV, errorCode & 0x000000FF));
					timer1.Enabled = true;
					btnPreviewON.Checked = false;
					btnPreviewOFF.Checked = true;
					return;
				}

				lvFocusPanel1.AfOff();
			}
			this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x00000504u, 0, 4, param)); 
			// The model's cached preview state is set to 1 right away, without waiting for a
			// change event; turning it off leaves the cache alone.
			if (param == 1)
			{
				// キャッシュ上書き
				cameraController.CameraModel.EvfDepthOfFieldPreview = 1;
			}
		}

		#endregion

		#endregion

		private void FitView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Number-pad keys are ignored. Other keys are skipped while a text box in the WB panel
			// has focus, and the listed key values go to the focus panel.
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.NumPad1:
				case System.Windows.Forms.Keys.NumPad2:
				case System.Windows.Forms.Keys.NumPad3:
				case System.Windows.Forms.Keys.NumPad4:
				case System.Windows.Forms.Keys.NumPad5:
				case System.Windows.Forms.Keys.NumPad6:
				case System.Windows.Forms.Keys.NumPad7:
				case System.Windows.Forms.Keys.NumPad8:
				case System.Windows.Forms.Keys.NumPad9:
					break;
				default:
				{
					// Keeps typing in the WB panel's text box from driving the focus panel.
					if (lvWbPanel1.ActiveControl is TextBox)
					{
						return;
					}

					switch (e.KeyValue)
					{
						case 60: // <
						case 62: // >
						case 73: // I
						case 75: // K
						case 76: // L
						case 79: // O
						case 105: // i
						case 107: // k
						case 108: // l
						case 111: // o
						case 188: // ,
						case 190: // . 
							lvFocusPanel1.ExternKeyDown(sender, e);
							break;
						// These keys are recognised but deliberately consumed without action.
						case 61: // =
						case 74: // J
						case 77: // M
						case 78: // N
						case 106: // j
						case 109: // m
						case 110: // n
						case 189: // -
							break;
					}
					break;
				}
			}
		}

		private void pictureBox_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Not in white-balance mode. A double-click on an AF frame starts AF. Otherwise,
			// outside movieMode 8, it moves the zoom so the clicked point is centred and then
			// zooms in.
			if (!lvWbPanel1.Checked) 
			{
				// Uses the hit rectangles from the last paint, so frames must be visible to be
				// double-clicked.
				if (afFrames != null)
				{
					foreach (var afFrame in afFrames)
					{
						if (afFrame.Contains(e.X, e.Y))
						{
							lvFocusPanel1.AfOn();
							return;
						}
					}
				}

				// Steps: screen to image pixels, undo rotation, scale to camera space, then shift
				// by half the zoom rectangle so the click becomes its centre.
				if (movieMode != 8)
				{
					// 画像上であった場合、その位置をズームして表示します。
					Rectangle rect = this.getImageRectangle();
					if (rect.Contains(e.X, e.Y))
					{
						// クリック位置取得
						Point p = this.getImagePosition(new Point(e.X, e.Y));
						// RotateFlip解除
						p = this.deRotatePoint(p);

						// BaseFrameに座標変更
						p = this.PointToBaseSize(p);

						// 拡大部を画面の中央にもってくるため、拡大サイズの半分づつシフトする
						p.X -= zoomRect.Width / 2;
						p.Y -= zoomRect.Height / 2;

						// Clipping keeps the centred frame inside BaseSize; near an edge the click
						// is therefore not exactly centred.
						p = this.clipPosition(p);

						this.setZoomPosition(p.X, p.Y);

						// 300ミリ秒ディレイしてから拡大処理を行う
						cameraController.actionPerformed("delay", new DelayEventArgs(300));

						// ズームボタン押下をシミュレート
						this.btnZoom_Click(sender, EventArgs.Empty);
					}

				}
			}
		}

		private void FitView_LocationChanged(object sender, System.EventArgs e)
		{
			// Moving the window while it is not minimised also resets a zoomed camera, through the
			// same path as activation.
			if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
			{
				this.activedEventHandler(this, System.EventArgs.Empty);
			}
		}

		private void FitView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// WB設定モードの時に、マウスが右クリックされた場合、WBキャンセル
			if (pictureBox.Image != null && lvWbPanel1.Checked && e.Button == MouseButtons.Right)
			{
				// Right-clicking anywhere else on the form also leaves white-balance picking.
				CancelClickWB();
			}
		}

		/// <summary>
		/// WB処理を終了する
		/// </summary>
		private void CancelClickWB()
		{
			// Unchecks the WB panel and restores the default cursor, so the eyedropper path in the
			// mouse handlers stops.
			lvWbPanel1.Checked = false;
			lvWbPanel1.Invalidate();
			pictureBox.Cursor = Cursors.Default;
		}

		private void FitView_Move(object sender, System.EventArgs e)
		{
			// Every move and resize end records the bounds, provided the window lies inside all
			// screens.
			CheckContainWindow();
		}

		private void FitView_ResizeEnd(object sender, System.EventArgs e)
		{
			CheckContainWindow();
		}

		/// <summary>
		/// 保存
		/// </summary>
		private void CheckContainWindow()
		{
			// Bounds partly off-screen are not stored, so the last fully visible placement is
			// kept.
			if (rectAllWindow.Contains(new System.Drawing.Rectangle(this.Location, this.Size)))
			{
				Properties.Settings.Default.FitViewSize = this.Size;
				Properties.Settings.Default.FitViewLocation = this.Location;
			}
		}

		/// <summary>
		/// ウィンドウを正しい位置に表示せよ
		/// </summary>
		public void ModifyWindowParam()
		{
			try
			{
				// Size and Location can only be set reliably in the normal state, so a minimised
				// or maximised window is restored first.
				if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized || 
					this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
				{
					this.WindowState = System.Windows.Forms.FormWindowState.Normal;
				}

				this.Size = EOSUtility.Properties.Settings.Default.FitViewSize;
				this.Location = EOSUtility.Properties.Settings.Default.FitViewLocation;

				// Centres on the primary screen when the saved placement is not inside
				// rectAllWindow. Exceptions here are swallowed and leave the window where it is.
				if (!rectAllWindow.Contains(new System.Drawing.Rectangle(this.Location, this.Size)))
				{
					this.Location = new System.Drawing.Point(
						(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - (this.Bounds.Right - this.Bounds.Left)) / 2,
						(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (this.Bounds.Bottom - this.Bounds.Top)) / 2);
				}
			}
			catch
			{
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
		}

		/// <summary>
		/// ムービー記録が可能かどうか
		/// </summary>
		private void checkCardOnMovieView()
		{
			// ライブビュー動画非対応機種には影響しません
			if (!cameraController.CameraModel.IsSupportMovie)
			{
				return;
			}
			// A card counts as present when some volume has no access error and a capacity above
			// zero. Models without movie support skip the check.
			bool noneVolume = true;
			// アクセス可能で容量が0でないボリュームがあれば、カードが刺さっていることになります
			List<EDSDK.EdsVolumeInfo> vlm = cameraController.CameraModel.VolumeInfo;
			foreach (var item in vlm)
			{
				if (item.Access != EDSDK.EdsAccess.Error && item.MaxCapacity > 0)
				{
					noneVolume = false;
					break;
				}
			}

			// The message appears only when no card is found and the camera is in movie view or
			// movie EVF mode; otherwise the message is left unchanged.
			if (noneVolume)
			{
				if (cameraController.CameraModel.EvfViewType == (uint)EDSDK.EvfMode.Movie ||
					cameraController.CameraModel.EvfMode == (uint)EDSDK.EvfMode.Movie)
				{
						dispUserMessage(UserMessageType.Message, StringTable.STR_MEMORY_CARD_IN_CAMERA);
				}
			}
		}

		private void updateWarning(object sender, WarningEventArgs e)
		{
			if (this.InvokeRequired)
			{
				// 呼び出し元のスレッドに変更する
				this.BeginInvoke(new WarningEventHandler(this.updateWarning), new object[] { sender, e });
				return;
			}

			// Only AfFail is shown: its low byte of a special property goes into the warning,
			// which clears after two seconds. Other codes are ignored.
			switch (e.WarningCode)
			{
				case (uint)ErrorID.AfFail:
					dispUserMessage(UserMessageType.Warning, string.Format(StringTable.STR_CFN_IV, cameraController.CameraModel.DownloadSpecialProperty("IsButtonSwapAFON") & 0x000000FF));
					timer1.Enabled = true;
					break;
				default:
					break;
			}
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Fires once per warning: it clears the warning label and stops itself until the next
			// warning enables it again.
			dispUserMessage(UserMessageType.Warning, string.Empty);
			timer1.Enabled = false;
		}

		private void btnOverlay_Click(object sender, System.EventArgs e)
		{
			// 画像未設定かつチェック入りなら、オーバーレイ画像を取得
			if (this.btnOverlay.Checked && this.imgOverLay == null)
			{
				// Checking the toggle with no image loaded unchecks it and opens the file dialog.
				// A successful load checks it again.
				this.btnOverlay.Checked = false;
				this.btnOverlayImageOpen(sender, e);
			}

			toolTipOverlay.Active = false;
			toolTipOverlay.Active = true;
		}

		private void btnOverlayImage_Click(object sender, System.EventArgs e)
		{
			// Off is offered only while an overlay image exists, because that branch disposes it.
			this.toolStripMenuItemOff.Enabled = (this.imgOverLay != null);
			this.contextMenuStripOverlay.Show(this.btnOverlayBar.PointToScreen(new Point(0, this.btnOverlayBar.Size.Height)));
		}

		private void selectOverlay(object sender, ToolStripItemClickedEventArgs e)
		{

			ToolStripItem item = e.ClickedItem;

			if (cameraController != null)
			{
				// Menu choices are ignored without a controller.
				switch (item.Name)
				{
					case "toolStripMenuItemOpen":
						this.contextMenuStripOverlay.Visible = false;
						this.btnOverlayImageOpen(sender, EventArgs.Empty);
						break;
					case "toolStripMenuItemOff":
						// Disposes the overlay and hides the slider, so later frames are shown
						// without blending.
						this.imgOverLay.Dispose();
						this.imgOverLay = null;
						this.overlayBlendPicker1.Visible = false;
						this.btnOverlay.Checked = false;
						break;
				}
			}
		}

		private bool checkAllowOverlayFileType(string path)
		{
			// Case-insensitive test against a fixed extension list. Example: photo.jpg passes,
			// while photo.png or a name without an extension is rejected.
			string ext = System.IO.Path.GetExtension(path).ToUpper();

			switch (ext)
			{
				case ".CR2":
				case ".JPEG":
				case ".JPG":
				case ".BMP":
				case ".TIFF":
				case ".TIF":
				case ".GIF":
					return true;
				default:
					return false;
			}
		}

		private void btnOverlayImageOpen(object sender, EventArgs e)
		{
			// メニューをクリック後、画像を取得できた場合だけオーバーレイ
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{

				// ファイルチェック
				if (!checkAllowOverlayFileType(openFileDialog1.FileName))
				{
					MessageBox.Show(this, StringTable.MSG_NOT_SUPPORT_FILE_TYPE, "EOS Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// Shows the wait cursor while the file is decoded. Refresh first repaints, so the
				// dialog's area is cleared before the work starts.
				Image newImg = null;
				// 画像処理中カーソル表示
				this.Refresh();
				// The previous cursor is restored in the finally block even when decoding throws.
				Cursor preCur = this.Cursor;
				this.Cursor = Cursors.WaitCursor;
				try
				{
					Bitmap img = null;
					// The raw-format extension goes through EdsImageTools for its preview image;
					// other formats are loaded as a Bitmap.
					if (System.IO.Path.GetExtension(openFileDialog1.FileName).ToUpper() == ".CR2")
					{
						EdsImageTools.GetImage(openFileDialog1.FileName, EDSDK.EdsImageSource.Preview, false, out img);
					}
					else
					{
						img = new Bitmap(openFileDialog1.FileName);

					}

					// ビューポートの向きに合わせて画像の向きを調整
					if (img.Width < img.Height)
					{
						// Portrait images are rotated 90° into landscape before scaling.
						img.RotateFlip(RotateFlipType.Rotate90FlipNone);
					}

					// リサイズして利便性を上げる
					int maximage = 1024;
					// Shrinks so the longer side is 1024. Example: 4000×3000 gives factor 0.256
					// and a 1024×768 copy; the source is disposed. Smaller images are used as they
					// are.
					if (img.Width > maximage || img.Height > maximage)
					{
						float sizf = (float)maximage / Math.Max(img.Width, img.Height);
						newImg = new Bitmap(img, (int)(img.Width * sizf), (int)(img.Height * sizf));
						img.Dispose();
					}
					else
					{
						newImg = img;
					}
					// オーバーレイ画像設定
					overlayBlendPicker1.Visible = true;
					// The slider becomes visible and the toggle is checked only after a successful
					// load; any exception shows the unsupported-file message instead.
					btnOverlay.Checked = true;
					imgOverLay = newImg;
				}
				catch
				{
					MessageBox.Show(this, StringTable.MSG_NOT_SUPPORT_FILE_TYPE, "EOS Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				finally
				{
					// カーソルを戻す
					this.Cursor = preCur;
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			// Releases the components container, which owns the tooltips, timer, image lists and
			// menus created with it.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FitView));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lvTempWarning1 = new LvTempWarning();
			this.overlayBlendPicker1 = new OverlayBlendPicker();
			this.lvRecDisp1 = new LvRecDisp();
			this.lvMovieRecSize1 = new LvMovieRecSize();
			this.panelConerBR = new System.Windows.Forms.Panel();
			this.panelConerTR = new System.Windows.Forms.Panel();
			this.panelConerBL = new System.Windows.Forms.Panel();
			this.panelConerTL = new System.Windows.Forms.Panel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.panelBackBottom = new System.Windows.Forms.Panel();
			this.antiAliasLabel1 = new CustomControl.AntiAliasLabel();
			this.antiAliasMessage = new CustomControl.AntiAliasLabel();
			this.btnClose = new CustomControl.BitmapButton();
			this.btnCapture = new CustomControl.BitmapButton();
			this.imageListHistoNormal = new System.Windows.Forms.ImageList(this.components);
			this.imageListHistoFocused = new System.Windows.Forms.ImageList(this.components);
			this.imageListHistoSelected = new System.Windows.Forms.ImageList(this.components);
			this.panelFooterLine = new System.Windows.Forms.Panel();
			this.panelBackRight = new System.Windows.Forms.Panel();
			this.pictHandleBar = new System.Windows.Forms.PictureBox();
			this.panelBackSet = new System.Windows.Forms.Panel();
			this.lvViewModeDisp1 = new LvViewModeDisp();
			this.lvFocusPanel1 = new LvFocusPanel();
			this.lvWbPanel1 = new LvWbPanel();
			this.panel10 = new CustomControl.FocusGroupPanel(this.components);
			this.btnPreviewOFF = new CustomControl.BitmapToggleButton();
			this.btnPreviewON = new CustomControl.BitmapToggleButton();
			this.panel13 = new System.Windows.Forms.Panel();
			this.antiAliasLabel5 = new CustomControl.AntiAliasLabel();
			this.panelHandle = new System.Windows.Forms.Panel();
			this.panelHisto = new System.Windows.Forms.Panel();
			this.tabHisto = new CustomControl.BitmapTabContorl();
			this.tabHistoY = new System.Windows.Forms.TabPage();
			this.pictHistoY = new System.Windows.Forms.PictureBox();
			this.tabHistoRGB = new System.Windows.Forms.TabPage();
			this.pictHistoB = new System.Windows.Forms.PictureBox();
			this.pictHistoG = new System.Windows.Forms.PictureBox();
			this.pictHistoR = new System.Windows.Forms.PictureBox();
			this.panelBackToolBar = new System.Windows.Forms.Panel();
			this.btnOverlayBar = new CustomControl.BitmapButton();
			this.btnSelectGrid = new LvGridButton();
			this.lvAfFrameButton1 = new LvAfFrameButton();
			this.lvRecButton1 = new LvRecButton();
			this.btnZoomIn = new CustomControl.BitmapButton();
			this.btnHisto = new CustomControl.BitmapToggleButton();
			this.btnOverlay = new CustomControl.BitmapToggleButton();
			this.btnAspect = new CustomControl.BitmapButton();
			this.btnRotateL = new CustomControl.BitmapButton();
			this.btnRotateR = new CustomControl.BitmapButton();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.toolTipCapture = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipAspect = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipHisto = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipGrid = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipZoom = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipRotateL = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipRotateR = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipRecStandby = new System.Windows.Forms.ToolTip(this.components);
			this.aspectMenuStrip = new AspectMenuStrip(this.components);
			this.toolTiplvAfFrame = new System.Windows.Forms.ToolTip(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.contextMenuStripOverlay = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOff = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTipOverlay = new System.Windows.Forms.ToolTip(this.components);
			this.aspectMenuStripEX = new AspectMenuStripEX(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvTempWarning1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.panelBackBottom.SuspendLayout();
			this.panelBackRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictHandleBar)).BeginInit();
			this.panelBackSet.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panelHisto.SuspendLayout();
			this.tabHisto.SuspendLayout();
			this.tabHistoY.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictHistoY)).BeginInit();
			this.tabHistoRGB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictHistoB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictHistoG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictHistoR)).BeginInit();
			this.panelBackToolBar.SuspendLayout();
			this.contextMenuStripOverlay.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
			this.panel1.Controls.Add(this.lvTempWarning1);
			this.panel1.Controls.Add(this.overlayBlendPicker1);
			this.panel1.Controls.Add(this.lvRecDisp1);
			this.panel1.Controls.Add(this.lvMovieRecSize1);
			this.panel1.Controls.Add(this.panelConerBR);
			this.panel1.Controls.Add(this.panelConerTR);
			this.panel1.Controls.Add(this.panelConerBL);
			this.panel1.Controls.Add(this.panelConerTL);
			this.panel1.Controls.Add(this.pictureBox);
			this.panel1.Name = "panel1";
			this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// lvTempWarning1
			// 
			resources.ApplyResources(this.lvTempWarning1, "lvTempWarning1");
			this.lvTempWarning1.Image = LiveViewResource.EU_LV_TEMPERATURE;
			this.lvTempWarning1.Name = "lvTempWarning1";
			this.lvTempWarning1.TabStop = false;
			// 
			// overlayBlendPicker1
			// 
			resources.ApplyResources(this.overlayBlendPicker1, "overlayBlendPicker1");
			this.overlayBlendPicker1.Name = "overlayBlendPicker1";
			this.overlayBlendPicker1.Value = 50;
			// 
			// lvRecDisp1
			// 
			resources.ApplyResources(this.lvRecDisp1, "lvRecDisp1");
			this.lvRecDisp1.Name = "lvRecDisp1";
			this.lvRecDisp1.UseCompatibleTextRendering = true;
			// 
			// lvMovieRecSize1
			// 
			resources.ApplyResources(this.lvMovieRecSize1, "lvMovieRecSize1");
			this.lvMovieRecSize1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
			this.lvMovieRecSize1.Name = "lvMovieRecSize1";
			this.lvMovieRecSize1.TabStop = false;
			// 
			// panelConerBR
			// 
			resources.ApplyResources(this.panelConerBR, "panelConerBR");
			this.panelConerBR.BackgroundImage = LiveViewResource.EU_LV_PANEL_BOTTOM_RIGHT;
			this.panelConerBR.Name = "panelConerBR";
			this.panelConerBR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// panelConerTR
			// 
			resources.ApplyResources(this.panelConerTR, "panelConerTR");
			this.panelConerTR.BackgroundImage = LiveViewResource.EU_LV_PANEL_TOP_RIGHT;
			this.panelConerTR.Name = "panelConerTR";
			this.panelConerTR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// panelConerBL
			// 
			resources.ApplyResources(this.panelConerBL, "panelConerBL");
			this.panelConerBL.BackgroundImage = LiveViewResource.EU_LV_PANEL_BOTTOM_LEFT;
			this.panelConerBL.Name = "panelConerBL";
			this.panelConerBL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// panelConerTL
			// 
			this.panelConerTL.BackgroundImage = LiveViewResource.EU_LV_PANEL_TOP_LEFT;
			resources.ApplyResources(this.panelConerTL, "panelConerTL");
			this.panelConerTL.Name = "panelConerTL";
			this.panelConerTL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// pictureBox
			// 
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			this.pictureBox.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
			this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDoubleClick);
			this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			this.pictureBox.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
			// 
			// panelBackBottom
			// 
			resources.ApplyResources(this.panelBackBottom, "panelBackBottom");
			this.panelBackBottom.Controls.Add(this.antiAliasLabel1);
			this.panelBackBottom.Controls.Add(this.antiAliasMessage);
			this.panelBackBottom.Controls.Add(this.btnClose);
			this.panelBackBottom.Controls.Add(this.btnCapture);
			this.panelBackBottom.Name = "panelBackBottom";
			this.panelBackBottom.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// antiAliasLabel1
			// 
			resources.ApplyResources(this.antiAliasLabel1, "antiAliasLabel1");
			this.antiAliasLabel1.ForeColor = System.Drawing.Color.Red;
			this.antiAliasLabel1.Name = "antiAliasLabel1";
			this.antiAliasLabel1.UseCompatibleTextRendering = true;
			// 
			// antiAliasMessage
			// 
			resources.ApplyResources(this.antiAliasMessage, "antiAliasMessage");
			this.antiAliasMessage.ForeColor = System.Drawing.Color.White;
			this.antiAliasMessage.Name = "antiAliasMessage";
			this.antiAliasMessage.UseCompatibleTextRendering = true;
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.ForeColor = System.Drawing.Color.Black;
			this.btnClose.Image = null;
			this.btnClose.ImageClicked = Properties.Resources.EU_BTN_C;
			this.btnClose.ImageDisabled = Properties.Resources.EU_BTN_D;
			this.btnClose.ImageFocused = Properties.Resources.EU_BTN_R;
			this.btnClose.ImageMask = null;
			this.btnClose.ImageMouseOver = Properties.Resources.EU_BTN_R;
			this.btnClose.ImageNormal = Properties.Resources.EU_BTN_N;
			this.btnClose.Name = "btnClose";
			this.btnClose.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnClose.TransparentColor = System.Drawing.Color.Empty;
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnCapture
			// 
			this.btnCapture.BackColor = System.Drawing.Color.Transparent;
			this.btnCapture.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.btnCapture, "btnCapture");
			this.btnCapture.ForeColor = System.Drawing.Color.Transparent;
			this.btnCapture.Image = null;
			this.btnCapture.ImageClicked = Properties.Resources.EU_JUMP_CP_C;
			this.btnCapture.ImageDisabled = Properties.Resources.EU_JUMP_CP_D;
			this.btnCapture.ImageFocused = Properties.Resources.EU_JUMP_CP_R;
			this.btnCapture.ImageMask = null;
			this.btnCapture.ImageMouseOver = Properties.Resources.EU_JUMP_CP_R;
			this.btnCapture.ImageNormal = Properties.Resources.EU_JUMP_CP_N;
			this.btnCapture.Name = "btnCapture";
			this.btnCapture.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnCapture.TransparentColor = System.Drawing.Color.Empty;
			this.btnCapture.UseVisualStyleBackColor = true;
			this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
			// 
			// imageListHistoNormal
			// 
			this.imageListHistoNormal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHistoNormal.ImageStream")));
			this.imageListHistoNormal.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListHistoNormal.Images.SetKeyName(0, "EU_BTN_N.bmp");
			this.imageListHistoNormal.Images.SetKeyName(1, "EU_BTN_N.bmp");
			// 
			// imageListHistoFocused
			// 
			this.imageListHistoFocused.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHistoFocused.ImageStream")));
			this.imageListHistoFocused.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListHistoFocused.Images.SetKeyName(0, "EU_BTN_C.bmp");
			this.imageListHistoFocused.Images.SetKeyName(1, "EU_BTN_C.bmp");
			// 
			// imageListHistoSelected
			// 
			this.imageListHistoSelected.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHistoSelected.ImageStream")));
			this.imageListHistoSelected.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListHistoSelected.Images.SetKeyName(0, "EU_BTN_S.bmp");
			this.imageListHistoSelected.Images.SetKeyName(1, "EU_BTN_S.bmp");
			// 
			// panelFooterLine
			// 
			resources.ApplyResources(this.panelFooterLine, "panelFooterLine");
			this.panelFooterLine.BackgroundImage = LiveViewResource.EU_FOOTERLINE;
			this.panelFooterLine.Name = "panelFooterLine";
			this.panelFooterLine.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// panelBackRight
			// 
			resources.ApplyResources(this.panelBackRight, "panelBackRight");
			this.panelBackRight.BackgroundImage = LiveViewResource.EU_LV_BACK_RIGHT;
			this.panelBackRight.Controls.Add(this.pictHandleBar);
			this.panelBackRight.Controls.Add(this.panelBackSet);
			this.panelBackRight.Controls.Add(this.panelHandle);
			this.panelBackRight.Controls.Add(this.panelHisto);
			this.panelBackRight.Name = "panelBackRight";
			this.panelBackRight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// pictHandleBar
			// 
			this.pictHandleBar.BackgroundImage = LiveViewResource.EU_LV_HANDLE_BAR_R;
			resources.ApplyResources(this.pictHandleBar, "pictHandleBar");
			this.pictHandleBar.Name = "pictHandleBar";
			this.pictHandleBar.TabStop = false;
			this.pictHandleBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// panelBackSet
			// 
			this.panelBackSet.Controls.Add(this.lvViewModeDisp1);
			this.panelBackSet.Controls.Add(this.lvFocusPanel1);
			this.panelBackSet.Controls.Add(this.lvWbPanel1);
			this.panelBackSet.Controls.Add(this.panel10);
			this.panelBackSet.Controls.Add(this.panel13);
			resources.ApplyResources(this.panelBackSet, "panelBackSet");
			this.panelBackSet.Name = "panelBackSet";
			this.panelBackSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// lvViewModeDisp1
			// 
			this.lvViewModeDisp1.BackgroundImage = LiveViewResource.EXP_SIM_W;
			resources.ApplyResources(this.lvViewModeDisp1, "lvViewModeDisp1");
			this.lvViewModeDisp1.Name = "lvViewModeDisp1";
			this.lvViewModeDisp1.TabStop = false;
			// 
			// lvFocusPanel1
			// 
			this.lvFocusPanel1.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lvFocusPanel1, "lvFocusPanel1");
			this.lvFocusPanel1.ForeColor = System.Drawing.Color.Black;
			this.lvFocusPanel1.FpSelectComboVisible = true;
			this.lvFocusPanel1.Name = "lvFocusPanel1";
			// 
			// lvWbPanel1
			// 
			this.lvWbPanel1.BackColor = System.Drawing.Color.Black;
			this.lvWbPanel1.Checked = false;
			resources.ApplyResources(this.lvWbPanel1, "lvWbPanel1");
			this.lvWbPanel1.ForeColor = System.Drawing.Color.Black;
			this.lvWbPanel1.Name = "lvWbPanel1";
			// 
			// panel10
			// 
			this.panel10.BackgroundImage = LiveViewResource.EU_LV_SET_BAR_LGRAY_TOP;
			this.panel10.Controls.Add(this.btnPreviewOFF);
			this.panel10.Controls.Add(this.btnPreviewON);
			resources.ApplyResources(this.panel10, "panel10");
			this.panel10.Name = "panel10";
			this.panel10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// btnPreviewOFF
			// 
			this.btnPreviewOFF.AutoToggle = false;
			this.btnPreviewOFF.BackColor = System.Drawing.Color.Transparent;
			this.btnPreviewOFF.Checked = false;
			this.btnPreviewOFF.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.btnPreviewOFF, "btnPreviewOFF");
			this.btnPreviewOFF.ForeColor = System.Drawing.Color.Black;
			this.btnPreviewOFF.Image = null;
			this.btnPreviewOFF.ImageClicked = null;
			this.btnPreviewOFF.ImageDisabled = LiveViewResource.EU_LV_PREVIEW_OFF_D;
			this.btnPreviewOFF.ImageFocused = LiveViewResource.EU_LV_PREVIEW_OFF_R;
			this.btnPreviewOFF.ImageFocusedChecked = LiveViewResource.EU_LV_PREVIEW_OFF_C;
			this.btnPreviewOFF.ImageFocusedUnChecked = LiveViewResource.EU_LV_PREVIEW_OFF_R;
			this.btnPreviewOFF.ImageMask = null;
			this.btnPreviewOFF.ImageMouseOver = LiveViewResource.EU_LV_PREVIEW_OFF_R;
			this.btnPreviewOFF.ImageMouseOverChecked = LiveViewResource.EU_LV_PREVIEW_OFF_F;
			this.btnPreviewOFF.ImageMouseOverUnChecked = LiveViewResource.EU_LV_PREVIEW_OFF_R;
			this.btnPreviewOFF.ImageNormal = LiveViewResource.EU_LV_PREVIEW_OFF_N;
			this.btnPreviewOFF.ImageNormalChecked = LiveViewResource.EU_LV_PREVIEW_OFF_F;
			this.btnPreviewOFF.ImageNormalUnChecked = LiveViewResource.EU_LV_PREVIEW_OFF_N;
			this.btnPreviewOFF.Name = "btnPreviewOFF";
			this.btnPreviewOFF.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnPreviewOFF.TransparentColor = System.Drawing.Color.Empty;
			this.btnPreviewOFF.UseVisualStyleBackColor = true;
			this.btnPreviewOFF.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnPreviewON
			// 
			this.btnPreviewON.AutoToggle = false;
			this.btnPreviewON.BackColor = System.Drawing.Color.Transparent;
			this.btnPreviewON.Checked = false;
			this.btnPreviewON.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.btnPreviewON, "btnPreviewON");
			this.btnPreviewON.ForeColor = System.Drawing.Color.Black;
			this.btnPreviewON.Image = null;
			this.btnPreviewON.ImageClicked = null;
			this.btnPreviewON.ImageDisabled = LiveViewResource.EU_LV_PREVIEW_ON_D;
			this.btnPreviewON.ImageFocused = LiveViewResource.EU_LV_PREVIEW_ON_R;
			this.btnPreviewON.ImageFocusedChecked = LiveViewResource.EU_LV_PREVIEW_ON_C;
			this.btnPreviewON.ImageFocusedUnChecked = LiveViewResource.EU_LV_PREVIEW_ON_R;
			this.btnPreviewON.ImageMask = null;
			this.btnPreviewON.ImageMouseOver = LiveViewResource.EU_LV_PREVIEW_ON_R;
			this.btnPreviewON.ImageMouseOverChecked = LiveViewResource.EU_LV_PREVIEW_ON_F;
			this.btnPreviewON.ImageMouseOverUnChecked = LiveViewResource.EU_LV_PREVIEW_ON_R;
			this.btnPreviewON.ImageNormal = LiveViewResource.EU_LV_PREVIEW_ON_N;
			this.btnPreviewON.ImageNormalChecked = LiveViewResource.EU_LV_PREVIEW_ON_F;
			this.btnPreviewON.ImageNormalUnChecked = LiveViewResource.EU_LV_PREVIEW_ON_N;
			this.btnPreviewON.Name = "btnPreviewON";
			this.btnPreviewON.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.btnPreviewON.TransparentColor = System.Drawing.Color.Empty;
			this.btnPreviewON.UseVisualStyleBackColor = true;
			this.btnPreviewON.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// panel13
			// 
			this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
			this.panel13.BackgroundImage = LiveViewResource.EU_LIST_TITLE_TOP;
			this.panel13.Controls.Add(this.antiAliasLabel5);
			resources.ApplyResources(this.panel13, "panel13");
			this.panel13.Name = "panel13";
			this.panel13.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// antiAliasLabel5
			// 
			this.antiAliasLabel5.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.antiAliasLabel5, "antiAliasLabel5");
			this.antiAliasLabel5.ForeColor = System.Drawing.Color.White;
			this.antiAliasLabel5.Name = "antiAliasLabel5";
			this.antiAliasLabel5.UseCompatibleTextRendering = true;
			this.antiAliasLabel5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// panelHandle
			// 
			this.panelHandle.BackgroundImage = LiveViewResource.EU_LV_HANDLE;
			resources.ApplyResources(this.panelHandle, "panelHandle");
			this.panelHandle.Name = "panelHandle";
			this.panelHandle.Click += new System.EventHandler(this.Handle_Click);
			// 
			// panelHisto
			// 
			resources.ApplyResources(this.panelHisto, "panelHisto");
			this.panelHisto.Controls.Add(this.tabHisto);
			this.panelHisto.Name = "panelHisto";
			this.panelHisto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// tabHisto
			// 
			resources.ApplyResources(this.tabHisto, "tabHisto");
			this.tabHisto.Controls.Add(this.tabHistoY);
			this.tabHisto.Controls.Add(this.tabHistoRGB);
			this.tabHisto.DisabledImageList = null;
			this.tabHisto.FocusedImageList = this.imageListHistoSelected;
			this.tabHisto.ImageList = this.imageListHistoNormal;
			this.tabHisto.Name = "tabHisto";
			this.tabHisto.NormalImageList = this.imageListHistoNormal;
			this.tabHisto.SelectedImageList = this.imageListHistoFocused;
			this.tabHisto.SelectedIndex = 0;
			this.tabHisto.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			// 
			// tabHistoY
			// 
			this.tabHistoY.Controls.Add(this.pictHistoY);
			resources.ApplyResources(this.tabHistoY, "tabHistoY");
			this.tabHistoY.Name = "tabHistoY";
			this.tabHistoY.UseVisualStyleBackColor = true;
			// 
			// pictHistoY
			// 
			this.pictHistoY.BackgroundImage = LiveViewResource.EU_HISTO_Y_PANEL;
			resources.ApplyResources(this.pictHistoY, "pictHistoY");
			this.pictHistoY.Name = "pictHistoY";
			this.pictHistoY.TabStop = false;
			this.pictHistoY.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			this.pictHistoY.Paint += new System.Windows.Forms.PaintEventHandler(this.pictHistoY_Paint);
			// 
			// tabHistoRGB
			// 
			this.tabHistoRGB.Controls.Add(this.pictHistoB);
			this.tabHistoRGB.Controls.Add(this.pictHistoG);
			this.tabHistoRGB.Controls.Add(this.pictHistoR);
			resources.ApplyResources(this.tabHistoRGB, "tabHistoRGB");
			this.tabHistoRGB.Name = "tabHistoRGB";
			this.tabHistoRGB.UseVisualStyleBackColor = true;
			// 
			// pictHistoB
			// 
			this.pictHistoB.BackgroundImage = LiveViewResource.EU_HISTO_RGB_PANEL;
			resources.ApplyResources(this.pictHistoB, "pictHistoB");
			this.pictHistoB.Name = "pictHistoB";
			this.pictHistoB.TabStop = false;
			this.pictHistoB.Paint += new System.Windows.Forms.PaintEventHandler(this.pictHistoY_Paint);
			// 
			// pictHistoG
			// 
			this.pictHistoG.BackgroundImage = LiveViewResource.EU_HISTO_RGB_PANEL;
			resources.ApplyResources(this.pictHistoG, "pictHistoG");
			this.pictHistoG.Name = "pictHistoG";
			this.pictHistoG.TabStop = false;
			this.pictHistoG.Paint += new System.Windows.Forms.PaintEventHandler(this.pictHistoY_Paint);
			// 
			// pictHistoR
			// 
			this.pictHistoR.BackgroundImage = LiveViewResource.EU_HISTO_RGB_PANEL;
			resources.ApplyResources(this.pictHistoR, "pictHistoR");
			this.pictHistoR.Name = "pictHistoR";
			this.pictHistoR.TabStop = false;
			this.pictHistoR.Paint += new System.Windows.Forms.PaintEventHandler(this.pictHistoY_Paint);
			// 
			// panelBackToolBar
			// 
			resources.ApplyResources(this.panelBackToolBar, "panelBackToolBar");
			this.panelBackToolBar.BackgroundImage = LiveViewResource.EU_LV_BACK_TOOLBAR;
			this.panelBackToolBar.Controls.Add(this.btnOverlayBar);
			this.panelBackToolBar.Controls.Add(this.btnSelectGrid);
			this.panelBackToolBar.Controls.Add(this.lvAfFrameButton1);
			this.panelBackToolBar.Controls.Add(this.lvRecButton1);
			this.panelBackToolBar.Controls.Add(this.btnZoomIn);
			this.panelBackToolBar.Controls.Add(this.btnHisto);
			this.panelBackToolBar.Controls.Add(this.btnOverlay);
			this.panelBackToolBar.Controls.Add(this.btnAspect);
			this.panelBackToolBar.Controls.Add(this.btnRotateL);
			this.panelBackToolBar.Controls.Add(this.btnRotateR);
			this.panelBackToolBar.Controls.Add(this.textBox2);
			this.panelBackToolBar.Name = "panelBackToolBar";
			this.panelBackToolBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// btnOverlayBar
			// 
			this.btnOverlayBar.BackColor = System.Drawing.Color.Transparent;
			this.btnOverlayBar.FlatAppearance.BorderSize = 0;
			this.btnOverlayBar.ForeColor = System.Drawing.Color.Transparent;
			this.btnOverlayBar.Image = null;
			this.btnOverlayBar.ImageClicked = LiveViewResource.EU_LV_AFFRAME_HDL_C;
			this.btnOverlayBar.ImageDisabled = LiveViewResource.EU_LV_AFFRAME_HDL_D;
			this.btnOverlayBar.ImageFocused = LiveViewResource.EU_LV_AFFRAME_HDL_R;
			this.btnOverlayBar.ImageMask = null;
			this.btnOverlayBar.ImageMouseOver = LiveViewResource.EU_LV_AFFRAME_HDL_R;
			this.btnOverlayBar.ImageNormal = LiveViewResource.EU_LV_AFFRAME_HDL_N;
			resources.ApplyResources(this.btnOverlayBar, "btnOverlayBar");
			this.btnOverlayBar.Name = "btnOverlayBar";
			this.btnOverlayBar.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnOverlayBar.TransparentColor = System.Drawing.Color.Empty;
			this.btnOverlayBar.UseVisualStyleBackColor = true;
			this.btnOverlayBar.Click += new System.EventHandler(this.btnOverlayImage_Click);
			// 
			// btnSelectGrid
			// 
			this.btnSelectGrid.BackColor = System.Drawing.Color.Transparent;
			this.btnSelectGrid.Hrizon = ((uint)(2u));
			resources.ApplyResources(this.btnSelectGrid, "btnSelectGrid");
			this.btnSelectGrid.Name = "btnSelectGrid";
			this.btnSelectGrid.Vertical = ((uint)(2u));
			// 
			// lvAfFrameButton1
			// 
			this.lvAfFrameButton1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lvAfFrameButton1, "lvAfFrameButton1");
			this.lvAfFrameButton1.Name = "lvAfFrameButton1";
			this.lvAfFrameButton1.ZoomView = false;
			// 
			// lvRecButton1
			// 
			resources.ApplyResources(this.lvRecButton1, "lvRecButton1");
			this.lvRecButton1.Name = "lvRecButton1";
			// 
			// btnZoomIn
			// 
			this.btnZoomIn.BackColor = System.Drawing.Color.Transparent;
			this.btnZoomIn.FlatAppearance.BorderSize = 0;
			this.btnZoomIn.ForeColor = System.Drawing.Color.Transparent;
			this.btnZoomIn.Image = null;
			this.btnZoomIn.ImageClicked = LiveViewResource.EU_LV_ZOOM_IN_C;
			this.btnZoomIn.ImageDisabled = LiveViewResource.EU_LV_ZOOM_IN_D;
			this.btnZoomIn.ImageFocused = LiveViewResource.EU_LV_ZOOM_IN_R;
			this.btnZoomIn.ImageMask = null;
			this.btnZoomIn.ImageMouseOver = LiveViewResource.EU_LV_ZOOM_IN_R;
			this.btnZoomIn.ImageNormal = LiveViewResource.EU_LV_ZOOM_IN_N;
			resources.ApplyResources(this.btnZoomIn, "btnZoomIn");
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnZoomIn.TransparentColor = System.Drawing.Color.Empty;
			this.btnZoomIn.UseVisualStyleBackColor = true;
			this.btnZoomIn.Click += new System.EventHandler(this.btnZoom_Click);
			// 
			// btnHisto
			// 
			this.btnHisto.AutoToggle = true;
			this.btnHisto.BackColor = System.Drawing.Color.Transparent;
			this.btnHisto.Checked = false;
			this.btnHisto.FlatAppearance.BorderSize = 0;
			this.btnHisto.ForeColor = System.Drawing.Color.Transparent;
			this.btnHisto.Image = null;
			this.btnHisto.ImageClicked = null;
			this.btnHisto.ImageDisabled = LiveViewResource.EU_LV_HISTO_D;
			this.btnHisto.ImageFocused = LiveViewResource.EU_LV_HISTO_R;
			this.btnHisto.ImageFocusedChecked = LiveViewResource.EU_LV_HISTO_SC;
			this.btnHisto.ImageFocusedUnChecked = LiveViewResource.EU_LV_HISTO_R;
			this.btnHisto.ImageMask = null;
			this.btnHisto.ImageMouseOver = LiveViewResource.EU_LV_HISTO_R;
			this.btnHisto.ImageMouseOverChecked = LiveViewResource.EU_LV_HISTO_SR;
			this.btnHisto.ImageMouseOverUnChecked = LiveViewResource.EU_LV_HISTO_R;
			this.btnHisto.ImageNormal = LiveViewResource.EU_LV_HISTO_N;
			this.btnHisto.ImageNormalChecked = LiveViewResource.EU_LV_HISTO_SN;
			this.btnHisto.ImageNormalUnChecked = LiveViewResource.EU_LV_HISTO_N;
			resources.ApplyResources(this.btnHisto, "btnHisto");
			this.btnHisto.Name = "btnHisto";
			this.btnHisto.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnHisto.TransparentColor = System.Drawing.Color.Empty;
			this.btnHisto.UseVisualStyleBackColor = true;
			this.btnHisto.Click += new System.EventHandler(this.btnHisto_Click);
			// 
			// btnOverlay
			// 
			this.btnOverlay.AutoToggle = true;
			this.btnOverlay.BackColor = System.Drawing.Color.Transparent;
			this.btnOverlay.Checked = false;
			this.btnOverlay.FlatAppearance.BorderSize = 0;
			this.btnOverlay.ForeColor = System.Drawing.Color.Transparent;
			this.btnOverlay.Image = null;
			this.btnOverlay.ImageClicked = null;
			this.btnOverlay.ImageDisabled = LiveViewResource.EU_LV_OVERLAY_D;
			this.btnOverlay.ImageFocused = LiveViewResource.EU_LV_OVERLAY_R;
			this.btnOverlay.ImageFocusedChecked = LiveViewResource.EU_LV_OVERLAY_SC;
			this.btnOverlay.ImageFocusedUnChecked = LiveViewResource.EU_LV_OVERLAY_R;
			this.btnOverlay.ImageMask = null;
			this.btnOverlay.ImageMouseOver = LiveViewResource.EU_LV_OVERLAY_R;
			this.btnOverlay.ImageMouseOverChecked = LiveViewResource.EU_LV_OVERLAY_SR;
			this.btnOverlay.ImageMouseOverUnChecked = LiveViewResource.EU_LV_OVERLAY_R;
			this.btnOverlay.ImageNormal = LiveViewResource.EU_LV_OVERLAY_N;
			this.btnOverlay.ImageNormalChecked = LiveViewResource.EU_LV_OVERLAY_F;
			this.btnOverlay.ImageNormalUnChecked = LiveViewResource.EU_LV_OVERLAY_N;
			resources.ApplyResources(this.btnOverlay, "btnOverlay");
			this.btnOverlay.Name = "btnOverlay";
			this.btnOverlay.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnOverlay.TransparentColor = System.Drawing.Color.Empty;
			this.btnOverlay.UseVisualStyleBackColor = true;
			this.btnOverlay.Click += new System.EventHandler(this.btnOverlay_Click);
			// 
			// btnAspect
			// 
			this.btnAspect.BackColor = System.Drawing.Color.Transparent;
			this.btnAspect.FlatAppearance.BorderSize = 0;
			this.btnAspect.ForeColor = System.Drawing.Color.Transparent;
			this.btnAspect.Image = null;
			this.btnAspect.ImageClicked = LiveViewResource.EU_LV_ASPECT_C;
			this.btnAspect.ImageDisabled = LiveViewResource.EU_LV_ASPECT_D;
			this.btnAspect.ImageFocused = LiveViewResource.EU_LV_ASPECT_R;
			this.btnAspect.ImageMask = null;
			this.btnAspect.ImageMouseOver = LiveViewResource.EU_LV_ASPECT_R;
			this.btnAspect.ImageNormal = LiveViewResource.EU_LV_ASPECT_N;
			resources.ApplyResources(this.btnAspect, "btnAspect");
			this.btnAspect.Name = "btnAspect";
			this.btnAspect.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnAspect.TransparentColor = System.Drawing.Color.Empty;
			this.btnAspect.UseVisualStyleBackColor = true;
			this.btnAspect.Click += new System.EventHandler(this.btnAspect_Click);
			// 
			// btnRotateL
			// 
			this.btnRotateL.BackColor = System.Drawing.Color.Transparent;
			this.btnRotateL.FlatAppearance.BorderSize = 0;
			this.btnRotateL.ForeColor = System.Drawing.Color.Transparent;
			this.btnRotateL.Image = null;
			this.btnRotateL.ImageClicked = LiveViewResource.EU_ROTATE_LEFT_C;
			this.btnRotateL.ImageDisabled = LiveViewResource.EU_ROTATE_LEFT_D;
			this.btnRotateL.ImageFocused = LiveViewResource.EU_ROTATE_LEFT_R;
			this.btnRotateL.ImageMask = null;
			this.btnRotateL.ImageMouseOver = LiveViewResource.EU_ROTATE_LEFT_R;
			this.btnRotateL.ImageNormal = LiveViewResource.EU_ROTATE_LEFT_N;
			resources.ApplyResources(this.btnRotateL, "btnRotateL");
			this.btnRotateL.Name = "btnRotateL";
			this.btnRotateL.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnRotateL.TransparentColor = System.Drawing.Color.Empty;
			this.btnRotateL.UseVisualStyleBackColor = true;
			this.btnRotateL.Click += new System.EventHandler(this.btnRotateL_Click);
			// 
			// btnRotateR
			// 
			this.btnRotateR.BackColor = System.Drawing.Color.Transparent;
			this.btnRotateR.FlatAppearance.BorderSize = 0;
			this.btnRotateR.ForeColor = System.Drawing.Color.Transparent;
			this.btnRotateR.Image = null;
			this.btnRotateR.ImageClicked = LiveViewResource.EU_ROTATE_RIGHT_C;
			this.btnRotateR.ImageDisabled = LiveViewResource.EU_ROTATE_RIGHT_D;
			this.btnRotateR.ImageFocused = LiveViewResource.EU_ROTATE_RIGHT_R;
			this.btnRotateR.ImageMask = null;
			this.btnRotateR.ImageMouseOver = LiveViewResource.EU_ROTATE_RIGHT_R;
			this.btnRotateR.ImageNormal = LiveViewResource.EU_ROTATE_RIGHT_N;
			resources.ApplyResources(this.btnRotateR, "btnRotateR");
			this.btnRotateR.Name = "btnRotateR";
			this.btnRotateR.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.btnRotateR.TransparentColor = System.Drawing.Color.Empty;
			this.btnRotateR.UseVisualStyleBackColor = true;
			this.btnRotateR.Click += new System.EventHandler(this.btnRotateR_Click);
			// 
			// textBox2
			// 
			resources.ApplyResources(this.textBox2, "textBox2");
			this.textBox2.Name = "textBox2";
			this.textBox2.TabStop = false;
			this.textBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			// 
			// aspectMenuStrip
			// 
			this.aspectMenuStrip.Name = "contextAspect";
			resources.ApplyResources(this.aspectMenuStrip, "aspectMenuStrip");
			// 
			// timer1
			// 
			this.timer1.Interval = 2000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// openFileDialog1
			// 
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			// 
			// contextMenuStripOverlay
			// 
			this.contextMenuStripOverlay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemOff});
			this.contextMenuStripOverlay.Name = "contextMenuStripOverlay";
			resources.ApplyResources(this.contextMenuStripOverlay, "contextMenuStripOverlay");
			this.contextMenuStripOverlay.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.selectOverlay);
			// 
			// toolStripMenuItemOpen
			// 
			this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
			resources.ApplyResources(this.toolStripMenuItemOpen, "toolStripMenuItemOpen");
			// 
			// toolStripMenuItemOff
			// 
			this.toolStripMenuItemOff.Name = "toolStripMenuItemOff";
			resources.ApplyResources(this.toolStripMenuItemOff, "toolStripMenuItemOff");
			// 
			// aspectMenuStripEX
			// 
			this.aspectMenuStripEX.Name = "contextAspect";
			resources.ApplyResources(this.aspectMenuStripEX, "aspectMenuStripEX");
			// 
			// FitView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelFooterLine);
			this.Controls.Add(this.panelBackRight);
			this.Controls.Add(this.panelBackBottom);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelBackToolBar);
			this.KeyPreview = true;
			this.Name = "FitView";
			this.Load += new System.EventHandler(this.FitView_Load);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FitView_MouseClick);
			this.Activated += new System.EventHandler(this.FitView_Activated);
			this.Move += new System.EventHandler(this.FitView_Move);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FitView_FormClosing);
			this.LocationChanged += new System.EventHandler(this.FitView_LocationChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FitView_KeyDown);
			this.ResizeEnd += new System.EventHandler(this.FitView_ResizeEnd);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lvTempWarning1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.panelBackBottom.ResumeLayout(false);
			this.panelBackBottom.PerformLayout();
			this.panelBackRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictHandleBar)).EndInit();
			this.panelBackSet.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panel13.PerformLayout();
			this.panelHisto.ResumeLayout(false);
			this.tabHisto.ResumeLayout(false);
			this.tabHistoY.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictHistoY)).EndInit();
			this.tabHistoRGB.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictHistoB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictHistoG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictHistoR)).EndInit();
			this.panelBackToolBar.ResumeLayout(false);
			this.panelBackToolBar.PerformLayout();
			this.contextMenuStripOverlay.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
