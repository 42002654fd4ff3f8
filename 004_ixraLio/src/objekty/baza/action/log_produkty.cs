/*
 * Writes rows to the log_produkty table, each recording one product's send state: whether it was
 * sent, whether it was an update, a time string, a batch label, and an error flag with its
 * message. A caller sets the properties, assigns an open Conn and an optional Transaction, then
 * calls Dodaj to insert a new row or Zmien to overwrite every column of the row keyed by Lpro_id.
 * Both methods catch all exceptions, return false and keep the message in ErrMsg.
 */
using System;
using System.Data.SqlClient;

namespace ixraLio.objekty.baza.action
{
    public class log_produkty
    {
        /// <summary>
        /// Has no connection string until the caller assigns or configures it. It must be an open
        /// connection before Dodaj or Zmien is called, or the command throws and the method returns
        /// false.
        /// </summary>
        SqlConnection conn = new SqlConnection();
        private SqlTransaction transaction;

        /// <summary>
        /// Set only on failure and never cleared, so read it only after a false return.
        /// </summary>
        private string errMsg = String.Empty;
        private long lpro_id;
        private long lpro_produkt;
        private bool lpro_wyslano;
        private bool lpro_aktualizacja;
        /// <summary>
        /// The time is held as text rather than DateTime, and its parameter is declared as NVarChar
        /// of 23 characters. It defaults to empty, so an unset time is sent as an empty string, not
        /// NULL.
        /// </summary>
        private string lpro_czas = String.Empty;
        private string lpro_paczka = String.Empty;
        private bool lpro_error;
        private string lpro_errmsg = String.Empty;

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

        public long Lpro_id
        {
            get { return lpro_id; }
            set { lpro_id = value; }
        }
        public long Lpro_produkt
        {
            get { return lpro_produkt; }
            set { lpro_produkt = value; }
        }
        public bool Lpro_wyslano
        {
            get { return lpro_wyslano; }
            set { lpro_wyslano = value; }
        }
        public bool Lpro_aktualizacja
        {
            get { return lpro_aktualizacja; }
            set { lpro_aktualizacja = value; }
        }
        public string Lpro_czas
        {
            get { return lpro_czas; }
            set { lpro_czas = value; }
        }
        public string Lpro_paczka
        {
            get { return lpro_paczka; }
            set { lpro_paczka = value; }
        }
        public bool Lpro_error
        {
            get { return lpro_error; }
            set { lpro_error = value; }
        }
        public string Lpro_errmsg
        {
            get { return lpro_errmsg; }
            set { lpro_errmsg = value; }
        }

        /// <summary>
        /// Inserts every field except lpro_id, which the table must supply. The generated key is
        /// not read back, so Lpro_id keeps its old value, and a later Zmien on the same object
        /// needs the key set by the caller.
        /// </summary>
        public Boolean Dodaj()
        {
            Boolean success = true;
            String query = "Insert log_produkty (lpro_Produkt,lpro_Wyslano,lpro_Aktualizacja,lpro_Czas,lpro_Paczka,lpro_Error,lpro_ErrMsg) Values (@lpro_produkt,@lpro_wyslano,@lpro_aktualizacja,@lpro_czas,@lpro_paczka,@lpro_error,@lpro_errmsg)";
            try
            {
                SqlCommand command = new SqlCommand(query, Conn);
                command.Transaction = transaction;
                
                command.Parameters.Add("@lpro_produkt", System.Data.SqlDbType.BigInt).Value = lpro_produkt; 
                command.Parameters.Add("@lpro_wyslano", System.Data.SqlDbType.Bit).Value = lpro_wyslano; 
                command.Parameters.Add("@lpro_aktualizacja", System.Data.SqlDbType.Bit).Value = lpro_aktualizacja; 
                command.Parameters.Add("@lpro_czas", System.Data.SqlDbType.NVarChar, 23).Value = lpro_czas; 
                command.Parameters.Add("@lpro_paczka", System.Data.SqlDbType.NVarChar, 50).Value = lpro_paczka; 
                command.Parameters.Add("@lpro_error", System.Data.SqlDbType.Bit).Value = lpro_error; 
                // Declared as the non-Unicode Text type, unlike the NVarChar parameters above.
                command.Parameters.Add("@lpro_errmsg", System.Data.SqlDbType.Text).Value = lpro_errmsg;

                command.ExecuteNonQuery();
                success = true;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Overwrites every column of the row whose key is Lpro_id, so all properties must hold
        /// current values, not just the changed ones. A key with no matching row affects nothing,
        /// and the method still returns true.
        /// </summary>
        public Boolean Zmien()
        {
            Boolean success = true;
            String query = "Update log_produkty set lpro_produkt=@lpro_produkt,lpro_wyslano=@lpro_wyslano,lpro_aktualizacja=@lpro_aktualizacja,lpro_czas=@lpro_czas,lpro_paczka=@lpro_paczka,lpro_error=@lpro_error,lpro_errmsg=@lpro_errmsg Where lpro_id=@lpro_id";
            try
            {
                SqlCommand command = new SqlCommand(query, Conn);
                command.Transaction = transaction;
                
                command.Parameters.Add("@lpro_produkt", System.Data.SqlDbType.BigInt).Value = lpro_produkt; 
                command.Parameters.Add("@lpro_wyslano", System.Data.SqlDbType.Bit).Value = lpro_wyslano; 
                command.Parameters.Add("@lpro_aktualizacja", System.Data.SqlDbType.Bit).Value = lpro_aktualizacja; 
                command.Parameters.Add("@lpro_czas", System.Data.SqlDbType.NVarChar, 23).Value = lpro_czas; 
                command.Parameters.Add("@lpro_paczka", System.Data.SqlDbType.NVarChar, 50).Value = lpro_paczka; 
                command.Parameters.Add("@lpro_error", System.Data.SqlDbType.Bit).Value = lpro_error; 
                command.Parameters.Add("@lpro_errmsg", System.Data.SqlDbType.Text).Value = lpro_errmsg;
                command.Parameters.Add("@lpro_id", System.Data.SqlDbType.BigInt).Value = lpro_id; 

                command.ExecuteNonQuery();
                success = true;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                success = false;
            }
            return success;
        }
    }
}
