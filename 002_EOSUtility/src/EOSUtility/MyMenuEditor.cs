/*
 * Lets the user edit the camera's My Menu using two lists: a candidate list (listViewItems) of the
 * menu entries the camera reports as registrable, and a registered list (listViewSelected) that
 * holds the current My Menu in order. On load the form subscribes to the camera model's property
 * events and asks for the My Menu property description. That reply fills the candidate list and
 * then requests the current value, whose reply fills the registered list and greys the matching
 * candidates. Add, remove, up and down only change the two lists and set the modified flag;
 * nothing reaches the camera until Set converts the registered names back to IDs and sends them,
 * padded with -1. A candidate's text colour doubles as its "already registered" state, and
 * buttonUpdate works out every button's enabled state from the selections, that colour, the slot
 * count and which list has focus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EOSUtility;
using EOSUtility.View.CameraSetting;

namespace EOSUtility
{
    public partial class MyMenuEditor : Form
    {
        /// <summary>
        /// Property IDs compared against the PropertyID of incoming camera events in updateValue
        /// and updateList, and sent with the get and set requests. The form reads and writes only
        /// the My Menu property; the other two are watched only so the form can close itself.
        /// </summary>
        private const uint MY_MENU_PROPERTY_ID = 14;
        private const uint VIEW_STATE_PROPERTY_ID = 1024;
        private const uint EVF_OUTPUT_DEVICE_PROPERTY_ID = 1280;

        /// <summary>
        /// Assigned through setCameraController and dereferenced first in MyMenuEditor_Load, so it
        /// must be set before the form is shown or loading throws a NullReferenceException.
        /// </summary>
        private CameraController cameraController;

        //マイメニュー登録可能項目の最大数
        private int MyMenuMax=0;

        // マイメニューが変更されたフラグ
        private bool modified = false;

        /// <summary>
        /// Set while Up and Down remove and reinsert an item. The SelectedIndexChanged events that
        /// those list changes can raise then make buttonUpdate return at once, instead of reading a
        /// list that is halfway through a move. Each of those handlers clears the flag and then
        /// calls buttonUpdate itself.
        /// </summary>
        private bool internalChanged = false;

        //メニューコードから名称を取れるテーブル形式に変更する。
        codeConnectName[] Code_Name = new codeConnectName[] 
        {
            new codeConnectName((int)MENU_ITEM_ID.MENU_WB, MyMenuResource.MENU_WB),
            new codeConnectName((int)MENU_ITEM_ID.MENU_MWB_REGIST, MyMenuResource.MENU_MWB_REGIST),
            new codeConnectName((int)MENU_ITEM_ID.MENU_WB_BKT, MyMenuResource.MENU_WB_BKT),
            new codeConnectName((int)MENU_ITEM_ID.MENU_COLOR_SPACE, MyMenuResource.MENU_COLOR_SPACE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_PICTURE_STYLE, MyMenuResource.MENU_PICTURE_STYLE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_JPEG_QUALITY, MyMenuResource.MENU_JPEG_QUALITY),
            new codeConnectName((int)MENU_ITEM_ID.MENU_IMAGE_SIZE, MyMenuResource.MENU_IMAGE_SIZE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_REVIEW_TIME, MyMenuResource.MENU_REVIEW_TIME),
            new codeConnectName((int)MENU_ITEM_ID.MENU_BEEP, MyMenuResource.MENU_BEEP),
            new codeConnectName((int)MENU_ITEM_ID.MENU_SHOOT_NO_CARD, MyMenuResource.MENU_SHOOT_NO_CARD),
            new codeConnectName((int)MENU_ITEM_ID.MENU_DUST_DELETE_DATA, MyMenuResource.MENU_DUST_DELETE_DATA),
            new codeConnectName((int)MENU_ITEM_ID.MENU_IMAGE_QUALITY, MyMenuResource.MENU_IMAGE_QUALITY),
            new codeConnectName((int)MENU_ITEM_ID.MENU_RED_EYE_REDUCTION, MyMenuResource.MENU_RED_EYE_REDUCTION),
            new codeConnectName((int)MENU_ITEM_ID.MENU_AEB, MyMenuResource.MENU_AEB),
            new codeConnectName((int)MENU_ITEM_ID.MENU_PHOTO_STUDIO_ISOCOMP, MyMenuResource.MENU_PHOTO_STUDIO_ISOCOMP),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CUSTOM_WB, MyMenuResource.MENU_CUSTOM_WB),
            new codeConnectName((int)MENU_ITEM_ID.MENU_PROTECT_IMAGE, MyMenuResource.MENU_PROTECT_IMAGE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_ROTATE, MyMenuResource.MENU_ROTATE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_ERASE_IMAGE, MyMenuResource.MENU_ERASE_IMAGE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_PRINT_ORDER, MyMenuResource.MENU_PRINT_ORDER),
            new codeConnectName((int)MENU_ITEM_ID.MENU_TRANSMIT_ORDER, MyMenuResource.MENU_TRANSMIT_ORDER),
            new codeConnectName((int)MENU_ITEM_ID.MENU_IMAGE_COPY, MyMenuResource.MENU_IMAGE_COPY),
            new codeConnectName((int)MENU_ITEM_ID.MENU_EXTERN_MEDIA_BACKUP, MyMenuResource.MENU_EXTERN_MEDIA_BACKUP),
            new codeConnectName((int)MENU_ITEM_ID.MENU_HIGHLIGT_ALERT, MyMenuResource.MENU_HIGHLIGT_ALERT),
            new codeConnectName((int)MENU_ITEM_ID.MENU_AF_POINT_DISP, MyMenuResource.MENU_AF_POINT_DISP),
            new codeConnectName((int)MENU_ITEM_ID.MENU_HISTOGRAM, MyMenuResource.MENU_HISTOGRAM),
            new codeConnectName((int)MENU_ITEM_ID.MENU_ENLARGE_DISP, MyMenuResource.MENU_ENLARGE_DISP),
            new codeConnectName((int)MENU_ITEM_ID.MENU_JUMP_BY_MAINDILAL, MyMenuResource.MENU_JUMP_BY_MAINDILAL),
            new codeConnectName((int)MENU_ITEM_ID.MENU_AUTOPLAY, MyMenuResource.MENU_AUTOPLAY),
            new codeConnectName((int)MENU_ITEM_ID.MENU_AUTO_POWER_OFF, MyMenuResource.MENU_AUTO_POWER_OFF),
            new codeConnectName((int)MENU_ITEM_ID.MENU_MEDIA_FOLDER, MyMenuResource.MENU_MEDIA_FOLDER),
            new codeConnectName((int)MENU_ITEM_ID.MENU_FILE_NUMBERING, MyMenuResource.MENU_FILE_NUMBERING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_FILE_NAME_SETTING, MyMenuResource.MENU_FILE_NAME_SETTING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_AUTO_ROTATE, MyMenuResource.MENU_AUTO_ROTATE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CARD_FORMAT, MyMenuResource.MENU_CARD_FORMAT),
            new codeConnectName((int)MENU_ITEM_ID.MENU_LCD_BRIGHTNESS, MyMenuResource.MENU_LCD_BRIGHTNESS),
            new codeConnectName((int)MENU_ITEM_ID.MENU_DATE_TIME, MyMenuResource.MENU_DATE_TIME),
            new codeConnectName((int)MENU_ITEM_ID.MENU_LANGUAGE, MyMenuResource.MENU_LANGUAGE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_VIDEO_STYLE, MyMenuResource.MENU_VIDEO_STYLE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_BATTERY_INFO, MyMenuResource.MENU_BATTERY_INFO),
            new codeConnectName((int)MENU_ITEM_ID.MENU_LIVE_VIEW_SETTING, MyMenuResource.MENU_LIVE_VIEW_SETTING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_EXTERN_SPEEDLIGHT_CTL, MyMenuResource.MENU_EXTERN_SPEEDLIGHT_CTL),
            new codeConnectName((int)MENU_ITEM_ID.MENU_USER_CAMERA_SETTING, MyMenuResource.MENU_USER_CAMERA_SETTING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_BASE_CAMERA_SETTING, MyMenuResource.MENU_BASE_CAMERA_SETTING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_INIT_CAMERA_SETTING, MyMenuResource.MENU_INIT_CAMERA_SETTING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_SENSOR_CLEANING, MyMenuResource.MENU_SENSOR_CLEANING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_FIRMWARE_UPDATE, MyMenuResource.MENU_FIRMWARE_UPDATE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_WFT_SETTING, MyMenuResource.MENU_WFT_SETTING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_INFO_BUTTON_AT_SHOOTING, MyMenuResource.MENU_INFO_BUTTON_AT_SHOOTING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CAMERA_SETTING_REGIST, MyMenuResource.MENU_CAMERA_SETTING_REGIST),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CF_CARD_FORMAT, MyMenuResource.MENU_CF_CARD_FORMAT),
            new codeConnectName((int)MENU_ITEM_ID.MENU_SPEEDLIGHT_CTL, MyMenuResource.MENU_SPEEDLIGHT_CTL),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CAMERA_USER_SETTING, MyMenuResource.MENU_CAMERA_USER_SETTING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_LCD_AUTO_OFF, MyMenuResource.MENU_LCD_AUTO_OFF),
            new codeConnectName((int)MENU_ITEM_ID.MENU_SCREEN_COLOR, MyMenuResource.MENU_SCREEN_COLOR),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CUSTOM_FUNCTIONS, MyMenuResource.MENU_CUSTOM_FUNCTIONS),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CLEAR_SETTINGS, MyMenuResource.MENU_CLEAR_SETTINGS),
            new codeConnectName((int)MENU_ITEM_ID.MENU_LCD_OFFON_BUTTON, MyMenuResource.MENU_LCD_OFFON_BUTTON),
            new codeConnectName((int)MENU_ITEM_ID.MENU_FOLDER_SELECT, MyMenuResource.MENU_FOLDER_SELECT),
            new codeConnectName((int)MENU_ITEM_ID.MENU_LIVE_VIEW_MOVIE_SETTING, MyMenuResource.MENU_LIVE_VIEW_MOVIE_SETTING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_COPYRIGHT, MyMenuResource.MENU_COPYRIGHT),
            new codeConnectName((int)MENU_ITEM_ID.MENU_FINDER_GRID, MyMenuResource.MENU_FINDER_GRID),
            new codeConnectName((int)MENU_ITEM_ID.MENU_INFO_BUTTON_DISPLAY, MyMenuResource.MENU_INFO_BUTTON_DISPLAY),
            new codeConnectName((int)MENU_ITEM_ID.MENU_EYEFI_TRANSFER, MyMenuResource.MENU_EYEFI_TRANSFER),
            new codeConnectName((int)MENU_ITEM_ID.MENU_SUBDIAL_LOCK, MyMenuResource.MENU_SUBDIAL_LOCK),
            new codeConnectName((int)MENU_ITEM_ID.MENU_GUIDANCE, MyMenuResource.MENU_GUIDANCE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_HAND_WORK_SWEEP, MyMenuResource.MENU_HAND_WORK_SWEEP),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CFN_EXPOSURE, MyMenuResource.MENU_CFN_EXPOSURE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CFN_IMAGE_FLASH_DISPLAY, MyMenuResource.MENU_CFN_IMAGE_FLASH_DISPLAY),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CFN_AUTO_FOCUS, MyMenuResource.MENU_CFN_AUTO_FOCUS),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CFN_OPERATION_OTHERS, MyMenuResource.MENU_CFN_OPERATION_OTHERS),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CFN_CLEAR_ALL, MyMenuResource.MENU_CFN_CLEAR_ALL),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CFN_REGUSTER_APPLY, MyMenuResource.MENU_CFN_REGUSTER_APPLY),
            new codeConnectName((int)MENU_ITEM_ID.MENU_CFN_IMAGE, MyMenuResource.MENU_CFN_IMAGE),
            new codeConnectName((int)MENU_ITEM_ID.EXPOSURE_LEVEL_INCREMENTS, MyMenuResource.EXPOSURE_LEVEL_INCREMENTS),
            new codeConnectName((int)MENU_ITEM_ID.ISO_SPEED_INCREMENTS, MyMenuResource.ISO_SPEED_INCREMENTS),
            new codeConnectName((int)MENU_ITEM_ID.ISO_EXPANSION_HIGHT_LOW, MyMenuResource.ISO_EXPANSION_HIGHT_LOW),
            new codeConnectName((int)MENU_ITEM_ID.BRAKET_AUTO_CANCEL, MyMenuResource.BRAKET_AUTO_CANCEL),
            new codeConnectName((int)MENU_ITEM_ID.BRAKET_SEQUENCE, MyMenuResource.BRAKET_SEQUENCE),
            new codeConnectName((int)MENU_ITEM_ID.NUMBER_BRAKET_SHOTS, MyMenuResource.NUMBER_BRAKET_SHOTS),
            new codeConnectName((int)MENU_ITEM_ID.SPOT_METER_LINK_AF_POINT, MyMenuResource.SPOT_METER_LINK_AF_POINT),
            new codeConnectName((int)MENU_ITEM_ID.SAFETY_SIFT, MyMenuResource.SAFETY_SIFT),
            new codeConnectName((int)MENU_ITEM_ID.SELECT_USABLE_SHOOT_MODES, MyMenuResource.SELECT_USABLE_SHOOT_MODES),
            new codeConnectName((int)MENU_ITEM_ID.SELECT_USABLE_METERING_MODES, MyMenuResource.SELECT_USABLE_METERING_MODES),
            new codeConnectName((int)MENU_ITEM_ID.EPOSURE_MODE_MANUAL_MODES, MyMenuResource.EPOSURE_MODE_MANUAL_MODES),
            new codeConnectName((int)MENU_ITEM_ID.SHUTTER_SPEED_RANGE, MyMenuResource.SHUTTER_SPEED_RANGE),
            new codeConnectName((int)MENU_ITEM_ID.APERTURE_VALUE_RANGE, MyMenuResource.APERTURE_VALUE_RANGE),
            new codeConnectName((int)MENU_ITEM_ID.APPLY_SHOOT_METERING_MODE, MyMenuResource.APPLY_SHOOT_METERING_MODE),
            new codeConnectName((int)MENU_ITEM_ID.FLUSH_SYNC_SPEED_AV_MODE, MyMenuResource.FLUSH_SYNC_SPEED_AV_MODE),
            new codeConnectName((int)MENU_ITEM_ID.ISO_EXPANSION, MyMenuResource.ISO_EXPANSION),
            new codeConnectName((int)MENU_ITEM_ID.LONG_EXP_NOISE_REDUCTION, MyMenuResource.LONG_EXP_NOISE_REDUCTION),
            new codeConnectName((int)MENU_ITEM_ID.HIGH_ISO_NOISE_REDUCTION, MyMenuResource.HIGH_ISO_NOISE_REDUCTION),
            new codeConnectName((int)MENU_ITEM_ID.HIGHLIGHT_TONE_PRIORITY, MyMenuResource.HIGHLIGHT_TONE_PRIORITY),
            new codeConnectName((int)MENU_ITEM_ID.ETTL_II_FLASH_METERING, MyMenuResource.ETTL_II_FLASH_METERING),
            new codeConnectName((int)MENU_ITEM_ID.FLASH_FIRING, MyMenuResource.FLASH_FIRING),
            new codeConnectName((int)MENU_ITEM_ID.SHUTTER_CURTAIN_SYNC, MyMenuResource.SHUTTER_CURTAIN_SYNC),
            new codeConnectName((int)MENU_ITEM_ID.VIEW_FINDER_INFO_DURING_EXP, MyMenuResource.VIEW_FINDER_INFO_DURING_EXP),
            new codeConnectName((int)MENU_ITEM_ID.LCD_ILLUMI_DURING_BULB, MyMenuResource.LCD_ILLUMI_DURING_BULB),
            new codeConnectName((int)MENU_ITEM_ID.INFO_BUTTON_WHEN_SHOOTING, MyMenuResource.INFO_BUTTON_WHEN_SHOOTING),
            new codeConnectName((int)MENU_ITEM_ID.USM_LENS_ELECTRONIC_MF, MyMenuResource.USM_LENS_ELECTRONIC_MF),
            new codeConnectName((int)MENU_ITEM_ID.AISERVO_TRACK_SENSITIVITY, MyMenuResource.AISERVO_TRACK_SENSITIVITY),
            new codeConnectName((int)MENU_ITEM_ID.AISERVO_1ST_2ND_IMG_PRIORITY, MyMenuResource.AISERVO_1ST_2ND_IMG_PRIORITY),
            new codeConnectName((int)MENU_ITEM_ID.AISERVO_AF_TRACK_METHOD, MyMenuResource.AISERVO_AF_TRACK_METHOD),
            new codeConnectName((int)MENU_ITEM_ID.LENS_DRIVE_WHEN_AF_IMPOSSIBLE, MyMenuResource.LENS_DRIVE_WHEN_AF_IMPOSSIBLE),
            new codeConnectName((int)MENU_ITEM_ID.LENS_AF_STOP_BUTTON_FUNCTION, MyMenuResource.LENS_AF_STOP_BUTTON_FUNCTION),
            new codeConnectName((int)MENU_ITEM_ID.AF_MICROAJUSTMENT, MyMenuResource.AF_MICROAJUSTMENT),
            new codeConnectName((int)MENU_ITEM_ID.AF_EXPANSION_WSELECTED, MyMenuResource.AF_EXPANSION_WSELECTED),
            new codeConnectName((int)MENU_ITEM_ID.SELECTABLE_AF_POINT, MyMenuResource.SELECTABLE_AF_POINT),
            new codeConnectName((int)MENU_ITEM_ID.AF_POINT_AUTO_SELECTION, MyMenuResource.AF_POINT_AUTO_SELECTION),
            new codeConnectName((int)MENU_ITEM_ID.MULTICONTROLLER_WHILE_METER, MyMenuResource.MULTICONTROLLER_WHILE_METER),
            new codeConnectName((int)MENU_ITEM_ID.AF_POINT_DISPLAY_DURING_FOCUS, MyMenuResource.AF_POINT_DISPLAY_DURING_FOCUS),
            new codeConnectName((int)MENU_ITEM_ID.AF_POINT_BRIGHTNESS, MyMenuResource.AF_POINT_BRIGHTNESS),
            new codeConnectName((int)MENU_ITEM_ID.AF_ASSIST_BEAM, MyMenuResource.AF_ASSIST_BEAM),
            new codeConnectName((int)MENU_ITEM_ID.MIRROR_LOCKUP, MyMenuResource.MIRROR_LOCKUP),
            new codeConnectName((int)MENU_ITEM_ID.CONTINOUS_SHOOT_SPEED, MyMenuResource.CONTINOUS_SHOOT_SPEED),
            new codeConnectName((int)MENU_ITEM_ID.LIMIT_CONTINOUS_SHOT_COUNT, MyMenuResource.LIMIT_CONTINOUS_SHOT_COUNT),
            new codeConnectName((int)MENU_ITEM_ID.AF_IN_LIVE_VIEW, MyMenuResource.AF_IN_LIVE_VIEW),
            new codeConnectName((int)MENU_ITEM_ID.AF_HOMEPOSITION, MyMenuResource.RSTR_CFN_AF_HOMEPOSITION),
            new codeConnectName((int)MENU_ITEM_ID.AF_POINT_SELECTION_METHOD, MyMenuResource.AF_POINT_SELECTION_METHOD),
            new codeConnectName((int)MENU_ITEM_ID.SUPERIMPOSED_DISPLAY, MyMenuResource.SUPERIMPOSED_DISPLAY),
            new codeConnectName((int)MENU_ITEM_ID.SHUTTER_AFON_BUTTON, MyMenuResource.SHUTTER_AFON_BUTTON),
            new codeConnectName((int)MENU_ITEM_ID.AFON_AELOCK_BUTTON_SW, MyMenuResource.AFON_AELOCK_BUTTON_SW),
            new codeConnectName((int)MENU_ITEM_ID.QUICK_CONTROL_DIAL_IN_METER, MyMenuResource.QUICK_CONTROL_DIAL_IN_METER),
            new codeConnectName((int)MENU_ITEM_ID.SET_BUTTON_WHEN_SHOOTING, MyMenuResource.SET_BUTTON_WHEN_SHOOTING),
            new codeConnectName((int)MENU_ITEM_ID.TVAV_SET_FOR_MANUAL_EXP, MyMenuResource.TVAV_SET_FOR_MANUAL_EXP),
            new codeConnectName((int)MENU_ITEM_ID.DIAL_DIRECTION_DURING_TVAV, MyMenuResource.DIAL_DIRECTION_DURING_TVAV),
            new codeConnectName((int)MENU_ITEM_ID.AV_SETTING_WHIHOUT_LANS, MyMenuResource.AV_SETTING_WHIHOUT_LANS),
            new codeConnectName((int)MENU_ITEM_ID.WB_MEDIA_IMAGESIZE_SET, MyMenuResource.WB_MEDIA_IMAGESIZE_SET),
            new codeConnectName((int)MENU_ITEM_ID.PROTECT_MIC_BUTTON_FNCTION, MyMenuResource.PROTECT_MIC_BUTTON_FNCTION),
            new codeConnectName((int)MENU_ITEM_ID.BUTTON_FUNCTION_SUBDIAL_OFF, MyMenuResource.BUTTON_FUNCTION_SUBDIAL_OFF),
            new codeConnectName((int)MENU_ITEM_ID.FOCUSING_SCREEN, MyMenuResource.FOCUSING_SCREEN),
            new codeConnectName((int)MENU_ITEM_ID.TIMER_LANGTH_FOR_TIMER, MyMenuResource.TIMER_LANGTH_FOR_TIMER),
            new codeConnectName((int)MENU_ITEM_ID.SHORTENED_RELEASE_TIME_LAG, MyMenuResource.SHORTENED_RELEASE_TIME_LAG),
            new codeConnectName((int)MENU_ITEM_ID.ADD_ASPECT_RATIO_INFOMATION, MyMenuResource.ADD_ASPECT_RATIO_INFOMATION),
            new codeConnectName((int)MENU_ITEM_ID.ADD_ORIGINAL_DECISION_DATA, MyMenuResource.ADD_ORIGINAL_DECISION_DATA),
            new codeConnectName((int)MENU_ITEM_ID.LIVE_VIEW_EXPOSURE_SIMULATION, MyMenuResource.LIVE_VIEW_EXPOSURE_SIMULATION),
            new codeConnectName((int)MENU_ITEM_ID.MENU_FLASH_EXPOSURE_COMP, MyMenuResource.MENU_FLASH_EXPOSURE_COMP),
            new codeConnectName((int)MENU_ITEM_ID.AUTO_LIGHTING_OPTIMIZER, MyMenuResource.AUTO_LIGHTING_OPTIMIZER),
            new codeConnectName((int)MENU_ITEM_ID.SHUTTER_AE_LOCK_BUTTON, MyMenuResource.SHUTTER_AE_LOCK_BUTTON),
            new codeConnectName((int)MENU_ITEM_ID.LCD_DISP_WHEN_POWER_ON, MyMenuResource.LCD_DISP_WHEN_POWER_ON),
            new codeConnectName((int)MENU_ITEM_ID.ASSIGN_FUNC_BUTTON, MyMenuResource.ASSIGN_FUNC_BUTTON),
            new codeConnectName((int)MENU_ITEM_ID.ASSIGN_SET_BUTTON, MyMenuResource.ASSIGN_SET_BUTTON),
            new codeConnectName((int)MENU_ITEM_ID.START_MOVIE_SHOOTING, MyMenuResource.START_MOVIE_SHOOTING),
            new codeConnectName((int)MENU_ITEM_ID.ASSIGN_BUTTON_FUNCTION,MyMenuResource.ASSIGN_BUTTON_FUNCTION),
            new codeConnectName((int)MENU_ITEM_ID.SHUTTER_AFON_AELOCK_BUTTON,MyMenuResource.SHUTTER_AFON_AELOCK_BUTTON),
            new codeConnectName((int)MENU_ITEM_ID.ASSIGN_STROBO_POPUP_BUTTON,MyMenuResource.ASSIGN_STROBO_POPUP_BUTTON),
            new codeConnectName((int)MENU_ITEM_ID.MENU_COMP_AEB, MyMenuResource.MENU_COMP_AEB),
            new codeConnectName((int)MENU_ITEM_ID.MENU_PERIPHERAL_ILLUMINATION, MyMenuResource.MENU_PERIPHERAL_ILLUMINATION),
            new codeConnectName((int)MENU_ITEM_ID.MENU_SLIDE_SHOW, MyMenuResource.MENU_SLIDE_SHOW),
            new codeConnectName((int)MENU_ITEM_ID.AF_POINT_AREA_EXPANSION, MyMenuResource.AF_POINT_AREA_EXPANSION),
            new codeConnectName((int)MENU_ITEM_ID.MENU_METERING_MODE, MyMenuResource.MENU_METERING_MODE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_SPEEDLIGHT_CTL_REC_GR, MyMenuResource.MENU_SPEEDLIGHT_CTL_REC_GR),
            new codeConnectName((int)MENU_ITEM_ID.MENU_EXTERN_SPEEDLIGHT_CTL_REC_GR, MyMenuResource.MENU_EXTERN_SPEEDLIGHT_CTL_REC_GR),
            new codeConnectName((int)MENU_ITEM_ID.MENU_AUTO_LIGHTING_OPTIMIZER, MyMenuResource.MENU_AUTO_LIGHTING_OPTIMIZER),
            new codeConnectName((int)MENU_ITEM_ID.MENU_ONESHOT_RAW, MyMenuResource.MENU_ONESHOT_RAW),
            new codeConnectName((int)MENU_ITEM_ID.MENU_LIVE_VIEW_SHOOT, MyMenuResource.MENU_LIVE_VIEW_SHOOT),
            new codeConnectName((int)MENU_ITEM_ID.MENU_LV_AF_MODE, MyMenuResource.MENU_LV_AF_MODE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_GRID, MyMenuResource.MENU_GRID),
            new codeConnectName((int)MENU_ITEM_ID.MENU_EXPOSURE_SIMULATION, MyMenuResource.MENU_EXPOSURE_SIMULATION),
            new codeConnectName((int)MENU_ITEM_ID.MENU_LV_SHUTTER, MyMenuResource.MENU_LV_SHUTTER),
            new codeConnectName((int)MENU_ITEM_ID.MENU_LV_METERING_TIMER, MyMenuResource.MENU_LV_METERING_TIMER),
            new codeConnectName((int)MENU_ITEM_ID.MENU_MOVIE_RECORDING, MyMenuResource.MENU_MOVIE_RECORDING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_MOVIE_SIZE, MyMenuResource.MENU_MOVIE_SIZE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_SOUND_REC, MyMenuResource.MENU_SOUND_REC),
            new codeConnectName((int)MENU_ITEM_ID.EXPOUSURE_ADJUST, MyMenuResource.EXPOUSURE_ADJUST),
            new codeConnectName((int)MENU_ITEM_ID.FLASH_EXPOUSURE_ADJUST, MyMenuResource.FLASH_EXPOUSURE_ADJUST),
            new codeConnectName((int)MENU_ITEM_ID.VERTICAL_HORIZONTAL_AF_POINT, MyMenuResource.VERTICAL_HORIZONTAL_AF_POINT),
            new codeConnectName((int)MENU_ITEM_ID.LIMITATION_OF_AF_POINT_SEL, MyMenuResource.LIMITATION_OF_AF_POINT_SEL),
            new codeConnectName((int)MENU_ITEM_ID.AF_POINT_SELECT_PATTERN, MyMenuResource.AF_POINT_SELECT_PATTERN),
            new codeConnectName((int)MENU_ITEM_ID.VF_DISPLAY_ILLUMINATION, MyMenuResource.VF_DISPLAY_ILLUMINATION),
            new codeConnectName((int)MENU_ITEM_ID.DISPLAY_AF_POINT_POSITION, MyMenuResource.DISPLAY_AF_POINT_POSITION),
            new codeConnectName((int)MENU_ITEM_ID.FOCUS_CONFIRMATION_IN_MF, MyMenuResource.FOCUS_CONFIRMATION_IN_MF),
            new codeConnectName((int)MENU_ITEM_ID.HDMI_OUTPUT_DURING_FULL_HD, MyMenuResource.HDMI_OUTPUT_DURING_FULL_HD),
            new codeConnectName((int)MENU_ITEM_ID.MENU_ISO_AUTO_MAX, MyMenuResource.MENU_ISO_AUTO_MAX),
            new codeConnectName((int)MENU_ITEM_ID.MENU_HDMI_CONTROL, MyMenuResource.MENU_HDMI_CONTROL),
            new codeConnectName((int)MENU_ITEM_ID.MENU_IMAGE_REVIEW, MyMenuResource.MENU_IMAGE_REVIEW),
            new codeConnectName((int)MENU_ITEM_ID.MENU_RED_EYE_REDUCTION_2, MyMenuResource.MENU_RED_EYE_REDUCTION_2),
            new codeConnectName((int)MENU_ITEM_ID.MENU_MULTIPLE_EXPOSURE, MyMenuResource.MENU_MULTIPLE_EXPOSURE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_LV_ASPECT, MyMenuResource.MENU_LV_ASPECT),
            new codeConnectName((int)MENU_ITEM_ID.MENU_RAW_DEVELOP, MyMenuResource.MENU_RAW_DEVELOP),
            new codeConnectName((int)MENU_ITEM_ID.MENU_ART_FILTER, MyMenuResource.MENU_ART_FILTER),
            new codeConnectName((int)MENU_ITEM_ID.MENU_RESIZE, MyMenuResource.MENU_RESIZE),
            new codeConnectName((int)MENU_ITEM_ID.MENU_RATING, MyMenuResource.MENU_RATING),
            new codeConnectName((int)MENU_ITEM_ID.MENU_LOUDNESS, MyMenuResource.MENU_LOUDNESS)
        };

        /// <summary>
        /// A candidate's ForeColor is its state: disableColor means the entry is already in the
        /// registered list, and enableColor means it can be added. buttonUpdate compares against
        /// these exact values, so a candidate given any other colour could never be added.
        /// </summary>
        private Color disableColor = Color.LightGray;
        private Color enableColor = Color.Black;

        /// <summary>
        /// Builds the controls, adds the LostFocus handler that the designer does not wire, hides
        /// both column headers and runs one buttonUpdate. With both lists empty and MyMenuMax still
        /// 0, that first pass leaves every arrow button and Set disabled: Up because min is 0, and
        /// Down because 0 is not below Count - 1 = -1.
        /// </summary>
        public MyMenuEditor()
        {
            InitializeComponent();
            listViewItems.LostFocus += new EventHandler(listView_LostFocus);

                listViewItems.HeaderStyle = ColumnHeaderStyle.None; //ListviewのHeaderStyleを非表示にする
                listViewSelected.HeaderStyle = ColumnHeaderStyle.None; //ListviewのHeaderStyleを非表示にする

            buttonUpdate(this, null);
        }

        //削除ボタン
        private void buttonRight_Click(object sender, EventArgs e)
        {
            modified = true;
            // MultiSelect is false on this list, so the loop handles at most one item.
            foreach (ListViewItem item in listViewSelected.SelectedItems)
            {
                foreach (ListViewItem i in listViewItems.Items)
                {
                    // Matching is by display name, not by ID: every candidate whose text equals
                    // the removed item's text gets enableColor back and can be added again.
                    if (i.Text == item.Text)
                    {
                        i.ForeColor = enableColor;
                    }
                }

                // Later items shift up by one. When Set pads the array, the freed slot becomes a
                // -1 at the end.
                listViewSelected.Items.Remove(item);
            }
        }

        //上へボタン
        private void buttonUp_Click(object sender, EventArgs e)
        {
            // The order of the registered list is the order Set sends, so a move counts as a
            // change. buttonUp is enabled only when the topmost selected index is above 0, so n -
            // 1 is never negative here; for example, an item at index 2 is removed and reinserted
            // at index 1.
            modified = true;
            internalChanged = true;
            foreach (ListViewItem item in listViewSelected.SelectedItems)
            {
                int n = listViewSelected.Items.IndexOf(item);
                listViewSelected.Items.Remove(item);
                listViewSelected.Items.Insert(n - 1, item);
            }
            internalChanged = false;
            // Runs after the flag is cleared, so the buttons reflect the item's new position.
            buttonUpdate(this, null);
        }

        //下へボタン
        private void buttonDown_Click(object sender, EventArgs e)
        {
            // buttonDown is enabled only when the selected index is below Count - 1, so after the
            // removal n + 1 is at most the new Count, and Insert then appends. Example: with 4
            // items and index 2 selected, the list drops to 3 items and the item is reinserted at
            // index 3, the last position.
            internalChanged = true;
            foreach (ListViewItem item in listViewSelected.SelectedItems)
            {
                int n=listViewSelected.Items.IndexOf(item);
                listViewSelected.Items.Remove(item);
                listViewSelected.Items.Insert(n+1, item);
            }
            internalChanged = false;
            modified = true;
            buttonUpdate(this, null);
        }

        //追加ボタン
        private void buttonLeft_Click(object sender, EventArgs e)
        {
            // The candidate list's DoubleClick is wired to this handler too, and a double click
            // does not pass through the button's enabled state. This guard makes the slot limit
            // and the greyed-entry check from buttonUpdate apply to double clicks as well.
            if (!buttonLeft.Enabled)
            {
                return;
            }
            
            modified = true;

            foreach (ListViewItem item in listViewItems.SelectedItems)
            {
                // The registered list gets a copy so the candidate stays in place, greyed. The
                // remove button can later free it through its matching text.
                listViewSelected.Items.Add((ListViewItem)item.Clone());
                item.ForeColor = disableColor;
            }
            // With no candidate selected, buttonUpdate keeps the add button disabled, so each
            // further add needs a new pick.
            listViewItems.SelectedItems.Clear();
        }


        //左右上下のボタンのenableやdisable
        private void buttonUpdate(object sender, EventArgs e)
        {
            // Skips the recalculation during Up and Down moves; those handlers call this method
            // again once the move is complete.
            if (internalChanged)
            {
                return;
            }

            //右矢印
            buttonRight.Enabled = (listViewSelected.SelectedItems.Count != 0);

            //左矢印
            {
                //選択項目にフォーカス（青文字）があるかどうか。またその選択項目が最大可能数をこえているかどうか
                bool flag = (listViewItems.SelectedItems.Count != 0 
                             && listViewItems.SelectedItems.Count + listViewSelected.Items.Count <= MyMenuMax);

                //青文字の項目がdisebleに入っていると逆矢印が効くのを防ぐ処理
                foreach (ListViewItem item in listViewItems.SelectedItems)
                {
                    // Limit example: with MyMenuMax 6 and 5 registered items, one selected
                    // candidate gives 1 + 5 = 6 and passes; with 6 registered items it gives 7 and
                    // the button stays disabled. After that, any selected candidate that is not
                    // enableColor turns the flag off.
                    if (flag)
                    {
                        flag = (item.ForeColor == enableColor);
                    }

                    //該当項目が選択不可能側に存在すれば選択を解除する
                    if (item.ForeColor == disableColor)
                    {
                        // Greyed candidates are dropped from the selection, so clicking an already
                        // registered entry leaves nothing selected in the candidate list.
                        item.Selected = false;
                    }
                }
                buttonLeft.Enabled = flag;
            }

            //上下
            int min = 0;
            // With nothing selected in the registered list, these defaults disable both Up (min is
            // 0) and Down (Count is never below Count - 1).
            int max = listViewSelected.Items.Count;

            //何か選択項目はあるかどうか
            if (listViewSelected.SelectedItems.Count != 0)
            {
                // Start values for the scan: 1000 is above every index of a list with fewer than
                // 1000 items, and 0 is the lowest index, so the loop ends with the smallest and
                // largest selected index. Example: 5 items with index 0 selected gives min 0 and
                // max 0, so Up is disabled and Down is enabled because 0 < 4.
                min = 1000;
                max = 0;

                foreach (ListViewItem item in listViewSelected.SelectedItems)
                {
                    int n = listViewSelected.Items.IndexOf(item);
                    min = (min < n) ? min : n;
                    max = (max > n) ? max : n;
                }
            } 

            //一番上の項目ではないか
            buttonUp.Enabled = (min != 0);

            //一番下の項目ではないか
            buttonDown.Enabled = (max < (listViewSelected.Items.Count - 1));

            // 変更あり
            buttonSet.Enabled = modified;

            // While the candidate list has focus, the buttons that act on the registered list stay
            // off, matching listViewItems_Enter. listView_LostFocus calls this method again to
            // restore them.
            if (listViewItems.Focused)
            {
                buttonRight.Enabled = false;
                buttonUp.Enabled = false;
                buttonDown.Enabled = false;
            }
        }

        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonUpdate(sender, e);
        }


        //マイメニュー数値をマイメニュー項目名に変換し、登録済み一覧にセットする
        private void SetMyMenu(int[] idList)
        {
            // Every candidate is reset to enabled first, so afterwards the greying reflects only
            // the new value and none of the earlier edits.
            listViewSelected.Items.Clear();
            foreach (ListViewItem item in this.listViewItems.Items)
            {
                item.ForeColor = enableColor;
            }

            // The array length is the number of My Menu slots and becomes the add limit; the used
            // entries are the ones before the first -1. Example: {0x0000, 0x00010002, -1, -1, -1,
            // -1} gives MyMenuMax 6 and len 2.
            MyMenuMax = idList.Length;
            int len = 0;
            for(; len<idList.Length && idList[len] != -1 ; len++)
            {}

            // Sized to the used count, so AddRange receives no null entries.
            ListViewItem[] items = new ListViewItem[len];
            for (int i = 0; i < len; i++)
            {
                int id = idList[i];

                if (id == -1)
                {
                    break;
                }

                // Items built here get a name and an icon but no Tag; Set converts them back to
                // IDs by text, through the candidates' Tags. Candidates with the same text are
                // greyed. This works only if the candidate list is already filled, which is why
                // SetMyMenuList requests this value only after adding its items.
                items[i] = new ListViewItem(GetMyMenuName(id), this.GetImageIndex(id));
                foreach (ListViewItem item in listViewItems.Items)
                {
                    if (item.Text == items[i].Text)
                    {
                        item.ForeColor = disableColor;
                    }
                }
            }

            listViewSelected.Items.AddRange(items);
            this.buttonUpdate(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reverse of GetMyMenuName: returns the Tag (the ID stored in SetMyMenuList) of the first
        /// candidate whose text equals name, or -1 if no candidate has that text. Because the
        /// lookup is by display name, entries that share one name, such as several unknown codes
        /// all shown as MyMenuResource.UNKNOWN, all map to the first one's ID.
        /// </summary>
        private int GetMyMenuID(string name)
        {
            foreach (ListViewItem item in listViewItems.Items)
            {
                if (name == item.Text)
                {
                    return ((int)item.Tag);
                }
            }

            return -1;
        }

        /// <summary>
        /// Linear search of the Code_Name table; the first entry with an equal code wins, and a
        /// code that is not in the table is shown as MyMenuResource.UNKNOWN.
        /// </summary>
        private string GetMyMenuName(int id)
        {
            foreach (codeConnectName setti in Code_Name)
            {
                if (id == setti.code)
                {
                    return setti.name;
                }
            }

            return MyMenuResource.UNKNOWN;
        }

        /// <summary>
        /// The upper 16 bits of an ID select its group in MENU_ITEM_ID, and each group maps to an
        /// icon in imageList1. Groups 0, 1 and 2 map to the images keyed as the shooting, playing
        /// and setting icons, groups 3 to 7 share the CF icon, and anything else gets index 4.
        /// Example: 0x00040005 &gt;&gt; 16 is 4, giving index 3. The shift is arithmetic, so -1
        /// yields -1 and falls to the default.
        /// </summary>
        private int GetImageIndex(int id)
        {
            switch (id >> 16)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 1;
                    }
                case 2:
                    {
                        return 2;
                    }
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    {
                        return 3;
                    }
                default:
                    {
                        return (4);
                    }
            }
        }

        /// <summary>
        /// Fills the candidate list from the property description, using the first count IDs of
        /// idList and tagging each item with its ID for GetMyMenuID. idList must hold at least
        /// count entries.
        /// </summary>
        private void SetMyMenuList(int count, int[] idList)
        {
            this.listViewItems.Items.Clear();
            ListViewItem[] items = new ListViewItem[count];
            for (int i = 0; i < count; i++)
            {
                int id = idList[i];
                items[i] = new ListViewItem(GetMyMenuName(id), this.GetImageIndex(id));
                items[i].Tag = id;
            }

            this.listViewItems.Items.AddRange(items);
            this.buttonUpdate(this, EventArgs.Empty);
            // Only once the candidates exist does it ask for the current My Menu value. The reply
            // arrives as a PropertyChanged event, which updateValue turns into a SetMyMenu call
            // that can then grey the matching candidates.
            cameraController.actionPerformed("getproperty", new PropertyChangedEventArgs(MY_MENU_PROPERTY_ID, 0));
        }

        /// <summary>
        /// Must be called before the form loads, because MyMenuEditor_Load and the event handlers
        /// use this controller without a null check.
        /// </summary>
        public void setCameraController(CameraController cameraController)
        {
            this.cameraController = cameraController;
        }

        /// <summary>
        /// Handles every PropertyChanged event of the camera model but reacts to only three IDs.
        /// Each branch follows the same pattern: when called off the UI thread it re-posts itself
        /// with BeginInvoke, and the posted call then takes the else branch on the UI thread, where
        /// the controls may be touched.
        /// </summary>
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            if (e == null)
            {
                return;
            }


            if (e.PropertyID == MY_MENU_PROPERTY_ID)
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new PropertyChangedEventHandler(this.updateValue), sender, e);
                }
                else
                {
                    // Reads the whole array from the model rather than from the event, so the
                    // registered list mirrors the model's current value and replaces any edits not
                    // yet sent with Set.
                    this.SetMyMenu(cameraController.CameraModel.MyMenu);
                    this.Invalidate();
                }
            }

            // ライブビュー撮影が開始されたら呼び出し元に戻って切り替える
            if (e.PropertyID == VIEW_STATE_PROPERTY_ID)
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new PropertyChangedEventHandler(this.updateValue), sender, e);
                }
                else
                {
                    if (cameraController.CameraModel.ImageMode)
                    {
                        // Closing raises FormClosed, whose handler removes this form's
                        // subscriptions from the model.
                        this.Close();
                    }
                }
            }

            // 映像出力先が切り替わったら呼び出し元に戻る
            if (e.PropertyID == EVF_OUTPUT_DEVICE_PROPERTY_ID)
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new PropertyChangedEventHandler(this.updateValue), sender, e);
                }
                else
                {
                    // Any non-zero output device closes the editor, whichever device it is.
                    if (cameraController.CameraModel.EvfOutputDevice != 0)
                    {
                        this.Close();
                    }
                }
            }

        }

        /// <summary>
        /// Uses the same thread pattern as updateValue, but for description changes; the
        /// description's NumElements and PropDesc become the candidate list.
        /// </summary>
        private void updateList(object sender, PropertyDescChangedEventArgs e)
        {
            if (e != null && e.PropertyID == MY_MENU_PROPERTY_ID)
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new PropertyDescChangedEventHandler(this.updateList), sender, e);
                }
                else
                {
                    this.SetMyMenuList(e.PropertyDesc.NumElements, e.PropertyDesc.PropDesc);
                    this.Invalidate();
                }
            }
        }

        //カメラのプロパティ変更を購読し、マイメニューの候補一覧を要求する
        private void MyMenuEditor_Load(object sender, EventArgs e)
        {
            // The subscriptions come before the request, so a reply raised during actionPerformed
            // is not missed. The chain that follows is: the description reply reaches updateList,
            // which calls SetMyMenuList, which requests the value; the value reply reaches
            // updateValue, which calls SetMyMenu.
            cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(this.updateValue);
            cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(this.updateList);
            cameraController.actionPerformed("getpropertydesc", new PropertyDescChangedEventArgs(MY_MENU_PROPERTY_ID));
        }

        private void MyMenuEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing with a fresh delegate works because delegates compare equal when they have
            // the same target and method. Without the removal, the model would keep referencing
            // this closed form and keep calling its handlers.
            cameraController.CameraModel.PropertyChanged -= new PropertyChangedEventHandler(this.updateValue);
            cameraController.CameraModel.PropertyDescChanged -= new PropertyDescChangedEventHandler(this.updateList);
        }

        //Setボタンを押した時に変更点があれば設定を更新する
        private void buttonSet_Click(object sender, EventArgs e)
        {
            // The array length comes from the camera model's current My Menu. The registered list
            // cannot be longer than that, as long as MyMenuMax was taken from an array of the same
            // length.
            int len = cameraController.CameraModel.MyMenu.Length;
            int[] idList = new int[len];
            int i = 0;

            // Registered IDs fill the front of the array in display order. A name with no matching
            // candidate is written as -1.
            for (i = 0; i < this.listViewSelected.Items.Count; i++)
            {
                idList[i] = GetMyMenuID(this.listViewSelected.Items[i].Text);
            }
            
            // The remaining slots are padded with -1, the same end marker that SetMyMenu stops at.
            for (; i < len; i++)
            {
                idList[i] = -1;
            }
            // The third argument is the size in bytes: len << 2 is len * 4 for 4-byte ints.
            // Example: 6 slots with 2 registered items send {id0, id1, -1, -1, -1, -1} as 24
            // bytes.
            cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(MY_MENU_PROPERTY_ID, 0, (len << 2), idList));
            // Clearing the flag before buttonUpdate disables Set until the next edit.
            modified = false;
            this.buttonUpdate(this, null); // ボタンの状態を更新する
        }

        //選択可能メニュー一覧にフォーカスが入った時の処理
        private void listViewItems_Enter(object sender, EventArgs e)
        {
            // buttonUpdate applies the same rule through listViewItems.Focused, so later selection
            // changes in the candidate list keep these buttons off.
            buttonRight.Enabled = false;
            buttonUp.Enabled = false;
            buttonDown.Enabled = false;

            return;
        }

        //フォーカス喪失時
        private void listView_LostFocus(object sender, EventArgs e)
        {
            // Runs after focus has left the candidate list, when Focused is false, so buttonUpdate
            // restores the remove and move buttons from the current selection.
            this.buttonUpdate(this, null);
        }

        //マイメニュー項目の管理列挙
        private enum MENU_ITEM_ID
        {
            /// <summary>
            /// Each value packs a group into the upper 16 bits and an index within that group into
            /// the lower 16 bits, and GetImageIndex reads only the group. The values must equal the
            /// codes the camera reports, because Code_Name is keyed by them cast to int. Group 0
            /// starts here and uses icon index 0.
            /// </summary>
            MENU_WB = 0x0000,
            MENU_MWB_REGIST = 0x0001,
            MENU_WB_BKT = 0x0002,
            MENU_COLOR_SPACE = 0x0003,
            MENU_PICTURE_STYLE = 0x0004,
            MENU_JPEG_QUALITY = 0x0005,
            MENU_IMAGE_SIZE = 0x0006,
            MENU_REVIEW_TIME = 0x0007,
            MENU_BEEP = 0x0008,
            MENU_SHOOT_NO_CARD = 0x0009,
            MENU_DUST_DELETE_DATA = 0x000A,
            MENU_IMAGE_QUALITY = 0x000B,
            MENU_RED_EYE_REDUCTION = 0x000C,

            MENU_AEB = 0x000D,
            MENU_PHOTO_STUDIO_ISOCOMP = 0x000E,
            MENU_CUSTOM_WB = 0x000F,

            MENU_FLASH_EXPOSURE_COMP = 0x0010,
            MENU_COMP_AEB = 0x0011,
            MENU_PERIPHERAL_ILLUMINATION = 0x0012,
            MENU_METERING_MODE = 0x0013,
            MENU_SPEEDLIGHT_CTL_REC_GR = 0x0014,
            MENU_EXTERN_SPEEDLIGHT_CTL_REC_GR = 0x0015,
            MENU_AUTO_LIGHTING_OPTIMIZER = 0x0016,
            MENU_ONESHOT_RAW = 0x0017,
            MENU_LIVE_VIEW_SHOOT = 0x0018,
            MENU_LV_AF_MODE = 0x0019,
            MENU_GRID = 0x001A,
            MENU_EXPOSURE_SIMULATION = 0x001B,
            MENU_LV_SHUTTER = 0x001C,
            MENU_LV_METERING_TIMER = 0x001D,
            MENU_MOVIE_RECORDING = 0x001E,
            MENU_MOVIE_SIZE = 0x001F,
            MENU_SOUND_REC = 0x0020,
            MENU_ISO_AUTO_MAX = 0x0021,
            MENU_IMAGE_REVIEW = 0x0022,
            MENU_RED_EYE_REDUCTION_2 = 0x0023,
            MENU_MULTIPLE_EXPOSURE = 0x0024,
            MENU_LV_ASPECT = 0x0025,

            /// <summary>
            /// Group 1 starts here and uses icon index 1.
            /// </summary>
            MENU_PROTECT_IMAGE = 0x00010000,
            MENU_ROTATE = 0x00010001,
            MENU_ERASE_IMAGE = 0x00010002,
            MENU_PRINT_ORDER = 0x00010003,
            MENU_TRANSMIT_ORDER = 0x00010004,
            MENU_IMAGE_COPY = 0x00010005,
            MENU_EXTERN_MEDIA_BACKUP = 0x00010006,

            MENU_HIGHLIGT_ALERT = 0x00010007,
            MENU_AF_POINT_DISP = 0x00010008,
            MENU_HISTOGRAM = 0x00010009,
            MENU_ENLARGE_DISP = 0x0001000A,
            MENU_JUMP_BY_MAINDILAL = 0x0001000B,
            MENU_AUTOPLAY = 0x0001000C,

            MENU_SLIDE_SHOW = 0x0001000D,
            MENU_HDMI_CONTROL = 0x0001000E,
            MENU_RAW_DEVELOP = 0x0001000F,
            MENU_ART_FILTER = 0x00010010,
            MENU_RESIZE = 0x00010011,
            MENU_RATING = 0x00010012,
            MENU_LOUDNESS = 0x00010013,

            /// <summary>
            /// Group 2 starts here and uses icon index 2.
            /// </summary>
            MENU_AUTO_POWER_OFF = 0x00020000,
            MENU_MEDIA_FOLDER = 0x00020001,
            MENU_FILE_NUMBERING = 0x00020002,
            MENU_FILE_NAME_SETTING = 0x00020003,
            MENU_AUTO_ROTATE = 0x00020004,
            MENU_CARD_FORMAT = 0x00020005,
            MENU_LCD_BRIGHTNESS = 0x00020006,
            MENU_DATE_TIME = 0x00020007,
            MENU_LANGUAGE = 0x00020008,
            MENU_VIDEO_STYLE = 0x00020009,
            MENU_BATTERY_INFO = 0x0002000A,

            MENU_LIVE_VIEW_SETTING = 0x0002000B,
            MENU_EXTERN_SPEEDLIGHT_CTL = 0x0002000C,
            MENU_USER_CAMERA_SETTING = 0x0002000D,
            MENU_BASE_CAMERA_SETTING = 0x0002000E,
            MENU_INIT_CAMERA_SETTING = 0x0002000F,
            MENU_SENSOR_CLEANING = 0x00020010,
            MENU_FIRMWARE_UPDATE = 0x00020011,
            MENU_WFT_SETTING = 0x00020012,
            MENU_INFO_BUTTON_AT_SHOOTING = 0x00020013,

            MENU_CAMERA_SETTING_REGIST = 0x00020014,
            MENU_CF_CARD_FORMAT = 0x00020015,
            MENU_SPEEDLIGHT_CTL = 0x00020016,
            MENU_CAMERA_USER_SETTING = 0x00020017,

            MENU_LCD_AUTO_OFF = 0x00020018,
            MENU_SCREEN_COLOR = 0x00020019,
            MENU_CUSTOM_FUNCTIONS = 0x0002001A,
            MENU_CLEAR_SETTINGS = 0x0002001B,
            MENU_LCD_OFFON_BUTTON = 0x0002001C,
            MENU_FOLDER_SELECT = 0x0002001D,
            MENU_LIVE_VIEW_MOVIE_SETTING = 0x0002001E,
            MENU_COPYRIGHT = 0x0002001F,
            MENU_FINDER_GRID = 0x00020020,
            MENU_INFO_BUTTON_DISPLAY = 0x00020021,
            MENU_EYEFI_TRANSFER = 0x00020022,
            MENU_SUBDIAL_LOCK= 0x00020023,
            MENU_GUIDANCE = 0x00020024,
            MENU_HAND_WORK_SWEEP = 0x00020025,

            /// <summary>
            /// Groups 3 to 7, from here to the end of the enum, all share icon index 3.
            /// </summary>
            MENU_CFN_EXPOSURE = 0x00030000,
            MENU_CFN_IMAGE_FLASH_DISPLAY = 0x00030001,
            MENU_CFN_AUTO_FOCUS = 0x00030002,
            MENU_CFN_OPERATION_OTHERS = 0x00030003,
            MENU_CFN_CLEAR_ALL = 0x00030004,
            MENU_CFN_REGUSTER_APPLY = 0x00030005,
            MENU_CFN_IMAGE = 0x00030006,

            EXPOSURE_LEVEL_INCREMENTS = 0x00040000,
            ISO_SPEED_INCREMENTS = 0x00040001,
            ISO_EXPANSION_HIGHT_LOW = 0x00040002,
            BRAKET_AUTO_CANCEL = 0x00040003,
            BRAKET_SEQUENCE = 0x00040004,      
            NUMBER_BRAKET_SHOTS = 0x00040005,
            SPOT_METER_LINK_AF_POINT = 0x00040006,
            SAFETY_SIFT = 0x00040007,
            SELECT_USABLE_SHOOT_MODES = 0x00040008,
            SELECT_USABLE_METERING_MODES = 0x00040009,
            EPOSURE_MODE_MANUAL_MODES = 0x0004000A,
            SHUTTER_SPEED_RANGE= 0x0004000B,
            APERTURE_VALUE_RANGE = 0x0004000C,
            APPLY_SHOOT_METERING_MODE = 0x0004000D,

            FLUSH_SYNC_SPEED_AV_MODE = 0x0004000E,
            ISO_EXPANSION = 0x0004000F,
            EXPOUSURE_ADJUST = 0x00040010,
            FLASH_EXPOUSURE_ADJUST  = 0x00040011,

            LONG_EXP_NOISE_REDUCTION = 0x00050000,
            HIGH_ISO_NOISE_REDUCTION = 0x00050001,
            HIGHLIGHT_TONE_PRIORITY = 0x00050002,

            ETTL_II_FLASH_METERING = 0x00050003,
            FLASH_FIRING = 0x00050004,
            SHUTTER_CURTAIN_SYNC = 0x00050005,
            VIEW_FINDER_INFO_DURING_EXP = 0x00050006,
            LCD_ILLUMI_DURING_BULB = 0x00050007,
            INFO_BUTTON_WHEN_SHOOTING = 0x00050008,
            AUTO_LIGHTING_OPTIMIZER = 0x00050009,
            HDMI_OUTPUT_DURING_FULL_HD = 0x0005000A,

            USM_LENS_ELECTRONIC_MF = 0x00060000,
            AISERVO_TRACK_SENSITIVITY = 0x00060001,
            AISERVO_1ST_2ND_IMG_PRIORITY = 0x00060002,
            AISERVO_AF_TRACK_METHOD = 0x00060003,
            LENS_DRIVE_WHEN_AF_IMPOSSIBLE = 0x00060004,
            LENS_AF_STOP_BUTTON_FUNCTION = 0x00060005,
            AF_MICROAJUSTMENT = 0x00060006,
            AF_EXPANSION_WSELECTED = 0x00060007,
            SELECTABLE_AF_POINT = 0x00060008,
            AF_POINT_AUTO_SELECTION = 0x00060009,
            MULTICONTROLLER_WHILE_METER = 0x0006000A, 

            AF_POINT_DISPLAY_DURING_FOCUS = 0x0006000B,
            AF_POINT_BRIGHTNESS = 0x0006000C,
            AF_ASSIST_BEAM = 0x0006000D,
            MIRROR_LOCKUP = 0x0006000E,
            CONTINOUS_SHOOT_SPEED = 0x0006000F,
            LIMIT_CONTINOUS_SHOT_COUNT = 0x00060010,
            AF_IN_LIVE_VIEW = 0x00060011,
            AF_HOMEPOSITION = 0x00060012,
            AF_POINT_SELECTION_METHOD = 0x00060013,
            SUPERIMPOSED_DISPLAY = 0x00060014,
            AF_POINT_AREA_EXPANSION = 0x00060015,
            VERTICAL_HORIZONTAL_AF_POINT = 0x00060016,
            LIMITATION_OF_AF_POINT_SEL = 0x00060017,
            AF_POINT_SELECT_PATTERN = 0x00060018,
            VF_DISPLAY_ILLUMINATION = 0x00060019,
            DISPLAY_AF_POINT_POSITION = 0x0006001A,
            FOCUS_CONFIRMATION_IN_MF = 0x0006001B,

            SHUTTER_AFON_BUTTON = 0x00070000,
            AFON_AELOCK_BUTTON_SW = 0x00070001,
            QUICK_CONTROL_DIAL_IN_METER = 0x00070002,
            SET_BUTTON_WHEN_SHOOTING = 0x00070003,
            TVAV_SET_FOR_MANUAL_EXP = 0x00070004,
            DIAL_DIRECTION_DURING_TVAV = 0x00070005,
            AV_SETTING_WHIHOUT_LANS = 0x00070006,
       
            WB_MEDIA_IMAGESIZE_SET = 0x00070007,

            PROTECT_MIC_BUTTON_FNCTION = 0x00070008,
            BUTTON_FUNCTION_SUBDIAL_OFF = 0x00070009,
            FOCUSING_SCREEN = 0x0007000A,
            TIMER_LANGTH_FOR_TIMER = 0x0007000B,
            SHORTENED_RELEASE_TIME_LAG = 0x0007000C,
            ADD_ASPECT_RATIO_INFOMATION = 0x0007000D,
            ADD_ORIGINAL_DECISION_DATA = 0x0007000E,
            LIVE_VIEW_EXPOSURE_SIMULATION = 0x0007000F,
            SHUTTER_AE_LOCK_BUTTON = 0x00070010,
            LCD_DISP_WHEN_POWER_ON = 0x00070011,
            ASSIGN_FUNC_BUTTON  = 0x00070012,
            ASSIGN_SET_BUTTON = 0x00070013,
            START_MOVIE_SHOOTING = 0x00070014,
            ASSIGN_BUTTON_FUNCTION = 0x00070015,
            SHUTTER_AFON_AELOCK_BUTTON = 0x00070016,
            ASSIGN_STROBO_POPUP_BUTTON = 0x00070017,
        }

        //メニューコードと名称を括る構造体
        private class codeConnectName
        {
            /// <summary>
            /// A MENU_ITEM_ID value cast to int, which GetMyMenuName compares against IDs from the
            /// camera.
            /// </summary>
            public int code;
            /// <summary>
            /// Display name from MyMenuResource. This text also serves as the key that links the
            /// two lists, and it is what GetMyMenuID maps back to an ID.
            /// </summary>
            public string name;

            public codeConnectName(int code, string name)
            {
                this.code = code;
                this.name = name;
            }
        }
    }
}
