namespace EOSUtility {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SelectedImageDownloadResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal SelectedImageDownloadResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EOSUtility.SelectedImageDownloadResource", typeof(SelectedImageDownloadResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap EU_BRACKET_ICON {
            get {
                object obj = ResourceManager.GetObject("EU_BRACKET_ICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_C {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_D {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_F {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_N {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_R {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_SC {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_SC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_SF {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_SF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_BTN__DEFAULT_SR {
            get {
                object obj = ResourceManager.GetObject("EU_BTN__DEFAULT_SR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_Check_OFF_C {
            get {
                object obj = ResourceManager.GetObject("EU_Check_OFF_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_Check_OFF_D {
            get {
                object obj = ResourceManager.GetObject("EU_Check_OFF_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_Check_OFF_F {
            get {
                object obj = ResourceManager.GetObject("EU_Check_OFF_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_Check_OFF_N {
            get {
                object obj = ResourceManager.GetObject("EU_Check_OFF_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_Check_OFF_R {
            get {
                object obj = ResourceManager.GetObject("EU_Check_OFF_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_Check_ON_C {
            get {
                object obj = ResourceManager.GetObject("EU_Check_ON_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_Check_ON_D {
            get {
                object obj = ResourceManager.GetObject("EU_Check_ON_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_Check_ON_F {
            get {
                object obj = ResourceManager.GetObject("EU_Check_ON_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_Check_ON_N {
            get {
                object obj = ResourceManager.GetObject("EU_Check_ON_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_Check_ON_R {
            get {
                object obj = ResourceManager.GetObject("EU_Check_ON_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_DELETE_IMAGE_C {
            get {
                object obj = ResourceManager.GetObject("EU_DELETE_IMAGE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_DELETE_IMAGE_D {
            get {
                object obj = ResourceManager.GetObject("EU_DELETE_IMAGE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_DELETE_IMAGE_N {
            get {
                object obj = ResourceManager.GetObject("EU_DELETE_IMAGE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_DELETE_IMAGE_R {
            get {
                object obj = ResourceManager.GetObject("EU_DELETE_IMAGE_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_DOWNLOAD_IMAGE_C {
            get {
                object obj = ResourceManager.GetObject("EU_DOWNLOAD_IMAGE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_DOWNLOAD_IMAGE_D {
            get {
                object obj = ResourceManager.GetObject("EU_DOWNLOAD_IMAGE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_DOWNLOAD_IMAGE_F {
            get {
                object obj = ResourceManager.GetObject("EU_DOWNLOAD_IMAGE_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_DOWNLOAD_IMAGE_N {
            get {
                object obj = ResourceManager.GetObject("EU_DOWNLOAD_IMAGE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_DOWNLOAD_IMAGE_R {
            get {
                object obj = ResourceManager.GetObject("EU_DOWNLOAD_IMAGE_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_DOWNLOADED {
            get {
                object obj = ResourceManager.GetObject("EU_DOWNLOADED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_INVERT_SELECT_C {
            get {
                object obj = ResourceManager.GetObject("EU_INVERT_SELECT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_INVERT_SELECT_D {
            get {
                object obj = ResourceManager.GetObject("EU_INVERT_SELECT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_INVERT_SELECT_F {
            get {
                object obj = ResourceManager.GetObject("EU_INVERT_SELECT_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_INVERT_SELECT_N {
            get {
                object obj = ResourceManager.GetObject("EU_INVERT_SELECT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_INVERT_SELECT_R {
            get {
                object obj = ResourceManager.GetObject("EU_INVERT_SELECT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_IP_BACK_TOOLBAR_TOP {
            get {
                object obj = ResourceManager.GetObject("EU_IP_BACK_TOOLBAR_TOP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_IP_SELECT_TOOL {
            get {
                object obj = ResourceManager.GetObject("EU_IP_SELECT_TOOL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_IP_SET_BAR_TITLE_LEFT {
            get {
                object obj = ResourceManager.GetObject("EU_IP_SET_BAR_TITLE_LEFT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_MOVIE_ICON {
            get {
                object obj = ResourceManager.GetObject("EU_MOVIE_ICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_PROTECT_ICON {
            get {
                object obj = ResourceManager.GetObject("EU_PROTECT_ICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_QUESTION {
            get {
                object obj = ResourceManager.GetObject("EU_QUESTION", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RATING0_ICON_N {
            get {
                object obj = ResourceManager.GetObject("EU_RATING0_ICON_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RATING1_ICON_N {
            get {
                object obj = ResourceManager.GetObject("EU_RATING1_ICON_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RATING2_ICON_N {
            get {
                object obj = ResourceManager.GetObject("EU_RATING2_ICON_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RATING3_ICON_N {
            get {
                object obj = ResourceManager.GetObject("EU_RATING3_ICON_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RATING4_ICON_N {
            get {
                object obj = ResourceManager.GetObject("EU_RATING4_ICON_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RATING5_ICON_N {
            get {
                object obj = ResourceManager.GetObject("EU_RATING5_ICON_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RAW_ICON {
            get {
                object obj = ResourceManager.GetObject("EU_RAW_ICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_RAW_JPG_ICON {
            get {
                object obj = ResourceManager.GetObject("EU_RAW_JPG_ICON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SELECT_IMAGE_C {
            get {
                object obj = ResourceManager.GetObject("EU_SELECT_IMAGE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SELECT_IMAGE_D {
            get {
                object obj = ResourceManager.GetObject("EU_SELECT_IMAGE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SELECT_IMAGE_N {
            get {
                object obj = ResourceManager.GetObject("EU_SELECT_IMAGE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_SELECT_IMAGE_R {
            get {
                object obj = ResourceManager.GetObject("EU_SELECT_IMAGE_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_CF_C {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_CF_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_CF_D {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_CF_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_CF_F {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_CF_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_CF_N {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_CF_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_CF_R {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_CF_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_SD_C {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_SD_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_SD_D {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_SD_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_SD_F {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_SD_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_SD_N {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_SD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_SD_R {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_SD_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_STORAGE_C {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_STORAGE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_STORAGE_D {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_STORAGE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_STORAGE_F {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_STORAGE_F", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_STORAGE_N {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_STORAGE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_TAB_STORAGE_R {
            get {
                object obj = ResourceManager.GetObject("EU_TAB_STORAGE_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ZOOM_mainus_C {
            get {
                object obj = ResourceManager.GetObject("EU_ZOOM_mainus_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ZOOM_mainus_D {
            get {
                object obj = ResourceManager.GetObject("EU_ZOOM_mainus_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ZOOM_mainus_N {
            get {
                object obj = ResourceManager.GetObject("EU_ZOOM_mainus_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ZOOM_mainus_R {
            get {
                object obj = ResourceManager.GetObject("EU_ZOOM_mainus_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ZOOM_plus_C {
            get {
                object obj = ResourceManager.GetObject("EU_ZOOM_plus_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ZOOM_plus_D {
            get {
                object obj = ResourceManager.GetObject("EU_ZOOM_plus_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ZOOM_plus_N {
            get {
                object obj = ResourceManager.GetObject("EU_ZOOM_plus_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_ZOOM_plus_R {
            get {
                object obj = ResourceManager.GetObject("EU_ZOOM_plus_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Handle_Bar_R {
            get {
                object obj = ResourceManager.GetObject("Handle_Bar_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Handle_R {
            get {
                object obj = ResourceManager.GetObject("Handle_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ICON_FOLDER {
            get {
                object obj = ResourceManager.GetObject("ICON_FOLDER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Line2 {
            get {
                object obj = ResourceManager.GetObject("Line2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
