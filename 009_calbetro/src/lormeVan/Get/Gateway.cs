using System;
using System.Data;
using System.Data.SqlClient;

namespace lormeVan.Get
{
    /// <summary>
    /// Reads WAPRO MAG dictionaries straight from a connection string into a DataTable, for the
    /// settings screen's grids. Each method returns false (and leaves dt as it was) when the query
    /// fails.
    /// </summary>
    public static class Gateway
    {
        /// <summary>
        /// The warehouses (MAGAZYN): Id and Name.
        /// </summary>
        public static bool GetWarehouses(string connStr, ref DataTable dt)
        {
            return Wczytaj(connStr, "SELECT ID_MAGAZYNU AS Id, NAZWA AS Name FROM MAGAZYN ORDER BY NAZWA", ref dt);
        }

        /// <summary>
        /// The customer groups (STA_GRUPA_KONTRAHENT) that classify a customer: Id and Name.
        /// </summary>
        public static bool GetClassificationKh(string connStr, ref DataTable dt)
        {
            return Wczytaj(connStr, "SELECT ID_GRUPY AS Id, NAZWA AS Name FROM STA_GRUPA_KONTRAHENT ORDER BY NAZWA", ref dt);
        }

        private static bool Wczytaj(string connStr, string sql, ref DataTable dt)
        {
            try
            {
                DataTable wynik = new DataTable();
                using (SqlConnection conn = new SqlConnection(connStr))
                using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
                {
                    da.Fill(wynik);
                }
                dt = wynik;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
