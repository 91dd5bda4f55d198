using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Globalization;

namespace EOSUtility
{
[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
internal partial class CaptureResource {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal CaptureResource() {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager {
        get {
            if (ReferenceEquals(resourceMan, null)) {
                resourceMan = new ResourceManager("EOSUtility.CaptureResource", typeof(CaptureResource).Assembly);
            }
            return resourceMan;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture {
        get { return resourceCulture; }
        set { resourceCulture = value; }
    }

    private static Bitmap GetBitmap(string name) {
        return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
    }

    internal static Bitmap AFMFSW_AF_D { get { return GetBitmap("AFMFSW_AF_D"); } }
    internal static Bitmap AFMFSW_AF_N { get { return GetBitmap("AFMFSW_AF_N"); } }
    internal static Bitmap AFMFSW_AF_R { get { return GetBitmap("AFMFSW_AF_R"); } }
    internal static Bitmap AFMFSW_MF_D { get { return GetBitmap("AFMFSW_MF_D"); } }
    internal static Bitmap AFMFSW_MF_N { get { return GetBitmap("AFMFSW_MF_N"); } }
    internal static Bitmap AFMFSW_MF_R { get { return GetBitmap("AFMFSW_MF_R"); } }
    internal static Bitmap EU_1OLC_BACK { get { return GetBitmap("EU_1OLC_BACK"); } }
    internal static Bitmap EU_1OLC_LED_GRAY { get { return GetBitmap("EU_1OLC_LED_GRAY"); } }
    internal static Bitmap EU_1OLC_LED_RED { get { return GetBitmap("EU_1OLC_LED_RED"); } }
    internal static Bitmap EU_1OLC_PANEL { get { return GetBitmap("EU_1OLC_PANEL"); } }
    internal static Bitmap EU_1OLC_WARN { get { return GetBitmap("EU_1OLC_WARN"); } }
    internal static Bitmap EU_1OLC_WARN_PANEL { get { return GetBitmap("EU_1OLC_WARN_PANEL"); } }
    internal static Bitmap EU_2OLC_BACK { get { return GetBitmap("EU_2OLC_BACK"); } }
    internal static Bitmap EU_2OLC_PANEL { get { return GetBitmap("EU_2OLC_PANEL"); } }
    internal static Bitmap EU_2OLC_PANEL_ISO_C { get { return GetBitmap("EU_2OLC_PANEL_ISO_C"); } }
    internal static Bitmap EU_2OLC_PANEL_ISO_D { get { return GetBitmap("EU_2OLC_PANEL_ISO_D"); } }
    internal static Bitmap EU_2OLC_PANEL_ISO_N { get { return GetBitmap("EU_2OLC_PANEL_ISO_N"); } }
    internal static Bitmap EU_2OLC_PANEL_ISO_R { get { return GetBitmap("EU_2OLC_PANEL_ISO_R"); } }
    internal static Bitmap EU_2OLC_SET_BKGROUND_BLURRED_SHARP_C { get { return GetBitmap("EU_2OLC_SET_BKGROUND_BLURRED_SHARP_C"); } }
    internal static Bitmap EU_2OLC_SET_EXP_DARK_BRIGHTER_C { get { return GetBitmap("EU_2OLC_SET_EXP_DARK_BRIGHTER_C"); } }
    internal static Bitmap EU_AF_AI_FOCUS_N { get { return GetBitmap("EU_AF_AI_FOCUS_N"); } }
    internal static Bitmap EU_AF_AI_N { get { return GetBitmap("EU_AF_AI_N"); } }
    internal static Bitmap EU_AF_MANUAL_N { get { return GetBitmap("EU_AF_MANUAL_N"); } }
    internal static Bitmap EU_AF_ONE_N { get { return GetBitmap("EU_AF_ONE_N"); } }
    internal static Bitmap EU_AF_REMOTE_MANUAL_N { get { return GetBitmap("EU_AF_REMOTE_MANUAL_N"); } }
    internal static Bitmap EU_AV_F_C { get { return GetBitmap("EU_AV_F_C"); } }
    internal static Bitmap EU_AV_F_D { get { return GetBitmap("EU_AV_F_D"); } }
    internal static Bitmap EU_AV_F_N { get { return GetBitmap("EU_AV_F_N"); } }
    internal static Bitmap EU_AV_F_R { get { return GetBitmap("EU_AV_F_R"); } }
    internal static Bitmap EU_AV_PANEL_C { get { return GetBitmap("EU_AV_PANEL_C"); } }
    internal static Bitmap EU_AV_PANEL_D { get { return GetBitmap("EU_AV_PANEL_D"); } }
    internal static Bitmap EU_AV_PANEL_N { get { return GetBitmap("EU_AV_PANEL_N"); } }
    internal static Bitmap EU_AV_PANEL_R { get { return GetBitmap("EU_AV_PANEL_R"); } }
    internal static Bitmap EU_AV_POINT_C { get { return GetBitmap("EU_AV_POINT_C"); } }
    internal static Bitmap EU_AV_POINT_D { get { return GetBitmap("EU_AV_POINT_D"); } }
    internal static Bitmap EU_AV_POINT_N { get { return GetBitmap("EU_AV_POINT_N"); } }
    internal static Bitmap EU_AV_POINT_R { get { return GetBitmap("EU_AV_POINT_R"); } }
    internal static Bitmap EU_AV_SCALE { get { return GetBitmap("EU_AV_SCALE"); } }
    internal static Bitmap EU_AV_SET_F_C { get { return GetBitmap("EU_AV_SET_F_C"); } }
    internal static Bitmap EU_AV_SET_PANEL { get { return GetBitmap("EU_AV_SET_PANEL"); } }
    internal static Bitmap EU_AV_SET_POINT_C { get { return GetBitmap("EU_AV_SET_POINT_C"); } }
    internal static Bitmap EU_BACK_BOTTOM1 { get { return GetBitmap("EU_BACK_BOTTOM1"); } }
    internal static Bitmap EU_BACK_BOTTOM2 { get { return GetBitmap("EU_BACK_BOTTOM2"); } }
    internal static Bitmap EU_BKGROUND_BLURRED_SHARP_C { get { return GetBitmap("EU_BKGROUND_BLURRED_SHARP_C"); } }
    internal static Bitmap EU_BKGROUND_BLURRED_SHARP_D { get { return GetBitmap("EU_BKGROUND_BLURRED_SHARP_D"); } }
    internal static Bitmap EU_BKGROUND_BLURRED_SHARP_N { get { return GetBitmap("EU_BKGROUND_BLURRED_SHARP_N"); } }
    internal static Bitmap EU_BKGROUND_BLURRED_SHARP_R { get { return GetBitmap("EU_BKGROUND_BLURRED_SHARP_R"); } }
    internal static Bitmap EU_BKT_D { get { return GetBitmap("EU_BKT_D"); } }
    internal static Bitmap EU_BKT_N { get { return GetBitmap("EU_BKT_N"); } }
    internal static Bitmap EU_BOTTOM_BACK { get { return GetBitmap("EU_BOTTOM_BACK"); } }
    internal static Bitmap EU_BTRY_1_N { get { return GetBitmap("EU_BTRY_1_N"); } }
    internal static Bitmap EU_BTRY_2_N { get { return GetBitmap("EU_BTRY_2_N"); } }
    internal static Bitmap EU_BTRY_3_N { get { return GetBitmap("EU_BTRY_3_N"); } }
    internal static Bitmap EU_BTRY_4_N { get { return GetBitmap("EU_BTRY_4_N"); } }
    internal static Bitmap EU_BTRY_5_N { get { return GetBitmap("EU_BTRY_5_N"); } }
    internal static Bitmap EU_BTRY_AC_N { get { return GetBitmap("EU_BTRY_AC_N"); } }
    internal static Bitmap EU_BTRY_EMP_N { get { return GetBitmap("EU_BTRY_EMP_N"); } }
    internal static Bitmap EU_BTRY_FULL_N { get { return GetBitmap("EU_BTRY_FULL_N"); } }
    internal static Bitmap EU_BTRY_FULL3_N { get { return GetBitmap("EU_BTRY_FULL3_N"); } }
    internal static Bitmap EU_BTRY_LOW_N { get { return GetBitmap("EU_BTRY_LOW_N"); } }
    internal static Bitmap EU_CONTEXT_SET_LINE { get { return GetBitmap("EU_CONTEXT_SET_LINE"); } }
    internal static Bitmap EU_DRV_HIGHT_D { get { return GetBitmap("EU_DRV_HIGHT_D"); } }
    internal static Bitmap EU_DRV_HIGHT_N { get { return GetBitmap("EU_DRV_HIGHT_N"); } }
    internal static Bitmap EU_DRV_LOW_D { get { return GetBitmap("EU_DRV_LOW_D"); } }
    internal static Bitmap EU_DRV_LOW_N { get { return GetBitmap("EU_DRV_LOW_N"); } }
    internal static Bitmap EU_DRV_NORMAL_D { get { return GetBitmap("EU_DRV_NORMAL_D"); } }
    internal static Bitmap EU_DRV_NORMAL_N { get { return GetBitmap("EU_DRV_NORMAL_N"); } }
    internal static Bitmap EU_DRV_ONE_D { get { return GetBitmap("EU_DRV_ONE_D"); } }
    internal static Bitmap EU_DRV_ONE_N { get { return GetBitmap("EU_DRV_ONE_N"); } }
    internal static Bitmap EU_DRV_REMOCON_TIME { get { return GetBitmap("EU_DRV_REMOCON_TIME"); } }
    internal static Bitmap EU_DRV_REMOCON_TIME2 { get { return GetBitmap("EU_DRV_REMOCON_TIME2"); } }
    internal static Bitmap EU_DRV_S_D { get { return GetBitmap("EU_DRV_S_D"); } }
    internal static Bitmap EU_DRV_S_N { get { return GetBitmap("EU_DRV_S_N"); } }
    internal static Bitmap EU_DRV_SET_HIGH_C { get { return GetBitmap("EU_DRV_SET_HIGH_C"); } }
    internal static Bitmap EU_DRV_SET_HIGH_N { get { return GetBitmap("EU_DRV_SET_HIGH_N"); } }
    internal static Bitmap EU_DRV_SET_HIGH_R { get { return GetBitmap("EU_DRV_SET_HIGH_R"); } }
    internal static Bitmap EU_DRV_SET_LOW_C { get { return GetBitmap("EU_DRV_SET_LOW_C"); } }
    internal static Bitmap EU_DRV_SET_LOW_N { get { return GetBitmap("EU_DRV_SET_LOW_N"); } }
    internal static Bitmap EU_DRV_SET_LOW_R { get { return GetBitmap("EU_DRV_SET_LOW_R"); } }
    internal static Bitmap EU_DRV_SET_NORMAL_C { get { return GetBitmap("EU_DRV_SET_NORMAL_C"); } }
    internal static Bitmap EU_DRV_SET_NORMAL_N { get { return GetBitmap("EU_DRV_SET_NORMAL_N"); } }
    internal static Bitmap EU_DRV_SET_NORMAL_R { get { return GetBitmap("EU_DRV_SET_NORMAL_R"); } }
    internal static Bitmap EU_DRV_SET_ONE_C { get { return GetBitmap("EU_DRV_SET_ONE_C"); } }
    internal static Bitmap EU_DRV_SET_ONE_N { get { return GetBitmap("EU_DRV_SET_ONE_N"); } }
    internal static Bitmap EU_DRV_SET_ONE_R { get { return GetBitmap("EU_DRV_SET_ONE_R"); } }
    internal static Bitmap EU_DRV_SET_S_C { get { return GetBitmap("EU_DRV_SET_S_C"); } }
    internal static Bitmap EU_DRV_SET_S_N { get { return GetBitmap("EU_DRV_SET_S_N"); } }
    internal static Bitmap EU_DRV_SET_S_R { get { return GetBitmap("EU_DRV_SET_S_R"); } }
    internal static Bitmap EU_DRV_TIME_10 { get { return GetBitmap("EU_DRV_TIME_10"); } }
    internal static Bitmap EU_DRV_TIME_10_D { get { return GetBitmap("EU_DRV_TIME_10_D"); } }
    internal static Bitmap EU_DRV_TIME_CUSTOM { get { return GetBitmap("EU_DRV_TIME_CUSTOM"); } }
    internal static Bitmap EU_DRV_TIME_CUSTOM_D { get { return GetBitmap("EU_DRV_TIME_CUSTOM_D"); } }
    internal static Bitmap EU_DRV_TIME_D { get { return GetBitmap("EU_DRV_TIME_D"); } }
    internal static Bitmap EU_DRV_TIME_N { get { return GetBitmap("EU_DRV_TIME_N"); } }
    internal static Bitmap EU_DRV_TIME10_D { get { return GetBitmap("EU_DRV_TIME10_D"); } }
    internal static Bitmap EU_DRV_TIME10_N { get { return GetBitmap("EU_DRV_TIME10_N"); } }
    internal static Bitmap EU_DRV_TIME2_D { get { return GetBitmap("EU_DRV_TIME2_D"); } }
    internal static Bitmap EU_DRV_TIME2_N { get { return GetBitmap("EU_DRV_TIME2_N"); } }
    internal static Bitmap EU_EXP_ARROW_LEFT_C { get { return GetBitmap("EU_EXP_ARROW_LEFT_C"); } }
    internal static Bitmap EU_EXP_ARROW_LEFT_D { get { return GetBitmap("EU_EXP_ARROW_LEFT_D"); } }
    internal static Bitmap EU_EXP_ARROW_LEFT_N { get { return GetBitmap("EU_EXP_ARROW_LEFT_N"); } }
    internal static Bitmap EU_EXP_ARROW_LEFT_R { get { return GetBitmap("EU_EXP_ARROW_LEFT_R"); } }
    internal static Bitmap EU_EXP_ARROW_RIGHT_C { get { return GetBitmap("EU_EXP_ARROW_RIGHT_C"); } }
    internal static Bitmap EU_EXP_ARROW_RIGHT_D { get { return GetBitmap("EU_EXP_ARROW_RIGHT_D"); } }
    internal static Bitmap EU_EXP_ARROW_RIGHT_N { get { return GetBitmap("EU_EXP_ARROW_RIGHT_N"); } }
    internal static Bitmap EU_EXP_ARROW_RIGHT_R { get { return GetBitmap("EU_EXP_ARROW_RIGHT_R"); } }
    internal static Bitmap EU_EXP_DARK_BRIGHTER_C { get { return GetBitmap("EU_EXP_DARK_BRIGHTER_C"); } }
    internal static Bitmap EU_EXP_DARK_BRIGHTER_D { get { return GetBitmap("EU_EXP_DARK_BRIGHTER_D"); } }
    internal static Bitmap EU_EXP_DARK_BRIGHTER_N { get { return GetBitmap("EU_EXP_DARK_BRIGHTER_N"); } }
    internal static Bitmap EU_EXP_DARK_BRIGHTER_R { get { return GetBitmap("EU_EXP_DARK_BRIGHTER_R"); } }
    internal static Bitmap EU_EXP_PANEL_C { get { return GetBitmap("EU_EXP_PANEL_C"); } }
    internal static Bitmap EU_EXP_PANEL_D { get { return GetBitmap("EU_EXP_PANEL_D"); } }
    internal static Bitmap EU_EXP_PANEL_N { get { return GetBitmap("EU_EXP_PANEL_N"); } }
    internal static Bitmap EU_EXP_PANEL_R { get { return GetBitmap("EU_EXP_PANEL_R"); } }
    internal static Bitmap EU_EXP_PANEL_SET_STEP2_C { get { return GetBitmap("EU_EXP_PANEL_SET_STEP2_C"); } }
    internal static Bitmap EU_EXP_PANEL_SET_STEP3_C { get { return GetBitmap("EU_EXP_PANEL_SET_STEP3_C"); } }
    internal static Bitmap EU_EXP_PANEL_SET_STEP4_1_2_C { get { return GetBitmap("EU_EXP_PANEL_SET_STEP4_1_2_C"); } }
    internal static Bitmap EU_EXP_PANEL_SET_STEP4_1_3_C { get { return GetBitmap("EU_EXP_PANEL_SET_STEP4_1_3_C"); } }
    internal static Bitmap EU_EXP_PANEL_SET_STEP7_1_2_C { get { return GetBitmap("EU_EXP_PANEL_SET_STEP7_1_2_C"); } }
    internal static Bitmap EU_EXP_PANEL_SET_STEP7_1_3_C { get { return GetBitmap("EU_EXP_PANEL_SET_STEP7_1_3_C"); } }
    internal static Bitmap EU_EXP_PANEL_SET_STEP8_1_2_C { get { return GetBitmap("EU_EXP_PANEL_SET_STEP8_1_2_C"); } }
    internal static Bitmap EU_EXP_PANEL_SET_STEP8_1_3_C { get { return GetBitmap("EU_EXP_PANEL_SET_STEP8_1_3_C"); } }
    internal static Bitmap EU_EXP_PANEL_STEP2_C { get { return GetBitmap("EU_EXP_PANEL_STEP2_C"); } }
    internal static Bitmap EU_EXP_PANEL_STEP2_D { get { return GetBitmap("EU_EXP_PANEL_STEP2_D"); } }
    internal static Bitmap EU_EXP_PANEL_STEP2_N { get { return GetBitmap("EU_EXP_PANEL_STEP2_N"); } }
}
}
