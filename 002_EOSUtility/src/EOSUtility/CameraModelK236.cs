/*
 * Describes one camera model to the rest of the program by overriding CameraModel members with
 * fixed values: which features are supported, the accepted date range, the image dimensions for
 * each JPEG and RAW size, and two ISO values. Every member returns a constant. An instance
 * therefore holds no state, and its members can be read in any order.
 */
using System;
using System.Drawing;

namespace EOSUtility
{
    class CameraModelK236 : CameraModel
    {
        public override bool IsSupportDirectTransder { get { return true; } }
        public override bool IsExposureComp2Step { get { return true; } }
        public override bool IsSupportDevelopParam { get { return false; } }
        public override bool IsSupportPictureStyle { get { return true; } }
        public override bool IsSupportCustomWB { get { return false; } }
        public override bool IsSupportColorMatrix { get { return false; } }
        public override bool IsSupportJpegQuality { get { return false; } }
        public override bool IsSupportWhiteBalanceShift { get { return true; } }
        public override bool IsSupportOwnerName { get { return true; } }
        public override bool IsSupportDateTime { get { return true; } }
        public override bool IsSupportFormatCard { get { return true; } }
        public override bool IsSupportPersonalFunction { get { return false; } }
        public override bool IsSupportLiveView { get { return false; } }
        public override bool IsSupportFirmwareVersion { get { return true; } }
        public override bool IsSupportTransferCaption { get { return false; } }

        public override DateTime MaxDate
        {
            // MaxDate runs to the last second of its day, while MinDate uses the DateTime default
            // time of midnight.
            get
            {
                return new DateTime(2050, 12, 31, 23, 59, 59);
            }
        }
        public override DateTime MinDate
        {
            get
            {
                return new DateTime(2005, 1, 1);
            }
        }

        /// <summary>
        /// Large JPEG and RAW share the same dimensions. The medium and small sizes keep close to
        /// the same 3:2 ratio: 3888/2592 = 1.5, 2816/1880 ≈ 1.498 and 1936/1288 ≈ 1.503.
        /// </summary>
        public override Size LargeJpegSize { get { return new Size(3888, 2592); } }
        public override Size MiddleJpegSize { get { return new Size(2816, 1880); } }
        /// <summary>
        /// Middle1, Middle2 and SmallRaw return an empty Size here, so Size.IsEmpty is true for
        /// them.
        /// </summary>
        public override Size Middle1JpegSize { get { return new Size(0, 0); } }
        public override Size Middle2JpegSize { get { return new Size(0, 0); } }
        public override Size SmallJpegSize { get { return new Size(1936, 1288); } }
        public override Size RawSize { get { return new Size(3888, 2592); } }
        public override Size SmallRawSize { get { return new Size(0, 0); } }

        /// <summary>
        /// Both ISO values are zero for this model.
        /// </summary>
        public override uint IsoValueL
        {
            get
            {
                return 0;
            }
        }
        public override uint IsoValueH
        {
            get
            {
                return 0;
            }
        }

    }
}
