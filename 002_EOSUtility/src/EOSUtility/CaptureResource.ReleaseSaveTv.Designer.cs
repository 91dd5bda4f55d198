#pragma warning disable 1591

namespace EOSUtility {
    
    
    /// <summary>
    ///   指定された型が厳密に型指定されたリソース クラスです。文字列を検索するなどのために、このクラスは ResGen
    ///   または Visual Studio のようなツールを使用して StronglyTypedResourceBuilder クラスから自動的に生成されます。
    ///   メンバーを追加または削除するには、.ResX ファイルを編集してから、/str オプションを指定して ResGen
    ///   を再度実行するか、または VS プロジェクトをビルドし直します。
    /// </summary>
    internal partial class CaptureResource {
        
        internal static System.Drawing.Bitmap EU_POINT_STEP_N {
            get {
                object obj = ResourceManager.GetObject("EU_POINT_STEP_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_POINT_STEP_R {
            get {
                object obj = ResourceManager.GetObject("EU_POINT_STEP_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_PROGRESSBAR {
            get {
                object obj = ResourceManager.GetObject("EU_PROGRESSBAR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_PULLDOWN_MARK_C {
            get {
                object obj = ResourceManager.GetObject("EU_PULLDOWN_MARK_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_PULLDOWN_MARK_D {
            get {
                object obj = ResourceManager.GetObject("EU_PULLDOWN_MARK_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_PULLDOWN_MARK_N {
            get {
                object obj = ResourceManager.GetObject("EU_PULLDOWN_MARK_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_PULLDOWN_MARK_R {
            get {
                object obj = ResourceManager.GetObject("EU_PULLDOWN_MARK_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RAW_ICON16 {
            get {
                object obj = ResourceManager.GetObject("EU_RAW_ICON16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RAW_JPG_ICON16 {
            get {
                object obj = ResourceManager.GetObject("EU_RAW_JPG_ICON16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RELEASE_C {
            get {
                object obj = ResourceManager.GetObject("EU_RELEASE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RELEASE_D {
            get {
                object obj = ResourceManager.GetObject("EU_RELEASE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RELEASE_M {
            get {
                object obj = ResourceManager.GetObject("EU_RELEASE_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RELEASE_N {
            get {
                object obj = ResourceManager.GetObject("EU_RELEASE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RELEASE_R {
            get {
                object obj = ResourceManager.GetObject("EU_RELEASE_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_0_C {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_0_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_0_D {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_0_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_0_N {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_0_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_0_R {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_0_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_180_C {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_180_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_180_D {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_180_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_180_N {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_180_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_180_R {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_180_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_270_C {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_270_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_270_D {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_270_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_270_N {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_270_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_270_R {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_270_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_90_C {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_90_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_90_D {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_90_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_90_N {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_90_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_90_R {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_90_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_D {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ROTATE_BTN_M {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_BTN_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_BTN_C {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_BTN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_BTN_D {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_BTN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_BTN_N {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_BTN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_BTN_R {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_BTN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_CARD_C {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_CARD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_CARD_D {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_CARD_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_CARD_N {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_CARD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_CARD_R {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_CARD_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_PC_C {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_PC_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_PC_CARD_C {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_PC_CARD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_PC_CARD_D {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_PC_CARD_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_PC_CARD_N {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_PC_CARD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_PC_CARD_R {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_PC_CARD_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_PC_D {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_PC_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_PC_N {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_PC_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_PC_NOCARD_C {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_PC_NOCARD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_PC_NOCARD_D {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_PC_NOCARD_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_PC_NOCARD_N {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_PC_NOCARD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_PC_NOCARD_R {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_PC_NOCARD_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_PC_R {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_PC_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_SET_CARD_C {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_SET_CARD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_SET_CARD_N {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_SET_CARD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_SET_CARD_R {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_SET_CARD_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_SET_PC_C {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_SET_PC_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_SET_PC_CARD_C {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_SET_PC_CARD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_SET_PC_CARD_N {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_SET_PC_CARD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_SET_PC_CARD_R {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_SET_PC_CARD_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_SET_PC_N {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_SET_PC_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_SET_PC_NOCARD_C {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_SET_PC_NOCARD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_SET_PC_NOCARD_N {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_SET_PC_NOCARD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_SET_PC_NOCARD_R {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_SET_PC_NOCARD_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SAVE_SET_PC_R {
            get {
                object obj = ResourceManager.GetObject("EU_SAVE_SET_PC_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_BACKGROUND {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_BACKGROUND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_MAX_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_MAX_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_MAX_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_MAX_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_MAX_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_MAX_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_MAX_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_MAX_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_MIN_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_MIN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_MIN_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_MIN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_MIN_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_MIN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_MIN_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_MIN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_MINUS_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_MINUS_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_MINUS_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_MINUS_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_MINUS_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_MINUS_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_MINUS_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_MINUS_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_PLUS_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_PLUS_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_PLUS_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_PLUS_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_PLUS_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_PLUS_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_AEB_PLUS_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_AEB_PLUS_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_BACK {
            get {
                object obj = ResourceManager.GetObject("EU_SET_BACK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_MAX_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_MAX_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_MAX_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_MAX_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_MAX_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_MAX_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_MAX_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_MAX_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_MIN_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_MIN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_MIN_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_MIN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_MIN_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_MIN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_MIN_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_MIN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_MINUS_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_MINUS_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_MINUS_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_MINUS_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_MINUS_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_MINUS_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_MINUS_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_MINUS_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_PLUS_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_PLUS_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_PLUS_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_PLUS_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_PLUS_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_PLUS_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_COMP_PLUS_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_COMP_PLUS_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_END_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_END_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_END_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_END_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_END_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_END_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_END_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_END_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_MIRRORUP_BTN_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_MIRRORUP_BTN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_MIRRORUP_BTN_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_MIRRORUP_BTN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_MIRRORUP_BTN_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_MIRRORUP_BTN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_MIRRORUP_BTN_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_MIRRORUP_BTN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_NEXT_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_NEXT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_NEXT_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_NEXT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_NEXT_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_NEXT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_NEXT_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_NEXT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_PREV_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_PREV_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_PREV_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_PREV_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_PREV_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_PREV_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_PREV_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_PREV_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_TOP_C {
            get {
                object obj = ResourceManager.GetObject("EU_SET_TOP_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_TOP_D {
            get {
                object obj = ResourceManager.GetObject("EU_SET_TOP_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_Top_N {
            get {
                object obj = ResourceManager.GetObject("EU_SET_Top_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SET_TOP_R {
            get {
                object obj = ResourceManager.GetObject("EU_SET_TOP_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SWITCH_M {
            get {
                object obj = ResourceManager.GetObject("EU_SWITCH_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_TIMER_C {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_TIMER_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_TIMER_D {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_TIMER_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_TIMER_N {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_TIMER_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_TIMER_R {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_TIMER_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TV_BULB_C {
            get {
                object obj = ResourceManager.GetObject("EU_TV_BULB_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TV_BULB_D {
            get {
                object obj = ResourceManager.GetObject("EU_TV_BULB_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TV_BULB_N {
            get {
                object obj = ResourceManager.GetObject("EU_TV_BULB_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TV_BULB_R {
            get {
                object obj = ResourceManager.GetObject("EU_TV_BULB_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
