namespace EOSUtility.View.Strobo {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class StroboResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StroboResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EOSUtility.View.Strobo.StroboResources", typeof(StroboResources).Assembly);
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

        internal static string STR_STROBO_COMP_AVERAGE {
            get {
                return ResourceManager.GetString("STR_STROBO_COMP_AVERAGE", resourceCulture);
            }
        }

        internal static string STR_STROBO_COMP_EVALUATIVE {
            get {
                return ResourceManager.GetString("STR_STROBO_COMP_EVALUATIVE", resourceCulture);
            }
        }

        internal static string STR_STROBO_FIRING {
            get {
                return ResourceManager.GetString("STR_STROBO_FIRING", resourceCulture);
            }
        }

        internal static string STR_STROBO_FIRING_DISABLE {
            get {
                return ResourceManager.GetString("STR_STROBO_FIRING_DISABLE", resourceCulture);
            }
        }

        internal static string STR_STROBO_FIRING_ENABLE {
            get {
                return ResourceManager.GetString("STR_STROBO_FIRING_ENABLE", resourceCulture);
            }
        }

        internal static string STR_STROBO_FLASHFIRING {
            get {
                return ResourceManager.GetString("STR_STROBO_FLASHFIRING", resourceCulture);
            }
        }

        internal static string STR_STROBO_FLASHMODE {
            get {
                return ResourceManager.GetString("STR_STROBO_FLASHMODE", resourceCulture);
            }
        }

        internal static string STR_STROBO_FLASHMODE_AUTOEXTFLASH {
            get {
                return ResourceManager.GetString("STR_STROBO_FLASHMODE_AUTOEXTFLASH", resourceCulture);
            }
        }

        internal static string STR_STROBO_FLASHMODE_ETTL2 {
            get {
                return ResourceManager.GetString("STR_STROBO_FLASHMODE_ETTL2", resourceCulture);
            }
        }

        internal static string STR_STROBO_FLASHMODE_MANUAL {
            get {
                return ResourceManager.GetString("STR_STROBO_FLASHMODE_MANUAL", resourceCulture);
            }
        }

        internal static string STR_STROBO_FLASHMODE_MANUALEXTFLASH {
            get {
                return ResourceManager.GetString("STR_STROBO_FLASHMODE_MANUALEXTFLASH", resourceCulture);
            }
        }

        internal static string STR_STROBO_FLASHMODE_MULTI {
            get {
                return ResourceManager.GetString("STR_STROBO_FLASHMODE_MULTI", resourceCulture);
            }
        }

        internal static string STR_STROBO_FLASHMODE_TTL {
            get {
                return ResourceManager.GetString("STR_STROBO_FLASHMODE_TTL", resourceCulture);
            }
        }

        internal static string STR_STROBO_FLASHOUTPUT {
            get {
                return ResourceManager.GetString("STR_STROBO_FLASHOUTPUT", resourceCulture);
            }
        }

        internal static string STR_STROBO_POPUP {
            get {
                return ResourceManager.GetString("STR_STROBO_POPUP", resourceCulture);
            }
        }

        internal static string STR_STROBO_SETTING {
            get {
                return ResourceManager.GetString("STR_STROBO_SETTING", resourceCulture);
            }
        }

        internal static string STR_STROBO_SHUTTER_SYNC {
            get {
                return ResourceManager.GetString("STR_STROBO_SHUTTER_SYNC", resourceCulture);
            }
        }

        internal static string STR_STROBO_SHUTTER_SYNC_1ST {
            get {
                return ResourceManager.GetString("STR_STROBO_SHUTTER_SYNC_1ST", resourceCulture);
            }
        }

        internal static string STR_STROBO_SHUTTER_SYNC_2ND {
            get {
                return ResourceManager.GetString("STR_STROBO_SHUTTER_SYNC_2ND", resourceCulture);
            }
        }

        internal static string STR_STROBO_SHUTTER_SYNC_HIGH {
            get {
                return ResourceManager.GetString("STR_STROBO_SHUTTER_SYNC_HIGH", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_GROUP_A {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_GROUP_A", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_GROUP_AB {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_GROUP_AB", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_GROUP_ABC {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_GROUP_ABC", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_SETTING {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_SETTING", resourceCulture);
            }
        }

        internal static string STR_STROBO_ZOOM {
            get {
                return ResourceManager.GetString("STR_STROBO_ZOOM", resourceCulture);
            }
        }

        internal static string STR_STROBO_ZOOM_105 {
            get {
                return ResourceManager.GetString("STR_STROBO_ZOOM_105", resourceCulture);
            }
        }

        internal static string STR_STROBO_ZOOM_24 {
            get {
                return ResourceManager.GetString("STR_STROBO_ZOOM_24", resourceCulture);
            }
        }

        internal static string STR_STROBO_ZOOM_28 {
            get {
                return ResourceManager.GetString("STR_STROBO_ZOOM_28", resourceCulture);
            }
        }

        internal static string STR_STROBO_ZOOM_35 {
            get {
                return ResourceManager.GetString("STR_STROBO_ZOOM_35", resourceCulture);
            }
        }

        internal static string STR_STROBO_ZOOM_50 {
            get {
                return ResourceManager.GetString("STR_STROBO_ZOOM_50", resourceCulture);
            }
        }

        internal static string STR_STROBO_ZOOM_70 {
            get {
                return ResourceManager.GetString("STR_STROBO_ZOOM_70", resourceCulture);
            }
        }

        internal static string STR_STROBO_ZOOM_80 {
            get {
                return ResourceManager.GetString("STR_STROBO_ZOOM_80", resourceCulture);
            }
        }

        internal static string STR_STROBO_ZOOM_AUTO {
            get {
                return ResourceManager.GetString("STR_STROBO_ZOOM_AUTO", resourceCulture);
            }
        }

        internal static string STR_STROBO_ZOOM_VALUE_AUTO {
            get {
                return ResourceManager.GetString("STR_STROBO_ZOOM_VALUE_AUTO", resourceCulture);
            }
        }

        internal static string STR_STROBO_ZOOM_WIDE {
            get {
                return ResourceManager.GetString("STR_STROBO_ZOOM_WIDE", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_GROUP_BUILTIN_A {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_GROUP_BUILTIN_A", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_GROUP_BUILTIN_AB {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_GROUP_BUILTIN_AB", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_GROUP_BUILTIN_ABC {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_GROUP_BUILTIN_ABC", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_FUNCTION_DISABLE {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_FUNCTION_DISABLE", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_FUNCTION_ENABLE {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_FUNCTION_ENABLE", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_FUNCTION_EXT {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_FUNCTION_EXT", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_FUNCTION_IN_ABC {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_FUNCTION_IN_ABC", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_FUNCTION_IN_AND_EXT {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_FUNCTION_IN_AND_EXT", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_FUNCTION_IN_EXT {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_FUNCTION_IN_EXT", resourceCulture);
            }
        }

        internal static string STR_STROBO_WIRELESS_FUNCTION_ABC {
            get {
                return ResourceManager.GetString("STR_STROBO_WIRELESS_FUNCTION_ABC", resourceCulture);
            }
        }
    }
}
