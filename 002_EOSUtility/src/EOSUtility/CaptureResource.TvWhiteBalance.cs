/*
 * Exposes images stored in the assembly's resources as static, read-only, internal Bitmap
 * properties on the partial class CaptureResource. Every getter passes a string key equal to its
 * own property name, together with the class's resourceCulture field, to the class's
 * ResourceManager, then casts the result to System.Drawing.Bitmap. No state lives here beyond
 * those two shared members, so the properties can be read in any order and from any code in the
 * assembly. Each read repeats the lookup rather than keeping the result in a field.
 */
namespace EOSUtility {
    internal partial class CaptureResource {
        /// <summary>
        /// EU_TV_MIN_C opens the EU_TV_ members. Like every property in this file, it takes no
        /// instance, so callers read it as CaptureResource.EU_TV_MIN_C. Its getter does two things
        /// in order: it looks up the key by name under resourceCulture, then casts what it gets to
        /// Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EU_TV_MIN_C {
            get {
                // The key literal must match the resource name exactly. If the property is
                // renamed, this string must stay the same unless the resource is renamed too, or
                // the lookup will find nothing. When resourceCulture is null, ResourceManager uses
                // the current UI culture. When a culture lacks the key, it falls back through
                // parent cultures to the neutral resources, for example fr-CA, then fr, then
                // neutral.
                object obj = ResourceManager.GetObject("EU_TV_MIN_C", resourceCulture);
                // This is a direct cast, not an "as" conversion. A resource that exists but is not
                // a Bitmap, such as a string, throws InvalidCastException here rather than
                // yielding null later. A null from GetObject casts to a null Bitmap without error.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The _D form is the second of the four suffixes, _C, _D, _N and _R, that EU_TV_MIN_
        /// carries. The same getter shape repeats, so only the key string distinguishes it from
        /// EU_TV_MIN_C.
        /// </summary>
        internal static System.Drawing.Bitmap EU_TV_MIN_D {
            get {
                // The untyped object from GetObject is kept in a local and converted in the next
                // step. If no usable resource set exists for any culture, including the neutral
                // one, GetObject throws MissingManifestResourceException before the cast is
                // reached.
                object obj = ResourceManager.GetObject("EU_TV_MIN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Third member of the EU_TV_MIN_ group. Because the four suffix variants are separate
        /// properties, code that picks one by state must choose among them itself. For example, a
        /// switch that returns EU_TV_MIN_N in one branch and EU_TV_MIN_R in another.
        /// </summary>
        internal static System.Drawing.Bitmap EU_TV_MIN_N {
            get {
                object obj = ResourceManager.GetObject("EU_TV_MIN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_TV_MIN_R completes the four-suffix set for EU_TV_MIN_. Adding a fifth variant would
        /// need both a new resource entry and a new property of this same shape.
        /// </summary>
        internal static System.Drawing.Bitmap EU_TV_MIN_R {
            get {
                object obj = ResourceManager.GetObject("EU_TV_MIN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_TV_PANEL_ carries the same four suffixes as EU_TV_MIN_, starting here with _C. By
        /// contrast, EU_WB_PANEL_ appears in this file only in its _N form.
        /// </summary>
        internal static System.Drawing.Bitmap EU_TV_PANEL_C {
            get {
                object obj = ResourceManager.GetObject("EU_TV_PANEL_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The _D variant of EU_TV_PANEL_. Its getter casts in the same way, so a missing resource
        /// under this key gives null and a wrong type throws.
        /// </summary>
        internal static System.Drawing.Bitmap EU_TV_PANEL_D {
            get {
                object obj = ResourceManager.GetObject("EU_TV_PANEL_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The _N variant of EU_TV_PANEL_. The key literal and the property name must stay in step,
        /// since nothing here checks that they agree.
        /// </summary>
        internal static System.Drawing.Bitmap EU_TV_PANEL_N {
            get {
                object obj = ResourceManager.GetObject("EU_TV_PANEL_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The _R variant closes the EU_TV_PANEL_ group of four.
        /// </summary>
        internal static System.Drawing.Bitmap EU_TV_PANEL_R {
            get {
                object obj = ResourceManager.GetObject("EU_TV_PANEL_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_TV_SCALE stands alone. It is one of only two keys in this file with no suffix, the
        /// other being EU_TV_SET_PANEL, so no state-specific variants of it can be chosen from
        /// here.
        /// </summary>
        internal static System.Drawing.Bitmap EU_TV_SCALE {
            get {
                object obj = ResourceManager.GetObject("EU_TV_SCALE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_TV_SET_BULB_C exists only in its _C form among the properties shown. Code that
        /// composes a key such as "EU_TV_SET_BULB_" + "N" and calls GetObject itself would not be
        /// served by any property here.
        /// </summary>
        internal static System.Drawing.Bitmap EU_TV_SET_BULB_C {
            get {
                object obj = ResourceManager.GetObject("EU_TV_SET_BULB_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_TV_SET_MIN_C is likewise present only as _C. This contrasts with EU_TV_MIN_, which
        /// has all four suffixes.
        /// </summary>
        internal static System.Drawing.Bitmap EU_TV_SET_MIN_C {
            get {
                object obj = ResourceManager.GetObject("EU_TV_SET_MIN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// This key has no suffix, like EU_TV_SCALE. It is the last of the EU_TV_ members, and
        /// everything after it uses the EU_WB_ prefix.
        /// </summary>
        internal static System.Drawing.Bitmap EU_TV_SET_PANEL {
            get {
                object obj = ResourceManager.GetObject("EU_TV_SET_PANEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_AUTO_C starts the EU_WB_ members. The four-suffix pattern _C, _D, _N, _R recurs
        /// for AUTO, CLOUDY, KELVIN, LIGHT, MANUAL, MANUAL1 to MANUAL5 and PC1 to PC5, fifteen
        /// groups in all.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_AUTO_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_AUTO_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The _D variant of EU_WB_AUTO_. No EU_WB_SET_ key in this file has a _D form, so _D
        /// exists only for the non-SET groups.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_AUTO_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_AUTO_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The _N variant of EU_WB_AUTO_. It uses the same lookup and cast sequence as every other
        /// getter here.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_AUTO_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_AUTO_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_AUTO_R closes the AUTO group. Its counterpart EU_WB_SET_AUTO_R appears further
        /// down under a different key, so the two are independent lookups.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_AUTO_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_AUTO_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_CLOUDY_ follows the same four-suffix layout, starting with _C.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_CLOUDY_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_CLOUDY_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The _D variant of EU_WB_CLOUDY_. A resource entry of a different type under this key
        /// would surface as InvalidCastException on the first read.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_CLOUDY_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_CLOUDY_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_CLOUDY_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_CLOUDY_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The _R variant closes the CLOUDY group.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_CLOUDY_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_CLOUDY_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_KELVIN_ is another four-suffix group, opening here with _C. The matching
        /// EU_WB_SET_KELVIN_ keys have only _C, _N and _R forms.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_KELVIN_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_KELVIN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_KELVIN_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_KELVIN_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The _N variant of EU_WB_KELVIN_.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_KELVIN_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_KELVIN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_KELVIN_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_KELVIN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_LIGHT_ opens with _C and has the full set of four suffixes in this file.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_LIGHT_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_LIGHT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_LIGHT_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_LIGHT_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_LIGHT_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_LIGHT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The _R variant closes the LIGHT group.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_LIGHT_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_LIGHT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_MANUAL_ has no digit, while EU_WB_MANUAL1_ to EU_WB_MANUAL5_ follow with one. Each
        /// is a distinct key, so "EU_WB_MANUAL_C" and "EU_WB_MANUAL1_C" never resolve to the same
        /// entry by name.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_MANUAL_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// MANUAL1 to MANUAL5 each come as four properties. Choosing one by a number n has to go
        /// through separate properties or a composed key. For example, "EU_WB_MANUAL" + 3 + "_C"
        /// gives "EU_WB_MANUAL3_C", the key used by EU_WB_MANUAL3_C below.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_MANUAL1_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL1_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL1_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL1_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL1_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL1_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Second numbered MANUAL group, with the same four suffixes as MANUAL1.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_MANUAL2_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL2_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL2_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL2_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Third numbered MANUAL group. Its keys differ from the MANUAL2 keys only in the digit.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_MANUAL3_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL3_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL3_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL3_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL3_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Fourth numbered MANUAL group.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_MANUAL4_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL4_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL4_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL4_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL4_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL4_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL4_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL4_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Fifth and last numbered MANUAL group. No MANUAL6 key is exposed here, so a composed key
        /// with n = 6 has no matching property.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_MANUAL5_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL5_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL5_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL5_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL5_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL5_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_MANUAL5_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_MANUAL5_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_PANEL_N is the only EU_WB_PANEL_ member in this file, whereas EU_TV_PANEL_ has
        /// four. A caller expecting a _C or _R panel image for EU_WB_ finds no property for it
        /// here.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_PANEL_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PANEL_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// PC1 to PC5 repeat the numbered scheme used by MANUAL1 to MANUAL5, each with _C, _D, _N
        /// and _R. For example, "EU_WB_PC" + 2 + "_D" gives "EU_WB_PC2_D".
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_PC1_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC1_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC1_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC1_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC1_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC1_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Second numbered PC group, laid out like PC1.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_PC2_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC2_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC2_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC2_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Third numbered PC group.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_PC3_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC3_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC3_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC3_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC3_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Fourth numbered PC group.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_PC4_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC4_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC4_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC4_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC4_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC4_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC4_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC4_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Fifth and last numbered PC group, matching the five numbered MANUAL groups in count.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_PC5_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC5_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC5_D {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC5_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC5_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC5_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_PC5_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_PC5_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_SET_ keys begin here. Every EU_WB_SET_ group in this file comes in exactly three
        /// forms, _C, _N and _R, never _D. Code that maps a non-SET suffix onto a SET key must
        /// therefore handle _D separately.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_AUTO_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_AUTO_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The _N variant of EU_WB_SET_AUTO_. It directly follows _C because no _D property sits
        /// between them.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_AUTO_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_AUTO_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_AUTO_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_AUTO_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_SET_CLOUDY_ has the same three-form layout as EU_WB_SET_AUTO_.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_CLOUDY_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_CLOUDY_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_CLOUDY_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_CLOUDY_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_CLOUDY_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_CLOUDY_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_SET_KELVIN_ is a three-form group. Its non-SET counterpart EU_WB_KELVIN_ has four
        /// forms.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_KELVIN_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_KELVIN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_KELVIN_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_KELVIN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_KELVIN_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_KELVIN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_SET_LIGHT_, again with _C, _N and _R only.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_LIGHT_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_LIGHT_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_LIGHT_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_LIGHT_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_LIGHT_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_LIGHT_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_SET_MANUAL_ is the undigited SET manual group. Like the non-SET ones, the digited
        /// groups SET_MANUAL1 to SET_MANUAL5 follow as separate keys.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// SET_MANUAL1 to SET_MANUAL5 each have three properties. For example, "EU_WB_SET_MANUAL" +
        /// 4 + "_R" gives "EU_WB_SET_MANUAL4_R".
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL1_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL1_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL1_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL1_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL2_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL2_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL2_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Third numbered SET manual group, same three forms.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL3_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL3_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL3_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL4_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL4_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL4_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL4_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL4_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL4_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Fifth and last numbered SET manual group.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL5_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL5_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL5_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL5_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_MANUAL5_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_MANUAL5_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// SET_PC1 to SET_PC5 mirror the numbered SET manual groups, with three forms each.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_PC1_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC1_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_PC1_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_PC1_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC1_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_PC2_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC2_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_PC2_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_PC2_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC2_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Third numbered SET PC group.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_PC3_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC3_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_PC3_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC3_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_PC3_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC3_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_PC4_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC4_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_PC4_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC4_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_PC4_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC4_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Fifth and last numbered SET PC group.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_PC5_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC5_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_PC5_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC5_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_PC5_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_PC5_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_SET_SHADE_ has three forms. Among the non-SET keys in this file, SHADE appears
        /// only as EU_WB_SHADE_C at the end.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_SHADE_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_SHADE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_SHADE_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_SHADE_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_SHADE_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_SHADE_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// STROBO, and SUN and TUNGSTEN after it, appear in this file only under the EU_WB_SET_
        /// prefix, each with _C, _N and _R.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_STROBO_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_STROBO_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_STROBO_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_STROBO_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_STROBO_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_STROBO_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_SET_SUN_ is a three-form group with no non-SET SUN property in this file.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_SUN_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_SUN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_SUN_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_SUN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_SUN_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_SUN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_SET_TUNGSTEN_ is the last EU_WB_SET_ group, again with three forms.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SET_TUNGSTEN_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_TUNGSTEN_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_TUNGSTEN_N {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_TUNGSTEN_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EU_WB_SET_TUNGSTEN_R {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SET_TUNGSTEN_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// EU_WB_SHADE_C is the only non-SET SHADE member here and the last property in the class
        /// part. Its getter follows the same lookup-then-cast steps as every other member.
        /// </summary>
        internal static System.Drawing.Bitmap EU_WB_SHADE_C {
            get {
                object obj = ResourceManager.GetObject("EU_WB_SHADE_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
