/*
 * Writes per-shop setting rows to the sklepy_ustawienia table; each row holds a shop id and name,
 * path and value strings. The properties describe one row: Dodaj inserts it, Zmien overwrites the
 * row whose id is Su_id, and UsunUst deletes every row of Su_sklep. A shop's settings can
 * therefore be replaced by one UsunUst followed by one Dodaj per setting, all inside the same
 * Transaction. Errors return false and leave the message in ErrMsg.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ixraLio.ERP.baza
{
    public class sklepy_ustawienia
    {
        SqlConnection conn;
        public SqlConnection Conn
        {
            get { return conn; }
            set { conn = value; }
        }

        SqlTransaction transaction;
        public SqlTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
        }

        private int su_id;
        public int Su_id
        {
            get { return su_id; }
            set { su_id = value; }
        }

        /// <summary>
        /// Shop id: UsunUst filters on this field alone, and Dodaj and Zmien write it to su_sklep.
        /// </summary>
        private int su_sklep;
        public int Su_sklep
        {
            get { return su_sklep; }
            set { su_sklep = value; }
        }

        private string su_name;
        public string Su_name
        {
            get { return su_name; }
            set { su_name = value; }
        }

        private string su_path;
        public string Su_path
        {
            get { return su_path; }
            set { su_path = value; }
        }

        private string su_value;
        public string Su_value
        {
            get { return su_value; }
            set { su_value = value; }
        }



        /// <summary>
        /// Adds a row without checking whether the shop already has a setting with this name.
        /// Strings longer than the 255-character parameter size are cut to that size by SqlClient.
        /// </summary>
        public bool Dodaj()
        {
            bool b = true;
            string com = "INSERT INTO sklepy_ustawienia (su_sklep, su_name, su_path, su_value) VALUES (@SklepId, @SetupName, @SetupPath, @SetupValue)";
            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@SklepId", SqlDbType.Int).Value = su_sklep;
                command.Parameters.Add("@SetupName", SqlDbType.NVarChar, 255).Value = su_name;
                command.Parameters.Add("@SetupPath", SqlDbType.NVarChar, 255).Value = su_path;
                command.Parameters.Add("@SetupValue", SqlDbType.NVarChar, 255).Value = su_value;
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
        /// Deletes every setting of the shop in Su_sklep, not just one row, and returns true even
        /// when the shop had none.
        /// </summary>
        public bool UsunUst()
        {
            bool b = true;
            string com = "DELETE FROM sklepy_ustawienia WHERE (su_sklep = @SklepId)";

            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@SklepId", SqlDbType.Int).Value = su_sklep;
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
        /// Rewrites all four columns of the row whose su_id is Su_id, including su_sklep. Every
        /// property must therefore hold the row's current values, not only the one being changed.
        /// </summary>
        public bool Zmien()
        {
            bool b = true;
            string com = "UPDATE sklepy_ustawienia SET su_sklep = @SklepId, su_name = @SetupName, su_path = @SetupPath, su_value = @SetupValue WHERE (su_id = @id)";

            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@SklepId", SqlDbType.Int).Value = su_sklep;
                command.Parameters.Add("@SetupName", SqlDbType.NVarChar, 255).Value = su_name;
                command.Parameters.Add("@SetupPath", SqlDbType.NVarChar, 255).Value = su_path;
                command.Parameters.Add("@SetupValue", SqlDbType.NVarChar, 255).Value = su_value;
                command.Parameters.Add("@id", SqlDbType.Int).Value = su_id;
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
        /// String fields start empty rather than null, so an unset string is stored as an empty
        /// string. A null assigned later would make the parameter count as not supplied.
        /// </summary>
        public sklepy_ustawienia()
        {
            conn = new SqlConnection();
            errMsg = string.Empty;
            su_name = string.Empty;
            su_path = string.Empty;
            su_value = string.Empty;
        }
    }
}
