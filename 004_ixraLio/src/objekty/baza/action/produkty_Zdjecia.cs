/*
 * Reads and writes rows of the produkty_Zdjecia table in two ways. Make and UsunZdjecia only build
 * SQL text in Queries that refers to an @IdProdukt variable, so the batch that runs it must
 * declare that variable. Prepare builds five commands bound to the Conn and Transaction set at
 * that moment, so both must be set first and the connection must be open. Dodaj, Dodaj2, Sprawdz2,
 * Zmien and Sprawdz then copy the current field values into those commands and run them, putting
 * any exception message in ErrMsg instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ixraLio.objekty.baza.action
{
    public class produkty_Zdjecia
    {
        /// <summary>
        /// Null by default, so the prepared commands run without a transaction unless Transaction
        /// is set before Prepare.
        /// </summary>
        SqlTransaction transaction = null;
        SqlConnection conn = new SqlConnection();
        private long pz_id = 0;
        private long pz_produkt = 0;
        private bool pz_domyslne = false;
        /// <summary>
        /// Defaults to the moment the object is created.
        /// </summary>
        private DateTime pz_data = DateTime.Now;
        private string pz_plik = string.Empty;
        private string pz_sk = string.Empty;
        private string errMsg = string.Empty;
        SqlCommand addCmd = new SqlCommand();
        SqlCommand addCmd2 = new SqlCommand();
        SqlCommand updCmd = new SqlCommand();
        SqlCommand sprCmd = new SqlCommand();
        SqlCommand sprCmd2 = new SqlCommand();
        private string pn = string.Empty;
        private int pz_dystrybutor = 0;
        private int sklep;
        /// <summary>
        /// Holds only the last text built by Make or UsunZdjecia; each call replaces it, so callers
        /// must collect it between calls.
        /// </summary>
        private string queries = string.Empty;

        public SqlConnection Conn { get => conn; set => conn = value; }
        public SqlTransaction Transaction { get => transaction; set => transaction = value; }
        public string ErrMsg { get => errMsg; }
        public long Pz_id { get => pz_id; set => pz_id = value; }
        public long Pz_produkt { get => pz_produkt; set => pz_produkt = value; }
        public bool Pz_domyslne { get => pz_domyslne; set => pz_domyslne = value; }
        public DateTime Pz_data { get => pz_data; set => pz_data = value; }
        public string Pz_plik { get => pz_plik; set => pz_plik = value; }
        public string Pz_sk { get => pz_sk; set => pz_sk = value; }
        public int Pz_dystrybutor { get => pz_dystrybutor; set => pz_dystrybutor = value; }
        public string PN { get => pn; set => pn = value; }
        public int Sklep { get => sklep; set => sklep = value; }
        public string Queries { get => queries; set => queries = value; }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil; null gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// With Pz_domyslne true and Pz_dystrybutor 3, the text is the exec call with 1 as its
        /// second argument and 3 as its last, followed by a semicolon and a newline, because {5} is
        /// the distributor and {4} the line break.
        /// </summary>
        public void Make()
        {
            // The date is written as yyyyMMdd, so its text does not depend on the current culture,
            // and the time of day is dropped.
            queries = string.Format("exec proc_dodaj_produkt_zdjecie @IdProdukt, {0}, '{1}', '{2}', '{3}', {5};{4}", ( pz_domyslne ? "1" : "0" ), pz_data.ToString("yyyyMMdd", CultureInfo.InvariantCulture), SqlText(pz_plik), SqlText(pz_sk), Environment.NewLine, pz_dystrybutor);
        }

        public void UsunZdjecia()
        {
            // Targets every row for the product in @IdProdukt but only for the current
            // distributor; like Make, it overwrites Queries.
            queries = string.Format("delete from produkty_Zdjecia where pz_Produkt = @IdProdukt and pz_Dystrybutor = {0};{1}", pz_dystrybutor, Environment.NewLine);
        }
        public void Prepare()
        {
            //Insert
            string query = "Insert produkty_Zdjecia (pz_Produkt,pz_Domyslne,pz_Data,pz_Plik,pz_SK, pz_Dystrybutor) Values (@pz_produkt,@pz_domyslne,@pz_data,@pz_plik,@pz_sk, @pz_Dystrybutor)";

            // A text command for a direct insert that includes the file name; Dodaj fills it in
            // and runs it.
            addCmd = new SqlCommand(query, Conn);
            addCmd.Transaction = transaction;
            addCmd.Parameters.Add("@pz_produkt", SqlDbType.BigInt);
            addCmd.Parameters.Add("@pz_domyslne", SqlDbType.Bit);
            addCmd.Parameters.Add("@pz_data", SqlDbType.DateTime);
            addCmd.Parameters.Add("@pz_plik", SqlDbType.NVarChar, 100);
            // pz_sk is a string and is sent as Char(32), as the stored procedure takes it.
            addCmd.Parameters.Add("@pz_sk", SqlDbType.Char, 32);
            addCmd.Parameters.Add("@pz_dystrybutor", SqlDbType.Int);
            // SqlCommand.Prepare needs an open connection, and the sized string parameters give it
            // fixed lengths to prepare with.
            addCmd.Prepare();
            
            // Unlike the insert, this procedure takes no file name; @id carries the new row's id
            // back to Dodaj2.
            query = "proc_dodaj_produkt_zdjecie2"; 


            addCmd2 = new SqlCommand(query, Conn);
            addCmd2.Transaction = this.transaction;
            addCmd2.CommandType = CommandType.StoredProcedure;

            addCmd2.Parameters.Add("@IdProdukt", SqlDbType.BigInt );
            addCmd2.Parameters["@IdProdukt"].Direction = ParameterDirection.Input;

            addCmd2.Parameters.Add("@pz_domyslne", SqlDbType.Bit );
            addCmd2.Parameters["@pz_domyslne"].Direction = ParameterDirection.Input;

            addCmd2.Parameters.Add("@pz_data", SqlDbType.DateTime );
            addCmd2.Parameters["@pz_data"].Direction = ParameterDirection.Input;

            // Here the same pz_sk value goes as Char(32), as in the insert and update commands.
            addCmd2.Parameters.Add("@pz_sk", SqlDbType.Char, 32 );
            addCmd2.Parameters["@pz_sk"].Direction = ParameterDirection.Input;

            addCmd2.Parameters.Add("@pz_dystrybutor", SqlDbType.Int );
            addCmd2.Parameters["@pz_dystrybutor"].Direction = ParameterDirection.Input;

            addCmd2.Parameters.Add("@id", SqlDbType.BigInt );
            addCmd2.Parameters["@id"].Direction = ParameterDirection.InputOutput;

            addCmd2.Prepare();

            query = "proc_GetPN";

            // proc_GetPN answers through @IdProdukt, which Sprawdz2 sends as 0 and reads back into
            // Pz_produkt; pn, sklep and dystrybutor are its inputs.
            sprCmd2 = new SqlCommand(query, Conn);
            sprCmd2.Transaction = this.transaction;
            sprCmd2.CommandType = CommandType.StoredProcedure;

            sprCmd2.Parameters.Add("@IdProdukt", SqlDbType.BigInt );
            sprCmd2.Parameters["@IdProdukt"].Direction = ParameterDirection.InputOutput;

            sprCmd2.Parameters.Add("@pn", SqlDbType.NVarChar,50 );
            sprCmd2.Parameters["@pn"].Direction = ParameterDirection.Input;

            sprCmd2.Parameters.Add("@sklep", SqlDbType.Int );
            sprCmd2.Parameters["@sklep"].Direction = ParameterDirection.Input;

            sprCmd2.Parameters.Add("@dystrybutor", SqlDbType.Int );
            sprCmd2.Parameters["@dystrybutor"].Direction = ParameterDirection.Input;

            sprCmd2.Prepare();

            //Update
            query = "Update produkty_Zdjecia set pz_domyslne=@pz_domyslne,pz_data=@pz_data,pz_plik=@pz_plik,pz_sk=@pz_sk, pz_Dystrybutor=@pz_Dystrybutor Where pz_id=@pz_id";

            updCmd = new SqlCommand(query, Conn);
            updCmd.Transaction = transaction;
            updCmd.Parameters.Add("@pz_id", SqlDbType.BigInt);
            updCmd.Parameters.Add("@pz_domyslne", SqlDbType.Bit);
            updCmd.Parameters.Add("@pz_data", SqlDbType.DateTime);
            updCmd.Parameters.Add("@pz_plik", SqlDbType.NVarChar, 100);
            // The value set here is overwritten by Zmien before every run.
            updCmd.Parameters.Add("@pz_sk", SqlDbType.Char, 32).Value = this.pz_sk;
            updCmd.Parameters.Add("@pz_dystrybutor", SqlDbType.Int);
            updCmd.Prepare();

            //Check 
            query = "Select * from produkty_Zdjecia Where pz_Produkt=@pz_produkt and pz_Plik=@pz_plik";
            // Select * with ExecuteScalar makes Sprawdz return the first column of the first row
            // matching both product and file name, so the result depends on the table's column
            // order.
            sprCmd = new SqlCommand(query, Conn);
            sprCmd.Transaction = transaction;
            sprCmd.Parameters.Add("@pz_produkt", SqlDbType.BigInt);
            sprCmd.Parameters.Add("@pz_plik", SqlDbType.NVarChar, 100);
            sprCmd.Prepare();
        }
        public bool Dodaj()
        {
            bool result = true;
            try
            {
                // Every parameter is refilled from the fields, so the same prepared command can be
                // run once for each row.
                addCmd.Parameters["@pz_produkt"].Value = this.pz_produkt;
                addCmd.Parameters["@pz_domyslne"].Value = this.pz_domyslne;
                addCmd.Parameters["@pz_data"].Value = this.pz_data;
                addCmd.Parameters["@pz_plik"].Value = this.pz_plik;
                addCmd.Parameters["@pz_sk"].Value = this.pz_sk;                
                addCmd.Parameters["@pz_dystrybutor"].Value = pz_dystrybutor;
                // The row count returned by ExecuteNonQuery is ignored; any exception is caught
                // below.
                addCmd.ExecuteNonQuery();
                result = true;
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                result = false;
            }
            return result;
        }
        public bool Dodaj2()
        {
            bool result = true;
            try
            {
                // Cleared first, so a failed call or a null @id leaves Pz_id at 0 rather than at
                // an earlier id.
                pz_id = 0;
                addCmd2.Parameters["@IdProdukt"].Value = this.pz_produkt;
                addCmd2.Parameters["@pz_domyslne"].Value = this.pz_domyslne;
                addCmd2.Parameters["@pz_data"].Value = this.pz_data;
                addCmd2.Parameters["@pz_sk"].Value = this.pz_sk;
                addCmd2.Parameters["@pz_dystrybutor"].Value = pz_dystrybutor;
                addCmd2.Parameters["@id"].Value = this.pz_id;

                addCmd2.ExecuteNonQuery();
                result = true;

                // A DBNull output becomes an empty string, so TryParse fails and writes 0; an
                // output of 42 becomes a Pz_id of 42.
                long.TryParse(addCmd2.Parameters["@id"].Value.ToString(),out pz_id);
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                result = false;
            }
            return result;
        }

        public bool Sprawdz2()
        {
            bool result = true;
            try
            {                
                // Reset so that when the procedure yields no id, or the call fails, Pz_produkt
                // reads 0.
                pz_produkt = 0;
                sprCmd2.Parameters["@IdProdukt"].Value = 0;
                sprCmd2.Parameters["@pn"].Value = this.pn;
                sprCmd2.Parameters["@sklep"].Value = sklep;
                sprCmd2.Parameters["@dystrybutor"].Value = pz_dystrybutor;

                sprCmd2.ExecuteNonQuery();
                result = true;

                // The id returned through @IdProdukt replaces Pz_produkt, so a later Dodaj2 or
                // Sprawdz uses it.
                long.TryParse(sprCmd2.Parameters["@IdProdukt"].Value.ToString(), out pz_produkt);
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Updates the row chosen by Pz_id and leaves the product column unchanged; a Pz_id that
        /// matches no row still returns true, because the row count is not checked.
        /// </summary>
        public bool Zmien()
        {
            bool result = true;
            try
            {
                updCmd.Parameters["@pz_id"].Value = this.pz_id;
                updCmd.Parameters["@pz_domyslne"].Value = this.pz_domyslne;
                updCmd.Parameters["@pz_data"].Value = this.pz_data;
                updCmd.Parameters["@pz_plik"].Value = this.pz_plik;
                updCmd.Parameters["@pz_sk"].Value = this.pz_sk;                
                updCmd.Parameters["@pz_dystrybutor"].Value = pz_dystrybutor;
                updCmd.ExecuteNonQuery();
                result = true;
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                result = false;
            }
            return result;
        }

        public long Sprawdz()
        {
            long result = 0;
            try
            {
                sprCmd.Parameters["@pz_plik"].Value = this.pz_plik;
                sprCmd.Parameters["@pz_produkt"].Value = this.pz_produkt;
                // When no row matches, ExecuteScalar returns null and ToString throws, so the
                // catch sets ErrMsg and the method returns 0.
                long.TryParse(sprCmd.ExecuteScalar().ToString(), out result);
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Runs when the object is collected and only clears command fields; Conn and Transaction
        /// are left to whoever supplied them.
        /// </summary>
        ~produkty_Zdjecia()
        {
            addCmd = null;
            updCmd = null;
            sprCmd = null;
        }
    }
}
