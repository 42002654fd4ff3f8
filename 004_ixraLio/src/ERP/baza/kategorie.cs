/*
 * Holds one row of the Kategorie data in settable fields and sends it to SQL Server. Dodaj and
 * Zmien pass the fields to stored procedures, and Sprawdz and SprawdzWapro look up a kat_id by
 * shop and category. Every command runs on the caller-supplied Conn and joins Transaction, so the
 * caller must set an open connection, and its transaction if one is pending, before calling. No
 * method throws: bool methods return false, int methods return -1, and the exception text is kept
 * in ErrMsg.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace ixraLio.ERP.baza
{
    public class kategorie
    {
        SqlConnection conn;
        public SqlConnection Conn
        {
            get { return conn; }
            set { conn = value; }
        }

        /// <summary>
        /// Assigned to every command. ADO.NET rejects a command on a connection that has a pending
        /// local transaction unless the command is given that same transaction.
        /// </summary>
        SqlTransaction transaction;
        public SqlTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        /// <summary>
        /// Holds the message of the most recent failure. A later successful call does not clear it,
        /// so check the return value before reading it.
        /// </summary>
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
        }

        private int kat_id;
        public int Kat_id
        {
            get { return kat_id; }
            set { kat_id = value; }
        }

        int kat_sklepid;
        public int Kat_Sklepid
        {
            get { return kat_sklepid; }
            set { kat_sklepid = value; }
        }

        private string kat_nazwa;
        public string Kat_nazwa
        {
            get { return kat_nazwa; }
            set { kat_nazwa = value; }
        }

        private int kat_rodzic;
        public int Kat_rodzic
        {
            get { return kat_rodzic; }
            set { kat_rodzic = value; }
        }

        private int kat_sklep;
        public int Kat_Sklep
        {
            get { return kat_sklep; }
            set { kat_sklep = value; }
        }

        /// <summary>
        /// Returns true once the procedure runs without an exception; the affected row count is not
        /// checked.
        /// </summary>
        public bool Dodaj()
        {
            bool b = true;
            string com = "sp_Dodaj_Kategorie";
            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.CommandType = CommandType.StoredProcedure;
                command.Transaction = transaction;
                command.Parameters.Add("@SklepId", SqlDbType.Int).Value = kat_sklepid;
                command.Parameters.Add("@kat_Nazwa", SqlDbType.NVarChar, 255).Value = kat_nazwa;
                command.Parameters.Add("@kat_Parent", SqlDbType.Int).Value = kat_rodzic;
                command.Parameters.Add("@kat_SklepId", SqlDbType.Int).Value = kat_sklep;
                command.ExecuteNonQuery();
                b = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                b = false;
            }
            finally
            {
            }
            return b;
        }

        public bool Zmien()
        {
            bool b = true;
            string com = "sp_Aktualizuj_Kategorie";

            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.CommandType = CommandType.StoredProcedure;
                command.Transaction = transaction;
                command.Parameters.Add("@SklepId", SqlDbType.Int).Value = kat_sklepid;
                command.Parameters.Add("@kat_Nazwa", SqlDbType.NVarChar, 255).Value = kat_nazwa;
                command.Parameters.Add("@kat_Parent", SqlDbType.Int).Value = kat_rodzic;
                command.Parameters.Add("@kat_SklepId", SqlDbType.Int).Value = kat_sklep;
                command.Parameters.Add("@kat_id", SqlDbType.Int).Value = kat_id;
                
                command.ExecuteNonQuery();
                b = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Returns the first kat_id whose shop is Kat_Sklepid and whose kat_Wapro equals Kat_Sklep.
        /// It returns 0 when no row matches and -1 on error.
        /// </summary>
        public int Sprawdz()
        {
            int i = 0;
            string com = "SELECT kat_id FROM Kategorie WHERE (kat_SklepId = @SklepId) AND (kat_Wapro = @kategoria)";
            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@SklepId", SqlDbType.Int).Value = kat_sklepid;
                command.Parameters.Add("@kategoria", SqlDbType.Int).Value = kat_sklep;
                object o = command.ExecuteScalar();
                // ExecuteScalar gives null for an empty result. A DBNull kat_id becomes an empty
                // string, TryParse fails and i stays 0. For example, a row with kat_id 17 yields
                // 17.
                if (o != null)
                {
                    int.TryParse(o.ToString(), out i);
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                i = -1;
            }
            finally
            {

            }
            return i;
        }

        /// <summary>
        /// Runs the same query with the same parameters as Sprawdz.
        /// </summary>
        public int SprawdzWapro()
        {
            int i = 0;
            string com = "SELECT kat_id FROM Kategorie WHERE (kat_SklepId = @SklepId) AND (kat_Wapro = @kategoria)";
            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@SklepId", SqlDbType.Int).Value = kat_sklepid;
                command.Parameters.Add("@kategoria", SqlDbType.Int).Value = kat_sklep;
                int.TryParse(command.ExecuteScalar().ToString(), out i);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                i = -1;
            }
            finally
            {

            }
            return i;
        }
        /// <summary>
        /// Starts with an unopened connection that has no connection string, so Conn must be
        /// replaced before any call. The empty string keeps Kat_nazwa from being sent as a null
        /// parameter value, which SqlClient would treat as a parameter that was not supplied.
        /// </summary>
        public kategorie()
        {
            conn = new SqlConnection();
            errMsg = string.Empty;
            kat_nazwa = string.Empty;
        }
    }
}
