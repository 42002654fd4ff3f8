using System.Data.SqlClient;

namespace lormeVan.Get
{
    public static partial class Fabryka
    {
        /// <summary>
        /// Which ERP keeps the database at connStr, told by its tables as the database lists do
        /// (calbetro.Connection.Queries): dbo.tw__Towar Subiekt GT (1), ModelDanychContainer.Asortymenty
        /// nexo (2), dbo.ARTYKUL WAPRO MAG (3); 0 when none of them.
        /// </summary>
        public static int GetProgram(string connStr)
        {
            using (SqlConnection conn = new SqlConnection(connStr))
            using (SqlCommand cmd = new SqlCommand(@"SELECT CASE
                    WHEN OBJECT_ID('dbo.tw__Towar', 'U') IS NOT NULL THEN 1
                    WHEN OBJECT_ID('ModelDanychContainer.Asortymenty', 'U') IS NOT NULL THEN 2
                    WHEN OBJECT_ID('dbo.ARTYKUL', 'U') IS NOT NULL THEN 3
                    ELSE 0 END", conn))
            {
                conn.Open();
                return (int)cmd.ExecuteScalar();
            }
        }
    }
}
