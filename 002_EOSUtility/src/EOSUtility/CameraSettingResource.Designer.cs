namespace EOSUtility {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CameraSettingResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CameraSettingResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EOSUtility.CameraSettingResource", typeof(CameraSettingResource).Assembly);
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
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_C {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_D {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_F {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_N {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_R {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_SC {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_SF {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_SF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_SR {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_CAM_SE_N_BOTTOM {
            get {
                object obj = ResourceManager.GetObject("EU_CAM_SE_N_BOTTOM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_CAM_SET__A_BOTTOM {
            get {
                object obj = ResourceManager.GetObject("EU_CAM_SET__A_BOTTOM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_CAM_SET_A_BACK {
            get {
                object obj = ResourceManager.GetObject("EU_CAM_SET_A_BACK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

		internal static System.Drawing.Bitmap EU_CAM_SET_MAT_DG
		{
			get
			{
				object obj = ResourceManager.GetObject("EU_CAM_SET_MAT_DG", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap EU_CAM_SET_MAT_DG_TOP
		{
			get
			{
				object obj = ResourceManager.GetObject("EU_CAM_SET_MAT_DG_TOP", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap EU_CAM_SET_MAT_LG
		{
			get
			{
				object obj = ResourceManager.GetObject("EU_CAM_SET_MAT_LG", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap EU_CAM_SET_N_DG
		{
			get
			{
				object obj = ResourceManager.GetObject("EU_CAM_SET_N_DG", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap EU_CAM_SET_N_DG_TOP
		{
			get
			{
				object obj = ResourceManager.GetObject("EU_CAM_SET_N_DG_TOP", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap EU_CAM_SET_N_LG
		{
			get
			{
				object obj = ResourceManager.GetObject("EU_CAM_SET_N_LG", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap EU_CAM_SET_WB_SHIFT_N
		{
			get
			{
				object obj = ResourceManager.GetObject("EU_CAM_SET_WB_SHIFT_N", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXTENDER_BTN_C {
            get {
                object obj = ResourceManager.GetObject("EU_EXTENDER_BTN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXTENDER_BTN_D {
            get {
                object obj = ResourceManager.GetObject("EU_EXTENDER_BTN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXTENDER_BTN_H {
            get {
                object obj = ResourceManager.GetObject("EU_EXTENDER_BTN_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXTENDER_BTN_N {
            get {
                object obj = ResourceManager.GetObject("EU_EXTENDER_BTN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_EXTENDER_BTN_R {
            get {
                object obj = ResourceManager.GetObject("EU_EXTENDER_BTN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_JPEGQ_FINE {
            get {
                object obj = ResourceManager.GetObject("EU_JPEGQ_FINE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_JPEGQ_MARK_C {
            get {
                object obj = ResourceManager.GetObject("EU_JPEGQ_MARK_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_JPEGQ_MARK_N {
            get {
                object obj = ResourceManager.GetObject("EU_JPEGQ_MARK_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_JPEGQ_MARK_R {
            get {
                object obj = ResourceManager.GetObject("EU_JPEGQ_MARK_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_JPEGQ_NORMAL {
            get {
                object obj = ResourceManager.GetObject("EU_JPEGQ_NORMAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_JPEGQ_SCALE {
            get {
                object obj = ResourceManager.GetObject("EU_JPEGQ_SCALE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_JPEGQ_SCALE_VAL {
            get {
                object obj = ResourceManager.GetObject("EU_JPEGQ_SCALE_VAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_JPEGQ_SIZE_L {
            get {
                object obj = ResourceManager.GetObject("EU_JPEGQ_SIZE_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_JPEGQ_SIZE_M1 {
            get {
                object obj = ResourceManager.GetObject("EU_JPEGQ_SIZE_M1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_JPEGQ_SIZE_M2 {
            get {
                object obj = ResourceManager.GetObject("EU_JPEGQ_SIZE_M2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_JPEGQ_SIZE_S {
            get {
                object obj = ResourceManager.GetObject("EU_JPEGQ_SIZE_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_ALL_DATA_C {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_ALL_DATA_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_ALL_DATA_D {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_ALL_DATA_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_ALL_DATA_H {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_ALL_DATA_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_ALL_DATA_N {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_ALL_DATA_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_ALL_DATA_R {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_ALL_DATA_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_ALL_DATA_SN {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_ALL_DATA_SN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_BTN_C {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_BTN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_BTN_D {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_BTN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_BTN_H {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_BTN_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_BTN_N {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_BTN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_BTN_R {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_BTN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_CATEGORY_N {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_CATEGORY_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_CATEGORY_TITLE_N {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_CATEGORY_TITLE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_EFS_DATA_C {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_EFS_DATA_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_EFS_DATA_D {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_EFS_DATA_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_EFS_DATA_H {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_EFS_DATA_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_EFS_DATA_N {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_EFS_DATA_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_EFS_DATA_R {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_EFS_DATA_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_EFS_DATA_SN {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_EFS_DATA_SN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_MACRO_DATA_C {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_MACRO_DATA_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_MACRO_DATA_D {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_MACRO_DATA_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_MACRO_DATA_H {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_MACRO_DATA_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_MACRO_DATA_N {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_MACRO_DATA_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_MACRO_DATA_R {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_MACRO_DATA_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_MACRO_DATA_SN {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_MACRO_DATA_SN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_STANDARD_DATA_C {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_STANDARD_DATA_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_STANDARD_DATA_D {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_STANDARD_DATA_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_STANDARD_DATA_H {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_STANDARD_DATA_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_STANDARD_DATA_N {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_STANDARD_DATA_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_STANDARD_DATA_R {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_STANDARD_DATA_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_STANDARD_DATA_SN {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_STANDARD_DATA_SN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_TELE_DATA_C {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_TELE_DATA_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_TELE_DATA_D {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_TELE_DATA_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_TELE_DATA_H {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_TELE_DATA_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_TELE_DATA_N {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_TELE_DATA_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_TELE_DATA_R {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_TELE_DATA_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_TELE_DATA_SN {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_TELE_DATA_SN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_WIDE_DATA_C {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_WIDE_DATA_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_WIDE_DATA_D {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_WIDE_DATA_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_WIDE_DATA_H {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_WIDE_DATA_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_WIDE_DATA_N {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_WIDE_DATA_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_WIDE_DATA_R {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_WIDE_DATA_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_WIDE_DATA_SN {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_WIDE_DATA_SN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_ZOOM_DATA_C {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_ZOOM_DATA_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_ZOOM_DATA_D {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_ZOOM_DATA_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_ZOOM_DATA_H {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_ZOOM_DATA_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_ZOOM_DATA_N {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_ZOOM_DATA_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_ZOOM_DATA_R {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_ZOOM_DATA_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_LENS_ZOOM_DATA_SN {
            get {
                object obj = ResourceManager.GetObject("EU_LENS_ZOOM_DATA_SN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MyMenu_ListItem_Down_C {
            get {
                object obj = ResourceManager.GetObject("EU_MyMenu_ListItem_Down_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MyMenu_ListItem_Down_G {
            get {
                object obj = ResourceManager.GetObject("EU_MyMenu_ListItem_Down_G", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MyMenu_ListItem_Down_N {
            get {
                object obj = ResourceManager.GetObject("EU_MyMenu_ListItem_Down_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MyMenu_ListItem_UP_C {
            get {
                object obj = ResourceManager.GetObject("EU_MyMenu_ListItem_UP_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MyMenu_ListItem_UP_G {
            get {
                object obj = ResourceManager.GetObject("EU_MyMenu_ListItem_UP_G", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_MyMenu_ListItem_UP_N {
            get {
                object obj = ResourceManager.GetObject("EU_MyMenu_ListItem_UP_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_PS_COLORTONE {
            get {
                object obj = ResourceManager.GetObject("EU_PS_COLORTONE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_PS_CONTRAST {
            get {
                object obj = ResourceManager.GetObject("EU_PS_CONTRAST", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_PS_FILTEREFFECT {
            get {
                object obj = ResourceManager.GetObject("EU_PS_FILTEREFFECT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_PS_INFO {
            get {
                object obj = ResourceManager.GetObject("EU_PS_INFO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_PS_SATURATION {
            get {
                object obj = ResourceManager.GetObject("EU_PS_SATURATION", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_PS_SHARPNESS {
            get {
                object obj = ResourceManager.GetObject("EU_PS_SHARPNESS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_PS_TONINGEFFECT {
            get {
                object obj = ResourceManager.GetObject("EU_PS_TONINGEFFECT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_PSDESC_GRAYPOINT {
            get {
                object obj = ResourceManager.GetObject("EU_PSDESC_GRAYPOINT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_PSDESC_MARK_C {
            get {
                object obj = ResourceManager.GetObject("EU_PSDESC_MARK_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_PSDESC_S_WHITEPOINT {
            get {
                object obj = ResourceManager.GetObject("EU_PSDESC_S_WHITEPOINT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_PSDESC_SCALE {
            get {
                object obj = ResourceManager.GetObject("EU_PSDESC_SCALE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_PSSHARPNESS_SCALE {
            get {
                object obj = ResourceManager.GetObject("EU_PSSHARPNESS_SCALE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_SET_BAR_TITLE {
            get {
                object obj = ResourceManager.GetObject("EU_SET_BAR_TITLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_CAMERA_SET_C {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_CAMERA_SET_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_CAMERA_SET_FC {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_CAMERA_SET_FC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_CAMERA_SET_N {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_CAMERA_SET_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_MYMENU_C {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_MYMENU_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_MYMENU_D {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_MYMENU_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_MYMENU_FC {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_MYMENU_FC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_MYMENU_N {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_MYMENU_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_SET_C {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_SET_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_SET_D {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_SET_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_SET_FC {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_SET_FC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_SET_N {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_SET_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_STROBO_SET_C {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_STROBO_SET_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_STROBO_SET_FC {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_STROBO_SET_FC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_TAB_STROBO_SET_N {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_STROBO_SET_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SHIFT_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SHIFT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SHIFT_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SHIFT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SHIFT_VALUE {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SHIFT_VALUE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PSE_READ_C {
            get {
                object obj = ResourceManager.GetObject("PSE_READ_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PSE_READ_D {
            get {
                object obj = ResourceManager.GetObject("PSE_READ_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PSE_READ_N {
            get {
                object obj = ResourceManager.GetObject("PSE_READ_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BGM_ListCamera {
            get {
                object obj = ResourceManager.GetObject("BGM_ListCamera", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BGM_ListDown_N {
            get {
                object obj = ResourceManager.GetObject("BGM_ListDown_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BGM_ListUp_N {
            get {
                object obj = ResourceManager.GetObject("BGM_ListUp_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
