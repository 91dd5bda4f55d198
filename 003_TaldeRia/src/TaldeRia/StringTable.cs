/*
 * Each static property returns the string stored under its own name in the TaldeRia.StringTable
 * resources of this assembly, fetched through a single ResourceManager that is built on the first
 * read and then reused. Lookups follow the current UI culture, so a culture-specific set, when
 * present, takes precedence over the neutral one, and a name absent from every set that exists
 * returns null rather than throwing. Names group by prefix from A00 to A30, and no property holds
 * state of its own.
 */
namespace TaldeRia {
    /// <summary>
    ///   The texts of the program's messages and dialogs, read from StringTable.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringTable {
        
        /// <summary>
        /// Shared by every property in the class and assigned only by the ResourceManager getter.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal StringTable() {
        }
        
        /// <summary>
        /// The constructor call opens nothing yet, so a resource set that cannot be found shows up
        /// as an exception on the first GetString rather than here.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the namespace and file name of the embedded set; a
                    // mismatch makes every lookup throw.
                    resourceMan = new global::System.Resources.ResourceManager("TaldeRia.StringTable", typeof(StringTable).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Every property here follows one pattern: a fresh lookup by exact, case-sensitive name on
        /// each read and no cache of its own, so a UI culture change between two reads gives each
        /// read the text for the culture current at that moment.
        /// </summary>
        internal static string A00_MBOX_TITLE_ODSADMIN {
            get {
                return ResourceManager.GetString("A00_MBOX_TITLE_ODSADMIN");
            }
        }

        internal static string A00_MBOX_TITLE_USER_DELETE {
            get {
                return ResourceManager.GetString("A00_MBOX_TITLE_USER_DELETE");
            }
        }

        internal static string A00_MBOX_TITLE_CAMERA_DELETE {
            get {
                return ResourceManager.GetString("A00_MBOX_TITLE_CAMERA_DELETE");
            }
        }

        internal static string A01_MBOX_MESSAGE_ODSUTILITY {
            get {
                return ResourceManager.GetString("A01_MBOX_MESSAGE_ODSUTILITY");
            }
        }

        internal static string A01_MBOX_MESSAGE_USER_DELETE {
            get {
                return ResourceManager.GetString("A01_MBOX_MESSAGE_USER_DELETE");
            }
        }

        internal static string A01_MBOX_MESSAGE_CAMERA_DELETE {
            get {
                return ResourceManager.GetString("A01_MBOX_MESSAGE_CAMERA_DELETE");
            }
        }

        /// <summary>
        /// The A10 endings INIT, BACKUP, RESTORE and COPY recur in the numbered A11 messages and in
        /// the A20 NOT_FINISHED errors, but no code in this class links them; each is an
        /// independent resource name.
        /// </summary>
        internal static string A10_DLG_TITLE_XMC_INIT {
            get {
                return ResourceManager.GetString("A10_DLG_TITLE_XMC_INIT");
            }
        }

        internal static string A10_DLG_TITLE_XMC_BACKUP {
            get {
                return ResourceManager.GetString("A10_DLG_TITLE_XMC_BACKUP");
            }
        }

        internal static string A10_DLG_TITLE_XMC_RESTORE {
            get {
                return ResourceManager.GetString("A10_DLG_TITLE_XMC_RESTORE");
            }
        }

        internal static string A10_DLG_TITLE_XMC_COPY {
            get {
                return ResourceManager.GetString("A10_DLG_TITLE_XMC_COPY");
            }
        }

        /// <summary>
        /// The two PROGRESS keys end in READ and WRITE, not in an operation name, unlike the rest
        /// of the A11 group.
        /// </summary>
        internal static string A11_DLG_MESSAGE_PROGRESS_READ {
            get {
                return ResourceManager.GetString("A11_DLG_MESSAGE_PROGRESS_READ");
            }
        }

        internal static string A11_DLG_MESSAGE_PROGRESS_WRITE {
            get {
                return ResourceManager.GetString("A11_DLG_MESSAGE_PROGRESS_WRITE");
            }
        }

        /// <summary>
        /// Numbered keys come in pairs, 1 and 2, per ending; each half is a separate entry, so if
        /// one is missing from the set only that half comes back null.
        /// </summary>
        internal static string A11_DLG_MESSAGE_XMC_INIT1 {
            get {
                return ResourceManager.GetString("A11_DLG_MESSAGE_XMC_INIT1");
            }
        }

        internal static string A11_DLG_MESSAGE_XMC_INIT2 {
            get {
                return ResourceManager.GetString("A11_DLG_MESSAGE_XMC_INIT2");
            }
        }

        internal static string A11_DLG_MESSAGE_XMC_BACKUP1 {
            get {
                return ResourceManager.GetString("A11_DLG_MESSAGE_XMC_BACKUP1");
            }
        }

        internal static string A11_DLG_MESSAGE_XMC_BACKUP2 {
            get {
                return ResourceManager.GetString("A11_DLG_MESSAGE_XMC_BACKUP2");
            }
        }

        internal static string A11_DLG_MESSAGE_XMC_RESTORE1 {
            get {
                return ResourceManager.GetString("A11_DLG_MESSAGE_XMC_RESTORE1");
            }
        }

        internal static string A11_DLG_MESSAGE_XMC_RESTORE2 {
            get {
                return ResourceManager.GetString("A11_DLG_MESSAGE_XMC_RESTORE2");
            }
        }

        internal static string A11_DLG_MESSAGE_XMC_COPY1 {
            get {
                return ResourceManager.GetString("A11_DLG_MESSAGE_XMC_COPY1");
            }
        }

        internal static string A11_DLG_MESSAGE_XMC_COPY2 {
            get {
                return ResourceManager.GetString("A11_DLG_MESSAGE_XMC_COPY2");
            }
        }

        /// <summary>
        /// A20 is the largest group; since lookup is by exact name, any key renamed in
        /// StringTable.resx leaves its property here returning null until both match again.
        /// </summary>
        internal static string A20_ERR_MESSAGE_LIBRARY_NOT_INITIALIZED {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_LIBRARY_NOT_INITIALIZED");
            }
        }

        internal static string A20_ERR_MESSAGE_XMC_INIT_NOT_FINISHED {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_XMC_INIT_NOT_FINISHED");
            }
        }

        internal static string A20_ERR_MESSAGE_XMC_ACTIVATION_NOT_FINISHED {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_XMC_ACTIVATION_NOT_FINISHED");
            }
        }

        internal static string A20_ERR_MESSAGE_XMC_BACKUP_NOT_FINISHED {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_XMC_BACKUP_NOT_FINISHED");
            }
        }

        internal static string A20_ERR_MESSAGE_XMC_RESTORE_NOT_FINISHED {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_XMC_RESTORE_NOT_FINISHED");
            }
        }

        internal static string A20_ERR_MESSAGE_XMC_COPY_NOT_FINISHED {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_XMC_COPY_NOT_FINISHED");
            }
        }

        internal static string A20_ERR_MESSAGE_XMC_NOT_INITIALIZED {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_XMC_NOT_INITIALIZED");
            }
        }

        internal static string A20_ERR_MESSAGE_USER_NOT_LOGON_FOR_ADMIN {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_USER_NOT_LOGON_FOR_ADMIN");
            }
        }

        internal static string A20_ERR_MESSAGE_USER_NOT_AUTHORIZED {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_USER_NOT_AUTHORIZED");
            }
        }

        internal static string A20_ERR_MESSAGE_USER_OVER_COUNT {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_USER_OVER_COUNT");
            }
        }

        internal static string A20_ERR_MESSAGE_USER_SELECT_INDEX0 {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_USER_SELECT_INDEX0");
            }
        }

        internal static string A20_ERR_MESSAGE_CAMERA_OVER_COUNT {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_CAMERA_OVER_COUNT");
            }
        }

        internal static string A20_ERR_MESSAGE_USER_SAME_USER {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_USER_SAME_USER");
            }
        }

        internal static string A20_ERR_MESSAGE_USER_DIFFERENT_PASS {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_USER_DIFFERENT_PASS");
            }
        }

        internal static string A20_ERR_MESSAGE_USER_NOT_SATISFIED_PASS_LENGTH {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_USER_NOT_SATISFIED_PASS_LENGTH");
            }
        }

        internal static string A20_ERR_MESSAGE_CAMERA_SAME_CAMERAINFO {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_CAMERA_SAME_CAMERAINFO");
            }
        }

        internal static string A20_ERR_MESSAGE_CAMERA_NOT_SATISFIED_BODYID_CHAR {
            get {
                return ResourceManager.GetString("A20_ERR_MESSAGE_CAMERA_NOT_SATISFIED_BODYID_CHAR");
            }
        }

        /// <summary>
        /// A21 and A22 share the same six endings, from DEVICE_INTERNAL_ERROR to INTERNAL_ERROR,
        /// yet they are distinct names, so their texts may differ and neither falls back to the
        /// other.
        /// </summary>
        internal static string A21_ERR_MESSAGE_DEVICE_INTERNAL_ERROR {
            get {
                return ResourceManager.GetString("A21_ERR_MESSAGE_DEVICE_INTERNAL_ERROR");
            }
        }

        internal static string A21_ERR_MESSAGE_DEVICE_NOT_FOUND {
            get {
                return ResourceManager.GetString("A21_ERR_MESSAGE_DEVICE_NOT_FOUND");
            }
        }

        internal static string A21_ERR_MESSAGE_DEVICE_NO_DISK {
            get {
                return ResourceManager.GetString("A21_ERR_MESSAGE_DEVICE_NO_DISK");
            }
        }

        internal static string A21_ERR_MESSAGE_UNSUPPORTED_RW {
            get {
                return ResourceManager.GetString("A21_ERR_MESSAGE_UNSUPPORTED_RW");
            }
        }

        internal static string A21_ERR_MESSAGE_UNSUPPORTED_CARD {
            get {
                return ResourceManager.GetString("A21_ERR_MESSAGE_UNSUPPORTED_CARD");
            }
        }

        internal static string A21_ERR_MESSAGE_INTERNAL_ERROR {
            get {
                return ResourceManager.GetString("A21_ERR_MESSAGE_INTERNAL_ERROR");
            }
        }

        /// <summary>
        /// Adding an ending to one of the two groups does not add it to the other; each property
        /// reads only its own key.
        /// </summary>
        internal static string A22_ERR_MESSAGE_DEVICE_INTERNAL_ERROR {
            get {
                return ResourceManager.GetString("A22_ERR_MESSAGE_DEVICE_INTERNAL_ERROR");
            }
        }

        internal static string A22_ERR_MESSAGE_DEVICE_NOT_FOUND {
            get {
                return ResourceManager.GetString("A22_ERR_MESSAGE_DEVICE_NOT_FOUND");
            }
        }

        internal static string A22_ERR_MESSAGE_DEVICE_NO_DISK {
            get {
                return ResourceManager.GetString("A22_ERR_MESSAGE_DEVICE_NO_DISK");
            }
        }

        internal static string A22_ERR_MESSAGE_UNSUPPORTED_RW {
            get {
                return ResourceManager.GetString("A22_ERR_MESSAGE_UNSUPPORTED_RW");
            }
        }

        internal static string A22_ERR_MESSAGE_UNSUPPORTED_CARD {
            get {
                return ResourceManager.GetString("A22_ERR_MESSAGE_UNSUPPORTED_CARD");
            }
        }

        internal static string A22_ERR_MESSAGE_INTERNAL_ERROR {
            get {
                return ResourceManager.GetString("A22_ERR_MESSAGE_INTERNAL_ERROR");
            }
        }

        /// <summary>
        /// The A30 keys hold the USER_ADMIN and USER_GENERAL list items and one version label; like
        /// every other key, each read returns the text as stored, with no formatting applied here.
        /// </summary>
        internal static string A30_DLG_LISTITEM_USER_ADMIN {
            get {
                return ResourceManager.GetString("A30_DLG_LISTITEM_USER_ADMIN");
            }
        }

        internal static string A30_DLG_LISTITEM_USER_GENERAL {
            get {
                return ResourceManager.GetString("A30_DLG_LISTITEM_USER_GENERAL");
            }
        }

        /// <summary>
        /// A string added to the .resx has no property until one like these is written, though
        /// ResourceManager.GetString can still fetch it by name.
        /// </summary>
        internal static string A30_DLG_TEXT_VERSION {
            get {
                return ResourceManager.GetString("A30_DLG_TEXT_VERSION");
            }
        }
    }
}
