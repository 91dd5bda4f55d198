#pragma warning disable 1591

namespace EOSUtility {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class CaptureResource {
        
        internal static System.Drawing.Bitmap EU_MODE_P_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_P_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_P_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_P_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_PANEL_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_PANEL_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_MODE_PORT_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_PORT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_PORT_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_PORT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_PORT_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_PORT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_PORT_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_PORT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SCENERY_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SCENERY_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SCENERY_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SCENERY_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SCENERY_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SCENERY_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SCENERY_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SCENERY_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_AV_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_AV_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_AV_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_AV_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_AV_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_AV_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_BULB_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_BULB_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_BULB_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_BULB_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_BULB_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_BULB_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_M_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_M_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_M_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_M_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_M_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_M_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_P_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_P_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_P_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_P_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_P_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_P_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_MODE_SET_TV_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_TV_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_TV_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_TV_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SET_TV_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SET_TV_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SPORTS_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SPORTS_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SPORTS_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SPORTS_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SPORTS_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SPORTS_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_SPORTS_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_SPORTS_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_STOROBO_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_STOROBO_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_STOROBO_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_STOROBO_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_STOROBO_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_STOROBO_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_STOROBO_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_STOROBO_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_TV_C {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_TV_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_TV_D {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_TV_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_TV_N {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_TV_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MODE_TV_R {
            get {
                object obj = ResourceManager.GetObject("EU_MODE_TV_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MOVIE_BTN_C {
            get {
                object obj = ResourceManager.GetObject("EU_MOVIE_BTN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MOVIE_BTN_D {
            get {
                object obj = ResourceManager.GetObject("EU_MOVIE_BTN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MOVIE_BTN_F {
            get {
                object obj = ResourceManager.GetObject("EU_MOVIE_BTN_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MOVIE_BTN_N {
            get {
                object obj = ResourceManager.GetObject("EU_MOVIE_BTN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MOVIE_BTN_R {
            get {
                object obj = ResourceManager.GetObject("EU_MOVIE_BTN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MOVIE_BTN_SC {
            get {
                object obj = ResourceManager.GetObject("EU_MOVIE_BTN_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MOVIE_BTN_SR {
            get {
                object obj = ResourceManager.GetObject("EU_MOVIE_BTN_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MOVIE_ICON16 {
            get {
                object obj = ResourceManager.GetObject("EU_MOVIE_ICON16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MUP_CHECK_OFF_D {
            get {
                object obj = ResourceManager.GetObject("EU_MUP_CHECK_OFF_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MUP_CHECK_OFF_N {
            get {
                object obj = ResourceManager.GetObject("EU_MUP_CHECK_OFF_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MUP_CHECK_OFF_R {
            get {
                object obj = ResourceManager.GetObject("EU_MUP_CHECK_OFF_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MUP_CHECK_ON_C {
            get {
                object obj = ResourceManager.GetObject("EU_MUP_CHECK_ON_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MUP_CHECK_ON_R {
            get {
                object obj = ResourceManager.GetObject("EU_MUP_CHECK_ON_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_1OLC_0_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_1OLC_0_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_1OLC_1_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_1OLC_1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_1OLC_2_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_1OLC_2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_1OLC_3_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_1OLC_3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_1OLC_4_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_1OLC_4_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_1OLC_5_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_1OLC_5_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_1OLC_6_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_1OLC_6_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_1OLC_7_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_1OLC_7_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_1OLC_8_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_1OLC_8_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_1OLC_9_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_1OLC_9_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_1OLC_BACK_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_1OLC_BACK_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_1OLC_COLON_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_1OLC_COLON_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_0_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_0_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_0_D {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_0_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_0_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_0_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_0_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_0_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_1_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_1_D {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_1_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_1_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_1_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_1_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_1PX_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_1PX_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_1PX_D {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_1PX_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_1PX_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_1PX_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_1PX_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_1PX_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_2_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_2_D {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_2_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_2_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_3_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_3_D {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_3_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_3_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_3_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_4_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_4_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_4_D {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_4_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_4_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_4_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_4_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_4_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_5_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_5_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_5_D {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_5_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_5_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_5_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_5_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_5_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_6_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_6_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_6_D {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_6_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_6_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_6_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_6_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_6_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_7_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_7_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_7_D {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_7_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_7_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_7_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_7_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_7_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_8_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_8_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_8_D {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_8_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_8_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_8_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_8_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_8_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_9_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_9_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_9_D {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_9_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_9_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_9_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_9_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_9_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_S0_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_S0_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_S0_D {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_S0_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_S0_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_S0_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_2OLC_S0_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_2OLC_S0_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_0_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_0_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_1_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_1PX_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_1PX_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_2_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_3_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_4_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_4_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_5_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_5_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_6_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_6_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_7_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_7_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_8_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_8_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_9_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_9_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_S0_C {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_S0_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_S0_C1 {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_S0_C1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_S0_N {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_S0_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_NUM_SET_2OLC_S0_R {
            get {
                object obj = ResourceManager.GetObject("EU_NUM_SET_2OLC_S0_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_POINT_SET_STEP_C {
            get {
                object obj = ResourceManager.GetObject("EU_POINT_SET_STEP_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_POINT_STEP_C {
            get {
                object obj = ResourceManager.GetObject("EU_POINT_STEP_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_POINT_STEP_D {
            get {
                object obj = ResourceManager.GetObject("EU_POINT_STEP_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

    }
}

#pragma warning restore 1591
