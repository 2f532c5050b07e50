namespace SABLauncher.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class PuTTY : global::System.Configuration.ApplicationSettingsBase {
        
        private static PuTTY defaultInstance = ((PuTTY)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new PuTTY())));
        
        public static PuTTY Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PuttyExe {
            get {
                return ((string)(this["PuttyExe"]));
            }
            set {
                this["PuttyExe"] = value;
            }
        }
    }
}
