using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using bralaVik.Rejestry.Helpers;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using SqlServerStandIn;
using Telerik.WinControls.UI;
using wapro2sklep.Formatki.Sklep;
using Xunit;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// Sklep > Dokumenty (sklep_invoice) and Paragony (sklep_receipt) built as their menu handlers build them with
    /// Subiekt nexo as the ERP: their export logs in to nexo and its report (s_zam_rap) opens with the rows;
    /// Historia Faktur (DocumentHistory) shows the program's Document rows, all against the SQL Server stand-in.
    /// </summary>
    [Collection("Windows Forms display")]
    public class DocumentsWindowsTests : IDisposable
    {
        const string Refused = "InsERT nexo (Sfera) is not installed on this machine";
        readonly TdsLoginServer sql = new TdsLoginServer();
        readonly StoredLogin login;
        readonly List<string> messages = new List<string>();
        bool answerYes;

        // The stored login (the program's database, and nexo's that the export opens): the stand-in.
        public DocumentsWindowsTests()
        {
            login = new StoredLogin(sql);
        }

        public void Dispose()
        {
            login.Dispose();
            sql.Dispose();
        }

        static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        // Runs the message loop until done() holds; a message box shown meanwhile is noted and closed.
        void Pump(Func<bool> done)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        messages.Add(box.Text);
                        if (answerYes) box.DialogResult = DialogResult.Yes;
                        box.Close();
                    }
                };
                timer.Start();
                var watch = Stopwatch.StartNew();
                while (!done() && watch.Elapsed < TimeSpan.FromSeconds(60)) Application.DoEvents();
                Application.DoEvents();
            }
        }

        // Starts the window's "Eksportuj" and returns the report grid that opens after it.
        RadGridView ExportAndReport(Form form)
        {
            s_zam_rap report = null;
            form.GetType().GetMethod("butExport_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            Pump(() => (report = Application.OpenForms.OfType<s_zam_rap>().FirstOrDefault()) != null);
            Assert.NotNull(report);
            Assert.Empty(messages);
            return Field<RadGridView>(report, "dGVrap");
        }

        void CloseReports()
        {
            foreach (var report in Application.OpenForms.OfType<s_zam_rap>().ToList()) report.Dispose();
        }

        // Two invoices of the shop's orders, a private buyer and a company with a NIP: the export opens nexo's
        // default database (Open(null)) and gets to the operator's login, which the InsERT stand-in refuses.
        [Fact]
        public void InvoiceExportReachesTheNexoLoginAndTheReportShowsItsRefusal()
        {
            using (var form = new sklep_invoice("user", "pwd", sql.ConnStr, sql.ConnStr)
            {
                IdUstawienia = 1, IdFirma = 1, IdProgramu = 2,
                uProdukty = new Produkty(sql.ConnStr, "Produkty", 1), uWebserwis = new Webserwis(sql.ConnStr, "Webserwis", 1)
            })
            {
                form.xInvoice.Add(new Invoice { invoice_id = 11, order_id = 501, number = "11", invoice_fullname = "Jan Kowalski", OrderEmo = new dok { Id = 501, Dok_Zaplacono = 135.30m } });
                form.xInvoice.Add(new Invoice { invoice_id = 12, order_id = 502, number = "12", invoice_fullname = "Anna Nowak", invoice_company = "Nowak Sp. z o.o.", invoice_nip = "5260250274", OrderEmo = new dok { Id = 502 } });
                Field<List<sklep_invoice.Viewer>>(form, "xViewer").AddRange(new[] { new sklep_invoice.Viewer { Id = 11, Import = true }, new sklep_invoice.Viewer { Id = 12, Import = true } });
                try
                {
                    RadGridView grid = ExportAndReport(form);

                    Assert.Equal(new[] { "Jan Kowalski", "Anna Nowak" }, grid.Rows.Select(r => r.Cells["Kontrahent"].Value));
                    Assert.All(grid.Rows, r => Assert.Contains(Refused, (string)r.Cells["Komunikat"].Value));
                    Assert.Equal(135.30m, grid.Rows[0].Cells["Zaplacono"].Value);
                }
                finally { CloseReports(); }
            }
        }

        // A receipt ticked for posting: the export opens nexo (Open()), is refused at the login and the report
        // opens with its row.
        [Fact]
        public void ReceiptExportReportOpensWithTheRefusedRow()
        {
            using (var form = new sklep_receipt(sql.ConnStr, sql.ConnStr)
            {
                IdUstawienia = 1, IdFirma = 1, IdProgramu = 2,
                uProdukty = new Produkty(sql.ConnStr, "Produkty", 1), uWebserwis = new Webserwis(sql.ConnStr, "Webserwis", 1)
            })
            {
                form.xInvoice.Add(new Order { receipt_id = 21, order_id = 501, receipt_full_nr = "PA 21", invoice_fullname = "Jan Kowalski" });
                Field<List<sklep_receipt.Viewer>>(form, "xViewer").Add(new sklep_receipt.Viewer { Id = 21, Import = true });
                try
                {
                    GridViewRowInfo row = Assert.Single(ExportAndReport(form).Rows);

                    Assert.Equal("PA 21", row.Cells["Sklep"].Value);
                    Assert.Contains(Refused, (string)row.Cells["Komunikat"].Value);
                    Assert.False(row.ViewTemplate.Columns["Base64"].IsVisible);
                }
                finally { CloseReports(); }
            }
        }

        // "Eksportuj" pressed again after the report opened: the posted receipt is no longer ticked, so nothing
        // is posted a second time and the window says that nothing is chosen.
        [Fact]
        public void ReceiptExportPressedAgainAfterTheReportPostsNothing()
        {
            using (var form = new sklep_receipt(sql.ConnStr, sql.ConnStr)
            {
                IdUstawienia = 1, IdFirma = 1, IdProgramu = 2,
                uProdukty = new Produkty(sql.ConnStr, "Produkty", 1), uWebserwis = new Webserwis(sql.ConnStr, "Webserwis", 1)
            })
            {
                form.xInvoice.Add(new Order { receipt_id = 21, order_id = 501, receipt_full_nr = "PA 21", invoice_fullname = "Jan Kowalski" });
                Field<List<sklep_receipt.Viewer>>(form, "xViewer").Add(new sklep_receipt.Viewer { Id = 21, Import = true });
                try
                {
                    Assert.Single(ExportAndReport(form).Rows);
                    CloseReports();

                    bool pressed = false;
                    Pump(() =>
                    {
                        if (!pressed)
                        {
                            pressed = true;
                            form.GetType().GetMethod("butExport_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                        }
                        return messages.Count > 0 || Application.OpenForms.OfType<s_zam_rap>().Any();
                    });

                    Assert.Equal(new[] { "Informacja" }, messages);
                    Assert.Empty(Application.OpenForms.OfType<s_zam_rap>());
                }
                finally { CloseReports(); }
            }
        }

        // Historia Faktur as its menu item opens it: the shop's Document rows in the window's own columns, each
        // cell readable after the loading context is gone; "Usuń rekord" deletes the selected row's document.
        [Fact]
        public void DocumentHistoryShowsEachDocumentsNumberDateAndTypeNameAndDeletesTheSelectedOne()
        {
            var date = new DateTime(2026, 12, 11, 10, 30, 0);
            sql.Results = text =>
            {
                if (!text.Contains("FROM [dbo].[Documents]")) return null;
                var t = new DataTable();
                foreach (var c in new[] { "doc_Id", "doc_SklepId", "doc_TypeId", "dok_SubiektId" }) t.Columns.Add(c, typeof(int));
                t.Columns.Add("doc_Number"); t.Columns.Add("dok_Date", typeof(DateTime)); t.Columns.Add("dok_NumberId", typeof(long));
                t.Rows.Add(7, 1, 2, 900, "FV 7/2026", date, 11L);
                t.Rows.Add(6, 1, 8, 899, "PA 6/2026", date.AddDays(-1), 21L);
                return t;
            };
            using (var form = new DocumentHistory(sql.ConnStr, 1, 30))
            {
                form.Show();
                Pump(() => form.Text.StartsWith("Historia wysycyłanych dokumentów"));

                Assert.Equal("Historia wysycyłanych dokumentów (2)", form.Text);
                var grid = Field<RadGridView>(form, "dgOrders");
                GridViewRowInfo row = grid.Rows[0];
                Assert.Equal("FV 7/2026", row.Cells["doc_NrPelny"].Value);
                Assert.Equal(date, row.Cells["doc_Data"].Value);
                Assert.Equal("Faktura", ((GridViewComboBoxColumn)grid.Columns["typeDoc"]).GetLookupValue(row.Cells["typeDoc"].Value));
                foreach (var column in grid.Columns) Assert.Null(Record.Exception(() => row.Cells[column.Name].Value));
                Assert.Empty(messages);

                // "Usuń rekord" on the second row, answered Yes: the shop's Document of that row's id is read for
                // the delete, which then meets the Z.EntityFramework licence refusal (kept), shown in a message box.
                grid.Rows[1].IsSelected = true;
                answerYes = true;
                form.BeginInvoke((Action)Field<ToolStripMenuItem>(form, "usuńRekordToolStripMenuItem").PerformClick);
                Pump(() => sql.Requests.Any(r => r.Contains("[doc_Id] = @p__linq__1")));
                string delete = Assert.Single(sql.Requests, r => r.Contains("[doc_Id] = @p__linq__1"));
                Assert.True(SalesReportTests.SendsInt(delete, "@p__linq__1", 6));
                Assert.Contains("BulkDelete refused", Field<string>(form, "errMsg"));
                Assert.Equal(new[] { "Pytanie", "Błąd bazy danych" }, messages);    // the refusal is shown
            }
        }
    }
}
