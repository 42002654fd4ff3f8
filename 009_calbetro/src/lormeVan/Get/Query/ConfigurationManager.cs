using System.Data.SqlClient;
using bralaVik.Rejestry.Helpers;
using calbetro.Connection.Connection.Configuration;
using calbetro.Connection.Connection.Helpers;

namespace lormeVan.Get.Query
{
    /// <summary>
    /// The program's configuration values (query templates and switches of each ERP program), kept
    /// in the program's settings store: table sklepy_ustawienia of its own database, under the
    /// section "Konfiguracja\&lt;program id&gt;" and no shop (su_Sklep = 0).
    /// </summary>
    public static class ConfigurationManager
    {
        /// <summary>
        /// The program's own database, on the server of the stored connection settings.
        /// </summary>
        private const string ProgramDatabase = "obvinia";

        /// <summary>
        /// The value stored under the name for the program; an empty text when none is stored.
        /// </summary>
        public static string GetWartosc(int idProgramu, string nazwa)
        {
            DbConnectionConfiguration config = new DbConnectionConfiguration(new wapro2sklep.DbConfigParameters(), new wapro2sklep.DbConfigParametersDefault(), null);
            string connStr = new ConnectionStringHelper(config, null).BuildConnectionString(ProgramDatabase, 10);
            // Not enlisted in the caller's TransactionScope: a second connection there would need a distributed transaction.
            using (SqlConnection conn = new SqlConnection(new SqlConnectionStringBuilder(connStr) { Enlist = false }.ConnectionString))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 su_Value FROM sklepy_ustawienia WHERE su_Path = @path AND su_Name = @name AND su_Sklep = 0", conn))
                {
                    cmd.Parameters.AddWithValue("@path", HelpersRejestry.GetRegistry("Konfiguracja", idProgramu.ToString()));
                    cmd.Parameters.AddWithValue("@name", nazwa ?? string.Empty);
                    object value = cmd.ExecuteScalar();
                    return value == null || value == System.DBNull.Value ? string.Empty : (string)value;
                }
            }
        }
    }
}
