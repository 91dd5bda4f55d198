namespace EOSUtility
{
    /// <summary>
    ///   多言語対応した文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class CaptureResource {
        
        internal static System.Drawing.Bitmap EU_WB_SHADE_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SHADE_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_SHADE_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SHADE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_SHADE_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SHADE_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_STROBO_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_STROBO_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_STROBO_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_STROBO_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_STROBO_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_STROBO_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_STROBO_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_STROBO_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_SUN_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SUN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_SUN_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SUN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_SUN_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SUN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_SUN_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SUN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_TUNGSTEN_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_TUNGSTEN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_TUNGSTEN_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_TUNGSTEN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_TUNGSTEN_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_TUNGSTEN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EU_WB_TUNGSTEN_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_TUNGSTEN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RC_DRV_TIMER_REMOTECTRL_N {
            get {
                object obj = ResourceManager.GetObject("RC_DRV_TIMER_REMOTECTRL_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RC_DRV_TIMER2_RemoteCTRL_N {
            get {
                object obj = ResourceManager.GetObject("RC_DRV_TIMER2_RemoteCTRL_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
