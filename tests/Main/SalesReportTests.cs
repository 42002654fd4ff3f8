using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using bralaVik.Helpers.New;
using SqlServerStandIn;
using Telerik.WinControls.UI;
using wapro2sklep.Formatki.Wapro;
using Xunit;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// WaPro2Sklep > Raport sprzedaży (w_raport_sprzedazy_cs, built as Form1's menu item builds it): the categories of the
    /// shop's warehouse in its drop-down, and the report of the chosen one, which the database's procedure
    /// spRaportSalePerCategory gives.
    /// </summary>
    [Collection("Windows Forms display")]
    public class SalesReportTests
    {
        [Fact]
        public void ReportOfTheChosenCategoryShowsTheProceduresRows()
        {
            using (var sql = new TdsLoginServer
            {
                Results = text =>
                {
                    var t = new DataTable();
                    if (text.Contains("FROM KATEGORIA_ARTYKULU")) { t.Columns.Add("ID", typeof(int)); t.Columns.Add("Nazwa"); t.Rows.Add(3, "Farby"); t.Rows.Add(7, "Pędzle"); }
                    else if (text.Contains("spRaportSalePerCategory"))
                    {
                        t.Columns.Add("SKU"); t.Columns.Add("Category");
                        foreach (var c in new[] { "Qty", "Sale", "Profit" }) t.Columns.Add(c, typeof(decimal));
                        t.Rows.Add("P-1", "Pędzle", 2m, 120m, 20m);
                        t.Rows.Add("P-2", "Pędzle", 1m, 50m, 10m);
                    }
                    else return null;
                    return t;
                }
            })
            using (new StoredLogin(sql))
            using (var form = new w_raport_sprzedazy_cs { MagazynId = 1, evLog = new EventLogHelper() })
            using (var timer = new Timer { Interval = 100 })
            {
                // A message box the window shows is noted and closed.
                var messages = new List<string>();
                timer.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { messages.Add(box.Text); box.Close(); } };
                timer.Start();
                T Field<T>(string name) => (T)typeof(w_raport_sprzedazy_cs).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                void Wait(string worker) { var watch = Stopwatch.StartNew(); while (Field<BackgroundWorker>(worker).IsBusy && watch.Elapsed < TimeSpan.FromSeconds(60)) Application.DoEvents(); }

                form.Show();
                Wait("bWLoad");
                Field<RadDropDownList>("rDDLCategory").SelectedIndex = 1;
                Field<RadButton>("butRaport").PerformClick();
                Wait("bWRaport");

                // The procedure's parameters declared by name, @GrupaId (an int) the chosen category's id.
                string call = Assert.Single(sql.Requests, r => r.Contains("spRaportSalePerCategory"));
                Assert.Contains("@mag_id int,@GrupaId int,@DateFrom datetime,@DateTo datetime", call);
                Assert.True(SendsInt(call, "@GrupaId", 7));
                // The end date, left as the window sets it, is today.
                Assert.Equal(DateTime.Today, Field<DateTime>("DateTo").Date);
                // Cost is sale less profit, margin profit per sale.
                var rows = Field<RadGridView>("dGProdukty").Rows.OrderBy(r => (string)r.Cells["SKU"].Value);
                Assert.Equal(new[] { ("P-1", 100m, 16.67m), ("P-2", 40m, 20m) }, rows.Select(r => ((string)r.Cells["SKU"].Value, (decimal)r.Cells["Costs"].Value, (decimal)r.Cells["Margin2"].Value)));
                Assert.Empty(messages);
            }
        }

        // The report saved to a file for the FTP upload keeps a row without EAN or quantity, and the rows after it.
        [Fact]
        public void ReportSavedToAFileKeepsARowWithEmptyFields()
        {
            string file = System.IO.Path.GetTempFileName();
            try
            {
                var rows = new List<w_raport_sprzedazy_cs.SaleRaport> { new w_raport_sprzedazy_cs.SaleRaport { SKU = "P-1" }, new w_raport_sprzedazy_cs.SaleRaport { SKU = "P-2", EAN = "590", Qty = 2m } };
                ixraLio.objekty.Excel.ReportHelper.SaveRaport<w_raport_sprzedazy_cs.SaleRaport>(file, "Raport sprzedaży", rows, typeof(w_raport_sprzedazy_cs.SaleRaport));
                using (var doc = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(file, false))
                    Assert.Equal(3, doc.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>().Count());
            }
            finally { System.IO.File.Delete(file); }
        }

        // Whether a remote call, as the SQL Server stand-in keeps its text, sends the int parameter name with value.
        internal static bool SendsInt(string request, string name, int value)
        {
            string Hex(IEnumerable<byte> b) => BitConverter.ToString(b.ToArray());
            return Hex(Encoding.Unicode.GetBytes(request)).Contains(Hex(Encoding.Unicode.GetBytes(name).Concat(new byte[] { 0, 0x26, 4, 4 }).Concat(BitConverter.GetBytes(value))));
        }
    }
}
