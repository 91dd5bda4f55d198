/*
 * Loads the strobe screen images from the embedded EOSUtility.StroboResource resources. One
 * ResourceManager is created on first use and kept. Every image property goes through GetBitmap,
 * which looks up the property's own name with the culture held in Culture. Most images come in
 * sets sharing a stem, with _N, _R, _C and _D variants for button states; a few stand alone.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace EOSUtility
{
/// <summary>
/// Images of the strobe screens. The strobe controls read the members below, and also read
/// images by name through ResourceManager("EOSUtility.StroboResource"), so the .resx holds
/// both.
/// </summary>
internal class StroboResource {
    /// <summary>
    /// Created on the first read of ResourceManager and reused afterwards.
    /// </summary>
    private static ResourceManager resourceMan;
    /// <summary>
    /// Null by default, and then ResourceManager lookups use the current UI culture.
    /// </summary>
    private static CultureInfo resourceCulture;

    internal static ResourceManager ResourceManager {
        get {
            if (ReferenceEquals(resourceMan, null)) {
                // The base name must match the embedded .resources name, namespace included, or
                // lookups fail with a MissingManifestResourceException.
                resourceMan = new ResourceManager("EOSUtility.StroboResource", typeof(StroboResource).Assembly);
            }
            return resourceMan;
        }
    }

    /// <summary>
    /// Setting it changes the culture for every later image lookup of this class, not for images
    /// already fetched.
    /// </summary>
    internal static CultureInfo Culture {
        get { return resourceCulture; }
        set { resourceCulture = value; }
    }

    /// <summary>
    /// Returns null when the name is not in the resources, and the cast throws InvalidCastException
    /// if the entry is not a Bitmap. Each property passes its own name, so that string must match
    /// the resource key exactly.
    /// </summary>
    private static Bitmap GetBitmap(string name) {
        return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
    }

    /// <summary>
    /// The EU_AB_FIRE_RATIO_SCALE set in four states. _N, _R, _C and _D fit the normal, mouse-over,
    /// clicked and disabled images of a BitmapButton, as stepButton in SetOlcStrbOutput assigns
    /// them.
    /// </summary>
    internal static Bitmap EU_AB_FIRE_RATIO_SCALE_C { get { return GetBitmap("EU_AB_FIRE_RATIO_SCALE_C"); } }
    internal static Bitmap EU_AB_FIRE_RATIO_SCALE_D { get { return GetBitmap("EU_AB_FIRE_RATIO_SCALE_D"); } }
    internal static Bitmap EU_AB_FIRE_RATIO_SCALE_N { get { return GetBitmap("EU_AB_FIRE_RATIO_SCALE_N"); } }
    internal static Bitmap EU_AB_FIRE_RATIO_SCALE_R { get { return GetBitmap("EU_AB_FIRE_RATIO_SCALE_R"); } }
    /// <summary>
    /// The EU_ETTLII set; its EU_SET_ETTLII counterparts further down have no _D variant.
    /// </summary>
    internal static Bitmap EU_ETTLII_C { get { return GetBitmap("EU_ETTLII_C"); } }
    internal static Bitmap EU_ETTLII_D { get { return GetBitmap("EU_ETTLII_D"); } }
    internal static Bitmap EU_ETTLII_N { get { return GetBitmap("EU_ETTLII_N"); } }
    internal static Bitmap EU_ETTLII_R { get { return GetBitmap("EU_ETTLII_R"); } }
    /// <summary>
    /// The firing group sets, one stem per group combination, each with all four state variants; a
    /// new combination needs all four keys in the resources or its properties return null.
    /// </summary>
    internal static Bitmap EU_FIRING_GROUP_ABC_C { get { return GetBitmap("EU_FIRING_GROUP_ABC_C"); } }
    internal static Bitmap EU_FIRING_GROUP_ABC_D { get { return GetBitmap("EU_FIRING_GROUP_ABC_D"); } }
    internal static Bitmap EU_FIRING_GROUP_ABC_N { get { return GetBitmap("EU_FIRING_GROUP_ABC_N"); } }
    internal static Bitmap EU_FIRING_GROUP_ABC_R { get { return GetBitmap("EU_FIRING_GROUP_ABC_R"); } }
    internal static Bitmap EU_FIRING_GROUP_AB_C { get { return GetBitmap("EU_FIRING_GROUP_AB_C"); } }
    internal static Bitmap EU_FIRING_GROUP_AB_D { get { return GetBitmap("EU_FIRING_GROUP_AB_D"); } }
    internal static Bitmap EU_FIRING_GROUP_AB_N { get { return GetBitmap("EU_FIRING_GROUP_AB_N"); } }
    internal static Bitmap EU_FIRING_GROUP_AB_R { get { return GetBitmap("EU_FIRING_GROUP_AB_R"); } }
    internal static Bitmap EU_FIRING_GROUP_ALL2_C { get { return GetBitmap("EU_FIRING_GROUP_ALL2_C"); } }
    internal static Bitmap EU_FIRING_GROUP_ALL2_D { get { return GetBitmap("EU_FIRING_GROUP_ALL2_D"); } }
    internal static Bitmap EU_FIRING_GROUP_ALL2_N { get { return GetBitmap("EU_FIRING_GROUP_ALL2_N"); } }
    internal static Bitmap EU_FIRING_GROUP_ALL2_R { get { return GetBitmap("EU_FIRING_GROUP_ALL2_R"); } }
    internal static Bitmap EU_FIRING_GROUP_ALL_C { get { return GetBitmap("EU_FIRING_GROUP_ALL_C"); } }
    internal static Bitmap EU_FIRING_GROUP_ALL_D { get { return GetBitmap("EU_FIRING_GROUP_ALL_D"); } }
    internal static Bitmap EU_FIRING_GROUP_ALL_N { get { return GetBitmap("EU_FIRING_GROUP_ALL_N"); } }
    internal static Bitmap EU_FIRING_GROUP_ALL_R { get { return GetBitmap("EU_FIRING_GROUP_ALL_R"); } }
    /// <summary>
    /// The BUILTIN variants of the same group stems, again in four states each.
    /// </summary>
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_ABC_C { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_ABC_C"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_ABC_D { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_ABC_D"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_ABC_N { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_ABC_N"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_ABC_R { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_ABC_R"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_AB_C { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_AB_C"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_AB_D { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_AB_D"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_AB_N { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_AB_N"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_AB_R { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_AB_R"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_ALL2_C { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_ALL2_C"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_ALL2_D { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_ALL2_D"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_ALL2_N { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_ALL2_N"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_ALL2_R { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_ALL2_R"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_ALL_C { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_ALL_C"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_ALL_D { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_ALL_D"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_ALL_N { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_ALL_N"); } }
    internal static Bitmap EU_FIRING_GROUP_BUILTIN_ALL_R { get { return GetBitmap("EU_FIRING_GROUP_BUILTIN_ALL_R"); } }
    /// <summary>
    /// The M_ group stems exist only for ABC and BUILTIN_ABC.
    /// </summary>
    internal static Bitmap EU_FIRING_GROUP_M_ABC_C { get { return GetBitmap("EU_FIRING_GROUP_M_ABC_C"); } }
    internal static Bitmap EU_FIRING_GROUP_M_ABC_D { get { return GetBitmap("EU_FIRING_GROUP_M_ABC_D"); } }
    internal static Bitmap EU_FIRING_GROUP_M_ABC_N { get { return GetBitmap("EU_FIRING_GROUP_M_ABC_N"); } }
    internal static Bitmap EU_FIRING_GROUP_M_ABC_R { get { return GetBitmap("EU_FIRING_GROUP_M_ABC_R"); } }
    internal static Bitmap EU_FIRING_GROUP_M_BUILTIN_ABC_C { get { return GetBitmap("EU_FIRING_GROUP_M_BUILTIN_ABC_C"); } }
    internal static Bitmap EU_FIRING_GROUP_M_BUILTIN_ABC_D { get { return GetBitmap("EU_FIRING_GROUP_M_BUILTIN_ABC_D"); } }
    internal static Bitmap EU_FIRING_GROUP_M_BUILTIN_ABC_N { get { return GetBitmap("EU_FIRING_GROUP_M_BUILTIN_ABC_N"); } }
    internal static Bitmap EU_FIRING_GROUP_M_BUILTIN_ABC_R { get { return GetBitmap("EU_FIRING_GROUP_M_BUILTIN_ABC_R"); } }
    /// <summary>
    /// Two button image sets, a plain one and an _L one, each in four states.
    /// </summary>
    internal static Bitmap EU_FLASH_BUTTON_C { get { return GetBitmap("EU_FLASH_BUTTON_C"); } }
    internal static Bitmap EU_FLASH_BUTTON_D { get { return GetBitmap("EU_FLASH_BUTTON_D"); } }
    internal static Bitmap EU_FLASH_BUTTON_L_C { get { return GetBitmap("EU_FLASH_BUTTON_L_C"); } }
    internal static Bitmap EU_FLASH_BUTTON_L_D { get { return GetBitmap("EU_FLASH_BUTTON_L_D"); } }
    internal static Bitmap EU_FLASH_BUTTON_L_N { get { return GetBitmap("EU_FLASH_BUTTON_L_N"); } }
    internal static Bitmap EU_FLASH_BUTTON_L_R { get { return GetBitmap("EU_FLASH_BUTTON_L_R"); } }
    internal static Bitmap EU_FLASH_BUTTON_N { get { return GetBitmap("EU_FLASH_BUTTON_N"); } }
    internal static Bitmap EU_FLASH_BUTTON_R { get { return GetBitmap("EU_FLASH_BUTTON_R"); } }
    /// <summary>
    /// A single image with no state variants.
    /// </summary>
    internal static Bitmap EU_FLASH_HANDLE { get { return GetBitmap("EU_FLASH_HANDLE"); } }
    /// <summary>
    /// SetOlcStrbOutput draws the _C variant under every one of its 22 output steps.
    /// </summary>
    internal static Bitmap EU_FLASH_OUTPUT_1_3_C { get { return GetBitmap("EU_FLASH_OUTPUT_1_3_C"); } }
    internal static Bitmap EU_FLASH_OUTPUT_1_3_D { get { return GetBitmap("EU_FLASH_OUTPUT_1_3_D"); } }
    internal static Bitmap EU_FLASH_OUTPUT_1_3_N { get { return GetBitmap("EU_FLASH_OUTPUT_1_3_N"); } }
    internal static Bitmap EU_FLASH_OUTPUT_1_3_R { get { return GetBitmap("EU_FLASH_OUTPUT_1_3_R"); } }
    /// <summary>
    /// The EU_FLASH_POINT set in four states; the marker drawn over a hovered output step is
    /// EU_SET_FLASH_POINT_F, not one of these.
    /// </summary>
    internal static Bitmap EU_FLASH_POINT_C { get { return GetBitmap("EU_FLASH_POINT_C"); } }
    internal static Bitmap EU_FLASH_POINT_D { get { return GetBitmap("EU_FLASH_POINT_D"); } }
    internal static Bitmap EU_FLASH_POINT_N { get { return GetBitmap("EU_FLASH_POINT_N"); } }
    internal static Bitmap EU_FLASH_POINT_R { get { return GetBitmap("EU_FLASH_POINT_R"); } }
    /// <summary>
    /// _LONG is the image SetOlcStrbOutput stretches over its 359 x 32 title box.
    /// </summary>
    internal static Bitmap EU_FLASH_SET_TITLE_LONG { get { return GetBitmap("EU_FLASH_SET_TITLE_LONG"); } }
    internal static Bitmap EU_FLASH_SET_TITLE_SHORT { get { return GetBitmap("EU_FLASH_SET_TITLE_SHORT"); } }
    /// <summary>
    /// The EU_SET_ images do not all come in four states: the fire ratio scale has only _C and the
    /// flash count only _N.
    /// </summary>
    internal static Bitmap EU_SET_AB_FIRE_RATIO_SCALE_C { get { return GetBitmap("EU_SET_AB_FIRE_RATIO_SCALE_C"); } }
    internal static Bitmap EU_SET_ETTLII_C { get { return GetBitmap("EU_SET_ETTLII_C"); } }
    internal static Bitmap EU_SET_ETTLII_N { get { return GetBitmap("EU_SET_ETTLII_N"); } }
    internal static Bitmap EU_SET_ETTLII_R { get { return GetBitmap("EU_SET_ETTLII_R"); } }
    internal static Bitmap EU_SET_FLASH_COUNT_N { get { return GetBitmap("EU_SET_FLASH_COUNT_N"); } }
    /// <summary>
    /// SetOlcStrbOutput keys out its magenta pixels with MakeTransparent, which changes the Bitmap
    /// it is called on, before drawing it over the hovered step.
    /// </summary>
    internal static Bitmap EU_SET_FLASH_POINT_F { get { return GetBitmap("EU_SET_FLASH_POINT_F"); } }
    /// <summary>
    /// The two zoom images, auto and plain, exist only in the clicked state.
    /// </summary>
    internal static Bitmap EU_SET_FLASH_ZOOM_AUTO_C { get { return GetBitmap("EU_SET_FLASH_ZOOM_AUTO_C"); } }
    internal static Bitmap EU_SET_FLASH_ZOOM_C { get { return GetBitmap("EU_SET_FLASH_ZOOM_C"); } }
    /// <summary>
    /// The master flash off and on sets each have _C, _N and _R but no _D image.
    /// </summary>
    internal static Bitmap EU_SET_MASTER_FLASH_OFF_C { get { return GetBitmap("EU_SET_MASTER_FLASH_OFF_C"); } }
    internal static Bitmap EU_SET_MASTER_FLASH_OFF_N { get { return GetBitmap("EU_SET_MASTER_FLASH_OFF_N"); } }
    internal static Bitmap EU_SET_MASTER_FLASH_OFF_R { get { return GetBitmap("EU_SET_MASTER_FLASH_OFF_R"); } }
    internal static Bitmap EU_SET_MASTER_FLASH_ON_C { get { return GetBitmap("EU_SET_MASTER_FLASH_ON_C"); } }
    internal static Bitmap EU_SET_MASTER_FLASH_ON_N { get { return GetBitmap("EU_SET_MASTER_FLASH_ON_N"); } }
    internal static Bitmap EU_SET_MASTER_FLASH_ON_R { get { return GetBitmap("EU_SET_MASTER_FLASH_ON_R"); } }
    /// <summary>
    /// Three shutter sync sets, 1stCURTAIN, 2ndCURTAIN and HISPEED, each in all four states.
    /// </summary>
    internal static Bitmap EU_SET_SHUTTER_SYNC_1stCURTAIN_C { get { return GetBitmap("EU_SET_SHUTTER_SYNC_1stCURTAIN_C"); } }
    internal static Bitmap EU_SET_SHUTTER_SYNC_1stCURTAIN_D { get { return GetBitmap("EU_SET_SHUTTER_SYNC_1stCURTAIN_D"); } }
    internal static Bitmap EU_SET_SHUTTER_SYNC_1stCURTAIN_N { get { return GetBitmap("EU_SET_SHUTTER_SYNC_1stCURTAIN_N"); } }
    internal static Bitmap EU_SET_SHUTTER_SYNC_1stCURTAIN_R { get { return GetBitmap("EU_SET_SHUTTER_SYNC_1stCURTAIN_R"); } }
    internal static Bitmap EU_SET_SHUTTER_SYNC_2ndCURTAIN_C { get { return GetBitmap("EU_SET_SHUTTER_SYNC_2ndCURTAIN_C"); } }
    internal static Bitmap EU_SET_SHUTTER_SYNC_2ndCURTAIN_D { get { return GetBitmap("EU_SET_SHUTTER_SYNC_2ndCURTAIN_D"); } }
    internal static Bitmap EU_SET_SHUTTER_SYNC_2ndCURTAIN_N { get { return GetBitmap("EU_SET_SHUTTER_SYNC_2ndCURTAIN_N"); } }
    internal static Bitmap EU_SET_SHUTTER_SYNC_2ndCURTAIN_R { get { return GetBitmap("EU_SET_SHUTTER_SYNC_2ndCURTAIN_R"); } }
    internal static Bitmap EU_SET_SHUTTER_SYNC_HISPEED_C { get { return GetBitmap("EU_SET_SHUTTER_SYNC_HISPEED_C"); } }
    internal static Bitmap EU_SET_SHUTTER_SYNC_HISPEED_D { get { return GetBitmap("EU_SET_SHUTTER_SYNC_HISPEED_D"); } }
    internal static Bitmap EU_SET_SHUTTER_SYNC_HISPEED_N { get { return GetBitmap("EU_SET_SHUTTER_SYNC_HISPEED_N"); } }
    internal static Bitmap EU_SET_SHUTTER_SYNC_HISPEED_R { get { return GetBitmap("EU_SET_SHUTTER_SYNC_HISPEED_R"); } }
    /// <summary>
    /// Every wireless set here has _N, _R and _D, and none has _C.
    /// </summary>
    internal static Bitmap EU_WIRELESS_ABC_D { get { return GetBitmap("EU_WIRELESS_ABC_D"); } }
    internal static Bitmap EU_WIRELESS_ABC_IN_D { get { return GetBitmap("EU_WIRELESS_ABC_IN_D"); } }
    internal static Bitmap EU_WIRELESS_ABC_IN_N { get { return GetBitmap("EU_WIRELESS_ABC_IN_N"); } }
    internal static Bitmap EU_WIRELESS_ABC_IN_R { get { return GetBitmap("EU_WIRELESS_ABC_IN_R"); } }
    internal static Bitmap EU_WIRELESS_ABC_N { get { return GetBitmap("EU_WIRELESS_ABC_N"); } }
    internal static Bitmap EU_WIRELESS_ABC_R { get { return GetBitmap("EU_WIRELESS_ABC_R"); } }
    internal static Bitmap EU_WIRELESS_COMBO_D { get { return GetBitmap("EU_WIRELESS_COMBO_D"); } }
    /// <summary>
    /// SetOlcStrbWirelessFunc uses _N as each choice button's normal image and _R for both
    /// mouse-over and focus; _D is not assigned there.
    /// </summary>
    internal static Bitmap EU_WIRELESS_COMBO_N { get { return GetBitmap("EU_WIRELESS_COMBO_N"); } }
    internal static Bitmap EU_WIRELESS_COMBO_R { get { return GetBitmap("EU_WIRELESS_COMBO_R"); } }
    internal static Bitmap EU_WIRELESS_EXT_AND_IN_D { get { return GetBitmap("EU_WIRELESS_EXT_AND_IN_D"); } }
    internal static Bitmap EU_WIRELESS_EXT_AND_IN_N { get { return GetBitmap("EU_WIRELESS_EXT_AND_IN_N"); } }
    internal static Bitmap EU_WIRELESS_EXT_AND_IN_R { get { return GetBitmap("EU_WIRELESS_EXT_AND_IN_R"); } }
    internal static Bitmap EU_WIRELESS_EXT_D { get { return GetBitmap("EU_WIRELESS_EXT_D"); } }
    internal static Bitmap EU_WIRELESS_EXT_IN_D { get { return GetBitmap("EU_WIRELESS_EXT_IN_D"); } }
    internal static Bitmap EU_WIRELESS_EXT_IN_N { get { return GetBitmap("EU_WIRELESS_EXT_IN_N"); } }
    internal static Bitmap EU_WIRELESS_EXT_IN_R { get { return GetBitmap("EU_WIRELESS_EXT_IN_R"); } }
    internal static Bitmap EU_WIRELESS_EXT_N { get { return GetBitmap("EU_WIRELESS_EXT_N"); } }
    internal static Bitmap EU_WIRELESS_EXT_R { get { return GetBitmap("EU_WIRELESS_EXT_R"); } }
}
}
