namespace EmailParser.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(A.LBY.W(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point MainWindowLocation {
            get {
                return ((global::System.Drawing.Point)(A.OBY.W(this, A.VG.W(79761))));
            }
            set {
                A.QBY.W(this, A.VG.W(79761), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Size MainWindowSize {
            get {
                return ((global::System.Drawing.Size)(A.OBY.W(this, A.VG.W(79798))));
            }
            set {
                A.QBY.W(this, A.VG.W(79798), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int MainWindowSplitterPosition {
            get {
                return ((int)(A.OBY.W(this, A.VG.W(79827))));
            }
            set {
                A.QBY.W(this, A.VG.W(79827), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point EmailSourceSettingsLocation {
            get {
                return ((global::System.Drawing.Point)(A.OBY.W(this, A.VG.W(79880))));
            }
            set {
                A.QBY.W(this, A.VG.W(79880), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Size EmailSourceSettingsSize {
            get {
                return ((global::System.Drawing.Size)(A.OBY.W(this, A.VG.W(79935))));
            }
            set {
                A.QBY.W(this, A.VG.W(79935), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point EmailParserSettingsLocation {
            get {
                return ((global::System.Drawing.Point)(A.OBY.W(this, A.VG.W(79982))));
            }
            set {
                A.QBY.W(this, A.VG.W(79982), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Size EmailParserSettingsSize {
            get {
                return ((global::System.Drawing.Size)(A.OBY.W(this, A.VG.W(80037))));
            }
            set {
                A.QBY.W(this, A.VG.W(80037), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point FieldSettingsLocation {
            get {
                return ((global::System.Drawing.Point)(A.OBY.W(this, A.VG.W(80084))));
            }
            set {
                A.QBY.W(this, A.VG.W(80084), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Size FieldSettingsSize {
            get {
                return ((global::System.Drawing.Size)(A.OBY.W(this, A.VG.W(80127))));
            }
            set {
                A.QBY.W(this, A.VG.W(80127), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point AutomatedProcessSettingsLocation {
            get {
                return ((global::System.Drawing.Point)(A.OBY.W(this, A.VG.W(80162))));
            }
            set {
                A.QBY.W(this, A.VG.W(80162), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Size AutomatedProcessSettingsSize {
            get {
                return ((global::System.Drawing.Size)(A.OBY.W(this, A.VG.W(80227))));
            }
            set {
                A.QBY.W(this, A.VG.W(80227), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point TestWindowPosition {
            get {
                return ((global::System.Drawing.Point)(A.OBY.W(this, A.VG.W(80284))));
            }
            set {
                A.QBY.W(this, A.VG.W(80284), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Size TestWindowSize {
            get {
                return ((global::System.Drawing.Size)(A.OBY.W(this, A.VG.W(80321))));
            }
            set {
                A.QBY.W(this, A.VG.W(80321), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point HistoryWindowPosition {
            get {
                return ((global::System.Drawing.Point)(A.OBY.W(this, A.VG.W(80350))));
            }
            set {
                A.QBY.W(this, A.VG.W(80350), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Size HistoryWindowSize {
            get {
                return ((global::System.Drawing.Size)(A.OBY.W(this, A.VG.W(80393))));
            }
            set {
                A.QBY.W(this, A.VG.W(80393), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point EmailFilterSettingsLocation {
            get {
                return ((global::System.Drawing.Point)(A.OBY.W(this, A.VG.W(80428))));
            }
            set {
                A.QBY.W(this, A.VG.W(80428), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Size EmailFilterSettingsSize {
            get {
                return ((global::System.Drawing.Size)(A.OBY.W(this, A.VG.W(80483))));
            }
            set {
                A.QBY.W(this, A.VG.W(80483), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TestingEmail {
            get {
                return ((string)(A.OBY.W(this, A.VG.W(80530))));
            }
            set {
                A.QBY.W(this, A.VG.W(80530), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <string />
</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection TestingFieldsNames {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(A.OBY.W(this, A.VG.W(80555))));
            }
            set {
                A.QBY.W(this, A.VG.W(80555), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ClearOutputBeforeEachRun {
            get {
                return ((bool)(A.OBY.W(this, A.VG.W(80592))));
            }
            set {
                A.QBY.W(this, A.VG.W(80592), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MinimizeToSystemTray {
            get {
                return ((bool)(A.OBY.W(this, A.VG.W(80641))));
            }
            set {
                A.QBY.W(this, A.VG.W(80641), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StartMinimizedInSystemTray {
            get {
                return ((bool)(A.OBY.W(this, A.VG.W(80682))));
            }
            set {
                A.QBY.W(this, A.VG.W(80682), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RunOnStart {
            get {
                return ((bool)(A.OBY.W(this, A.VG.W(80735))));
            }
            set {
                A.QBY.W(this, A.VG.W(80735), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableWindowsService {
            get {
                return ((bool)(A.OBY.W(this, A.VG.W(80756))));
            }
            set {
                A.QBY.W(this, A.VG.W(80756), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EmailHistoryWindowParameters {
            get {
                return ((string)(A.OBY.W(this, A.VG.W(80797))));
            }
            set {
                A.QBY.W(this, A.VG.W(80797), value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <string />
</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection TestingFieldsValues {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(A.OBY.W(this, A.VG.W(80854))));
            }
            set {
                A.QBY.W(this, A.VG.W(80854), value);
            }
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
