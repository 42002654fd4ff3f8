using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Linq;
using SqlServerStandIn;
using wapro2sklep.model;
using Xunit;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// The program's own database model (emow2s) as Entity Framework builds it on first use, against
    /// the SQL Server stand-in (EF asks the server its version).
    /// </summary>
    public class Emow2sModelTests : System.IDisposable
    {
        private readonly TdsLoginServer sql = new TdsLoginServer();

        public void Dispose() => sql.Dispose();

        private System.Data.Entity.Core.Objects.ObjectContext Build()
        {
            var context = new emow2s(sql.ConnStr);
            // Reading ObjectContext through IObjectContextAdapter makes Entity Framework build the
            // model, so a mapping error surfaces at this call.
            return ((IObjectContextAdapter)context).ObjectContext;
        }

        [Fact]
        public void Model_Builds_WithOneSetPerEntityType()
        {
            var objectContext = Build();
            var container = objectContext.MetadataWorkspace.GetEntityContainer(objectContext.DefaultContainerName, DataSpace.CSpace);
            var sets = container.BaseEntitySets.OfType<EntitySet>().ToList();
            // Equal counts mean no entity type name backs two sets: three sets over two types
            // would give 3 against 2.
            Assert.Equal(sets.Count, sets.Select(s => s.ElementType.Name).Distinct().Count());
            Assert.Contains(sets, s => s.ElementType.Name == "zamowienia");
        }

        [Fact]
        public void OrdersQuery_TranslatesToSql_OverTheShopsOrders()
        {
            using (var context = new emow2s(sql.ConnStr))
            {
                // Inside this block, sql is the query text and hides the server field; ToString on
                // an EF6 query gives its SQL without running it.
                string sql = context.zamowienia.Where(z => z.lz_Sklep == 3 && z.lz_Usunieto == false).ToString();
                Assert.Contains("[zamowienia]", sql);
                Assert.Contains("[lz_Sklep]", sql);
            }
        }
    }
}
