namespace SABLauncher.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class RDP : global::System.Configuration.ApplicationSettingsBase {
        
        private static RDP defaultInstance = ((RDP)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new RDP())));
        
        public static RDP Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3, 4")]
        public global::System.Drawing.Size DesktopSize {
            get {
                return ((global::System.Drawing.Size)(this["DesktopSize"]));
            }
            set {
                this["DesktopSize"] = value;
            }
        }
    }
}
