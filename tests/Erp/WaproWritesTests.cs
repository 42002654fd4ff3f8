using System.Data.SqlClient;
using System.Linq;
using erp_api;
using erp_api.wapro.produkt;
using SqlServerStandIn;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// What the WAPRO writers (erp_api.wapro.produkt.produkty, the WaproDataContext procedure
    /// mappings) send to the SQL Server stand-in, on the caller's connection and transaction.
    /// </summary>
    public class WaproWritesTests
    {
        [Fact]
        public void AProductInsertedWithItsOwnIdHasIdentityInsertSwitchedOnAroundTheInsert()
        {
            using (var sql = new TdsLoginServer())
            using (var conn = new SqlConnection(sql.ConnStr))
            {
                conn.Open();
                using (var trans = conn.BeginTransaction())
                {
                    var prod = new produkty(conn, trans) { Tw_id = 41, Tw_nazwa = "Kubek", Tw_symbol = "KUB-1" };

                    Assert.True(prod.Dodaj2(0), prod.ErrMsg);

                    // The recorded requests are put in a list so that FindIndex gives each one's
                    // position in send order.
                    var requests = sql.Requests.ToList();
                    int on = requests.FindIndex(r => r.Contains("set identity_insert dbo.artykul8 on"));
                    int insert = requests.FindIndex(r => r.Contains("INSERT INTO [dbo].[ARTYKUL]"));
                    int off = requests.FindIndex(r => r.Contains("set identity_insert dbo.artykul8 off"));
                    // This fails both when the switch-on request is missing (index -1) and when it
                    // comes at or after the insert.
                    Assert.InRange(on, 0, insert - 1);
                    Assert.True(off > insert);
                }
            }
        }

        [Theory]
        [InlineData("JL_ZatwierdzDokumentHandlowy_Server")]
        [InlineData("AP_GenerujRozliczenieDokumentuHandlowego")]
        [InlineData("JL_ZatwierdzDokumentMagazynowy_Server")]
        [InlineData("RM_DodajPozycjeZamowieniaNaDok")]
        public void ADocumentProcedureIsExecutedAsAStoredProcedure(string procedure)
        {
            using (var sql = new TdsLoginServer())
            using (var conn = new SqlConnection(sql.ConnStr))
            {
                conn.Open();
                using (var db = new WaproDataContext(conn))
                {
                    var method = typeof(WaproDataContext).GetMethod(procedure);

                    Assert.Equal(0, method.Invoke(db, new object[method.GetParameters().Length]));
                    Assert.Contains(sql.Requests, r => r.Contains("EXEC @RETURN_VALUE = [dbo].[" + procedure + "]"));
                }
            }
        }
    }
}
