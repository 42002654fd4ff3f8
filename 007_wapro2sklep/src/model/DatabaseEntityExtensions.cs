using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace wapro2sklep.model
{
    /// <summary>
    /// Reads the rows of a query into objects whose property names match its columns, as the
    /// settings screen reads a sample invoice's header (s_ustawienia.GetSamplesInvoice).
    /// </summary>
    public static class DatabaseEntityExtensions
    {
        public static List<T> ExecuteEntities<T>(this Database database, string sql)
        {
            return database.SqlQuery<T>(sql).ToList();
        }
    }
}
