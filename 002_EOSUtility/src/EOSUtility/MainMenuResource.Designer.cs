namespace EOSUtility {
    /// <summary>
    ///   指定された型指定のリソースを検索する、厳密に型指定されたリソース クラスなどを参照します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MainMenuResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MainMenuResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EOSUtility.MainMenuResource", typeof(MainMenuResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべての検索リソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_BACK_ACCESSORY {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_BACK_ACCESSORY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_BACK_CAMERA {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_BACK_CAMERA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_CAPTURE_C {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_CAPTURE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_CAPTURE_D {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_CAPTURE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_CAPTURE_N {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_CAPTURE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_CAPTURE_S {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_CAPTURE_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_DOWNLOAD_C {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_DOWNLOAD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_DOWNLOAD_D {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_DOWNLOAD_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_DOWNLOAD_N {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_DOWNLOAD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_DOWNLOAD_S {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_DOWNLOAD_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_FOLDER_C {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_FOLDER_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_FOLDER_D {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_FOLDER_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_FOLDER_N {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_FOLDER_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_FOLDER_S {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_FOLDER_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_OSK_CARD_C {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_OSK_CARD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_OSK_CARD_D {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_OSK_CARD_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_OSK_CARD_N {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_OSK_CARD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_OSK_CARD_S {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_OSK_CARD_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_OSK_VERIFY_C {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_OSK_VERIFY_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_OSK_VERIFY_D {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_OSK_VERIFY_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_OSK_VERIFY_N {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_OSK_VERIFY_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_OSK_VERIFY_S {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_OSK_VERIFY_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_PSE_C {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_PSE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_PSE_D {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_PSE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_PSE_N {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_PSE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_PSE_S {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_PSE_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_SELECT_DOWNLOAD_C {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_SELECT_DOWNLOAD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_SELECT_DOWNLOAD_D {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_SELECT_DOWNLOAD_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_SELECT_DOWNLOAD_N {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_SELECT_DOWNLOAD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_SELECT_DOWNLOAD_S {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_SELECT_DOWNLOAD_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_TAB_ACCESSORY_N {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_TAB_ACCESSORY_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_TAB_ACCESSORY_S {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_TAB_ACCESSORY_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_TAB_CAMERA_N {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_TAB_CAMERA_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_TAB_CAMERA_S {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_TAB_CAMERA_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_TABSelect_ACCESSORY_F {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_TABSelect_ACCESSORY_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_TABSelect_ACCESSORY_N {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_TABSelect_ACCESSORY_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_TABSelect_CAMERA_F {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_TABSelect_CAMERA_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_TABSelect_CAMERA_N {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_TABSelect_CAMERA_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_WFT_C {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_WFT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_WFT_D {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_WFT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_WFT_N {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_WFT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_WFT_N1 {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_WFT_N1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MAIN_WFT_S {
            get {
                object obj = ResourceManager.GetObject("EU_MAIN_WFT_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 (Bitmap) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SPLASH_BACK {
            get {
                object obj = ResourceManager.GetObject("EU_SPLASH_BACK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
