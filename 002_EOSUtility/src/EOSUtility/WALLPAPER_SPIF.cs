using System;

namespace EOSUtility {
    /// <summary>
    /// SPIF values for SystemParametersInfo.
    /// </summary>
    [Flags]
    public enum WALLPAPER_SPIF : uint {
        /// <summary>
        /// Writes the new system-wide parameter setting to the user profile.
        /// </summary>
        UPDATEINIFILE = 0x01,
        /// <summary>
        /// Broadcasts the WM_SETTINGCHANGE message after updating the user profile.
        /// </summary>
        SENDWININICHANGE = 0x02,
    }
}
