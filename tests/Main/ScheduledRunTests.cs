using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using allegro_api.Formatki;
using allegro_api.obiekty.Allegro;
using bralaVik.Rejestry.Helpers;
using Newtonsoft.Json.Linq;
using SqlServerStandIn;
using wapro2sklep.Formatki.Wapro;
using wapro2sklep.tests.Eksport;
using wapro2sklep.tests.Parcel;
using Xunit;
using P = wapro2sklep.Form1.parametryLiniiPolecen;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// A scheduled or command-line run: Form1 reads the task switch (OdpalanieParametrow), Form1_Load
    /// runs the clean-up worker, and its completion opens the task's window as its menu item does,
    /// in background mode (wTle), closing the program when that window closes; a task that can't run
    /// is written to the event log as not run. A TdsLoginServer stands for SQL Server, a local server
    /// answers the shop's login (GOshop doAuth) that the menu items check first.
    /// </summary>
    [Collection("Windows Forms display")]
    public class ScheduledRunTests : IDisposable
    {
        readonly TdsLoginServer sql = new TdsLoginServer();
        readonly CourierServer shop = new CourierServer(call => (200, "text/xml; charset=utf-8",
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
            "xmlns:ns1=\"http://www.goshop.pl/\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
            "SOAP-ENV:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><SOAP-ENV:Body><ns1:doAuthResponse>" +
            "<return xsi:type=\"xsd:boolean\">true</return></ns1:doAuthResponse></SOAP-ENV:Body></SOAP-ENV:Envelope>"));
        readonly string allegroUrl = RESTApi.ApiUrl;

        public ScheduledRunTests()
        {
            CommandLineTests.Reset();
        }

        public void Dispose()
        {
            CommandLineTests.Reset();
            RESTApi.ApiUrl = allegroUrl;
            shop.Dispose();
            sql.Dispose();
        }

        static object Field(Form1 form, string name)
        {
            return typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        // Form1 as the program builds it, with this command line (after the test's login to the
        // stand-in), its shop's web service at the local server and its log going to the
        // program's database. licensed: the start's licence check passed (a licensed installation).
        Form1 Start(bool licensed, params string[] args)
        {
            var form = new Form1();
            CommandLineTests.Reset();
            typeof(Form1).GetMethod("OdpalanieParametrow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form,
                new object[] { new[] { "wapro2sklep.exe", "-i:=127.0.0.1," + sql.Port, "-m:=w2s", "-a:=False" }.Concat(args).ToArray() });
            typeof(Form1).GetField("IsLicense", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, licensed);
            var webserwis = (Webserwis)Field(form, "uWebserwis");
            webserwis.typWebserwisu = "GOshop";
            webserwis.Serwis = shop.Url + "api/soap.php";
            ((Produkty)Field(form, "uProdukty")).errDB = true;
            return form;
        }

        // Shows the main window, so that its Load starts the run, and lets it work until done holds.
        static void Run(Form1 form, Func<bool> done)
        {
            form.Show();
            var end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void ProductTaskOpensTheProductWindowInBackgroundWithItsSwitchesAndTheProgramClosesWithIt()
        {
            var form = Start(true, "-conf=1", "-UstawieniaUzupelnijWartosc", "--incremental", "-noImage", "-hideNoAccess", "--cochange:Cen Sta");
            // A shop set up for the product export (warehouses, the shop's warehouse, the four prices),
            // so the window loads its products without asking.
            var produkty = (Produkty)Field(form, "uProdukty");
            produkty.Stan = "1";
            produkty.MagDoSklepu = 1;
            produkty.SklepCenaDetal = produkty.SklepCenaHurt = produkty.SklepCenaPromo = produkty.SklepCenaSRP = "1";
            // The window may load, fail and close between two looks: it is caught as it opens.
            w_produkty window = null;
            bool windowClosed = false;
            form.MdiChildActivate += (s, e) =>
            {
                if (window == null && form.ActiveMdiChild is w_produkty opened)
                {
                    window = opened;
                    window.FormClosed += (s2, e2) => windowClosed = true;
                }
            };

            Run(form, () => form.IsDisposed);
            Assert.NotNull(window);
            Assert.True(window.wTle);
            Assert.Equal((int)P.Metody.Przyrostowa, window.MetodaAktualizacji);
            Assert.True(window.BezZdjec);
            Assert.True(window.UkryjNiedostepne);
            Assert.False(window.UkryjNiezaktualizowane);
            Assert.Equal("Cen Sta", window.CoAktualizowac);
            Assert.True(windowClosed);
            Assert.True(form.IsDisposed);
        }

        // The shop the task names, its Allegro account (a token valid for a day) and one offer
        // whose quantity on Allegro differs (so -onlyDifference loads it).
        void AllegroShop()
        {
            sql.Results = q =>
            {
                if (q.Contains("AS [s_Nazwa]"))
                    return CourierSettingsWindowsTests.Table("s_Id:int,s_Nazwa", new object[] { 1, "Sklep A" });
                if (q.Contains("sklepy_ustawienia") && q.Contains(@"Allegro\Allegro"))
                    return CourierSettingsWindowsTests.SettingRows(@"Allegro\Allegro", ("RESTAccessToken", HelpersRejestry.Encode("token-2", true, false, "string")),
                        ("RESTAccessTokenExpires", HelpersRejestry.Encode(DateTime.Now.AddDays(1), true, false, "DateTime?")));
                if (!q.Contains("AS [au_Id]")) return null;
                var t = new DataTable();
                foreach (var c in new[] { "au_Id:long", "au_Sklep:int", "au_Aukcja:long", "au_Subiekt:int", "au_Symbol", "au_Ilosc:int", "au_AktIlosc:int", "au_Cena:decimal", "au_AktCena:decimal" })
                    t.Columns.Add(c.Split(':')[0], c.EndsWith(":long") ? typeof(long) : c.EndsWith(":int") ? typeof(int) : c.EndsWith(":decimal") ? typeof(decimal) : typeof(string));
                t.Rows.Add(1L, 1, 7001L, 11, "S-11", 5, 2, 10m, 10m);
                return t;
            };
        }

        [Fact]
        public void AllegroUpdateTaskOpensTheListingWindowInBackgroundWhichSendsTheOffersAndTheProgramClosesWithIt()
        {
            using (var allegro = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "{\"id\":\"x\"}" }))
            {
                RESTApi.ApiUrl = allegro.Url;
                AllegroShop();
                // The Allegro task as the scheduler writes it. A user who ticks stock, prices, Przyrostowa
                // and "tylko różnica" ends with stock and "tylko różnica" (ticking stock disables the others).
                var form = Start(true, CommandLineTests.SchedulerArgs(sql, "rBAllegro", "cBAllegroStany", "cbAllegroTylkoRoznica"));
                a_aukcje_nowe window = null;
                bool windowClosed = false;
                form.MdiChildActivate += (s, e) =>
                {
                    if (window == null && form.ActiveMdiChild is a_aukcje_nowe opened)
                    {
                        window = opened;
                        window.FormClosed += (s2, e2) => windowClosed = true;
                    }
                };

                Run(form, () => form.IsDisposed);
                Assert.NotNull(window);
                Assert.True(window.wTle);
                Assert.Equal(1, window.IdUstawienia);
                Assert.True(window.OnlyDifference);
                Assert.True(window.WithoutPrice);
                Assert.False(window.WithoutQty);
                var qty = allegro.Requests.Single(r => r.Path.StartsWith("/sale/offer-quantity-change-commands/"));
                Assert.Equal("Bearer token-2", qty.Headers["Authorization"]);
                Assert.Equal(5, (int)JObject.Parse(qty.Body)["modification"]["value"]);
                Assert.DoesNotContain(allegro.Requests, r => r.Path.Contains("change-price-commands"));
                Assert.Contains(sql.Requests, r => r.Contains("Eksport: Ofert: 1, błędów: 0"));
                Assert.True(windowClosed);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void AllegroResumeTaskResumesTheEndedOfferBeforeSendingItAndTheProgramCloses()
        {
            using (var allegro = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "{\"id\":\"x\"}" }))
            {
                RESTApi.ApiUrl = allegro.Url;
                AllegroShop();
                var form = Start(true, CommandLineTests.SchedulerArgs(sql, "rBAllegro", "cbAllegroWznawianieOferty"));

                Run(form, () => form.IsDisposed);
                Assert.Contains(sql.Requests, r => r.Contains("AS [au_Id]") && r.Contains("AND (1 = [Extent1].[au_Zakonczona])"));
                var resume = allegro.Requests.Single(r => r.Path.StartsWith("/sale/offer-publication-commands/"));
                Assert.Equal("PUT", resume.Method);
                Assert.Equal("ACTIVATE", (string)JObject.Parse(resume.Body)["publication"]["action"]);
                Assert.Equal("7001", (string)JObject.Parse(resume.Body)["offerCriteria"][0]["offers"][0]["id"]);
                Assert.True(allegro.Requests.IndexOf(resume) < allegro.Requests.FindIndex(r => r.Path.StartsWith("/sale/offer-quantity-change-commands/")));
                Assert.Contains(sql.Requests, r => r.Contains("Wznowienie aukcji: Ofert: 1, błędów: 0"));
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void WithoutTheLicenceOrForATaskNoWindowRunsInTheBackgroundNothingOpensAndTheRunIsLoggedAsNotRun()
        {
            var form = Start(false, "-conf=1", "-Zamowienia");
            Run(form, () => form.IsDisposed);
            Assert.True(form.IsDisposed);
            Assert.Contains(sql.Requests, r => r.Contains("Task Zamówienia not run: no licence."));
            Assert.DoesNotContain(shop.Calls, c => c.Body.Contains("doAuth"));

            form = Start(true, "-conf=1", "--KopiaBazyDanych");
            Run(form, () => form.IsDisposed);
            Assert.True(form.IsDisposed);
            Assert.Contains(sql.Requests, r => r.Contains("Task KopiaBazyDanych not run."));
        }
    }
}
