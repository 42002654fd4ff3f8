/*
 * Stores margin bands per category in the kategorie_Marza table. A caller fills the properties
 * with a category, a range (Katm_od to Katm_do) and one or two margin values, then calls one
 * method to run a parameterized insert, update or delete. Every method uses the shared Conn and
 * Transaction, so the caller opens the connection and, if needed, begins a transaction first, then
 * commits or rolls back afterwards. Methods catch all exceptions, return false and keep the
 * exception text in ErrMsg instead of throwing. The Subiekt variants differ only by also writing
 * katm_marza2.
 */
using System;
using System.Data.SqlClient;
using System.Linq;

namespace ixraLio.objekty.baza.action
{
    public class kategorie_marza
    {
        /// <summary>
        /// Starts as a new connection with no connection string. The caller must replace or
        /// configure it and open it, otherwise executing a command throws and the method returns
        /// false.
        /// </summary>
        SqlConnection conn = new SqlConnection();
        /// <summary>
        /// Null unless set. When Conn has an open transaction, SqlClient requires every command to
        /// carry that same transaction, so it must be assigned here before calling any method.
        /// </summary>
        private SqlTransaction transaction;

        /// <summary>
        /// Written only in the catch blocks and never reset, so after a success it may still hold
        /// an earlier failure's text. Check the return value before reading it.
        /// </summary>
        private string errMsg = String.Empty;
        /// <summary>
        /// Filled by Dodaj and DodajSubiekt from the new row's identity, and read by Zmien,
        /// ZmienSubiekt and Usun to pick the target row.
        /// </summary>
        private int katm_id;
        private int katm_kategoria;
        private decimal katm_od;
        private decimal katm_do;
        private decimal katm_marza;
        private decimal katm_marza2;
        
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

        public string ErrMsg { get { return errMsg; } }

        public int Katm_id
        {
            get { return katm_id; }
            set { katm_id = value; }
        }
        public int Katm_kategoria
        {
            get { return katm_kategoria; }
            set { katm_kategoria = value; }
        }
        public decimal Katm_od
        {
            get { return katm_od; }
            set { katm_od = value; }
        }
        public decimal Katm_do
        {
            get { return katm_do; }
            set { katm_do = value; }
        }
        public decimal Katm_marza
        {
            get { return katm_marza; }
            set { katm_marza = value; }
        }
        public decimal Katm_marza2
        {
            get { return katm_marza2; }
            set { katm_marza2 = value; }
        }

        /// <summary>
        /// Inserts the category, the range and the first margin only. katm_marza2 is not written
        /// here, so that column gets whatever the table supplies. On success katm_id holds the
        /// generated key, so later Zmien or Usun calls on the same object target the new row.
        /// </summary>
        public Boolean Dodaj()
        {
            Boolean success = true;
            String query = "Insert INTO kategorie_Marza (katm_Kategoria,katm_Od,katm_Do,katm_Marza) Values (@katm_kategoria,@katm_od,@katm_do,@katm_marza)";

            try
            {
                SqlCommand command = new SqlCommand(query, Conn);
                command.Transaction = transaction;

                command.Parameters.Add("@katm_kategoria", System.Data.SqlDbType.Int).Value = katm_kategoria; 
                command.Parameters.Add("@katm_od", System.Data.SqlDbType.Decimal).Value = katm_od;
                command.Parameters.Add("@katm_do", System.Data.SqlDbType.Decimal).Value = katm_do;
                command.Parameters.Add("@katm_marza", System.Data.SqlDbType.Decimal).Value = katm_marza;

                command.ExecuteNonQuery();
                success = true;


                // This command is given the transaction, like the insert. If the scalar text
                // does not parse as an int, TryParse writes 0 into katm_id.
                int.TryParse(new SqlCommand("Select @@IDENTITY", Conn, transaction).ExecuteScalar().ToString(), out katm_id);

            }
            catch (Exception ex)
            {
                // Any failure lands here, including one from the identity read after the insert
                // has completed. In that case the row may already exist inside the transaction
                // while the method returns false.
                errMsg = ex.Message;
                success = false;
            }
            finally
            {
            }
            return success;
        }

        /// <summary>
        /// Same flow as Dodaj, with katm_marza2 written as a fifth column.
        /// </summary>
        public Boolean DodajSubiekt()
        {
            Boolean success = true;
            String query = "Insert INTO kategorie_Marza (katm_Kategoria,katm_Od,katm_Do,katm_Marza,katm_Marza2)  Values (@katm_kategoria,@katm_od,@katm_do,@katm_marza,@katm_marza2)";

            try
            {
                SqlCommand command = new SqlCommand(query, Conn);
                command.Transaction = transaction;

                command.Parameters.Add("@katm_kategoria", System.Data.SqlDbType.Int).Value = katm_kategoria;
                command.Parameters.Add("@katm_od", System.Data.SqlDbType.Decimal).Value = katm_od;
                command.Parameters.Add("@katm_do", System.Data.SqlDbType.Decimal).Value = katm_do;
                command.Parameters.Add("@katm_marza", System.Data.SqlDbType.Decimal).Value = katm_marza;
                command.Parameters.Add("@katm_marza2", System.Data.SqlDbType.Decimal).Value = katm_marza2;

                command.ExecuteNonQuery();
                success = true;


                // Reads the key back the same way as in Dodaj, inside the transaction, with 0 on
                // a value that does not parse.
                int.TryParse(new SqlCommand("Select @@IDENTITY", Conn, transaction).ExecuteScalar().ToString(), out katm_id);

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                success = false;
            }
            finally
            {
            }
            return success;
        }

        /// <summary>
        /// Updates the range and the first margin of the row whose key is katm_id, leaving
        /// katm_kategoria and katm_marza2 unchanged. The affected-row count is not checked. For
        /// example, with katm_id = 5 and no such row, ExecuteNonQuery affects 0 rows and the method
        /// still returns true.
        /// </summary>
        public Boolean Zmien()
        {
            Boolean success = true;
            String query = "Update kategorie_Marza set katm_od=@katm_od,katm_do=@katm_do,katm_marza=@katm_marza Where katm_id=@katm_id";

            try
            {
                SqlCommand command = new SqlCommand(query, Conn);
                command.Transaction = transaction;

                command.Parameters.Add("@katm_od", System.Data.SqlDbType.Decimal).Value = katm_od;
                command.Parameters.Add("@katm_do", System.Data.SqlDbType.Decimal).Value = katm_do;
                command.Parameters.Add("@katm_marza", System.Data.SqlDbType.Decimal).Value = katm_marza;
                command.Parameters.Add("@katm_id", System.Data.SqlDbType.Int).Value = katm_id;

                command.ExecuteNonQuery();
                success = true;


            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                success = false;
            }
            finally
            {
            }
            return success;
        }

        /// <summary>
        /// Like Zmien, but also sets katm_marza2. The parameters are added in a different order
        /// from the SQL text, which does not matter because SqlClient binds them by name.
        /// </summary>
        public Boolean ZmienSubiekt()
        {
            Boolean success = true;
            String query = "Update kategorie_Marza set katm_od=@katm_od,katm_do=@katm_do,katm_marza=@katm_marza, katm_marza2=@katm_marza2 Where katm_id=@katm_id";

            try
            {
                SqlCommand command = new SqlCommand(query, Conn);
                command.Transaction = transaction;

                command.Parameters.Add("@katm_od", System.Data.SqlDbType.Decimal).Value = katm_od;
                command.Parameters.Add("@katm_do", System.Data.SqlDbType.Decimal).Value = katm_do;
                command.Parameters.Add("@katm_marza", System.Data.SqlDbType.Decimal).Value = katm_marza;
                command.Parameters.Add("@katm_id", System.Data.SqlDbType.Int).Value = katm_id;
                command.Parameters.Add("@katm_marza2", System.Data.SqlDbType.Decimal).Value = katm_marza2;

                command.ExecuteNonQuery();
                success = true;


            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                success = false;
            }
            finally
            {
            }
            return success;
        }

        /// <summary>
        /// Deletes the row whose key is katm_id. It returns true even when no row had that key,
        /// because only exceptions count as failure.
        /// </summary>
        public Boolean Usun()
        {
            Boolean success = true;
            String query = "Delete from kategorie_Marza Where katm_id=@katm_id";

            try
            {
                SqlCommand command = new SqlCommand(query, Conn);
                command.Transaction = transaction;

                command.Parameters.Add("@katm_id", System.Data.SqlDbType.Int).Value = katm_id;

                command.ExecuteNonQuery();
                success = true;


            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                success = false;
            }
            finally
            {
            }
            return success;
        }

    }
}
