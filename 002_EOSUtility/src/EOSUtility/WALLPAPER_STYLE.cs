namespace EOSUtility {
    /// <summary>
    /// Determines how the wallpaper image should be displayed.
    /// </summary>
    public enum WALLPAPER_STYLE {
        /// <summary>
        /// The image is displayed at its original size, centered on the Desktop.
        /// </summary>
        CENTER = 0x00,
        /// <summary>
        /// The image is displayed at its original size, repeated until the entire screen is filled.
        /// </summary>
        TILE = 0x01,
        /// <summary>
        /// The image is scaled on both axes so that it covers the full screen.
        /// </summary>
        STRETCH = 0x02
    }
}
