using System.Data;
using System.Data.Linq;

namespace emo.Context
{
    /// <summary>
    /// LINQ to SQL context over the program's database: its queries and commands, and the
    /// warehouse order of the shops.
    /// </summary>
    public class dcDataContext : DataContext
    {
        public dcDataContext(string connStr)
            : base(connStr)
        {
        }

        public dcDataContext(IDbConnection connection)
            : base(connection)
        {
        }

        public Table<magazyny_kolejnosc> magazyny_kolejnoscs
        {
            get { return GetTable<magazyny_kolejnosc>(); }
        }
    }
}
