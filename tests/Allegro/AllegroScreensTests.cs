using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using allegro_api.Formatki.Allegro;
using SqlServerStandIn;
using Xunit;

namespace wapro2sklep.tests.Allegro
{
    /// <summary>
    /// The four Allegro screens built as Form1 builds them, against the SQL Server stand-in, which
    /// answers the ERP's and the program's queries with rows each test gives: each does its write
    /// (the category map, the waybills handed to the ERP, the pairing, the virtual products).
    /// </summary>
    [Collection("Windows Forms display")]
    public class AllegroScreensTests
    {
        private static DataTable Table(string[] columns, Type[] types, params object[][] rows)
        {
            var t = new DataTable();
            for (int i = 0; i < columns.Length; i++) t.Columns.Add(columns[i], types[i]);
            foreach (var r in rows) t.Rows.Add(r);
            return t;
        }

        // A request whose SQL holds the piece is answered with the rows; pieces given earlier are tried first.
        private static void Answer(TdsLoginServer sql, string piece, Func<DataTable> rows)
        {
            var before = sql.Results;
            sql.Results = q => before?.Invoke(q) ?? (q.Contains(piece) ? rows() : null);
        }

        // The rows an INSERT, UPDATE or DELETE changed.
        private static DataTable Changed(int count)
        {
            var t = new DataTable();
            for (int i = 0; i < count; i++) t.Rows.Add();
            return t;
        }

        // One entity row under the columns of the Entity Framework SELECT that was sent (by position,
        // as EF reads them), typed as the entity's properties.
        private static DataTable EntityRow(string select, Type entity, IDictionary<string, object> values)
        {
            var t = new DataTable();
            string head = select.Substring(0, select.IndexOf("FROM", StringComparison.Ordinal));
            foreach (Match m in Regex.Matches(head, @"AS \[(\w+)\]"))
            {
                PropertyInfo p = entity.GetProperty(m.Groups[1].Value);
                Type type = p == null ? typeof(string) : Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                t.Columns.Add(m.Groups[1].Value, type == typeof(Guid) ? typeof(string) : type);
            }
            var row = t.NewRow();
            foreach (DataColumn c in t.Columns) row[c] = values.ContainsKey(c.ColumnName) ? values[c.ColumnName] : DBNull.Value;
            t.Rows.Add(row);
            return t;
        }

        private static object Run(object form, string method)
        {
            return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
        }

        private static string Sent(TdsLoginServer sql, string piece)
        {
            lock (sql.Requests) return sql.Requests.LastOrDefault(r => r.Contains(piece));
        }

        // A request's varchar values (one byte a character) as text.
        private static string Ansi(string request)
        {
            return System.Text.Encoding.GetEncoding(1252).GetString(System.Text.Encoding.Unicode.GetBytes(request));
        }

        [Fact]
        public void MapowanieKategorii_SavesTheAllegroCategoryOfAnErpCategory()
        {
            using (var sql = new TdsLoginServer())
            {
                // AllegroGrupyTree is empty: the tree is read by AllegroGrupy.
                Answer(sql, "902494", () => Table(new[] { "ID", "NAZWA" }, new[] { typeof(int), typeof(string) }, new object[] { 5, "Telefony" }));
                Answer(sql, "INSERT [dbo].[allegro_kategorie_mapa]", () => Changed(1));
                var allegro = (bralaVik.Rejestry.Helpers.Allegro)FormatterServices.GetUninitializedObject(typeof(bralaVik.Rejestry.Helpers.Allegro));
                allegro.RESTAccessToken = "token-1";
                allegro.RESTAccessTokenExpires = DateTime.Now.AddDays(1);

                using (var form = new a_kategorie(sql.ConnStr, "app", "emo", "erp")
                {
                    uAllegro = allegro, KatTree = true, IdProgramu = 3, IdUstawienia = 4, FirmaId = 1, MagazynId = 2, ConnStrEmo = sql.ConnStr
                })
                {
                    form.Show();
                    Assert.Contains("@FirmaId", Sent(sql, "902494"));
                    Assert.NotNull(Sent(sql, "select * from allegro_TabKategorie where kat_Sklep=@id"));   // Allegro's side: the shop's stored categories first
                    // The category was mapped to Allegro's 66 with price list 2 and template 5.
                    string select = Sent(sql, "FROM [dbo].[allegro_kategorie_mapa]");
                    Answer(sql, select.Substring(select.IndexOf("SELECT", StringComparison.Ordinal), 40), () => EntityRow(select, typeof(wapro2sklep.model.allegro_kategorie_mapa),
                        new Dictionary<string, object> { { "akm_Kategoria", 5 }, { "akm_Sklep", 4 }, { "akm_Mapa", 66 }, { "akm_Cennik", 2L }, { "akm_Szablon", 5L } }));
                    Answer(sql, "DELETE [dbo].[allegro_kategorie_mapa]", () => Changed(1));

                    var grid = (global::Telerik.WinControls.UI.RadGridView)form.Controls["gvKategorie"];
                    Assert.Equal("Telefony", grid.Rows[0].Cells["NAZWA"].Value);
                    grid.Rows[0].Cells["akm_Mapa"].Value = 77;
                    Run(form, "Zapisz");

                    string insert = Sent(sql, "INSERT [dbo].[allegro_kategorie_mapa]");
                    Assert.Contains("[akm_Kategoria], [akm_Sklep], [akm_Mapa]", insert);
                    Assert.Contains("VALUES (@0, @1, @2, @3, @4,", insert);
                    // The moved row keeps the old one's price list and template: @3 and @4 are bigints (type 0x26, 8 bytes) 2 and 5.
                    string values = BitConverter.ToString(System.Text.Encoding.Unicode.GetBytes(insert));
                    Assert.Contains("40-00-33-00-00-26-08-08-02-00", values);
                    Assert.Contains("40-00-34-00-00-26-08-08-05-00", values);
                    Assert.NotNull(Sent(sql, "DELETE [dbo].[allegro_kategorie_mapa]"));
                }
            }
        }

        [Fact]
        public void WysylkaDoErp_HandsEachWaybillKeptForLaterToTheErp()
        {
            using (var sql = new TdsLoginServer())
            {
                // The ERP login as the command line gives it (-i: -s: -p: -m:), at the stand-in.
                Type login = typeof(Form1).Assembly.GetType("wapro2sklep.DbConfigParameters");
                var wartosci = new Dictionary<string, string> { { "cmdServer", "127.0.0.1," + sql.Port }, { "cmdUser", "sa" }, { "cmdPwd", "x" }, { "cmdDatabase", "erp" } };
                foreach (var w in wartosci) login.GetProperty(w.Key).SetValue(null, w.Value);
                var produkty = (bralaVik.Rejestry.Helpers.Produkty)FormatterServices.GetUninitializedObject(typeof(bralaVik.Rejestry.Helpers.Produkty));
                produkty.PolePaczki = "Pole1";
                produkty.PoleSpedytor = "Pole2";
                using (var form = new a_paczka(sql.ConnStr, sql.ConnStr, "13", "erp", "Przelew", null)
                {
                    IdProgramu = 3, IdUstawienia = 4, uProdukty = produkty, IdFirmy = 0, evLog = new bralaVik.Helpers.New.EventLogHelper(sql.ConnStr, 4, " #Centrum# ", false, true)
                })
                {
                    form.Show();
                    Assert.Contains("LaterAddToERP = 1", Sent(sql, "FROM waybills"));
                    Assert.Empty((System.Collections.ICollection)Run(form, "WyslijDoERP"));

                    string select = Sent(sql, "[LaterAddToERP]");
                    Assert.Contains("[Setting] = @p__linq__0", select);
                    Answer(sql, select.Substring(select.IndexOf("SELECT", StringComparison.Ordinal), 40), () => EntityRow(select, typeof(ixraLio.Parcel.model.waybill),
                        new Dictionary<string, object> { { "Id", 12L }, { "DocumentId", 310 }, { "DocumentNumber", "ZO 7/2024" }, { "TrackingNumber", "PX123" }, { "FlagId", 2 }, { "ShippingERP", 3 }, { "LaterAddToERP", true }, { "Setting", 4 }, { "TypePrinter", 0 }, { "IsReturn", false } }));
                    Answer(sql, "UPDATE ZAMOWIENIE SET NUMER_PRZESYLKI", () => Changed(1));   // WAPRO MAG holds order 310

                    var orders = ((IEnumerable<ixraLio.Parcel.Formatki.UniversalControl.Order>)Run(form, "WyslijDoERP")).ToList();
                    var order = Assert.Single(orders);
                    Assert.Equal(310, order.Id);
                    Assert.Equal("PX123", order.TrackingNumber);
                    Assert.Equal(2, order.ChangeFlag);
                    Assert.Equal(3, order.ChangeShippingERP);
                    Assert.True(order.IsSent);

                    // WAPRO MAG (Fabryka.GetZamowienia(3)): the order's flag read, then written, then its parcel number.
                    Assert.Contains("@id", Sent(sql, "SELECT TOP 1 ID_FLAGI FROM FLAGI_STAN"));
                    string flaga = Sent(sql, "UPDATE FLAGI_STAN SET ID_FLAGI = @flaga");
                    Assert.Contains("Dodanie listu przewozowego", Ansi(flaga));
                    Assert.True(order.AddFlag);
                    Assert.Contains("Flaga: 2", order.Message);
                    string przesylka = Sent(sql, "UPDATE ZAMOWIENIE SET NUMER_PRZESYLKI = @numer");
                    Assert.Contains("@dostawcaId", przesylka);
                    Assert.Contains("PX123", Ansi(przesylka));
                    Assert.True(order.AddWayBill);
                }
                foreach (var w in wartosci) login.GetProperty(w.Key).SetValue(null, null);
            }
        }

        [Fact]
        public void Parowanie_WritesTheErpProductAndWithSyncItsPriceAndStock()
        {
            using (var sql = new TdsLoginServer())
            {
                Answer(sql, "FROM allegro_aukcje WHERE au_Sklep", () => Table(
                    new[] { "au_Id", "au_Aukcja", "au_Symbol", "au_Subiekt", "au_Cena", "au_Ilosc", "au_Zakonczona", "au_DataKoniec" },
                    new[] { typeof(long), typeof(long), typeof(string), typeof(int), typeof(decimal), typeof(int), typeof(bool), typeof(DateTime) },
                    new object[] { 9L, 123456L, "ABC-1", DBNull.Value, 10m, 1, false, DBNull.Value }));
                Answer(sql, "906292", () => Table(new[] { "ap_Subiekt", "Symbol", "Cena", "Ilosc" }, new[] { typeof(int), typeof(string), typeof(decimal), typeof(int) },
                    new object[] { 55, "ABC-1", 19.99m, 3 }));
                Answer(sql, "UPDATE [dbo].[allegro_aukcje]", () => Changed(1));
                var allegro = (bralaVik.Rejestry.Helpers.Allegro)FormatterServices.GetUninitializedObject(typeof(bralaVik.Rejestry.Helpers.Allegro));
                allegro.DownloadEnded = true;   // Form1: "Synchronizować stany i ceny?" yes

                using (var form = new a_parowanie(sql.ConnStr, sql.ConnStr, "13", "erp", "Przelew")
                {
                    IdUstawienia = 4, SKUs = new List<string>(), NotExists = true, czyAsortymentowe = true, FirmaId = 1, MagazynId = 2, IdProgramu = 3, uAllegro = allegro
                })
                {
                    form.Show();
                    Assert.Contains("au_Subiekt IS NULL", Sent(sql, "FROM allegro_aukcje WHERE au_Sklep"));   // only the unpaired ones
                    Run(form, "Paruj");
                    Assert.Contains("@czyAsortymentowe", Sent(sql, "906292"));
                    string select = Sent(sql, "FROM [dbo].[allegro_aukcje]");
                    Answer(sql, select.Substring(select.IndexOf("SELECT", StringComparison.Ordinal), 40), () => EntityRow(select, typeof(allegro_api.Models.allegro_aukcje),
                        new Dictionary<string, object> { { "au_Id", 9L }, { "au_Sklep", 4 }, { "au_Aukcja", 123456L }, { "au_Symbol", "ABC-1" }, { "au_Cena", 10m }, { "au_Ilosc", 1 } }));

                    Assert.Equal(1, Run(form, "Paruj"));
                    string update = Sent(sql, "UPDATE [dbo].[allegro_aukcje]");
                    Assert.Contains("[au_Subiekt] = @", update);
                    Assert.Contains("[au_Cena] = @", update);
                    Assert.Contains("[au_Ilosc] = @", update);
                    Assert.Contains("WHERE ([au_Id] = @", update);
                }
            }
        }

        [Fact]
        public void Zmapowane_LoadsAndSoDeletesOnlyTheShopsPairedOffers()
        {
            using (var sql = new TdsLoginServer())
            using (var form = new a_zmapowane(sql.ConnStr) { SklepId = 4 })
            {
                // The worker's run as F5, or F8 before its delete, starts it.
                form.GetType().GetMethod("bWLoad_DoWork", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, null });
                string select = Sent(sql, "FROM [dbo].[allegro_aukcje]");
                Assert.Contains("[au_Sklep] = @p__linq__0", select);
                Assert.Contains("[au_Subiekt] IS NOT NULL", select);   // an offer not paired with an ERP product stays out
            }
        }

        [Fact]
        public void Generator_WritesAVirtualProductWithItsPartsFromAnErpSet()
        {
            using (var sql = new TdsLoginServer())
            {
                Answer(sql, "902782", () => Table(new[] { "ID_ARTYKULU", "INDEKS_KATALOGOWY", "NAZWA" }, new[] { typeof(int), typeof(string), typeof(string) },
                    new object[] { 15, "ZESTAW-1", "Zestaw prezentowy" }));
                Answer(sql, "903190", () => Table(new[] { "ID_ARTYKULU", "INDEKS_KATALOGOWY", "ILOSC" }, new[] { typeof(int), typeof(string), typeof(decimal) },
                    new object[] { 7, "KUBEK-1", 2m }));
                Answer(sql, "INSERT [dbo].[allegro_wirtualne_zestawy]", () => Table(new[] { "awz_Id" }, new[] { typeof(int) }, new object[] { 1 }));
                Answer(sql, "INSERT [dbo].[allegro_wirtualne]", () => Table(new[] { "aw_Id" }, new[] { typeof(int) }, new object[] { 41 }));

                using (var form = new a_wirtualne(sql.ConnStr, sql.ConnStr, string.Empty)
                {
                    IdProgramu = 3, IdUstawienia = 4, MagazynId = "2", KolumnaNazwa = "NAZWA", KolumnaSymbol = "INDEKS_KATALOGOWY"
                })
                {
                    form.Show();
                    Assert.Equal(1, Run(form, "Generuj"));

                    Assert.Contains("@IdKompletu", Sent(sql, "903190"));
                    string wirtualny = Sent(sql, "INSERT [dbo].[allegro_wirtualne]([");
                    Assert.Contains("ZESTAW-1", wirtualny);            // the import reads it back as "ZESTAW-1.41"
                    Assert.Contains("Zestaw prezentowy", wirtualny);
                    Assert.Contains("scope_identity()", wirtualny);
                    string czesc = Sent(sql, "INSERT [dbo].[allegro_wirtualne_zestawy]");
                    Assert.Contains("[awz_Wirtualne], [awz_Symbol]", czesc);
                }
            }
        }
    }
}
