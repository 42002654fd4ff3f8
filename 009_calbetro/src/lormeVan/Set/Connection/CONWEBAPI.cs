/*
 * Works through a web API instead of a held database session. Open opens a local SqlConnection
 * into Dane.sqlConn when the pre-check passes. It then posts the connection settings to
 * api/Connection/open and keeps the returned session key in Dane.Conn, along with an optional
 * lease id. Dispose posts that key and lease id to api/Connection/close. Rollback asks the API to
 * remove the order recorded in Dane.OrderId and can reconnect through Dispose and Open.
 * BeginTransaction, Commit and ChangeDatabase do nothing here, and ConnectionExtensions derives
 * the session key as a SHA-256 hex digest of the connection settings.
 */
using calbetro.Connection.Connection.Configuration;
using calbetro.Connection.Connection.Helpers;
using bralaVik;
using bralaVik.Helpers.New;
using calbetro.SharedCode;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using calbetro.SharedCode.webAPI;

namespace lormeVan.Set.Connection
{
    internal class WebAPI : iConnection
    {
        public bool IsReconnect { get; set; }

        public string ErrMsg { get; set; }

        public string ConnStr { get; set; }

        public Wejcie Dane { get; set; }
        /// <summary>
        /// Null until an open response carries a lease id; it is then sent back in the close
        /// request.
        /// </summary>
        private Guid? LeaseId { get; set; }

        /// <summary>
        /// Passed unchanged to every WebClient this class creates.
        /// </summary>
        private int timeout = 30;
        public WebAPI()
        {
            timeout = 30;
        }

        public void BeginTransaction()
        {
        }

        public void ChangeDatabase(string dbName)
        {
        }

        public void Commit()
        {
        }

        /// <summary>
        /// Only asks the API to close the session. The local Dane.sqlConn and the key in Dane.Conn
        /// are left as they are, and every failure ends in ErrMsg and the event log instead of an
        /// exception.
        /// </summary>
        public void Dispose()
        {
            try
            {
                ApplicationParameters appConfig = new ApplicationParameters()
                {
                    AppName = "s2s",
                    BazaEmo = "emos2s",
                    DB = @"e-mo.pl\s2s\DB",
                    dbMultiple = "dbMultiple",
                    DBName = "dbName",
                    IdUstawienia = this.Dane.IdUstawienia
                };
                DbConnectionConfiguration configuration = new DbConnectionConfiguration(this.Dane.AppConfig, this.Dane.DefaultConfig, appConfig);
                ConnectionStringHelper connectionStringHelper = new ConnectionStringHelper(configuration, appConfig);
                ConnStr = connectionStringHelper.BuildConnectionString(0);
                string err = string.Empty;
                if (Dane.ErrorLogCmd && Dane.evLog != null)
                    Dane.evLog.WriteEntry("Otwieranie połączenia SQL.", EventType.Information);

                // Dane.Conn must hold the string key stored by Open. Any other type makes the cast
                // throw, which lands in the catch. IsSoftConnection is true when Dane.GUID is null
                // or empty.
                var closeConn = new calbetro.SharedCode.webAPI.CloseDto
                {
                    SessionId = (string)Dane.Conn,
                    LeaseId = this.LeaseId,
                    IsSoftConnection = string.IsNullOrEmpty(Dane.GUID) ? true : false
                };
                WebClient webApiClient = new WebClient("", Dane.UrlAPI, timeout);
                var closeResult = webApiClient.DoRequest<calbetro.SharedCode.Interfaces.ResponseResult>("api/Connection/close", RESTHttpClient.TypeREST.POST, closeConn, RESTHttpClient.ContentType.ApplicationJson);
                // Only status 200 counts as success. ErrMsg then gets the server's message, or the
                // status code and raw body when that message is empty.
                if (webApiClient.LastStatusCode == 200)
                {
                    ErrMsg = !string.IsNullOrEmpty(closeResult.Msg) ? closeResult.Msg : string.Format("Kod połączenia: {0}. Odpowiedź: {1}", webApiClient.LastStatusCode, webApiClient.LastResponseBody);
                    if (Dane.ErrorLogCmd && Dane.evLog != null)
                        Dane.evLog.WriteEntry("Prawidłowe otwarcie połączenie ze sferą NEXO. Opis: " + ErrMsg, EventType.Information);
                }
                else
                {
                    // On any other status the response may be null, so it is checked before its
                    // message is used. Otherwise the text carries the API URL, the status and the
                    // body.
                    if (closeResult != null && !string.IsNullOrEmpty(closeResult.Msg))
                        ErrMsg = closeResult.Msg;
                    else   
                        ErrMsg = string.Format("Url: {2}. Kod połączenia: {0}. Odpowiedź: {1}", webApiClient.LastStatusCode, webApiClient.LastResponseBody, Dane.UrlAPI);

                    if (Dane.ErrorLogCmd && Dane.evLog != null) 
                        Dane.evLog.WriteEntry("Błędne otwarcie połączenie ze sferą NEXO. Opis: " + ErrMsg, EventType.Warning);
                }
            }
            catch (Exception ex)
            {
                ErrMsg = string.Format("Błędne logowanie do programu Subiekt NEXO. Opis: {0}", ex.Message);

                if (Dane.evLog != null) Dane.evLog.WriteEntry(ErrMsg, EventType.Error);
            }
        }

        public SqlConnection GetSQLConn()
        {
            return Dane.sqlConn;
        }

        public SqlConnection GetSQLConnORG()
        {
            return Dane.sqlConn;
        }

        /// <summary>
        /// dbName picks the database for the local SqlConnection and defaults to "emos2s" when
        /// null. Dane.ErpDB always gets the configured database name. The return value is the API's
        /// Result flag, not whether the local SQL connection opened.
        /// </summary>
        public bool Open(object dbName = null)
        {
            bool result = false;
            try
            {
                ApplicationParameters appConfig = new ApplicationParameters()
                {
                    AppName = "s2s",
                    BazaEmo = "emos2s",
                    DB = @"e-mo.pl\s2s\DB",
                    dbMultiple = "dbMultiple",
                    DBName = "dbName",
                    IdUstawienia = this.Dane.IdUstawienia
                };
                DbConnectionConfiguration dbConfig = new DbConnectionConfiguration(this.Dane.AppConfig, this.Dane.DefaultConfig, appConfig);
                ConnectionStringHelper CollectionHelper = new ConnectionStringHelper(dbConfig, appConfig);
                this.ConnStr = CollectionHelper.BuildConnectionString(0);

                string err = string.Empty;
                // From here on dbName holds a string, either the caller's value as text or the
                // default, so the later ToString calls return that string.
                dbName = dbName != null ? dbName.ToString() : "emos2s";
                Dane.EmoDB = "emos2s";
                Dane.ErpDB = dbConfig.DatabaseName;
                if (Dane.ErrorLogCmd && Dane.evLog != null)
                    Dane.evLog.WriteEntry("Otwieranie połączeia SQL.", EventType.Information);

                // When this pre-check fails, no local connection is opened and Dane.sqlConn keeps
                // its previous value, but the API request below is still made.
                if (calbetro.Connection.Connection.Helpers.ConnectionHelper.CheckConnection(CollectionHelper.BuildConnectionString(dbName.ToString(), 0), out err))
                {
                    Dane.sqlConn = new SqlConnection(CollectionHelper.BuildConnectionString(dbName.ToString(), 0));
                    Dane.sqlConn.Open();
                }
                // Copies the configuration fields the API needs, passwords included, into the
                // request. SessionId starts as Dane.GUID so that it takes part in the hash on the
                // next line.
                var connData = new ConnectionDto()
                {
                    AppConfig = new ConnectionParameters()
                    {
                        AppPassword = dbConfig.AppPassword,
                        AppUserName = dbConfig.AppUserName,
                        DatabaseName = dbConfig.DatabaseName,
                        IsWindowsAuthentication = dbConfig.IsWindowsAuthentication,
                        Password = dbConfig.Password,
                        SecondDatabaseName = dbConfig.SecondDatabaseName,
                        Server = dbConfig.Server,
                        UserName = dbConfig.UserName,
                        IsNavireo = dbConfig.IsNavireo
                    },
                    IdUstawienia = Dane.IdUstawienia,
                    SessionId = Dane.GUID
                };
                // The key covers server, database names, user names, the two flags and Dane.GUID,
                // but not passwords or IdUstawienia. The same settings and GUID therefore always
                // give the same key.
                connData.SessionId = connData.GetHashedConnectionKey();
                WebClient webApiClient = new WebClient("", Dane.UrlAPI, timeout);
                var res = webApiClient.DoRequest<calbetro.SharedCode.Interfaces.ResponseResult>("api/Connection/open", RESTHttpClient.TypeREST.POST, connData, RESTHttpClient.ContentType.ApplicationJson);
                if (webApiClient.LastStatusCode == 200)
                {
                    // The key is stored only on status 200. On any other status Dane.Conn keeps
                    // whatever it held before.
                    Dane.Conn = connData.SessionId;
                    if (res.LeaseId.HasValue)
                    {
                        this.LeaseId = res.LeaseId.Value;
                    }
                    // On status 200 the result can still be false when the API reports failure in
                    // Result.
                    result = res.Result;
                    // Uses the server's message if present; otherwise it falls back to the status
                    // code and body, with a fixed placeholder when the body is empty.
                    ErrMsg = !string.IsNullOrEmpty(res.Msg) ? res.Msg : string.Format("Kod połączenia: {0}. Odpowiedź: {1}", webApiClient.LastStatusCode, string.IsNullOrEmpty(webApiClient.LastResponseBody) ? "(pusta)" : webApiClient.LastResponseBody);
                }
                else
                {
                    result = false;
                    if (res != null && !string.IsNullOrEmpty(res.Msg))
                        ErrMsg = res.Msg;
                    else
                        ErrMsg = string.Format("Dane techniczne. Url: {2}. Kod połączenia: {0}. Odpowiedź: {1}", webApiClient.LastStatusCode, string.IsNullOrEmpty(webApiClient.LastResponseBody) ? "(pusta)" : webApiClient.LastResponseBody, Dane.UrlAPI);
                }
            }
            catch (Exception ex)
            {
                result = false;
                ErrMsg = string.Format("Błędne logowanie do programu Subiekt NEXO. Opis: {0}", ex.Message);

                if (Dane.evLog != null) Dane.evLog.WriteEntry(ErrMsg, EventType.Error);
            }
            return result;
        }

        /// <summary>
        /// Always returns true without opening anything, and the argument is ignored.
        /// </summary>
        public bool Open(string ConnStr)
        {
            return true;
        }

        /// <summary>
        /// The order id is read and Dane.OrderId reset to 0 before removal, so a repeated Rollback
        /// removes nothing twice. Example: OrderId 57 leads to a removal request for 57 and OrderId
        /// becomes 0; a second call skips the removal. With IsReconnect set, the session is closed
        /// and the flag cleared before Open runs again.
        /// </summary>
        public void Rollback()
        {
            int orderId = 0;
            if (this.Dane != null)
            {
                orderId = this.Dane.OrderId;
                this.Dane.OrderId = 0;
            }

            // An id of zero or less means no document was recorded, so nothing is sent.
            if (orderId > 0)
            {
                this.UsunDokument(orderId);
            }

            if (IsReconnect)
            {
                Dispose();
                IsReconnect = false;
                Open();
            }
        }

        /// <summary>
        /// Sends the removal through the api/Order/add endpoint with RemoveOrder set, using the
        /// session key from Dane.Conn. It never throws; every failure ends in ErrMsg and, when an
        /// event log is present, a log entry.
        /// </summary>
        private void UsunDokument(int orderId)
        {
            try
            {
                // Without a session key no request is made, and ErrMsg names the order id that
                // could not be removed.
                if (this.Dane == null || this.Dane.Conn == null)
                {
                    this.ErrMsg = string.Format("Nie można wycofać dokumentu o identyfikatorze {0} - brak połączenia z usługą ERP.", orderId);
                    return;
                }

                calbetro.SharedCode.webAPI.Order.DataDto data = new calbetro.SharedCode.webAPI.Order.DataDto()
                {
                    SessionId = (string)this.Dane.Conn,
                    dane = new calbetro.SharedCode.webAPI.Order.Dane()
                    {
                        Id = orderId,
                        RemoveOrder = true
                    }
                };

                WebClient webApiClient = new WebClient("", Dane.UrlAPI, this.timeout);
                calbetro.SharedCode.webAPI.Order.ResponseDto removeResult = webApiClient.DoRequest<calbetro.SharedCode.webAPI.Order.ResponseDto>("api/Order/add", RESTHttpClient.TypeREST.POST, data, RESTHttpClient.ContentType.ApplicationJson);

                // Success needs a non-null response whose Result is true. A null response counts
                // as failure with a fixed description.
                if (removeResult != null && removeResult.Result)
                {
                    if (Dane.evLog != null)
                        Dane.evLog.WriteEntry(string.Format("Wycofano dokument o identyfikatorze {0} po błędzie zapisu.", orderId), EventType.Information);
                }
                else
                {
                    string removeMsg = removeResult != null && !string.IsNullOrEmpty(removeResult.Msg) ? removeResult.Msg : "brak odpowiedzi z usługi ERP.";
                    this.ErrMsg = string.Format("Nie udało się wycofać dokumentu o identyfikatorze {0}. Opis: {1}", orderId, removeMsg);

                    if (Dane.evLog != null)
                        Dane.evLog.WriteEntry(this.ErrMsg, EventType.Warning);
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = string.Format("Błąd przy wycofywaniu dokumentu o identyfikatorze {0}. Opis: {1}", orderId, ex.Message);

                if (this.Dane != null && Dane.evLog != null)
                    Dane.evLog.WriteEntry(this.ErrMsg, EventType.Error);
            }
        }

    }

    /// <summary>
    /// Turns a ConnectionDto into a stable session key for the web API.
    /// </summary>
    public static class ConnectionExtensions
    {
        /// <summary>
        /// Joins the fields with '|' in a fixed order, with nulls as empty text and booleans as
        /// True or False. Example: server S, database D, no second database, user U, no Windows
        /// auth, IsNavireo false, app user A and session G give "S|D||U|False|False|A|G". Changing
        /// the order or the fields changes every derived key.
        /// </summary>
        private static string GetConnectionKey(this ConnectionDto dto)
        {
            var c = dto.AppConfig;
            return $"{c.Server}|{c.DatabaseName}|{c.SecondDatabaseName}|{c.UserName}|{c.IsWindowsAuthentication}|{c.IsNavireo}|{c.AppUserName}|{dto.SessionId}";
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of that key with SHA-256 and returns the 32-byte digest as 64
        /// uppercase hex characters with the dashes removed.
        /// </summary>
        public static string GetHashedConnectionKey(this ConnectionDto dto)
        {
            var keyPart = dto.GetConnectionKey();
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                var hash = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(keyPart));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}
