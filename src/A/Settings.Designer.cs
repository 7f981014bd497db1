#pragma warning disable 1591

namespace A {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Server=(local);User ID=sa;Password=<password>;Database=EmailParser;Persist " +
            "Security Info=True")]
        public string EmailParserDBConnectionString {
            get {
                return ((string)(this["EmailParserDBConnectionString"]));
            }
        }
    }
}

#pragma warning restore 1591
