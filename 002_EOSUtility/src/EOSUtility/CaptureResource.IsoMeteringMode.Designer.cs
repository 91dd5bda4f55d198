#pragma warning disable 1591

namespace EOSUtility {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder という
    // クラスによって ResGen または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class CaptureResource {
        
        internal static System.Drawing.Bitmap EU_ISO_L_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_L_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_L_D {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_L_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_L_N {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_L_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_L_R {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_L_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_L_T {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_L_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_PANEL_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_PANEL_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_PANEL_D {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_PANEL_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_PANEL_N {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_PANEL_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_PANEL_R {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_PANEL_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SCALE {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SCALE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_10000_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_10000_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_12800_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_12800_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_25600_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_25600_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_AUTO_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_AUTO_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_DPLS_10000_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_DPLS_10000_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_DPLS_12800_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_DPLS_12800_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_DPLS_25600_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_DPLS_25600_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_DPLS_AUTO_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_DPLS_AUTO_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_DPLS_PANEL {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_DPLS_PANEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_DPLS_PANEL_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_DPLS_PANEL_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_H_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_H_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_H_C1 {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_H_C1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_H1_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_H1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_H2_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_H2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_H3_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_H3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_L_C {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_L_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_L_C1 {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_L_C1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ISO_SET_PANEL {
            get {
                object obj = ResourceManager.GetObject("EU_ISO_SET_PANEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JPG_ICON16 {
            get {
                object obj = ResourceManager.GetObject("EU_JPG_ICON16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BACK {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BACK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN_C {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN_D {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN_F {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN_N {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN_R {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN_T {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN2_C {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN2_D {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN2_F {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN2_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN2_N {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN2_R {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN2_SC {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN2_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTN2_SR {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTN2_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTNH_C {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTNH_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTNH_D {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTNH_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTNH_F {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTNH_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTNH_N {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTNH_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTNH_R {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTNH_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_JUMP_BTNH_T {
            get {
                object obj = ResourceManager.GetObject("EU_JUMP_BTNH_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_KELVIN_PANEL_C {
            get {
                object obj = ResourceManager.GetObject("EU_KELVIN_PANEL_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_KELVIN_PANEL_D {
            get {
                object obj = ResourceManager.GetObject("EU_KELVIN_PANEL_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_KELVIN_PANEL_N {
            get {
                object obj = ResourceManager.GetObject("EU_KELVIN_PANEL_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_KELVIN_PANEL_R {
            get {
                object obj = ResourceManager.GetObject("EU_KELVIN_PANEL_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_KELVIN_SET_PANEL {
            get {
                object obj = ResourceManager.GetObject("EU_KELVIN_SET_PANEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_CENTER_C {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_CENTER_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_CENTER_D {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_CENTER_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_CENTER_N {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_CENTER_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_CENTER_R {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_CENTER_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_EVALUTION_C {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_EVALUTION_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_EVALUTION_D {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_EVALUTION_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_EVALUTION_N {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_EVALUTION_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_EVALUTION_R {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_EVALUTION_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_PANEL_N {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_PANEL_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_POINT_C {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_POINT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_POINT_D {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_POINT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_POINT_N {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_POINT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_POINT_R {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_POINT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SET_CENTER_C {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SET_CENTER_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SET_CENTER_N {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SET_CENTER_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SET_CENTER_R {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SET_CENTER_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SET_EVALUTION_C {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SET_EVALUTION_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SET_EVALUTION_N {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SET_EVALUTION_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SET_EVALUTION_R {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SET_EVALUTION_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SET_POINT_C {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SET_POINT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SET_POINT_N {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SET_POINT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SET_POINT_R {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SET_POINT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SET_SPOT_C {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SET_SPOT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SET_SPOT_N {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SET_SPOT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SET_SPOT_R {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SET_SPOT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SPOT_C {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SPOT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SPOT_D {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SPOT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SPOT_N {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SPOT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_METERING_SPOT_R {
            get {
                object obj = ResourceManager.GetObject("EU_METERING_SPOT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MIRROR_UP_D {
            get {
                object obj = ResourceManager.GetObject("EU_MIRROR_UP_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MIRROR_UP_H_N {
            get {
                object obj = ResourceManager.GetObject("EU_MIRROR_UP_H_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MIRROR_UP_N {
            get {
                object obj = ResourceManager.GetObject("EU_MIRROR_UP_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_A_DEP_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_A_DEP_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_A_DEP_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_A_DEP_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_A_DEP_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_A_DEP_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_A_DEP_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_A_DEP_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_AUTO_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_AUTO_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_AUTO_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_AUTO_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_AUTO_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_AUTO_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_AUTO_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_AUTO_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_AV_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_AV_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_AV_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_AV_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_AV_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_AV_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_AV_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_AV_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_BULB_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_BULB_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_BULB_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_BULB_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_BULB_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_BULB_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_BULB_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_BULB_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_CLOSE_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_CLOSE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_CLOSE_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_CLOSE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_CLOSE_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_CLOSE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_CLOSE_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_CLOSE_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_CREATIVE_AUTO_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_CREATIVE_AUTO_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_CREATIVE_AUTO_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_CREATIVE_AUTO_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_CREATIVE_AUTO_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_CREATIVE_AUTO_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_CREATIVE_AUTO_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_CREATIVE_AUTO_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_DEP_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_DEP_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_DEP_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_DEP_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_DEP_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_DEP_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_DEP_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_DEP_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_M_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_M_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_M_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_M_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_M_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_M_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_M_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_M_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_MOVIE_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_MOVIE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_MOVIE_MANUAL_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_MOVIE_MANUAL_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_MOVIE_MANUAL_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_MOVIE_MANUAL_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_MOVIE_MANUAL_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_MOVIE_MANUAL_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_MOVIE_MANUAL_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_MOVIE_MANUAL_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_MOVIE_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_MOVIE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_NIGHT_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_NIGHT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_NIGHT_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_NIGHT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_NIGHT_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_NIGHT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_NIGHT_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_NIGHT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_P_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_P_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_P_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_P_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
