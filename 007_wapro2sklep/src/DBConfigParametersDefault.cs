/*
 * Supplies a fixed set of default connection parameters through
 * IDbConnectionConfigurationParameters. Each getter returns a constant and ignores both the stored
 * settings and the static overrides. The setters still write into Properties.Settings.Default, but
 * reading back through this class never shows those values.
 */
#region Using Directives

using System;

using calbetro.Connection.Connection.Configuration;

#endregion

namespace wapro2sklep
{
    sealed class DbConfigParametersDefault : IDbConnectionConfigurationParameters
    {
        public string Server { get { return "(local)"; } set { Properties.Settings.Default.sqlServer = value; } }
        public string DatabaseName { get { return String.Empty; } set { Properties.Settings.Default.sqlBaza = value; } }
        public string SecondDatabaseName { get { return String.Empty; } set { Properties.Settings.Default.sqlBaza2 = value; } }
        public string UserName { get { return "sa"; } set { Properties.Settings.Default.sqlUser = value; } }
        public string AppUserName { get { return String.Empty; } set { Properties.Settings.Default.NexoUID = value; } }
        public string Password { get { return String.Empty; } set { Properties.Settings.Default.sqlPwd = value; } }
        public string AppPassword { get { return String.Empty; } set { Properties.Settings.Default.NexoPwd = value; } }
        public bool IsWindowsAuthentication { get { return false; } set { Properties.Settings.Default.sqlNT = value; } }
        public bool IsNavireo { get { return false; } set { Properties.Settings.Default.isNavireo = value; } }

        /// <summary>
        /// Does nothing, so values set through this class persist only if other code saves the
        /// settings.
        /// </summary>
        public void Save() { }
    }
}
