/*
 * Holds one producer record in fields and writes it to the producent table, either through three
 * commands that Prepare builds on a shared connection and transaction, or as a text exec line
 * built by Make. The expected order is: set Conn and Transaction, call Prepare, fill the fields,
 * call Sprawdz to look up the id by symbol and shop, then call Dodaj or Zmien. The instance
 * methods catch failures, keep the message in ErrMsg and return false or 0. Zeruj clears the
 * record so the same prepared commands can be reused for the next one. The static methods each
 * update one column by id on a connection the caller passes in, apart from any instance state.
 */
namespace ixraLio.objekty.baza.action
{
    using System;
    using System.Data.SqlClient;
    using System.Globalization;

    public class producenci
    {
        // Fields
        private SqlCommand addCmd = new SqlCommand();
        private SqlConnection conn = new SqlConnection();
        private bool pro_eksport = true;
        /// <summary>
        /// Only the instance methods' catch blocks write this, and nothing clears it, not even
        /// Zeruj, so it keeps the last failure's message even after later calls succeed.
        /// </summary>
        private string errMsg = string.Empty;
        /// <summary>
        /// Both dates default to the moment of construction and are reset to the current time by
        /// Zeruj.
        /// </summary>
        private DateTime pro_dodano = DateTime.Now;
        private DateTime pro_modyfikacja = DateTime.Now;
        private string pro_nazwa = string.Empty;
        private string pro_symbol = string.Empty;
        /// <summary>
        /// Only Zmien reads this; Dodaj does not fill it in after inserting.
        /// </summary>
        private int pro_id;
        private int pro_sklep;
        private string queries;
        private SqlCommand sprCmd = new SqlCommand();
        private SqlTransaction transaction;
        private SqlCommand updCmd = new SqlCommand();

        // Methods
        ~producenci()
        {
            this.addCmd = null;
            this.updCmd = null;
            this.sprCmd = null;
        }

        /// <summary>
        /// Inserts all six record fields through the command built by Prepare and returns true on
        /// success; the new row's id is not read back, so call Sprawdz afterwards if it is needed.
        /// </summary>
        public bool Dodaj()
        {
            bool success = true;
            try
            {
                this.addCmd.Parameters["@pro_nazwa"].Value = this.pro_nazwa;
                this.addCmd.Parameters["@pro_symbol"].Value = this.pro_symbol;
                this.addCmd.Parameters["@pro_dodanie"].Value = this.pro_dodano;
                this.addCmd.Parameters["@pro_modyfikacja"].Value = this.pro_modyfikacja;
                this.addCmd.Parameters["@pro_sklep"].Value = this.pro_sklep;
                this.addCmd.Parameters["@pro_eksport"].Value = this.pro_eksport;
                // Runs inside the transaction captured by Prepare; committing or rolling back is
                // left to whoever owns that transaction.
                this.addCmd.ExecuteNonQuery();
                success = true;
            }
            catch (Exception exception)
            {
                this.errMsg = exception.Message;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Needs neither Prepare nor an open connection, since it only formats text from the
        /// current fields.
        /// </summary>
        public void Make()
        {
            // Builds one exec line for a batch script; it replaces Queries rather than appending
            // to it, and ends with a newline so lines can be joined. The argument order is shop,
            // symbol, name, export, added, modified. Quotes are doubled to keep each value inside
            // its T-SQL literal, so symbol O'Neil becomes 'O''Neil'. Dates use the ISO 8601
            // form yyyy-MM-ddTHH:mm:ss, which the server parses the same way whatever the
            // machine's culture or the server's date settings.
            this.queries = string.Format("exec [proc_dodaj_producenta] {0}, '{1}', '{2}', '{3}', '{4}', '{5}';{6}", new object[] { this.pro_sklep, this.pro_symbol.Replace("'", "''"), this.pro_nazwa.Replace("'", "''"), this.pro_eksport ? "1" : "0", this.pro_dodano.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture), this.pro_modyfikacja.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture), Environment.NewLine });
        }

        /// <summary>
        /// Binds all three commands to conn and transaction as they are at this call, so setting
        /// Conn or Transaction later has no effect until Prepare runs again. SqlCommand.Prepare
        /// needs an open connection, and nothing here catches its exceptions, so they reach the
        /// caller, unlike in the other instance methods.
        /// </summary>
        public void Prepare()
        {
            string cmdText = "Insert Into producent (pro_Nazwa, pro_Symbol, pro_Dodanie,pro_Modyfikacja, pro_Sklep, pro_Eksport) Values (@pro_nazwa,@pro_symbol,@pro_dodanie,@pro_modyfikacja,@pro_sklep,@pro_eksport)";
            this.addCmd = new SqlCommand(cmdText, this.conn);
            this.addCmd.Transaction = this.transaction;
            this.addCmd.Parameters.Add("@pro_nazwa", System.Data.SqlDbType.NVarChar, 100);
            this.addCmd.Parameters.Add("@pro_symbol", System.Data.SqlDbType.NVarChar, 50);
            this.addCmd.Parameters.Add("@pro_dodanie", System.Data.SqlDbType.DateTime);
            this.addCmd.Parameters.Add("@pro_modyfikacja", System.Data.SqlDbType.DateTime);
            this.addCmd.Parameters.Add("@pro_sklep", System.Data.SqlDbType.Int);
            this.addCmd.Parameters.Add("@pro_eksport", System.Data.SqlDbType.Bit);
            this.addCmd.Prepare();
            // The update touches only the name, modification date and export flag; symbol, shop
            // and added date keep their stored values.
            cmdText = "Update producent set pro_nazwa=@pro_nazwa, pro_modyfikacja=@pro_modyfikacja, pro_eksport=@pro_eksport Where pro_id=@pro_id";
            this.updCmd = new SqlCommand(cmdText, this.conn);
            this.updCmd.Transaction = this.transaction;
            this.updCmd.Parameters.Add("@pro_nazwa", System.Data.SqlDbType.NVarChar, 100);
            this.updCmd.Parameters.Add("@pro_modyfikacja", System.Data.SqlDbType.DateTime);
            this.updCmd.Parameters.Add("@pro_eksport", System.Data.SqlDbType.Bit);
            this.updCmd.Parameters.Add("@pro_id", System.Data.SqlDbType.BigInt);
            this.updCmd.Prepare();
            // A producer is looked up by the pair of symbol and shop, so the same symbol in two
            // shops gives two separate ids.
            cmdText = "Select pro_Id from producent Where pro_symbol=@pro_symbol and pro_sklep=@pro_sklep";
            this.sprCmd = new SqlCommand(cmdText, this.conn);
            this.sprCmd.Transaction = this.transaction;
            this.sprCmd.Parameters.Add("@pro_symbol", System.Data.SqlDbType.NVarChar, 50);
            this.sprCmd.Parameters.Add("@pro_sklep", System.Data.SqlDbType.Int);
            this.sprCmd.Prepare();
        }

        /// <summary>
        /// Returns the matching pro_Id, or 0 when no row matches, the value is not an int, or the
        /// query fails. For example, when no row matches, ExecuteScalar returns null and result
        /// stays 0. When several rows match, ExecuteScalar gives the first row's id. A 0 from an
        /// error looks the same as "not found" unless ErrMsg is checked.
        /// </summary>
        public int Sprawdz()
        {
            int result = 0;
            try
            {
                this.sprCmd.Parameters["@pro_symbol"].Value = this.pro_symbol;
                this.sprCmd.Parameters["@pro_sklep"].Value = this.pro_sklep;
                object scalar = this.sprCmd.ExecuteScalar();
                if (scalar != null)
                {
                    // A database NULL turns into an empty string here, so TryParse fails and
                    // result becomes 0; an id outside the int range also gives 0.
                    int.TryParse(scalar.ToString(), out result);
                }
            }
            catch (Exception exception)
            {
                this.errMsg = exception.Message;
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Needs pro_id set first, usually from Sprawdz. The affected row count is not checked, so
        /// an id that matches no row still returns true.
        /// </summary>
        public bool Zmien()
        {
            bool success = true;
            try
            {
                this.updCmd.Parameters["@pro_nazwa"].Value = this.pro_nazwa;
                this.updCmd.Parameters["@pro_modyfikacja"].Value = this.pro_modyfikacja;
                this.updCmd.Parameters["@pro_id"].Value = this.pro_id;
                this.updCmd.Parameters["@pro_eksport"].Value = this.pro_eksport;
                this.updCmd.ExecuteNonQuery();
                success = true;
            }
            catch (Exception exception)
            {
                this.errMsg = exception.Message;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Builds a fresh command on the given connection with no transaction assigned. If that
        /// connection has an open local transaction, execution throws, and because the catch keeps
        /// no message, the caller only gets false.
        /// </summary>
        public static bool ZmienEksport(int _id, bool _eksport, SqlConnection _conn)
        {
            bool success = true;
            try
            {
                SqlCommand command = new SqlCommand("Update producent set pro_Eksport=@eksport Where pro_Id=@id", _conn);
                command.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = _id;
                command.Parameters.Add("@eksport", System.Data.SqlDbType.Bit).Value = _eksport;
                command.ExecuteNonQuery();
                success = true;
            }
            catch
            {
                success = false;
            }
            finally
            {
            }
            return success;
        }

        public static bool ZmienMarze(int _id, decimal _marza, SqlConnection _conn)
        {
            bool success = true;
            try
            {
                // pro_Marza is written only by this method, not by Dodaj or Zmien.
                SqlCommand command = new SqlCommand("Update producent set pro_Marza=@marza Where pro_Id=@id", _conn);
                command.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = _id;
                command.Parameters.Add("@marza", System.Data.SqlDbType.Decimal).Value = _marza;
                command.ExecuteNonQuery();
                success = true;
            }
            catch
            {
                success = false;
            }
            finally
            {
            }
            return success;
        }

        /// <summary>
        /// Writes pro_NazwaSklep, a different column from pro_Nazwa, which Dodaj and Zmien write,
        /// so the two names are kept separately; values are sent as nvarchar of length 255.
        /// </summary>
        public static bool ZmienNazwe(int _id, string _nazwa, SqlConnection _conn)
        {
            bool success = true;
            try
            {
                SqlCommand command = new SqlCommand("Update producent set pro_NazwaSklep=@nazwa Where pro_Id=@id", _conn);
                command.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = _id;
                command.Parameters.Add("@nazwa", System.Data.SqlDbType.NVarChar, 0xff).Value = _nazwa;
                command.ExecuteNonQuery();
                success = true;
            }
            catch
            {
                success = false;
            }
            finally
            {
            }
            return success;
        }

        /// <summary>
        /// Resets only the record fields to their defaults; conn, transaction, the prepared
        /// commands, queries and errMsg are left as they are, so the next record can reuse the
        /// commands without calling Prepare again.
        /// </summary>
        public void Zeruj()
        {
            this.pro_nazwa = string.Empty;
            this.pro_symbol = string.Empty;
            this.pro_id = 0;
            this.pro_dodano = DateTime.Now;
            this.pro_modyfikacja = DateTime.Now;
            this.pro_eksport = true;
            this.pro_sklep = 0;
        }

        // Properties
        public SqlConnection Conn
        {
            // Must be set, and open, before Prepare; the commands keep the connection they were
            // built with.
            get
            {
                return this.conn;
            }
            set
            {
                this.conn = value;
            }
        }

        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
        }

        public int Pro_id
        {
            get
            {
                return this.pro_id;
            }
            set
            {
                this.pro_id = value;
            }
        }

        public string Pro_nazwa
        {
            get
            {
                return this.pro_nazwa;
            }
            set
            {
                this.pro_nazwa = value;
            }
        }

        public string Pro_symbol
        {
            get
            {
                return this.pro_symbol;
            }
            set
            {
                this.pro_symbol = value;
            }
        }

        public DateTime Pro_dodano
        {
            get
            {
                return this.pro_dodano;
            }
            set
            {
                this.pro_dodano = value;
            }
        }

        public DateTime Pro_modyfikacja
        {
            get
            {
                return this.pro_modyfikacja;
            }
            set
            {
                this.pro_modyfikacja = value;
            }
        }

        public int Pro_sklep
        {
            get
            {
                return this.pro_sklep;
            }
            set
            {
                this.pro_sklep = value;
            }
        }

        /// <summary>
        /// Must be set before Prepare, which copies it onto all three commands; it should belong to
        /// Conn.
        /// </summary>
        public SqlTransaction Transaction
        {
            get
            {
                return this.transaction;
            }
            set
            {
                this.transaction = value;
            }
        }

        public bool Pro_eksport
        {
            get
            {
                return this.pro_eksport;
            }
            set
            {
                this.pro_eksport = value;
            }
        }

        /// <summary>
        /// Make overwrites this with one newline-terminated line, so a caller that wants a batch
        /// must collect each result before the next Make call.
        /// </summary>
        public string Queries
        {
            get
            {
                return this.queries;
            }
            set
            {
                this.queries = value;
            }
        }
    }
}
