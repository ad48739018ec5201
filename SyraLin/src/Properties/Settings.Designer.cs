namespace SyraLin.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SyraLinReconnectOnDisconnect {
            get {
                return ((bool)(this["SyraLinReconnectOnDisconnect"]));
            }
            set {
                this["SyraLinReconnectOnDisconnect"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public global::System.Drawing.Color OutgoingNameColor {
            get {
                return ((global::System.Drawing.Color)(this["OutgoingNameColor"]));
            }
            set {
                this["OutgoingNameColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color OutgoingMessageColor {
            get {
                return ((global::System.Drawing.Color)(this["OutgoingMessageColor"]));
            }
            set {
                this["OutgoingMessageColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color OutgoingMessageBackColor {
            get {
                return ((global::System.Drawing.Color)(this["OutgoingMessageBackColor"]));
            }
            set {
                this["OutgoingMessageBackColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tahoma, 8.25pt")]
        public global::System.Drawing.Font OutgoingMessageFont {
            get {
                return ((global::System.Drawing.Font)(this["OutgoingMessageFont"]));
            }
            set {
                this["OutgoingMessageFont"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color IncomingNameColor {
            get {
                return ((global::System.Drawing.Color)(this["IncomingNameColor"]));
            }
            set {
                this["IncomingNameColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color IncomingMessageColor {
            get {
                return ((global::System.Drawing.Color)(this["IncomingMessageColor"]));
            }
            set {
                this["IncomingMessageColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color IncomingMessageBackColor {
            get {
                return ((global::System.Drawing.Color)(this["IncomingMessageBackColor"]));
            }
            set {
                this["IncomingMessageBackColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tahoma, 8.25pt")]
        public global::System.Drawing.Font IncomingMessageFont {
            get {
                return ((global::System.Drawing.Font)(this["IncomingMessageFont"]));
            }
            set {
                this["IncomingMessageFont"] = value;
            }
        }
    }
}
