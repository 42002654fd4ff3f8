/*
 * Reads dictionary and settings tables for a shop's connection settings over a caller-supplied
 * SqlConnection, returning each as a DataTable. Each public loader builds SQL text and hands it to
 * Ladowanie. Ladowanie can switch the database, fills the table, and records any exception in
 * ErrMsg instead of throwing. Conn must be assigned before any call. IdUstawienia filters the
 * availability queries and IdFirmy filters the price-level query. Wykonanie runs non-query updates
 * the same way and is called only from LadowanieCzasDostepnosc.
 */
using System;
using System.Collections.Generic;
using lormeVan.Get.Ustawienia;
using System.Data;
using System.Data.SqlClient;
using ErpQueries;

namespace Settings.DataAccess
{
    /// <summary>
    /// Klasa odpowiedzialna za komunikację z bazą danych w zakresie ustawień
    /// połączeniowych z odpowiednim sklepem.
    /// </summary>
    internal partial class SettingsRepository : IUstawienia
    {
        #region [Właściwości interfejsu]

        // Id ustawień połączenia bazodanowego odpowiedniego sklepu
        private int _idUstawienia = 0;
        public int IdUstawienia { get => _idUstawienia; set => _idUstawienia = value; }

        // Firma dla danego id ustawienia
        private int _idFirmy = 0;
        public int IdFirmy { get => _idFirmy; set => _idFirmy = value; }

        // Wiadomość najwyższego poziomu klasy
        private string _errMsg = string.Empty;
        public string ErrMsg { get => _errMsg; set => _errMsg = value; }

        // Połączenie
        private SqlConnection _conn = null;
        public SqlConnection Conn
        {
            get { return _conn; }
            set { _conn = value; }
        }
        #endregion

        #region [Metody interfejsu]
        /// <summary>
        /// The table name serves both as the DataTable name and in the FROM clause, so the returned
        /// table is named dbo.TransactionType.
        /// </summary>
        public DataTable LadowanieTransakcji()
        {
            const string _tableName = "dbo.TransactionType";
            string _query = "SELECT ID" 
                + ", NAME" 
                + ", CODE"
                + " FROM " + _tableName;

            return Ladowanie(_tableName, _query);
        }
        public DataTable LadowanieGrupyTw()
        {
            const string _tableName = "dbo.ArticleGroup";
            string _query = "SELECT ID"
                + ",NAME"
                + ",CODE"
                + " FROM " + _tableName;

            return Ladowanie(_tableName, _query);
        }
        /// <summary>
        /// Selects only the CODE column, unlike the transaction and article-group loaders, which
        /// also return ID and NAME.
        /// </summary>
        public DataTable LadowanieKontroliRezerwacji()
        {
            const string _tableName = "dbo.ReservationOrderType";
            string _query = "SELECT CODE"
                + " FROM " + _tableName;

            return Ladowanie(_tableName, _query);
        }

        /// <summary>
        /// The SQL text comes from QueryCatalog; the literal given here only names the resulting
        /// DataTable.
        /// </summary>
        public DataTable LadowaniePanstwa()
        {
            QueryCatalog _Slowniki = new QueryCatalog();
            return Ladowanie("dbo.Addrcountr", _Slowniki.Panstwa());
        }
        public DataTable LadowanieStawkaVAT()
        {
            QueryCatalog _Slowniki = new QueryCatalog();
            return Ladowanie("dbo.Stvatr", _Slowniki.StawkaVAT());
        }
        /// <summary>
        /// The argument only names the returned DataTable; the query always reads ID and CODE from
        /// currencyr.
        /// </summary>
        public DataTable LadowanieWalut(string _query)
        {
            string _selectQuery = "SELECT ID,CODE FROM currencyr";
            return Ladowanie(_query, _selectQuery);
        }
        /// <summary>
        /// Runs the same currencyr query as LadowanieWalut, again using the argument only as the
        /// DataTable name.
        /// </summary>
        public DataTable LadowanieRaportow(string _query)
        {
            string _selectQuery = "SELECT ID,CODE FROM currencyr";
            return Ladowanie(_query, _selectQuery);
        }
        public List<Record> LadowanieUrzadzenFiskalnych()
        {
            const string _tableName = "dbo.pt_618435ecitsikser";
            string _query = "SELECT ID"
                + ", seriaID"
                + ", name"
                + ", regcount"
                + ", data"
                + ", port"
                + ", initstr"
                + ", parts"
                + ", holdtime"
                + ", holdactivated"
                + ", id_col"
                + ", row_guid"
                + ", id_linkserver"
                + ", deviceModelID"
                + " FROM " + _tableName;

            // The loaded table goes to Rekordy with ID, name and seriaID as the column names; if
            // loading throws, ErrMsg holds the message and the table passed on may have no rows.
            return Rekordy(Ladowanie(_tableName, _query), "ID", "name", "seriaID");
        }

        /// <summary>
        /// Runs a non-query command and returns false, with the exception message in ErrMsg, when
        /// anything throws. ErrMsg is cleared first, so a true result leaves it empty.
        /// </summary>
        private bool Wykonanie(string _sqlInstr, List<SqlParameter> _sqlParams = null, string _useDbName = null)
        {
            bool _return = true;

            ErrMsg = string.Empty;
            try
            {
                string _currDb = string.Empty;
                // When a database name is given, the current name is kept so the connection can be
                // switched back once the command has run.
                if (_useDbName != null && _useDbName != string.Empty)
                {
                    _currDb = Conn.Database;
                    Conn.ChangeDatabase(_useDbName);
                }

                using (SqlCommand _cmd = new SqlCommand(_sqlInstr, Conn))
                {
                    if (_sqlParams != null && _sqlParams.Count > 0)
                    {
                        foreach (var _param in _sqlParams)
                        {
                            _cmd.Parameters.Add(_param);
                        }
                    }
                    // A timeout of zero lets the command run with no time limit.
                    _cmd.CommandTimeout = 0;
                    _cmd.ExecuteNonQuery();
                }

                if (_useDbName != null && _useDbName != string.Empty)
                {
                    Conn.ChangeDatabase(_currDb);
                }
            }
            catch (Exception ex)
            {
                _return = false;
                this.ErrMsg = ex.Message;
            }
            return _return;
        }

        public DataTable LadowanieCzasDostepnosc(bool _update)
        {
            if (_update)
            {
                // Brak wpisów o dostępności automatycznej dla wskazanego konta IAI
                string _zadanie = string.Format(@"UPDATE attr SET 
                    attr.isAutoAvailability = 0
                    FROM dbo.en_products_attrib AS attr
                    LEFT JOIN dbo.dictionaries_availability AS dicAv ON attr.emoProduct_spedTime = dicAv.name
                    WHERE attr.isAutoAvailability = 1 AND dicAv.idDictionary IS NULL AND attr.idSection = {0}", this.IdUstawienia);
                Wykonanie(_zadanie);

                // Brak wpisów o dostępności ręcznej dla wskazanego konta IAI
                _zadanie = string.Format(@"UPDATE attr SET
                    attr.isAutoAvailability = 1
                    FROM dbo.en_products_attrib AS attr
                    LEFT JOIN dbo.dictionaries_availability AS dicAv ON attr.emoProduct_spedTime = dicAv.name
                    WHERE attr.isAutoAvailability = 0 AND dicAv.idDictionary IS NULL AND attr.idSection = {0}", this.IdUstawienia);
                Wykonanie(_zadanie);
            }

            // Załadowanie wpisów o dostępności ręcznej
            List<SqlParameter> _sqlParams = new List<SqlParameter>();
            _sqlParams.Add(new SqlParameter { Value = this.IdUstawienia, Direction = ParameterDirection.Input, SqlDbType = SqlDbType.Int, ParameterName = "@id_section" });
            // A row qualifies only when it is manual, available and in this section, and has a
            // non-empty delivery-time name (COALESCE turns NULL into empty) with no matching name
            // in dictionaries_availability. DISTINCT drops repeated reference/name/id rows.
            return Ladowanie("czas_dostepnosc_dostawy", @"SELECT DISTINCT 
            attr.code AS REFERENCE,
            attr.emoProduct_spedTime AS NAME,
            emoProduct_spedTime_id AS ID
            FROM dbo.en_products_attrib AS attr
                LEFT JOIN dbo.dictionaries_availability AS dicAv ON attr.emoProduct_spedTime = dicAv.name 
            WHERE attr.isAutoAvailability = 0 AND COALESCE(attr.emoProduct_spedTime,'') <> '' AND dicAv.idDictionary IS NULL AND attr.available = 1 AND attr.idSection = @id_section", _sqlParams);
        }

        /// <summary>
        /// server only names the returned DataTable. REFERENCE keeps system and user rows apart:
        /// IsSystem -3 gives 3, IsSystem 2 with ID 7 gives 2*50+7=107, and IsSystem 0 gives the ID
        /// itself. Rows with IdFirm 0 are returned alongside the current firm's rows. Setting
        /// automatyczny appends IsSystem = 0, which leaves only non-system rows.
        /// </summary>
        public DataTable LadowaniePoziomowCen(string server, bool automatyczny = false, bool pokazac_systemowe_wzorce = true)
        {
            string _query = string.Format(@"SELECT ID AS ID,
                    CONVERT(int, IIf( IsSystem < 0, - IsSystem, IsSystem * 50 + ID )) AS REFERENCE,
                    Name AS NAME            
                    FROM pt_618435lvecitsirp
                    WHERE NewSubiektPL = 1 AND Available = 1 AND isCalculateble = 1 AND IdFirm in (0,{0}) {1}",
                                        IdFirmy,
                                        automatyczny ? " AND IsSystem = 0" : string.Empty);

            return Ladowanie(server, _query);
        }

        /// <summary>
        /// Central loader for all public reads. The returned DataTable is never null. On an
        /// exception, ErrMsg gets the message and the table comes back with whatever rows were
        /// filled. CommandType defaults to Text, so callers can pass plain SQL without setting it.
        /// </summary>
        private DataTable Ladowanie(string _tableSelected, string _sqlInstrText, List<SqlParameter> _sqlParams = null, string _useDbName = null, CommandType ct = CommandType.Text)
        {
            this.ErrMsg = string.Empty;
            DataTable _dt = new DataTable(_tableSelected);
            try
            {
                string _currDb = string.Empty;
                if (_useDbName != null && _useDbName != string.Empty)
                {
                    _currDb = Conn.Database;
                    Conn.ChangeDatabase(_useDbName);
                }
                SqlCommand cmd = new SqlCommand(_sqlInstrText, Conn);
                cmd.CommandType = ct;
                using (SqlCommand _cmd = cmd)
                {
                    using (SqlDataAdapter _da = new SqlDataAdapter(_cmd))
                    {
                        if (_sqlParams != null && _sqlParams.Count > 0)
                        {
                            // Parameters are added after the adapter wraps the command, which
                            // works because Fill runs that same command object.
                            _cmd.Parameters.AddRange(_sqlParams.ToArray());
                        }
                        _da.Fill(_dt);
                    }
                }

                if (_useDbName != null && _useDbName != string.Empty)
                {
                    Conn.ChangeDatabase(_currDb);
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
            }
            return _dt;
        }
        #endregion
    }
}
