/*
 * Models one camera type as fixed capability answers plus a local cache of custom-function (CFn)
 * settings. A subclass in the next file reuses all of this and overrides only resolutions, date
 * limits and a few constants. Settings enter the cache through setProperty, which decodes an
 * unmanaged buffer into an int field or copies it into a fixed-length int array, and leave it
 * through getProperty, keyed by the same CFnEx value. Six settings are watched: storing one of
 * them raises a change notification carrying the freshly stored value. DownloadSpecialProperty
 * reads a watched setting from the camera through the EDSDK and routes it through setProperty,
 * while UploadSpecialProperty writes caller-supplied data to the camera without touching the
 * cache.
 */
using System;

namespace EOSUtility
{
    /// <summary>
    /// 汎用純正カメラモデルを表します。
    /// </summary>
    class CameraModelK169 : CameraModel
    {
        // 露出段数刻み
        private int cfn_ExposureLevelIncrements;

        // ISO感度段数刻み
        private int cfn_IsospeedSettingIncrements;
        // ISO設定感度
        private int[] cfn_SetIsoSpeedRange = new int[3];
        // ブラケッティング自動解除
        private int cfn_BracketingAutoCancel;
        // AEB撮影順序
        private int cfn_BracketingSequence;
        // AEB撮影数
        private int cfn_NumberOfBracketedShots;
        // 測光点とAF点の連係
        private int cfn_SpotMeterLinkToAfPoint;
        // セーフティシフト
        private int cfn_SafetyShift;
        // 使用可能撮影モード
        private int[] cfn_SelectUsableShootingModes = new int[2];
        // 使用可能測光方式
        private int[] cfn_SelectUsable_meteringModes = new int[2];
        // 露出モード別機能解除
        private int cfn_ExposureModeInManualExpo;
        // シャッター速度設定範囲
        private int[] cfn_SetShutterSpeedRange = new int[4];
        // 絞り値設定範囲
        private int[] cfn_SetApertureValueRange = new int[4];
        // 撮影・測光モードの適用
        private int[] cfn_ApplyShootingMeteringMode = new int[8];
        // Avモード時のストロボ同調速度
        private int cfn_FlashSyncSpeedInAvMode;
        // 長秒時ノイズリダクション
        private int cfn_LongExpNoiseReduction;
        // 高感度ノイズリダクション
        private int cfn_HighIsoSpeedNoiseReduction;
        // 高輝度側・階調優先
        private int cfn_HighlightTonePriority;
        // E-TTL II 測光方式
        private int cfn_EttlIiFlashMetering;
        // シャッター幕シンクロ
        private int cfn_ShutterCurtainSync;
        // ストロボ発光設定
        private int cfn_FlashFiring;
        // ファインダー内表示(露出中)
        private int cfn_ViewfinderInfoDuringExp;
        // LCDパネル照明(バルブ中)
        private int cfn_LcdPanelIllumiDuringBulb;
        // 撮影時のINFOボタン
        private int cfn_InfoButtonWhenShooting;

        // USMレンズの電子式手動フォーカス
        private int cfn_UusmLensElectronicMf;
        // AIサーボ時の追従特性
        private int cfn_AiServoTrackingSensitivity;
        // AIサーボ1コマ目/2コマ目以降の優先
        private int cfn_AiServo1st2ndImgPriority;
        // AIサーボAFの方法
        private int cfn_AiServoAfTrackingMethod;
        // AFが不可能な場合のレンズの駆動
        private int cfn_LensDriveWhenAfImpossible;
        // レンズのAFストップボタンの機能
        private int cfn_LensAfStopButtonFunction;
        // AF微調整
        private int[] cfn_AfMicroadjustment = new int[5];
        // 選択AF点の領域拡大
        private int cfn_AfExpansionWselectedPt;
        // 選択可能なAF点
        private int cfn_SelectableAfPoint;
        // AF点の自動選択
        private int cfn_AfPointAutoSelection;
        // 登録AF点への切り換え
        private int cfn_SwitchToRegisterdAfPoint;
        // 使用中AF点の表示
        private int cfn_AfPointDisplayDuringFocus;
        // 使用中AF点の表示輝度
        private int cfn_AfPointBrightness;
        // AFアシストビーム発光
        private int cfn_AfAssistBeamFiring;
        // ミラーアップ撮影
        private int cfn_MirrorLockup;

        // 連続撮影速度
        private int[] cfn_ContinuousShootingSpeed = new int[3];
        // 連続撮影枚数の制限
        private int[] cfn_LimitContinuousCount = new int[2];
        // シャッターボタンのAFON機能
        private int cfn_ShutterButtonAfOnButton;
        // AFボタンによるAFON/AEロック切換
        private int cfn_AfOnAeLockButtonSwitch;
        // コントロールダイアルの動作
        private int cfn_QuickControlDialIinMeter;
        // SETボタンの機能
        private int cfn_SetButtonWhenShooting;
        // マニュアル撮影時の露出設定
        private int cfn_TvAvSettingForManualExp;
        // Tv/Av設定におけるダイアル回転方向
        private int cfn_DialDirectionDuringTvAv;
        // レンズ無し撮影時の設定値
        private int cfn_AvSettingWithoutLens;
        // WB/メディア/画像サイズの設定
        private int cfn_WbMediaImageSizeSetting;
        // プロテクト(マイク)ボタンの機能
        private int cfn_ProtectMicButtonFunction;
        // サブ電子ダイアル電源OFF時
        private int cfn_ButtonFunctionWhenSubOff;
        // フォーカシングスクリーン
        private int cfn_FocusingScreen;
        // セルフタイマー作動時間
        private int[] cfn_TimerLengthForTimer = new int[4];
        // レリーズタイムラグ短縮
        private int cfn_ShortenedReleaseTimeLag;
        // アスペクト情報の記録
        private int cfn_AddAaspectRatioInformation;
        // オリジナル判定用データの付加
        private int cfn_AddOriginalDecisionData;
        // ライブビュー露出シミュレーション
        private int cfn_LiveViewExposureSimulation;

        /// <summary>
        /// ミラーアップ撮影が設定されているかどうかを表す値を取得します。
        /// </summary>
        public override bool IsMirrorUp { get { return (cfn_MirrorLockup != 0) && (EvfOutputDevice == 0x00000000); } }

        /// <summary>
        /// ダイレクトトランスファーに対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportDirectTransder { get { return true; } }

        /// <summary>
        /// WFTの種類を表す値を取得します。
        /// </summary>
        public override int TypeOfWFT { get { return 2; } }

        /// <summary>
        /// D+に対応しているかどうかを取得します。
        /// </summary>
        public override bool IsDPlus { get { return false; } }

        /// <summary>
        /// バルブ撮影に対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportBulb { get { return true; } }

        /// <summary>
        /// EU1に対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportEU1 { get { return false; } }

        /// <summary>
        /// マニュアルホワイトバランスの複数登録に対応しているかどうかを取得します。
        /// </summary>
        public override bool IsMultiManualWhiteBalance { get { return true; } }

        /// <summary>
        /// バッテリー残量の最大レベルを表す値を取得します。
        /// </summary>
        public override int BatterySegment { get { return 4; } }

        /// <summary>
        /// 露出補正が2段階かどうかを取得します。
        /// </summary>
        public override bool IsExposureComp2Step { get { return false; } }

        /// <summary>
        /// マイメニューに対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportMyMenu { get { return true; } }

        /// <summary>
        /// 現像パラメーターに対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportDevelopParam { get { return false; } }

        /// <summary>
        /// ピクチャースタイルに対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportPictureStyle { get { return true; } }

        /// <summary>
        /// ユーザー設定ホワイトバランスに対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportCustomWB { get { return true; } }

        /// <summary>
        /// カラーマトリックスの制御に対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportColorMatrix { get { return false; } }

        /// <summary>
        /// JPEGの画質設定に対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportJpegQuality { get { return true; } }

        /// <summary>
        /// ホワイトバランスのシフトに対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportWhiteBalanceShift { get { return true; } }

        /// <summary>
        /// オーナー設定に対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportOwnerName { get { return true; } }

        /// <summary>
        /// 日時の設定に対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportDateTime { get { return true; } }

        /// <summary>
        /// メディアのフォーマットに対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportFormatCard { get { return false; } }

        /// <summary>
        /// パーソナル機能に対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportPersonalFunction { get { return false; } }

        /// <summary>
        /// ライブビューに対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportLiveView { get { return true; } }

        /// <summary>
        /// カメラファームウエアのバージョン情報に対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportFirmwareVersion { get { return true; } }

        /// <summary>
        /// キャプションの転送に対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportTransferCaption { get { return true; } }

        /// <summary>
        /// アスペクトに対応しているかどうかを取得します。
        /// </summary>
        public override bool IsSupportAspect { get { return true; } }

        /// <summary>
        /// 指定できるカメラ日付の上限値を取得します。
        /// </summary>
        public override DateTime MaxDate { get { return new DateTime(2050, 12, 31, 23, 59, 59); } }

        /// <summary>
        /// 指定できるカメラ日付の下限値を取得します。
        /// </summary>
        public override DateTime MinDate { get { return new DateTime(2007, 1, 1, 0, 0, 0); } }

        /// <summary>
        /// カメラが出力するラージサイズJPEGの画素数を取得します。
        /// </summary>
        public override System.Drawing.Size LargeJpegSize { get { return new System.Drawing.Size(3888, 2592); } }

        /// <summary>
        /// カメラが出力するミドル1サイズJPEGの画素数を取得します。
        /// </summary>
        public override System.Drawing.Size Middle1JpegSize { get { return new System.Drawing.Size(3456, 2304); } }

        /// <summary>
        /// カメラが出力するミドル2サイズJPEGの画素数を取得します。
        /// </summary>
        public override System.Drawing.Size Middle2JpegSize { get { return new System.Drawing.Size(2816, 1880); } }

        /// <summary>
        /// カメラが出力するスモールサイズJPEGの画素数を取得します。
        /// </summary>
        public override System.Drawing.Size SmallJpegSize { get { return new System.Drawing.Size(1936, 1288); } }

        /// <summary>
        /// カメラが出力するRAWの画素数を取得します。
        /// </summary>
        public override System.Drawing.Size RawSize { get { return new System.Drawing.Size(3888, 2592); } }

        /// <summary>
        /// カメラが出力するスモールRAWの画素数を取得します。
        /// </summary>
        public override System.Drawing.Size SmallRawSize { get { return new System.Drawing.Size(1936, 1288); } }

        /// <summary>
        /// 拡張ISO感度(L)の値を取得します。
        /// </summary>
        public override uint IsoValueL { get { return 64; } }

        /// <summary>
        /// 拡張ISO感度(H)の値を取得します。
        /// </summary>
        public override uint IsoValueH { get { return 120; } }

        /// <summary>
        /// 変更監視中の属性の値を取得します。
        /// </summary>
        public override object SpecialProperty(string specialProperty)
        {
            // Answers only three of the six watched names from the local cache. The strings must
            // match those set in setProperty exactly, including case, because a string switch
            // compares them ordinally.
            switch (specialProperty)
            {
                // Returns the int boxed, so the caller gets a snapshot; a later setProperty does
                // not change an object already returned.
                case "Live view exposure simulation": return cfn_LiveViewExposureSimulation;
                case "aspect": return cfn_AddAaspectRatioInformation;
                case "highlight tone priority": return cfn_HighlightTonePriority;
                // "mirrorup", "bracketing sequence" and "number of bracketed shots" reach this
                // default even though setProperty raises notifications under those names.
                default: break;
            }
            // Every name not listed above, including unknown ones, is resolved by the base class.
            return base.SpecialProperty(specialProperty);
        }

        /// <summary>
        /// アスペクト情報の記録の設定を取得します。
        /// </summary>
        public int CFn_AddAaspectRatioInformation { get { return cfn_AddAaspectRatioInformation; } }

        /// <summary>
        /// ミラーアップ撮影の設定値を取得します。
        /// </summary>
        public int CFn_MirrorLockup { get { return cfn_MirrorLockup; } }

        /// <summary>
        /// 高感度ノイズリダクションの設定を取得します。
        /// </summary>
        public int CFn_HighIsoSpeedNoiseReduction { get { return cfn_HighIsoSpeedNoiseReduction; } }

        /// <summary>
        /// カメラの各種の設定値を取得します。
        /// </summary>
        /// <param name="propertyID">プロパティのID</param>
        /// <param name="param">プロパティの引数</param>
        /// <returns>取得した値</returns>
        public override object getProperty(uint propertyID, int param)
        {
            // Only CFn requests are served here; the custom-function number travels in param.
            if (propertyID == EDSDKLib.EDSDK.PropID_CFn)
            {
                // The cast does not check that param is a defined CFnEx value; an undefined number
                // matches no case and falls through to the base call after the switch.
                CFnEx cfn = (CFnEx)param;
                switch (cfn)
                {
                    // Single-value settings come back as boxed ints, copies that do not follow
                    // later changes.
                    case CFnEx.EXPOSURE_LEVEL_INCREMENTS: return cfn_ExposureLevelIncrements;
                    case CFnEx.ISOSPEED_SETTING_INCREMENTS: return cfn_IsospeedSettingIncrements;
                    // Array settings return the field array itself, not a copy, so the caller
                    // shares storage with this cache. Writing into the returned array changes what
                    // later reads see, and a later setProperty that copies into the same array is
                    // visible through any reference handed out earlier.
                    case CFnEx.SET_ISO_SPEED_RANGE: return cfn_SetIsoSpeedRange;
                    case CFnEx.BRACKETING_AUTO_CANCEL: return cfn_BracketingAutoCancel;
                    case CFnEx.BRACKETING_SEQUENCE: return cfn_BracketingSequence;
                    case CFnEx.NUMBER_OF_BRACKETED_SHOTS: return cfn_NumberOfBracketedShots;
                    case CFnEx.SPOT_METER_LINK_TO_AF_POINT: return cfn_SpotMeterLinkToAfPoint;
                    case CFnEx.SAFETY_SHIFT: return cfn_SafetyShift;
                    case CFnEx.SELECT_USABLE_SHOOTING_MODES: return cfn_SelectUsableShootingModes;
                    case CFnEx.SELECT_USABLE_METERING_MODES: return cfn_SelectUsable_meteringModes;
                    case CFnEx.EXPOSURE_MODE_IN_MANUAL_EXPO: return cfn_ExposureModeInManualExpo;
                    // Shutter speed and aperture ranges are four-element arrays, and the
                    // shooting/metering mode application array on the next line holds eight.
                    case CFnEx.SET_SHUTTER_SPEED_RANGE: return cfn_SetShutterSpeedRange;
                    case CFnEx.SET_APERTURE_VALUE_RANGE: return cfn_SetApertureValueRange;
                    case CFnEx.APPLY_SHOOTING_METERING_MODE: return cfn_ApplyShootingMeteringMode;
                    case CFnEx.FLASH_SYNC_SPEED_IN_AV_MODE: return cfn_FlashSyncSpeedInAvMode;
                    case CFnEx.LONG_EXP_NOISE_REDUCTION: return cfn_LongExpNoiseReduction;
                    case CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION: return cfn_HighIsoSpeedNoiseReduction;
                    case CFnEx.HIGHLIGHT_TONE_PRIORITY: return cfn_HighlightTonePriority;
                    case CFnEx.ETTL_II_FLASH_METERING: return cfn_EttlIiFlashMetering;
                    case CFnEx.SHUTTER_CURTAIN_SYNC: return cfn_ShutterCurtainSync;
                    case CFnEx.FLASH_FIRING: return cfn_FlashFiring;
                    case CFnEx.VIEWFINDER_INFO_DURING_EXP: return cfn_ViewfinderInfoDuringExp;
                    case CFnEx.LCD_PANEL_ILLUMI_DURING_BULB: return cfn_LcdPanelIllumiDuringBulb;
                    case CFnEx.INFO_BUTTON_WHEN_SHOOTING: return cfn_InfoButtonWhenShooting;
                    case CFnEx.USM_LENS_ELECTRONIC_MF: return cfn_UusmLensElectronicMf;
                    case CFnEx.AI_SERVO_TRACKING_SENSITIVITY: return cfn_AiServoTrackingSensitivity;
                    case CFnEx.AI_SERVO_1ST_2ND_IMG_PRIORITY: return cfn_AiServo1st2ndImgPriority;
                    case CFnEx.AI_SERVO_AF_TRACKING_METHOD: return cfn_AiServoAfTrackingMethod;
                    case CFnEx.LENS_DRIVE_WHEN_AF_IMPOSSIBLE: return cfn_LensDriveWhenAfImpossible;
                    case CFnEx.LENS_AF_STOP_BUTTON_FUNCTION: return cfn_LensAfStopButtonFunction;
                    // Five-element array, so up to 20 bytes are meaningful when it is written.
                    case CFnEx.AF_MICROADJUSTMENT: return cfn_AfMicroadjustment;
                    case CFnEx.AF_EXPANSION_WSELECTED_PT: return cfn_AfExpansionWselectedPt;
                    case CFnEx.SELECTABLE_AF_POINT: return cfn_SelectableAfPoint;
                    case CFnEx.AF_POINT_AUTO_SELECTION: return cfn_AfPointAutoSelection;
                    case CFnEx.SWITCH_TO_REGISTERED_AF_POINT: return cfn_SwitchToRegisterdAfPoint;
                    case CFnEx.AF_POINT_DISPLAY_DURING_FOCUS: return cfn_AfPointDisplayDuringFocus;
                    case CFnEx.AF_POINT_BRIGHTNESS: return cfn_AfPointBrightness;
                    case CFnEx.AF_ASSIST_BEAM_FIRING: return cfn_AfAssistBeamFiring;
                    // This field also feeds IsMirrorUp, which is true only when it is nonzero and
                    // the inherited EvfOutputDevice is zero.
                    case CFnEx.MIRROR_LOCKUP: return cfn_MirrorLockup;
                    case CFnEx.CONTINUOUS_SHOOTING_SPEED: return cfn_ContinuousShootingSpeed;
                    case CFnEx.LIMIT_CONTINUOUS_COUNT: return cfn_LimitContinuousCount;
                    case CFnEx.SHUTTER_BUTTON_AF_ON_BUTTON: return cfn_ShutterButtonAfOnButton;
                    case CFnEx.AF_ON_AE_LOCK_BUTTON_SWITCH: return cfn_AfOnAeLockButtonSwitch;
                    case CFnEx.QUICK_CONTROL_DIAL_IN_METER: return cfn_QuickControlDialIinMeter;
                    case CFnEx.SET_BUTTON_WHEN_SHOOTING: return cfn_SetButtonWhenShooting;
                    case CFnEx.TV_AV_SETTING_FOR_MANUAL_EXP: return cfn_TvAvSettingForManualExp;
                    case CFnEx.DIAL_DIRECTION_DURING_TV_AV: return cfn_DialDirectionDuringTvAv;
                    case CFnEx.AV_SETTING_WITHOUT_LENS: return cfn_AvSettingWithoutLens;
                    case CFnEx.WB_MEDIA_IMAGE_SIZE_SETTING: return cfn_WbMediaImageSizeSetting;
                    case CFnEx.PROTECT_MIC_BUTTON_FUNCTION: return cfn_ProtectMicButtonFunction;
                    case CFnEx.BUTTON_FUNCTION_WHEN_SUB_OFF: return cfn_ButtonFunctionWhenSubOff;
                    case CFnEx.FOCUSING_SCREEN: return cfn_FocusingScreen;
                    case CFnEx.TIMER_LENGTH_FOR_TIMER: return cfn_TimerLengthForTimer;
                    case CFnEx.SHORTENED_RELEASE_TIME_LAG: return cfn_ShortenedReleaseTimeLag;
                    // Also exposed through CFn_AddAaspectRatioInformation and the "aspect" entry
                    // of SpecialProperty; all three read the same field.
                    case CFnEx.ADD_ASPECT_RATIO_INFORMATION: return cfn_AddAaspectRatioInformation;
                    case CFnEx.ADD_ORIGINAL_DECISION_DATA: return cfn_AddOriginalDecisionData;
                    case CFnEx.LIVE_VIEW_EXPOSURE_SIMULATION: return cfn_LiveViewExposureSimulation;
                }
            }
            // Reached both for non-CFn IDs and for CFn numbers without a case above, so unlisted
            // custom functions are read from the base class rather than from this cache.
            return base.getProperty(propertyID, param);
        }

        /// <summary>
        /// カメラの各種の設定を変更します。
        /// </summary>
        /// <param name="propertyID">プロパティのID</param>
        /// <param name="param">プロパティの引数</param>
        /// <param name="ptr">データへのポインタ</param>
        /// <param name="size">データのバイト数</param>
        public override void setProperty(uint propertyID, int param, IntPtr ptr, int size)
        {
            // CFn writes are handled entirely here and never reach the base class, unlike
            // getProperty, which forwards unknown CFn numbers.
            if (propertyID == EDSDKLib.EDSDK.PropID_CFn)
            {
                // Stays empty unless a case below names a watched setting; the empty string is the
                // no-notification marker tested after the switch.
                string specialProperty = String.Empty;
                CFnEx cfn = (CFnEx)param;
                switch (cfn)
                {
                    // Single-value settings read exactly one 32-bit int from ptr with
                    // PtrToStructure, and size is not consulted, so the buffer must hold at least
                    // four bytes.
                    case CFnEx.EXPOSURE_LEVEL_INCREMENTS: cfn_ExposureLevelIncrements = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.ISOSPEED_SETTING_INCREMENTS: cfn_IsospeedSettingIncrements = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    // Array settings copy size / 4 ints into the existing array in place. A
                    // 12-byte buffer copies 3 ints and fills this array. An 8-byte buffer updates
                    // only the first two and keeps the third. A trailing partial int is dropped,
                    // so size 10 copies 2. Size may be at most 12 here, because Marshal.Copy
                    // throws when the count exceeds the array's room.
                    case CFnEx.SET_ISO_SPEED_RANGE: System.Runtime.InteropServices.Marshal.Copy(ptr, cfn_SetIsoSpeedRange, 0, size / 4); break;
                    case CFnEx.BRACKETING_AUTO_CANCEL: cfn_BracketingAutoCancel = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    // Bracketing sequence and, on the next line, the shot count are watched. The
                    // names they set are recognised by DownloadSpecialProperty, while
                    // SpecialProperty leaves them to the base class.
                    case CFnEx.BRACKETING_SEQUENCE: cfn_BracketingSequence = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); specialProperty = "bracketing sequence"; break;
                    case CFnEx.NUMBER_OF_BRACKETED_SHOTS: cfn_NumberOfBracketedShots = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); specialProperty = "number of bracketed shots"; break;
                    case CFnEx.SPOT_METER_LINK_TO_AF_POINT: cfn_SpotMeterLinkToAfPoint = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.SAFETY_SHIFT: cfn_SafetyShift = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    // Two-element array, as is the metering-mode array on the next line; at most 8
                    // bytes are accepted.
                    case CFnEx.SELECT_USABLE_SHOOTING_MODES: System.Runtime.InteropServices.Marshal.Copy(ptr, cfn_SelectUsableShootingModes, 0, size / 4); break;
                    case CFnEx.SELECT_USABLE_METERING_MODES: System.Runtime.InteropServices.Marshal.Copy(ptr, cfn_SelectUsable_meteringModes, 0, size / 4); break;
                    case CFnEx.EXPOSURE_MODE_IN_MANUAL_EXPO: cfn_ExposureModeInManualExpo = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.SET_SHUTTER_SPEED_RANGE: System.Runtime.InteropServices.Marshal.Copy(ptr, cfn_SetShutterSpeedRange, 0, size / 4); break;
                    case CFnEx.SET_APERTURE_VALUE_RANGE: System.Runtime.InteropServices.Marshal.Copy(ptr, cfn_SetApertureValueRange, 0, size / 4); break;
                    case CFnEx.APPLY_SHOOTING_METERING_MODE: System.Runtime.InteropServices.Marshal.Copy(ptr, cfn_ApplyShootingMeteringMode, 0, size / 4); break;
                    case CFnEx.FLASH_SYNC_SPEED_IN_AV_MODE: cfn_FlashSyncSpeedInAvMode = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.LONG_EXP_NOISE_REDUCTION: cfn_LongExpNoiseReduction = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.HIGH_ISO_SPEED_NOISE_REDUCTION: cfn_HighIsoSpeedNoiseReduction = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    // Watched, and also answered directly by SpecialProperty under the same name.
                    case CFnEx.HIGHLIGHT_TONE_PRIORITY: cfn_HighlightTonePriority = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); specialProperty = "highlight tone priority"; break;
                    case CFnEx.ETTL_II_FLASH_METERING: cfn_EttlIiFlashMetering = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.SHUTTER_CURTAIN_SYNC: cfn_ShutterCurtainSync = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.FLASH_FIRING: cfn_FlashFiring = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.VIEWFINDER_INFO_DURING_EXP: cfn_ViewfinderInfoDuringExp = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.LCD_PANEL_ILLUMI_DURING_BULB: cfn_LcdPanelIllumiDuringBulb = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.INFO_BUTTON_WHEN_SHOOTING: cfn_InfoButtonWhenShooting = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.USM_LENS_ELECTRONIC_MF: cfn_UusmLensElectronicMf = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.AI_SERVO_TRACKING_SENSITIVITY: cfn_AiServoTrackingSensitivity = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.AI_SERVO_1ST_2ND_IMG_PRIORITY: cfn_AiServo1st2ndImgPriority = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.AI_SERVO_AF_TRACKING_METHOD: cfn_AiServoAfTrackingMethod = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.LENS_DRIVE_WHEN_AF_IMPOSSIBLE: cfn_LensDriveWhenAfImpossible = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.LENS_AF_STOP_BUTTON_FUNCTION: cfn_LensAfStopButtonFunction = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    // At most 20 bytes (5 ints) fit this array.
                    case CFnEx.AF_MICROADJUSTMENT: System.Runtime.InteropServices.Marshal.Copy(ptr, cfn_AfMicroadjustment, 0, size / 4); break;
                    case CFnEx.AF_EXPANSION_WSELECTED_PT: cfn_AfExpansionWselectedPt = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.SELECTABLE_AF_POINT: cfn_SelectableAfPoint = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.AF_POINT_AUTO_SELECTION: cfn_AfPointAutoSelection = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.SWITCH_TO_REGISTERED_AF_POINT: cfn_SwitchToRegisterdAfPoint = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.AF_POINT_DISPLAY_DURING_FOCUS: cfn_AfPointDisplayDuringFocus = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.AF_POINT_BRIGHTNESS: cfn_AfPointBrightness = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.AF_ASSIST_BEAM_FIRING: cfn_AfAssistBeamFiring = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    // Watched under the name "mirrorup", which UploadSpecialProperty and
                    // DownloadSpecialProperty both accept.
                    case CFnEx.MIRROR_LOCKUP: cfn_MirrorLockup = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); specialProperty = "mirrorup"; break;
                    // Three-element array; the continuous-count limit on the next line holds two,
                    // and the self-timer array further down holds four.
                    case CFnEx.CONTINUOUS_SHOOTING_SPEED: System.Runtime.InteropServices.Marshal.Copy(ptr, cfn_ContinuousShootingSpeed, 0, size / 4); break;
                    case CFnEx.LIMIT_CONTINUOUS_COUNT: System.Runtime.InteropServices.Marshal.Copy(ptr, cfn_LimitContinuousCount, 0, size / 4); break;
                    case CFnEx.SHUTTER_BUTTON_AF_ON_BUTTON: cfn_ShutterButtonAfOnButton = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.AF_ON_AE_LOCK_BUTTON_SWITCH: cfn_AfOnAeLockButtonSwitch = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.QUICK_CONTROL_DIAL_IN_METER: cfn_QuickControlDialIinMeter = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.SET_BUTTON_WHEN_SHOOTING: cfn_SetButtonWhenShooting = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.TV_AV_SETTING_FOR_MANUAL_EXP: cfn_TvAvSettingForManualExp = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.DIAL_DIRECTION_DURING_TV_AV: cfn_DialDirectionDuringTvAv = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.AV_SETTING_WITHOUT_LENS: cfn_AvSettingWithoutLens = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.WB_MEDIA_IMAGE_SIZE_SETTING: cfn_WbMediaImageSizeSetting = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.PROTECT_MIC_BUTTON_FUNCTION: cfn_ProtectMicButtonFunction = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.BUTTON_FUNCTION_WHEN_SUB_OFF: cfn_ButtonFunctionWhenSubOff = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.FOCUSING_SCREEN: cfn_FocusingScreen = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    case CFnEx.TIMER_LENGTH_FOR_TIMER: System.Runtime.InteropServices.Marshal.Copy(ptr, cfn_TimerLengthForTimer, 0, size / 4); break;
                    case CFnEx.SHORTENED_RELEASE_TIME_LAG: cfn_ShortenedReleaseTimeLag = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    // Watched as "aspect", the name used for this setting by SpecialProperty,
                    // DownloadSpecialProperty and UploadSpecialProperty.
                    case CFnEx.ADD_ASPECT_RATIO_INFORMATION: cfn_AddAaspectRatioInformation = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); specialProperty = "aspect"; break;
                    case CFnEx.ADD_ORIGINAL_DECISION_DATA: cfn_AddOriginalDecisionData = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); break;
                    // The notification name is capitalised differently from the others and must be
                    // used in exactly this form elsewhere.
                    case CFnEx.LIVE_VIEW_EXPOSURE_SIMULATION: cfn_LiveViewExposureSimulation = (int)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(int)); specialProperty = "Live view exposure simulation"; break;
                }
                // Notification happens only after the field has been assigned, so the value read
                // back through getProperty is the new one. CFn numbers with no case leave
                // specialProperty empty and are dropped without storing anything and without
                // notifying.
                if (specialProperty != String.Empty)
                {
                    // Passes the watched name, the byte count received and the value re-read
                    // through getProperty, which for every watched setting here is a boxed int.
                    notifySpecialPropertyChanged(new SpecialPropertyChangedEventArgs(specialProperty, size, this.getProperty(propertyID, param)));
                }
                // Returning here keeps all CFn data, including numbers with no case above, out of
                // base.setProperty.
                return;
            }
            // Non-CFn properties are stored by the base class.
            base.setProperty(propertyID, param, ptr, size);
        }

        /// <summary>
        /// 変更監視中の属性をダウンロードします。
        /// </summary>
        /// <param name="specialProperty">属性</param>
        public override uint DownloadSpecialProperty(string specialProperty)
        {
            // Maps each watched name to the CFn number the camera is queried with. setProperty
            // later casts that same number to CFnEx, so each number must equal the CFnEx value of
            // the matching case for the value to land in the intended field and raise the matching
            // notification.
            switch (specialProperty)
            {
                // The result is the EDSDK error code. EDS_ERR_OK means the value was fetched,
                // stored through setProperty and announced to listeners.
                case "Live view exposure simulation": return downloadSpaeicalProperty(specialProperty, EDSDKLib.EDSDK.PropID_CFn, 2064);
                case "aspect": return downloadSpaeicalProperty(specialProperty, EDSDKLib.EDSDK.PropID_CFn, 2062);
                case "mirrorup": return downloadSpaeicalProperty(specialProperty, EDSDKLib.EDSDK.PropID_CFn, 1551);
                case "highlight tone priority": return downloadSpaeicalProperty(specialProperty, EDSDKLib.EDSDK.PropID_CFn, 515);
                case "bracketing sequence": return downloadSpaeicalProperty(specialProperty, EDSDKLib.EDSDK.PropID_CFn, 261);
                case "number of bracketed shots": return downloadSpaeicalProperty(specialProperty, EDSDKLib.EDSDK.PropID_CFn, 262);
                default: break;
            }
            // Names outside the six watched here are downloaded by the base class.
            return base.DownloadSpecialProperty(specialProperty);
        }

        /// <summary>
        /// 変更を監視中の属性をアップロードします。
        /// </summary>
        /// <param name="specialProperty">属性</param>
        /// <param name="size">バイト数</param>
        /// <param name="data">データ</param>
        public override uint UploadSpecialProperty(string specialProperty, int size, object data)
        {
            // Only three watched names can be written from here; the bracketing settings and
            // highlight tone priority go to the base class. The CFn numbers match those used in
            // DownloadSpecialProperty.
            switch (specialProperty)
            {
                // Writes to the camera only; the cached field changes only once the value comes
                // back through setProperty, for example by a later DownloadSpecialProperty.
                case "Live view exposure simulation": return uploadSpaeicalProperty(specialProperty, EDSDKLib.EDSDK.PropID_CFn, 2064, size, data);
                case "aspect": return uploadSpaeicalProperty(specialProperty, EDSDKLib.EDSDK.PropID_CFn, 2062, size, data);
                case "mirrorup": return uploadSpaeicalProperty(specialProperty, EDSDKLib.EDSDK.PropID_CFn, 1551, size, data);
                default: break;
            }
            // Unlisted names are uploaded by the base class.
            return base.UploadSpecialProperty(specialProperty, size, data);
        }

        /// <summary>
        /// Reads one CFn setting from the camera in two EDSDK calls: first its size, then its data
        /// into an unmanaged buffer of that size. It then hands the buffer to setProperty so the
        /// value is stored and, for watched settings, announced. Returns the first non-OK error
        /// code, or EDS_ERR_OK when every step succeeded.
        /// </summary>
        private uint downloadSpaeicalProperty(string specialProperty, uint propertyID, int param)
        {
            // err starts as OK, and each later step runs only while every earlier one succeeded; a
            // failure skips the rest and is returned unchanged.
            uint err = EDSDKLib.EDSDK.EDS_ERR_OK;
            int size = 0;
            EDSDKLib.EDSDK.EdsDataType datatype = EDSDKLib.EDSDK.EdsDataType.Unknown;
            if (err == EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                // this.Camera is the inherited camera handle. size receives the byte count of the
                // CFn value, which fixes both the buffer size and, for array settings, how many
                // ints setProperty copies.
                err = EDSDKLib.EDSDK.EdsGetPropertySize(this.Camera, propertyID, param, out datatype, out size);
            }

            if (err == EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                // The unmanaged buffer is sized exactly as reported, so setProperty's size / 4
                // reflects what the camera sent.
                IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                err = EDSDKLib.EDSDK.EdsGetPropertyData(this.Camera, propertyID, param, size, ptr);
                // setProperty runs only on a successful read, so a failed read leaves the cached
                // field unchanged and raises no notification.
                if (err == EDSDKLib.EDSDK.EDS_ERR_OK)
                {
                    this.setProperty(propertyID, param, ptr, size);
                }
                // Freed whether or not the read succeeded. setProperty copies the data into
                // managed fields and notifies with a value re-read from them, so nothing refers to
                // the buffer after this.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
            }

            // The caller sees the SDK error code from whichever step stopped the sequence.
            return err;
        }

        /// <summary>
        /// Writes data for one CFn number to the camera with a single EdsSetPropertyData call and
        /// returns its error code. size is passed through as given, and setProperty is not called,
        /// so the local cache is not refreshed.
        /// </summary>
        private uint uploadSpaeicalProperty(string specialProperty, uint propertyID, int param, int size, object data)
        {
            // Same error-chaining pattern as the download helper, here guarding a single call.
            uint err = EDSDKLib.EDSDK.EDS_ERR_OK;

            if (err == EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                err = EDSDKLib.EDSDK.EdsSetPropertyData(this.Camera, propertyID, param, size, data);
            }

            // EDS_ERR_OK when the SDK accepted the write; any other code comes straight from
            // EdsSetPropertyData.
            return err;
        }
    }
}
