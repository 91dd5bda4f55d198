/*
 * Describes one camera model's fixed capabilities by overriding the CameraModel base class. Each
 * flag getter returns a constant true or false, and each size getter builds a new Size from fixed
 * pixel dimensions. Nothing is stored and the constructor is empty, so every instance gives the
 * same answers, whenever and in whatever order it is queried.
 */
using System.Drawing;

namespace EOSUtility
{
	class CameraModelK234 : CameraModel
	{
        public CameraModelK234()
        {
        }

        /// <summary>
        /// Eight flags here return true, including this one; the other seven return false.
        /// </summary>
        public override bool IsSupportDirectTransder
        {
            get { return true; }
        }

        public override bool IsExposureComp2Step
        {
            get { return true; }
        }

        public override bool IsSupportDevelopParam
        {
            get { return false; }
        }

        public override bool IsSupportPictureStyle
        {
            get { return true; }
        }

        public override bool IsSupportCustomWB
        {
            get { return false; }
        }

        public override bool IsSupportColorMatrix
        {
            get { return false; }
        }

        public override bool IsSupportJpegQuality
        {
            get { return false; }
        }

        public override bool IsSupportWhiteBalanceShift
        {
            get { return true; }
        }

        public override bool IsSupportOwnerName
        {
            get { return true; }
        }

        public override bool IsSupportDateTime
        {
            get { return true; }
        }

        public override bool IsSupportFormatCard
        {
            get { return true; }
        }

        public override bool IsSupportPersonalFunction
        {
            get { return false; }
        }

        public override bool IsSupportLiveView
        {
            get { return false; }
        }

        public override bool IsSupportFirmwareVersion
        {
            get { return true; }
        }

        public override bool IsSupportTransferCaption
        {
            get { return false; }
        }

        /// <summary>
        /// 3504 by 2336 is a 3:2 ratio (3504 / 2336 = 1.5). The middle size (2544 / 1696) and the
        /// small size (1728 / 1152) keep the same 1.5 ratio.
        /// </summary>
        public override Size LargeJpegSize
        {
            get { return new System.Drawing.Size(3504, 2336); }
        }

        public override Size MiddleJpegSize
        {
            get { return new System.Drawing.Size(2544, 1696); }
        }

        /// <summary>
        /// Middle1, Middle2 and small RAW all report a 0 by 0 size, unlike the other sizes in this
        /// class.
        /// </summary>
        public override Size Middle1JpegSize
        {
            get { return new System.Drawing.Size(0, 0); }
        }

        public override Size Middle2JpegSize
        {
            get { return new System.Drawing.Size(0, 0); }
        }
        public override Size SmallJpegSize
        {
            get { return new System.Drawing.Size(1728, 1152); }
        }

        /// <summary>
        /// RAW reports the same dimensions as the large JPEG.
        /// </summary>
        public override Size RawSize
        {
            get { return new System.Drawing.Size(3504, 2336); }
        }

        public override Size SmallRawSize
        {
            get { return new System.Drawing.Size(0, 0); }
        }

        /// <summary>
        /// The lower and upper ISO values are returned as plain uint constants, with no conversion
        /// here.
        /// </summary>
        public override uint IsoValueL
        {
            get { return 0; }
        }

        public override uint IsoValueH
        {
            get { return 112; }
        }
	}
}
