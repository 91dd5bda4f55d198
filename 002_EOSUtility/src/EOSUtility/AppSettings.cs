/*
 * Holds the program's per-user settings as typed properties over ApplicationSettingsBase, with one
 * shared instance reached through Default. Each property reads and writes the base indexer under
 * its own name, and a value stays in memory until Save writes every setting to the user's config
 * file. Save holds the static SaveLock, which the other settings class takes too, so the two never
 * write at once. base.Save calls OnSettingsSaving before it writes, and that override hands this
 * class's own SettingsSaving event to CameraModel.raise, so the screens' handlers run inside the
 * lock. A value changed but never saved is lost when the program ends.
 */
namespace EOSUtility {

    /// <summary>
    /// The application settings, kept per user; the ApplicationSettings dialog edits them.
    /// </summary>
    internal sealed class AppSettings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// The instance is created once, when the type is first used. Synchronized marks it so that
        /// the base class locks around reads and writes of its values, which matters because the UI
        /// thread and the camera's thread both use this object.
        /// </summary>
        private static AppSettings defaultInstance = ((AppSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new AppSettings())));

        /// <summary>
        /// Every caller gets this same object. A value one screen sets is seen at once by every
        /// other screen, and whichever Save runs next writes it, whoever set it.
        /// </summary>
        public static AppSettings Default {
            get { return defaultInstance; }
        }

        // Both settings classes write the one user.config, from the UI thread and from the camera's;
        // two saves at once under Mono leave the file empty, and no later start can read it.
        internal static readonly object SaveLock = new object();

        /// <summary>
        /// Replaces the base Save only to wrap it in SaveLock; the order of steps and the writing
        /// itself are left to the base class.
        /// </summary>
        public override void Save() {
            // A lock is re-entrant on the thread that holds it, so a Save called again from a
            // SettingsSaving handler on the same thread enters at once, while a save from another
            // thread waits here until the first one finishes.
            lock (SaveLock) {
                // base.Save raises SettingsSaving through OnSettingsSaving before it writes, so
                // every handler runs while SaveLock is held. A handler that blocks on another
                // thread which is itself calling Save would leave both threads waiting for good.
                base.Save();
            }
        }

        // The screens hear of each save as they hear the camera's events (CameraModel.raise): a
        // closed window's handler does not stop a save from the camera's thread under Mono.
        public new event global::System.Configuration.SettingsSavingEventHandler SettingsSaving;

        /// <summary>
        /// This does not call the base method, so handlers attached to the base class's
        /// SettingsSaving, through an ApplicationSettingsBase reference, are never raised. Only
        /// handlers on the hidden event declared above receive the save.
        /// </summary>
        protected override void OnSettingsSaving(object sender, global::System.ComponentModel.CancelEventArgs e) {
            // The same e is passed on, and base.Save reads e.Cancel after this returns. A handler
            // can therefore stop the write only by setting Cancel on this very object.
            CameraModel.raise(SettingsSaving, sender, e);
        }

        /// <summary>
        /// Each setting follows one pattern. UserScopedSetting makes the value per user and
        /// writable. When nothing is stored yet, the DefaultSettingValue text is converted to the
        /// property's type, so "True" becomes true. The base class builds its list of settings from
        /// these property names, so the name, the two indexer keys and the stored key must all
        /// match.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoLaunch {
            // This cast is an unboxing, so it succeeds only when the stored object is a bool. The
            // typed setter below always stores one.
            get { return ((bool)(this["AutoLaunch"])); }
            // Setting the indexer raises SettingChanging and PropertyChanged and changes only the
            // value in memory; nothing reaches the file until Save.
            set { this["AutoLaunch"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoLaunchQuickPreview {
            get { return ((bool)(this["AutoLaunchQuickPreview"])); }
            set { this["AutoLaunchQuickPreview"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoPowerOFF {
            get { return ((bool)(this["AutoPowerOFF"])); }
            set { this["AutoPowerOFF"] = value; }
        }

        /// <summary>
        /// "0" is parsed to the int 0. Neither the getter nor the setter checks the range, so any
        /// int is stored as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DownloadSource {
            get { return ((int)(this["DownloadSource"])); }
            set { this["DownloadSource"] = value; }
        }

        /// <summary>
        /// The three FileCustomize strings are independent slots. Nothing here ties them to
        /// FileCustomizeIndex or FileCustomizeSelectedIndex, so any agreement between those values
        /// is kept by the callers.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FileCustomize1 {
            get { return ((string)(this["FileCustomize1"])); }
            set { this["FileCustomize1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FileCustomize2 {
            get { return ((string)(this["FileCustomize2"])); }
            set { this["FileCustomize2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FileCustomize3 {
            get { return ((string)(this["FileCustomize3"])); }
            set { this["FileCustomize3"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FileCustomizeIndex {
            get { return ((int)(this["FileCustomizeIndex"])); }
            set { this["FileCustomizeIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FileCustomizeSelectedIndex {
            get { return ((int)(this["FileCustomizeSelectedIndex"])); }
            set { this["FileCustomizeSelectedIndex"] = value; }
        }

        /// <summary>
        /// The default text "4" becomes the int 4 on first load. As with every int here, later
        /// values go in unchecked, including zero and negatives.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int FileNameFigure {
            get { return ((int)(this["FileNameFigure"])); }
            set { this["FileNameFigure"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int FileNameNumber {
            get { return ((int)(this["FileNameNumber"])); }
            set { this["FileNameNumber"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FileNamePrefix {
            get { return ((string)(this["FileNamePrefix"])); }
            set { this["FileNamePrefix"] = value; }
        }

        /// <summary>
        /// The FolderCustomize strings mirror the FileCustomize group, and they are just as
        /// unchecked: the setter accepts any string, null included, and writes it as it is on the
        /// next Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FolderCustomize1 {
            get { return ((string)(this["FolderCustomize1"])); }
            set { this["FolderCustomize1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FolderCustomize2 {
            get { return ((string)(this["FolderCustomize2"])); }
            set { this["FolderCustomize2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FolderCustomize3 {
            get { return ((string)(this["FolderCustomize3"])); }
            set { this["FolderCustomize3"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FolderCustomizeIndex {
            get { return ((int)(this["FolderCustomizeIndex"])); }
            set { this["FolderCustomizeIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FolderCustomizeSelectedIndex {
            get { return ((int)(this["FolderCustomizeSelectedIndex"])); }
            set { this["FolderCustomizeSelectedIndex"] = value; }
        }

        /// <summary>
        /// The four IsLinkedApp flags are separate booleans with their own defaults. Nothing in
        /// this class stops several of them, or none, from being true at the same time.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsLinkedAppDPP {
            get { return ((bool)(this["IsLinkedAppDPP"])); }
            set { this["IsLinkedAppDPP"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsLinkedAppNA {
            get { return ((bool)(this["IsLinkedAppNA"])); }
            set { this["IsLinkedAppNA"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsLinkedAppOther {
            get { return ((bool)(this["IsLinkedAppOther"])); }
            set { this["IsLinkedAppOther"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsLinkedAppZB {
            get { return ((bool)(this["IsLinkedAppZB"])); }
            set { this["IsLinkedAppZB"] = value; }
        }

        /// <summary>
        /// The start and end flags are stored separately and do not depend on each other, so either
        /// one can be true without the other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsSyncWithEndOfCameraLV {
            get { return ((bool)(this["IsSyncWithEndOfCameraLV"])); }
            set { this["IsSyncWithEndOfCameraLV"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsSyncWithStartOfCameraLV {
            get { return ((bool)(this["IsSyncWithStartOfCameraLV"])); }
            set { this["IsSyncWithStartOfCameraLV"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsZbDispFolder {
            get { return ((bool)(this["IsZbDispFolder"])); }
            set { this["IsZbDispFolder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsZbSelectAction {
            get { return ((bool)(this["IsZbSelectAction"])); }
            set { this["IsZbSelectAction"] = value; }
        }

        /// <summary>
        /// The LaunchAction flags are likewise independent booleans. Only LaunchActionMainMenu
        /// defaults to true, and the class does nothing to keep exactly one of them set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LaunchActionCapture {
            get { return ((bool)(this["LaunchActionCapture"])); }
            set { this["LaunchActionCapture"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LaunchActionDownload {
            get { return ((bool)(this["LaunchActionDownload"])); }
            set { this["LaunchActionDownload"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LaunchActionMainMenu {
            get { return ((bool)(this["LaunchActionMainMenu"])); }
            set { this["LaunchActionMainMenu"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LaunchActionSelectDownload {
            get { return ((bool)(this["LaunchActionSelectDownload"])); }
            set { this["LaunchActionSelectDownload"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LinkedApp {
            get { return ((string)(this["LinkedApp"])); }
            set { this["LinkedApp"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LvFitHideControlPanel {
            get { return ((bool)(this["LvFitHideControlPanel"])); }
            set { this["LvFitHideControlPanel"] = value; }
        }

        /// <summary>
        /// "White" is converted through Color's type converter to Color.White on first load, and a
        /// Color set later is written back as text by the same converter.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color LvGridColor {
            get { return ((global::System.Drawing.Color)(this["LvGridColor"])); }
            set { this["LvGridColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LvGridDisp {
            get { return ((bool)(this["LvGridDisp"])); }
            set { this["LvGridDisp"] = value; }
        }

        /// <summary>
        /// The getter unboxes to uint, so the stored object must be a uint and not an int. The
        /// typed setter guarantees this. Writing this["LvGridLineNum"] = 1 directly would store a
        /// boxed int, and this getter would then throw InvalidCastException.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public uint LvGridLineNum {
            get { return ((uint)(this["LvGridLineNum"])); }
            set { this["LvGridLineNum"] = value; }
        }

        /// <summary>
        /// The property name is also the key in the stored file. Correcting its spelling would
        /// change the key, so a value saved under the old name would no longer be read, and the
        /// default "2" would come back.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public uint LvGridNumHrizon {
            get { return ((uint)(this["LvGridNumHrizon"])); }
            set { this["LvGridNumHrizon"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public uint LvGridNumVertical {
            get { return ((uint)(this["LvGridNumVertical"])); }
            set { this["LvGridNumVertical"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LvLinkWB {
            get { return ((bool)(this["LvLinkWB"])); }
            set { this["LvLinkWB"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LvRotateType {
            get { return ((int)(this["LvRotateType"])); }
            set { this["LvRotateType"] = value; }
        }

        /// <summary>
        /// As with LvGridNumHrizon, the name stands as it is because it is the stored key, and the
        /// default "0" becomes the uint 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public uint LvSelcetGridPattern {
            get { return ((uint)(this["LvSelcetGridPattern"])); }
            set { this["LvSelcetGridPattern"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LvZoomHideControlPanel {
            get { return ((bool)(this["LvZoomHideControlPanel"])); }
            set { this["LvZoomHideControlPanel"] = value; }
        }

        /// <summary>
        /// The default is the literal text "non", not an empty string, so a check for an empty path
        /// does not match a fresh, never-set value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("non")]
        public string MusicListPath {
            get { return ((string)(this["MusicListPath"])); }
            set { this["MusicListPath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MusicListSize {
            get { return ((string)(this["MusicListSize"])); }
            set { this["MusicListSize"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MusicListTitle {
            get { return ((string)(this["MusicListTitle"])); }
            set { this["MusicListTitle"] = value; }
        }

        /// <summary>
        /// The four Notify flags all default to true and are read one by one, so turning one off
        /// leaves the other three as they were.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NotifyCR2 {
            get { return ((bool)(this["NotifyCR2"])); }
            set { this["NotifyCR2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NotifyCRW {
            get { return ((bool)(this["NotifyCRW"])); }
            set { this["NotifyCRW"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NotifyJPG {
            get { return ((bool)(this["NotifyJPG"])); }
            set { this["NotifyJPG"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NotifyTIF {
            get { return ((bool)(this["NotifyTIF"])); }
            set { this["NotifyTIF"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OnlyTransferJpeg {
            get { return ((bool)(this["OnlyTransferJpeg"])); }
            set { this["OnlyTransferJpeg"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Rotate {
            get { return ((bool)(this["Rotate"])); }
            set { this["Rotate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveCF {
            get { return ((bool)(this["SaveCF"])); }
            set { this["SaveCF"] = value; }
        }

        /// <summary>
        /// The folder is stored as plain text. The setter does not check that the path exists or is
        /// well formed, so callers must handle a missing or wrong folder when they use it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveFolder {
            get { return ((string)(this["SaveFolder"])); }
            set { this["SaveFolder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SubFolderCapture {
            get { return ((bool)(this["SubFolderCapture"])); }
            set { this["SubFolderCapture"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SubFolderDownload {
            get { return ((bool)(this["SubFolderDownload"])); }
            set { this["SubFolderDownload"] = value; }
        }

        /// <summary>
        /// To add a setting, copy this pattern: both attributes, a default text that converts to
        /// the property's type, and the same name in the getter's and the setter's indexer keys.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SubFolderFolderWatcher {
            get { return ((bool)(this["SubFolderFolderWatcher"])); }
            set { this["SubFolderFolderWatcher"] = value; }
        }
    }
}
