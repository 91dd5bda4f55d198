/*
 * Derives from CameraModelRAPI, reports picture style support as enabled, and holds two unsigned
 * integer helpers plus two fixed size tables. One helper rescales its input with rounding, the
 * other adds a 5% margin. The tables hold values laid out by the row labels in their comments.
 */
using System;

namespace EOSUtility
{
    class CameraModelK213 : CameraModelRAPI
    {
        /// <summary>
        /// Computes ((iso - 40) * 3) / 8 rounded to nearest, since the +4 is half of the divisor;
        /// e.g. iso 72 gives (96 + 4) / 8 = 12.
        /// </summary>
        UInt32 convertIsoValue(UInt32 iso)
        {
            return (((iso - 40) * 3) + 4) / 8;
        }

        /// <summary>
        /// Adds 5% with integer truncation, e.g. 2440 becomes 256200 / 100 = 2562.
        /// </summary>
        UInt32 margine(UInt32 x)
        {
            return (x * 105) / 100;
        }

        /// <summary>
        /// Indexed [L or M][RAW, MRAW, SRAW2][6:2:0 or 4:2:2][column 0..7].
        /// </summary>
        readonly UInt32[,,,] LossySize = new UInt32[,,,] {
            //【L】
            { {   //RAW
                {  2440,  2340,  2460,  2590,  2840,  2840,  2980,  2980 },    //6:2:0
                {  4760,  4560,  4810,  5150,  5710,  6070,  7000,  7000 }     //4:2:2
              }, {  //MRAW
                {  1480,  1420,  1470,  1510,  1610,  1670,  1850,  1850 },    //6:2:0
                {  2860,  2740,  2870,  3020,  3300,  3460,  3910,  3910 }     //4:2:2
              }, {  //SRAW2
                {  1050,  1000,  1030,  1060,  1110,  1140,  1250,  1250 },    //6:2:0
                {  2040,  1960,  2040,  2140,  2320,  2450,  2750,  2750 }     //4:2:2
              }
            },
            //【M】
            { {   //RAW
                {  2030,  1970,  2050,  2170,  2370,  2410,  2680,  2680 },    //6:2:0
                {  4010,  3790,  4010,  4300,  4770,  4930,  5610,  5610 }     //4:2:2
              }, {  //MRAW
                {  1230,  1200,  1240,  1270,  1340,  1370,  1480,  1480 },    //6:2:0
                {  2370,  2290,  2390,  2510,  2730,  2785,  3070,  3070 }     //4:2:2
              }, {  //SRAW2
                {   870,   850,   870,   890,   930,   940,  1010,  1010 },    //6:2:0
                {  1680,  1630,  1700,  1780,  1920,  1950,  2120,  2120 }     //4:2:2
              }
            }
        };
        /// <summary>
        /// Indexed [6:2:0 or 4:2:2][column 0..7], using the same eight columns as LossySize.
        /// </summary>
        readonly UInt32[,] LosslessSize = new UInt32[,] {
            {  13980,  12890,  13060,  13270,  13660,  14190,  15200,  15200  },   //6:2:0
            {  13720,  12530,  12710,  12880,  13240,  13680,  14610,  14610  }    //4:2:2
        };

        public override bool IsSupportPictureStyle { get { return true; } }


    }
}
