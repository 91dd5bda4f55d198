namespace EOSUtility {
    /// <summary>
    ///   リソース文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LiveViewResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LiveViewResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EOSUtility.LiveViewResource", typeof(LiveViewResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BLEND_RATIO_BG {
            get {
                object obj = ResourceManager.GetObject("EU_BLEND_RATIO_BG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BLEND_RATIO_MARKER_F {
            get {
                object obj = ResourceManager.GetObject("EU_BLEND_RATIO_MARKER_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BLEND_RATIO_MARKER_N {
            get {
                object obj = ResourceManager.GetObject("EU_BLEND_RATIO_MARKER_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BLEND_RATIO_MARKER_R {
            get {
                object obj = ResourceManager.GetObject("EU_BLEND_RATIO_MARKER_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BLEND_RATIO_MARKER_SC {
            get {
                object obj = ResourceManager.GetObject("EU_BLEND_RATIO_MARKER_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BLEND_RATIO_MARKER_SR {
            get {
                object obj = ResourceManager.GetObject("EU_BLEND_RATIO_MARKER_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BLEND_RATIO_POINT_R {
            get {
                object obj = ResourceManager.GetObject("EU_BLEND_RATIO_POINT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_CLICK_C {
            get {
                object obj = ResourceManager.GetObject("EU_CLICK_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_CLICK_D {
            get {
                object obj = ResourceManager.GetObject("EU_CLICK_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_CLICK_N {
            get {
                object obj = ResourceManager.GetObject("EU_CLICK_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_CLICK_R {
            get {
                object obj = ResourceManager.GetObject("EU_CLICK_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_CLICK_SC {
            get {
                object obj = ResourceManager.GetObject("EU_CLICK_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_CLICK_SN {
            get {
                object obj = ResourceManager.GetObject("EU_CLICK_SN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_CLICK_SR {
            get {
                object obj = ResourceManager.GetObject("EU_CLICK_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_FOOTERLINE {
            get {
                object obj = ResourceManager.GetObject("EU_FOOTERLINE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_HISTO_RGB_PANEL {
            get {
                object obj = ResourceManager.GetObject("EU_HISTO_RGB_PANEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_HISTO_Y_PANEL {
            get {
                object obj = ResourceManager.GetObject("EU_HISTO_Y_PANEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_INFINI {
            get {
                object obj = ResourceManager.GetObject("EU_INFINI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_KELVIN_ICON {
            get {
                object obj = ResourceManager.GetObject("EU_KELVIN_ICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LIST_BTN_LG_C {
            get {
                object obj = ResourceManager.GetObject("EU_LIST_BTN_LG_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LIST_BTN_LG_D {
            get {
                object obj = ResourceManager.GetObject("EU_LIST_BTN_LG_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LIST_BTN_LG_N {
            get {
                object obj = ResourceManager.GetObject("EU_LIST_BTN_LG_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LIST_BTN_LG_R {
            get {
                object obj = ResourceManager.GetObject("EU_LIST_BTN_LG_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LIST_DG {
            get {
                object obj = ResourceManager.GetObject("EU_LIST_DG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LIST_DG_TOP {
            get {
                object obj = ResourceManager.GetObject("EU_LIST_DG_TOP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LIST_LG {
            get {
                object obj = ResourceManager.GetObject("EU_LIST_LG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LIST_LG_TOP {
            get {
                object obj = ResourceManager.GetObject("EU_LIST_LG_TOP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LIST_TITLE {
            get {
                object obj = ResourceManager.GetObject("EU_LIST_TITLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LIST_TITLE_TOP {
            get {
                object obj = ResourceManager.GetObject("EU_LIST_TITLE_TOP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_1OLC_PANEL {
            get {
                object obj = ResourceManager.GetObject("EU_LV_1OLC_PANEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_F {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_HDL_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_HDL_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_HDL_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_HDL_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_HDL_F {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_HDL_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_HDL_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_HDL_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_HDL_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_HDL_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_HDL_SC {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_HDL_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_HDL_SR {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_HDL_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_SC {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_AFFRAME_SR {
            get {
                object obj = ResourceManager.GetObject("EU_LV_AFFRAME_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_ASPECT_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_ASPECT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_ASPECT_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_ASPECT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_ASPECT_F {
            get {
                object obj = ResourceManager.GetObject("EU_LV_ASPECT_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_ASPECT_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_ASPECT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_ASPECT_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_ASPECT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_ASPECT_SC {
            get {
                object obj = ResourceManager.GetObject("EU_LV_ASPECT_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_ASPECT_SR {
            get {
                object obj = ResourceManager.GetObject("EU_LV_ASPECT_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_BACK_BOTTOM {
            get {
                object obj = ResourceManager.GetObject("EU_LV_BACK_BOTTOM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_BACK_RIGHT {
            get {
                object obj = ResourceManager.GetObject("EU_LV_BACK_RIGHT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_BACK_TOOLBAR {
            get {
                object obj = ResourceManager.GetObject("EU_LV_BACK_TOOLBAR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_BACK_TOOLBAR_SEP {
            get {
                object obj = ResourceManager.GetObject("EU_LV_BACK_TOOLBAR_SEP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_CAMERA_MODE_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_CAMERA_MODE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_CAMERA_MODE_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_CAMERA_MODE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_CAMERA_MODE_F {
            get {
                object obj = ResourceManager.GetObject("EU_LV_CAMERA_MODE_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_CAMERA_MODE_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_CAMERA_MODE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_CAMERA_MODE_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_CAMERA_MODE_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_GRID_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_GRID_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_GRID_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_GRID_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_GRID_F {
            get {
                object obj = ResourceManager.GetObject("EU_LV_GRID_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_GRID_MENU_3_3 {
            get {
                object obj = ResourceManager.GetObject("EU_LV_GRID_MENU_3_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_GRID_MENU_6_4 {
            get {
                object obj = ResourceManager.GetObject("EU_LV_GRID_MENU_6_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_GRID_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_GRID_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_GRID_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_GRID_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_GRID_SC {
            get {
                object obj = ResourceManager.GetObject("EU_LV_GRID_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_GRID_SN {
            get {
                object obj = ResourceManager.GetObject("EU_LV_GRID_SN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_GRID_SR {
            get {
                object obj = ResourceManager.GetObject("EU_LV_GRID_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_HANDLE {
            get {
                object obj = ResourceManager.GetObject("EU_LV_HANDLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_HANDLE_BAR_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_HANDLE_BAR_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_HISTO_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_HISTO_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_HISTO_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_HISTO_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_HISTO_F {
            get {
                object obj = ResourceManager.GetObject("EU_LV_HISTO_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_HISTO_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_HISTO_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_HISTO_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_HISTO_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_HISTO_SC {
            get {
                object obj = ResourceManager.GetObject("EU_LV_HISTO_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_HISTO_SN {
            get {
                object obj = ResourceManager.GetObject("EU_LV_HISTO_SN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_HISTO_SR {
            get {
                object obj = ResourceManager.GetObject("EU_LV_HISTO_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_IMAGE_DEGRADATION_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_IMAGE_DEGRADATION_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_FAR1_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_FAR1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_FAR1_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_FAR1_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_FAR1_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_FAR1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_FAR1_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_FAR1_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_Far2_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_Far2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_Far2_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_Far2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_Far2_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_Far2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_Far2_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_Far2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_FAR3_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_FAR3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_FAR3_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_FAR3_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_FAR3_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_FAR3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_FAR3_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_FAR3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_NEAR1_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_NEAR1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_NEAR1_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_NEAR1_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_NEAR1_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_NEAR1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_NEAR1_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_NEAR1_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_NEAR2_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_NEAR2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_NEAR2_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_NEAR2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_NEAR2_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_NEAR2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_NEAR2_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_NEAR2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_NEAR3_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_NEAR3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_NEAR3_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_NEAR3_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_NEAR3_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_NEAR3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_LENS_NEAR3_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_LENS_NEAR3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVE_STANDBY_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVE_STANDBY_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVE_STANDBY_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVE_STANDBY_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVE_STANDBY_F {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVE_STANDBY_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVE_STANDBY_H {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVE_STANDBY_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVE_STANDBY_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVE_STANDBY_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVE_STANDBY_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVE_STANDBY_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVE_STANDBY_SC {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVE_STANDBY_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVE_STANDBY_SR {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVE_STANDBY_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVIE_FRAMERATE_24_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVIE_FRAMERATE_24_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVIE_FRAMERATE_25_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVIE_FRAMERATE_25_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVIE_FRAMERATE_30_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVIE_FRAMERATE_30_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVIE_FRAMERATE_50_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVIE_FRAMERATE_50_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVIE_FRAMERATE_60_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVIE_FRAMERATE_60_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVIE_REC_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVIE_REC_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVIE_SIZE_1280_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVIE_SIZE_1280_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVIE_SIZE_1920_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVIE_SIZE_1920_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVIE_SIZE_640_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVIE_SIZE_640_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_MOVIE_SIZE_Crop_640_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_MOVIE_SIZE_Crop_640_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_OVERLAY_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_OVERLAY_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_OVERLAY_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_OVERLAY_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_OVERLAY_F {
            get {
                object obj = ResourceManager.GetObject("EU_LV_OVERLAY_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_OVERLAY_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_OVERLAY_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_OVERLAY_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_OVERLAY_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_OVERLAY_SC {
            get {
                object obj = ResourceManager.GetObject("EU_LV_OVERLAY_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_OVERLAY_SR {
            get {
                object obj = ResourceManager.GetObject("EU_LV_OVERLAY_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PANEL_BOTTOM_LEFT {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PANEL_BOTTOM_LEFT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PANEL_BOTTOM_RIGHT {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PANEL_BOTTOM_RIGHT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PANEL_TOP_LEFT {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PANEL_TOP_LEFT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PANEL_TOP_RIGHT {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PANEL_TOP_RIGHT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PAUSE_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PAUSE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PAUSE_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PAUSE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PAUSE_H {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PAUSE_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PAUSE_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PAUSE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PAUSE_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PAUSE_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PC_MODE_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PC_MODE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PC_MODE_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PC_MODE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PC_MODE_F {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PC_MODE_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PC_MODE_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PC_MODE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PC_MODE_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PC_MODE_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PC_MOVIE_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PC_MOVIE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PC_MOVIE_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PC_MOVIE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PC_MOVIE_F {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PC_MOVIE_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PC_MOVIE_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PC_MOVIE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PC_MOVIE_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PC_MOVIE_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PLAY_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PLAY_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PLAY_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PLAY_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PLAY_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PLAY_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PLAY_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PLAY_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PREVIEW_OFF_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PREVIEW_OFF_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PREVIEW_OFF_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PREVIEW_OFF_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PREVIEW_OFF_F {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PREVIEW_OFF_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PREVIEW_OFF_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PREVIEW_OFF_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PREVIEW_OFF_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PREVIEW_OFF_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PREVIEW_ON_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PREVIEW_ON_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PREVIEW_ON_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PREVIEW_ON_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PREVIEW_ON_F {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PREVIEW_ON_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PREVIEW_ON_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PREVIEW_ON_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_PREVIEW_ON_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_PREVIEW_ON_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_REC_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_REC_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_REC_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_REC_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_REC_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_REC_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_REC_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_REC_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_RELEASE_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_RELEASE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_RELEASE_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_RELEASE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_RELEASE_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_RELEASE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_SET_BAR_DGRAY_MID {
            get {
                object obj = ResourceManager.GetObject("EU_LV_SET_BAR_DGRAY_MID", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_SET_BAR_DGRAY_TOP {
            get {
                object obj = ResourceManager.GetObject("EU_LV_SET_BAR_DGRAY_TOP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_SET_BAR_LGRAY_MID {
            get {
                object obj = ResourceManager.GetObject("EU_LV_SET_BAR_LGRAY_MID", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_SET_BAR_LGRAY_TOP {
            get {
                object obj = ResourceManager.GetObject("EU_LV_SET_BAR_LGRAY_TOP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_SET_BAR_TITLE_MID {
            get {
                object obj = ResourceManager.GetObject("EU_LV_SET_BAR_TITLE_MID", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_SET_BAR_TITLE_TOP {
            get {
                object obj = ResourceManager.GetObject("EU_LV_SET_BAR_TITLE_TOP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_START_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_START_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_START_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_START_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_START_H {
            get {
                object obj = ResourceManager.GetObject("EU_LV_START_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_START_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_START_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_START_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_START_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_TEMPERATURE {
            get {
                object obj = ResourceManager.GetObject("EU_LV_TEMPERATURE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_ZOOM_IN_C {
            get {
                object obj = ResourceManager.GetObject("EU_LV_ZOOM_IN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_ZOOM_IN_D {
            get {
                object obj = ResourceManager.GetObject("EU_LV_ZOOM_IN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_ZOOM_IN_N {
            get {
                object obj = ResourceManager.GetObject("EU_LV_ZOOM_IN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LV_ZOOM_IN_R {
            get {
                object obj = ResourceManager.GetObject("EU_LV_ZOOM_IN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_MWB_C {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_MWB_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_MWB_D {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_MWB_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_MWB_N {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_MWB_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_MWB_R {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_MWB_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_NON_C {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_NON_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_NON_D {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_NON_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_NON_N {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_NON_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_NON_R {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_NON_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC1_C {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC1_D {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC1_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC1_N {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC1_R {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC1_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC2_C {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC2_D {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC2_N {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC2_R {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC3_C {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC3_D {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC3_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC3_N {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC3_R {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC4_C {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC4_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC4_D {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC4_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC4_N {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC4_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC4_R {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC4_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC5_C {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC5_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC5_D {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC5_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC5_N {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC5_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LVWB_PC5_R {
            get {
                object obj = ResourceManager.GetObject("EU_LVWB_PC5_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_ROTATE_LEFT_C {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_LEFT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_ROTATE_LEFT_D {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_LEFT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_ROTATE_LEFT_N {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_LEFT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_ROTATE_LEFT_R {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_LEFT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_ROTATE_RIGHT_C {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_RIGHT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_ROTATE_RIGHT_D {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_RIGHT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_ROTATE_RIGHT_N {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_RIGHT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_ROTATE_RIGHT_R {
            get {
                object obj = ResourceManager.GetObject("EU_ROTATE_RIGHT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_DOWN_01_B {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_DOWN_01_B", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_DOWN_01_C {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_DOWN_01_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_DOWN_01_R {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_DOWN_01_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_DOWN_01_S {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_DOWN_01_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_LEFT_01_B {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_LEFT_01_B", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_LEFT_01_C {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_LEFT_01_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_LEFT_01_R {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_LEFT_01_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_LEFT_01_S {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_LEFT_01_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_RIGHT_01_B {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_RIGHT_01_B", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_RIGHT_01_C {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_RIGHT_01_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_RIGHT_01_R {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_RIGHT_01_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_RIGHT_01_S {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_RIGHT_01_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_UP_01_B {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_UP_01_B", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_UP_01_C {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_UP_01_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_UP_01_R {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_UP_01_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SW_ZV_MOVENAVI_UP_01_S {
            get {
                object obj = ResourceManager.GetObject("EU_SW_ZV_MOVENAVI_UP_01_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_ZOOM_FIT_C {
            get {
                object obj = ResourceManager.GetObject("EU_ZOOM_FIT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_ZOOM_FIT_D {
            get {
                object obj = ResourceManager.GetObject("EU_ZOOM_FIT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_ZOOM_FIT_N {
            get {
                object obj = ResourceManager.GetObject("EU_ZOOM_FIT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_ZOOM_FIT_R {
            get {
                object obj = ResourceManager.GetObject("EU_ZOOM_FIT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EXP_SIM_G {
            get {
                object obj = ResourceManager.GetObject("EXP_SIM_G", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EXP_SIM_W {
            get {
                object obj = ResourceManager.GetObject("EXP_SIM_W", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MOV_DISP_W {
            get {
                object obj = ResourceManager.GetObject("MOV_DISP_W", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;item&gt;&lt;value&gt;&lt;/value&gt;&lt;/item&gt;
        ///   などに一致する型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PICT_DISP_W {
            get {
                object obj = ResourceManager.GetObject("PICT_DISP_W", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
