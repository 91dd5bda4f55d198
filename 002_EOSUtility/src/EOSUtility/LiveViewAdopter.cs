/*
 * Runs a live-view image loop between the camera model and a decode thread. SetCameraController
 * subscribes to the model and calls Initialize, which creates the DecodeEvfImageThread; both must
 * happen before any download, because GetStream reads from that thread. Each finished frame
 * reaches updateImage, is queued for decoding, and at once triggers a request for the next frame,
 * so the loop repeats until closing is set. Failed requests are retried from a WinForms timer.
 * Decoded images come back from the decode thread and are raised again as EvfImageUpdate, with
 * this adopter as sender.
 */
using System;
using System.Windows.Forms;
using EDSDKLib;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace EOSUtility {
	public class LiveViewAdopter : IDisposable {

        public event EvfImageEventHandler EvfImageUpdate;				// with cb

		/// <remarks>リソースを破棄する</remarks>
        public void Dispose() {
            // The lock is taken only here, so unhooking the model and the decode thread does not
            // interleave with another Dispose call.
            System.Threading.Monitor.Enter(syncObject);
            if (cameraController != null) {
                cameraController.CameraModel.EvfImageCreated -= new EvfImageEventHandler(updateImage);
                cameraController.CameraModel.PropertyChanged -= new PropertyChangedEventHandler(propertyChangedEventHandler);
            }
            if (decodeThread != null) {
                decodeThread.EvfImageUpdate -= decodeThread_EvfImageUpdate;
                decodeThread.Dispose();
            }
            System.Threading.Monitor.Exit(syncObject);
        }
        
        #region メンバー

        public LiveViewAdopter FitWindow {
            get { return fitWindow; }
            set { fitWindow = value; }
        }

        public LiveViewAdopter ZoomWindow {
            get { return zoomWindow; }
            set { zoomWindow = value; }
        }

        public Form ActiveView {
            get { return activeView; }
            set { activeView = value; }
        }

        public Point FocusPoint {
            get { return focusPoint; }
            set { focusPoint = value; }
        }

        public int FocusAssist {
            get { return focusAssist; }
            set { focusAssist = value; }
        }

        public int ZoomFactor {
            get { return zoomFactor; }
            set { zoomFactor = value; }
        }

        /// <summary>
        /// Backed by a static field, so every adopter shares one rotate/flip setting.
        /// </summary>
        public static RotateFlipType RotateType {
            get { return rotateFlipType; }
            set { rotateFlipType = value; }
        }
        
        public bool Closing {
            get { return closing; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Initialize runs last because it reads TypeOfZoomRect from the controller's model, which
        /// must already be assigned.
        /// </summary>
        public void SetCameraController(CameraController controller) {
            cameraController = controller;
            cameraController.CameraModel.EvfImageCreated += new EvfImageEventHandler(updateImage);
            cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(propertyChangedEventHandler);

            retryEvfDownLoadTimer.Tick += new EventHandler(this.RetryEvfDownload_Tick);
            baseSize = cameraController.CameraModel.LargeJpegSize;
            Initialize();
        }

        // カメラにEVF(Live View)の開始を指示
        public void startLiveView() {
            if (cameraController != null) {
                cameraController.actionPerformed("StartLiveView", EventArgs.Empty);
            }
        }

        // カメラにEVF(Live View)の終了を指示
        public void endLiveView(AsyncCallback callback) {
            if (cameraController != null) {
                // Set before EndLiveView is sent, so any download callback or retry tick that
                // arrives afterwards finds download() doing nothing. Nothing here resets it to
                // false.
                closing = true;
                cameraController.actionPerformed("EndLiveView", EventArgs.Empty, callback);
                if (decodeThread != null) {
                    decodeThread.EvfImageUpdate -= decodeThread_EvfImageUpdate;
                }
            }            
        }

        // カメラからEVF画像の転送を指示
        private void download() {
            if (cameraController != null && !closing) {
                // Reading GetStream pops a free buffer from the decode thread, so each request
                // downloads into its own stream.
                cameraController.actionPerformed("DownloadEvfImage", new EvfImageEventArgs(GetStream), new AsyncCallback(downloadCallback));
            }
        }

        private void downloadCallback(IAsyncResult ar) {
            // AsyncState carries the download's result code. Only failures are handled here; a
            // successful frame continues through EvfImageCreated into updateImage.
            uint ret = Convert.ToUInt32(ar.AsyncState);
            if (ret != EDSDK.EDS_ERR_OK) {

                if (activeView != null && activeView.InvokeRequired) {
                    
                    // Posts this same callback with the same result to the view's thread, so the
                    // WinForms timer is configured and started there. The return stops the work
                    // from also running on the calling thread.
                    activeView.BeginInvoke(new AsyncCallback(downloadCallback), ar);
                    return;
                }


                // A non-OK JobStatus selects the longer 615 ms delay; otherwise the retry comes
                // after 100 ms.
                if(cameraController.CameraModel.JobStatus != EDSDK.EDS_ERR_OK) {
                    // 転送の承諾拒否で失敗した場合はリトライを遅らせる
                    retryEvfDownLoadTimer.Interval = 615;
                } else {
                    // 転送失敗した場合はリトライ
                    retryEvfDownLoadTimer.Interval = 100;
                }
                retryEvfDownLoadTimer.Start();
            }
        }

        private void RetryEvfDownload_Tick(object sender, EventArgs e) {
            // Stopped first, so each failure yields exactly one retry. A repeated failure restarts
            // the timer through downloadCallback.
            retryEvfDownLoadTimer.Stop();
            download();
        }

        
        private void Initialize() {
            decodeThread = new DecodeEvfImageThread();
            if (decodeThread != null) {
                decodeThread.TypeOfZoomRect = cameraController.CameraModel.TypeOfZoomRect;
                decodeThread.Initialize();
                decodeThread.EvfImageUpdate += decodeThread_EvfImageUpdate;
            }
        }

        private void decodeThread_EvfImageUpdate(object sender, EvfImageEventArgs e) {
            if (EvfImageUpdate != null) {
                EvfImageUpdate(this, e);
            }
        }
        
        /// <summary>
        /// Focus and zoom values are copied before the event is queued. Only after the decode
        /// thread is started is the next download requested, which keeps one request in flight per
        /// frame.
        /// </summary>
        private void updateImage(object sender, EvfImageEventArgs e) {
            FocusAssist = e.FocusAssist;
            FocusPoint = e.FocusPoint;
            ZoomFactor = e.ZoomFactor;
            decodeThread.pushDecodeEvent(e);
            decodeThread.start();
            GetStream = IntPtr.Zero;
            download();
        }

        private void propertyChangedEventHandler(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyID == EDSDK.PropID_Evf_OutputDevice) {
                uint outputDevice = (uint)e.Data;
                // Only the PC bit is tested. When it is set, a download is requested directly,
                // which starts the frame loop; this path does not check closing.
                if ((outputDevice & EDSDK.EvfOutputDevice_PC) != 0) {
                    cameraController.actionPerformed("DownloadEvfImage", new EvfImageEventArgs(GetStream), new AsyncCallback(downloadCallback));
                }
            }
        }

        #endregion

        #region プロパティ

        private IntPtr GetStream {
            get {
                // Reading the getter has a side effect, since each read takes another stream from
                // the decode thread.
                decodeThread.popFreeStream(out downloadStrm);
                return downloadStrm;
            }
            set {
                downloadStrm = value;
            }
        }

        #endregion

        #region メンバ変数

        private CameraController cameraController;
        private Point focusPoint;
        private int focusAssist;
        private Size baseSize;
        private Form activeView;
        private LiveViewAdopter fitWindow;
        private LiveViewAdopter zoomWindow;
        private bool closing;
        private static RotateFlipType rotateFlipType;
        private static bool visibleHist;
        private DecodeEvfImageThread decodeThread;

        private int zoomFactor = 1;
        private readonly object syncObject = new object();

        private Timer retryEvfDownLoadTimer = new Timer();

        private IntPtr downloadStrm = IntPtr.Zero;
        
        #endregion

    }
}
