using System;
using System.Data.SqlClient;

namespace lormeVan.Set.Connection
{
    /// <summary>
    /// A connection to one ERP (Subiekt GT, nexo, WAPRO MAG, the ERP web service, the program's own
    /// database), as Fabryka.GetConn hands it out. Dane carries the settings in and the open
    /// handles out; ErrMsg tells why Open failed.
    /// </summary>
    public interface iConnection : IDisposable
    {
        bool IsReconnect { get; set; }

        string ErrMsg { get; set; }

        string ConnStr { get; set; }

        Wejcie Dane { get; set; }

        bool Open(string ConnStr);

        bool Open(object dbName = null);

        void BeginTransaction();

        void Commit();

        void Rollback();

        SqlConnection GetSQLConn();

        SqlConnection GetSQLConnORG();

        void ChangeDatabase(string dbName);
    }
}
