/*
 * Reads kit components through the readers from Fabryka.GetZestaw, keys 7 and 2, over a
 * SqlConnection to a local TDS server that returns a table only for queries containing a chosen
 * column name. Each test opens a transaction and hands both the connection and the transaction to
 * the reader before calling GetComponent with a symbol field and kit id 5. The first test checks a
 * price computed from the returned row; the second checks the text of a query the reader sent.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using lormeVan.Set;
using SqlServerStandIn;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// The components of a kit as the ERP's kit readers (lormeVan.Set.Zamowienia.Zestaw, from
    /// Fabryka.GetZestaw) read them on the caller's connection and transaction, against the SQL
    /// Server stand-in with rows the test builds.
    /// </summary>
    public class KitComponentsTests
    {
        [Fact]
        public void Web_service_kit_component_without_a_gross_price_gets_it_from_its_net_price_and_vat_fraction()
        {
            using (var sql = new TdsLoginServer
            {
                Results = text =>
                {
                    if (!text.Contains("tc_CenaNetto0")) return null;
                    var t = new DataTable();
                    t.Columns.Add("tc_CenaNetto0", typeof(decimal));
                    t.Columns.Add("tc_CenaBrutto0", typeof(decimal));
                    t.Columns.Add("kpl_Liczba", typeof(decimal));
                    t.Columns.Add("vat_Stawka", typeof(decimal));
                    foreach (var c in new[] { "tw_Nazwa", "tw_Symbol", "vat_Nazwa", "tw_JednMiarySprz", "tw_EAN", "Lokalizacja" })
                        t.Columns.Add(c, typeof(string));
                    // One component row: net 10, gross 0, 2 per kit, VAT fraction 0.23.
                    t.Rows.Add(10m, 0m, 2m, 0.23m, "Kubek", "KUB-1", "23", "szt", "", "");
                    return t;
                }
            })
            using (var conn = new SqlConnection(sql.ConnStr))
            {
                conn.Open();
                using (var trans = conn.BeginTransaction())
                {
                    var zestaw = Fabryka.GetZestaw(7);
                    zestaw.Conn = conn;
                    // SqlClient refuses a command on a connection with a pending local transaction
                    // unless the command carries that transaction, so Trans must be set once
                    // BeginTransaction has run.
                    zestaw.Trans = trans;

                    var skladnik = Assert.Single(zestaw.GetComponent("a.Symbol", 5));

                    // With gross 0, the price is net times one plus the fraction: 10 × 1.23 =
                    // 12.30; the kit quantity 2 does not enter into it.
                    Assert.Equal(12.30m, skladnik.CenaBrutto);
                }
            }
        }

        [Fact]
        public void Nexo_kit_reads_the_brand_flags_inside_the_callers_transaction()
        {
            using (var sql = new TdsLoginServer
            {
                Results = text =>
                {
                    if (!text.Contains("opencart_lokalizacja1")) return null;
                    var t = new DataTable();
                    t.Columns.Add("lokalizacja_nowe", typeof(int));
                    t.Rows.Add(1);
                    return t;
                }
            })
            using (var conn = new SqlConnection(sql.ConnStr))
            {
                conn.Open();
                using (var trans = conn.BeginTransaction())
                {
                    var zestaw = Fabryka.GetZestaw(2);
                    zestaw.Conn = conn;
                    zestaw.Trans = trans;
                    zestaw.PoleLokalizacja = "t.TW_Lokalizacja";

                    // No component rows are served, so the list is empty; only the query text
                    // matters here.
                    Assert.Empty(zestaw.GetComponent("tw_Symbol", 5));

                    string query;
                    lock (sql.Requests) query = sql.Requests.Last(r => r.Contains("with csh as"));
                    // The check is on the sent SQL only: the brand ids must appear as an in-list
                    // in that query.
                    Assert.Contains("MarkiId in (33, 34, 35)", query);
                }
            }
        }
    }
}
