/*
 * Describes one camera model by overriding CameraModelK261's capability flags, image dimensions,
 * date limits and numeric settings with fixed values. It also keeps one custom-function value,
 * AF_EXPANSION_WSELECTED_PT under property ID 9, in a local field. setProperty writes that value
 * and getProperty reads it back, while every other property ID or parameter goes to the base
 * class. A read before any write returns 0.
 */
namespace EOSUtility
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;

    internal class CameraModelK218 : CameraModelK261
    {
        /// <summary>
        /// Holds the last value written through setProperty for the AF_EXPANSION_WSELECTED_PT
        /// custom function; getProperty returns it boxed as an int.
        /// </summary>
        private int cfn_AfExpansionWselectedPt;


        public override bool IsSupportEFS
        {
            get
            {
                return false;
            }
        }

        public override bool IsSupportMovie
        {
            get
            {
                return true;
            }
        }

        public override bool IsSupportStroboSetting
        {
            get
            {
                return true;
            }
        }

        public override bool IsSupportStroboWirelessSetting
        {
            get
            {
                return true;
            }
        }

        public override bool IsSupportImageModeLvSetting
        {
            get
            {
                return true;
            }
        }


        public override bool IsSupportImageModeLvAutoOff
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The upper bound is the final second of its day, so a clock value anywhere in that last
        /// day stays in range; MinDate below is midnight at the start of its first day.
        /// </summary>
        public override DateTime MaxDate
        {
            get
            {
                return new DateTime(2050, 12, 0x1f, 0x17, 0x3b, 0x3b);
            }
        }

        public override DateTime MinDate
        {
            get
            {
                return new DateTime(0x7d8, 1, 1);
            }
        }

        public override int BatterySegment
        {
            get
            {
                return 4;
            }
        }

        public override int TypeOfWFT
        {
            get
            {
                return 4;
            }
        }

        public override int TypeOfMovieControl
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Large JPEG and RAW report the same dimensions, as do small JPEG and small RAW; only the
        /// middle sizes differ between the two formats.
        /// </summary>
        public override Size LargeJpegSize
        {
            get
            {
                return new Size(0x15e0, 0xe90);
            }
        }

        public override Size MiddleJpegSize
        {
            get
            {
                return new Size(0xff0, 0xaa0);
            }
        }

        public override Size SmallJpegSize
        {
            get
            {
                return new Size(0xae0, 0x740);
            }
        }

        public override Size RawSize
        {
            get
            {
                return new Size(0x15e0, 0xe90);
            }
        }

        public override Size SmallRawSize
        {
            get
            {
                return new Size(0xae0, 0x740);
            }
        }

        public override Size MiddleRawSize
        {
            get
            {
                return new Size(0xf15, 0xa0e);
            }
        }

        public override Point FocusCenterPoint
        {
            get
            {
                return new Point(0x8c8, 0x5d8);
            }
        }

        public override int selfTimerIconIndex
        {
            get
            {
                return 3;
            }
        }

        public override uint IsoValueH
        {
            get
            {
                return 0;
            }
        }

        public override uint IsoValueH1
        {
            get
            {
                return 0x80;
            }
        }

        public override uint IsoValueH2
        {
            get
            {
                return 0x88;
            }
        }


        public override int EvfZoomStepX
        {
            get
            {
                return 80;
            }
        }

        public override int EvfZoomStepY
        {
            get
            {
                return 82;
            }
        }

        /// <summary>
        /// For property ID 9 the param is cast to CFnEx. Only AF_EXPANSION_WSELECTED_PT is answered
        /// from the local field; any other custom function, or any other property ID, falls through
        /// to CameraModelK261.
        /// </summary>
        public override object getProperty(uint propertyID, int param)
        {
            if (propertyID == 9)
            {
                switch (((CFnEx)param))
                {
                    case CFnEx.AF_EXPANSION_WSELECTED_PT:
                        return this.cfn_AfExpansionWselectedPt;
                }
                return base.getProperty(propertyID, param);
            }
            return base.getProperty(propertyID, param);
        }

        /// <summary>
        /// Mirrors getProperty: property ID 9 with AF_EXPANSION_WSELECTED_PT stores the value
        /// locally, and everything else is forwarded unchanged, including ptr and size.
        /// </summary>
        public override void setProperty(uint propertyID, int param, IntPtr ptr, int size)
        {
            if (propertyID == 9)
            {
                switch (((CFnEx)param))
                {
                    case CFnEx.AF_EXPANSION_WSELECTED_PT:
                        // Reads one int from the unmanaged buffer. The size argument is not
                        // consulted here, so ptr must point to at least four readable bytes.
                        this.cfn_AfExpansionWselectedPt = (int)Marshal.PtrToStructure(ptr, typeof(int));
                        return;
                }
                base.setProperty(propertyID, param, ptr, size);
            }
            else
            {
                base.setProperty(propertyID, param, ptr, size);
            }
        }
    }
}
