namespace wapro2sklep.Properties
{
    /// <summary>
    /// The user's connection settings (SQL Server, databases, login) and paths, kept in the
    /// userSettings section of wapro2sklep.exe.config and in the user's own settings file; and the
    /// program's fixed texts (applicationSettings).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that calls from several threads are serialized. Every
        /// caller shares this one instance, so a value set anywhere is seen everywhere at once, but
        /// it reaches disk only when Save is called.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Never null: returns the instance built when the class is first used.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// User-scoped: Save writes the value to the user's own settings file, so each Windows user
        /// keeps separate connection settings. The default below applies until that file holds a
        /// value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string sqlServer
        {
            get
            {
                // The key must match the property name exactly. Renaming one without the other
                // makes the lookup throw SettingsPropertyNotFoundException at run time, not at
                // compile time.
                return ((string)(this["sqlServer"]));
            }
            set
            {
                // Changes the value in memory only; the change is lost on exit unless Save is
                // called afterwards.
                this["sqlServer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Firma_Demo")]
        public string sqlBaza
        {
            get
            {
                return ((string)(this["sqlBaza"]));
            }
            set
            {
                this["sqlBaza"] = value;
            }
        }

        /// <summary>
        /// Empty by default, so a fresh user has no second database set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string sqlBaza2
        {
            get
            {
                return ((string)(this["sqlBaza2"]));
            }
            set
            {
                this["sqlBaza2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string sqlUser
        {
            get
            {
                return ((string)(this["sqlUser"]));
            }
            set
            {
                this["sqlUser"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string sqlPwd
        {
            get
            {
                return ((string)(this["sqlPwd"]));
            }
            set
            {
                this["sqlPwd"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool sqlNT
        {
            get
            {
                // Unboxing cast: the stored object must be a bool. The settings provider converts
                // the attribute's default text "False" into one.
                return ((bool)(this["sqlNT"]));
            }
            set
            {
                this["sqlNT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isNavireo
        {
            get
            {
                return ((bool)(this["isNavireo"]));
            }
            set
            {
                this["isNavireo"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NexoUID
        {
            get
            {
                return ((string)(this["NexoUID"]));
            }
            set
            {
                this["NexoUID"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NexoPwd
        {
            get
            {
                return ((string)(this["NexoPwd"]));
            }
            set
            {
                this["NexoPwd"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PDFPath
        {
            get
            {
                return ((string)(this["PDFPath"]));
            }
            set
            {
                this["PDFPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AppPath
        {
            get
            {
                return ((string)(this["AppPath"]));
            }
            set
            {
                this["AppPath"] = value;
            }
        }

        /// <summary>
        /// True by default, unlike the other flags, which start False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpdateConfig
        {
            get
            {
                return ((bool)(this["UpdateConfig"]));
            }
            set
            {
                this["UpdateConfig"] = value;
            }
        }

        /// <summary>
        /// Application-scoped: read-only, taken from the applicationSettings section of the exe
        /// config. The user's settings file cannot override it and Save never writes it, so
        /// changing it means editing that section or this default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Nie masz aktywnej licencji. Jeżeli potrzebujesz dostępu skontaktuj się z producentem.")]
        public string msgLicence
        {
            get
            {
                return ((string)(this["msgLicence"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Wapro2Sklep")]
        public string caption
        {
            get
            {
                return ((string)(this["caption"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("wapro2sklep")]
        public string AutoName
        {
            get
            {
                return ((string)(this["AutoName"]));
            }
        }

        /// <summary>
        /// Database of the program's own tables on the ERP's server; the description windows switch
        /// their ERP connection to it so both writes share one transaction.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("emow2s")]
        public string WAPRO_BazaKonf
        {
            get
            {
                return ((string)(this["WAPRO_BazaKonf"]));
            }
        }
    }
}
