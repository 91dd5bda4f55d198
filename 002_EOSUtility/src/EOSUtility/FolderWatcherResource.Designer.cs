namespace EOSUtility {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FolderWatcherResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FolderWatcherResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EOSUtility.FolderWatcherResource", typeof(FolderWatcherResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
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
        ///  System.Drawing.Icon に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon SampleFolder {
            get {
                object obj = ResourceManager.GetObject("SampleFolder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap WACH_STOP_clk {
            get {
                object obj = ResourceManager.GetObject("WACH_STOP_clk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap WACH_STOP_dis {
            get {
                object obj = ResourceManager.GetObject("WACH_STOP_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap WACH_STOP_nml {
            get {
                object obj = ResourceManager.GetObject("WACH_STOP_nml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap WACH_TAKE_clk {
            get {
                object obj = ResourceManager.GetObject("WACH_TAKE_clk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap WACH_TAKE_dis {
            get {
                object obj = ResourceManager.GetObject("WACH_TAKE_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap WACH_TAKE_nml {
            get {
                object obj = ResourceManager.GetObject("WACH_TAKE_nml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
