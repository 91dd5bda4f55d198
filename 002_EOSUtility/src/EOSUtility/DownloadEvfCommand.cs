using System;
using System.Drawing;
using System.Threading;
using EDSDKLib;

namespace EOSUtility
{
    public class DownloadEvfCommand : CameraCommand
    {
        #region Members
        private EvfImageEventArgs e;
        #endregion

        #region Constructor
        public DownloadEvfCommand(CameraModel model)
            : base(model)
        {
        }
        public DownloadEvfCommand(CameraModel model, EvfImageEventArgs e)
            : base(model)
        {
            this.e = e;
        }
        #endregion

        /// <summary>
        /// Override property of CamerCommand Class
        /// </summary>
        public override CommandType CommandType
        {
            get { return CommandType.DownloadEvf; }
        }

        /// <summary>
        /// Override method of CamerCommand Class
        /// </summary>
        public override bool execute()
        {
            // LvProc : Live view display processing
            Thread.Sleep(1);

            // Live view is only fetched when the PC output bit is set; otherwise the command ends
            // as a success with no event and no error, so it can be queued again freely.
            if ((model.EvfOutputDevice & EDSDK.EvfOutputDevice_PC) == 0)
            {
                return true;
            }

            var evfImageRef = IntPtr.Zero;
            IntPtr stream = IntPtr.Zero;
            uint err = 0;
            bool streamCreated = false;

            if (e != null)
            {
                stream = e.EvfImage;
            }

            // A stream handed in through the event args is reused; a new memory stream is made
            // only when none was given (or it is zero), and a failure here stops every later step.
            if (stream == IntPtr.Zero)
            {
                err = EDSDK.EdsCreateMemoryStream(0, out stream);
                streamCreated = true;
            }

            // Seek to the beginning of the stream.
            if (err == EDSDK.EDS_ERR_OK)
            {
                // The stream is rewound first so each downloaded frame overwrites the previous one
                // from offset zero.
                err = EDSDK.EdsSeek(stream, 0, EDSDK.EdsSeekOrigin.Begin);
            }

            // Create EvfImageRef.
            if (err == EDSDK.EDS_ERR_OK)
            {
                err = EDSDK.EdsCreateEvfImageRef(stream, out evfImageRef);
            }

            // Download live view image data.
            if (err == EDSDK.EDS_ERR_OK)
            {
                // The stream is retained for the download and released right after, so the count
                // is balanced whichever way the download ends.
                EDSDK.EdsRetain(stream);
                err = EDSDK.EdsDownloadEvfImage(model.Camera, evfImageRef);
                if (err != EDSDK.EDS_ERR_OK)
                {
                    // One retry after about one frame time (33 ms) covers a frame that is not
                    // ready yet; if the second try fails, err stays set and the error is reported
                    // below.
                    Thread.Sleep(33);
                    err = EDSDK.EdsDownloadEvfImage(model.Camera, evfImageRef);
                }
                EDSDK.EdsRelease(stream);
            }

            // Get zoom ratio
            if (err == EDSDK.EDS_ERR_OK)
            {
                uint zoom;
                // The return codes of these reads are not checked, so a failed read leaves its
                // default value in the event args and does not change err.
                EDSDK.EdsGetPropertyData(evfImageRef, EDSDK.PropID_Evf_Zoom, 0, out zoom);

                // Get focus and zoom border position
                EDSDK.EdsPoint point;
                EDSDK.EdsGetPropertyData(evfImageRef, EDSDK.PropID_Evf_ZoomPosition, 0, out point);

                // Get image position
                EDSDK.EdsPoint pointAF;
                EDSDK.EdsGetPropertyData(evfImageRef, EDSDK.PropID_Evf_ImagePosition, 0, out pointAF);

                // Get Histogram
                int[] histogram;
                EDSDK.EdsGetPropertyData(evfImageRef, EDSDK.PropID_Evf_Histogram, 0, out histogram);

                // Get Histogram Status
                uint histogramStatus;
                EDSDK.EdsGetPropertyData(evfImageRef, EDSDK.PropID_Evf_HistogramStatus, 0, out histogramStatus);

                // Get Focus Info
                EDSDK.EdsFocusInfo focusInfo;
                // Focus info is read only for non-Normal release types; in Normal mode a zeroed
                // struct is passed on.
                if (model.TypeOfRelease != TypeOfRelease.Normal)
                {
                    EDSDK.EdsGetPropertyData(evfImageRef, (uint)0x01000111, 0, out focusInfo);
                }
                else
                {
                    focusInfo = new EDSDK.EdsFocusInfo();  // Initialize
                }

                // Get zoomposition and focustype,look for zoomborderposition
                EDSDK.EdsRect zoomposition;
                // When the zoom rectangle can be read, its origin replaces the zoom position as
                // the focus point. Otherwise the rectangle is built from that position with one
                // fifth of the large JPEG size, e.g. 6000x4000 gives 1200x800.
                if (EDSDK.EdsGetPropertyData(evfImageRef, EDSDK.PropID_Evf_ZoomRect, 0, out zoomposition) == EDSDK.EDS_ERR_OK)
                {
                    point.x = zoomposition.x;
                    point.y = zoomposition.y;
                }
                else
                {
                    zoomposition.x = point.x;
                    zoomposition.y = point.y;
                    zoomposition.width = model.LargeJpegSize.Width / 5;
                    zoomposition.height = model.LargeJpegSize.Height / 5;
                }

                // Get Movie mode
                uint movieMode;
                // Movie mode and image size fall back to zero when they cannot be read, so the
                // frame is still published.
                if (EDSDK.EdsGetPropertyData(evfImageRef, (uint)0x01000142, 0, out movieMode) != EDSDK.EDS_ERR_OK)
                {
                    movieMode = 0;
                }

                // Get image size
                EDSDK.EdsPoint evfImageSize;
                if (EDSDK.EdsGetPropertyData(evfImageRef, EDSDK.PropID_Evf_CoordinateSystem, 0, out evfImageSize) != EDSDK.EDS_ERR_OK)
                {
                    evfImageSize.x = 0;
                    evfImageSize.y = 0;
                }

                // err can only be OK here, since no read in this block changes it.
                if (err == EDSDK.EDS_ERR_OK)  // When all data can be acquired successfully
                {
                    EvfImageEventArgs args = new EvfImageEventArgs(stream);

                    // Get Image FocusPoint
                    args.FocusPoint = new Point(point.x, point.y);

                    // Get Image Point
                    args.ImagePoint = new Point(pointAF.x, pointAF.y);

                    // Get Image ZoomFactor
                    args.ZoomFactor = (int)zoom;

                    // Get Histogram
                    args.Histogram = histogram;

                    // Get Histogram Status
                    args.HistogramStatus = histogramStatus;

                    // Get Focus Info
                    args.FocusInfo = focusInfo;

                    // Get Movie mode info
                    args.MovieMode = movieMode;

                    // Get Zoom Rectangle
                    args.ZoomRect = new Rectangle(zoomposition.x, zoomposition.y, zoomposition.width, zoomposition.height);

                    // Get Image Size
                    args.ImageSize = new Size(evfImageSize.x, evfImageSize.y);

                    // Image created notification event
                    model.notifyEvfImageCreated(args);
                }
            }

            // The image ref is released on every path once it was created; a stream made here is
            // released only when the command fails.
            if (evfImageRef != IntPtr.Zero)
            {
                EDSDK.EdsRelease(evfImageRef);
            }

            if (err != EDSDK.EDS_ERR_OK)
            {
                if (streamCreated && stream != IntPtr.Zero)
                {
                    EDSDK.EdsRelease(stream);
                }
                model.notifyError(new ErrorEventArgs(err));
            }

            // The command always returns true, so failures show up only through LastError and the
            // error event.
            LastError = err;
            return true;
        }
    }
}
