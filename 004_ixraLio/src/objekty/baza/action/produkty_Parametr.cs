/*
 * Stores product parameter rows through commands built on a connection and transaction the caller
 * supplies, and can also emit an exec line for a batch the caller builds. Prepare must run after
 * Conn and Transaction are set. It creates the insert, delete and lookup commands, which Dodaj,
 * Usun and Sprawdz fill from the current field values on each call. Sprawdz gives the id of an
 * existing row with the same product, value and supplier code, which Usun can then delete through
 * Pp_id. Errors do not escape: a false or 0 result signals them, and ErrMsg holds the message.
 */
using System;
using System.Data.SqlClient;
using ixraLio.objekty;

namespace ixraLio.objekty.baza.action
{
    public class produkty_Parametr
    {
        public SqlConnection Conn
        {
            get { return conn; }
            set { conn = value; }
        }
        public SqlTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }
        public string ErrMsg
        {
            get { return errMsg; }
        }
        public long Pp_id
        {
            get { return pp_id; }
            set { pp_id = value; }
        }
        public long Pp_produkt
        {
            get { return pp_produkt; }
            set { pp_produkt = value; }
        }
        public int Pp_parametr
        {
            get { return pp_parametr; }
            set { pp_parametr = value; }
        }
        public int Pp_wartosc
        {
            get { return pp_wartosc; }
            set { pp_wartosc = value; }
        }
        public string pp_SK
        {
            get { return pp_sk; }
            set { pp_sk = value; }
        }
        public int pp_Sklep
        {
            get { return pp_sklep; }
            set { pp_sklep = value; }
        }
        public string Pp_koddostawcy
        {
            get { return pp_koddostawcy; }
            set { pp_koddostawcy = value; }
        }
        public string Queries
        {
            get { return queries; }
            set { queries = value; }
        }
        
        #region Funkcje
        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted T-SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string Escape(string value)
        { return (value ?? string.Empty).Replace("'", "''"); }

        public void Make()
        { queries = string.Format("exec proc_dodaj_produkt_parametr @IdProdukt, {0}, '{1}', '{2}';{3}", pp_sklep, Escape(pp_sk), Escape(pp_koddostawcy), Environment.NewLine); }

        public void Prepare()
        {
            // The values are taken from the fields at the moment Dodaj runs. The new pp_Id is not
            // read back.
            string _cmd = "Insert Into produkty_Parametr (pp_Produkt,pp_Parametr,pp_Wartosc,pp_KodDostawcy) Values (@pp_produkt,@pp_parametr,@pp_wartosc,@pp_koddostawcy)";

            addCmd = new SqlCommand(_cmd, Conn); addCmd.Transaction = transaction;
            addCmd.Parameters.Add("@pp_produkt", System.Data.SqlDbType.BigInt);
            addCmd.Parameters.Add("@pp_parametr", System.Data.SqlDbType.Int);
            addCmd.Parameters.Add("@pp_wartosc", System.Data.SqlDbType.Int);
            // With a declared size of 50, a longer supplier code is cut to 50 characters when
            // sent.
            addCmd.Parameters.Add("@pp_koddostawcy", System.Data.SqlDbType.NVarChar,50);
            addCmd.Prepare();

            // Deletes one row by its id. Usun reads pp_id, so set Pp_id first, for example from
            // the result of Sprawdz.
            _cmd = "Delete from produkty_Parametr Where pp_Id=@pp_Id";
            delCmd = new SqlCommand(_cmd, Conn); delCmd.Transaction = transaction;
            delCmd.Parameters.Add("@pp_Id", System.Data.SqlDbType.BigInt);
            delCmd.Prepare();

            // pp_Parametr is not part of the match. Rows that share product, value and supplier
            // code but differ in parameter all match, and ExecuteScalar returns the id from the
            // first row.
            _cmd = "Select pp_Id from produkty_Parametr Where pp_Produkt=@pp_produkt and pp_Wartosc=@pp_wartosc and pp_koddostawcy=@pp_koddostawcy";
            sprCmd = new SqlCommand(_cmd, Conn); sprCmd.Transaction = transaction;
            sprCmd.Parameters.Add("@pp_produkt", System.Data.SqlDbType.BigInt);
            sprCmd.Parameters.Add("@pp_wartosc", System.Data.SqlDbType.Int);
            sprCmd.Parameters.Add("@pp_koddostawcy", System.Data.SqlDbType.NVarChar, 50);
            sprCmd.Prepare();
        }

        public bool Dodaj()
        {
            bool _result = true;
            try
            {
                addCmd.Parameters["@pp_produkt"].Value = pp_produkt;
                addCmd.Parameters["@pp_parametr"].Value = pp_parametr;
                addCmd.Parameters["@pp_wartosc"].Value = pp_wartosc;
                addCmd.Parameters["@pp_koddostawcy"].Value = pp_koddostawcy;
                addCmd.ExecuteNonQuery();
                _result = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                _result = false;
            }
            return _result;
        }

        /// <summary>
        /// Deleting an id that does not exist affects no rows and still returns true.
        /// </summary>
        public bool Usun()
        {
            bool _result = true;
            try
            {
                delCmd.Parameters["@pp_id"].Value = pp_id;
                delCmd.ExecuteNonQuery();
                _result = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                _result = false;
            }
            return _result;
        }

        /// <summary>
        /// Returns 0 both when nothing matches and on a real error. When nothing matches, the null
        /// scalar makes ToString throw, and the catch handles it. ErrMsg is not cleared on success,
        /// so it may still hold an older message.
        /// </summary>
        public long Sprawdz()
        {
            long _pp_id = 0;
            try
            {
                sprCmd.Parameters["@pp_produkt"].Value = pp_produkt;
                sprCmd.Parameters["@pp_wartosc"].Value = pp_wartosc;
                sprCmd.Parameters["@pp_koddostawcy"].Value = pp_koddostawcy;
                long.TryParse(sprCmd.ExecuteScalar().ToString(), out _pp_id);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                _pp_id = 0;
            }
            return _pp_id;
        }

        #endregion
        #region Destruktor

        ~produkty_Parametr()
        {
            addCmd = null;
            delCmd = null;
            sprCmd = null;
        }
        #endregion
        #region Zmienne
        private SqlCommand addCmd = new SqlCommand();
        private SqlCommand sprCmd = new SqlCommand();
        private SqlCommand delCmd = new SqlCommand();
        /// <summary>
        /// Replaced through Conn. The default instance has no connection string.
        /// </summary>
        private SqlConnection conn = new SqlConnection();
        private SqlTransaction transaction;
        private string errMsg = string.Empty;
        private long pp_id = 0;
        private long pp_produkt = 0;
        private int pp_parametr = 0;
        private int pp_wartosc = 0;
        private string queries = string.Empty;
        private string pp_sk = string.Empty;
        private int pp_sklep = 0;
        private string pp_koddostawcy = string.Empty;

        #endregion
    }
}
