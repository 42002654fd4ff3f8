/*
 * Writes log rows to the e_wyslane table through ADO.NET. A caller assigns Conn and Transaction,
 * fills the log_ fields through their properties, then calls Dodaj to insert a row or Zmien to
 * update the row keyed by log_id. Each method builds parameterized SQL from the current field
 * values and runs it on the shared connection inside the assigned transaction. Any exception
 * becomes a false return, with its message kept in ErrMsg.
 */
using System;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Windows.Forms;

namespace ixraLio.ERP.baza
{
    public class wyslane
    {
        /// <summary>
        /// Used as given. The constructor's instance has no connection string, so a caller must
        /// replace or configure it and open it first; otherwise ExecuteNonQuery throws and the
        /// method returns false.
        /// </summary>
        private SqlConnection conn;
        /// <summary>
        /// Attached to every command. When Conn has a pending transaction, this must be that
        /// transaction, because SqlCommand refuses to run without it.
        /// </summary>
        private SqlTransaction transaction;
        /// <summary>
        /// Set only in the catch blocks and never cleared, so after a later success ErrMsg still
        /// shows the older error.
        /// </summary>
        string errMsg;

        public SqlConnection Conn
        {
            set { conn = value; }
            get { return conn; }
        }

        public SqlTransaction Transaction
        {
            set { transaction = value; }
            get { return transaction; }
        }

        public string ErrMsg
        {
            get { return errMsg; }
        }

        int log_id;
        int log_typ;
        int log_dokument;
        /// <summary>
        /// Sent as SqlDbType.DateTime, whose range starts in 1753. An unset value
        /// (DateTime.MinValue, year 1) fails at execution, and the method returns false.
        /// </summary>
        DateTime log_data;
        int log_sklep;

        public int Log_id
        {
            get { return log_id; }
            set { log_id = value; }
        }

        public int Log_typ
        {
            get { return log_typ; }
            set { log_typ = value; }
        }

        public int Log_dokument
        {
            get { return log_dokument; }
            set { log_dokument = value; }
        }

        public DateTime Log_data
        {
            get { return log_data; }
            set { log_data = value; }
        }

        public int Log_sklep
        {
            get { return log_sklep; }
            set { log_sklep = value; }
        }

        /// <summary>
        /// Inserts the four data columns. log_id is neither sent nor read back, so Log_id keeps its
        /// previous value after the insert.
        /// </summary>
        public Boolean Dodaj()
        {
            Boolean result = true;
            String dodaj = "INSERT INTO [e_wyslane] " +
                "( [log_typ] " +
                ", [log_dokument] " +
                ", [log_data] " +
                ", [log_sklep] " +
                ") " +
                " VALUES " +
                "(@log_typ " +
                ", @log_dokument " +
                ", @log_data " +
                ", @log_sklep " +
                ")";

            try
            {
                SqlCommand query = new SqlCommand(dodaj, Conn) { Transaction = transaction };

                query.Parameters.Add("@log_typ", System.Data.SqlDbType.Int).Value = log_typ;
                query.Parameters.Add("@log_dokument", System.Data.SqlDbType.Int).Value = log_dokument;
                query.Parameters.Add("@log_data", System.Data.SqlDbType.DateTime).Value = log_data;
                query.Parameters.Add("@log_sklep", System.Data.SqlDbType.Int).Value = log_sklep;
                query.ExecuteNonQuery();
                result = true;
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Runs the same insert as Dodaj() plus log_status. The parameter is NVarChar of size 1, so
        /// a longer string is cut to its first character: "OK" is stored as "O". A null status
        /// leaves the parameter without a value, and the command fails with a false return.
        /// </summary>
        public Boolean Dodaj(string status)
        {
            Boolean result = true;
            String dodaj = "INSERT INTO [e_wyslane] " +
                "( [log_typ] " +
                ", [log_dokument] " +
                ", [log_data] " +
                ", [log_sklep] " +
                ", [log_status] " +
                ") " +
                " VALUES " +
                "(@log_typ " +
                ", @log_dokument " +
                ", @log_data " +
                ", @log_sklep " +
                ", @log_status " +
                ")";

            try
            {
                SqlCommand query = new SqlCommand(dodaj, Conn) { Transaction = transaction };

                query.Parameters.Add("@log_typ", System.Data.SqlDbType.Int).Value = log_typ;
                query.Parameters.Add("@log_dokument", System.Data.SqlDbType.Int).Value = log_dokument;
                query.Parameters.Add("@log_data", System.Data.SqlDbType.DateTime).Value = log_data;
                query.Parameters.Add("@log_sklep", System.Data.SqlDbType.Int).Value = log_sklep;
                query.Parameters.Add("@log_status", System.Data.SqlDbType.NVarChar, 1).Value = status;
                query.ExecuteNonQuery();
                result = true;
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Overwrites all four data columns of the row matching log_id. The affected-row count is
        /// ignored, so an id matching no row still returns true.
        /// </summary>
        public Boolean Zmien()
        {
            Boolean result = true;
            String zmien = "UPDATE [e_wyslane] SET " +
                " [log_typ] = @log_typ " +
                ", [log_dokument] = @log_dokument " +
                ", [log_data] = @log_data " +
                ", [log_sklep] = @log_sklep " +
                "WHERE [log_id] = @log_id ";

            try
            {
                SqlCommand query = new SqlCommand(zmien, Conn) { Transaction = transaction };
                query.Parameters.Add("@log_typ", System.Data.SqlDbType.Int).Value = log_typ;
                query.Parameters.Add("@log_dokument", System.Data.SqlDbType.Int).Value = log_dokument;
                query.Parameters.Add("@log_data", System.Data.SqlDbType.DateTime).Value = log_data;
                query.Parameters.Add("@log_id", System.Data.SqlDbType.Int).Value = log_id;
                query.Parameters.Add("@log_sklep", System.Data.SqlDbType.Int).Value = log_sklep;
                query.ExecuteNonQuery();
                result = true;
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            return result;
        }

        public wyslane()
        {
            conn = new SqlConnection();
            errMsg = "";
        }
    }
}
