namespace FenviTo.Vardagen.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=|DataDirectory|\\ApplicationDatabase.sdf")]
        public string ApplicationDatabaseConnectionString {
            get {
                return ((string)(this["ApplicationDatabaseConnectionString"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PreferedCulture {
            get {
                return ((string)(this["PreferedCulture"]));
            }
            set {
                this["PreferedCulture"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FenviTo AB\\Vardagen")]
        public string DataPathRelativeApplicationData {
            get {
                return ((string)(this["DataPathRelativeApplicationData"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection Graph_Display_Categories_CustomSelectionDescriptionList {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["Graph_Display_Categories_CustomSelectionDescriptionList"]));
            }
            set {
                this["Graph_Display_Categories_CustomSelectionDescriptionList"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color Print_Table_Title_Color {
            get {
                return ((global::System.Drawing.Color)(this["Print_Table_Title_Color"]));
            }
            set {
                this["Print_Table_Title_Color"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 12pt, style=Bold")]
        public global::System.Drawing.Font Print_Table_Title_Font {
            get {
                return ((global::System.Drawing.Font)(this["Print_Table_Title_Font"]));
            }
            set {
                this["Print_Table_Title_Font"] = value;
            }
        }
    }
}
