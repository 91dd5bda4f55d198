/*
 * Declares a camera-model subclass of CameraModelRAPI with a private ISO conversion helper and two
 * fixed size tables. It also holds a command that locks the camera UI and reports a ready flag and
 * the camera status. TimerSettingReadyCommand reads model.Status once and uses that snapshot for
 * both notifications. It sorts UI-lock failures into warnings or errors by their code.
 */
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// CameraModel class for 174 cameras
    /// </summary>
    class CameraModelK174 : CameraModelRAPI
    {
        #region Methods
        /// <summary>
        /// Integer arithmetic on uint, so the division truncates, e.g. 0x48 (72): (72-40)*3 = 96,
        /// +4 = 100, /8 = 12; inputs below 0x28 wrap around as unsigned values.
        /// </summary>
        private uint convertIsoValue(uint iso)
        {
            return (((iso - (uint)0x28) * 3) + 4) / 8;
        }
        #endregion

        #region Lossy/Lossless image size
        /// <summary>
        /// Shaped [4, 10, 8]: four blocks of ten rows with eight entries each, and in every row the
        /// last two entries are equal.
        /// </summary>
        private readonly uint[,,] LossySize
            = { { { 1696, 1674, 1691, 1728, 1801, 1997, 2364, 2364 }, { 2189, 2176, 2214, 2285, 2414, 2693, 3211, 3211 }, { 2629, 2627, 2681, 2777, 2948, 3354, 4000, 4000 }, { 3178, 3185, 3258, 3382, 3591, 4024, 4845, 4845 }, { 3730, 3740, 3827, 3972, 4213, 4711, 5651, 5651 }, { 4340, 4359, 4471, 4659, 4975, 5628, 6788, 6788 }, { 5190, 5219, 5358, 5589, 5978, 6790, 8184, 8184 }, { 6052, 6020, 6312, 6656, 7222, 8317, 9923, 9923 }, { 7521, 7606, 7840, 8207, 8813, 9976, 11701, 11701 }, { 10801, 10973, 11271, 11708, 12360, 13498, 15107, 15107 } }, { { 1080, 1060, 1064, 1075, 1096, 1162, 1304, 1304 }, { 1370, 1351, 1361, 1383, 1423, 1526, 1712, 1712 }, { 1632, 1615, 1630, 1661, 1718, 1853, 2111, 2111 }, { 1921, 1906, 1928, 1969, 2041, 2210, 2545, 2545 }, { 2224, 2213, 2239, 2288, 2373, 2572, 2959, 2959 }, { 2581, 2572, 2608, 2676, 2797, 3118, 3611, 3611 }, { 3090, 3089, 3137, 3226, 3388, 3741, 4356, 4356 }, { 3614, 3586, 3716, 3864, 4107, 4581, 5368, 5368 }, { 4434, 4471, 4568, 4735, 5009, 5584, 6342, 6342 }, { 6219, 6291, 6418, 6611, 6896, 7393, 8109, 8109 } }, { { 884, 867, 869, 875, 885, 925, 1019, 1019 }, { 1111, 1093, 1099, 1112, 1133, 1200, 1327, 1327 }, { 1320, 1302, 1311, 1331, 1364, 1454, 1640, 1640 }, { 1547, 1531, 1543, 1569, 1614, 1732, 1986, 1986 }, { 1779, 1765, 1781, 1813, 1868, 2012, 2307, 2307 }, { 2064, 2052, 2076, 2123, 2207, 2413, 2790, 2790 }, { 2432, 2427, 2460, 2525, 2645, 2922, 3396, 3396 }, { 2872, 2852, 2946, 3057, 3242, 3609, 4156, 4156 }, { 3541, 3576, 3655, 3790, 4007, 4406, 4965, 4965 }, { 4838, 4890, 4982, 5170, 5375, 5740, 6271, 6271 } }, { { 627, 613, 613, 615, 618, 635, 682, 682 }, { 790, 774, 776, 781, 790, 821, 887, 887 }, { 944, 928, 931, 939, 953, 996, 1147, 1147 }, { 1159, 1142, 1147, 1159, 1178, 1237, 1380, 1380 }, { 1322, 1307, 1313, 1328, 1352, 1426, 1596, 1596 }, { 1531, 1516, 1526, 1548, 1588, 1701, 1929, 1929 }, { 1799, 1787, 1801, 1834, 1896, 2061, 2364, 2364 }, { 2118, 2095, 2147, 2207, 2314, 2544, 2895, 2895 }, { 2529, 2546, 2592, 2674, 2807, 3113, 3475, 3475 }, { 3432, 3458, 3510, 3593, 3717, 3946, 4280, 4280 } } };

        /// <summary>
        /// Eight entries, the same as the innermost length of LossySize, so one index in 0..7 fits
        /// both tables; here too the last two entries are equal.
        /// </summary>
        private readonly uint[] LosslessSize
            = { 17956, 16828, 16828, 16909, 17510, 18415, 20110, 20110 };
        #endregion

        #region Constructor
        /// <summary>
        /// The body is empty; the two tables above are filled by their field initialisers.
        /// </summary>
        public CameraModelK174() { }
        #endregion
    }
    #region Other Commands

    public class TimerSettingReadyCommand : CameraCommand
    {
        public TimerSettingReadyCommand(CameraModel model)
            : base(model)
        {
        }

        public override bool execute()
        {
            // err starts at 0, so UILock is always attempted and its result becomes the command's
            // error code.
            uint err = 0;
            if (err == 0)
            {
                err = model.UILock();
            }

            // Status is read once so the ready flag and the status event below come from the same
            // snapshot.
            Status stat = model.Status;
            Status checkStatus = Status.ExposureLoopMask
                                | Status.AfFocusing
                                | Status.AfPhotoSensing
                                | Status.MirrorLockUp
                                | Status.IrisMoving;
            // Shot condition check.
            if ((stat & checkStatus) != 0)
            {
                // True is sent when any one of the five checkStatus bits is set, e.g. AfFocusing
                // alone; false only when none of them are set.
                model.notifyTimerSettingReady(new TimerSettingReadyEventArgs(true));
            }
            else
            {
                model.notifyTimerSettingReady(new TimerSettingReadyEventArgs(false));
            }

            // Sent on every run, even when UILock returned an error.
            model.notifyStatus(new StatusChangedEventArgs(stat));

            // notify camera error.
            if (err != 0)
            {
                // A session that is not open is reported as a warning; every other non-zero code
                // raises an error.
                if(err == EDSDK.EDS_ERR_SESSION_NOT_OPEN)
                {
                    model.notifyWarning(new WarningEventArgs(err));                   
                }
                else
                {
                    model.notifyError(new ErrorEventArgs(err));
                }                
            }

            // The boolean result is always true, so callers must read LastError to learn whether
            // UILock succeeded.
            LastError = err;
            return true;
        }
    }
    #endregion
}
