/*
 * Carries one live-view frame to handlers: a stream pointer fixed at construction, plus focus,
 * zoom, histogram and size data filled in later through setters. Until set, every other property
 * holds its default, such as zero, an empty Point or Rectangle, or null for Histogram and Bitmap.
 * A handler that decodes the stream into an Image can store it in Bitmap and set UsedBitmap, so
 * later consumers can tell the frame was already decoded.
 */
using System;
using System.Drawing;
using EDSDKLib;

namespace EOSUtility
{
    // 動画ビューのイベント
    public class EvfImageEventArgs : EventArgs
    {
        private IntPtr stream;

        private int focusAssist;
        private Point focusPoint;
        private int zoomFactor;
        private Rectangle zoomRect;
        private uint movieMode;
        private int[] histogram;
        private uint histogramStatus;
        private Point imagePoint;

        private Image image;
        private bool usedBitmap;
        private EDSDK.EdsFocusInfo focusInfo;
        private Size imageSize;

        /// <summary>
        /// Only the stream is required, so each metadata setter is optional and can run in any
        /// order.
        /// </summary>
        public EvfImageEventArgs(IntPtr stream)
        {
            this.stream = stream;
        }
        // ストリーム
        public IntPtr EvfImage
        {
            get { return stream; }
        }
        // 画像はイベント処理した
        public Image Bitmap 
        {
            get { return image; }
            set { image = value; }
        }
        // 画像はbitmapオブジェクトに読み込んだ
        public bool UsedBitmap
        {
            get { return usedBitmap; }
            set { usedBitmap = value; }
        }
        public int FocusAssist
        {
            get { return focusAssist; }
            set { focusAssist = value; }
        }
        public uint MovieMode
        {
            get { return movieMode; }
            set { movieMode = value; }
        }
        public Point FocusPoint
        {
            get { return focusPoint; }
            set { focusPoint = value; }
        }
        public Rectangle ZoomRect
        {
            get { return zoomRect; }
            set { zoomRect = value; }
        }
        public Point ImagePoint
        {
            get { return imagePoint; }
            set { imagePoint = value; }
        }
        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; }
        }
        // ズームファクタ
        public int ZoomFactor
        {
            get { return zoomFactor; }
            set { zoomFactor = value; }
        }
        /// <summary>
        /// Stays null unless a producer assigns it, so readers must check before indexing.
        /// </summary>
        public int[] Histogram
        {
            get { return histogram; }
            set { histogram = value; }
        }
        public uint HistogramStatus
        {
            get { return histogramStatus; }
            set { histogramStatus = value; }
        }
        public EDSDK.EdsFocusInfo FocusInfo
        {
            get { return focusInfo; }
            set { focusInfo = value; }
        }
        /// <summary>The error of reading the frame (0: none; frames that fail are not handed on).</summary>
        public uint EdsError { get; set; }
    }
}
