using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using lormeVan.Get.Produkty;
using SqlServerStandIn;
using wapro2sklep.Formatki.Wapro;
using wapro2sklep.tests.Parcel;
using Xunit;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// The products window (w_produkty) with the shop setting "send stock" (StanyProdukty) on: its
    /// export sends the stock of each warehouse row the window loaded to a shop that takes stock
    /// per warehouse (GOshop's SOAP API, on a local server). Its load reads that stock, for the shop's warehouses, inside
    /// transaction scopes.
    /// </summary>
    [Collection("Windows Forms display")]
    public class ProductsWindowStockTests
    {
        // The SOAP answer to a call, in the namespace the call came in.
        static string Answer(string call)
        {
            // The operation is the first element inside the SOAP Body, found by local name so any
            // namespace prefix the request used is accepted.
            XElement op = XDocument.Parse(call).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            // Only doAuth gets a value, boolean true, so the login succeeds; every other call gets
            // an empty response element.
            string result = op.Name.LocalName == "doAuth" ? "<return xsi:type=\"xsd:boolean\">true</return>" : string.Empty;
            // The reply echoes the operation's name and namespace; a setStockAdvanced call, for
            // example, is answered with ns1:setStockAdvancedResponse in the request's own
            // namespace.
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" +
                "<ns1:" + op.Name.LocalName + "Response xmlns:ns1=\"" + op.Name.NamespaceName + "\">" + result + "</ns1:" + op.Name.LocalName + "Response></soap:Body></soap:Envelope>";
        }

        /// <summary>
        /// The window's warehouse rows are set directly rather than loaded, so only the export's
        /// calls to the shop are checked.
        /// </summary>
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

                // Export is called directly with a new worker, so it runs on the test thread and
                // has ended when the call returns.
                window.Export(new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true });

                // One call per warehouse row: shop product id, no variant (-1), quantity, warehouse.
                var stock = shop.Calls.Select(c => XDocument.Parse(c.Body).Descendants().FirstOrDefault(e => e.Name.LocalName == "setStockAdvanced"))
                    .Where(e => e != null).Select(e => string.Join("/", e.Elements().Select(p => p.Value))).ToArray();
                // Both rows share product Id 11 and shop id 42 but differ in warehouse, so two
                // calls are expected in row order: Stan 3 in MAG1 gives 42/-1/3/MAG1, then
                // 42/-1/5/MAG2; the warehouse goes by its name, not its number.
                Assert.Equal(new[] { "42/-1/3/MAG1", "42/-1/5/MAG2" }, stock);
            }
        }

        /// <summary>
        /// The stock load fed by canned tables, one per query the window sends.
        /// </summary>
        [Fact]
        public void StockLoad_FillsTheStockOfTheShopsWarehouses()
        {
            // The stock load (ZaladujStany) as the window runs it, from the database of the stored login: each read inside a
            // TransactionScope. The shop's warehouses (magazyny_kolejnosc; 3 has delivery-time goods and is left out), the
            // program's stored ExportWarehouse query, and the stock rows the ERP answers it with.
            using (var sql = new TdsLoginServer
            {
                Results = text =>
                {
                    // A new table per query; the branch chosen by the query text fills its columns
                    // and rows.
                    var t = new DataTable();
                    // Tested first, so a count query that also names one of the tables matched
                    // below still gets this single int column, here 0.
                    if (text.Contains("COUNT(1)") && text.Contains("[czas_realizacji]")) { t.Columns.Add("C1", typeof(int)); t.Rows.Add(0); }
                    else if (text.Contains("[magazyny_kolejnosc]"))
                    {
                        // Six int columns, the name, then four flags, in the order the rows below
                        // fill them.
                        foreach (var c in new[] { "mag_SklepId", "mag_MagazynId", "mag_Order", "mkt_Typ", "mkt_WFMag", "mkt_TypTowaruVp" }) t.Columns.Add(c, typeof(int));
                        t.Columns.Add("mag_NazwaMagazynu");
                        foreach (var c in new[] { "mag_Orders", "mag_Eskport", "mag_Reservation", "mag_Substract" }) t.Columns.Add(c, typeof(bool));
                        t.Rows.Add(1, 1, 1, 0, 1, 0, "MAG1", false, true, false, false);
                        // Warehouse 3 differs from warehouse 1 only in its order, its name and
                        // mkt_TypTowaruVp of 1.
                        t.Rows.Add(1, 3, 2, 0, 1, 1, "MAG3", false, true, false, false);
                    }
                    else if (text.Contains("su_Value FROM sklepy_ustawienia")) { t.Columns.Add("su_Value"); t.Rows.Add("SELECT Id, Magazyn, Stan FROM STANY WHERE Magazyn IN ({0})"); }
                    else if (text.Contains("FROM STANY"))
                    {
                        // The columns match the select list of the stored query above: Id,
                        // Magazyn, Stan.
                        t.Columns.Add("Id", typeof(int)); t.Columns.Add("Magazyn", typeof(int)); t.Columns.Add("Stan", typeof(decimal));
                        // Stock of goods 11 in warehouses 1 and 2.
                        t.Rows.Add(11, 1, 3m);
                        t.Rows.Add(11, 2, 5m);
                    }
                    else return null;
                    // Any other query text gets null from this function.
                    return t;
                }
            })
            using (new StoredLogin(sql))
            using (var conn = new SqlConnection(sql.ConnStr))
            using (var window = new w_produkty(sql.ConnStr, conn)
            {
                IdUstawienia = 1,
                uProdukty = new Produkty(sql.ConnStr, "Produkty", 1) { Stan = "1,2,3" },
                uWebserwis = new Webserwis(sql.ConnStr, "Webserwis", 1),
                uObrazki = new Obrazki(sql.ConnStr, "Obrazki", 1),
                evLog = new EventLogHelper(),
            })
            {
                window.GetParametry();
                window.ZaladujStany();

                // The {0} of the stored query is replaced by the warehouse ids joined with commas
                // and no spaces.
                Assert.Contains(sql.Requests, r => r.Contains("WHERE Magazyn IN (1,2)"));
                var stany = (List<w_produkty.ExportWarehouse>)typeof(w_produkty).GetField("lStany", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
                // Both rows that STANY answered are kept in order as (warehouse, stock) pairs;
                // Stan is nullable, hence .Value.
                Assert.Equal(new[] { (1, 3m), (2, 5m) }, stany.Select(s => (s.Magazyn, s.Stan.Value)));
            }
        }

        [Fact]
        public void StockLoad_AsksAnExtraDatabaseForItsOwnWarehouseId()
        {
            // With stock from several databases, database "DB2" keeps its warehouse 5 in the shop's list as 5 plus its id block
            // (GetNumber("DB2") * 100000, as s_mag loads it); its pass asks it for warehouse 5.
            int block = Formatki.Sklep.s_mag.GetNumber("DB2") * 100000;
            // The same canned tables as the load test above, but with no STANY branch, since only
            // the query the window sends is checked.
            using (var sql = new TdsLoginServer
            {
                Results = text =>
                {
                    var t = new DataTable();
                    if (text.Contains("COUNT(1)") && text.Contains("[czas_realizacji]")) { t.Columns.Add("C1", typeof(int)); t.Rows.Add(0); }
                    else if (text.Contains("[magazyny_kolejnosc]"))
                    {
                        foreach (var c in new[] { "mag_SklepId", "mag_MagazynId", "mag_Order", "mkt_Typ", "mkt_WFMag", "mkt_TypTowaruVp" }) t.Columns.Add(c, typeof(int));
                        t.Columns.Add("mag_NazwaMagazynu");
                        foreach (var c in new[] { "mag_Orders", "mag_Eskport", "mag_Reservation", "mag_Substract" }) t.Columns.Add(c, typeof(bool));
                        // The only warehouse row holds block + 5, the id under which DB2's
                        // warehouse 5 sits in the shop's list.
                        t.Rows.Add(1, block + 5, 1, 0, 1, 0, "MAG5 (DB2)", false, true, false, false);
                    }
                    else if (text.Contains("su_Value FROM sklepy_ustawienia")) { t.Columns.Add("su_Value"); t.Rows.Add("SELECT Id, Magazyn, Stan FROM STANY WHERE Magazyn IN ({0})"); }
                    else return null;
                    return t;
                }
            })
            using (new StoredLogin(sql))
            using (var conn = new SqlConnection(sql.ConnStr))
            using (var window = new w_produkty(sql.ConnStr, conn)
            {
                IdUstawienia = 1,
                uProdukty = new Produkty(sql.ConnStr, "Produkty", 1) { Stan = (block + 5).ToString(), CzyStanWieleBaz = true, StanWieleBaz = "DB2" },
                uWebserwis = new Webserwis(sql.ConnStr, "Webserwis", 1),
                uObrazki = new Obrazki(sql.ConnStr, "Obrazki", 1),
                evLog = new EventLogHelper(),
            })
            {
                window.GetParametry();
                window.ZaladujStany();

                // The query asks for the id with DB2's block taken off: were the block 200000,
                // warehouse 200005 would be asked for as 5.
                Assert.Contains(sql.Requests, r => r.Contains("WHERE Magazyn IN (5)"));
            }
        }

        [Fact]
        public void NewPicturesWindow_ExportCanBeStartedAgainOnceTheFirstHasEnded()
        {
            // Obrazki > new pictures (w_nowezdjecia, opened from the products window): "Eksportuj" once, waited out.
            using (var sql = new TdsLoginServer())
            using (var window = new w_nowezdjecia(sql.ConnStr))
            {
                // Shown so the button can take a PerformClick, which does nothing on a control
                // that cannot be selected.
                window.Show();
                // Read by reflection before the click so that its IsBusy can be polled.
                var worker = (BackgroundWorker)typeof(w_nowezdjecia).GetField("bWorker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
                window.butExport.PerformClick();
                var watch = System.Diagnostics.Stopwatch.StartNew();
                while (worker.IsBusy && watch.Elapsed < System.TimeSpan.FromSeconds(60)) System.Windows.Forms.Application.DoEvents();
                // One more pass handles any message still queued before the asserts.
                System.Windows.Forms.Application.DoEvents();

                Assert.False(worker.IsBusy);
                // The button is enabled again once the worker ends, so a second export can be
                // started.
                Assert.True(window.butExport.Enabled);
            }
        }

        [Fact]
        public void SymbolLinkedRowIsAddedAsACopyUnderItsOwnIdAndTheOriginalKeepsItsLink()
        {
            // PowielDane, as the products load runs it with attributes on: an article linked by symbol to goods 11
            // with a feature.
            using (var sql = new TdsLoginServer())
            using (var conn = new SqlConnection(sql.ConnStr))
            using (var window = new w_produkty(sql.ConnStr, conn) { evLog = new EventLogHelper() })
            {
                // powiazania_po_symbolu 1 marks the symbol link; goods 11 with cht_IdCecha 2 and
                // cht_IdCechaCo 3 give the copy its id.
                var row = new ProductViewModel { Symbol = "KUB-1", powiazania_po_symbolu = 1, ID_ARTYKULU1 = 7, ID_TOWARU = 11, cht_IdTowar = 11, cht_IdCecha = 2, cht_IdCechaCo = 3 };
                window.lProdukty = new List<ProductViewModel> { row };

                // Called directly on the one-row list set above.
                window.PowielDane();

                Assert.Equal(2, window.lProdukty.Count);
                // The original stays first, as the same object, keeping ID_ARTYKULU1 7 and no
                // reference.
                Assert.Same(row, window.lProdukty[0]);
                Assert.Equal((7, (int?)null), (row.ID_ARTYKULU1.Value, row.ID_ARTYKULU1_REF));
                var copy = window.lProdukty[1];
                Assert.NotSame(row, copy);
                // The copy keeps the symbol, refers back to 7 and takes the id CalculateProductId
                // gives for 11, 2, 3 and "11".
                Assert.Equal(("KUB-1", 7, ProductIdHelper.CalculateProductId(11, 2, 3, "11")), (copy.Symbol, copy.ID_ARTYKULU1_REF.Value, copy.ID_ARTYKULU1));
            }
        }

        [Fact]
        public void StockFile_HoldsPricesAsNumbersAndTheNameAsTextUnderADecimalCommaLocale()
        {
            // The products window's "new stock file" (ExportPlikuStany): the workbook, then its rows.
            string file = Path.Combine(Path.GetTempPath(), "stany" + System.Guid.NewGuid().ToString("N") + ".xlsx");
            // Both prices have a fractional part, so a value formatted by the culture would show a
            // comma under pl-PL.
            var products = new List<ProductViewModel> { new ProductViewModel { Symbol = "KUB-1", Nazwa = "Kubek", Stan = 3m, Netto = 12.5m, CenaZakupu = 7.25m } };
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under pl-PL, 12.5 formats as "12,5"; the thread's culture is restored in the finally
            // block so later tests on this thread are not affected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                // The workbook and its Stany sheet come first; SaveStany then writes the rows into
                // that same file.
                excel.CreateSpreadsheetWorkbook(file, "Stany", products);
                excel.SaveStany(file, products, true, out string errMsg);
                // An empty errMsg means SaveStany reported no error.
                Assert.Equal(string.Empty, errMsg);
                using (var doc = SpreadsheetDocument.Open(file, false))
                {
                    // Cells keyed by reference such as "I2", so columns of row 2 can be looked up
                    // by letter.
                    var cells = doc.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<Cell>().ToDictionary(c => c.CellReference.Value);
                    // The prices are stored with a dot despite pl-PL, the form a number cell takes
                    // in the file.
                    Assert.Equal(new[] { "12.5", "7.25" }, new[] { cells["I2"].CellValue.Text, cells["J2"].CellValue.Text });
                    // The cell in M2 is typed as a string rather than a number.
                    Assert.Equal(CellValues.String, cells["M2"].DataType.Value);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                // Removed whether or not the asserts passed.
                File.Delete(file);
            }
        }
    }
}
