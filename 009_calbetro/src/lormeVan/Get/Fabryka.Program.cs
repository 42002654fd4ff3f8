using System.Data.SqlClient;

namespace lormeVan.Get
{
    public static partial class Fabryka
    {
        /// <summary>
        /// The ERP whose database the connection string opens, by the table each one holds:
        /// 1 Subiekt GT (dbo.tw__Towar), 2 nexo (ModelDanychContainer.Asortymenty), 3 WAPRO MAG
        /// (dbo.ARTYKUL); 0 when the database holds none of them.
        /// </summary>
        public static int GetProgram(string connStr)
        {
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand(
                    "SELECT CASE WHEN OBJECT_ID('dbo.ARTYKUL', 'U') IS NOT NULL THEN 3 " +
                    "WHEN OBJECT_ID('dbo.tw__Towar', 'U') IS NOT NULL THEN 1 " +
                    "WHEN OBJECT_ID('ModelDanychContainer.Asortymenty', 'U') IS NOT NULL THEN 2 ELSE 0 END", conn))
                {
                    return (int)cmd.ExecuteScalar();
                }
            }
        }
    }
}
