using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using bralaVik.Rejestry.Helpers;
using SqlServerStandIn;
using wapro2sklep.Formatki.Sklep;
using Xunit;

namespace wapro2sklep.tests.Main007
{
    /// <summary>
    /// Konfiguracja > Ustawienia (s_ustawienia) built as Form1 builds it, against a SQL Server stand-in: the
    /// stored settings it shows after loading, and what its "Zapisz" takes back from the controls.
    /// </summary>
    [Collection("Windows Forms display")]
    public class SettingsWindowTests : IDisposable
    {
        readonly TdsLoginServer sql = new TdsLoginServer();
        static readonly Type Db = typeof(Form1).Assembly.GetType("wapro2sklep.DbConfigParameters");
        readonly List<string> messages = new List<string>();

        public SettingsWindowTests()
        {
            Db.GetProperty("cmdServer").SetValue(null, "127.0.0.1," + sql.Port);
            Db.GetProperty("cmdDatabase").SetValue(null, "w2s");
            Db.GetProperty("cmdUser").SetValue(null, "sa");
            Db.GetProperty("cmdPwd").SetValue(null, "x");
            Db.GetProperty("cmdIsAuth").SetValue(null, (bool?)false);
        }

        public void Dispose()
        {
            foreach (var name in new[] { "cmdServer", "cmdDatabase", "cmdUser", "cmdPwd", "cmdIsAuth" })
                Db.GetProperty(name).SetValue(null, null);
            sql.Dispose();
        }

        static T Control<T>(s_ustawienia form, string name) =>
            (T)typeof(s_ustawienia).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        // Runs the window's message loop until done() holds; a message box it shows is noted and closed.
        void Pump(Func<bool> done)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { messages.Add(box.Text); box.Close(); }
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

        // Zapisz (s_ustawienia.5.cs), the save step that takes these settings back from the controls.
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
    }
}
