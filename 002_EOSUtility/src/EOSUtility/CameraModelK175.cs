/*
 * Subclass of CameraModelRAPI that adds a parameterless constructor and seven private readonly
 * 2-by-6 tables of unsigned file size figures, one per FileSize suffix.
 */
using System;
using EDSDKLib;

namespace EOSUtility
{
    class CameraModelK175 : CameraModelRAPI
    {
        public CameraModelK175() { }

        /// <summary>
        /// In every table the six values along a row never decrease, and each value in the first
        /// row exceeds the second-row value in the same column, e.g. 8897 against 8829 in column 0
        /// here.
        /// </summary>
        private readonly UInt32[,] FileSizeRAW = new UInt32[2, 6] { { 8897, 8995, 9255, 9554, 9995,10775 }, // NTSC
                                                                    { 8829, 8992, 9178, 9452, 9849,10621 } };// PAL

        private readonly UInt32[,] FileSizeLF = new UInt32[2, 6] { { 3722, 3885, 4097, 4457, 4693, 5245 }, // NTSC
                                                                   { 3108, 3200, 3390, 3667, 3762, 4086 } };// PAL
    
        private readonly UInt32[,] FileSizeLN = new UInt32[2, 6] { { 1863, 1933, 2064, 2255, 2338, 2630 }, // NTSC
                                                                   { 1571, 1630, 1729, 1880, 1905, 2049 } };// PAL

        private readonly UInt32[,] FileSizeMF = new UInt32[2, 6] { { 2211, 2267, 2376, 2557, 2645, 2907 }, // NTSC
                                                                   { 1848, 1884, 1965, 2096, 2110, 2221 } };// PAL

        private readonly UInt32[,] FileSizeMN = new UInt32[2, 6] { { 1124, 1150, 1196, 1277, 1314, 1448 }, // NTSC
                                                                   {  954,  971, 1002, 1061, 1066, 1117 } };// PAL

        private readonly UInt32[,] FileSizeSF = new UInt32[2, 6] { { 1270, 1296, 1346, 1423, 1481, 1620 }, // NTSC
                                                                   { 1057, 1073, 1108, 1156, 1160, 1192 } };// PAL

        /// <summary>
        /// Holds the smallest figures of the seven tables; its second row has a tie, 592 in columns
        /// 3 and 4, so rows are non-decreasing rather than strictly rising.
        /// </summary>
        private readonly UInt32[,] FileSizeSN = new UInt32[2, 6] { {  653,  661,  680,  709,  720,  779 }, // NTSC
                                                                   {  555,  559,  570,  592,  592,  609 } };// PAL
    }
}
