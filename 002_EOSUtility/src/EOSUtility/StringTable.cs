/*
 * Exposes localized text from one embedded resource set as read-only static string properties,
 * each looking up the key spelled exactly like its own property name. Every property goes through
 * the lazily built ResourceManager and passes the shared resourceCulture, so one assignment to
 * Culture redirects all later reads at once. The manager is the only thing kept between reads:
 * each property read does a fresh lookup, and the text it returns depends on the culture in effect
 * at that moment. When resourceCulture is null, the manager resolves against the calling thread's
 * UI culture, falling back through parent cultures to the neutral resources.
 */
namespace EOSUtility {
    /// <summary>
    ///   string table
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringTable {
        
        /// <summary>
        /// Holds the single ResourceManager once the ResourceManager getter first runs. It stays
        /// null until then, so loading the class alone loads no resources. Only that getter writes
        /// it and nothing resets it, so the first instance stored is used for the rest of the
        /// process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture handed to every GetString call in this class. It starts null, which makes each
        /// lookup use the calling thread's CurrentUICulture. Once set, every property below uses
        /// the stored culture on every thread until it is set again.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is empty and every member is static, so an instance carries no state and
        /// nothing needs one. The suppression attribute silences the analysis rule about internal
        /// code with no callers, which this constructor would otherwise trigger.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringTable() {
        }
        
        /// <summary>
        ///   RESOURCEMANAGERgetter
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Builds the manager on first use and then returns that same instance on every later
            // read, so all properties share one lookup cache.
            get {
                // ReferenceEquals keeps any overloaded equality operator out of the null test, and
                // the branch runs only while the field is still null. There is no lock, so two
                // threads reading for the first time together can each build a manager. The last
                // assignment is kept, and both load from the same base name and assembly, so
                // callers get the same text either way.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name is the namespace plus the class name. ResourceManager adds the
                    // culture and the resources suffix to it to find the neutral manifest resource
                    // in this assembly and the satellite assemblies for other cultures. Passing
                    // typeof(StringTable).Assembly ties the lookup to the assembly holding this
                    // class, whichever assembly calls it. Construction only records these values;
                    // no resource data is read until the first GetString call.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EOSUtility.StringTable", typeof(StringTable).Assembly);
                    // Storing the instance in the static field is what lets every later read skip
                    // construction and reuse the manager's per-culture cache.
                    resourceMan = temp;
                }
                // Every property below reads this value. Code that needs a key chosen at run time
                // can call GetString on the same manager and pass Culture, so it gets the same
                // fallback behaviour as the named properties.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   CULTUREsetting
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Returns whatever was last assigned, which is null until a caller sets it. A null
            // here does not make lookups fail; it only makes them follow the thread's UI culture.
            get {
                return resourceCulture;
            }
            // Takes effect on the next property read, because no text is cached in this class;
            // strings already fetched keep the language they were read in. The field is shared by
            // the whole process, so a change made on one thread applies to lookups on all threads.
            set {
                // Assigning null restores the thread-based choice, letting each thread's
                // CurrentUICulture pick the language again.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Every property from here on follows one pattern: the getter passes its own name as the
        /// key and resourceCulture as the culture, and returns the result without changes.
        /// GetString returns null when no resource set on the fallback path holds that key. It
        /// throws MissingManifestResourceException when not even the neutral resources can be
        /// found, so callers of any property here should handle a null result or that exception.
        /// </summary>
        internal static string FLASH_FIRING {
            get {
                return ResourceManager.GetString("FLASH_FIRING", resourceCulture);
            }
        }
        
        /// <summary>
        /// FLASH_REFRESH and FLASH_FIRING share a prefix but nothing else. ResourceManager matches
        /// whole keys only, so each entry must exist in the resources under exactly its own name.
        /// </summary>
        internal static string FLASH_REFRESH {
            get {
                return ResourceManager.GetString("FLASH_REFRESH", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal keeps the MSF prefix exactly as the property name has it. The lookup is
        /// exact and case-sensitive, because the manager's IgnoreCase is left at its default of
        /// false, so the resource entry must carry the same spelling or this getter returns null.
        /// </summary>
        internal static string MSF_FW_NOT_INCLUDE_NUMBER {
            get {
                return ResourceManager.GetString("MSF_FW_NOT_INCLUDE_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first read for a given culture loads that culture's resource set, from a satellite
        /// assembly when one exists. The manager caches the set, so later reads in the same
        /// language, through this or any other property, reuse it, and only the earliest read in
        /// each language pays the loading cost.
        /// </summary>
        internal static string MSG_AD_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("MSG_AD_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        /// With Culture left null and the thread's UI culture set to de-AT, this read tries de-AT,
        /// then de, then the neutral resources embedded in this assembly. It returns the first
        /// value it finds for MSG_ALREADY_ADDED, or null if none of the three has the key.
        /// </summary>
        internal static string MSG_ALREADY_ADDED {
            get {
                return ResourceManager.GetString("MSG_ALREADY_ADDED", resourceCulture);
            }
        }
        
        internal static string MSG_CANNOT_WRITE_TO_FOLDER {
            get {
                return ResourceManager.GetString("MSG_CANNOT_WRITE_TO_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        /// Renaming this property does not rename the key. The string literal is what
        /// ResourceManager searches for, so the literal and the resource entry must change
        /// together, and the property name is kept matching them only by convention.
        /// </summary>
        internal static string MSG_CARD_NO_MEMORY {
            get {
                return ResourceManager.GetString("MSG_CARD_NO_MEMORY", resourceCulture);
            }
        }
        
        internal static string MSG_CHOOSE_CAMERAWINDOW {
            get {
                return ResourceManager.GetString("MSG_CHOOSE_CAMERAWINDOW", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is returned as stored. If the entry holds format placeholders, the caller has
        /// to fill them, because this getter does no substitution and knows nothing about the
        /// arguments.
        /// </summary>
        internal static string MSG_CONFORM_COPYRIGHT {
            get {
                return ResourceManager.GetString("MSG_CONFORM_COPYRIGHT", resourceCulture);
            }
        }
        
        internal static string MSG_DEL_USER_PS {
            get {
                return ResourceManager.GetString("MSG_DEL_USER_PS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read does a new lookup. Code that shows the same text many times, for example in a
        /// loop, can keep the result in a local; the local then keeps the language in effect when
        /// it was read, even if Culture changes afterwards.
        /// </summary>
        internal static string MSG_DELETE_CONFIRM {
            get {
                return ResourceManager.GetString("MSG_DELETE_CONFIRM", resourceCulture);
            }
        }
        
        internal static string MSG_DELETE_CUSTOM_WB {
            get {
                return ResourceManager.GetString("MSG_DELETE_CUSTOM_WB", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the resource stored under this key is not a string, for example an image or a byte
        /// array, GetString throws InvalidOperationException instead of returning null. The type of
        /// the entry matters as much as its name.
        /// </summary>
        internal static string MSG_DELETE_PROTECTED_WARNING {
            get {
                return ResourceManager.GetString("MSG_DELETE_PROTECTED_WARNING", resourceCulture);
            }
        }
        
        internal static string MSG_DELETE_WARNING {
            get {
                return ResourceManager.GetString("MSG_DELETE_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        /// Fallback works key by key. A culture whose satellite lacks this key but has other keys
        /// still takes this one from the parent culture, so one screen can show text in two
        /// languages when a translation is incomplete.
        /// </summary>
        internal static string MSG_DIGITALZOOM_NOT_DISP_LIVEVIEW {
            get {
                return ResourceManager.GetString("MSG_DIGITALZOOM_NOT_DISP_LIVEVIEW", resourceCulture);
            }
        }
        
        internal static string MSG_DISK_FULL {
            get {
                return ResourceManager.GetString("MSG_DISK_FULL", resourceCulture);
            }
        }
        
        /// <summary>
        /// Setting Culture to CultureInfo.InvariantCulture skips every satellite assembly and reads
        /// only the neutral resources embedded next to this class.
        /// </summary>
        internal static string MSG_DOWNLOADED_FILES_SAVE_TO_CAMERA {
            get {
                return ResourceManager.GetString("MSG_DOWNLOADED_FILES_SAVE_TO_CAMERA", resourceCulture);
            }
        }
        
        internal static string MSG_EXE_FILE_NO_EXIST {
            get {
                return ResourceManager.GetString("MSG_EXE_FILE_NO_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_EXEC_FORMAT, MSG_FINISH_FORMAT, MSG_UNABLE_FORMAT and MSG_WILL_FORMAT are four
        /// separate keys. None falls back to another, so each must be present in the neutral
        /// resources for a non-null result when no translation supplies it.
        /// </summary>
        internal static string MSG_EXEC_FORMAT {
            get {
                return ResourceManager.GetString("MSG_EXEC_FORMAT", resourceCulture);
            }
        }
        
        internal static string MSG_FAIL_COMMUNICATION {
            get {
                return ResourceManager.GetString("MSG_FAIL_COMMUNICATION", resourceCulture);
            }
        }
        
        /// <summary>
        /// When no resources can be found at all, GetString throws
        /// MissingManifestResourceException. This getter does not catch it, so the exception goes
        /// to the code that read the property, the same as for every other property here.
        /// </summary>
        internal static string MSG_FAIL_FIRMUPDATE {
            get {
                return ResourceManager.GetString("MSG_FAIL_FIRMUPDATE", resourceCulture);
            }
        }
        
        internal static string MSG_FAIL_FIRMUPMODE {
            get {
                return ResourceManager.GetString("MSG_FAIL_FIRMUPMODE", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the two MSG_FC_ keys after it are looked up on their own. A shared prefix
        /// gives no grouping or ordering in the resource set, which is a flat name-to-value table.
        /// </summary>
        internal static string MSG_FC_INVALID_KEYWORD {
            get {
                return ResourceManager.GetString("MSG_FC_INVALID_KEYWORD", resourceCulture);
            }
        }
        
        internal static string MSG_FC_INVALIDNAME {
            get {
                return ResourceManager.GetString("MSG_FC_INVALIDNAME", resourceCulture);
            }
        }
        
        internal static string MSG_FC_STRUCTURE_LIMIT {
            get {
                return ResourceManager.GetString("MSG_FC_STRUCTURE_LIMIT", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_FILE_NOT_EXIST and MSG_EXE_FILE_NO_EXIST are different literals with different
        /// entries. Callers must pick the property whose literal matches the entry they want, since
        /// a miss on one never falls back to the other.
        /// </summary>
        internal static string MSG_FILE_NOT_EXIST {
            get {
                return ResourceManager.GetString("MSG_FILE_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string MSG_FINISH_FORMAT {
            get {
                return ResourceManager.GetString("MSG_FINISH_FORMAT", resourceCulture);
            }
        }
        
        internal static string MSG_FIRM_NO_CARD {
            get {
                return ResourceManager.GetString("MSG_FIRM_NO_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter does not change Culture or the thread's culture; reading it only consults
        /// them. Reading properties in any order gives the same results as long as neither culture
        /// setting changes in between.
        /// </summary>
        internal static string MSG_FOLDER_CHANGED_FROM_DPP {
            get {
                return ResourceManager.GetString("MSG_FOLDER_CHANGED_FROM_DPP", resourceCulture);
            }
        }
        
        internal static string MSG_FW_INVALID_FOLDER {
            get {
                return ResourceManager.GetString("MSG_FW_INVALID_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lookups from several threads at once are supported by ResourceManager, so this getter
        /// can run on a worker thread. The result still depends on the shared Culture, or, when
        /// that is null, on the UI culture of the thread doing the read.
        /// </summary>
        internal static string MSG_IMAGE_LOST {
            get {
                return ResourceManager.GetString("MSG_IMAGE_LOST", resourceCulture);
            }
        }
        
        internal static string MSG_INVALID_BULB_TIME {
            get {
                return ResourceManager.GetString("MSG_INVALID_BULB_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_INVALID_BULB_TIME and MSG_INVALID_EXPOSURE_TIME are independent entries. Changing
        /// the text of one in the resources leaves the other as it was.
        /// </summary>
        internal static string MSG_INVALID_EXPOSURE_TIME {
            get {
                return ResourceManager.GetString("MSG_INVALID_EXPOSURE_TIME", resourceCulture);
            }
        }
        
        internal static string MSG_INVALID_FILE_VERSION {
            get {
                return ResourceManager.GetString("MSG_INVALID_FILE_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_INVALID_FILENAME and MSG_INVALID_FOLDERNAME differ only in the middle word, so a
        /// mistyped property choice still compiles and returns the other entry's text. The compiler
        /// checks only that the property exists.
        /// </summary>
        internal static string MSG_INVALID_FILENAME {
            get {
                return ResourceManager.GetString("MSG_INVALID_FILENAME", resourceCulture);
            }
        }
        
        internal static string MSG_INVALID_FIR_FILE {
            get {
                return ResourceManager.GetString("MSG_INVALID_FIR_FILE", resourceCulture);
            }
        }
        
        internal static string MSG_INVALID_FOLDERNAME {
            get {
                return ResourceManager.GetString("MSG_INVALID_FOLDERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adding a new message needs two matching parts: a property whose literal is the new key,
        /// and an entry with that key in the neutral resources. With only the property, every read
        /// returns null; with only the entry, the text can be reached only by calling GetString
        /// directly.
        /// </summary>
        internal static string MSG_INVALID_NUMBER_FIGURE {
            get {
                return ResourceManager.GetString("MSG_INVALID_NUMBER_FIGURE", resourceCulture);
            }
        }
        
        internal static string MSG_INVALID_SAVE_PATH {
            get {
                return ResourceManager.GetString("MSG_INVALID_SAVE_PATH", resourceCulture);
            }
        }
        
        internal static string MSG_INVALID_SHOOTING_COUNT {
            get {
                return ResourceManager.GetString("MSG_INVALID_SHOOTING_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        /// A satellite entry for this key replaces the neutral text completely for that culture. No
        /// merging or concatenation happens between cultures.
        /// </summary>
        internal static string MSG_INVALID_TIMER_INTERVAL {
            get {
                return ResourceManager.GetString("MSG_INVALID_TIMER_INTERVAL", resourceCulture);
            }
        }
        
        internal static string MSG_LENS_ADDED {
            get {
                return ResourceManager.GetString("MSG_LENS_ADDED", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_LENS_ADDED, MSG_LENS_ERROR and MSG_LENS_NO_MORE_ADD are three keys next to each
        /// other in this class only. Their position here has no effect on lookup.
        /// </summary>
        internal static string MSG_LENS_ERROR {
            get {
                return ResourceManager.GetString("MSG_LENS_ERROR", resourceCulture);
            }
        }
        
        internal static string MSG_LENS_NO_MORE_ADD {
            get {
                return ResourceManager.GetString("MSG_LENS_NO_MORE_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_LOW_BATTERY here and STR_LOW_BATTERY further down are two keys with two entries. The
        /// prefix is part of the key, so the two can hold different text in any culture.
        /// </summary>
        internal static string MSG_LOW_BATTERY {
            get {
                return ResourceManager.GetString("MSG_LOW_BATTERY", resourceCulture);
            }
        }
        
        internal static string MSG_LV_INVALID_SETTING {
            get {
                return ResourceManager.GetString("MSG_LV_INVALID_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_MUSIC_LIMIT, MSG_MUSIC_NOT_FOUND and MSG_MUSIC_REGIST each use their full literal.
        /// The suffix after the shared prefix is what tells them apart.
        /// </summary>
        internal static string MSG_MUSIC_LIMIT {
            get {
                return ResourceManager.GetString("MSG_MUSIC_LIMIT", resourceCulture);
            }
        }
        
        internal static string MSG_MUSIC_NOT_FOUND {
            get {
                return ResourceManager.GetString("MSG_MUSIC_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string MSG_MUSIC_REGIST {
            get {
                return ResourceManager.GetString("MSG_MUSIC_REGIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// A null result from this getter means the key was missing in every resource set on the
        /// fallback path. It does not mean the manager failed to load; that case throws instead.
        /// </summary>
        internal static string MSG_NO_FREE_MEMORYCARD {
            get {
                return ResourceManager.GetString("MSG_NO_FREE_MEMORYCARD", resourceCulture);
            }
        }
        
        internal static string MSG_NO_SUPPORTED_CAMERA {
            get {
                return ResourceManager.GetString("MSG_NO_SUPPORTED_CAMERA", resourceCulture);
            }
        }
        
        internal static string MSG_NOT_ENOUGH_CAPA {
            get {
                return ResourceManager.GetString("MSG_NOT_ENOUGH_CAPA", resourceCulture);
            }
        }
        
        /// <summary>
        /// The culture used is the one current when this getter runs, not when the manager was
        /// created. The manager stores no culture of its own, and this class passes resourceCulture
        /// on each call.
        /// </summary>
        internal static string MSG_NOT_FOUND_CAMERA {
            get {
                return ResourceManager.GetString("MSG_NOT_FOUND_CAMERA", resourceCulture);
            }
        }
        
        internal static string MSG_NOT_SUPPORT_FILE_TYPE {
            get {
                return ResourceManager.GetString("MSG_NOT_SUPPORT_FILE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_NOTSUPPORT_CONNECTION is written without an underscore between NOT and SUPPORT,
        /// unlike MSG_NOT_SUPPORT_FILE_TYPE above. Each literal must match its own entry exactly as
        /// written.
        /// </summary>
        internal static string MSG_NOTSUPPORT_CONNECTION {
            get {
                return ResourceManager.GetString("MSG_NOTSUPPORT_CONNECTION", resourceCulture);
            }
        }
        
        internal static string MSG_PLEASE_CHANGE_MODE_DIAL {
            get {
                return ResourceManager.GetString("MSG_PLEASE_CHANGE_MODE_DIAL", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property the first time in a new process also triggers creation of the
        /// shared manager, if no earlier property has done so. After that, the getter costs one
        /// cached lookup.
        /// </summary>
        internal static string MSG_REGIST_ERR {
            get {
                return ResourceManager.GetString("MSG_REGIST_ERR", resourceCulture);
            }
        }
        
        internal static string MSG_SETUPWARNING {
            get {
                return ResourceManager.GetString("MSG_SETUPWARNING", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the getter reads Culture each time, a language switch made while the program is
        /// running is seen here on the next read. Text already shown is not refreshed by this
        /// class.
        /// </summary>
        internal static string MSG_SHUTDOWN_WHILE_DOWNLOADING {
            get {
                return ResourceManager.GetString("MSG_SHUTDOWN_WHILE_DOWNLOADING", resourceCulture);
            }
        }
        
        internal static string MSG_START_PROCESS {
            get {
                return ResourceManager.GetString("MSG_START_PROCESS", resourceCulture);
            }
        }
        
        internal static string MSG_STARTING_UP {
            get {
                return ResourceManager.GetString("MSG_STARTING_UP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned string is whatever the resource entry holds, line breaks included. Any
        /// layout or wrapping of the text is left to the code that displays it.
        /// </summary>
        internal static string MSG_STILL_NOT_DOWNLOADED_FILES {
            get {
                return ResourceManager.GetString("MSG_STILL_NOT_DOWNLOADED_FILES", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_STROBO_CONNECT_ERR_MSG and MSG_STROBO_CONNECT_EXTERNAL_FLASH_MSG differ only near
        /// their ends. A lookup for either matches only its complete literal, never a prefix.
        /// </summary>
        internal static string MSG_STROBO_CONNECT_ERR_MSG {
            get {
                return ResourceManager.GetString("MSG_STROBO_CONNECT_ERR_MSG", resourceCulture);
            }
        }
        
        internal static string MSG_STROBO_CONNECT_EXTERNAL_FLASH_MSG {
            get {
                return ResourceManager.GetString("MSG_STROBO_CONNECT_EXTERNAL_FLASH_MSG", resourceCulture);
            }
        }
        
        internal static string MSG_SYNCRO_TIME {
            get {
                return ResourceManager.GetString("MSG_SYNCRO_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the MSG_TS_ERR_ keys that follow, through MSG_TS_ERR_WRITE_FAILED, are each
        /// fetched with their own literal. The shared prefix gives no way to enumerate them from
        /// this class; that would need the resource set itself.
        /// </summary>
        internal static string MSG_TS_ERR_BRACKET_MODE {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_BRACKET_MODE", resourceCulture);
            }
        }
        
        internal static string MSG_TS_ERR_BULB_MODE {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_BULB_MODE", resourceCulture);
            }
        }
        
        internal static string MSG_TS_ERR_BUSY {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_BUSY", resourceCulture);
            }
        }
        
        internal static string MSG_TS_ERR_CLICKWB_IMAGE_MODE {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_CLICKWB_IMAGE_MODE", resourceCulture);
            }
        }
        
        internal static string MSG_TS_ERR_CLICKWB_NO_RAW_SHOOTED {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_CLICKWB_NO_RAW_SHOOTED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this one has no parameters. Text that must vary by value has to
        /// be built by the caller around the fixed entry returned.
        /// </summary>
        internal static string MSG_TS_ERR_DIVIDE_FILE {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_DIVIDE_FILE", resourceCulture);
            }
        }
        
        internal static string MSG_TS_ERR_ENCRYPTED_IMAGE {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_ENCRYPTED_IMAGE", resourceCulture);
            }
        }
        
        internal static string MSG_TS_ERR_IMAGE_MODE {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_IMAGE_MODE", resourceCulture);
            }
        }
        
        internal static string MSG_TS_ERR_MIRRORUP_MODE {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_MIRRORUP_MODE", resourceCulture);
            }
        }
        
        internal static string MSG_TS_ERR_ONETOUCH_RAW {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_ONETOUCH_RAW", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_TS_ERR_RELEASE_FAILED and the later STR_RELEASE_FAILED are distinct entries. Reading
        /// one never returns the other's text, even if the second is missing.
        /// </summary>
        internal static string MSG_TS_ERR_RELEASE_FAILED {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_RELEASE_FAILED", resourceCulture);
            }
        }
        
        internal static string MSG_TS_ERR_TRANSFERRING_IMAGE {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_TRANSFERRING_IMAGE", resourceCulture);
            }
        }
        
        internal static string MSG_TS_ERR_UNFOCUS {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_UNFOCUS", resourceCulture);
            }
        }
        
        internal static string MSG_TS_ERR_WRITE_FAILED {
            get {
                return ResourceManager.GetString("MSG_TS_ERR_WRITE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_TS_EXISTFILE and the MSG_TS_EXISTFILE_CAPTION entry after it are fetched separately,
        /// so a caller that needs both text and caption makes two lookups, and each can fall back
        /// to a different culture.
        /// </summary>
        internal static string MSG_TS_EXISTFILE {
            get {
                return ResourceManager.GetString("MSG_TS_EXISTFILE", resourceCulture);
            }
        }
        
        internal static string MSG_TS_EXISTFILE_CAPTION {
            get {
                return ResourceManager.GetString("MSG_TS_EXISTFILE_CAPTION", resourceCulture);
            }
        }
        
        internal static string MSG_UNABLE_FORMAT {
            get {
                return ResourceManager.GetString("MSG_UNABLE_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each key appears once in this class. ResourceManager takes the last value for a key
        /// within one resource set only if that set itself contains duplicates; this getter never
        /// affects which one wins.
        /// </summary>
        internal static string MSG_UPDATE_FIRMWARE {
            get {
                return ResourceManager.GetString("MSG_UPDATE_FIRMWARE", resourceCulture);
            }
        }
        
        internal static string MSG_UPLOADED_FIRM {
            get {
                return ResourceManager.GetString("MSG_UPLOADED_FIRM", resourceCulture);
            }
        }
        
        internal static string MSG_WB_POINT_WARNING {
            get {
                return ResourceManager.GetString("MSG_WB_POINT_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns a reference to the string held by the manager's cached resource set.
        /// Strings in .NET cannot be changed, so callers cannot alter the cached entry through it.
        /// </summary>
        internal static string MSG_WILL_FORMAT {
            get {
                return ResourceManager.GetString("MSG_WILL_FORMAT", resourceCulture);
            }
        }
        
        internal static string MSG_WILL_SOON_SHUTDOWN {
            get {
                return ResourceManager.GetString("MSG_WILL_SOON_SHUTDOWN", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last MSG_ key. The STR_ keys that follow use the same lookup path with no
        /// difference in handling, so the prefix matters only to the literal being matched.
        /// </summary>
        internal static string MSG_ZB_NOT_BROWSABLE {
            get {
                return ResourceManager.GetString("MSG_ZB_NOT_BROWSABLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_AF_FRAME_DISP starts the STR_ keys. Like the MSG_ ones, each is a plain lookup with
        /// the property name as the key and resourceCulture as the culture.
        /// </summary>
        internal static string STR_AF_FRAME_DISP {
            get {
                return ResourceManager.GetString("STR_AF_FRAME_DISP", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the four STR_AFPOINT_ keys after it are separate entries. Their order here
        /// follows their names and carries no meaning for any value a caller might map them to.
        /// </summary>
        internal static string STR_AFPOINT_AUTO {
            get {
                return ResourceManager.GetString("STR_AFPOINT_AUTO", resourceCulture);
            }
        }
        
        internal static string STR_AFPOINT_EXP {
            get {
                return ResourceManager.GetString("STR_AFPOINT_EXP", resourceCulture);
            }
        }
        
        internal static string STR_AFPOINT_MANUAL {
            get {
                return ResourceManager.GetString("STR_AFPOINT_MANUAL", resourceCulture);
            }
        }
        
        internal static string STR_AFPOINT_SPOT {
            get {
                return ResourceManager.GetString("STR_AFPOINT_SPOT", resourceCulture);
            }
        }
        
        internal static string STR_AFPOINT_ZONE {
            get {
                return ResourceManager.GetString("STR_AFPOINT_ZONE", resourceCulture);
            }
        }
        
        internal static string STR_APP_CLOSING {
            get {
                return ResourceManager.GetString("STR_APP_CLOSING", resourceCulture);
            }
        }
        
        /// <summary>
        /// The application name is also read from the resources, so it follows Culture too; a
        /// culture-specific entry for this key overrides the neutral one.
        /// </summary>
        internal static string STR_APP_NAME {
            get {
                return ResourceManager.GetString("STR_APP_NAME", resourceCulture);
            }
        }
        
        internal static string STR_ARTIST {
            get {
                return ResourceManager.GetString("STR_ARTIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_ASPECT is its own key, not a prefix the STR_ASPECT_ keys build on. Reading it does
        /// not read or combine any of the ratio entries.
        /// </summary>
        internal static string STR_ASPECT {
            get {
                return ResourceManager.GetString("STR_ASPECT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Digits and the lowercase x are part of the key, and matching is case-sensitive. An entry
        /// named with an uppercase X instead would leave this getter returning null.
        /// </summary>
        internal static string STR_ASPECT_16x9 {
            get {
                return ResourceManager.GetString("STR_ASPECT_16x9", resourceCulture);
            }
        }
        
        internal static string STR_ASPECT_1x1 {
            get {
                return ResourceManager.GetString("STR_ASPECT_1x1", resourceCulture);
            }
        }
        
        internal static string STR_ASPECT_3x2 {
            get {
                return ResourceManager.GetString("STR_ASPECT_3x2", resourceCulture);
            }
        }
        
        internal static string STR_ASPECT_3x4 {
            get {
                return ResourceManager.GetString("STR_ASPECT_3x4", resourceCulture);
            }
        }
        
        internal static string STR_ASPECT_4x3 {
            get {
                return ResourceManager.GetString("STR_ASPECT_4x3", resourceCulture);
            }
        }
        
        internal static string STR_ASPECT_4x5 {
            get {
                return ResourceManager.GetString("STR_ASPECT_4x5", resourceCulture);
            }
        }
        
        internal static string STR_ASPECT_5x6 {
            get {
                return ResourceManager.GetString("STR_ASPECT_5x6", resourceCulture);
            }
        }
        
        internal static string STR_ASPECT_5x7 {
            get {
                return ResourceManager.GetString("STR_ASPECT_5x7", resourceCulture);
            }
        }
        
        internal static string STR_ASPECT_6x6 {
            get {
                return ResourceManager.GetString("STR_ASPECT_6x6", resourceCulture);
            }
        }
        
        internal static string STR_ASPECT_6x7 {
            get {
                return ResourceManager.GetString("STR_ASPECT_6x7", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_ASPECT_NONE is fetched like the ratio keys before it. Nothing in this class ties it
        /// to a numeric aspect value; that mapping, if any, is made by callers.
        /// </summary>
        internal static string STR_ASPECT_NONE {
            get {
                return ResourceManager.GetString("STR_ASPECT_NONE", resourceCulture);
            }
        }
        
        internal static string STR_AUTO_EXPOSURE {
            get {
                return ResourceManager.GetString("STR_AUTO_EXPOSURE", resourceCulture);
            }
        }
        
        internal static string STR_AVAILABLESHOTS_ZERO {
            get {
                return ResourceManager.GetString("STR_AVAILABLESHOTS_ZERO", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_BATTERY_LEVEL, STR_BATTERY_NAME and STR_BATTERY_QUALITY are three independent
        /// entries. Only the quality key has numbered variants after it.
        /// </summary>
        internal static string STR_BATTERY_LEVEL {
            get {
                return ResourceManager.GetString("STR_BATTERY_LEVEL", resourceCulture);
            }
        }
        
        internal static string STR_BATTERY_NAME {
            get {
                return ResourceManager.GetString("STR_BATTERY_NAME", resourceCulture);
            }
        }
        
        internal static string STR_BATTERY_QUALITY {
            get {
                return ResourceManager.GetString("STR_BATTERY_QUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing digit is part of the key. STR_BATTERY_QUALITY_1, _2 and _3 are three
        /// separate entries, not one entry with an index, so a caller holding a number must map it
        /// to the matching property itself.
        /// </summary>
        internal static string STR_BATTERY_QUALITY_1 {
            get {
                return ResourceManager.GetString("STR_BATTERY_QUALITY_1", resourceCulture);
            }
        }
        
        internal static string STR_BATTERY_QUALITY_2 {
            get {
                return ResourceManager.GetString("STR_BATTERY_QUALITY_2", resourceCulture);
            }
        }
        
        internal static string STR_BATTERY_QUALITY_3 {
            get {
                return ResourceManager.GetString("STR_BATTERY_QUALITY_3", resourceCulture);
            }
        }
        
        internal static string STR_BGM {
            get {
                return ResourceManager.GetString("STR_BGM", resourceCulture);
            }
        }
        
        internal static string STR_BODY_ID {
            get {
                return ResourceManager.GetString("STR_BODY_ID", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_CANCEL and STR_OK are fetched like every other entry, so button captions built from
        /// them follow Culture the same way the message text does.
        /// </summary>
        internal static string STR_CANCEL {
            get {
                return ResourceManager.GetString("STR_CANCEL", resourceCulture);
            }
        }
        
        internal static string STR_CAPTURE_VIEW {
            get {
                return ResourceManager.GetString("STR_CAPTURE_VIEW", resourceCulture);
            }
        }
        
        internal static string STR_CARD_WRITE_PRTECTED {
            get {
                return ResourceManager.GetString("STR_CARD_WRITE_PRTECTED", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_CFN_IV and STR_CFN_IV_2 are two entries. The suffixed key is not derived from the
        /// base one, and each needs its own translation.
        /// </summary>
        internal static string STR_CFN_IV {
            get {
                return ResourceManager.GetString("STR_CFN_IV", resourceCulture);
            }
        }
        
        internal static string STR_CFN_IV_2 {
            get {
                return ResourceManager.GetString("STR_CFN_IV_2", resourceCulture);
            }
        }
        
        internal static string STR_COLOR_MATRIX {
            get {
                return ResourceManager.GetString("STR_COLOR_MATRIX", resourceCulture);
            }
        }
        
        internal static string STR_COMPLETE {
            get {
                return ResourceManager.GetString("STR_COMPLETE", resourceCulture);
            }
        }
        
        internal static string STR_CONTINUOUS_SHOOTING {
            get {
                return ResourceManager.GetString("STR_CONTINUOUS_SHOOTING", resourceCulture);
            }
        }
        
        internal static string STR_COPYRIGHT {
            get {
                return ResourceManager.GetString("STR_COPYRIGHT", resourceCulture);
            }
        }
        
        internal static string STR_CUSTOM_WB {
            get {
                return ResourceManager.GetString("STR_CUSTOM_WB", resourceCulture);
            }
        }
        
        internal static string STR_CUSTOM_WHITE_BALANCE {
            get {
                return ResourceManager.GetString("STR_CUSTOM_WHITE_BALANCE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned text is a label only. Any date or time shown beside it is formatted
        /// elsewhere, and setting Culture here does not change how numbers or dates are formatted.
        /// </summary>
        internal static string STR_DATETIME {
            get {
                return ResourceManager.GetString("STR_DATETIME", resourceCulture);
            }
        }
        
        internal static string STR_DEVICE_BUSY {
            get {
                return ResourceManager.GetString("STR_DEVICE_BUSY", resourceCulture);
            }
        }
        
        internal static string STR_DEVICE_DISCONNECTED {
            get {
                return ResourceManager.GetString("STR_DEVICE_DISCONNECTED", resourceCulture);
            }
        }
        
        internal static string STR_DEVPARAM {
            get {
                return ResourceManager.GetString("STR_DEVPARAM", resourceCulture);
            }
        }
        
        internal static string STR_DIGITAL_ZOOM {
            get {
                return ResourceManager.GetString("STR_DIGITAL_ZOOM", resourceCulture);
            }
        }
        
        internal static string STR_DL_ALL_FOLDER {
            get {
                return ResourceManager.GetString("STR_DL_ALL_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_DL_PROGRESSCOUNT and STR_DL_SELECT_COUNT return fixed text. Any count shown with it
        /// is supplied by the caller, since these getters take no arguments.
        /// </summary>
        internal static string STR_DL_PROGRESSCOUNT {
            get {
                return ResourceManager.GetString("STR_DL_PROGRESSCOUNT", resourceCulture);
            }
        }
        
        internal static string STR_DL_SELECT_COUNT {
            get {
                return ResourceManager.GetString("STR_DL_SELECT_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_DL_THM_L, _M and _S are three entries whose keys differ by their final letter only,
        /// and matching is exact, so each suffix must appear in the resources as written.
        /// </summary>
        internal static string STR_DL_THM_L {
            get {
                return ResourceManager.GetString("STR_DL_THM_L", resourceCulture);
            }
        }
        
        internal static string STR_DL_THM_M {
            get {
                return ResourceManager.GetString("STR_DL_THM_M", resourceCulture);
            }
        }
        
        internal static string STR_DL_THM_S {
            get {
                return ResourceManager.GetString("STR_DL_THM_S", resourceCulture);
            }
        }
        
        internal static string STR_DOWNLOAD_IMAGES {
            get {
                return ResourceManager.GetString("STR_DOWNLOAD_IMAGES", resourceCulture);
            }
        }
        
        internal static string STR_ESTIMATED_CAPA {
            get {
                return ResourceManager.GetString("STR_ESTIMATED_CAPA", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_EVF_AFMODE_LIVE and STR_EVF_AFMODE_LIVE_FACE overlap as strings, but the lookup
        /// never treats the shorter key as a prefix of the longer one.
        /// </summary>
        internal static string STR_EVF_AFMODE_LIVE {
            get {
                return ResourceManager.GetString("STR_EVF_AFMODE_LIVE", resourceCulture);
            }
        }
        
        internal static string STR_EVF_AFMODE_LIVE_FACE {
            get {
                return ResourceManager.GetString("STR_EVF_AFMODE_LIVE_FACE", resourceCulture);
            }
        }
        
        internal static string STR_EVF_AFMODE_QUICK {
            get {
                return ResourceManager.GetString("STR_EVF_AFMODE_QUICK", resourceCulture);
            }
        }
        
        internal static string STR_FEB {
            get {
                return ResourceManager.GetString("STR_FEB", resourceCulture);
            }
        }
        
        internal static string STR_FILENAME {
            get {
                return ResourceManager.GetString("STR_FILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_FIRM_CURRENT_VERSION and STR_FIRM_VERSION are label entries. No version number is
        /// read or compared in this class.
        /// </summary>
        internal static string STR_FIRM_CURRENT_VERSION {
            get {
                return ResourceManager.GetString("STR_FIRM_CURRENT_VERSION", resourceCulture);
            }
        }
        
        internal static string STR_FIRM_VERSION {
            get {
                return ResourceManager.GetString("STR_FIRM_VERSION", resourceCulture);
            }
        }
        
        internal static string STR_FIRMWARE {
            get {
                return ResourceManager.GetString("STR_FIRMWARE", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key begins the STR_FLASH_ entries. Each is a plain lookup with no shared state
        /// beyond the manager and resourceCulture.
        /// </summary>
        internal static string STR_FLASH_A_OUTPUT {
            get {
                return ResourceManager.GetString("STR_FLASH_A_OUTPUT", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_AB_EXP_COMP {
            get {
                return ResourceManager.GetString("STR_FLASH_AB_EXP_COMP", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_AB_RATIO {
            get {
                return ResourceManager.GetString("STR_FLASH_AB_RATIO", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_B_OUTPUT {
            get {
                return ResourceManager.GetString("STR_FLASH_B_OUTPUT", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_BUILTIN_EXP_COMP {
            get {
                return ResourceManager.GetString("STR_FLASH_BUILTIN_EXP_COMP", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_BUILTIN_EXT_RATIO {
            get {
                return ResourceManager.GetString("STR_FLASH_BUILTIN_EXT_RATIO", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_C_EXP_COMP {
            get {
                return ResourceManager.GetString("STR_FLASH_C_EXP_COMP", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_C_OUTPUT {
            get {
                return ResourceManager.GetString("STR_FLASH_C_OUTPUT", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_CHANNEL {
            get {
                return ResourceManager.GetString("STR_FLASH_CHANNEL", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_FLASH_COUNT and STR_FLASH_COUNT_UNIT are separate reads, so a caller showing a value
        /// with its unit makes two lookups and joins the results itself.
        /// </summary>
        internal static string STR_FLASH_COUNT {
            get {
                return ResourceManager.GetString("STR_FLASH_COUNT", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_COUNT_UNIT {
            get {
                return ResourceManager.GetString("STR_FLASH_COUNT_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_FLASH_ETTL_II, the STR_FLASH_ETTLII_ keys after it, and STR_FLASH_MODE_ETTLII
        /// further down place underscores differently. Each literal has to match its own entry's
        /// spelling exactly.
        /// </summary>
        internal static string STR_FLASH_ETTL_II {
            get {
                return ResourceManager.GetString("STR_FLASH_ETTL_II", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_ETTLII_AVERAGE {
            get {
                return ResourceManager.GetString("STR_FLASH_ETTLII_AVERAGE", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_ETTLII_EVALUATIVE {
            get {
                return ResourceManager.GetString("STR_FLASH_ETTLII_EVALUATIVE", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_EXP_COMP {
            get {
                return ResourceManager.GetString("STR_FLASH_EXP_COMP", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_EXT_EXP_COMP {
            get {
                return ResourceManager.GetString("STR_FLASH_EXT_EXP_COMP", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_EXT_OUTPUT {
            get {
                return ResourceManager.GetString("STR_FLASH_EXT_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_FLASH_FIRING_DISABLE and STR_FLASH_FIRING_ENABLE are two entries. This class holds
        /// no on or off state and does not choose between them.
        /// </summary>
        internal static string STR_FLASH_FIRING_DISABLE {
            get {
                return ResourceManager.GetString("STR_FLASH_FIRING_DISABLE", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_FIRING_ENABLE {
            get {
                return ResourceManager.GetString("STR_FLASH_FIRING_ENABLE", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_FIRING_GROUP {
            get {
                return ResourceManager.GetString("STR_FLASH_FIRING_GROUP", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_FREQ_UNIT {
            get {
                return ResourceManager.GetString("STR_FLASH_FREQ_UNIT", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_FREQUENCY {
            get {
                return ResourceManager.GetString("STR_FLASH_FREQUENCY", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_GROUP_ALL {
            get {
                return ResourceManager.GetString("STR_FLASH_GROUP_ALL", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_MASTER_FLASH {
            get {
                return ResourceManager.GetString("STR_FLASH_MASTER_FLASH", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_FLASH_MODE and the STR_FLASH_MODE_ keys that follow are independent; reading the
        /// mode label does not read any of the mode names.
        /// </summary>
        internal static string STR_FLASH_MODE {
            get {
                return ResourceManager.GetString("STR_FLASH_MODE", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_MODE_AUTO_EXT_FLASH {
            get {
                return ResourceManager.GetString("STR_FLASH_MODE_AUTO_EXT_FLASH", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_MODE_ETTLII {
            get {
                return ResourceManager.GetString("STR_FLASH_MODE_ETTLII", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_MODE_MAN_EXT_FLASH {
            get {
                return ResourceManager.GetString("STR_FLASH_MODE_MAN_EXT_FLASH", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_MODE_MANUAL {
            get {
                return ResourceManager.GetString("STR_FLASH_MODE_MANUAL", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_MODE_MULTI {
            get {
                return ResourceManager.GetString("STR_FLASH_MODE_MULTI", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_MODE_TTL {
            get {
                return ResourceManager.GetString("STR_FLASH_MODE_TTL", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_OUTPUT {
            get {
                return ResourceManager.GetString("STR_FLASH_OUTPUT", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_SHUTTER_SYNC {
            get {
                return ResourceManager.GetString("STR_FLASH_SHUTTER_SYNC", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_FLASH_SYNC_1ST, _2ND and _HI_SPEED are three separate entries. The digits in the
        /// first two are plain characters of the key, not indexes.
        /// </summary>
        internal static string STR_FLASH_SYNC_1ST {
            get {
                return ResourceManager.GetString("STR_FLASH_SYNC_1ST", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_SYNC_2ND {
            get {
                return ResourceManager.GetString("STR_FLASH_SYNC_2ND", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_SYNC_HI_SPEED {
            get {
                return ResourceManager.GetString("STR_FLASH_SYNC_HI_SPEED", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_WIRELESS_FUNC {
            get {
                return ResourceManager.GetString("STR_FLASH_WIRELESS_FUNC", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_ZOOM {
            get {
                return ResourceManager.GetString("STR_FLASH_ZOOM", resourceCulture);
            }
        }
        
        internal static string STR_FLASH_ZOOM_WIDE {
            get {
                return ResourceManager.GetString("STR_FLASH_ZOOM_WIDE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for this key is resolved through the same culture fallback as every other property,
        /// so a missing translation shows the neutral text rather than nothing.
        /// </summary>
        internal static string STR_FOCUS_FAILED {
            get {
                return ResourceManager.GetString("STR_FOCUS_FAILED", resourceCulture);
            }
        }
        
        internal static string STR_FOLDER {
            get {
                return ResourceManager.GetString("STR_FOLDER", resourceCulture);
            }
        }
        
        internal static string STR_FORMAT_CARD {
            get {
                return ResourceManager.GetString("STR_FORMAT_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_GB, and likewise STR_KB, STR_MB and STR_TB, return only a label. No size arithmetic
        /// or unit conversion happens in this class.
        /// </summary>
        internal static string STR_GB {
            get {
                return ResourceManager.GetString("STR_GB", resourceCulture);
            }
        }
        
        internal static string STR_GRID {
            get {
                return ResourceManager.GetString("STR_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_GRID_PATTERN_3_3 and STR_GRID_PATTERN_6_4 carry digits and underscores as literal
        /// key characters. Both must appear in the resources spelled the same way.
        /// </summary>
        internal static string STR_GRID_PATTERN_3_3 {
            get {
                return ResourceManager.GetString("STR_GRID_PATTERN_3_3", resourceCulture);
            }
        }
        
        internal static string STR_GRID_PATTERN_6_4 {
            get {
                return ResourceManager.GetString("STR_GRID_PATTERN_6_4", resourceCulture);
            }
        }
        
        internal static string STR_GRID_PATTERN_CUSTOMGRID {
            get {
                return ResourceManager.GetString("STR_GRID_PATTERN_CUSTOMGRID", resourceCulture);
            }
        }
        
        internal static string STR_HAS_SETTING {
            get {
                return ResourceManager.GetString("STR_HAS_SETTING", resourceCulture);
            }
        }
        
        internal static string STR_HIGH_SHOOTING {
            get {
                return ResourceManager.GetString("STR_HIGH_SHOOTING", resourceCulture);
            }
        }
        
        internal static string STR_HISTO {
            get {
                return ResourceManager.GetString("STR_HISTO", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup is not cached per property. If Culture is switched between two reads of this
        /// key, the two reads can return different text.
        /// </summary>
        internal static string STR_JPEG_QUALITY {
            get {
                return ResourceManager.GetString("STR_JPEG_QUALITY", resourceCulture);
            }
        }
        
        internal static string STR_KB {
            get {
                return ResourceManager.GetString("STR_KB", resourceCulture);
            }
        }
        
        internal static string STR_LENS_ADJUST_SETTING {
            get {
                return ResourceManager.GetString("STR_LENS_ADJUST_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_LENS_ADJUST_SETTING_DLG, _DLG2 and STR_LENS_ADJUST_SETTING2 are four-way distinct
        /// with the base key. Each numeric suffix marks a separate entry.
        /// </summary>
        internal static string STR_LENS_ADJUST_SETTING_DLG {
            get {
                return ResourceManager.GetString("STR_LENS_ADJUST_SETTING_DLG", resourceCulture);
            }
        }
        
        internal static string STR_LENS_ADJUST_SETTING_DLG2 {
            get {
                return ResourceManager.GetString("STR_LENS_ADJUST_SETTING_DLG2", resourceCulture);
            }
        }
        
        internal static string STR_LENS_ADJUST_SETTING2 {
            get {
                return ResourceManager.GetString("STR_LENS_ADJUST_SETTING2", resourceCulture);
            }
        }
        
        internal static string STR_LIVEVIEW_FIT {
            get {
                return ResourceManager.GetString("STR_LIVEVIEW_FIT", resourceCulture);
            }
        }
        
        internal static string STR_LIVEVIEW_ZOOM {
            get {
                return ResourceManager.GetString("STR_LIVEVIEW_ZOOM", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_LIVEVIW_SETTING and STR_LIVEVIWMOVIE_SETTING use the LIVEVIW spelling in both the
        /// property name and the literal. The resource entries must use that same spelling for
        /// these reads to succeed.
        /// </summary>
        internal static string STR_LIVEVIW_SETTING {
            get {
                return ResourceManager.GetString("STR_LIVEVIW_SETTING", resourceCulture);
            }
        }
        
        internal static string STR_LIVEVIWMOVIE_SETTING {
            get {
                return ResourceManager.GetString("STR_LIVEVIWMOVIE_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the STR_ counterpart of MSG_LOW_BATTERY. The two keys stay independent, so
        /// translating one leaves the other unchanged.
        /// </summary>
        internal static string STR_LOW_BATTERY {
            get {
                return ResourceManager.GetString("STR_LOW_BATTERY", resourceCulture);
            }
        }
        
        internal static string STR_LOW_SHOOTING {
            get {
                return ResourceManager.GetString("STR_LOW_SHOOTING", resourceCulture);
            }
        }
        
        internal static string STR_MANUAL_EXPOSURE {
            get {
                return ResourceManager.GetString("STR_MANUAL_EXPOSURE", resourceCulture);
            }
        }
        
        internal static string STR_MB {
            get {
                return ResourceManager.GetString("STR_MB", resourceCulture);
            }
        }
        
        internal static string STR_MEMORY_CARD_IN_CAMERA {
            get {
                return ResourceManager.GetString("STR_MEMORY_CARD_IN_CAMERA", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_MIRROR_DOWN, STR_MIRROR_UP and the STR_MIRROR_LOCKUP_ keys between them are separate
        /// entries, and none is chosen from the others here.
        /// </summary>
        internal static string STR_MIRROR_DOWN {
            get {
                return ResourceManager.GetString("STR_MIRROR_DOWN", resourceCulture);
            }
        }
        
        internal static string STR_MIRROR_LOCKUP_DISABLE {
            get {
                return ResourceManager.GetString("STR_MIRROR_LOCKUP_DISABLE", resourceCulture);
            }
        }
        
        internal static string STR_MIRROR_LOCKUP_ENABLE {
            get {
                return ResourceManager.GetString("STR_MIRROR_LOCKUP_ENABLE", resourceCulture);
            }
        }
        
        internal static string STR_MIRROR_LOCKUP_SET_DOWN {
            get {
                return ResourceManager.GetString("STR_MIRROR_LOCKUP_SET_DOWN", resourceCulture);
            }
        }
        
        internal static string STR_MIRROR_UP {
            get {
                return ResourceManager.GetString("STR_MIRROR_UP", resourceCulture);
            }
        }
        
        internal static string STR_MOVIE_AE_MODE {
            get {
                return ResourceManager.GetString("STR_MOVIE_AE_MODE", resourceCulture);
            }
        }
        
        internal static string STR_MOVIE_CROP {
            get {
                return ResourceManager.GetString("STR_MOVIE_CROP", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_MOVIE_CROPING is spelled with a single P, and STR_MOVIE_CROP just above is a
        /// different key. Both literals are matched exactly as written.
        /// </summary>
        internal static string STR_MOVIE_CROPING {
            get {
                return ResourceManager.GetString("STR_MOVIE_CROPING", resourceCulture);
            }
        }
        
        internal static string STR_MOVIE_DIGITAL_ZOOM {
            get {
                return ResourceManager.GetString("STR_MOVIE_DIGITAL_ZOOM", resourceCulture);
            }
        }
        
        internal static string STR_MOVIE_MODE_READY {
            get {
                return ResourceManager.GetString("STR_MOVIE_MODE_READY", resourceCulture);
            }
        }
        
        internal static string STR_NAME {
            get {
                return ResourceManager.GetString("STR_NAME", resourceCulture);
            }
        }
        
        internal static string STR_NO_CARD {
            get {
                return ResourceManager.GetString("STR_NO_CARD", resourceCulture);
            }
        }
        
        internal static string STR_NO_LINKEDAPP {
            get {
                return ResourceManager.GetString("STR_NO_LINKEDAPP", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_OK is read the same way as every longer message, so a missing entry here returns
        /// null just as for any other key.
        /// </summary>
        internal static string STR_OK {
            get {
                return ResourceManager.GetString("STR_OK", resourceCulture);
            }
        }
        
        internal static string STR_ONESHOT_SILENT {
            get {
                return ResourceManager.GetString("STR_ONESHOT_SILENT", resourceCulture);
            }
        }
        
        internal static string STR_OVERLAY {
            get {
                return ResourceManager.GetString("STR_OVERLAY", resourceCulture);
            }
        }
        
        internal static string STR_OWNERNAME {
            get {
                return ResourceManager.GetString("STR_OWNERNAME", resourceCulture);
            }
        }
        
        internal static string STR_PFN {
            get {
                return ResourceManager.GetString("STR_PFN", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_PICTURESTYLE is a single key; the STR_PS_ keys that follow use a different prefix
        /// and are not looked up through it.
        /// </summary>
        internal static string STR_PICTURESTYLE {
            get {
                return ResourceManager.GetString("STR_PICTURESTYLE", resourceCulture);
            }
        }
        
        internal static string STR_PLAY {
            get {
                return ResourceManager.GetString("STR_PLAY", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key begins the STR_PS_ entries. Each getter here uses its full literal with
        /// resourceCulture, and none reads any other.
        /// </summary>
        internal static string STR_PS_AUTO {
            get {
                return ResourceManager.GetString("STR_PS_AUTO", resourceCulture);
            }
        }
        
        internal static string STR_PS_DELETE {
            get {
                return ResourceManager.GetString("STR_PS_DELETE", resourceCulture);
            }
        }
        
        internal static string STR_PS_DETAIL_SET {
            get {
                return ResourceManager.GetString("STR_PS_DETAIL_SET", resourceCulture);
            }
        }
        
        internal static string STR_PS_FAITHFUL {
            get {
                return ResourceManager.GetString("STR_PS_FAITHFUL", resourceCulture);
            }
        }
        
        internal static string STR_PS_FILE_REGIST {
            get {
                return ResourceManager.GetString("STR_PS_FILE_REGIST", resourceCulture);
            }
        }
        
        internal static string STR_PS_FILTER_EFFECT {
            get {
                return ResourceManager.GetString("STR_PS_FILTER_EFFECT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The five STR_PS_FILTER_ keys, NONE included, are looked up the same way. NONE is an
        /// ordinary entry with text of its own, not an absence of one.
        /// </summary>
        internal static string STR_PS_FILTER_GREEN {
            get {
                return ResourceManager.GetString("STR_PS_FILTER_GREEN", resourceCulture);
            }
        }
        
        internal static string STR_PS_FILTER_NONE {
            get {
                return ResourceManager.GetString("STR_PS_FILTER_NONE", resourceCulture);
            }
        }
        
        internal static string STR_PS_FILTER_ORANGE {
            get {
                return ResourceManager.GetString("STR_PS_FILTER_ORANGE", resourceCulture);
            }
        }
        
        internal static string STR_PS_FILTER_RED {
            get {
                return ResourceManager.GetString("STR_PS_FILTER_RED", resourceCulture);
            }
        }
        
        internal static string STR_PS_FILTER_YELLOW {
            get {
                return ResourceManager.GetString("STR_PS_FILTER_YELLOW", resourceCulture);
            }
        }
        
        internal static string STR_PS_LANDSCAPE {
            get {
                return ResourceManager.GetString("STR_PS_LANDSCAPE", resourceCulture);
            }
        }
        
        internal static string STR_PS_MONO {
            get {
                return ResourceManager.GetString("STR_PS_MONO", resourceCulture);
            }
        }
        
        internal static string STR_PS_NEUTRAL {
            get {
                return ResourceManager.GetString("STR_PS_NEUTRAL", resourceCulture);
            }
        }
        
        internal static string STR_PS_PORTRAIT {
            get {
                return ResourceManager.GetString("STR_PS_PORTRAIT", resourceCulture);
            }
        }
        
        internal static string STR_PS_REGIST {
            get {
                return ResourceManager.GetString("STR_PS_REGIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_PS_SET_COLORTONE, _CONTRAST, _SATURATION and _SHARPNESS are four labels. No setting
        /// values are held or changed by this class.
        /// </summary>
        internal static string STR_PS_SET_COLORTONE {
            get {
                return ResourceManager.GetString("STR_PS_SET_COLORTONE", resourceCulture);
            }
        }
        
        internal static string STR_PS_SET_CONTRAST {
            get {
                return ResourceManager.GetString("STR_PS_SET_CONTRAST", resourceCulture);
            }
        }
        
        internal static string STR_PS_SET_SATURATION {
            get {
                return ResourceManager.GetString("STR_PS_SET_SATURATION", resourceCulture);
            }
        }
        
        internal static string STR_PS_SET_SHARPNESS {
            get {
                return ResourceManager.GetString("STR_PS_SET_SHARPNESS", resourceCulture);
            }
        }
        
        internal static string STR_PS_STANDARD {
            get {
                return ResourceManager.GetString("STR_PS_STANDARD", resourceCulture);
            }
        }
        
        /// <summary>
        /// The STR_PS_TONING_ keys mirror the filter keys in form but are separate entries, so a
        /// translation added for a filter name does not cover the toning name.
        /// </summary>
        internal static string STR_PS_TONING_BLUE {
            get {
                return ResourceManager.GetString("STR_PS_TONING_BLUE", resourceCulture);
            }
        }
        
        internal static string STR_PS_TONING_EFFECT {
            get {
                return ResourceManager.GetString("STR_PS_TONING_EFFECT", resourceCulture);
            }
        }
        
        internal static string STR_PS_TONING_GREEN {
            get {
                return ResourceManager.GetString("STR_PS_TONING_GREEN", resourceCulture);
            }
        }
        
        internal static string STR_PS_TONING_NONE {
            get {
                return ResourceManager.GetString("STR_PS_TONING_NONE", resourceCulture);
            }
        }
        
        internal static string STR_PS_TONING_PURPLE {
            get {
                return ResourceManager.GetString("STR_PS_TONING_PURPLE", resourceCulture);
            }
        }
        
        internal static string STR_PS_TONING_SEPIA {
            get {
                return ResourceManager.GetString("STR_PS_TONING_SEPIA", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_PS_USER1, 2 and 3 are three separate entries. A caller with a slot number must pick
        /// the matching property, since there is no indexed lookup here.
        /// </summary>
        internal static string STR_PS_USER1 {
            get {
                return ResourceManager.GetString("STR_PS_USER1", resourceCulture);
            }
        }
        
        internal static string STR_PS_USER2 {
            get {
                return ResourceManager.GetString("STR_PS_USER2", resourceCulture);
            }
        }
        
        internal static string STR_PS_USER3 {
            get {
                return ResourceManager.GetString("STR_PS_USER3", resourceCulture);
            }
        }
        
        internal static string STR_PSE_COPYRIGHT {
            get {
                return ResourceManager.GetString("STR_PSE_COPYRIGHT", resourceCulture);
            }
        }
        
        internal static string STR_QUICKREVIEW {
            get {
                return ResourceManager.GetString("STR_QUICKREVIEW", resourceCulture);
            }
        }
        
        internal static string STR_REC_STANDBY {
            get {
                return ResourceManager.GetString("STR_REC_STANDBY", resourceCulture);
            }
        }
        
        internal static string STR_RECORD {
            get {
                return ResourceManager.GetString("STR_RECORD", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_RELEASE_FAILED is separate from MSG_TS_ERR_RELEASE_FAILED above. Both can exist with
        /// different text, and a miss on one returns null with no fallback to the other.
        /// </summary>
        internal static string STR_RELEASE_FAILED {
            get {
                return ResourceManager.GetString("STR_RELEASE_FAILED", resourceCulture);
            }
        }
        
        internal static string STR_REMOTE_LIVE_VIEW {
            get {
                return ResourceManager.GetString("STR_REMOTE_LIVE_VIEW", resourceCulture);
            }
        }
        
        internal static string STR_REMOTE_MOVIE_RECORDING {
            get {
                return ResourceManager.GetString("STR_REMOTE_MOVIE_RECORDING", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_ROTATE_L and STR_ROTATE_R differ only by their last letter. Matching is
        /// case-sensitive, so a lowercase l or r in the resources would not match.
        /// </summary>
        internal static string STR_ROTATE_L {
            get {
                return ResourceManager.GetString("STR_ROTATE_L", resourceCulture);
            }
        }
        
        internal static string STR_ROTATE_R {
            get {
                return ResourceManager.GetString("STR_ROTATE_R", resourceCulture);
            }
        }
        
        internal static string STR_SAVE_ON_CAMERA {
            get {
                return ResourceManager.GetString("STR_SAVE_ON_CAMERA", resourceCulture);
            }
        }
        
        internal static string STR_SELECTED_IMAGE_DL {
            get {
                return ResourceManager.GetString("STR_SELECTED_IMAGE_DL", resourceCulture);
            }
        }
        
        internal static string STR_SELF_TIMER {
            get {
                return ResourceManager.GetString("STR_SELF_TIMER", resourceCulture);
            }
        }
        
        internal static string STR_SHUTTER_COUNTER {
            get {
                return ResourceManager.GetString("STR_SHUTTER_COUNTER", resourceCulture);
            }
        }
        
        internal static string STR_SILENT {
            get {
                return ResourceManager.GetString("STR_SILENT", resourceCulture);
            }
        }
        
        internal static string STR_SINGLE_SHOOTING {
            get {
                return ResourceManager.GetString("STR_SINGLE_SHOOTING", resourceCulture);
            }
        }
        
        internal static string STR_SIZE {
            get {
                return ResourceManager.GetString("STR_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_STILLS_ONLY_HARD_SELCT and STR_STILLS_ONLY_MENU_SELECT spell their last word
        /// differently. Each literal is matched as it stands, so each entry must keep its own
        /// spelling.
        /// </summary>
        internal static string STR_STILLS_ONLY_HARD_SELCT {
            get {
                return ResourceManager.GetString("STR_STILLS_ONLY_HARD_SELCT", resourceCulture);
            }
        }
        
        internal static string STR_STILLS_ONLY_MENU_SELECT {
            get {
                return ResourceManager.GetString("STR_STILLS_ONLY_MENU_SELECT", resourceCulture);
            }
        }
        
        internal static string STR_STOP {
            get {
                return ResourceManager.GetString("STR_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_STROBE_BUSY and the STR_STROBO_ keys after it use two different prefixes. A search
        /// for one prefix in the resources will not find the other group.
        /// </summary>
        internal static string STR_STROBE_BUSY {
            get {
                return ResourceManager.GetString("STR_STROBE_BUSY", resourceCulture);
            }
        }
        
        internal static string STR_STROBO_BUILTIN_STROBO_CUSTOM_WIRELESS {
            get {
                return ResourceManager.GetString("STR_STROBO_BUILTIN_STROBO_CUSTOM_WIRELESS", resourceCulture);
            }
        }
        
        internal static string STR_STROBO_BUILTIN_STROBO_EASY_WIRELESS {
            get {
                return ResourceManager.GetString("STR_STROBO_BUILTIN_STROBO_EASY_WIRELESS", resourceCulture);
            }
        }
        
        internal static string STR_STROBO_BUILTIN_STROBO_MODE {
            get {
                return ResourceManager.GetString("STR_STROBO_BUILTIN_STROBO_MODE", resourceCulture);
            }
        }
        
        internal static string STR_STROBO_BUILTIN_STROBO_NORMAL_FIRING {
            get {
                return ResourceManager.GetString("STR_STROBO_BUILTIN_STROBO_NORMAL_FIRING", resourceCulture);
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
        
        /// <summary>
        /// STR_TB is the last of the size labels, read like the others and carrying no value of its
        /// own.
        /// </summary>
        internal static string STR_TB {
            get {
                return ResourceManager.GetString("STR_TB", resourceCulture);
            }
        }
        
        internal static string STR_TEST_SHOT {
            get {
                return ResourceManager.GetString("STR_TEST_SHOT", resourceCulture);
            }
        }
        
        internal static string STR_TRACKNAME {
            get {
                return ResourceManager.GetString("STR_TRACKNAME", resourceCulture);
            }
        }
        
        internal static string STR_TRANSFER_CAPTION {
            get {
                return ResourceManager.GetString("STR_TRANSFER_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_TS_EXPAND, _RGB, _SHRINK, _WINDOWFIT and _WINDOWORG are five independent entries
        /// that share nothing but the prefix and the lookup path.
        /// </summary>
        internal static string STR_TS_EXPAND {
            get {
                return ResourceManager.GetString("STR_TS_EXPAND", resourceCulture);
            }
        }
        
        internal static string STR_TS_RGB {
            get {
                return ResourceManager.GetString("STR_TS_RGB", resourceCulture);
            }
        }
        
        internal static string STR_TS_SHRINK {
            get {
                return ResourceManager.GetString("STR_TS_SHRINK", resourceCulture);
            }
        }
        
        internal static string STR_TS_WINDOWFIT {
            get {
                return ResourceManager.GetString("STR_TS_WINDOWFIT", resourceCulture);
            }
        }
        
        internal static string STR_TS_WINDOWORG {
            get {
                return ResourceManager.GetString("STR_TS_WINDOWORG", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the unit text is returned. Any rate shown with it is formatted by the caller, and
        /// Culture here affects the choice of text only, not number formatting.
        /// </summary>
        internal static string STR_UNIT_FRAME_PER_SECOND {
            get {
                return ResourceManager.GetString("STR_UNIT_FRAME_PER_SECOND", resourceCulture);
            }
        }
        
        internal static string STR_UNSETTING {
            get {
                return ResourceManager.GetString("STR_UNSETTING", resourceCulture);
            }
        }
        
        internal static string STR_USED {
            get {
                return ResourceManager.GetString("STR_USED", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key begins the STR_WB_ entries. Each is a separate lookup with no shared state
        /// beyond the manager and the culture field.
        /// </summary>
        internal static string STR_WB_AUTO {
            get {
                return ResourceManager.GetString("STR_WB_AUTO", resourceCulture);
            }
        }
        
        internal static string STR_WB_CLICK {
            get {
                return ResourceManager.GetString("STR_WB_CLICK", resourceCulture);
            }
        }
        
        internal static string STR_WB_CLOUDY {
            get {
                return ResourceManager.GetString("STR_WB_CLOUDY", resourceCulture);
            }
        }
        
        internal static string STR_WB_COLORTEMP {
            get {
                return ResourceManager.GetString("STR_WB_COLORTEMP", resourceCulture);
            }
        }
        
        internal static string STR_WB_DAYLIGHT {
            get {
                return ResourceManager.GetString("STR_WB_DAYLIGHT", resourceCulture);
            }
        }
        
        internal static string STR_WB_FLUORESCENT {
            get {
                return ResourceManager.GetString("STR_WB_FLUORESCENT", resourceCulture);
            }
        }
        
        internal static string STR_WB_MANUAL {
            get {
                return ResourceManager.GetString("STR_WB_MANUAL", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_WB_MANUAL, STR_WB_MANUAL1 through STR_WB_MANUAL5 are six separate entries. The digit
        /// is part of the key, so STR_WB_MANUAL is not a fallback for the numbered ones.
        /// </summary>
        internal static string STR_WB_MANUAL1 {
            get {
                return ResourceManager.GetString("STR_WB_MANUAL1", resourceCulture);
            }
        }
        
        internal static string STR_WB_MANUAL2 {
            get {
                return ResourceManager.GetString("STR_WB_MANUAL2", resourceCulture);
            }
        }
        
        internal static string STR_WB_MANUAL3 {
            get {
                return ResourceManager.GetString("STR_WB_MANUAL3", resourceCulture);
            }
        }
        
        internal static string STR_WB_MANUAL4 {
            get {
                return ResourceManager.GetString("STR_WB_MANUAL4", resourceCulture);
            }
        }
        
        internal static string STR_WB_MANUAL5 {
            get {
                return ResourceManager.GetString("STR_WB_MANUAL5", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_WB_PCSET1 through STR_WB_PCSET5 follow the same numbering as the manual keys but are
        /// independent of them. Each needs its own entry in the neutral resources.
        /// </summary>
        internal static string STR_WB_PCSET1 {
            get {
                return ResourceManager.GetString("STR_WB_PCSET1", resourceCulture);
            }
        }
        
        internal static string STR_WB_PCSET2 {
            get {
                return ResourceManager.GetString("STR_WB_PCSET2", resourceCulture);
            }
        }
        
        internal static string STR_WB_PCSET3 {
            get {
                return ResourceManager.GetString("STR_WB_PCSET3", resourceCulture);
            }
        }
        
        internal static string STR_WB_PCSET4 {
            get {
                return ResourceManager.GetString("STR_WB_PCSET4", resourceCulture);
            }
        }
        
        internal static string STR_WB_PCSET5 {
            get {
                return ResourceManager.GetString("STR_WB_PCSET5", resourceCulture);
            }
        }
        
        internal static string STR_WB_SHADE {
            get {
                return ResourceManager.GetString("STR_WB_SHADE", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_WB_SHIFT is read like the other white-balance keys. Its place in this class has no
        /// effect on lookup, which goes by name only.
        /// </summary>
        internal static string STR_WB_SHIFT {
            get {
                return ResourceManager.GetString("STR_WB_SHIFT", resourceCulture);
            }
        }
        
        internal static string STR_WB_STROBE {
            get {
                return ResourceManager.GetString("STR_WB_STROBE", resourceCulture);
            }
        }
        
        internal static string STR_WB_TUNGSTEN {
            get {
                return ResourceManager.GetString("STR_WB_TUNGSTEN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this one can be called before Culture is ever set. It then uses
        /// the calling thread's UI culture, so the first reads on different threads may come back
        /// in different languages.
        /// </summary>
        internal static string STR_WFT_DESCRIPTION {
            get {
                return ResourceManager.GetString("STR_WFT_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key begins the STR_WIRELESS_FUNCTION_ entries. Their suffixes overlap, for example
        /// ABC and IN_ABC, but each is matched as a complete key.
        /// </summary>
        internal static string STR_WIRELESS_FUNCTION_ABC {
            get {
                return ResourceManager.GetString("STR_WIRELESS_FUNCTION_ABC", resourceCulture);
            }
        }
        
        internal static string STR_WIRELESS_FUNCTION_DISABLE {
            get {
                return ResourceManager.GetString("STR_WIRELESS_FUNCTION_DISABLE", resourceCulture);
            }
        }
        
        internal static string STR_WIRELESS_FUNCTION_ENABLE {
            get {
                return ResourceManager.GetString("STR_WIRELESS_FUNCTION_ENABLE", resourceCulture);
            }
        }
        
        internal static string STR_WIRELESS_FUNCTION_EXT {
            get {
                return ResourceManager.GetString("STR_WIRELESS_FUNCTION_EXT", resourceCulture);
            }
        }
        
        internal static string STR_WIRELESS_FUNCTION_IN_ABC {
            get {
                return ResourceManager.GetString("STR_WIRELESS_FUNCTION_IN_ABC", resourceCulture);
            }
        }
        
        internal static string STR_WIRELESS_FUNCTION_IN_AND_EXT {
            get {
                return ResourceManager.GetString("STR_WIRELESS_FUNCTION_IN_AND_EXT", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last key in the class. Like all the others, it returns the text resolved for
        /// resourceCulture, or for the thread's UI culture when that is null, and null when no
        /// resource set on the fallback path has the key.
        /// </summary>
        internal static string STR_WIRELESS_FUNCTION_IN_EXT {
            get {
                return ResourceManager.GetString("STR_WIRELESS_FUNCTION_IN_EXT", resourceCulture);
            }
        }
    }
}
