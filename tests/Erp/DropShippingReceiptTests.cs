/*
 * Drives the drop-shipping receipt routine through a session built in the test, whose managers
 * record each receipt they create. The session hands out its Managers object for every interface
 * that object implements and null for any other. Configuration, status, warehouse and customer
 * data sets are empty or null, while item 7 is found and every receipt saves. Receive passes the
 * session to the receipt object and calls AddPZ. The tests then count the recorded receipts and
 * their lines, or inspect the messages returned for the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.PolaWlasne2;
using InsERT.Moria.Sfera;
using InsERT.Moria.Waluty;
using InsERT.Moria.Wydruki;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Validation;
using lormeVan.Set.Zamowienia;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// Drop-shipped order lines received in nexo the way the orders screen does it
    /// (Fabryka.GetPZ(2).AddPZ): the receipts (PZ) saved and what the screen is told. The session is
    /// the test's own: it saves every receipt, knows item 7, and serves no transfers, so the transfer
    /// after the receipts fails.
    /// </summary>
    public class DropShippingReceiptTests
    {
        /// <summary>
        /// Serves a fixed list as query results; Pierwszy gives null when no row matches, and the
        /// first Wszystkie overload ignores the paths passed to it.
        /// </summary>
        private class Rows<T> : IDane<T> where T : class
        {
            public readonly List<T> List = new List<T>();
            public IQueryable<T> Wszystkie(params string[] dolaczanieSciezki) => List.AsQueryable();
            public IQueryable<T> Wszystkie(Expression<Func<T, bool>> warunek) => List.AsQueryable().Where(warunek);
            public IQueryable<T> WszystkieFirmy() => List.AsQueryable();
            public T Pierwszy(Expression<Func<T, bool>> warunek) => List.AsQueryable().FirstOrDefault(warunek);
        }

        /// <summary>
        /// Items and Warehouses exist only to satisfy the typed data interfaces IAsortymentyDane
        /// and IMagazynyDane with list-backed rows.
        /// </summary>
        private sealed class Items : Rows<Asortyment>, IAsortymentyDane { }

        private sealed class Warehouses : Rows<Magazyn>, IMagazynyDane { }

        /// <summary>
        /// A receipt that is its own line collection: each added item line is kept in Lines, Zapisz
        /// and Usun always report success, and Bledy is always empty.
        /// </summary>
        private sealed class Receipt : IPrzyjecieZewnetrzne, IPozycjeDokumentu
        {
            public readonly List<PozycjaDokumentu> Lines = new List<PozycjaDokumentu>();
            public DokumentPZ Dane { get; } = new DokumentPZ();
            public IPozycjeDokumentu Pozycje => this;
            /// <summary>
            /// Records the item and quantity only; the unit of measure is dropped, so the tests can
            /// count lines but not check units.
            /// </summary>
            public PozycjaDokumentu Dodaj(Asortyment asortyment, decimal ilosc, JednostkaMiaryAsortymentu jednostka)
            {
                var line = new PozycjaDokumentu { Towar = asortyment, Ilosc = ilosc };
                Lines.Add(line);
                return line;
            }
            public PozycjaDokumentu Dodaj(PozycjaDokumentu pozycjaKorygowana, decimal ilosc) => throw new NotSupportedException();
            public void Przelicz() { }
            public void WypelnijNaPodstawieZK(IEnumerable<PozycjaDokumentu> pozycje, Dokument dokument, ParametryGrupowaniaDS parametry = null) => throw new NotSupportedException();
            public bool Zapisz() => true;
            public bool Usun() => true;
            public IEnumerable<ITypedDataErrorInfo> Bledy => Enumerable.Empty<ITypedDataErrorInfo>();
            public void Dispose() { }
        }

        /// <summary>
        /// One object plays every manager the session is asked for; the default configurations and
        /// statuses are all null, and the configuration, status, warehouse, customer and currency
        /// data sets are empty.
        /// </summary>
        private sealed class Managers : IPrzyjeciaZewnetrzne, IKonfiguracje, IKonfiguracjeDaneDomyslne, IStatusyDokumentow, IStatusyDokumentowDaneDomyslne, IMagazyny, IPodmioty, IWaluty, IAsortymenty
        {
            public readonly List<Receipt> Receipts = new List<Receipt>();
            private readonly Rows<DokumentPZ> saved = new Rows<DokumentPZ>();
            private readonly Items items = new Items();
            /// <summary>
            /// Item 7 with symbol KUBEK matches the Item and SKU of every line built by Line, so
            /// the routine can find the article it receives.
            /// </summary>
            public Managers() { items.List.Add(new Asortyment { Id = 7, Symbol = "KUBEK" }); }

            IPrzyjecieZewnetrzne IPrzyjeciaZewnetrzne.Utworz(Konfiguracja konfiguracja)
            {
                var receipt = new Receipt();
                // Ids count from 1 in creation order, and the signature follows them: the second
                // receipt becomes PZ 2.
                receipt.Dane.Id = Receipts.Count + 1;
                receipt.Dane.NumerWewnetrzny = new NumerWewnetrzny { PelnaSygnatura = "PZ " + receipt.Dane.Id };
                Receipts.Add(receipt);
                // The document is listed among the saved ones at creation, before Zapisz, so later
                // queries on the receipt data see it at once.
                saved.List.Add(receipt.Dane);
                return receipt;
            }
            /// <summary>
            /// Finds the recorded receipt by reference to its document; Single throws if the
            /// document was not created here.
            /// </summary>
            IPrzyjecieZewnetrzne IPrzyjeciaZewnetrzne.Znajdz(DokumentPZ dokument) => Receipts.Single(r => r.Dane == dokument);
            IDane<DokumentPZ> IObiektyBiznesowe<DokumentPZ, IDane<DokumentPZ>>.Dane => saved;
            IKonfiguracjeDaneDomyslne IKonfiguracje.DaneDomyslne => this;
            IDane<Konfiguracja> IObiektyBiznesowe<Konfiguracja, IDane<Konfiguracja>>.Dane => new Rows<Konfiguracja>();
            public Konfiguracja PrzyjecieZewnetrzne => null;
            public Konfiguracja PrzyjecieMiedzymagazynowe => null;
            public Konfiguracja WydanieZewnetrzne => null;
            public Konfiguracja Paragon => null;
            public Konfiguracja ParagonImienny => null;
            public Konfiguracja FakturaVAT => null;
            public Konfiguracja FakturaVATZaliczkowa => null;
            public Konfiguracja FakturaVATMarza => null;
            public Konfiguracja FakturaDetaliczna => null;
            public Konfiguracja RozchodWewnetrzny => null;
            IStatusyDokumentowDaneDomyslne IStatusyDokumentow.DaneDomyslne => this;
            IDane<StatusDokumentu> IObiektyBiznesowe<StatusDokumentu, IDane<StatusDokumentu>>.Dane => new Rows<StatusDokumentu>();
            public StatusDokumentu Przychod_Odlozony => null;
            public StatusDokumentu Przychod_PrzyjetyTowar => null;
            public StatusDokumentu Rozchod_Odlozony => null;
            public StatusDokumentu Rozchod_CzesciowaRezerwacjaDostawy => null;
            public StatusDokumentu Rozchod_WydanyTowar => null;
            public StatusDokumentu Sprzedaz_BezWydania => null;
            public StatusDokumentu Sprzedaz_CzesciowaRezerwacjaDostawy => null;
            public StatusDokumentu Sprzedaz_OdlozoneWykonanie => null;
            public StatusDokumentu Sprzedaz_WydanoWykonano => null;
            /// <summary>
            /// Each call gives a new, empty warehouse set, so no warehouse lookup finds a row.
            /// </summary>
            IMagazynyDane IObiektyBiznesowe<Magazyn, IMagazynyDane>.Dane => new Warehouses();
            IDane<Podmiot> IObiektyBiznesowe<Podmiot, IDane<Podmiot>>.Dane => new Rows<Podmiot>();
            IPodmiot IPodmioty.UtworzFirme() => throw new NotSupportedException();
            IPodmiot IPodmioty.UtworzOsobe() => throw new NotSupportedException();
            IPodmiot IPodmioty.Znajdz(Podmiot podmiot) => throw new NotSupportedException();
            IPodmiot IPodmioty.Znajdz(string symbol) => throw new NotSupportedException();
            IWalutyDaneDomyslne IWaluty.DaneDomyslne => throw new NotSupportedException();
            IDane<Waluta> IObiektyBiznesowe<Waluta, IDane<Waluta>>.Dane => new Rows<Waluta>();
            IAsortymentyDane IObiektyBiznesowe<Asortyment, IAsortymentyDane>.Dane => items;
            IAsortyment IAsortymenty.Utworz() => throw new NotSupportedException();
        }

        private sealed class Session : Uchwyt
        {
            public readonly Managers Managers = new Managers();
            /// <summary>
            /// Returns the Managers object whenever it implements the requested interface and
            /// default(T) otherwise, which is null for a manager interface; this is how the session
            /// serves nothing outside the list on Managers.
            /// </summary>
            public override T PodajObiektTypu<T>() => Managers is T manager ? manager : default(T);
            public override bool ZalogujOperatora(string login, string haslo) => throw new NotSupportedException();
            public override IAsortymenty Asortymenty() => throw new NotSupportedException();
            public override IKorektyDokumentowSprzedazy KorektyDokumentowSprzedazy() => throw new NotSupportedException();
            public override IMiejscaUzyciaKontaktu MiejscaUzyciaKontaktu() => throw new NotSupportedException();
            public override IWydruki Wydruki() => throw new NotSupportedException();
            public override IPolaWlasneAdv2Accessor UtworzPolaWlasneAdv2Accessor(object encja, bool zapisywalny) => throw new NotSupportedException();
            public override void Dispose() { }
        }

        /// <summary>
        /// Builds one line of order 1001 for 2 of item 7 at price 10, received into warehouse 3;
        /// lines differ only in stockEffect, which goes to SkutekMagazynowy.
        /// </summary>
        private static DropShippingOrder Line(int stockEffect) =>
            new DropShippingOrder { OrderNumber = "1001", Distributor = "DYST", Item = 7, SKU = "KUBEK", Qty = 2, PurchasePrice = 10m, Warehouse = 3, OrderWarehouse = 1, SkutekMagazynowy = stockEffect };

        /// <summary>
        /// Gets the receipt routine from Fabryka with key 2 and gives it this session before AddPZ,
        /// so every receipt it creates is recorded in session.Managers.
        /// </summary>
        private static List<lormeVan.Set.PZ.Message> Receive(Session session, bool groupByOrder, params DropShippingOrder[] lines)
        {
            lormeVan.Set.PZ.IPZ receipts = lormeVan.Set.Fabryka.GetPZ(2);
            receipts.Conn = session;
            return receipts.AddPZ(lines.ToList(), groupByOrder);
        }

        [Fact]
        public void Lines_of_one_order_with_other_stock_effects_are_each_received_once()
        {
            Session session = new Session();

            // Both lines belong to order 1001 and grouping by order is on, yet their stock effects
            // differ, so the test expects two receipts of one line each rather than one receipt of
            // two lines.
            Receive(session, true, Line(1), Line(2));

            Assert.Equal(2, session.Managers.Receipts.Count);
            Assert.All(session.Managers.Receipts, r => Assert.Single(r.Lines));
        }

        [Fact]
        public void A_failed_transfer_is_reported_to_the_orders_screen()
        {
            Session session = new Session();

            List<lormeVan.Set.PZ.Message> result = Receive(session, true, Line(1));

            // Only the outcome is checked: at least one returned message has Valid false, not
            // which step produced it.
            Assert.Contains(result, m => !m.Valid);
        }
    }
}
