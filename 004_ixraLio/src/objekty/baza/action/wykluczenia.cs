/*
 * Writes rows of the wykluczenia table, each holding wyk_sklep, a word and the two bit flags
 * wyk_wyklucz and wyk_wyjatek. The instance methods Dodaj, Zmien and Usun build a new command on
 * each call from the fields, use Conn and Transaction, and leave any exception message in ErrMsg.
 * The static methods take only a connection, run without a transaction and report failure only by
 * returning false. ZmienWyklucz and ZmienWyjatek always store the two flags as opposites.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ixraLio.objekty.baza.action
{
    public class wykluczenia
    {
        SqlTransaction transaction = null;
        SqlConnection conn = new SqlConnection();
        private int wyk_id = 0;
        private int wyk_sklep = 0;
        private string wyk_slowo = string.Empty;
        private bool wyk_wyklucz = false;
        private bool wyk_wyjatek = false;
        private string errMsg = String.Empty;

        public SqlConnection Conn { get => conn; set => conn = value; }
        public SqlTransaction Transaction { get => transaction; set => transaction = value; }
        public string ErrMsg { get => errMsg; }
        public int Wyk_id { get => wyk_id; set => wyk_id = value; }
        public int Wyk_sklep { get => wyk_sklep; set => wyk_sklep = value; }
        public string Wyk_slowo { get => wyk_slowo; set => wyk_slowo = value; }
        public bool Wyk_wyklucz { get => wyk_wyklucz; set => wyk_wyklucz = value; }
        public bool Wyk_wyjatek { get => wyk_wyjatek; set => wyk_wyjatek = value; }

        public bool Dodaj()
        {
            bool result = true;
            String query = "Insert Into wykluczenia (wyk_Sklep,wyk_Slowo,wyk_Wyklucz,wyk_Wyjatek) Values (@wyk_sklep,@wyk_slowo,@wyk_wyklucz,@wyk_wyjatek)";
            try
            {
                SqlCommand cmd1 = new SqlCommand(query, Conn);
                cmd1.Transaction = transaction;
                cmd1.Parameters.Add("@wyk_sklep", SqlDbType.Int).Value = wyk_sklep;
                // The word goes as VarChar(250) here and in Zmien, but as NVarChar(255) in
                // ZmienSlowo; SqlClient cuts longer input to the parameter size, so a
                // 300-character word is stored as its first 250.
                cmd1.Parameters.Add("@wyk_slowo", SqlDbType.VarChar, 250).Value = wyk_slowo;
                cmd1.Parameters.Add("@wyk_wyklucz", SqlDbType.Bit).Value = wyk_wyklucz;
                cmd1.Parameters.Add("@wyk_wyjatek", SqlDbType.Bit).Value = wyk_wyjatek;

                cmd1.ExecuteNonQuery();
                // @@IDENTITY belongs to the session, so it is read on the same connection right
                // after the insert. The transaction is passed because SqlClient rejects a command
                // on a connection with a pending local transaction unless the command carries it.
                // A DBNull result leaves Wyk_id at 0.
                int.TryParse(new SqlCommand("Select @@IDENTITY", Conn, transaction).ExecuteScalar().ToString(), out wyk_id);
                result = true;
            }
            catch(Exception e)
            {
                errMsg = e.Message;
                result = false;
            }
            return result;
        }

        public bool Zmien()
        {
            bool result = true;
            String query = "Update wykluczenia set wyk_sklep=@wyk_sklep,wyk_slowo=@wyk_slowo,wyk_wyklucz=@wyk_wyklucz,wyk_wyjatek=@wyk_wyjatek Where wyk_id=@wyk_id";
            try
            {
                SqlCommand cmd1 = new SqlCommand(query, Conn);
                cmd1.Transaction = transaction;
                cmd1.Parameters.Add("@wyk_sklep", SqlDbType.Int).Value = wyk_sklep;
                cmd1.Parameters.Add("@wyk_slowo", SqlDbType.VarChar, 250).Value = wyk_slowo;
                cmd1.Parameters.Add("@wyk_wyklucz", SqlDbType.Bit).Value = wyk_wyklucz;
                cmd1.Parameters.Add("@wyk_wyjatek", SqlDbType.Bit).Value = wyk_wyjatek;
                // The row is chosen by Wyk_id, so it must already hold an existing id; an id that
                // matches nothing still gives true, because the row count is ignored.
                cmd1.Parameters.Add("@wyk_id", SqlDbType.Int).Value = wyk_id;

                cmd1.ExecuteNonQuery();
                result = true;
            }
            catch(Exception e)
            {
                errMsg = e.Message;
                result = false;
            }
            return result;
        }

        public bool Usun()
        {
            bool result = true;
            String query = "Delete from wykluczenia Where wyk_id=@wyk_id";
            try
            {
                SqlCommand cmd1 = new SqlCommand(query, Conn);
                cmd1.Transaction = transaction;
                // Deletes by Wyk_id alone; as in Zmien, an id that matches no row still returns
                // true.
                cmd1.Parameters.Add("@wyk_id", SqlDbType.Int).Value = wyk_id;

                cmd1.ExecuteNonQuery();
                result = true;
            }
            catch(Exception e)
            {
                errMsg = e.Message;
                result = false;
            }
            return result;
        }

        public static bool ZmienWyklucz(int _id, bool _wyklucz, SqlConnection _conn)
        {
            bool result = true;
            try
            {
                // The second flag is always written as the negation of the first, so
                // ZmienWyklucz(7, true, conn) stores wyk_Wyklucz 1 and wyk_Wyjatek 0.
                SqlCommand cmd1 = new SqlCommand("Update wykluczenia set wyk_Wyklucz=@wyklucz, wyk_Wyjatek=@wyjatek Where wyk_Id=@id", _conn);
                cmd1.Parameters.Add("@id", SqlDbType.Int).Value = _id;
                cmd1.Parameters.Add("@wyklucz", SqlDbType.Bit).Value = _wyklucz;
                cmd1.Parameters.Add("@wyjatek", SqlDbType.Bit).Value = !_wyklucz;
                // No Transaction is set, so on a connection with a pending local transaction the
                // execute throws and the method returns false.
                cmd1.ExecuteNonQuery();
                result = true;
            }
            catch
            {
                // The exception is dropped with no message, since a static method has no ErrMsg to
                // fill.
                result = false;
            }
            finally
            {
            }
            return result;
        }

        public static bool ZmienWyjatek(int _id, bool _wyjatek, SqlConnection _conn)
        {
            bool result = true;
            try
            {
                // Mirrors ZmienWyklucz: ZmienWyjatek(7, true, conn) stores wyk_Wyjatek 1 and
                // wyk_Wyklucz 0.
                SqlCommand cmd1 = new SqlCommand("Update wykluczenia set wyk_Wyjatek=@wyjatek, wyk_Wyklucz=@wyklucz Where wyk_Id=@id", _conn);
                cmd1.Parameters.Add("@id", SqlDbType.Int).Value = _id;
                cmd1.Parameters.Add("@wyjatek", SqlDbType.Bit).Value = _wyjatek;
                cmd1.Parameters.Add("@wyklucz", SqlDbType.Bit).Value = !_wyjatek;
                cmd1.ExecuteNonQuery();
                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {
            }
            return result;
        }
        /// <summary>
        /// Changes only the word. The parameter is variable-length NVarChar(255), so shorter words
        /// are stored without padding.
        /// </summary>
        public static bool ZmienSlowo(int _id, String _slowo, SqlConnection _conn)
        {
            bool result = true;
            try
            {
                // Like the other static methods, this runs outside any transaction and returns
                // false, with no message, when the update throws.
                SqlCommand cmd1 = new SqlCommand("Update wykluczenia  set wyk_Slowo=@slowo Where wyk_Id=@Id", _conn);
                cmd1.Parameters.Add("@id", SqlDbType.Int).Value = _id;
                cmd1.Parameters.Add("@slowo", SqlDbType.NVarChar, 255).Value = _slowo;
                cmd1.ExecuteNonQuery();
                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {
            }
            return result;
        }
    }
}
