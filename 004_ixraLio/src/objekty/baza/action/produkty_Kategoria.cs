/*
 * Links a product to a category through SQL Server. There are two routes: Make generates an exec
 * line for a batch the caller builds, and Prepare builds commands that Dodaj and Sprawdz then run.
 * The caller sets Conn and Transaction and calls Prepare once. Then, for each row, the caller sets
 * Pk_produkt, Pk_kategoria, Pk_dystrybutor and pk_Sklep, because Dodaj and Sprawdz read these
 * fields on every call. Exceptions are caught, not thrown: they come back as a false or 0 result,
 * and the exception message goes into ErrMsg.
 */
using System;
using ixraLio.objekty;
using System.Data.SqlClient;

namespace ixraLio.objekty.baza.action
{
   public class produkty_Kategoria
    {
        private SqlConnection conn = new SqlConnection();
        private SqlTransaction transaction;
        private string errMsg = string.Empty;
        private long pk_id = 0;
        private long pk_produkt =0;
        /// <summary>
        /// Holds the category symbol, not its id. The SQL in Prepare turns it into kat_Id together
        /// with the distributor and the shop.
        /// </summary>
        private string pk_kategoria = string.Empty;
        private int pk_dystrybutor = 0;
        private int pk_sklep = 0;

        private string queries = string.Empty;
        private SqlCommand addCmd = new SqlCommand();
        private SqlCommand sprCmd = new SqlCommand();

        
        #region Zmienne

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
        public long Pk_id
        {
            get { return pk_id; }
            set { pk_id = value; }
        }
        public long Pk_produkt
        {
            get { return pk_produkt; }
            set { pk_produkt = value; }
        }
        public string Pk_kategoria
        {
            get { return pk_kategoria; }
            set { pk_kategoria = value; }
        }
        public int Pk_dystrybutor
        {
            get { return pk_dystrybutor; }
            set { pk_dystrybutor = value; }
        }
        public int pk_Sklep
        {
            get { return pk_sklep; }
            set { pk_sklep = value; }
        }
        public string Queries
        {
            get { return queries; }
            set { queries = value; }
        }
        #endregion

        #region Funkcje

        /// <summary>
        /// Doubles each single quote so the value can sit inside a T-SQL quoted literal, and turns
        /// null into an empty string. For example, a'b becomes a''b.
        /// </summary>
        private static string Escape(string value)
        { return (value ?? string.Empty).Replace("'", "''"); }

        public void Make()
        { queries = string.Format("exec proc_dodaj_prokat @IdProdukt, '{0}', {1}, {2};{3}", Escape(pk_kategoria), pk_dystrybutor, pk_sklep, Environment.NewLine); }
        public void Prepare()
        {

            // Looks up the category id by symbol, distributor and shop. If no category matches,
            // @Kategoria stays null and nothing is inserted, but the batch still succeeds, so
            // Dodaj returns true. If the lookup returns more than one row, the Set statement
            // raises an error and Dodaj returns false.
            string _cmd = "Declare @Kategoria int; Set @Kategoria=(Select kat_Id from kategorie Where kat_symbol=@pk_kategoria and kat_dystrybutor=@pk_dystrybutor and Kat_sklep=@pk_Sklep);if(@Kategoria is not null ) Begin Insert produkty_Kategoria (pk_Produkt,pk_Kategoria,kat_sklep,kat_dystrybutor) Values (@pk_produkt,@Kategoria,@pk_sklep,@pk_dystrybutor) End";

            // Conn and Transaction are captured here, so they must be set, with the connection
            // open, before Prepare. Changing them later does not affect these commands.
            addCmd = new SqlCommand(_cmd, Conn); addCmd.Transaction = transaction;
            addCmd.Parameters.Add("@pk_produkt", System.Data.SqlDbType.BigInt);
            addCmd.Parameters.Add("@pk_kategoria", System.Data.SqlDbType.NVarChar, 30);
            addCmd.Parameters.Add("@pk_dystrybutor", System.Data.SqlDbType.Int);
            addCmd.Parameters.Add("@pk_sklep", System.Data.SqlDbType.Int);
            addCmd.Prepare();

            _cmd = "Select pk_Id from produkty_Kategoria Where pk_Produkt=@pk_produkt and pk_Kategoria in (Select kat_Id from kategorie Where kat_symbol=@pk_kategoria and kat_dystrybutor=@pk_dystrybutor and Kat_sklep=@pk_Sklep)";
            sprCmd = new SqlCommand(_cmd, Conn); sprCmd.Transaction = transaction;
            sprCmd.Parameters.Add("@pk_produkt", System.Data.SqlDbType.BigInt);
            sprCmd.Parameters.Add("@pk_kategoria", System.Data.SqlDbType.NVarChar, 30);
            sprCmd.Parameters.Add("@pk_dystrybutor", System.Data.SqlDbType.Int);
            sprCmd.Parameters.Add("@pk_sklep", System.Data.SqlDbType.Int);
            sprCmd.Prepare();
        }
        public bool Dodaj()
        {
            bool _result = true;
            try
            {
                addCmd.Parameters["@pk_produkt"].Value = pk_produkt;
                addCmd.Parameters["@pk_kategoria"].Value = pk_kategoria;
                addCmd.Parameters["@pk_dystrybutor"].Value = pk_dystrybutor;
                addCmd.Parameters["@pk_sklep"].Value = pk_sklep;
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
        /// Returns the pk_Id of the first link row matching the same four values Dodaj inserts, or
        /// 0. When nothing matches, ExecuteScalar gives null and ToString throws. The catch then
        /// returns 0 and puts that exception's message in ErrMsg.
        /// </summary>
        public long Sprawdz()
        {
            long _pk_id = 0;
            try
            {
                sprCmd.Parameters["@pk_produkt"].Value = pk_produkt;
                sprCmd.Parameters["@pk_kategoria"].Value = pk_kategoria;
                sprCmd.Parameters["@pk_dystrybutor"].Value = pk_dystrybutor;
                sprCmd.Parameters["@pk_sklep"].Value = pk_sklep;
                long.TryParse(sprCmd.ExecuteScalar().ToString(), out _pk_id);

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                _pk_id = 0;
            }
            return _pk_id;
        }
        #endregion
        #region Destruktor

        /// <summary>
        /// Only drops the references to the two commands; it does not dispose them or touch Conn.
        /// </summary>
        ~produkty_Kategoria()
        {

            addCmd = null;
            sprCmd = null;
        }
        #endregion
    }
}
