namespace SABLauncher.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class WinSCP : global::System.Configuration.ApplicationSettingsBase {
        
        private static WinSCP defaultInstance = ((WinSCP)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new WinSCP())));
        
        public static WinSCP Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WinscpExe {
            get {
                return ((string)(this["WinscpExe"]));
            }
            set {
                this["WinscpExe"] = value;
            }
        }
    }
}
