using System.Data.Entity;

namespace wapro2sklep.model
{
    /// <summary>
    /// Runs a statement that SQL Server refuses inside a transaction (ALTER DATABASE,
    /// sp_addlinkedserver), as the version window and the linked servers' settings call it on
    /// emow2s.Database.
    /// </summary>
    public static class DatabaseExtensions
    {
        public static int ExecuteNonQuery(this Database database, string sql)
        {
            return database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, sql);
        }
    }
}
