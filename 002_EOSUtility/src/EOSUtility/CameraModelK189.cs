/*
 * Camera model for K189 that takes its behaviour from CameraModelRAPI and adds seven read-only
 * tables of uint values, named RAWSize, LFSize, LNSize, MFSize, MNSize, SFSize and SNSize.
 */
using EDSDKLib;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// K189に対応したカメラモデルクラス
	/// </summary>
	class CameraModelK189 : CameraModelRAPI
	{
        /// <summary>
        /// Each table has two rows of six entries, indexed as [row, column]; the constructor does
        /// no extra setup, so the tables keep these fixed values.
        /// </summary>
        private readonly uint[,] RAWSize = { { 8500, 8640, 8831, 9232, 9828, 10775 },
                            { 8829, 8992, 9178, 9452, 9849, 10621 } };

        private readonly uint[,] LFSize = { { 3420, 3620, 3836, 4056, 4212, 5245 },
                           { 3108, 3200, 3390, 3667, 3762, 4086 } };

        private readonly uint[,] LNSize = { { 1777, 1800, 1964, 2060, 2098, 2630 },
                           { 1571, 1630, 1729, 1880, 1905, 2049 } };

        private readonly uint[,] MFSize = { { 2028, 2097, 2221, 2325, 2406, 2907 },
                           { 1848, 1884, 1965, 2096, 2110, 2221 } };

        private readonly uint[,] MNSize = { { 1071, 1100, 1127, 1164, 1188, 1448 },
                           { 954, 971, 1002, 1061, 1066, 1117 } };

        private readonly uint[,] SFSize = { { 1188, 1214, 1264, 1322, 1375, 1620 },
                           { 1057, 1073, 1108, 1156, 1160, 1192 } };

        private readonly uint[,] SNSize = { { 628, 634, 641, 654, 662, 779 },
                           { 555, 559, 570, 592, 592, 609} };
        #region Methods

        /// <summary>
        /// コンストラクタ
		/// </summary>
		public CameraModelK189()
		{
		}
		#endregion
	}
}
