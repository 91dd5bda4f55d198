/*
 * Describes one camera model as a set of fixed values that replace those inherited from
 * CameraModelK176. Each member is a read-only property returning a constant, so nothing here holds
 * state or depends on call order. The constants cover capability flags, selector integers, the
 * settable date range, battery segments, live-view zoom steps and the JPEG and RAW image
 * dimensions.
 */
using System;
using System.Drawing;

namespace EOSUtility
{
    class CameraModelK252 : CameraModelK176
    {
        public override bool IsSupportMovie
        {
            get { return true; }
        }
        public override int TypeOfRelease
        {
            get { return 1; }
        }
        public override int TypeOfWFT
        {
            get { return 0; }
        }
        public override bool IsSupportDirectTransder
        {
            get { return true; }
        }
        public override int TypeOfCopyright
        {
            get { return 1; }
        }
        public override bool IsSupportMeteringTvAv
        {
            get { return true; }
        }
        public override bool IsSupportLensAdjust
        {
            get { return true; }
        }
        public override bool IsSupportAEB
        {
            get { return true; }
        }
        public override bool IsDPlus
        {
            get { return true; }
        }
        public override bool IsSupportPictureStyleDescDef
        {
            get { return true; }
        }
        /// <summary>
        /// The bracketing limit here is 2; callers that build bracket ranges from this model are
        /// bounded by it.
        /// </summary>
        public override uint MaxBracketValue
        {
            get { return 2; }
        }
        /// <summary>
        /// カメラで撮影できる最後の日付
        /// </summary>
        public override DateTime MaxDate
        {
            // The DateTime is built on every read; callers comparing with it get an equal value
            // each time, not a shared instance.
            get
            {
                return new DateTime(2050, 12, 31, 23, 59, 59);
            }
        }
        /// <summary>
        /// カメラで撮影できる最初の日付
        /// </summary>
        public override DateTime MinDate
        {
            get
            {
                // Together with MaxDate this fixes the accepted range to start 2009-01-01 00:00:00
                // and end 2050-12-31 23:59:59, both inclusive at second precision.
                return new DateTime(2009, 1, 1, 00, 00, 00);
            }
        }
        /// <summary>
        /// 電池の残量段数
        /// </summary>
        public override int BatterySegment
        {
            get { return 3; }
        }

        public override int EvfZoomStepX
        {
            get { return 68; }
        }
        public override int EvfZoomStepY
        {
            get { return 70; }
        }
        public override Point FocusCenterPoint
        {
            get { return new Point(1896, 1266); }
        }

        public override Size LargeJpegSize
        {
            get { return new Size(4752, 3168); }
        }
        public override Size MiddleJpegSize
        {
            get { return new Size(3456, 2304); }
        }
        public override Size Middle1JpegSize
        {
            // The two middle variants return a zero size, unlike the large, middle and small
            // sizes, which return real dimensions.
            get { return new Size(0, 0); }
        }
        public override Size Middle2JpegSize
        {
            get { return new Size(0, 0); }
        }
        public override Size SmallJpegSize
        {
            get { return new Size(2352, 1568); }
        }

        public override Size RawSize
        {
            // The RAW dimensions match LargeJpegSize exactly, 4752 by 3168.
            get { return new Size(4752, 3168); }
        }
        public override Size SmallRawSize
        {
            // SmallRawSize is zero width and height, the same as the middle variants.
            get { return new Size(0, 0); }
        }


        public override uint IsoValueH
        {
            get { return 0x80; }
        }
    }
}
