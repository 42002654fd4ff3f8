using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Linq;
using wapro2sklep.model;
using Xunit;

namespace wapro2sklep.tests.Main007
{
    /// <summary>
    /// The program's own database model (emow2s) as Entity Framework builds it on first use. No
    /// SQL Server runs here, so EF is given the server version instead of asking the server.
    /// </summary>
    public class Emow2sModelTests
    {
        private sealed class FixedManifestToken : IManifestTokenResolver
        {
            public string ResolveManifestToken(DbConnection connection) => "2008";
        }

        static Emow2sModelTests()
        {
            DbConfiguration.Loaded += (sender, e) => e.ReplaceService<IManifestTokenResolver>((service, key) => new FixedManifestToken());
        }

        private static System.Data.Entity.Core.Objects.ObjectContext Build()
        {
            var context = new emow2s("Data Source=127.0.0.1;Initial Catalog=ELRALIN;Integrated Security=True");
            return ((IObjectContextAdapter)context).ObjectContext;
        }

        [Fact]
        public void Model_Builds_WithOneSetPerEntityType()
        {
            var objectContext = Build();
            var container = objectContext.MetadataWorkspace.GetEntityContainer(objectContext.DefaultContainerName, DataSpace.CSpace);
            var sets = container.BaseEntitySets.OfType<EntitySet>().ToList();
            Assert.Equal(sets.Count, sets.Select(s => s.ElementType.Name).Distinct().Count());
            Assert.Contains(sets, s => s.ElementType.Name == "zamowienia");
        }

        [Fact]
        public void OrdersQuery_TranslatesToSql_OverTheShopsOrders()
        {
            using (var context = new emow2s("Data Source=127.0.0.1;Initial Catalog=ELRALIN;Integrated Security=True"))
            {
                string sql = context.zamowienia.Where(z => z.lz_Sklep == 3 && z.lz_Usunieto == false).ToString();
                Assert.Contains("[zamowienia]", sql);
                Assert.Contains("[lz_Sklep]", sql);
            }
        }
    }
}
