namespace EOSUtility {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class CaptureResource {
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP2_R {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP3_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP3_D {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP3_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP3_N {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP3_R {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP4_1_2_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP4_1_2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP4_1_2_D {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP4_1_2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP4_1_2_N {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP4_1_2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP4_1_2_R {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP4_1_2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP4_1_3_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP4_1_3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP4_1_3_D {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP4_1_3_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP4_1_3_N {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP4_1_3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP4_1_3_R {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP4_1_3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP7_1_2_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP7_1_2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP7_1_2_D {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP7_1_2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP7_1_2_N {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP7_1_2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP7_1_2_R {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP7_1_2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP7_1_3_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP7_1_3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP7_1_3_D {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP7_1_3_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP7_1_3_N {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP7_1_3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP7_1_3_R {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP7_1_3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP8_1_2_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP8_1_2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP8_1_2_D {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP8_1_2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP8_1_2_N {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP8_1_2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP8_1_2_R {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP8_1_2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP8_1_3_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP8_1_3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP8_1_3_D {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP8_1_3_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP8_1_3_N {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP8_1_3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_PANEL_STEP8_1_3_R {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_PANEL_STEP8_1_3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_POINT_SET_STEP2_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_POINT_SET_STEP2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_POINT_SET_STEP3_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_POINT_SET_STEP3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_POINT_STEP2_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_POINT_STEP2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_POINT_STEP2_D {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_POINT_STEP2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_POINT_STEP2_N {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_POINT_STEP2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_POINT_STEP2_R {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_POINT_STEP2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_POINT_STEP3_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_POINT_STEP3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_POINT_STEP3_D {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_POINT_STEP3_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_POINT_STEP3_N {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_POINT_STEP3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_POINT_STEP3_R {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_POINT_STEP3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_SET_ARROW_LEFT_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_SET_ARROW_LEFT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_SET_ARROW_RIGHT_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_SET_ARROW_RIGHT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXP_SET_PANEL_STEP2_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXP_SET_PANEL_STEP2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_FLASH_CHARGING_N {
            get {
                object obj = ResourceManager.GetObject("EU_FLASH_CHARGING_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_FOLDERNAME_N {
            get {
                object obj = ResourceManager.GetObject("EU_FOLDERNAME_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_FOOTERLINE {
            get {
                object obj = ResourceManager.GetObject("EU_FOOTERLINE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_HANDLE {
            get {
                object obj = ResourceManager.GetObject("EU_HANDLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_L_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_L_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_L_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_L_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_L_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_L_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_L_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_L_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_LF_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_LF_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_LF_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_LF_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_LF_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_LF_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_LF_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_LF_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_LN_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_LN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_LN_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_LN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_LN_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_LN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_LN_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_LN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_M1_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_M1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_M1_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_M1_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_M1_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_M1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_M1_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_M1_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_M2_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_M2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_M2_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_M2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_M2_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_M2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_M2_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_M2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MF_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MF_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MF_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MF_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MF_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MF_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MF_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MF_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MN_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MN_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MN_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MN_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_L_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_L_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_L_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_L_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_L_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_L_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_L_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_L_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_LF_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_LF_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_LF_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_LF_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_LF_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_LF_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_LF_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_LF_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_LN_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_LN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_LN_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_LN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_LN_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_LN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_LN_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_LN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_M1_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_M1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_M1_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_M1_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_M1_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_M1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_M1_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_M1_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_M2_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_M2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_M2_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_M2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_M2_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_M2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_M2_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_M2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_MF_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_MF_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_MF_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_MF_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_MF_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_MF_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_MF_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_MF_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_MN_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_MN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_MN_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_MN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_MN_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_MN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_MN_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_MN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S1F_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S1F_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S1F_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S1F_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S1F_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S1F_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S1F_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S1F_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S1N_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S1N_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S1N_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S1N_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S1N_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S1N_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S1N_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S1N_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S2_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S2_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S2_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S2_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S3_C {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S3_D {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S3_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S3_N {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_IMG_MRAW_S3_R {
            get {
                object obj = ResourceManager.GetObject("EU_IMG_MRAW_S3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
