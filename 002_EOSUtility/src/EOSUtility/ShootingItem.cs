/*
 * Shooting items numbered from DevelopParam = 0 through WhiteBalanceShift = 5.
 */
namespace EOSUtility {

    public enum ShootingItem {

        DevelopParam			=0,
        PictureStyle			,
        CustomWhiteBalance		,
        ColorMatrix				,
        JpegQuality				,
        WhiteBalanceShift
    }
}
