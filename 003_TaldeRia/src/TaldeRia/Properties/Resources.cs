/*
 * Hands out the three bitmaps as properties that fetch them by name from one ResourceManager,
 * which is built on first use for the TaldeRia.Properties.Resources set in this assembly and
 * shared by every later read.
 */
namespace TaldeRia.Properties {
    /// <summary>
    ///   The pictures of the card, a user and a camera that the dialogs draw, read from
    ///   Resources.resx. Magenta is drawn transparent; the pictures are blank placeholders.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TaldeRia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Each read calls GetObject and casts the result; a name absent from the set gives null,
        /// while a set that cannot be found throws on that call.
        /// </summary>
        internal static global::System.Drawing.Bitmap EU_OSK_CARD {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EU_OSK_CARD")));
            }
        }
        
        internal static global::System.Drawing.Bitmap EU_OSK_USER {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EU_OSK_USER")));
            }
        }
        
        /// <summary>
        /// CameraSetDlg's paint handler copies this bitmap, so its transparency change does not
        /// touch the returned object.
        /// </summary>
        internal static global::System.Drawing.Bitmap EU_OSK_CAMERA {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EU_OSK_CAMERA")));
            }
        }
    }
}
