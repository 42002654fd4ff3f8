using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using bralaVik.Rejestry.Helpers;
using SqlServerStandIn;
using Telerik.WinControls.UI;
using wapro2sklep.Formatki.Sklep;
using Xunit;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// Konfiguracja > Ustawienia (s_ustawienia) built as Form1 builds it, against a SQL Server stand-in: the
    /// stored settings it shows after loading, and what its "Zapisz" takes back from the controls.
    /// </summary>
    [Collection("Windows Forms display")]
    public class SettingsWindowTests : IDisposable
    {
        readonly TdsLoginServer sql = new TdsLoginServer();
        readonly StoredLogin login;
        readonly List<string> messages = new List<string>();

        public SettingsWindowTests()
        {
            login = new StoredLogin(sql);
        }

        public void Dispose()
        {
            login.Dispose();
            sql.Dispose();
        }

        static T Control<T>(s_ustawienia form, string name) =>
            (T)typeof(s_ustawienia).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        // Runs the window's message loop until done() holds; a message box it shows is noted and answered Yes (or as given).
        void Pump(Func<bool> done, DialogResult answer = DialogResult.Yes)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { messages.Add(box.Text); box.DialogResult = answer; }
                };
                timer.Start();
                var watch = Stopwatch.StartNew();
                while (!done() && watch.Elapsed < TimeSpan.FromSeconds(60)) Application.DoEvents();
            }
        }

        // The shop's stored settings: a receipt correction, Posnet for receipts, Novitus for invoices, and
        // settings the window loads after the fiscal combos.
        s_ustawienia Open(Produkty stored)
        {
            string cs = Form1.GetConnStr("obvinia", 5);
            var form = new s_ustawienia(Form1.GetConnStr(10), Form1.GetConnStr("", 10), 1)
            {
                uDB = new DB(cs, "DB", 1),
                uFTP = new FTP(cs, "FTP", 1),
                uLicencja = new Licencja(cs, "Licencja", 1),
                uObrazki = new Obrazki(cs, "Obrazki", 1),
                uProdukty = stored,
                uSMS = new SMS(cs, "SMS", 1),
                uSMTP = new SMTP(cs, "SMTP", 1),
                uWebserwis = new Webserwis(cs, "Webserwis", 1),
                FirmaId = 1
            };
            form.Show();
            var load = Control<BackgroundWorker>(form, "bWLoad");
            Pump(() => !load.IsBusy);
            return form;
        }

        Produkty Stored() => new Produkty(Form1.GetConnStr("obvinia", 5), "Produkty", 1)
        {
            ReceiptType = 2, ReceiptFiscalBrand = 1, InvoiceFiskalBrand = 2, mTxtProdDostIle = "7", UpdateSoft = true, MaxQty = 5,
            ProduktyRoznicaJednostka = "HOUR"
        };

        // Zapisz (s_ustawienia.Save.cs), the save step that takes these settings back from the controls.
        static void Save(s_ustawienia form) =>
            typeof(s_ustawienia).GetMethod("Zapisz", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);

        [Fact]
        public void EverySettingIsLoadedAndSavingAfterChangingTheReceiptBrandKeepsTheOthers()
        {
            var stored = Stored();
            using (var form = Open(stored))
            {
                Assert.Equal(2, Control<ComboBox>(form, "cbReceiptType").SelectedValue);
                Assert.Equal(1, Control<ComboBox>(form, "cbReceiptBrand").SelectedValue);
                Assert.Equal(2, Control<ComboBox>(form, "cbInvoiceFiscalBrand").SelectedValue);
                Assert.Equal("7", Control<Control>(form, "mTxtProdDostIle").Text);
                Assert.Equal(5m, Control<NumericUpDown>(form, "nUDmaxQty").Value);
                Assert.Equal("HOUR", Control<ComboBox>(form, "cbRoznicaJednostka").Text);

                Control<ComboBox>(form, "cbReceiptBrand").SelectedValue = 3;
                Save(form);

                Assert.Equal(3, stored.ReceiptFiscalBrand);
                Assert.Equal(2, stored.InvoiceFiskalBrand);
                Assert.Equal(2, stored.ReceiptType);
                Assert.Equal("7", stored.mTxtProdDostIle);
                Assert.True(stored.UpdateSoft);
                Assert.Equal(5, stored.MaxQty);
                Assert.Equal("HOUR", stored.ProduktyRoznicaJednostka);
            }
        }

        [Fact]
        public void TheInvoicePrinterBrandIsSavedFromItsOwnCombo()
        {
            var stored = Stored();
            using (var form = Open(stored))
            {
                Control<ComboBox>(form, "cbInvoiceFiscalBrand").SelectedValue = 3;
                Save(form);

                Assert.Equal(3, stored.InvoiceFiskalBrand);
                Assert.Equal(1, stored.ReceiptFiscalBrand);
            }
        }

        // The VAT map (its tab): the shop's tax_map rows with the rate under the names the context menu writes, the
        // ERP's VAT rates it offers, and its "Zapisz" (Produkty.ZapiszMapeVAT) storing the rate set on a row.
        [Fact]
        public void TheVatMapShowsTheShopsRowsAndTheRatesAndItsSaveStoresTheRateSet()
        {
            sql.Results = text =>
            {
                var t = new System.Data.DataTable();
                if (text.Contains("STAWKA_VAT"))
                {
                    t.Columns.Add("Id"); t.Columns.Add("Nazwa"); t.Columns.Add("Magazyn", typeof(int));
                    t.Rows.Add("23", "23", 0); t.Rows.Add("8", "8", 0); t.Rows.Add("7", "DE 19", 1);
                }
                else if (text.Contains("FROM [dbo].[tax_map]"))
                {
                    t.Columns.Add("tax_Id", typeof(int)); t.Columns.Add("tax_Sklep", typeof(int)); t.Columns.Add("tax_Kraj"); t.Columns.Add("tax_NewVatId");
                    t.Columns.Add("tax_IsCompany", typeof(bool)); t.Columns.Add("tax_NegativeVerified", typeof(bool));
                    t.Rows.Add(9, 1, "PL", "23", false, false);
                }
                else if (text.Contains("UPDATE [dbo].[tax_map]")) t.Rows.Add();
                else return null;
                return t;
            };
            var stored = Stored();
            using (var form = Open(stored))
            {
                var map = Control<RadGridView>(form, "rGVMapaVAT");
                Assert.Equal(3, Control<RadGridView>(form, "dGVStawki").RowCount);
                Assert.Equal("23", Assert.Single(map.Rows).Cells["Id wapro"].Value);

                map.Rows[0].Cells["Id wapro"].Value = "8";
                stored.ZapiszMapeVAT(map);

                Assert.Contains(sql.Requests, r => r.Contains("UPDATE [dbo].[tax_map]") && r.Contains("[tax_NewVatId]"));
                Assert.Equal("8", ((wapro2sklep.model.tax_map)map.Rows[0].DataBoundItem).tax_NewVatId);
                // The grid can still show each cell of the row once the loading and saving contexts are gone.
                foreach (var column in map.Columns) Assert.Null(Record.Exception(() => map.Rows[0].Cells[column.Name].Value));
            }
        }

        // "Dodaj Nowe Ustawienia" (the settings list's menu): the new-setting dialog left with "Anuluj" adds nothing, so
        // the window stays open and the main window's title keeps the current setting.
        [Fact]
        public void CancellingTheNewSettingDialogLeavesTheWindowAndTitleAsTheyWere()
        {
            using (var parent = new Form { IsMdiContainer = true, Text = "Wapro2Sklep - Sklep 1 - Firma" })
            using (var form = Open(Stored()))
            {
                form.MdiParent = parent;
                messages.Clear();
                var item = Control<ToolStripMenuItem>(form, "dodajNoweUstawieniaToolStripMenuItem");
                form.BeginInvoke(new Action(item.PerformClick));
                Pump(() => messages.Count >= 1, DialogResult.Cancel);

                Assert.Equal(new[] { "Nowe ustawienie" }, messages);
                Assert.Equal("Wapro2Sklep - Sklep 1 - Firma", parent.Text);
                Assert.False(form.IsDisposed);
            }
        }

        // The B2B tab (ShowB2B, as choosing its database runs it): the price levels and warehouses read from that
        // database fill their combos under their names.
        [Fact]
        public void TheB2BPriceAndWarehouseCombosShowTheListsLoadedFromTheB2BDatabase()
        {
            sql.Results = text =>
            {
                var t = new System.Data.DataTable();
                t.Columns.Add("ID", typeof(int)); t.Columns.Add("NAME"); t.Columns.Add("REFERENCE", typeof(int));
                if (text.Contains("pt_618435lvecitsirp")) t.Rows.Add(7, "Hurtowa", 7);
                else if (text.Contains("FROM MAGAZYN")) t.Rows.Add(3, "Glowny", 3);
                else return null;
                return t;
            };
            var stored = Stored();
            stored.MagazynB2B = 3;
            using (var form = Open(stored))
            {
                form.ShowB2B("obvinia", true);

                var prices = Control<ComboBox>(form, "cbCennikB2B");
                var warehouses = Control<ComboBox>(form, "cbMagazynB2B");
                Assert.Equal(new[] { "Hurtowa" }, prices.Items.Cast<object>().Select(prices.GetItemText));
                Assert.Equal(new[] { "Glowny" }, warehouses.Items.Cast<object>().Select(warehouses.GetItemText));
                Assert.Equal(3, warehouses.SelectedValue);
            }
        }

        // The printer test (the fiscal tab's button): the ERP's fiscal device list and the program's FiscalDevice row
        // come from the database; the Posnet printer answers on this machine at the row's host and channel.
        [Fact]
        public void ThePrinterTestReachesThePosnetPrinterOfTheChosenDevice()
        {
            using (var printer = new Erp.FiscalDevice(c => c.Name == "108001" ? "0\tPTUA=23%" : "0"))
            {
                sql.Results = text =>
                {
                    var t = new System.Data.DataTable();
                    if (text.Contains("pt_618435ecitsikser"))
                    {
                        t.Columns.Add("ID", typeof(int)); t.Columns.Add("name"); t.Columns.Add("seriaID");
                        t.Rows.Add(4, "Kasa 1", "K1");
                    }
                    else if (text.Contains("FROM FiscalDevice"))
                    {
                        foreach (var c in new[] { "fiscaldevice_Id", "fiscaldevice_COM", "fiscaldevice_Channel", "fiscaldevice_Speed" }) t.Columns.Add(c, typeof(int));
                        t.Columns.Add("fiscaldevice_DYN_IP_HOST");
                        t.Rows.Add(4, 0, printer.Port, 9600, "127.0.0.1");
                    }
                    else return null;
                    return t;
                };
                var stored = Stored();
                stored.ReceiptUrzadzenieFiskalne = 4;
                using (var form = Open(stored))
                {
                    var button = Control<RadButton>(form, "butCheckFiskalPrinter");
                    for (Control c = button; c != null; c = c.Parent) if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
                    messages.Clear();
                    form.BeginInvoke(new Action(button.PerformClick));
                    Pump(() => messages.Count >= 2);

                    // "Czy uwzględnić stawkę VAT?" answered Yes: a one-line test receipt.
                    Assert.Contains(printer.Calls, c => c.Name == "108" && c.Arguments.StartsWith("Zadruk\t"));
                    Assert.Equal(new[] { "Pytanie", "Sprawdzenie drukarki fiskalnej" }, messages);
                }
            }
        }
    }
}
