namespace EOSUtility.View.CameraSetting {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは、StronglyTypedResourceBuilder
    // クラスを介し、ResGen またはVisual Studio のようなツールにより自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、次に、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MyMenuResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MyMenuResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返しま
        /// す。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EOSUtility.View.CameraSetting.MyMenuResource", typeof(MyMenuResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてのリソース ルックアップで、現在のスレッドの CurrentUICulture プロパティをオーバー
        ///   ライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Get the ADD_ASPECT_RATIO_INFOMATION.
        /// </summary>
        internal static string ADD_ASPECT_RATIO_INFOMATION {
            get {
                return ResourceManager.GetString("ADD_ASPECT_RATIO_INFOMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the ADD_ORIGINAL_DECISION_DATA.
        /// </summary>
        internal static string ADD_ORIGINAL_DECISION_DATA {
            get {
                return ResourceManager.GetString("ADD_ORIGINAL_DECISION_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AF_ASSIST_BEAM.
        /// </summary>
        internal static string AF_ASSIST_BEAM {
            get {
                return ResourceManager.GetString("AF_ASSIST_BEAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AF_EXPANSION_WSELECTED.
        /// </summary>
        internal static string AF_EXPANSION_WSELECTED {
            get {
                return ResourceManager.GetString("AF_EXPANSION_WSELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AF_IN_LIVE_VIEW.
        /// </summary>
        internal static string AF_IN_LIVE_VIEW {
            get {
                return ResourceManager.GetString("AF_IN_LIVE_VIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AF_MICROAJUSTMENT.
        /// </summary>
        internal static string AF_MICROAJUSTMENT {
            get {
                return ResourceManager.GetString("AF_MICROAJUSTMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AF_POINT_AREA_EXPANSION.
        /// </summary>
        internal static string AF_POINT_AREA_EXPANSION {
            get {
                return ResourceManager.GetString("AF_POINT_AREA_EXPANSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AF_POINT_AUTO_SELECTION.
        /// </summary>
        internal static string AF_POINT_AUTO_SELECTION {
            get {
                return ResourceManager.GetString("AF_POINT_AUTO_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AF_POINT_BRIGHTNESS.
        /// </summary>
        internal static string AF_POINT_BRIGHTNESS {
            get {
                return ResourceManager.GetString("AF_POINT_BRIGHTNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AF_POINT_DISPLAY_DURING_FOCUS.
        /// </summary>
        internal static string AF_POINT_DISPLAY_DURING_FOCUS {
            get {
                return ResourceManager.GetString("AF_POINT_DISPLAY_DURING_FOCUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AF_POINT_SELECT_PATTERN.
        /// </summary>
        internal static string AF_POINT_SELECT_PATTERN {
            get {
                return ResourceManager.GetString("AF_POINT_SELECT_PATTERN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AF_POINT_SELECTION_METHOD.
        /// </summary>
        internal static string AF_POINT_SELECTION_METHOD {
            get {
                return ResourceManager.GetString("AF_POINT_SELECTION_METHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AFON_AELOCK_BUTTON_SW.
        /// </summary>
        internal static string AFON_AELOCK_BUTTON_SW {
            get {
                return ResourceManager.GetString("AFON_AELOCK_BUTTON_SW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AISERVO_1ST_2ND_IMG_PRIORITY.
        /// </summary>
        internal static string AISERVO_1ST_2ND_IMG_PRIORITY {
            get {
                return ResourceManager.GetString("AISERVO_1ST_2ND_IMG_PRIORITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AISERVO_AF_TRACK_METHOD.
        /// </summary>
        internal static string AISERVO_AF_TRACK_METHOD {
            get {
                return ResourceManager.GetString("AISERVO_AF_TRACK_METHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AISERVO_TRACK_SENSITIVITY.
        /// </summary>
        internal static string AISERVO_TRACK_SENSITIVITY {
            get {
                return ResourceManager.GetString("AISERVO_TRACK_SENSITIVITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the APERTURE_VALUE_RANGE.
        /// </summary>
        internal static string APERTURE_VALUE_RANGE {
            get {
                return ResourceManager.GetString("APERTURE_VALUE_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the APPLY_SHOOT_METERING_MODE.
        /// </summary>
        internal static string APPLY_SHOOT_METERING_MODE {
            get {
                return ResourceManager.GetString("APPLY_SHOOT_METERING_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the ASSIGN_BUTTON_FUNCTION.
        /// </summary>
        internal static string ASSIGN_BUTTON_FUNCTION {
            get {
                return ResourceManager.GetString("ASSIGN_BUTTON_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the ASSIGN_FUNC_BUTTON.
        /// </summary>
        internal static string ASSIGN_FUNC_BUTTON {
            get {
                return ResourceManager.GetString("ASSIGN_FUNC_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the ASSIGN_SET_BUTTON.
        /// </summary>
        internal static string ASSIGN_SET_BUTTON {
            get {
                return ResourceManager.GetString("ASSIGN_SET_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AUTO_LIGHTING_OPTIMIZER.
        /// </summary>
        internal static string AUTO_LIGHTING_OPTIMIZER {
            get {
                return ResourceManager.GetString("AUTO_LIGHTING_OPTIMIZER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the AV_SETTING_WHIHOUT_LANS.
        /// </summary>
        internal static string AV_SETTING_WHIHOUT_LANS {
            get {
                return ResourceManager.GetString("AV_SETTING_WHIHOUT_LANS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the BRAKET_AUTO_CANCEL.
        /// </summary>
        internal static string BRAKET_AUTO_CANCEL {
            get {
                return ResourceManager.GetString("BRAKET_AUTO_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the BRAKET_SEQUENCE.
        /// </summary>
        internal static string BRAKET_SEQUENCE {
            get {
                return ResourceManager.GetString("BRAKET_SEQUENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the BUTTON_FUNCTION_SUBDIAL_OFF.
        /// </summary>
        internal static string BUTTON_FUNCTION_SUBDIAL_OFF {
            get {
                return ResourceManager.GetString("BUTTON_FUNCTION_SUBDIAL_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the CONTINOUS_SHOOT_SPEED.
        /// </summary>
        internal static string CONTINOUS_SHOOT_SPEED {
            get {
                return ResourceManager.GetString("CONTINOUS_SHOOT_SPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the DIAL_DIRECTION_DURING_TVAV.
        /// </summary>
        internal static string DIAL_DIRECTION_DURING_TVAV {
            get {
                return ResourceManager.GetString("DIAL_DIRECTION_DURING_TVAV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the DISPLAY_AF_POINT_POSITION.
        /// </summary>
        internal static string DISPLAY_AF_POINT_POSITION {
            get {
                return ResourceManager.GetString("DISPLAY_AF_POINT_POSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the EPOSURE_MODE_MANUAL_MODES.
        /// </summary>
        internal static string EPOSURE_MODE_MANUAL_MODES {
            get {
                return ResourceManager.GetString("EPOSURE_MODE_MANUAL_MODES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the ETTL_II_FLASH_METERING.
        /// </summary>
        internal static string ETTL_II_FLASH_METERING {
            get {
                return ResourceManager.GetString("ETTL_II_FLASH_METERING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the EXPOSURE_LEVEL_INCREMENTS.
        /// </summary>
        internal static string EXPOSURE_LEVEL_INCREMENTS {
            get {
                return ResourceManager.GetString("EXPOSURE_LEVEL_INCREMENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the EXPOUSURE_ADJUST.
        /// </summary>
        internal static string EXPOUSURE_ADJUST {
            get {
                return ResourceManager.GetString("EXPOUSURE_ADJUST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the FLASH_EXPOUSURE_ADJUST.
        /// </summary>
        internal static string FLASH_EXPOUSURE_ADJUST {
            get {
                return ResourceManager.GetString("FLASH_EXPOUSURE_ADJUST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the FLASH_FIRING.
        /// </summary>
        internal static string FLASH_FIRING {
            get {
                return ResourceManager.GetString("FLASH_FIRING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the FLUSH_SYNC_SPEED_AV_MODE.
        /// </summary>
        internal static string FLUSH_SYNC_SPEED_AV_MODE {
            get {
                return ResourceManager.GetString("FLUSH_SYNC_SPEED_AV_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the FOCUS_CONFIRMATION_IN_MF.
        /// </summary>
        internal static string FOCUS_CONFIRMATION_IN_MF {
            get {
                return ResourceManager.GetString("FOCUS_CONFIRMATION_IN_MF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the FOCUSING_SCREEN.
        /// </summary>
        internal static string FOCUSING_SCREEN {
            get {
                return ResourceManager.GetString("FOCUSING_SCREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the HDMI_OUTPUT_DURING_FULL_HD.
        /// </summary>
        internal static string HDMI_OUTPUT_DURING_FULL_HD {
            get {
                return ResourceManager.GetString("HDMI_OUTPUT_DURING_FULL_HD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the HIGH_ISO_NOISE_REDUCTION.
        /// </summary>
        internal static string HIGH_ISO_NOISE_REDUCTION {
            get {
                return ResourceManager.GetString("HIGH_ISO_NOISE_REDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the HIGHLIGHT_TONE_PRIORITY.
        /// </summary>
        internal static string HIGHLIGHT_TONE_PRIORITY {
            get {
                return ResourceManager.GetString("HIGHLIGHT_TONE_PRIORITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the INFO_BUTTON_WHEN_SHOOTING.
        /// </summary>
        internal static string INFO_BUTTON_WHEN_SHOOTING {
            get {
                return ResourceManager.GetString("INFO_BUTTON_WHEN_SHOOTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the ISO_EXPANSION.
        /// </summary>
        internal static string ISO_EXPANSION {
            get {
                return ResourceManager.GetString("ISO_EXPANSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the ISO_EXPANSION_HIGHT_LOW.
        /// </summary>
        internal static string ISO_EXPANSION_HIGHT_LOW {
            get {
                return ResourceManager.GetString("ISO_EXPANSION_HIGHT_LOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the ISO_SPEED_INCREMENTS.
        /// </summary>
        internal static string ISO_SPEED_INCREMENTS {
            get {
                return ResourceManager.GetString("ISO_SPEED_INCREMENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the LCD_DISP_WHEN_POWER_ON.
        /// </summary>
        internal static string LCD_DISP_WHEN_POWER_ON {
            get {
                return ResourceManager.GetString("LCD_DISP_WHEN_POWER_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the LCD_ILLUMI_DURING_BULB.
        /// </summary>
        internal static string LCD_ILLUMI_DURING_BULB {
            get {
                return ResourceManager.GetString("LCD_ILLUMI_DURING_BULB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the LENS_AF_STOP_BUTTON_FUNCTION.
        /// </summary>
        internal static string LENS_AF_STOP_BUTTON_FUNCTION {
            get {
                return ResourceManager.GetString("LENS_AF_STOP_BUTTON_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the LENS_DRIVE_WHEN_AF_IMPOSSIBLE.
        /// </summary>
        internal static string LENS_DRIVE_WHEN_AF_IMPOSSIBLE {
            get {
                return ResourceManager.GetString("LENS_DRIVE_WHEN_AF_IMPOSSIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the LIMIT_CONTINOUS_SHOT_COUNT.
        /// </summary>
        internal static string LIMIT_CONTINOUS_SHOT_COUNT {
            get {
                return ResourceManager.GetString("LIMIT_CONTINOUS_SHOT_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the LIMITATION_OF_AF_POINT_SEL.
        /// </summary>
        internal static string LIMITATION_OF_AF_POINT_SEL {
            get {
                return ResourceManager.GetString("LIMITATION_OF_AF_POINT_SEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the LIVE_VIEW_EXPOSURE_SIMULATION.
        /// </summary>
        internal static string LIVE_VIEW_EXPOSURE_SIMULATION {
            get {
                return ResourceManager.GetString("LIVE_VIEW_EXPOSURE_SIMULATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the LONG_EXP_NOISE_REDUCTION.
        /// </summary>
        internal static string LONG_EXP_NOISE_REDUCTION {
            get {
                return ResourceManager.GetString("LONG_EXP_NOISE_REDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_AEB.
        /// </summary>
        internal static string MENU_AEB {
            get {
                return ResourceManager.GetString("MENU_AEB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_AF_POINT_DISP.
        /// </summary>
        internal static string MENU_AF_POINT_DISP {
            get {
                return ResourceManager.GetString("MENU_AF_POINT_DISP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_ART_FILTER.
        /// </summary>
        internal static string MENU_ART_FILTER {
            get {
                return ResourceManager.GetString("MENU_ART_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_AUTO_LIGHTING_OPTIMIZER.
        /// </summary>
        internal static string MENU_AUTO_LIGHTING_OPTIMIZER {
            get {
                return ResourceManager.GetString("MENU_AUTO_LIGHTING_OPTIMIZER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_AUTO_POWER_OFF.
        /// </summary>
        internal static string MENU_AUTO_POWER_OFF {
            get {
                return ResourceManager.GetString("MENU_AUTO_POWER_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_AUTO_ROTATE.
        /// </summary>
        internal static string MENU_AUTO_ROTATE {
            get {
                return ResourceManager.GetString("MENU_AUTO_ROTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_AUTOPLAY.
        /// </summary>
        internal static string MENU_AUTOPLAY {
            get {
                return ResourceManager.GetString("MENU_AUTOPLAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_BASE_CAMERA_SETTING.
        /// </summary>
        internal static string MENU_BASE_CAMERA_SETTING {
            get {
                return ResourceManager.GetString("MENU_BASE_CAMERA_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_BATTERY_INFO.
        /// </summary>
        internal static string MENU_BATTERY_INFO {
            get {
                return ResourceManager.GetString("MENU_BATTERY_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_BEEP.
        /// </summary>
        internal static string MENU_BEEP {
            get {
                return ResourceManager.GetString("MENU_BEEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CAMERA_USER_SETTING.
        /// </summary>
        internal static string MENU_CAMERA_USER_SETTING {
            get {
                return ResourceManager.GetString("MENU_CAMERA_USER_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CAMERA_SETTING_REGIST.
        /// </summary>
        internal static string MENU_CAMERA_SETTING_REGIST {
            get {
                return ResourceManager.GetString("MENU_CAMERA_SETTING_REGIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CARD_FORMAT.
        /// </summary>
        internal static string MENU_CARD_FORMAT {
            get {
                return ResourceManager.GetString("MENU_CARD_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CF_CARD_FORMAT.
        /// </summary>
        internal static string MENU_CF_CARD_FORMAT {
            get {
                return ResourceManager.GetString("MENU_CF_CARD_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CFN_AUTO_FOCUS.
        /// </summary>
        internal static string MENU_CFN_AUTO_FOCUS {
            get {
                return ResourceManager.GetString("MENU_CFN_AUTO_FOCUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CFN_CLEAR_ALL.
        /// </summary>
        internal static string MENU_CFN_CLEAR_ALL {
            get {
                return ResourceManager.GetString("MENU_CFN_CLEAR_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CFN_EXPOSURE.
        /// </summary>
        internal static string MENU_CFN_EXPOSURE {
            get {
                return ResourceManager.GetString("MENU_CFN_EXPOSURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CFN_IMAGE.
        /// </summary>
        internal static string MENU_CFN_IMAGE {
            get {
                return ResourceManager.GetString("MENU_CFN_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CFN_IMAGE_FLASH_DISPLAY.
        /// </summary>
        internal static string MENU_CFN_IMAGE_FLASH_DISPLAY {
            get {
                return ResourceManager.GetString("MENU_CFN_IMAGE_FLASH_DISPLAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CFN_OPERATION_OTHERS.
        /// </summary>
        internal static string MENU_CFN_OPERATION_OTHERS {
            get {
                return ResourceManager.GetString("MENU_CFN_OPERATION_OTHERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CFN_REGUSTER_APPLY.
        /// </summary>
        internal static string MENU_CFN_REGUSTER_APPLY {
            get {
                return ResourceManager.GetString("MENU_CFN_REGUSTER_APPLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CLEAR_SETTING.
        /// </summary>
        internal static string MENU_CLEAR_SETTING {
            get {
                return ResourceManager.GetString("MENU_CLEAR_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CLEAR_SETTINGS.
        /// </summary>
        internal static string MENU_CLEAR_SETTINGS {
            get {
                return ResourceManager.GetString("MENU_CLEAR_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_COLOR_SPACE.
        /// </summary>
        internal static string MENU_COLOR_SPACE {
            get {
                return ResourceManager.GetString("MENU_COLOR_SPACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_COMP_AEB.
        /// </summary>
        internal static string MENU_COMP_AEB {
            get {
                return ResourceManager.GetString("MENU_COMP_AEB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_COPYRIGHT.
        /// </summary>
        internal static string MENU_COPYRIGHT {
            get {
                return ResourceManager.GetString("MENU_COPYRIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CUSTOM_FUNCTIONS.
        /// </summary>
        internal static string MENU_CUSTOM_FUNCTIONS {
            get {
                return ResourceManager.GetString("MENU_CUSTOM_FUNCTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_CUSTOM_WB.
        /// </summary>
        internal static string MENU_CUSTOM_WB {
            get {
                return ResourceManager.GetString("MENU_CUSTOM_WB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_DATE_TIME.
        /// </summary>
        internal static string MENU_DATE_TIME {
            get {
                return ResourceManager.GetString("MENU_DATE_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_DUST_DELETE_DATA.
        /// </summary>
        internal static string MENU_DUST_DELETE_DATA {
            get {
                return ResourceManager.GetString("MENU_DUST_DELETE_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_ENLARGE_DISP.
        /// </summary>
        internal static string MENU_ENLARGE_DISP {
            get {
                return ResourceManager.GetString("MENU_ENLARGE_DISP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_ERASE_IMAGE.
        /// </summary>
        internal static string MENU_ERASE_IMAGE {
            get {
                return ResourceManager.GetString("MENU_ERASE_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_EXPOSURE_SIMULATION.
        /// </summary>
        internal static string MENU_EXPOSURE_SIMULATION {
            get {
                return ResourceManager.GetString("MENU_EXPOSURE_SIMULATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_EXTERN_MEDIA_BACKUP.
        /// </summary>
        internal static string MENU_EXTERN_MEDIA_BACKUP {
            get {
                return ResourceManager.GetString("MENU_EXTERN_MEDIA_BACKUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_EXTERN_SPEEDLIGHT_CTL.
        /// </summary>
        internal static string MENU_EXTERN_SPEEDLIGHT_CTL {
            get {
                return ResourceManager.GetString("MENU_EXTERN_SPEEDLIGHT_CTL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_EXTERN_SPEEDLIGHT_CTL_REC_GR.
        /// </summary>
        internal static string MENU_EXTERN_SPEEDLIGHT_CTL_REC_GR {
            get {
                return ResourceManager.GetString("MENU_EXTERN_SPEEDLIGHT_CTL_REC_GR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_EYEFI_TRANSFER.
        /// </summary>
        internal static string MENU_EYEFI_TRANSFER {
            get {
                return ResourceManager.GetString("MENU_EYEFI_TRANSFER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_FILE_NAME_SETTING.
        /// </summary>
        internal static string MENU_FILE_NAME_SETTING {
            get {
                return ResourceManager.GetString("MENU_FILE_NAME_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_FILE_NUMBERING.
        /// </summary>
        internal static string MENU_FILE_NUMBERING {
            get {
                return ResourceManager.GetString("MENU_FILE_NUMBERING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_FINDER_GRID.
        /// </summary>
        internal static string MENU_FINDER_GRID {
            get {
                return ResourceManager.GetString("MENU_FINDER_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_FIRMWARE_UPDATE.
        /// </summary>
        internal static string MENU_FIRMWARE_UPDATE {
            get {
                return ResourceManager.GetString("MENU_FIRMWARE_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_FLASH_EXPOSURE_COMP.
        /// </summary>
        internal static string MENU_FLASH_EXPOSURE_COMP {
            get {
                return ResourceManager.GetString("MENU_FLASH_EXPOSURE_COMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_FOLDER_SELECT.
        /// </summary>
        internal static string MENU_FOLDER_SELECT {
            get {
                return ResourceManager.GetString("MENU_FOLDER_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_GRID.
        /// </summary>
        internal static string MENU_GRID {
            get {
                return ResourceManager.GetString("MENU_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_HDMI_CONTROL.
        /// </summary>
        internal static string MENU_HDMI_CONTROL {
            get {
                return ResourceManager.GetString("MENU_HDMI_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_HIGHLIGT_ALERT.
        /// </summary>
        internal static string MENU_HIGHLIGT_ALERT {
            get {
                return ResourceManager.GetString("MENU_HIGHLIGT_ALERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_HISTOGRAM.
        /// </summary>
        internal static string MENU_HISTOGRAM {
            get {
                return ResourceManager.GetString("MENU_HISTOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_IMAGE_COPY.
        /// </summary>
        internal static string MENU_IMAGE_COPY {
            get {
                return ResourceManager.GetString("MENU_IMAGE_COPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_IMAGE_QUALITY.
        /// </summary>
        internal static string MENU_IMAGE_QUALITY {
            get {
                return ResourceManager.GetString("MENU_IMAGE_QUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_IMAGE_REVIEW.
        /// </summary>
        internal static string MENU_IMAGE_REVIEW {
            get {
                return ResourceManager.GetString("MENU_IMAGE_REVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_IMAGE_SIZE.
        /// </summary>
        internal static string MENU_IMAGE_SIZE {
            get {
                return ResourceManager.GetString("MENU_IMAGE_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_INFO_BUTTON_AT_SHOOTING.
        /// </summary>
        internal static string MENU_INFO_BUTTON_AT_SHOOTING {
            get {
                return ResourceManager.GetString("MENU_INFO_BUTTON_AT_SHOOTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_INFO_BUTTON_DISPLAY.
        /// </summary>
        internal static string MENU_INFO_BUTTON_DISPLAY {
            get {
                return ResourceManager.GetString("MENU_INFO_BUTTON_DISPLAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_INIT_CAMERA_SETTING.
        /// </summary>
        internal static string MENU_INIT_CAMERA_SETTING {
            get {
                return ResourceManager.GetString("MENU_INIT_CAMERA_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_ISO_AUTO_MAX.
        /// </summary>
        internal static string MENU_ISO_AUTO_MAX {
            get {
                return ResourceManager.GetString("MENU_ISO_AUTO_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_JPEG_QUALITY.
        /// </summary>
        internal static string MENU_JPEG_QUALITY {
            get {
                return ResourceManager.GetString("MENU_JPEG_QUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_JUMP_BY_MAINDILAL.
        /// </summary>
        internal static string MENU_JUMP_BY_MAINDILAL {
            get {
                return ResourceManager.GetString("MENU_JUMP_BY_MAINDILAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_LANGUAGE.
        /// </summary>
        internal static string MENU_LANGUAGE {
            get {
                return ResourceManager.GetString("MENU_LANGUAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_LCD_AUTO_OFF.
        /// </summary>
        internal static string MENU_LCD_AUTO_OFF {
            get {
                return ResourceManager.GetString("MENU_LCD_AUTO_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_LCD_BRIGHTNESS.
        /// </summary>
        internal static string MENU_LCD_BRIGHTNESS {
            get {
                return ResourceManager.GetString("MENU_LCD_BRIGHTNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_LCD_OFFON_BUTTON.
        /// </summary>
        internal static string MENU_LCD_OFFON_BUTTON {
            get {
                return ResourceManager.GetString("MENU_LCD_OFFON_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_LIVE_VIEW_MOVIE_SETTING.
        /// </summary>
        internal static string MENU_LIVE_VIEW_MOVIE_SETTING {
            get {
                return ResourceManager.GetString("MENU_LIVE_VIEW_MOVIE_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_LIVE_VIEW_SETTING.
        /// </summary>
        internal static string MENU_LIVE_VIEW_SETTING {
            get {
                return ResourceManager.GetString("MENU_LIVE_VIEW_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_LIVE_VIEW_SHOOT.
        /// </summary>
        internal static string MENU_LIVE_VIEW_SHOOT {
            get {
                return ResourceManager.GetString("MENU_LIVE_VIEW_SHOOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_LODING_CAMERA_SETTING.
        /// </summary>
        internal static string MENU_LODING_CAMERA_SETTING {
            get {
                return ResourceManager.GetString("MENU_LODING_CAMERA_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_LV_AF_MODE.
        /// </summary>
        internal static string MENU_LV_AF_MODE {
            get {
                return ResourceManager.GetString("MENU_LV_AF_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_LV_ASPECT.
        /// </summary>
        internal static string MENU_LV_ASPECT {
            get {
                return ResourceManager.GetString("MENU_LV_ASPECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_LV_METERING_TIMER.
        /// </summary>
        internal static string MENU_LV_METERING_TIMER {
            get {
                return ResourceManager.GetString("MENU_LV_METERING_TIMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_LV_SHUTTER.
        /// </summary>
        internal static string MENU_LV_SHUTTER {
            get {
                return ResourceManager.GetString("MENU_LV_SHUTTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_MEDIA_FOLDER.
        /// </summary>
        internal static string MENU_MEDIA_FOLDER {
            get {
                return ResourceManager.GetString("MENU_MEDIA_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_METERING_MODE.
        /// </summary>
        internal static string MENU_METERING_MODE {
            get {
                return ResourceManager.GetString("MENU_METERING_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_MOVIE_RECORDING.
        /// </summary>
        internal static string MENU_MOVIE_RECORDING {
            get {
                return ResourceManager.GetString("MENU_MOVIE_RECORDING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_MOVIE_SIZE.
        /// </summary>
        internal static string MENU_MOVIE_SIZE {
            get {
                return ResourceManager.GetString("MENU_MOVIE_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_MULTIPLE_EXPOSURE.
        /// </summary>
        internal static string MENU_MULTIPLE_EXPOSURE {
            get {
                return ResourceManager.GetString("MENU_MULTIPLE_EXPOSURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_MWB_REGIST.
        /// </summary>
        internal static string MENU_MWB_REGIST {
            get {
                return ResourceManager.GetString("MENU_MWB_REGIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_ONESHOT_RAW.
        /// </summary>
        internal static string MENU_ONESHOT_RAW {
            get {
                return ResourceManager.GetString("MENU_ONESHOT_RAW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_PERIPHERAL_ILLUMINATION.
        /// </summary>
        internal static string MENU_PERIPHERAL_ILLUMINATION {
            get {
                return ResourceManager.GetString("MENU_PERIPHERAL_ILLUMINATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_PHOTO_STUDIO_ISOCOMP.
        /// </summary>
        internal static string MENU_PHOTO_STUDIO_ISOCOMP {
            get {
                return ResourceManager.GetString("MENU_PHOTO_STUDIO_ISOCOMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_PICTURE_STYLE.
        /// </summary>
        internal static string MENU_PICTURE_STYLE {
            get {
                return ResourceManager.GetString("MENU_PICTURE_STYLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_PRINT_ORDER.
        /// </summary>
        internal static string MENU_PRINT_ORDER {
            get {
                return ResourceManager.GetString("MENU_PRINT_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_PROTECT_IMAGE.
        /// </summary>
        internal static string MENU_PROTECT_IMAGE {
            get {
                return ResourceManager.GetString("MENU_PROTECT_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_RATING.
        /// </summary>
        internal static string MENU_RATING {
            get {
                return ResourceManager.GetString("MENU_RATING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_RAW_DEVELOP.
        /// </summary>
        internal static string MENU_RAW_DEVELOP {
            get {
                return ResourceManager.GetString("MENU_RAW_DEVELOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_RED_EYE_REDUCTION.
        /// </summary>
        internal static string MENU_RED_EYE_REDUCTION {
            get {
                return ResourceManager.GetString("MENU_RED_EYE_REDUCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Get the MENU_RED_EYE_REDUCTION_2.
        /// </summary>
        internal static string MENU_RED_EYE_REDUCTION_2 {
            get {
                return ResourceManager.GetString("MENU_RED_EYE_REDUCTION_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Get the MENU_RESIZE.
        /// </summary>
        internal static string MENU_RESIZE {
            get {
                return ResourceManager.GetString("MENU_RESIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_REVIEW_TIME.
        /// </summary>
        internal static string MENU_REVIEW_TIME {
            get {
                return ResourceManager.GetString("MENU_REVIEW_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_ROTATE.
        /// </summary>
        internal static string MENU_ROTATE {
            get {
                return ResourceManager.GetString("MENU_ROTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_SAVE_CAMEA_SETTING.
        /// </summary>
        internal static string MENU_SAVE_CAMEA_SETTING {
            get {
                return ResourceManager.GetString("MENU_SAVE_CAMEA_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_SCREEN_COLOR.
        /// </summary>
        internal static string MENU_SCREEN_COLOR {
            get {
                return ResourceManager.GetString("MENU_SCREEN_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_SENSOR_CLEANING.
        /// </summary>
        internal static string MENU_SENSOR_CLEANING {
            get {
                return ResourceManager.GetString("MENU_SENSOR_CLEANING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_SENSOR_CLEANING_MANUAL.
        /// </summary>
        internal static string MENU_SENSOR_CLEANING_MANUAL {
            get {
                return ResourceManager.GetString("MENU_SENSOR_CLEANING_MANUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_SHOOT_NO_CARD.
        /// </summary>
        internal static string MENU_SHOOT_NO_CARD {
            get {
                return ResourceManager.GetString("MENU_SHOOT_NO_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_SLIDE_SHOW.
        /// </summary>
        internal static string MENU_SLIDE_SHOW {
            get {
                return ResourceManager.GetString("MENU_SLIDE_SHOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_SOUND_REC.
        /// </summary>
        internal static string MENU_SOUND_REC {
            get {
                return ResourceManager.GetString("MENU_SOUND_REC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_SPEEDLIGHT_CTL.
        /// </summary>
        internal static string MENU_SPEEDLIGHT_CTL {
            get {
                return ResourceManager.GetString("MENU_SPEEDLIGHT_CTL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_SPEEDLIGHT_CTL_REC_GR.
        /// </summary>
        internal static string MENU_SPEEDLIGHT_CTL_REC_GR {
            get {
                return ResourceManager.GetString("MENU_SPEEDLIGHT_CTL_REC_GR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_SUBDIAL_LOCK.
        /// </summary>
        internal static string MENU_SUBDIAL_LOCK {
            get {
                return ResourceManager.GetString("MENU_SUBDIAL_LOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_TRANSMIT_ORDER.
        /// </summary>
        internal static string MENU_TRANSMIT_ORDER {
            get {
                return ResourceManager.GetString("MENU_TRANSMIT_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_USER_CAMERA_SETTING.
        /// </summary>
        internal static string MENU_USER_CAMERA_SETTING {
            get {
                return ResourceManager.GetString("MENU_USER_CAMERA_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_VIDEO_STYLE.
        /// </summary>
        internal static string MENU_VIDEO_STYLE {
            get {
                return ResourceManager.GetString("MENU_VIDEO_STYLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_WB.
        /// </summary>
        internal static string MENU_WB {
            get {
                return ResourceManager.GetString("MENU_WB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_WB_BKT.
        /// </summary>
        internal static string MENU_WB_BKT {
            get {
                return ResourceManager.GetString("MENU_WB_BKT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MENU_WFT_SETTING.
        /// </summary>
        internal static string MENU_WFT_SETTING {
            get {
                return ResourceManager.GetString("MENU_WFT_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MIRROR_LOCKUP.
        /// </summary>
        internal static string MIRROR_LOCKUP {
            get {
                return ResourceManager.GetString("MIRROR_LOCKUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the MULTICONTROLLER_WHILE_METER.
        /// </summary>
        internal static string MULTICONTROLLER_WHILE_METER {
            get {
                return ResourceManager.GetString("MULTICONTROLLER_WHILE_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the NUMBER_BRAKET_SHOTS.
        /// </summary>
        internal static string NUMBER_BRAKET_SHOTS {
            get {
                return ResourceManager.GetString("NUMBER_BRAKET_SHOTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the PROTECT_MIC_BUTTON_FNCTION.
        /// </summary>
        internal static string PROTECT_MIC_BUTTON_FNCTION {
            get {
                return ResourceManager.GetString("PROTECT_MIC_BUTTON_FNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the QUICK_CONTROL_DIAL_IN_METER.
        /// </summary>
        internal static string QUICK_CONTROL_DIAL_IN_METER {
            get {
                return ResourceManager.GetString("QUICK_CONTROL_DIAL_IN_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the RSTR_CFN_AF_HOMEPOSITION.
        /// </summary>
        internal static string RSTR_CFN_AF_HOMEPOSITION {
            get {
                return ResourceManager.GetString("RSTR_CFN_AF_HOMEPOSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SAFETY_SIFT.
        /// </summary>
        internal static string SAFETY_SIFT {
            get {
                return ResourceManager.GetString("SAFETY_SIFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SELECT_USABLE_METERING_MODES.
        /// </summary>
        internal static string SELECT_USABLE_METERING_MODES {
            get {
                return ResourceManager.GetString("SELECT_USABLE_METERING_MODES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SELECT_USABLE_SHOOT_MODES.
        /// </summary>
        internal static string SELECT_USABLE_SHOOT_MODES {
            get {
                return ResourceManager.GetString("SELECT_USABLE_SHOOT_MODES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SELECTABLE_AF_POINT.
        /// </summary>
        internal static string SELECTABLE_AF_POINT {
            get {
                return ResourceManager.GetString("SELECTABLE_AF_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SET_BUTTON_WHEN_SHOOTING.
        /// </summary>
        internal static string SET_BUTTON_WHEN_SHOOTING {
            get {
                return ResourceManager.GetString("SET_BUTTON_WHEN_SHOOTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SHORTENED_RELEASE_TIME_LAG.
        /// </summary>
        internal static string SHORTENED_RELEASE_TIME_LAG {
            get {
                return ResourceManager.GetString("SHORTENED_RELEASE_TIME_LAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SHUTTER_AE_LOCK_BUTTON.
        /// </summary>
        internal static string SHUTTER_AE_LOCK_BUTTON {
            get {
                return ResourceManager.GetString("SHUTTER_AE_LOCK_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SHUTTER_AFON_AELOCK_BUTTON.
        /// </summary>
        internal static string SHUTTER_AFON_AELOCK_BUTTON {
            get {
                return ResourceManager.GetString("SHUTTER_AFON_AELOCK_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SHUTTER_AFON_BUTTON.
        /// </summary>
        internal static string SHUTTER_AFON_BUTTON {
            get {
                return ResourceManager.GetString("SHUTTER_AFON_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SHUTTER_CURTAIN_SYNC.
        /// </summary>
        internal static string SHUTTER_CURTAIN_SYNC {
            get {
                return ResourceManager.GetString("SHUTTER_CURTAIN_SYNC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SHUTTER_SPEED_RANGE.
        /// </summary>
        internal static string SHUTTER_SPEED_RANGE {
            get {
                return ResourceManager.GetString("SHUTTER_SPEED_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SPOT_METER_LINK_AF_POINT.
        /// </summary>
        internal static string SPOT_METER_LINK_AF_POINT {
            get {
                return ResourceManager.GetString("SPOT_METER_LINK_AF_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the START_MOVIE_SHOOTING.
        /// </summary>
        internal static string START_MOVIE_SHOOTING {
            get {
                return ResourceManager.GetString("START_MOVIE_SHOOTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the SUPERIMPOSED_DISPLAY.
        /// </summary>
        internal static string SUPERIMPOSED_DISPLAY {
            get {
                return ResourceManager.GetString("SUPERIMPOSED_DISPLAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the TIMER_LANGTH_FOR_TIMER.
        /// </summary>
        internal static string TIMER_LANGTH_FOR_TIMER {
            get {
                return ResourceManager.GetString("TIMER_LANGTH_FOR_TIMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the TVAV_SET_FOR_MANUAL_EXP.
        /// </summary>
        internal static string TVAV_SET_FOR_MANUAL_EXP {
            get {
                return ResourceManager.GetString("TVAV_SET_FOR_MANUAL_EXP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the UNKNOWN.
        /// </summary>
        internal static string UNKNOWN {
            get {
                return ResourceManager.GetString("UNKNOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the USM_LENS_ELECTRONIC_MF.
        /// </summary>
        internal static string USM_LENS_ELECTRONIC_MF {
            get {
                return ResourceManager.GetString("USM_LENS_ELECTRONIC_MF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the VERTICAL_HORIZONTAL_AF_POINT.
        /// </summary>
        internal static string VERTICAL_HORIZONTAL_AF_POINT {
            get {
                return ResourceManager.GetString("VERTICAL_HORIZONTAL_AF_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the VF_DISPLAY_ILLUMINATION.
        /// </summary>
        internal static string VF_DISPLAY_ILLUMINATION {
            get {
                return ResourceManager.GetString("VF_DISPLAY_ILLUMINATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the VIEW_FINDER_INFO_DURING_EXP.
        /// </summary>
        internal static string VIEW_FINDER_INFO_DURING_EXP {
            get {
                return ResourceManager.GetString("VIEW_FINDER_INFO_DURING_EXP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get the WB_MEDIA_IMAGESIZE_SET.
        /// </summary>
        internal static string WB_MEDIA_IMAGESIZE_SET {
            get {
                return ResourceManager.GetString("WB_MEDIA_IMAGESIZE_SET", resourceCulture);
            }
        }
        
        internal static string ASSIGN_STROBO_POPUP_BUTTON {
            get {
                return ResourceManager.GetString("ASSIGN_STROBO_POPUP_BUTTON", resourceCulture);
            }
        }
        
        internal static string MENU_GUIDANCE {
            get {
                return ResourceManager.GetString("MENU_GUIDANCE", resourceCulture);
            }
        }
        
        internal static string MENU_HAND_WORK_SWEEP {
            get {
                return ResourceManager.GetString("MENU_HAND_WORK_SWEEP", resourceCulture);
            }
        }
        
        internal static string MENU_LOUDNESS {
            get {
                return ResourceManager.GetString("MENU_LOUDNESS", resourceCulture);
            }
        }
    }
}
