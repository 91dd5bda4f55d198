namespace EOSUtility.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
            this.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.PropertyChangedEventHandler);
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }

        private void PropertyChangedEventHandler(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) {
            Save();
        }

        public override void Save() {
            lock (AppSettings.SaveLock) {
                base.Save();
            }
        }

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32767, 32767")]
        public global::System.Drawing.Point CaptureLocation {
            get {
                return ((global::System.Drawing.Point)(this["CaptureLocation"]));
            }
            set {
                this["CaptureLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WatchFolder {
            get {
                return ((string)(this["WatchFolder"]));
            }
            set {
                this["WatchFolder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WatchSubFolder {
            get {
                return ((bool)(this["WatchSubFolder"]));
            }
            set {
                this["WatchSubFolder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32767, 32767")]
        public global::System.Drawing.Point MainMenuLocation {
            get {
                return ((global::System.Drawing.Point)(this["MainMenuLocation"]));
            }
            set {
                this["MainMenuLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point ThumbnailLocation {
            get {
                return ((global::System.Drawing.Point)(this["ThumbnailLocation"]));
            }
            set {
                this["ThumbnailLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("160")]
        public int ThumnailImageSize {
            get {
                return ((int)(this["ThumnailImageSize"]));
            }
            set {
                this["ThumnailImageSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool CaptureMinimized {
            get {
                return ((bool)(this["CaptureMinimized"]));
            }
            set {
                this["CaptureMinimized"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("895, 630")]
        public global::System.Drawing.Size ThumbnailViewSize {
            get {
                return ((global::System.Drawing.Size)(this["ThumbnailViewSize"]));
            }
            set {
                this["ThumbnailViewSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Windows.Forms.FormWindowState ThumbnailWindowState {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["ThumbnailWindowState"]));
            }
            set {
                this["ThumbnailWindowState"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1012, 739")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Size ZoomViewSize {
            get {
                return ((global::System.Drawing.Size)(this["ZoomViewSize"]));
            }
            set {
                this["ZoomViewSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1012, 739")]
        public global::System.Drawing.Size FitViewSize {
            get {
                return ((global::System.Drawing.Size)(this["FitViewSize"]));
            }
            set {
                this["FitViewSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32767, 32767")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Point ZoomViewLocation {
            get {
                return ((global::System.Drawing.Point)(this["ZoomViewLocation"]));
            }
            set {
                this["ZoomViewLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32767, 32767")]
        public global::System.Drawing.Point FitViewLocation {
            get {
                return ((global::System.Drawing.Point)(this["FitViewLocation"]));
            }
            set {
                this["FitViewLocation"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WhiteBalanceFileInitialDirectory {
            get {
                return ((string)(this["WhiteBalanceFileInitialDirectory"]));
            }
            set {
                this["WhiteBalanceFileInitialDirectory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PictureStyleFileInitialDirectory {
            get {
                return ((string)(this["PictureStyleFileInitialDirectory"]));
            }
            set {
                this["PictureStyleFileInitialDirectory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FirmupFileInitialDirectory {
            get {
                return ((string)(this["FirmupFileInitialDirectory"]));
            }
            set {
                this["FirmupFileInitialDirectory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32767, 32767")]
        public global::System.Drawing.Point QuickPreviewLocation {
            get {
                return ((global::System.Drawing.Point)(this["QuickPreviewLocation"]));
            }
            set {
                this["QuickPreviewLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600, 428")]
        public global::System.Drawing.Size QuickPreviewSize {
            get {
                return ((global::System.Drawing.Size)(this["QuickPreviewSize"]));
            }
            set {
                this["QuickPreviewSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point TSMainLocation {
            get {
                return ((global::System.Drawing.Point)(this["TSMainLocation"]));
            }
            set {
                this["TSMainLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("509, 461")]
        public global::System.Drawing.Size TSMainSize {
            get {
                return ((global::System.Drawing.Size)(this["TSMainSize"]));
            }
            set {
                this["TSMainSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FlashSettingFileInitialDirectory {
            get {
                return ((string)(this["FlashSettingFileInitialDirectory"]));
            }
            set {
                this["FlashSettingFileInitialDirectory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32767, 32767")]
        public global::System.Drawing.Point FlashSettingLocation {
            get {
                return ((global::System.Drawing.Point)(this["FlashSettingLocation"]));
            }
            set {
                this["FlashSettingLocation"] = value;
            }
        }
    }
}
