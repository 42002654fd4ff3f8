using bralaVik.Helpers.New;
using calbetro.Connection.Connection.Configuration;
using System.Data.SqlClient;

namespace lormeVan.Set.Connection
{
    /// <summary>
    /// What a connection is opened with (the stored connection settings, the settings id, the
    /// database names) and what it hands back: Conn (a SqlConnection, a nexo session or the web
    /// service's session id), Trans and the plain SQL connection sqlConn.
    /// </summary>
    public class Wejcie
    {
        /// <summary>
        /// The nexo session kept between opens when TrzymajPolaczenie is set.
        /// </summary>
        public static object ConnStat { get; set; }

        public IDbConnectionConfigurationParameters AppConfig { get; set; }

        public IDbConnectionConfigurationParameters DefaultConfig { get; set; }

        public int IdUstawienia { get; set; }

        public object Conn { get; set; }

        public object Trans { get; set; }

        public SqlConnection sqlConn { get; set; }

        public EventLogHelper evLog { get; set; }

        public bool ErrorLogCmd { get; set; }

        public string EmoDB { get; set; } = string.Empty;

        public string ErpDB { get; set; } = string.Empty;

        public string CalbetroDB { get; set; } = string.Empty;

        public bool? EnableUI { get; set; }

        public bool? WithOutConnection { get; set; }

        public bool TrzymajPolaczenie { get; set; }

        public string GUID { get; set; } = string.Empty;

        public string UrlAPI { get; set; } = string.Empty;

        /// <summary>
        /// The order saved last, withdrawn by Rollback where the ERP has no transactions.
        /// </summary>
        public int OrderId { get; set; }
    }
}
