/*
 * Supplies database and application connection parameters through
 * IDbConnectionConfigurationParameters. Each getter returns its static cmd* override when one is
 * present and otherwise falls back to the user settings in Properties.Settings.Default. Every
 * setter writes only to the settings, never to the overrides. The static overrides are shared by
 * all instances and can be assigned before or after construction. The constructor migrates old
 * settings once and fills demo defaults, and Save persists the settings and writes a full .bak
 * copy.
 */
#region Using Directives
using System;
using System.Configuration;

using bralaVik.Cryptography;
using calbetro.Connection.Connection.Configuration;
using ixraLio.objekty;

#endregion

namespace wapro2sklep
{
    /// <summary>
    /// Parametry połączenie z bazą danych.
    /// </summary>
    sealed class DbConfigParameters : IDbConnectionConfigurationParameters
    {
        #region Static

        /// <summary>
        /// An override counts only when it is non-empty; null or "" makes the matching getter use
        /// the setting instead.
        /// </summary>
        static string _cmdServer;
        public static string cmdServer
        {
            get { return _cmdServer; }
            set { _cmdServer = value; }
        }

        static string _cmdUser;
        public static string cmdUser
        {
            get { return _cmdUser; }
            set { _cmdUser = value; }
        }

        static string _cmdPwd;
        public static string cmdPwd
        {
            get { return _cmdPwd; }
            set { _cmdPwd = value; }
        }

        static string _cmdDatabase;
        public static string cmdDatabase
        {
            get { return _cmdDatabase; }
            set { _cmdDatabase = value; }
        }

        static string _cmdAppUser;
        public static string cmdAppUser
        {
            get { return _cmdAppUser; }
            set { _cmdAppUser = value; }
        }

        static string _cmdAppPwd;
        public static string cmdAppPwd
        {
            get { return _cmdAppPwd; }
            set { _cmdAppPwd = value; }
        }

        /// <summary>
        /// Nullable so that null means no override; an explicit false still overrides a true
        /// setting.
        /// </summary>
        static bool?_cmdIsAuth;
        public static bool? cmdIsAuth
        {
            get { return _cmdIsAuth; }
            set { _cmdIsAuth = value; }
        }

        static bool? _cmdIsNavireo;
        public static bool? cmdIsNavireo
        {
            get { return _cmdIsNavireo; }
            set { _cmdIsNavireo = value; }
        }

        #endregion

        #region Object

        public DbConfigParameters()
        {
            // ApplicationSettingsBase.Upgrade copies values from the previous version's user
            // config. Clearing the flag and saving right away means this runs only on the first
            // start after an update.
            if (Properties.Settings.Default.UpdateConfig == true)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpdateConfig = false;
                Properties.Settings.Default.Save();
            }

            // These values are checked only through sqlServer being empty, and they stay in memory
            // until Save is called.
            if (String.IsNullOrEmpty(Properties.Settings.Default.sqlServer))
            {
                Properties.Settings.Default.sqlServer = "serwerName";
                Properties.Settings.Default.sqlBaza = "Firma_Demo";
                Properties.Settings.Default.sqlUser = "sa";
                Properties.Settings.Default.sqlPwd = "1234";
            }
        }

        #endregion

        #region IDbConnectionConfigurationParameters Members

        public string PDFPath { get { return Properties.Settings.Default.PDFPath; } set { Properties.Settings.Default.PDFPath = value; } }

        public string AppPath { get { return Properties.Settings.Default.AppPath; } set { Properties.Settings.Default.AppPath = value; } }

        /// <summary>
        /// A setter cannot clear an override. With cmdServer "srv1", setting Server to "srv2"
        /// stores "srv2" in the settings, but the getter still returns "srv1".
        /// </summary>
        public string Server { get { return String.IsNullOrEmpty(_cmdServer) ? Properties.Settings.Default.sqlServer : _cmdServer; } set { Properties.Settings.Default.sqlServer = value; } }

        /// <summary>
        /// cmdDatabase overrides both DatabaseName and this property. A null or empty sqlBaza2
        /// setting comes back as String.Empty.
        /// </summary>
        public string SecondDatabaseName { get { return String.IsNullOrEmpty(_cmdDatabase) ? String.IsNullOrEmpty(Properties.Settings.Default.sqlBaza2) ? String.Empty : Properties.Settings.Default.sqlBaza2 : _cmdDatabase; } set { Properties.Settings.Default.sqlBaza2 = value; } }

        public string DatabaseName { get { return String.IsNullOrEmpty(_cmdDatabase) ? Properties.Settings.Default.sqlBaza : _cmdDatabase; } set { Properties.Settings.Default.sqlBaza = value; } }

        /// <summary>
        /// The override is passed through CryptoDES.Encrypt before it is returned, while the
        /// setting value is returned as stored. The three properties below follow the same rule.
        /// </summary>
        public string UserName { get { return String.IsNullOrEmpty(_cmdUser) ? Properties.Settings.Default.sqlUser : CryptoDES.Encrypt(_cmdUser, "<DES_KEY_USER>"); } set { Properties.Settings.Default.sqlUser = value; } }

        public string AppUserName { get { return String.IsNullOrEmpty(_cmdAppUser) ? Properties.Settings.Default.NexoUID : CryptoDES.Encrypt(_cmdAppUser, "<DES_KEY_APP_USER>"); } set { Properties.Settings.Default.NexoUID = value; } }

        public string Password { get { return String.IsNullOrEmpty(_cmdPwd) ? Properties.Settings.Default.sqlPwd : CryptoDES.Encrypt(_cmdPwd, "<DES_KEY_PASSWORD>"); } set { Properties.Settings.Default.sqlPwd = value; } }

        public string AppPassword { get { return String.IsNullOrEmpty(_cmdAppPwd) ? Properties.Settings.Default.NexoPwd : CryptoDES.Encrypt(_cmdAppPwd, "<DES_KEY_APP_PASSWORD>"); } set { Properties.Settings.Default.NexoPwd = value; } }

        /// <summary>
        /// For example, with _cmdIsAuth null and sqlNT true, the result is true; with _cmdIsAuth
        /// false, it is false whatever sqlNT holds.
        /// </summary>
        public bool IsWindowsAuthentication { get { return _cmdIsAuth.HasValue ? _cmdIsAuth.Value : Properties.Settings.Default.sqlNT; } set { Properties.Settings.Default.sqlNT = value; } }

        public bool IsNavireo { get { return _cmdIsNavireo.HasValue ? _cmdIsNavireo.Value : Properties.Settings.Default.isNavireo; } set { Properties.Settings.Default.isNavireo = value; } }

        #endregion

        /// <summary>
        /// Zapisuje parametry do aplikacji a następnie zapisuje kopię pliku (.bak) w trybie PerUserRoamingAndLocal
        /// </summary>
        public void Save()
        {
            Properties.Settings.Default.Save();
            // Opens the per-user roaming-and-local configuration that the settings Save just
            // wrote.
            Configuration prop = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            // The backup is written only when CheckConfig.checkFile accepts the config file path.
            if (CheckConfig.checkFile(prop.FilePath))
            {
                string _tmpB = prop.FilePath + ".bak";
                // Full mode with forceSaveAll true writes every setting to the .bak file next to
                // the original, not just the changed ones.
                prop.SaveAs(_tmpB, ConfigurationSaveMode.Full, true);
            }
        }
    }
}
