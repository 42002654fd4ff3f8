using System;
using SqlServerStandIn;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// The program's stored login (DbConfigParameters' command-line values: server, database, user, password, SQL
    /// authentication) pointed at the SQL Server stand-in, as the start's -i: -m: -s: -p: switches set it; cleared again
    /// on Dispose.
    /// </summary>
    sealed class StoredLogin : IDisposable
    {
        static readonly Type Db = typeof(Form1).Assembly.GetType("wapro2sklep.DbConfigParameters");

        public StoredLogin(TdsLoginServer sql)
        {
            Db.GetProperty("cmdServer").SetValue(null, "127.0.0.1," + sql.Port);
            Db.GetProperty("cmdDatabase").SetValue(null, "w2s");
            Db.GetProperty("cmdUser").SetValue(null, "sa");
            Db.GetProperty("cmdPwd").SetValue(null, "x");
            Db.GetProperty("cmdIsAuth").SetValue(null, (bool?)false);
        }

        public void Dispose() => Clear();

        // The command-line values back to none.
        internal static void Clear()
        {
            foreach (var name in new[] { "cmdServer", "cmdDatabase", "cmdUser", "cmdPwd", "cmdIsAuth" })
                Db.GetProperty(name).SetValue(null, null);
        }
    }
}
