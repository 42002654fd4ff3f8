using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using SqlServerStandIn;
using wapro2sklep.Formatki.Wapro;
using wapro2sklep.tests.Parcel004;
using Xunit;

namespace wapro2sklep.tests.Main007
{
    /// <summary>
    /// The products window (w_produkty) with the shop setting "send stock" (StanyProdukty) on: its
    /// export sends the stock of each warehouse row the window loaded to a shop that takes stock
    /// per warehouse (GOshop's SOAP API, on a local server). The warehouses the load takes are read inside a
    /// transaction scope.
    /// </summary>
    [Collection("Windows Forms display")]
    public class ProductsWindowStockTests
    {
        // The SOAP answer to a call, in the namespace the call came in.
        static string Answer(string call)
        {
            XElement op = XDocument.Parse(call).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            string result = op.Name.LocalName == "doAuth" ? "<return xsi:type=\"xsd:boolean\">true</return>" : string.Empty;
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" +
                "<ns1:" + op.Name.LocalName + "Response xmlns:ns1=\"" + op.Name.NamespaceName + "\">" + result + "</ns1:" + op.Name.LocalName + "Response></soap:Body></soap:Envelope>";
        }

        [Fact]
        public void ExportSendsTheStockOfEachLoadedWarehouse()
        {
            using (var sql = new TdsLoginServer())
            using (var shop = new CourierServer(call => (200, "text/xml; charset=utf-8", Answer(call.Body))))
            using (var conn = new SqlConnection(sql.ConnStr))
            using (var window = new w_produkty(sql.ConnStr, conn)
            {
                IdUstawienia = 1,
                uProdukty = new Produkty(sql.ConnStr, "Produkty", 1) { StanyProdukty = true },
                uWebserwis = new Webserwis(sql.ConnStr, "Webserwis", 1) { typWebserwisu = "GOshop", Serwis = shop.Url + "emo-test/", Login = "api", Pwd = "key" },
                uObrazki = new Obrazki(sql.ConnStr, "Obrazki", 1),
                evLog = new EventLogHelper(),
            })
            {
                window.GetParametry();
                // The warehouse rows the window's load (ZaladujStany) reads from the ERP.
                typeof(w_produkty).GetField("lStany", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, new List<w_produkty.ExportWarehouse>
                {
                    new w_produkty.ExportWarehouse { Id = 11, Symbol = "KUB-1", SklepId = 42, Magazyn = 1, MagazynNazwa = "MAG1", Stan = 3m },
                    new w_produkty.ExportWarehouse { Id = 11, Symbol = "KUB-1", SklepId = 42, Magazyn = 2, MagazynNazwa = "MAG2", Stan = 5m },
                });

                window.Export(new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true });

                // One call per warehouse row: shop product id, no variant (-1), quantity, warehouse.
                var stock = shop.Calls.Select(c => XDocument.Parse(c.Body).Descendants().FirstOrDefault(e => e.Name.LocalName == "setStockAdvanced"))
                    .Where(e => e != null).Select(e => string.Join("/", e.Elements().Select(p => p.Value))).ToArray();
                Assert.Equal(new[] { "42/-1/3/MAG1", "42/-1/5/MAG2" }, stock);
            }
        }

        [Fact]
        public void WarehouseList_IsReadInsideItsTransactionScope()
        {
            // The shop's exported warehouses (magazyny_kolejnosc), as the stock load (ZaladujStany) and the orders
            // import read them: inside a TransactionScope, from the program's database of the stored login.
            using (var sql = new TdsLoginServer
            {
                Results = text =>
                {
                    if (!text.Contains("[magazyny_kolejnosc]")) return null;
                    var t = new DataTable();
                    foreach (var c in new[] { "mag_SklepId", "mag_MagazynId", "mag_Order", "mkt_Typ", "mkt_WFMag", "mkt_TypTowaruVp" }) t.Columns.Add(c, typeof(int));
                    t.Columns.Add("mag_NazwaMagazynu");
                    foreach (var c in new[] { "mag_Orders", "mag_Eskport", "mag_Reservation", "mag_Substract" }) t.Columns.Add(c, typeof(bool));
                    t.Rows.Add(1, 1, 1, 0, 1, 0, "MAG1", false, true, false, false);
                    t.Rows.Add(1, 2, 2, 0, 1, 0, "MAG2", false, true, false, false);
                    return t;
                }
            })
            using (new StoredLogin(sql))
            {
                Assert.Equal(new[] { "MAG1", "MAG2" }, w_produkty.GetMagazyny(1).Select(m => m.mag_NazwaMagazynu));
            }
        }
    }
}
