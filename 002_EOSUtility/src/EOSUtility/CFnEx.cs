/*
 * Custom-function codes that camera models use as the param of property 0x00000009;
 * CameraModelK190 casts param to this enum in getProperty and setProperty to pick a cached field.
 * Each item code is a category mask in the second byte plus an item number in the low byte.
 */
namespace EOSUtility {

    using DateTime = System.DateTime;

    /// <summary>
    /// The enum is int-based, so values convert to and from int params by plain casts, as in
    /// (int)CFnEx.MIRROR_LOCKUP.
    /// </summary>
    public enum CFnEx {
        /// <summary>
        /// GROUP values 1 to 4 sit below 0x100, so they never overlap any MASK or item code.
        /// </summary>
        GROUP_EXPOSURE							= 0x00000001,
        GROUP_IMAGE_FLASH_DISP					= 0x00000002,
        GROUP_AF_DRIVE							= 0x00000003,
        GROUP_OPERATION_OTHERS					= 0x00000004,
        /// <summary>
        /// MASK values hold only the category byte, 0x100 to 0x800; an item's category is code
        /// &amp; 0xFF00, e.g. 0x0000050a &amp; 0xFF00 = 0x500, which is MASK_AF.
        /// </summary>
        MASK_EXPOSURE							= 0x00000100,
        MASK_IMAGE								= 0x00000200,
        MASK_FLASHEXP							= 0x00000300,
        MASK_DISP								= 0x00000400,
        MASK_AF									= 0x00000500,
        MASK_DRIVE								= 0x00000600,
        MASK_OPERATION							= 0x00000700,
        MASK_OTHERS								= 0x00000800,
        /// <summary>
        /// Exposure items run from 0x101 to 0x111 with no gaps; the low byte is the item number
        /// within MASK_EXPOSURE.
        /// </summary>
        EXPOSURE_LEVEL_INCREMENTS				= 0x00000101,
        ISOSPEED_SETTING_INCREMENTS				= 0x00000102,
        SET_ISO_SPEED_RANGE						= 0x00000103,
        BRACKETING_AUTO_CANCEL					= 0x00000104,
        BRACKETING_SEQUENCE						= 0x00000105,
        NUMBER_OF_BRACKETED_SHOTS				= 0x00000106,
        SPOT_METER_LINK_TO_AF_POINT				= 0x00000107,
        SAFETY_SHIFT							= 0x00000108,
        SELECT_USABLE_SHOOTING_MODES			= 0x00000109,
        SELECT_USABLE_METERING_MODES			= 0x0000010a,
        EXPOSURE_MODE_IN_MANUAL_EXPO			= 0x0000010b,
        SET_SHUTTER_SPEED_RANGE					= 0x0000010c,
        SET_APERTURE_VALUE_RANGE				= 0x0000010d,
        APPLY_SHOOTING_METERING_MODE			= 0x0000010e,
        FLASH_SYNC_SPEED_IN_AV_MODE				= 0x0000010f,
        EXPOSURE_STANDARD_ADJUSTMENT			= 0x00000110,
        FLASH_EXPO_STANDARD_ADJUST				= 0x00000111,

        LONG_EXP_NOISE_REDUCTION				= 0x00000201,
        HIGH_ISO_SPEED_NOISE_REDUCTION			= 0x00000202,
        HIGHLIGHT_TONE_PRIORITY					= 0x00000203,
        IMAGE_BRIGHTNESS_AUTO_CORR				= 0x00000204,
        /// <summary>
        /// Item numbers do not restart at 1 in every category: the MASK_FLASHEXP items begin at
        /// 0x304 and the MASK_DISP items at 0x407.
        /// </summary>
        ETTL_II_FLASH_METERING					= 0x00000304,
        SHUTTER_CURTAIN_SYNC					= 0x00000305,
        FLASH_FIRING							= 0x00000306,
        VIEWFINDER_INFO_DURING_EXP				= 0x00000407,
        LCD_PANEL_ILLUMI_DURING_BULB			= 0x00000408,
        INFO_BUTTON_WHEN_SHOOTING				= 0x00000409,
        USM_LENS_ELECTRONIC_MF					= 0x00000501,
        AI_SERVO_TRACKING_SENSITIVITY			= 0x00000502,
        AI_SERVO_1ST_2ND_IMG_PRIORITY			= 0x00000503,
        AI_SERVO_AF_TRACKING_METHOD				= 0x00000504,
        LENS_DRIVE_WHEN_AF_IMPOSSIBLE			= 0x00000505,
        LENS_AF_STOP_BUTTON_FUNCTION			= 0x00000506,
        AF_MICROADJUSTMENT						= 0x00000507,
        AF_EXPANSION_WSELECTED_PT				= 0x00000508,
        SELECTABLE_AF_POINT						= 0x00000509,
        AF_POINT_AUTO_SELECTION					= 0x0000050a,
        SWITCH_TO_REGISTERED_AF_POINT			= 0x0000050b,
        AF_POINT_DISPLAY_DURING_FOCUS			= 0x0000050c,
        AF_POINT_BRIGHTNESS						= 0x0000050d,
        AF_ASSIST_BEAM_FIRING					= 0x0000050e,
        AF_FLAME_SELECT_METHOD					= 0x0000050f,
        DISPLAY_SUPERIMPOSE						= 0x00000510,
        AF_DURING_LIVE_VIEW_SHOOTING			= 0x00000511,
        SELECT_AF_AREA_SELEC_MODE				= 0x00000512,
        MANUAL_AF_PT_SELECT_PATTERN				= 0x00000513,
        DISPLAY_AF_POINTS_POSITION				= 0x00000514,
        FOCUS_CONFIRMATION_IN_MF				= 0x00000515,
        ORIENTATION_LINKED_AF_POINT				= 0x00000516,
        MULTI_CONTROLLER_WHILE_METER			= 0x00000517,
        /// <summary>
        /// Drive items begin at 0x60f, so low bytes 0x01 to 0x0e under MASK_DRIVE have no member;
        /// casting such an int gives an enum value with no name.
        /// </summary>
        MIRROR_LOCKUP							= 0x0000060f,
        CONTINUOUS_SHOOTING_SPEED				= 0x00000610,
        LIMIT_CONTINUOUS_COUNT					= 0x00000611,
        SHUTTER_BUTTON_AF_ON_BUTTON				= 0x00000701,
        AF_ON_AE_LOCK_BUTTON_SWITCH				= 0x00000702,
        QUICK_CONTROL_DIAL_IN_METER				= 0x00000703,
        SET_BUTTON_WHEN_SHOOTING				= 0x00000704,
        TV_AV_SETTING_FOR_MANUAL_EXP			= 0x00000705,
        DIAL_DIRECTION_DURING_TV_AV				= 0x00000706,
        AV_SETTING_WITHOUT_LENS					= 0x00000707,
        WB_MEDIA_IMAGE_SIZE_SETTING				= 0x00000708,
        PROTECT_MIC_BUTTON_FUNCTION				= 0x00000709,
        BUTTON_FUNCTION_WHEN_SUB_OFF			= 0x0000070a,
        FUNCTION_BUTTON_SETTING					= 0x0000070b,
        CUSTOM_CONTROLS							= 0x0000070c,
        START_MOVIE_SHOOTING					= 0x0000070d,
        POPUP_BUTTON_SETTING					= 0x0000070e,
        /// <summary>
        /// Others items start at 0x80b; getProperty in CameraModelK190 passes any code it does not
        /// list, named or not, to the base class.
        /// </summary>
        FOCUSING_SCREEN							= 0x0000080b,
        TIMER_LENGTH_FOR_TIMER					= 0x0000080c,
        SHORTENED_RELEASE_TIME_LAG				= 0x0000080d,
        ADD_ASPECT_RATIO_INFORMATION			= 0x0000080e,
        ADD_ORIGINAL_DECISION_DATA				= 0x0000080f,
        LIVE_VIEW_EXPOSURE_SIMULATION			= 0x00000810,
        LCD_DISPLAY_WHEN_POWER_ON				= 0x00000811,
    };
}
