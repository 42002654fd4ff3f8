/*
 * Implements iConnection on top of an InsERT Sfera handle. Open builds the connection settings
 * from Dane.AppConfig and Dane.DefaultConfig and may open a plain SqlConnection on the target
 * database. It then does one of three things: reuses the static Wejcie.ConnStat handle, skips the
 * login, or checks the operator password, connects through MenedzerPolaczen and logs the operator
 * in. A fresh handle goes into both Dane.Conn and the static Wejcie.ConnStat, so later instances
 * can share it. Database transactions are not used; Rollback instead deletes the order document
 * whose id is in Dane.OrderId.
 */
using calbetro.Connection;
using bralaVik.Helpers.New;
using InsERT;
using InsERT.Moria;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.Product;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace lormeVan.Set.Connection
{
    public class Nexo : iConnection, IDisposable
    {
        #region Properties, Fields
        private bool isReconn = false;
        public bool IsReconnect { get { return isReconn; } set { isReconn = value; } }

        /// <summary>
        /// Set by Open, Open(string) or Rollback when they fail, and never cleared on success, so
        /// it is only meaningful right after a false result or a Rollback.
        /// </summary>
        private string errMsg;
        public string ErrMsg { get { return errMsg; } set { errMsg = value; } }

        private string connStr;
        public string ConnStr { get { return connStr; } set { connStr = value; } }

        /// <summary>
        /// Shared state supplied by the caller. Every method reads or writes it, so it must be
        /// assigned before Open, Rollback or Dispose is called.
        /// </summary>
        private Wejcie dane;
        public Wejcie Dane { get { return dane; } set { dane = value; } }
        #endregion Properties, Fields
        /// <summary>
        /// Replaced on each Open that does not reuse Wejcie.ConnStat; Dispose only drops the
        /// reference.
        /// </summary>
        private MenedzerPolaczen mp
        {
            get;
            set;
        }

        private DanePolaczenia danePolaczenia
        {
            get;
            set;
        }

        /// <summary>
        /// This overload never connects a connection string: it returns false and sets ErrMsg to a
        /// fixed message. The callers' Open(null) lands here: it opens the default database through
        /// Sfera, as Open(object) does.
        /// </summary>
        public bool Open(string ConnStr)
        {       
            if (ConnStr == null)
                return Open((object)null);
            ErrMsg = lormeVan.Set.Dictionary.NexoLocalServer.NexoLocalServer.error[5];

            return false; //Nie używamy połączenia ADO
        }

        /// <summary>
        /// Służy do nawiązania połączenia z Sfera na podstawie konfiguracji połączenia z Dane.AppConfig i Dane.DefaultConfig.
        /// Wartość z parametru dbName (lub nazwa domyślna, gdy parametr jest pusty) jest ustawiana we właściwości Dane.EmoDB po nawiązaniu połączenia.
        /// </summary>
        /// <remarks>
        /// Wykorzystuje połączenie logowanie Sfera.
        /// </remarks>
        /// <param name="dbName">Nazwa bazy do której próbujemy się podłączyć</param>
        /// <returns>True, gdy proces zakończony powodzeniem, w przeciwnym razie false</returns>
        public bool Open(object dbName = null)
        {
            bool result = false;
            try
            {
                // Fixed application parameters; only IdUstawienia comes from Dane. The same object
                // feeds both the configuration and the connection-string builder, so the two stay
                // consistent.
                var appParams = new calbetro.Connection.Connection.Configuration.ApplicationParameters()
                {
                    AppName = "NexoERP",
                    BazaEmo = "ixbevo_remote",
                    DB = "zalnolio",
                    dbMultiple = "ixbevo_remote",
                    DBName = @"TeldaDex",
                    IdUstawienia = Dane.IdUstawienia
                };

                var dbConnConf = new calbetro.Connection.Connection.Configuration.DbConnectionConfiguration(Dane.AppConfig, Dane.DefaultConfig, appParams);
                var connString = new calbetro.Connection.Connection.Helpers.ConnectionStringHelper(dbConnConf, appParams);

                // ConnStr is built without a database name argument, while the SqlConnection below
                // uses the overload that takes dbName.
                this.ConnStr = connString.BuildConnectionString(0);

                string error = string.Empty;
                // Example: Open() with no argument turns dbName into "alteza". The SQL check then
                // uses BuildConnectionString("alteza", 0), and a successful login stores "alteza"
                // in Dane.EmoDB and dbConnConf.DatabaseName in Dane.ErpDB.
                dbName = dbName != null ? dbName.ToString() : "alteza";
                

                if (Dane.ErrorLogCmd && Dane.evLog != null)
                    Dane.evLog.WriteEntry(@"Wejcie: Sprawdzenie połączenia", EventType.Information);

                // The SqlConnection is opened only if this check passes. Otherwise Dane.sqlConn
                // keeps its previous value and Open still goes on to the Sfera part, because the
                // check does not decide the return value.
                if(calbetro.Connection.Connection.Helpers.ConnectionHelper.CheckConnection(connString.BuildConnectionString(dbName.ToString(), 0), out error))
                {
                    Dane.sqlConn = new SqlConnection(connString.BuildConnectionString(dbName.ToString(), 0));
                    Dane.sqlConn.Open();
                }

                // With TrzymajPolaczenie set and a handle already stored statically, no new login
                // happens and the existing handle is shared. Rollback and Dispose do not clear
                // Wejcie.ConnStat, so it survives them.
                if(Dane.TrzymajPolaczenie && Wejcie.ConnStat != null)
                {
                    if (Dane.ErrorLogCmd && Dane.evLog != null)
                        Dane.evLog.WriteEntry(@"Wejcie: Łączenie istniejące", EventType.Information);

                    Dane.Conn = Wejcie.ConnStat;
                    result = true;
                }
                else
                {
                    if (Dane.ErrorLogCmd && Dane.evLog != null)
                        Dane.evLog.WriteEntry(@"Wejcie: łączenie z nowym połączeniem", EventType.Information);

                    DanePolaczenia danePolaczenia;

                    if(dbConnConf.IsWindowsAuthentication)
                        danePolaczenia = InsERT.Moria.Sfera.DanePolaczenia.Jawne(
                            dbConnConf.Server,
                            dbConnConf.DatabaseName,
                            polaczenieWindowsowe: true,
                            uzytkownikBD: null,
                            haslo: null,
                            szyfrowane: false,
                            ustawienieAplikacji: null,
                            adresSerweraCentralnego: null,
                            dziennikPolaczenSerwisu: null,
                            loginWindowsowyDlaSerweraCentralnego: null,
                            hasloDlaSerweraCentralnego: null,
                            domenaWindowsowaDlaSerweraCentralnego: null);
                    else
                        danePolaczenia = InsERT.Moria.Sfera.DanePolaczenia.Jawne(
                            dbConnConf.Server,
                            dbConnConf.DatabaseName,
                            polaczenieWindowsowe: false,
                            uzytkownikBD: dbConnConf.UserName,
                            haslo: dbConnConf.Password,
                            szyfrowane: false,
                            ustawienieAplikacji: null,
                            adresSerweraCentralnego: null,
                            dziennikPolaczenSerwisu: null,
                            loginWindowsowyDlaSerweraCentralnego: null,
                            hasloDlaSerweraCentralnego: null,
                            domenaWindowsowaDlaSerweraCentralnego: null);

                    // DostepDoUI is true only when Dane.EnableUI equals true.
                    mp = new MenedzerPolaczen() { DostepDoUI = (Dane.EnableUI == true) ? true : false };

                    // In this mode Open returns true without checking the password or calling
                    // Polacz. It also clears both Dane.Conn and the static handle, so a later
                    // reuse cannot pick up an old one.
                    if(Dane.WithOutConnection == true)
                    {
                        result = true;
                        Dane.EmoDB = dbName.ToString();
                        Dane.ErpDB = dbConnConf.DatabaseName;
                        Dane.Conn = null;
                        Wejcie.ConnStat = null;
                        return result;
                    }
                     else
                    {
                        Uchwyt nowyUchwyt;

                        try
                        {
                            if (Dane.ErrorLogCmd && Dane.evLog != null)
                                Dane.evLog.WriteEntry(@"Wejcie: SprawdzHaslo", EventType.Information);

                            // A false result ends Open here. An exception from this check is only
                            // logged, and control falls through to Polacz.
                            if(!mp.SprawdzHaslo(danePolaczenia, dbConnConf.AppUserName, dbConnConf.AppPassword))
                            {
                                ErrMsg = string.Format("Password check: {0}", dbConnConf.AppUserName);

                                if (Dane.evLog != null)
                                    Dane.evLog.WriteEntry(ErrMsg, EventType.Error);

                                return false;
                            }
                        }
                        catch (Exception exx)
                        {
                            if (Dane.evLog != null)
                                Dane.evLog.WriteEntry(string.Format("Password Check catch {0}", exx.Message), EventType.Information);
                        }

                        // Connects as the Subiekt product. The operator login below is what
                        // decides whether the handle is kept.
                        nowyUchwyt = mp.Polacz(
                            danePolaczenia,
                            InsERT.Mox.Product.ProductId.Subiekt,
                            null,
                            null,
                            null,
                            null,
                            null);

                        // The handle is stored only after a successful operator login; on failure
                        // it is discarded and Dane.Conn keeps its earlier value.
                        if (nowyUchwyt.ZalogujOperatora(dbConnConf.AppUserName, dbConnConf.AppPassword))
                        {
                            Dane.EmoDB = dbName.ToString();
                            Dane.ErpDB = dbConnConf.DatabaseName;
                            Dane.Conn = nowyUchwyt;
                            Wejcie.ConnStat = nowyUchwyt;

                            result = true;
                        }
                        else
                        {
                            result = false;
                            ErrMsg = string.Format("Próba logowania operatora {0} w bazie {1} na serwerze {2} nie powiodła się.", 
                            dbConnConf.AppUserName, 
                            dbConnConf.DatabaseName, 
                            dbConnConf.UserName);

                            if (Dane.evLog != null)
                                Dane.evLog.WriteEntry(ErrMsg, EventType.Warning);
                        }
                    }
                }
            }
            catch (Exception exx)
            {
                // Reached by any exception from configuration, SqlConnection.Open, Polacz or the
                // login. Dane fields already set before the throw, such as an opened Dane.sqlConn,
                // are left as they are.
                result = false;
                ErrMsg = string.Format("Login catch {0}", exx.Message);
                if (Dane.evLog != null)
                    Dane.evLog.WriteEntry(ErrMsg, EventType.Error);
            }
            return result;
        }

        public void BeginTransaction()
        {
            // No transaction object is kept; undoing work is done by Rollback deleting the order
            // document.
            Dane.Trans = null;
        }

        /// <summary>
        /// Does nothing, so an order created before Commit simply stays in the database.
        /// </summary>
        public void Commit()
        {
        }

        public void Rollback()
        {
            // Only a positive order id triggers a delete; with zero or less Rollback just drops
            // Dane.Conn.
            if (Dane.OrderId > 0)
            {
                try
                {
                    // The cast requires Dane.Conn to hold the Uchwyt set by Open. Any exception
                    // here or in the lookup and delete is caught, and only its message is kept in
                    // ErrMsg.
                    IZamowieniaOdKlientow IZOD = ((Uchwyt)Dane.Conn).PodajObiektTypu<IZamowieniaOdKlientow>();

                    DokumentZK docZK = IZOD.Dane
                        .Wszystkie()
                        .Where(i => i.Id == Dane.OrderId)
                        .FirstOrDefault();
                    
                    IZOD.Znajdz(docZK).Usun();
                }
                catch (Exception ex)
                {
                    ErrMsg = ex.Message;
                }
            }
            // Cleared whether or not the delete succeeded, so the order cannot be deleted a second
            // time through this instance.
            Dane.Conn = null;
        }

        public void Dispose()
        {
            // Closes and releases the SqlConnection opened by Open, then clears the reference so a
            // second Dispose skips this step.
            if(this.Dane.sqlConn != null)
            {
                this.Dane.sqlConn.Close();
                this.Dane.sqlConn.Dispose();
                this.Dane.sqlConn = null;
            }

            if (mp != null)
            {
                this.mp = null;
            }

            this.danePolaczenia = null;

            // Only the instance reference is cleared; the static Wejcie.ConnStat keeps the handle
            // for later reuse.
            this.Dane.Conn = null;
            this.Dane.Trans = null;

            GC.SuppressFinalize(this);
        }

        public SqlConnection GetSQLConn()
        {
            return Dane.sqlConn;
        }

        /// <summary>
        /// Returns the same object as GetSQLConn.
        /// </summary>
        public SqlConnection GetSQLConnORG()
        {
            return Dane.sqlConn;
        }

        public void ChangeDatabase(String dbName)
        {
            // Requires Dane.sqlConn to be assigned and open, which Open ensures only when the
            // connection check passed.
            this.Dane.sqlConn.ChangeDatabase(dbName);
        }
    }
}
