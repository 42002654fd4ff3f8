/*
 * Pushes ERP products to a shop through a webserwis-specific IProdukt sender chosen by a factory
 * and, when enabled, records the shop's ids in the produkty_sklep table. The constructor loads
 * connection settings through IGetDane and builds the sender's input. Callers queue products with
 * Dodaj, either as a quick-batch item or as a full ProduktInput for the exact path. They then call
 * Aktualizacja, which runs the exact path per product with pictures and categories, sends the
 * quick batch in one call, updates the table and clears the queues. Progress goes to the
 * BackgroundWorker, sender errors go to the event log helper, and Pobierz reads shop data back
 * into typed lists.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using bralaVik.web;
using ixraLio.DataNew;
using ixraLio.ERP;
using ixraLio.ERP.web;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Interface.ProKat;
using ixraLio.Eksport.Interface.Status;
using ixraLio.objekty.ERP.wyslij;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using Z.EntityFramework.Extensions;
using Webserwis = bralaVik.Rejestry.Helpers.Webserwis;
using static ixraLio.Eksport.Interface.Produkt.ProduktOutPut;
using static ixraLio.Helpers.DataTableToObject;
using DataTableToObject = ixraLio.Helpers.DataTableToObject;
using ProduktyPomoc = bralaVik.web.ProduktyPomoc;

namespace ixraLio.Eksport
{

    /// <summary>
    /// Instance state ties the steps together: ListaProduktow and xProdukt are the two queues that
    /// Dodaj fills and Aktualizacja empties, sWeb is the sender whose Wejscie.Produkt is swapped
    /// per product, and LicznikAktualizacji and Transfer feed the progress text.
    /// </summary>
    public class produkt
    {
        /// <summary>
        /// Products queued for the exact path. Dokladna walks this list, and Aktualizacja replaces
        /// it with an empty list afterwards.
        /// </summary>
        List<ProduktInput> ListaProduktow = new List<ProduktInput>();
        /// <summary>
        /// Quick-path package. Dodaj appends one built item per product, Szybka sends it whole, and
        /// AktualizacjaTabeliProduktySklep reads its items to copy SK values before Aktualizacja
        /// replaces it.
        /// </summary>
        ERP.paczka xProdukt = new ERP.paczka();
        /// <summary>
        /// Static, so it is shared by every instance of the class; each constructor call sets it
        /// back to null.
        /// </summary>
        private static List<produkty_sklep> CurrentProduct;
        //date time for mesure app
        DateTime dtStart;

        /// <summary>
        /// The same Options object the constructor passes into the sender's input. Pobierz reads
        /// its SKUs list to decide whether to fetch by symbol.
        /// </summary>
        public Options Opcje { get; set; }
        /// <summary>
        /// Rejestr Obrazki
        /// </summary>
        public bralaVik.Rejestry.Helpers.Obrazki uObrazki { get; set; }

        /// <summary>
        /// Rejestr FTP
        /// </summary>
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        /// <summary>
        /// Logi do eventlogu windowsa
        /// </summary>
        bralaVik.Helpers.New.EventLogHelper evLog { get; set; }
       
        /// <summary>
        /// Pobieranie danych
        /// </summary>
        IGetDane oLog;
        /// <summary>
        /// wysłanie produktów
        /// </summary>
        IProdukt sWeb;
        /// <summary>
        /// Group prices gathered from quick-path products. Szybka sends them together with xProdukt
        /// and then replaces the list, so each batch starts empty.
        /// </summary>
        List<GroupPrice> Prices { get; set; }
        public string Aplikacja { get; set; }
        public int IdUstawienia { get; set; }
        /// <summary>
        /// Number of processed products shown in the progress text. Dodaj increments it for quick
        /// items and Dokladna for each exact product; only the constructor sets it to zero.
        /// </summary>
        public int LicznikAktualizacji { get; set; }
        /// <summary>
        /// Total shown after the slash in the progress text, as in Krok 3/10. The constructor sets
        /// it to 0, and nothing else in this class assigns it.
        /// </summary>
        public int IloscDoAktualizacji { get; set; }
        /// <summary>
        /// Bytes uploaded by the FTP picture senders, added only after a successful upload.
        /// getTransfer shows this value in megabytes.
        /// </summary>
        public long Transfer { get; set; }
        public int CzasPostoju { get; set; }
        /// <summary>
        /// Must be set before Dodaj is called with the quick type and before Aktualizacja, because
        /// both call ReportProgress and Dokladna reads CancellationPending. A null Worker throws
        /// NullReferenceException there, and BackgroundWorker throws InvalidOperationException from
        /// ReportProgress when WorkerReportsProgress is false.
        /// </summary>
        public BackgroundWorker Worker { get; set; }

        /// <summary>
        /// Connection string for the ModelERP context. It is passed to the sender, the picture
        /// senders and the category exporter, and is also used directly for produkty_sklep and
        /// zdjecia_w_sklepie.
        /// </summary>
        string ConnStrEmo;

        /// <summary>
        /// Order matters here: settings must be loaded into oLog before the sender is chosen,
        /// because the factory key is oLog.Webserwis and every input field is read from oLog. A log
        /// passed in is used as it is, without calling Pobierz on it, so it must already be loaded.
        /// uProdukty is dereferenced for one input flag even when log is given, so it must not be
        /// null.
        /// </summary>
        public produkt(string aplikacja, int idUstawienia, List<DictionaryShop> CacheFromERP, List<grupaAtrybutow> GrupaAtrybutow, Options opcje, Webserwis uWebserwis, Produkty uProdukty, string connStrEmo, bralaVik.Helpers.New.EventLogHelper evlog = null, IGetDane log = null)
        {
            // Registers the license with the Z.EntityFramework.Extensions library, whose
            // BulkInsert, BulkUpdate and BulkDelete calls are used further down.
            Z.EntityFramework.Extensions.LicenseManager.AddLicense(ZZZKey.licenseName, ZZZKey.licenseKey);
            CurrentProduct = null;
            ConnStrEmo = connStrEmo;
            this.evLog = evlog;


            // Start time for the elapsed-time suffix that getCzasTrwania appends to every progress
            // message.
            dtStart = DateTime.Now;
            Transfer = 0;
            LicznikAktualizacji = 0;
            Opcje = opcje;
            IloscDoAktualizacji = 0;
            this.Aplikacja = aplikacja;
            this.IdUstawienia = idUstawienia;
            this.Prices = new List<GroupPrice>();
            if (log != null)
                oLog = log;
            else
            {
                // The factory picks the settings reader by application name. Pobierz then fills it
                // with credentials, URL and webserwis type for this settings id.
                oLog = Fabryka.PobierzDane(Aplikacja);
                oLog.Pobierz(IdUstawienia, uWebserwis, uProdukty);
            }

            // The webserwis type read from settings selects the concrete sender, and every later
            // call in this class goes through it.
            sWeb = Fabryka.WybierzProdukty(oLog.Webserwis);
            // TokenDate is null for a blank string. Any other value is parsed with DateTime.Parse
            // under the current culture, which throws FormatException on an unparsable value and
            // aborts construction.
            sWeb.Wejscie = new input()
            {
               ConnStrEmo = ConnStrEmo,
                Client_id = oLog.ClientID,
                Client_secret = oLog.ClientSecret,
                AplikacjaID = oLog.AplikacjaID,
                Url = oLog.Url,
                AuthBasic = oLog.BasicAuth,
                LoginBasic = oLog.BasicLogin,
                PwdBasic = oLog.BasicPwd,
                MagazynId = oLog.MagazynId,
                Magazyn2 = oLog.Magazyn2,
                Zrodlo = oLog.Zrodlo,
                Aplikacja = this.Aplikacja,
                IdUstawienia = this.IdUstawienia,
                Login = oLog.Login,
                Pwd = oLog.Pwd,
                GrupaAtrybutow = GrupaAtrybutow,
                Opcje = opcje,
                TokenDate = string.IsNullOrWhiteSpace(oLog.TokenDate) == true ? new DateTime?() : DateTime.Parse(oLog.TokenDate),
                Sandbox = oLog.Sandbox,
                SellyStanDostawcyJakoNull = uProdukty.SellyStanDostawcyJakoNull
            };
            sWeb.Wyjscie = new output();
            // The caller's ERP dictionary cache is handed to the sender. RemoveNotExistentProducts
            // adds ProductNotExist entries through sWeb.CacheObject, and Pobierz copies it out.
            sWeb.CacheObject = CacheFromERP;
        }

        /// <summary>
        /// Forwards to the sender with withOutProducts unchanged. Pobierz calls the same sender
        /// method itself before reading products.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts = false) => sWeb.GetDane(withOutProducts);

        /// <summary>
        /// The type decides the queue. Quick products are flattened into an ERP item at once and
        /// counted; exact products are only stored, and Aktualizacja processes them later. The
        /// quick path dereferences Stan, Wlasciwosci, Cena with Netto and Brutto, Atrybut,
        /// AtrybutyProduktu and Opis (for Uwaga), so all of them must be set.
        /// </summary>
        public void Dodaj(ProduktInput _produkt, TypAktualizacji _typ)
        {

            if (_typ == TypAktualizacji.Szybka)
            {

                if (Prices == null)
                    Prices = new List<GroupPrice>();
                // The product's own group prices, when it has any, join the batch's prices.
                if (_produkt.Prices != null && _produkt.Prices.Count > 0)
                    Prices.AddRange(_produkt.Prices);

                // Boolean flags become the strings "on" or "off", and stock drives availability.
                // With Ilosc 3, Dostepny is "on", and CzasDostepnosciTyp and
                // CzasDostepnosciWartosc take typDost and czasDost; with Ilosc 0 they take
                // typNieDost and czasNieDost. Producent and Nazwa fall back to empty when Opis is
                // null, and the bundle XML is wrapped in a CDATA section. Symbol2 carries p_PN,
                // which AktualizacjaTabeliProduktySklep later matches against the shop symbol.
                item itemProduct = new item
                {
                    VirtualHit = _produkt.Stan.VirtualHit,
                    HourNoQty = _produkt.Stan.HourNoQty,
                    HourQty = _produkt.Stan.HourQty,
                    StanFizyczny = _produkt.Stan.StanFizyczny,
                    StanWirtualny = _produkt.Stan.StanWirtualny,
                    UseDefaultNotifyQty = _produkt.Stan.UseDefaultNotifyQty,
                    DiffrentPromotionInShoper = _produkt.Wlasciwosci.DiffrentPromotionInShoper,
                    NowyZestaw = _produkt.Stan.NowyZestaw,
                    SK = _produkt.Wlasciwosci.SK,
                    SalesSixtyDays = _produkt.Stan.SalesSixtyDays,

                    Typ = (int)_produkt.Typ,
                    Sprzedano = _produkt.Stan.Sprzedano,
                    Wyprzedaz = _produkt.AtrybutyProduktu.p_Wyprzedaz,
                    Producent = _produkt.Opis != null ? _produkt.Opis.p_Producent : string.Empty,
                    Dystrybutor = _produkt.Wlasciwosci.Dystrybutor,
                    DystrybutorName = _produkt.Wlasciwosci.DystrybutorNazwa,
                    AtrybutId = (int)_produkt.Wlasciwosci.p_AtrybutId,
                    BestSeller = _produkt.AtrybutyProduktu.p_BestSeller ? "on" : "off",
                    DostawaGratis = _produkt.AtrybutyProduktu.p_DostawaGratis ? "on" : "off",
                    Nowosc = _produkt.AtrybutyProduktu.p_Nowosc ? "on" : "off",
                    Brutto1 = _produkt.Cena.Brutto.p_Cena,
                    Brutto2 = _produkt.Cena.Brutto.p_Hurt,
                    Brutto3 = _produkt.Cena.Brutto.Poziom3,
                    Brutto4 = _produkt.Cena.Brutto.Poziom4,
                    Brutto5 = _produkt.Cena.Brutto.Poziom5,
                    Brutto6 = _produkt.Cena.Brutto.Poziom6,
                    Brutto7 = _produkt.Cena.Brutto.Poziom7,
                    Brutto8 = _produkt.Cena.Brutto.Poziom8,
                    Brutto9 = _produkt.Cena.Brutto.Poziom9,
                    CechaNazwa = _produkt.Atrybut.Nazwa,
                    CechaNazwa2 = _produkt.Atrybut.Nazwa2,
                    CechaNazwa3 = _produkt.Atrybut.Nazwa3,
                    CechaNazwa4 = _produkt.Atrybut.Nazwa4,
                    CechaNazwa5 = _produkt.Atrybut.Nazwa5,
                    CechaNazwa6 = _produkt.Atrybut.Nazwa6,
                    CechaNazwa7 = _produkt.Atrybut.Nazwa7,
                    CechaNazwa8 = _produkt.Atrybut.Nazwa8,
                    CechaNazwa9 = _produkt.Atrybut.Nazwa9,
                    CechaNazwa10 = _produkt.Atrybut.Nazwa10,
                    CechaNazwa11 = _produkt.Atrybut.Nazwa11,
                    CechaNazwa12 = _produkt.Atrybut.Nazwa12,

                    CechaWartosc = _produkt.Atrybut.Wartosc,
                    CechaWartosc2 = _produkt.Atrybut.Wartosc2,
                    CechaWartosc3 = _produkt.Atrybut.Wartosc3,
                    CechaWartosc4 = _produkt.Atrybut.Wartosc4,
                    CechaWartosc5 = _produkt.Atrybut.Wartosc5,
                    CechaWartosc6 = _produkt.Atrybut.Wartosc6,
                    CechaWartosc7 = _produkt.Atrybut.Wartosc7,
                    CechaWartosc8 = _produkt.Atrybut.Wartosc8,
                    CechaWartosc9 = _produkt.Atrybut.Wartosc9,
                    CechaWartosc10 = _produkt.Atrybut.Wartosc10,
                    CechaWartosc11 = _produkt.Atrybut.Wartosc11,
                    CechaWartosc12 = _produkt.Atrybut.Wartosc12,

                    Cena = _produkt.Cena.Netto.p_Cena.ToString(),
                    CenaHurtPromo = _produkt.Cena.Netto.p_CenaHurtPromo,
                    CenaHurtPromoB = _produkt.Cena.Brutto.p_CenaHurtPromo,
                    CenaPromo = _produkt.Cena.Netto.p_CenaPromo,
                    CenaPromoB = _produkt.Cena.Brutto.p_CenaPromo,
                    CenaSRP = _produkt.Cena.Netto.p_SRP,
                    CenaSRPBrutto = _produkt.Cena.Brutto.p_SRP,
                    CzasDostepnosci = _produkt.Stan.p_CzasDostepnosci,
                    CzasDostepnosciTyp = _produkt.Stan.Ilosc > 0 ? _produkt.Stan.typDost : _produkt.Stan.typNieDost,
                    CzasDostepnosciTypJest = _produkt.Stan.typDost,
                    CzasDostepnosciTypNieMa = _produkt.Stan.typNieDost,
                    CzasDostepnosciWartosc = _produkt.Stan.Ilosc > 0 ? _produkt.Stan.czasDost : _produkt.Stan.czasNieDost,
                    CzyJestAtrybut = _produkt.Typ == ProduktInput.TypProduktu.Atrybut,
                    CzyProduktMaAtrybuty = _produkt.Wlasciwosci.czyProduktMaAtrybuty,
                    DataPromocji = _produkt.Wlasciwosci.p_DataPromocji,
                    DataPromocjiStart = _produkt.Wlasciwosci.p_DataPromocjiStart,
                    DataPromocjiHurt = _produkt.Wlasciwosci.p_DataPromocjiHurt,
                    Dostawa = _produkt.Stan.Dostawa,
                    Dostepny = _produkt.Stan.Ilosc > 0 ? "on" : "off",
                    Flaga = _produkt.Wlasciwosci.Flaga,
                    FlagaWartosc = _produkt.Wlasciwosci.FlagaWartosc,
                    Ilosc = _produkt.Stan.Ilosc.ToString(),
                    KluczObcy = _produkt.Wlasciwosci.p_KluczObcy,
                    KluczObcyRodzic = _produkt.Wlasciwosci.p_KluczObcyRodzic,
                    KodKreskowy = string.IsNullOrEmpty(_produkt.Wlasciwosci.p_kodkreskowy) == true ? string.Empty : _produkt.Wlasciwosci.p_kodkreskowy,
                    NaStart = _produkt.AtrybutyProduktu.p_Start ? "on" : "off",
                    Nazwa = _produkt.Opis != null ? _produkt.Opis.p_Nazwa : string.Empty,
                    CenaZakupu = _produkt.Cena.Netto.p_CenaZakupu,
                    CenaZakupuBrutto = _produkt.Cena.Brutto.p_CenaZakupu,
                    UsrednionaCenaZakupu = _produkt.Cena.Netto.p_UsrednionaCenaZakupu,
                    UsrednionaCenaZakupuBrutto = _produkt.Cena.Brutto.p_UsrednionaCenaZakupu,
                    Netto1 = _produkt.Cena.Netto.p_Cena,
                    Netto2 = _produkt.Cena.Netto.p_Hurt,
                    Netto3 = _produkt.Cena.Netto.Poziom3,
                    Netto4 = _produkt.Cena.Netto.Poziom4,
                    Netto5 = _produkt.Cena.Netto.Poziom5,
                    Netto6 = _produkt.Cena.Netto.Poziom6,
                    Netto7 = _produkt.Cena.Netto.Poziom7,
                    Netto8 = _produkt.Cena.Netto.Poziom8,
                    Netto9 = _produkt.Cena.Netto.Poziom9,
                    ProgramId = Convert.ToInt32(_produkt.Wlasciwosci.p_KluczObcy),
                    WysylajStanNaMagazyny = _produkt.AtrybutyProduktu.WysylajStanNaMagazyny,
                    Promocja = _produkt.AtrybutyProduktu.p_Promocja ? "on" : "off",
                    PromocjaHurt = _produkt.AtrybutyProduktu.p_PromocjaHurt ? "on" : "off",
                    Rezerwacja = _produkt.Stan.p_Rezerwacja.ToString(),
                    SklepId = _produkt.Wlasciwosci.SklepId.ToString(),
                    StatusDostepnosci = _produkt.Stan.p_StatusDostepnosci == null ? string.Empty : _produkt.Stan.p_StatusDostepnosci,
                    StatusDostepnosciId = _produkt.Stan.p_StatusDostepnosciId,
                    Symbol = _produkt.Wlasciwosci.p_KluczObcy,
                    Symbol2 = _produkt.Wlasciwosci.p_PN,
                    Symbol3 = _produkt.Wlasciwosci.p_PNcecha,
                    NumerDostawcy = _produkt.Wlasciwosci.p_NumerDostawcy,
                    SymbolRodzica = _produkt.Wlasciwosci.symbolRodzica,
                    VAT = _produkt.Cena.p_VAT,
                    VATZakupu = _produkt.Cena.p_VATZakupu,
                    VATSymbol = _produkt.Cena.p_VATSymbol,
                    VATSymbolZakupu = _produkt.Cena.p_VATSymbolZakupu,
                    Waga = _produkt.Wlasciwosci.p_Waga.ToString(),
                    Waluta = _produkt.Cena.p_Waluta,
                    Waluta2 = _produkt.Cena.p_Waluta2,
                    Waluta3 = _produkt.Cena.p_Waluta3,
                    Waluta4 = _produkt.Cena.p_Waluta4,
                    Waluta5 = _produkt.Cena.p_Waluta5,
                    Waluta6 = _produkt.Cena.p_Waluta6,
                    Waluta7 = _produkt.Cena.p_Waluta7,
                    Waluta8 = _produkt.Cena.p_Waluta8,
                    Waluta9 = _produkt.Cena.p_Waluta9,
                    Widok = _produkt.Stan.p_Widok ? "on" : "off",
                    WirtualnyId = _produkt.Wlasciwosci.p_Wirtualny,
                    Znaleziono = false,
                    SkladnikiKompletu = (new XmlDocument().CreateCDataSection(_produkt.Stan.xmlKomplet)),
                    PlanowanaDostawa = _produkt.Stan.PlanowanaDostawa,
                    PoleDodatkowe = _produkt.AtrybutyProduktu.PoleDodatkowe1,
                    PoleDodatkowe2 = _produkt.AtrybutyProduktu.PoleDodatkowe2,
                    PoleDodatkowe3 = _produkt.AtrybutyProduktu.PoleDodatkowe3,
                    PoleDodatkowe4 = _produkt.AtrybutyProduktu.PoleDodatkowe4,
                    Lokalizacja = _produkt.AtrybutyProduktu.Lokalizacja,
                    Gabaryt = _produkt.Wlasciwosci.Gabaryt,
                    Uwaga = _produkt.Opis.p_Uwaga,
                    Wysokosc = _produkt.Wlasciwosci.p_Wysokosc.ToString(),
                    Szerokosc = _produkt.Wlasciwosci.p_Szerokosc.ToString(),
                    Glebokosc = _produkt.Wlasciwosci.p_Glebokosc.ToString()
                };
                // Per-warehouse stock entries are copied only when a warehouse list exists;
                // otherwise MagXml stays as the item created it.
                if (_produkt.Stan.Magazyn != null)
                    foreach (var itm in _produkt.Stan.Magazyn.Magazyny)
                        itemProduct.MagXml.Add(itm);
                // The item waits in xProdukt until Szybka sends the whole batch in one sender
                // call.
                xProdukt.Produkty.Add(itemProduct);

                //worker
                LicznikAktualizacji += 1;

                // Builds progress text such as "Krok 3/10. Transfer: 1.50 MB, czas trwania: 0m
                // 20s". The counter itself is passed as the progress value, not as a percentage.
                var postep = string.Format("Krok {0}/{1}. Transfer: {2} MB{3}", new object[] { LicznikAktualizacji.ToString(), IloscDoAktualizacji, getTransfer(), getCzasTrwania() });
                Worker.ReportProgress(LicznikAktualizacji, postep);
            }
            //Dodaj dokładna
            else
                ListaProduktow.Add(_produkt);
        }


        /// <summary>
        /// Sends each queued product one at a time through the sender. It returns false only when
        /// the worker asks for cancellation and true otherwise. Exceptions are logged per product
        /// and the loop continues. Cancellation returns before RemoveNotExistentProducts, so
        /// products the shop reported as missing are not removed in that run.
        /// </summary>
        private bool Dokladna()
        {
            var result = true;
            string errorMessage = string.Empty;
            foreach (var product in ListaProduktow)
            {
                // Checked before each product, so a product already in progress always finishes
                // first.
                if (Worker.CancellationPending == true)
                {
                    return false;
                }
                try
                {
                    
                    // The sender works on Wejscie.Produkt, and UstawZdjecia and UstawKategorie
                    // read the same field, so it has to be set before any of them run.
                    sWeb.Wejscie.Produkt = product;

                    // Attribute rows go through SetAtrybut and pass their own PNcecha to
                    // UstawZdjecia, which then matches only the shop entry with that symbol.
                    if (product.Typ == ProduktInput.TypProduktu.Atrybut)
                    {
                        if (sWeb.SetAtrybut() == true)
                        {

                            // Pictures are sent only after the sender call succeeds, because
                            // UstawZdjecia needs a shop entry with a positive shop id in
                            // Wyjscie.Produkty and does nothing without one.
                            if (sWeb.Wejscie.Produkt.ProduktyZdjecia.Count > 0)
                                UstawZdjecia(product.Wlasciwosci.p_PNcecha);

                        }
                        else
                        {
                            // When SetAtrybut fails, the sender's messages are written as errors
                            // using the EventLogEntryType overload, which carries no symbol.
                            foreach (var itm in sWeb.evLog)
                            {
                                if (evLog != null)
                                    evLog.WriteEntry(itm.ErrMsg, EventLogEntryType.Error);
                            }
                        }
                    }
                    else
                    {
                        // For plain products, pictures and then categories are sent only after
                        // Dokladna succeeds. Each has its own try, so a picture failure still lets
                        // the categories run.
                        if (sWeb.Dokladna())
                        {
                            if (sWeb.Wejscie.Produkt.ProduktyZdjecia.Count > 0)
                            {
                                try
                                {
                                    // An empty PNCecha lets UstawZdjecia match the shop entry of
                                    // this product whatever its symbol.
                                    UstawZdjecia(string.Empty);
                                }
                                catch (Exception e)
                                {
                                    errorMessage = $"Metoda dokładna. Błąd podczas dodawania zdjęć produktu Symbol:{product.Wlasciwosci.p_PN}, Atrybut: {product.Wlasciwosci.p_PNcecha}. Opis: {e.Message}";
                                    if (evLog != null)
                                        evLog.WriteEntry(errorMessage, product.Wlasciwosci.p_PN, EventType.Error);
                                }
                            }
                            // Category assignment needs the shop id, which UstawKategorie looks up
                            // in Wyjscie.Produkty and writes into every category row.
                            if (sWeb.Wejscie.Produkt.ProduktyWKategorii.Count > 0)
                            {
                                try
                                {
                                    ErrorMsg info = UstawKategorie();
                                    if (info.Error)
                                    {
                                        errorMessage =
                                            $"Metoda dokładna. Błąd podczas dodawania kategorii produktu Symbol:{product.Wlasciwosci.p_PN}. Opis: {info.ErrMsg}";
                                        if (evLog != null)
                                            evLog.WriteEntry(errorMessage, product.Wlasciwosci.p_PN,
                                                EventType.Error);
                                    }
                                }
                                catch (Exception e)
                                {
                                    errorMessage =
                                        $"Metoda dokładna. Błąd podczas dodawania kategorii do produktu Symbol:{product.Wlasciwosci.p_PN}, Atrybut: {product.Wlasciwosci.p_PNcecha}. Opis: {e.Message}";
                                    if (evLog != null)
                                        evLog.WriteEntry(errorMessage, product.Wlasciwosci.p_PN, EventType.Error);
                                }
                            }
                        }


                        // Sender messages are written with this product's p_PN, and then the list
                        // is replaced, so the next product starts with an empty message list.
                        if (sWeb.evLog.Count > 0)
                        {
                            foreach (var itm in sWeb.evLog)
                            {
                                evLog.WriteEntry(itm.ErrMsg, product.Wlasciwosci.p_PN, itm.Type);
                            }
                            sWeb.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
                        }
                    }

                }
                catch (Exception e)
                {
                    errorMessage = $"Metoda dokładna. Błąd podczas dodawania/aktualizacji produktu Symbol:{product.Wlasciwosci.p_PN}, Atrybut: {product.Wlasciwosci.p_PNcecha}. Opis: {e.Message}";
                    if (evLog != null)
                        evLog.WriteEntry(errorMessage, product.Wlasciwosci.p_PN, EventType.Exception);
                }
                finally
                {
                    // Runs whether the product succeeded or threw, so picture bitmaps and byte
                    // buffers are released before the next product loads its own.
                    DisposeProductImages(product);
                }
                // Counted whether the product succeeded or failed, so the step number follows the
                // products handled rather than the products sent.
                LicznikAktualizacji++;
                var postep = $"Krok {LicznikAktualizacji}/{IloscDoAktualizacji}. Transfer: {getTransfer()} MB {getCzasTrwania()}";
                Worker.ReportProgress(LicznikAktualizacji, postep);
            }
            // Runs once after all products, using the NotExistInCms entries still left in the
            // sender's evLog.
            RemoveNotExistentProducts();
            return result;
        }

        /// <summary>
        /// Releases the picture memory a product holds: it disposes each bitmap, drops the byte and
        /// base64 data and empties the list, so ProduktyZdjecia.Count is 0 afterwards. A null
        /// product is ignored.
        /// </summary>
        private static void DisposeProductImages(ProduktInput produkt)
        {
            if (produkt == null)
                return;
            // The loop sets each picture's fields to null instead of removing the picture, so the
            // collection is not modified while it is enumerated; Clear runs after the loop.
            foreach (var image in produkt.ProduktyZdjecia)
            {
                if (image.Obrazek != null)
                {
                    image.Obrazek.Dispose();
                    image.Obrazek = null;
                }
                image.imgByte = null;
                image.base64 = null;
            }
            produkt.ProduktyZdjecia.Clear();
        }

        /// <summary>
        /// Returns the time since construction as a suffix that starts with a comma. Under an hour
        /// it shows minutes and seconds, for example 20 s gives ", czas trwania: 0m 20s". From an
        /// hour up to a day it shows hours and minutes, for example 1 h 10 min gives ", czas
        /// trwania: 1h 10m"; from one day on it shows days, hours and minutes. Totals use F0
        /// formatting, so they are rounded to whole units.
        /// </summary>
        private string getCzasTrwania()
        {
            var czas = DateTime.Now - dtStart;
            string komunikat = string.Empty;
            if (czas.TotalMinutes.ToString("F0") == "0")
                komunikat = string.Format(", czas trwania: {0}s", czas.Seconds);
            if (czas.TotalMinutes < 60)
                komunikat = string.Format(", czas trwania: {0}m {1}s", czas.TotalMinutes.ToString("F0"), czas.Seconds);
            else if (czas.TotalDays >= 1)
                komunikat = string.Format(", czas trwania: {0}d {1}h {2}m", czas.TotalDays.ToString("F0"), czas.Hours, czas.Minutes);
            else
                komunikat = string.Format(", czas trwania: {0}h {1}m", czas.TotalHours.ToString("F0"), czas.Minutes);
            return komunikat;
        }

        /// <summary>
        /// Converts Transfer from bytes to megabytes with two decimals. For example, 1572864 /
        /// 1048576 = 1.5, shown as "1.50" with the current culture's decimal separator.
        /// </summary>
        private string getTransfer()
        {
            decimal d = (decimal)Transfer / (1048576);
            return d.ToString("F2");
        }

        /// <summary>
        /// Uploads the current product's pictures. It finds the shop entry for Wejscie.Produkt in
        /// Wyjscie.Produkty by ERP product id and settings id, builds a webserwis-specific HTTP
        /// sender from oLog, optionally deletes the stored picture records, and sends the pictures
        /// one by one. For FTP-based types it also uploads files after each HTTP send. Each picture
        /// has its own try, so one failure does not stop the rest, and nothing happens when no
        /// entry with a positive shop id exists.
        /// </summary>
        private void UstawZdjecia(string PNCecha)
        {
            // An empty PNCecha turns off the symbol filter; with a value, only the variant whose
            // Symbol equals it matches.
            if (sWeb.Wyjscie.Produkty.Where(a => a.Produkt == this.sWeb.Wejscie.Produkt.Wlasciwosci.Produkt && a.Sklep == sWeb.Wejscie.IdUstawienia && a.IdSklepu > 0 && (PNCecha == string.Empty || a.Symbol == PNCecha)).Count() > 0)
            {

                // This query drops the positive-id filter, so it returns the first entry for the
                // product and settings, which the check above found to exist; Take(1).Single()
                // throws only when nothing matches.
                var produkt = sWeb.Wyjscie.Produkty.Where(a => a.Produkt == this.sWeb.Wejscie.Produkt.Wlasciwosci.Produkt && a.Sklep == sWeb.Wejscie.IdUstawienia && (PNCecha == string.Empty || a.Symbol == PNCecha)).Take(1).Single();
                // IdSklepuProduktu ignores the settings id and takes the first entry for the
                // product and symbol. It is passed to the FTP uploaders as their product id.
                long IdSklepuProduktu = sWeb.Wyjscie.Produkty.Where(a => a.Produkt == this.sWeb.Wejscie.Produkt.Wlasciwosci.Produkt && (PNCecha == string.Empty || a.Symbol == PNCecha)).Take(1).Single().IdSklepu;

                // The HTTP sender is created once per product and reused for every picture, and
                // atrybuty is replaced on it for each picture. All connection fields come from the
                // loaded settings.
                Interface.Obrazki.HTTP.iHTTP NewHTTP = Interface.Obrazki.Fabryka.GetHTTP(oLog.Webserwis);
                NewHTTP.App = this.Aplikacja;
                NewHTTP.auth_pwd = oLog.Pwd;
                NewHTTP.auth_user = oLog.Login;
                NewHTTP.client_id = oLog.ClientID;
                NewHTTP.Sandbox = oLog.Sandbox;
                NewHTTP.client_secret = oLog.ClientSecret;
                NewHTTP.IdUstawienia = IdUstawienia;
                NewHTTP.url = oLog.Url;
                NewHTTP.ConnStr = ConnStrEmo;
                NewHTTP.TypWebserwisu = oLog.Webserwis;
                NewHTTP.MagazynId = oLog.MagazynId;
                // With imgUsun, the stored picture records for this product's shop id are deleted
                // first, so zdjecia_w_sklepie holds no earlier rows for it when the uploads start.
                if (sWeb.Wejscie.Opcje.imgUsun)
                {
                    using (ModelERP context = new ModelERP(NewHTTP.ConnStr))
                    {
                        var ImagesToDelete = context.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == IdUstawienia && a.zws_IdProduktu == produkt.IdSklepu).ToList();

                        // For this webserwis type, records keyed by the entry's IdAtrybutu are
                        // deleted as well, but only when a PNCecha was given.
                        if (NewHTTP.TypWebserwisu == "Selly API" && produkt.IdAtrybutu > 0 && string.IsNullOrWhiteSpace(PNCecha) == false)
                        {
                            var ImagesToDelete2 = context.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == IdUstawienia && a.zws_IdProduktu == produkt.IdAtrybutu).ToList();
                            if (ImagesToDelete2 != null && ImagesToDelete2.Count > 0)
                                context.BulkDelete(ImagesToDelete2);
                        }

                        context.BulkDelete(ImagesToDelete);
                    }

                }

                // Pictures with the largest glowne value are sent first.
                var _images = sWeb.Wejscie.Produkt.ProduktyZdjecia.OrderByDescending(image => image.glowne).ToList();
                // For this webserwis type, only the first picture in that order is sent.
                if (oLog.Webserwis == "Firmao")
                {
                    _images = sWeb.Wejscie.Produkt.ProduktyZdjecia.OrderByDescending(image => image.glowne).Take(1).ToList();
                }
                foreach (Interface.Obrazki.HTTP.zdjecie _image in _images)
                {
                    try
                    {
                        var menadysznyDane = new RapImg();

                        // Variant ids depend on the webserwis type. The first type sets variantId
                        // whenever IdAtrybutu is positive. The next two also require a PNCecha,
                        // and the last of them sets cechaVariantId too.
                        if (NewHTTP.TypWebserwisu == "CSCart 4.6.x" && produkt.IdAtrybutu > 0)
                            _image.variantId = produkt.IdAtrybutu.ToString();
                        else if (NewHTTP.TypWebserwisu == "Selly API" && produkt.IdAtrybutu > 0 && string.IsNullOrWhiteSpace(PNCecha) == false)
                            _image.variantId = produkt.IdAtrybutu.ToString();
                        else if (NewHTTP.TypWebserwisu == "PrestaShop 9.x" || NewHTTP.TypWebserwisu == "PrestaShop 8.x")
                            if (produkt.IdAtrybutu > 0 && string.IsNullOrWhiteSpace(PNCecha) == false)
                            { 
                                _image.variantId = produkt.IdAtrybutu.ToString();
                                _image.cechaVariantId = produkt.IdAtrybutu.ToString();
                            }


                        // A positive variant picture id in the entry's Atrybut overrides what the
                        // type rules above set, and both ids are written even when one of them is
                        // 0.
                        if (produkt.Atrybut != null)
                        {
                            if (produkt.Atrybut.variantImage > 0 || produkt.Atrybut.cechaVariantImage > 0)
                            {
                                _image.variantId = produkt.Atrybut.variantImage.ToString();
                                _image.cechaVariantId = produkt.Atrybut.cechaVariantImage.ToString();
                            }
                        }

                        // For these types, cechaVariantId is set from IdAtrybutu after the
                        // override above, so it takes precedence over Atrybut.cechaVariantImage
                        // whenever IdAtrybutu is positive.
                        if (NewHTTP.TypWebserwisu == "Shoper REST" ||  NewHTTP.TypWebserwisu == "Shoper5" || NewHTTP.TypWebserwisu == "Click Shop")
                        { 
                            if(produkt.IdAtrybutu > 0)
                                _image.cechaVariantId = produkt.IdAtrybutu.ToString();
                        }

                        // The shop product id ties the picture to the product on the shop side.
                        _image.po_Produkt = produkt.IdSklepu.ToString();
                        
                        NewHTTP.atrybuty = _image;
                        // The size and format settings from the picture register go with every
                        // picture.
                        NewHTTP.atrybuty.TypeImageAvg = this.uObrazki.Avg;
                        NewHTTP.atrybuty.TypeImageMax = this.uObrazki.Max;
                        NewHTTP.atrybuty.TypeImageMin = this.uObrazki.Min;
                        NewHTTP.atrybuty.imgRozmiarAvg = this.uObrazki.RozmiarAvg;
                        NewHTTP.atrybuty.imgRozmiarMax = this.uObrazki.RozmiarMax;
                        NewHTTP.atrybuty.imgRozmiarMin = this.uObrazki.RozmiarMin;
                        NewHTTP.atrybuty.DebugMode = oLog.DebugMode;
                        NewHTTP.atrybuty.IdProgramu = oLog.AplikacjaID;
                        // For FTP-based types, base64 content is not sent over HTTP; the FTP step
                        // after a successful Send uploads the file instead.
                        if (Interface.Obrazki.MetodyPomocnicze.CzyFTP(oLog.Webserwis))
                            NewHTTP.atrybuty.base64 = string.Empty;

                        // This type uploads through FTP before the HTTP send, using whatever
                        // odebrane holds at that point. Its product name is cleaned by UsunZnaki
                        // and stripped of double quotes.
                        if (oLog.Webserwis == "WooCommerce")
                        {
                            Interface.Obrazki.FTP.iFTP NewFTP = Interface.Obrazki.Fabryka.GetFTP(oLog.Webserwis);

                            NewFTP.atrybuty = new Interface.Obrazki.FTP.ftpe
                            {
                                Max = bralaVik.Helpers.IntHelper.ParseString(NewHTTP.atrybuty.odebrane.max),
                                Min = bralaVik.Helpers.IntHelper.ParseString(NewHTTP.atrybuty.odebrane.min),
                                Avg = bralaVik.Helpers.IntHelper.ParseString(NewHTTP.atrybuty.odebrane.avg),
                                Id = NewHTTP.atrybuty.odebrane.po_Id,
                                Produkt = IdSklepuProduktu.ToString(),
                                prestaImg = NewHTTP.atrybuty.odebrane.rozmiary,
                                PN = sWeb.Wejscie.Produkt.Wlasciwosci.p_PN,
                                md5 = _image.md5,
                                imgKwadrat = (!this.uObrazki.Prostokat),
                                imgRozmiarAvg = this.uObrazki.RozmiarAvg,
                                imgRozmiarMax = this.uObrazki.RozmiarMax,
                                imgRozmiarMin = this.uObrazki.RozmiarMin,
                                obrazek = _image.Obrazek,
                                pngAvg = this.uObrazki.Avg,
                                pngMin = this.uObrazki.Min,
                                pngMax = this.uObrazki.Max,
                                ImgDir = _image.ImgDir,
                                KluczObcy = _image.po_KluczObcy,
                                miniaturki = NewHTTP.atrybuty.odebrane.miniaturki,
                                glowne = _image.glowne,
                                imgVM = this.uObrazki.VMmin,
                                VariantId = _image.variantId,
                                NazwaProduktu = Interface.Produkt.Magento2.UsunZnaki(NewHTTP.atrybuty.po_Nazwa, true, true, true).Replace("\"", string.Empty)
                            };
                            NewFTP.uFTP = this.uFTP;
                            NewHTTP.ConnStr = ConnStrEmo;
                            long appSendSize = 0;
                            // The uploader fills appSendSize, which is added to Transfer only on
                            // success; a failure is logged with the uploader's ErrMsg.
                            if (NewFTP.Send(ref appSendSize, ref menadysznyDane))
                            {
                                Transfer += appSendSize;
                            }
                            else
                            {
                                var errorMessage =
                                    $"Błąd przy wgrywaniu zdjęć. Symbol : {NewHTTP.atrybuty.po_Symbol}, Opis błędu: {NewFTP.ErrMsg}";
                                if (evLog != null)
                                    evLog.WriteEntry(errorMessage, NewHTTP.atrybuty.po_Symbol, EventType.Error);
                            }
                        }

                        // With Update set to 2, a picture that CheckImage reports as present is
                        // skipped. Any exception from CheckImage is logged as a warning naming the
                        // webserwis, and the picture is then sent anyway.
                        if (this.uObrazki.Update == 2)
                        {
                            try
                            {
                                if (NewHTTP.CheckImage())
                                {
                                    continue;
                                }
                            }
                            catch
                            {
                                if (evLog != null)
                                    evLog.WriteEntry($"Brak zaimplementowanej metody sprawdzającej zdjęcia dla: `{oLog.Webserwis}`", NewHTTP.atrybuty.po_Symbol, EventType.Warning);
                            }
                        }

                        // Send posts the picture. On success, the reply fields in odebrane supply
                        // the ids and sizes for the FTP upload.
                        if (NewHTTP.Send())
                        {
                            if (Interface.Obrazki.MetodyPomocnicze.CzyFTP(oLog.Webserwis))
                            {
                                // For FTP types the file goes up after the HTTP record exists. PNG
                                // pictures get 1 for all three png settings instead of the
                                // register values.
                                Interface.Obrazki.FTP.iFTP NewFTP = Interface.Obrazki.Fabryka.GetFTP(oLog.Webserwis);

                                NewFTP.atrybuty = new Interface.Obrazki.FTP.ftpe
                                {
                                    Max = bralaVik.Helpers.IntHelper.ParseString(NewHTTP.atrybuty.odebrane.max),
                                    Min = bralaVik.Helpers.IntHelper.ParseString(NewHTTP.atrybuty.odebrane.min),
                                    Avg = bralaVik.Helpers.IntHelper.ParseString(NewHTTP.atrybuty.odebrane.avg),
                                    Id = NewHTTP.atrybuty.odebrane.po_Id,
                                    Produkt = IdSklepuProduktu.ToString(),
                                    prestaImg = NewHTTP.atrybuty.odebrane.rozmiary,
                                    PN = sWeb.Wejscie.Produkt.Wlasciwosci.p_PN,
                                    md5 = _image.md5,
                                    imgKwadrat = (!this.uObrazki.Prostokat),
                                    imgRozmiarAvg = this.uObrazki.RozmiarAvg,
                                    imgRozmiarMax = this.uObrazki.RozmiarMax,
                                    imgRozmiarMin = this.uObrazki.RozmiarMin,
                                    obrazek = _image.Obrazek,
                                    pngAvg = NewHTTP.atrybuty.po_MIME == "image/png" ? 1 : this.uObrazki.Avg,
                                    pngMin = NewHTTP.atrybuty.po_MIME == "image/png" ? 1 : this.uObrazki.Min,
                                    pngMax = NewHTTP.atrybuty.po_MIME == "image/png" ? 1 : this.uObrazki.Max,
                                    ImgDir = _image.ImgDir,
                                    KluczObcy = _image.po_KluczObcy,
                                    miniaturki = NewHTTP.atrybuty.odebrane.miniaturki,
                                    glowne = _image.glowne,
                                    imgVM = this.uObrazki.VMmin,
                                    VariantId = _image.variantId,
                                    NazwaProduktu = NewHTTP.atrybuty.nazwaProduktu,
                                    CSCartCatalog = NewHTTP.atrybuty.odebrane.CSCartCatalog
                                };
                                NewFTP.uFTP = this.uFTP;
                                NewHTTP.ConnStr = ConnStrEmo;
                                long appSendSize = 0;
                                if (NewFTP.Send(ref appSendSize, ref menadysznyDane))
                                {
                                    Transfer += appSendSize;
                                }
                                else
                                {
                                    var errorMassage =
                                        $"Błąd przy wgrywaniu zdjęć. Symbol : {NewHTTP.atrybuty.po_Symbol}, Opis błędu: {NewFTP.ErrMsg}";
                                    if (evLog != null)
                                        evLog.WriteEntry(errorMassage, NewHTTP.atrybuty.po_Symbol, EventType.Error);
                                }
                            }
                            else
                            {
                                // Non-FTP types record a single report row whose SizeKB is the
                                // length of the base64 string.
                                menadysznyDane.Szczegoly.Add(new RapImgSzcz
                                {
                                    Path = string.Empty,
                                    PNG = 0,
                                    Typ = "org",
                                    Wyslane = true,
                                    SizeKB = _image.base64.Length
                                });
                            }
                        }
                        else
                        {
                            // A failed send logs every message the HTTP sender holds and then the
                            // error text returned in odebrane, if there is one.
                            if (NewHTTP.evLog != null && NewHTTP.evLog.Count > 0)
                            {
                                foreach (var itm in NewHTTP.evLog)
                                {
                                    if (evLog != null)
                                        evLog.WriteEntry(
                                            $"Błąd przy wgrywaniu zdjęć. Symbol: {NewHTTP.atrybuty.po_Symbol}, Opis błędu: {itm.ErrMsg}",
                                            NewHTTP.atrybuty.po_Symbol, EventType.Error);
                                }
                            }
                            if (!string.IsNullOrEmpty(NewHTTP.atrybuty.odebrane.errMsg))
                            {
                                var errorMessage =
                                    $"Błąd przy wgrywaniu zdjęć. Symbol: {NewHTTP.atrybuty.po_Symbol}, Opis błędu: {NewHTTP.atrybuty.odebrane.errMsg}";
                                if (evLog != null)
                                    evLog.WriteEntry(errorMessage, NewHTTP.atrybuty.po_Symbol, EventType.Error);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception for one picture is logged as Exception with its symbol,
                        // and the loop moves on to the next picture.
                        var errorMessage =
                            $"Błąd przy wgrywaniu zdjęć. Symbol : {NewHTTP.atrybuty.po_Symbol}, Opis błędu: {ex.Message}";
                        if (evLog != null)
                            evLog.WriteEntry(errorMessage, NewHTTP.atrybuty.po_Symbol, EventType.Exception);
                    }
                }
                // Called once after the loop, for senders that batch images instead of sending
                // each one at once. The entries such a sender adds to its evLog are logged here.
                int zapisane = NewHTTP.evLog != null ? NewHTTP.evLog.Count : 0;
                NewHTTP.SendCollectedImages();
                if (NewHTTP.evLog != null && evLog != null)
                {
                    // Skip(zapisane) writes only the messages added by the batch send; with 2
                    // entries before and 5 after, entries 3 to 5 are written. ToList takes a copy
                    // before writing.
                    foreach (var itm in NewHTTP.evLog.Skip(zapisane).ToList())
                        evLog.WriteEntry($"Błąd przy wgrywaniu zdjęć. Symbol: {sWeb.Wejscie.Produkt.Wlasciwosci.p_PN}, Opis błędu: {itm.ErrMsg}", sWeb.Wejscie.Produkt.Wlasciwosci.p_PN, itm.Type);
                }
            }
        }

        /// <summary>
        /// Attaches the current product to its categories in the shop. It looks up the shop entry,
        /// writes its shop id into every ProduktyWKategorii row and exports them with a
        /// webserwis-specific IProKat. It returns Error false with "OK" on success, the exporter's
        /// ErrMsg on failure, and a fixed message when no entry with a positive shop id exists.
        /// </summary>
        private ErrorMsg UstawKategorie()
        {
            // Starts as an error, so every path that does not reach a successful export reports
            // failure.
            ErrorMsg MyResult = new ErrorMsg { Error = true, ErrMsg = string.Empty };
            if (sWeb.Wyjscie.Produkty.Where(a => a.Produkt == this.sWeb.Wejscie.Produkt.Wlasciwosci.Produkt && a.Sklep == sWeb.Wejscie.IdUstawienia && a.IdSklepu > 0).Count() > 0)
            {
                // This lookup drops the positive-id filter and takes the first entry for the
                // product and settings. Its IdSklepu replaces the SklepId fallback read from the
                // input.
                var produkt = sWeb.Wyjscie.Produkty.Where(a => a.Produkt == this.sWeb.Wejscie.Produkt.Wlasciwosci.Produkt && a.Sklep == sWeb.Wejscie.IdUstawienia).FirstOrDefault();
                long id = sWeb.Wejscie.Produkt.Wlasciwosci.SklepId;
                if (produkt != null)
                    id = produkt.IdSklepu; 

                IProKat NewProKat = Fabryka.WybierzProKat(oLog.Webserwis);
                // The exporter receives only connection data and options; the product id travels
                // in each category row.
                NewProKat.Wejscie = new input
                {
                    ConnStrEmo = ConnStrEmo,
                    AplikacjaID = oLog.AplikacjaID,
                    Zrodlo = oLog.Zrodlo,
                    Login = oLog.Login,
                    Pwd = oLog.Pwd,
                    Opcje = sWeb.Wejscie.Opcje,
                    Url = oLog.Url,
                    IdUstawienia = this.IdUstawienia,
                    Sandbox = oLog.Sandbox
                };
                foreach (var prokat in sWeb.Wejscie.Produkt.ProduktyWKategorii)
                {
                    prokat.Produkt = id;
                }
                if (NewProKat.Export(sWeb.Wejscie.Produkt.ProduktyWKategorii) == false)
                {
                    MyResult.Error = true;
                    MyResult.ErrMsg = NewProKat.ErrMsg;
                }
                else
                {
                    MyResult.Error = false;
                    MyResult.ErrMsg = "OK";
                }
            }
            else
            {
                MyResult.Error = true;
                MyResult.ErrMsg = "Nie przypisano kategorii dla tego produktu.";
            }
            return MyResult;
        }

        public class RememberString
        {
            public string ConnectionStr { get; set; }
            public int Ustawienia { get; set; }
        }

        /// <summary>
        /// Cleans up after the shop reports products as missing. For NotExistInCms entries of this
        /// settings id, it deletes the matching produkty_sklep rows by SKU, and with
        /// CacheNotExistProduct it records each SKU in the cache as ProductNotExist. Exceptions are
        /// written to the log instead of being thrown, so the caller continues.
        /// </summary>
        private void RemoveNotExistentProducts()
        {
            try
            {
                if (sWeb.evLog.Where(a => a.Type == EventType.NotExistInCms && a.ShopId == IdUstawienia).Count() > 0)
                {
                    using (ModelERP context = new ModelERP(ConnStrEmo))
                    {
                        // The join starts from the in-memory message list, so it runs in memory
                        // and loads every produkty_sklep row of this shop before matching SKU to
                        // psk_Kod.
                        List<produkty_sklep> DelProduct = (from s in (sWeb.evLog.Where(a => a.Type == EventType.NotExistInCms && a.ShopId == IdUstawienia))
                                                           join t in (context.produkty_skleps.Where(a => a.psk_Sklep == IdUstawienia)) on s.SKU equals t.psk_Kod
                                                           select new { db = t }).Select(a => a.db).ToList();

                        // BulkDelete from the Z.EntityFramework.Extensions library deletes the
                        // rows at once, without SaveChanges.
                        if (DelProduct.Count > 0)
                            context.BulkDelete(DelProduct);

                    }

                    if (sWeb.Wejscie.Opcje.CacheNotExistProduct)
                    {
                        // Only entries that carry an ErpId are cached.
                        var notExitst = sWeb.evLog.Where(a => a.Type == EventType.NotExistInCms && a.ShopId == IdUstawienia && a.ErpId != null);
                        foreach (var item in notExitst)
                        {
                            if (sWeb.CacheObject == null)
                                sWeb.CacheObject = new List<DictionaryShop>();

                            // Existing entries are refreshed instead of duplicated, keyed by SKU
                            // and the ProductNotExist type.
                            var itemCache = sWeb.CacheObject.Where(a => a.Typ == TypDictionary.ProductNotExist && a.SKU == item.SKU).FirstOrDefault();
                            if (itemCache == null)
                            {
                                // The ERP id is stored negated, so ErpId 42 becomes Id -42.
                                // IsUpdated and Updated mark the entry as touched in this run.
                                sWeb.CacheObject.Add(new
                                DictionaryShop
                                {
                                    SKU = item.SKU,
                                    IsUpdated = true,
                                    Typ = TypDictionary.ProductNotExist,
                                    Updated = DateTime.Now,
                                    Id = item.ErpId == null ? new long?() : -1 * item.ErpId
                                });
                            }
                            else
                            {
                                itemCache.Updated = DateTime.Now;
                                itemCache.IsUpdated = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                evLog.WriteEntry($"Błąd przy kasowaniu produktów nieistniejących. Opis:{ex.Message}", EventType.Exception);
            }
        }

        /// <summary>
        /// Sends the whole quick batch and the gathered group prices in one sender call and returns
        /// the sender's result. The progress counter is not changed here, because Dodaj already
        /// counted each item.
        /// </summary>
        private bool Szybka()
        {
            bool result = sWeb.Szybka(this.xProdukt, this.Prices);
            // Prices is replaced, so prices from this batch are not sent again with the next one.
            this.Prices = new List<GroupPrice>();
            if (sWeb.evLog.Count > 0)
            {
                foreach (var itm in sWeb.evLog)
                {
                    evLog.WriteEntry(itm.ErrMsg, itm.SKU, itm.Type);
                }
                // RemoveNotExistentProducts reads the NotExistInCms entries from sWeb.evLog, so it
                // must run before the list is replaced.
                RemoveNotExistentProducts();
                sWeb.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
            }

            var postep = string.Format("Krok {0}/{1}. Transfer: {2} MB{3}", new object[] { LicznikAktualizacji.ToString(), IloscDoAktualizacji, getTransfer(), getCzasTrwania() });

            Worker.ReportProgress(LicznikAktualizacji, postep);
            return result;
        }

        /// <summary>
        /// Chooses the queue in Dodaj. Szybka builds an item at once for one batched call; Dokladna
        /// stores the product for sending one by one with pictures and categories.
        /// </summary>
        public enum TypAktualizacji
        {
            Dokladna = 1,
            Szybka = 2
        }

        /// <summary>
        /// Everything downloaded from the shop by Pobierz: products, variants, versions,
        /// parameters, related products, pictures, bundles and the shop's dictionary cache.
        /// </summary>
        public class Contener
        {
            public List<ProduktyPomoc.Produkty> Products { get; set; }
            /// <summary>
            /// Variant rows, filled from table 1 of the downloaded DataSet with the lista2 column
            /// renames.
            /// </summary>
            public List<ProduktyPomoc.Wariant> Warranty { get; set; }
            public List<ProduktyPomoc.Wersja> Versions { get; set; }
            public List<ProduktyPomoc.Parametry> Parameters { get; set; }
            public List<ProduktyPomoc.Powiazane> Related { get; set; }
            public List<ProduktyPomoc.Images> Images { get; set; }
            public List<ProduktyPomoc.Bundle> Bundles { get; set; }
            public List<ProduktyPomoc.DictionaryShop> CacheObject { get; set; }
        }

        /// <summary>
        /// Result of UstawKategorie. Error true means the categories were not exported, and ErrMsg
        /// holds the reason.
        /// </summary>
        public class ErrorMsg
        {
            public string ErrMsg { get; set; }
            public bool Error { get; set; }
        }

        /// <summary>
        /// Outcome of the produkty_sklep update: the rows inserted, updated and deleted. Msg is
        /// "OK" on success, the error text after an exception, and empty when the update option is
        /// off.
        /// </summary>
        public class DoneResult
        {
            public string Msg { get; set; } = string.Empty;
            public List<produkty_sklep> xUpdate { get; set; } = new List<produkty_sklep>();
            public List<produkty_sklep> xInsert { get; set; } = new List<produkty_sklep>();
            public List<produkty_sklep> xDelete { get; set; } = new List<produkty_sklep>();
        }

        /// <summary>
        /// Runs the queued work in a fixed order: exact products, then the quick batch, then the
        /// produkty_sklep update, which reads the shop entries and quick items gathered by the
        /// first two steps. The queues and the sender's output are cleared only after that, so the
        /// instance can take the next batch. The return values of Dokladna and Szybka are not used.
        /// </summary>
        public DoneResult Aktualizacja()
        {
            if (ListaProduktow.Count > 0)
                Dokladna();

            if (xProdukt.Produkty.Count > 0)
            {
                Szybka();
            }
            var result = AktualizacjaTabeliProduktySklep();

            ListaProduktow = new List<ProduktInput>();
            sWeb.Wyjscie.Produkty = new List<ProduktOutPut>();
            xProdukt = new ERP.paczka();
            return result;
        }

        /// <summary>
        /// When czyAktualizowacProduktySklep is on, mirrors the shop entries with a positive shop
        /// id into produkty_sklep. Rows matched on settings id, symbol, distributor and virtual id
        /// are updated with new objects that carry the existing psk_Id, and unmatched entries are
        /// inserted. All changes go through bulk calls on one context, and an exception is logged
        /// and returned in Msg.
        /// </summary>
        DoneResult AktualizacjaTabeliProduktySklep()
        {
            var r = new DoneResult();
            if (sWeb.Wejscie.Opcje.czyAktualizowacProduktySklep)
            {
                try
                {
                    using (ModelERP context = new ModelERP(ConnStrEmo))
                    {
                        var dbProdukty = sWeb.Wyjscie.Produkty.Where(a => a.IdSklepu > 0).ToList();
                        foreach (var itm in dbProdukty)
                        {
                            // SK comes from the quick item whose Symbol2 (p_PN) equals the shop
                            // symbol; entries without such an item keep their SK.
                            var produktERP = xProdukt.Produkty.Cast<ERP.item>().Where(a => a.Symbol2 == itm.Symbol).FirstOrDefault();
                            if (produktERP != null) itm.SK = produktERP.SK;


                        }
                        // Virtual products get their id appended to the symbol unless it is
                        // already the last dot-separated part. Symbol "ABC" with Wirtualny 3
                        // becomes "ABC.3", while "ABC.3" stays unchanged. These are the sender's
                        // own entry objects, so the new symbol also shows in Wyjscie.Produkty
                        // until Aktualizacja clears it.
                        foreach (var itm in dbProdukty.Where(a => a.Wirtualny > 0))
                        {

                            var ostatniSymbol = itm.Symbol.Split('.').LastOrDefault();
                            if (ostatniSymbol != null)
                                if (ostatniSymbol == itm.Wirtualny.ToString())
                                    continue;
                            itm.Symbol = string.Format("{0}.{1}", itm.Symbol, itm.Wirtualny);
                        }
                        // The symbol list narrows the database query through Contains, so only
                        // rows whose psk_Kod is among this run's symbols are loaded.
                        var skuProducts = dbProdukty.Select(x => x.Symbol).ToList();
                        var dbznajdz = new List<produkty_sklep>();


                        if (this.Aplikacja == "Action2osCommerce")
                        {
                            //usuń wszystkie produkty dystrybutora (bez patrzenia na id produktu w erp)
                            r.xDelete = context.produkty_skleps.Where(x => x.psk_Sklep == IdUstawienia && x.psk_Dystrybutor == 0).ToList();
                        }

                        // Null psk_Dystrybutor and psk_Wirtualny compare as 0, so an entry with
                        // Dystrybutor 0 and Wirtualny 0 matches a row that holds nulls there. The
                        // left join followed by the non-null filter keeps only the rows that
                        // matched.
                        dbznajdz = (from s in dbProdukty
                                    join t in context.produkty_skleps.Where(x => x.psk_Sklep == IdUstawienia && skuProducts.Contains(x.psk_Kod))
                                    on new { s.Sklep, s.Symbol, s.Dystrybutor, s.Wirtualny } equals new { Sklep = t.psk_Sklep.Value, Symbol = t.psk_Kod, Dystrybutor = t.psk_Dystrybutor.GetValueOrDefault(), Wirtualny = t.psk_Wirtualny.GetValueOrDefault() }
                                    into t
                                    from tt in t.DefaultIfEmpty()
                                    select new { s, db = tt }).Where(x => x.db != null).Select(n => n.db).ToList();
                        // Update rows are new objects carrying the existing psk_Id, so BulkUpdate
                        // writes every listed column from the shop entry, together with
                        // psk_Sparowany false and the current time in psk_Modyfikacja.
                        r.xUpdate = (from s in dbProdukty
                                     join t in dbznajdz on new { s.Sklep, s.Symbol, s.Dystrybutor, s.Wirtualny } equals new { Sklep = t.psk_Sklep.Value, Symbol = t.psk_Kod, Dystrybutor = t.psk_Dystrybutor.GetValueOrDefault(), Wirtualny = t.psk_Wirtualny.GetValueOrDefault() }
                                     select new { sklep = s, db = t }).Where(x => x.db != null).
                            Select(a =>
                            {
                                return new produkty_sklep
                                {
                                    psk_Id = a.db.psk_Id,
                                    psk_Atrybut = a.sklep.IdAtrybutu,
                                    psk_Cena = a.sklep.Cena,
                                    psk_Dystrybutor = a.sklep.Dystrybutor,
                                    psk_IdSklepu = a.sklep.IdSklepu,
                                    psk_Ilosc = a.sklep.Ilosc,
                                    psk_Kod = a.sklep.Symbol,
                                    psk_Modyfikacja = DateTime.Now,
                                    psk_Paczka = a.sklep.Paczka,
                                    psk_Nazwa = a.sklep.Nazwa,
                                    psk_Produkt = a.sklep.Produkt,
                                    psk_Sklep = a.sklep.Sklep,
                                    psk_Sparowany = false,
                                    psk_Status = a.sklep.Status,
                                    psk_SymbolSklepu = a.sklep.Symbol,
                                    psk_Wirtualny = a.sklep.Wirtualny,
                                    psk_SK = a.sklep.SK
                                };
                            }).ToList();
                        // The left join keeps shop entries that have no database row; those become
                        // inserts with the same column values but no psk_Id set.
                        r.xInsert = (from s in dbProdukty
                                     join t in dbznajdz on new { s.Sklep, s.Symbol, s.Dystrybutor, s.Wirtualny } equals new { Sklep = t.psk_Sklep.Value, Symbol = t.psk_Kod, Dystrybutor = t.psk_Dystrybutor.GetValueOrDefault(), Wirtualny = t.psk_Wirtualny.GetValueOrDefault() } into t
                                     from tt in t.DefaultIfEmpty()
                                     select new { sklep = s, db = tt }).Where(x => x.db == null).
                            Select(a =>
                            {
                                return new produkty_sklep
                                {
                                    psk_Atrybut = a.sklep.IdAtrybutu,
                                    psk_Cena = a.sklep.Cena,
                                    psk_Dystrybutor = a.sklep.Dystrybutor,
                                    psk_IdSklepu = a.sklep.IdSklepu,
                                    psk_Ilosc = a.sklep.Ilosc,
                                    psk_Kod = a.sklep.Symbol,
                                    psk_Modyfikacja = DateTime.Now,
                                    psk_Paczka = a.sklep.Paczka,
                                    psk_Nazwa = a.sklep.Nazwa,
                                    psk_Produkt = a.sklep.Produkt,
                                    psk_Sklep = a.sklep.Sklep,
                                    psk_Sparowany = false,
                                    psk_Status = a.sklep.Status,
                                    psk_SymbolSklepu = a.sklep.Symbol,
                                    psk_Wirtualny = a.sklep.Wirtualny,
                                    psk_SK = a.sklep.SK
                                };
                            }).ToList();


                        // Inserts run first, then updates, then deletes, and each runs only when
                        // its list is not empty.
                        if (r.xInsert.Count > 0)
                            context.BulkInsert(r.xInsert);
                        if (r.xUpdate.Count > 0)
                            context.BulkUpdate(r.xUpdate);
                        if (r.xDelete.Count > 0)
                            context.BulkDelete(r.xDelete);
                        r.Msg = "OK";
                    }
                }
                catch (Exception ex)
                {
                    string errorMessage = $"Metoda AktualizacjaTabeliProduktySklep. Błąd podczas aktualizacji produktu, Opis: {ex.Message}";
                    r.Msg = errorMessage;
                    if (evLog != null)
                        evLog.WriteEntry(errorMessage, EventType.Exception);
                }
            }
            // r.Msg stays empty when the option is off, because nothing above runs.
            return r;
        }


        /// <summary>
        /// Passes data to the sender's Ukryj only when ukryjNiezaktualizowane is on; otherwise it
        /// returns true without calling the sender.
        /// </summary>
        public bool Ukrywanie(DateTime data)
        {
            var zwrot = true;
            if (sWeb.Wejscie.Opcje.ukryjNiezaktualizowane)
                zwrot = sWeb.Ukryj(data);
            return zwrot;
        }

        /// <summary>
        /// Forwards to the sender's UpdateCache and returns its list.
        /// </summary>
        public List<DictionaryShop> UpdatenCache() => sWeb.UpdateCache();

        /// <summary>
        /// Downloads shop products. The search target and options are written into the sender
        /// first, and GetDane runs before PobierzProdukty. The returned DataSet must have at least
        /// seven tables, read by index: 0 products, 1 variants, 2 versions, 3 parameters, 4 related
        /// products, 5 images and 6 bundles.
        /// </summary>
        public Contener Pobierz(czegoSzukac czego, string nazwa, bool SymbolToId, bool NowaMetoda, bool sendAtrybuty, int pobierzProduktyNieaktualizowaneSprzedDni = 0)
        {
            Contener kontener = new Contener()
            {
                Products = new List<ProduktyPomoc.Produkty>(),
                Warranty = new List<ProduktyPomoc.Wariant>(),
                Parameters = new List<ProduktyPomoc.Parametry>(),
                Versions = new List<ProduktyPomoc.Wersja>(),
                Related = new List<ProduktyPomoc.Powiazane>()
            };
            sWeb.szukajCo = czego;
            sWeb.szukajNazwa = nazwa;
            sWeb.Wejscie.Opcje.ModRewrite = this.oLog.ModRewrite;
            sWeb.Wejscie.Sandbox = this.oLog.Sandbox;
            sWeb.Wejscie.Opcje.SendAtrybuty = sendAtrybuty;
            sWeb.Wejscie.Opcje.SymbolToId = SymbolToId;
            sWeb.Wejscie.Opcje.NowyAlgorymtPobieraniaProduktow = NowaMetoda;
            sWeb.Wejscie.Opcje.PobierzProduktyNieaktualizowaneSprzedDni = pobierzProduktyNieaktualizowaneSprzedDni;
            // Fetch by symbol is requested only when Opcje.SKUs holds at least one entry; null or
            // empty gives false.
            bool ByEANSymbol = Opcje.SKUs is null || Opcje.SKUs.Count <= 0 ? false : true;

            sWeb.GetDane(ByEANSymbol);
            DataSet ds = sWeb.PobierzProdukty();
            // Pairs the old column headers of the DataSet with the property names of
            // ProduktyPomoc.Produkty, for example "Cena netto" with CenaNetto; lista2 does the
            // same for the variant table.
            var lista = new List<Names>();
            lista.Add(new Names { New = "CenaNetto", Old = "Cena netto" });
            lista.Add(new Names { New = "CenaBrutto", Old = "Cena Brutto" });
            lista.Add(new Names { New = "CenaHurtBrutto", Old = "Cena hurt brutto" });
            lista.Add(new Names { New = "CenaHurt", Old = "Cena hurt" });
            lista.Add(new Names { New = "CenaPromo", Old = "Cena promo" });
            lista.Add(new Names { New = "CenaPromoBrutto", Old = "Cena promo brutto" });
            lista.Add(new Names { New = "CenaZakup", Old = "Cena zakup" });
            lista.Add(new Names { New = "Ilosc", Old = "Ilość" });
            lista.Add(new Names { New = "StawkaVAT", Old = "Stawka VAT [%]" });
            lista.Add(new Names { New = "KrotkiOpis", Old = "Krótki opis" });
            lista.Add(new Names { New = "SymbolzSubiektGT", Old = "Symbol z Subiekt GT" });
            var lista2 = new List<Names>();
            lista2.Add(new Names { New = "Ilosc", Old = "Ilość" });
            lista2.Add(new Names { New = "Purchase", Old = "Zakup" });
            lista2.Add(new Names { New = "SymbolzSubiektGT", Old = "Symbol z Subiekt GT" });

            kontener.Products = DataTableToObject.DataTableToList<ProduktyPomoc.Produkty>(ds.Tables[0], lista);
            kontener.Versions = DataTableToObject.DataTableToList<ProduktyPomoc.Wersja>(ds.Tables[2], null);
            kontener.Warranty = DataTableToObject.DataTableToList<ProduktyPomoc.Wariant>(ds.Tables[1], lista2);
            kontener.Parameters = DataTableToObject.DataTableToList<ProduktyPomoc.Parametry>(ds.Tables[3], null);
            kontener.Related = DataTableToObject.DataTableToList<ProduktyPomoc.Powiazane>(ds.Tables[4], null);
            kontener.Images = DataTableToObject.DataTableToList<ProduktyPomoc.Images>(ds.Tables[5], null);
            kontener.Bundles = DataTableToObject.DataTableToList<ProduktyPomoc.Bundle>(ds.Tables[6], null);
            // Sender messages take priority; the converter's static ErrMsg is written only when
            // the sender reported nothing. Nothing is written when evLog is null.
            if (evLog != null)
            {
                if (this.sWeb.evLog != null && this.sWeb.evLog.Count > 0)
                {
                    foreach (var itm in sWeb.evLog)
                    {
                        evLog.WriteEntry(itm.ErrMsg, itm.Type);
                    }
                }
                else if (!string.IsNullOrEmpty(DataTableToObject.ErrMsg))
                {
                    evLog.WriteEntry(DataTableToObject.ErrMsg, EventLogEntryType.Error);
                }
            }

            // The cache is copied field by field into the ProduktyPomoc form. CacheObject stays
            // null when the sender's cache is null or empty.
            if (sWeb.CacheObject != null && sWeb.CacheObject.Count > 0)
            {
                var cacheDictionaryShopNew = sWeb.CacheObject.Select(x => new ProduktyPomoc.DictionaryShop
                {
                    AdditionalInformation = x.AdditionalInformation,
                    Id = x.Id,
                    SKU = x.SKU,
                    ParentSKU = x.ParentSKU,
                    IsUpdated = x.IsUpdated,
                    Name = x.Name,
                    ParentId = x.ParentId,
                    Remove = x.Remove,
                    Typ = x.Typ,
                    Updated = x.Updated
                }).ToList();
                if (cacheDictionaryShopNew != null && cacheDictionaryShopNew.Count() > 0)
                    kontener.CacheObject = cacheDictionaryShopNew;
            }
            return kontener;
        }

        /// <summary>
        /// Forwards the language, symbol and name to the sender and returns its result.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            var result = sWeb.WyslijWersje(_lang, _symbol, _name);

            return result;
        }

        /// <summary>
        /// Works without an instance. It loads the settings, builds its own sender chosen by
        /// uWebserwis.typWebserwisu rather than by the loaded settings, and returns the sender's
        /// OtherSKU list. Its input has no connection string, options or attribute groups, so only
        /// the fields set here reach the sender.
        /// </summary>
        public static List<ShopStatus> OtherSKU(bralaVik.Rejestry.Helpers.Webserwis uWebserwis, bralaVik.Rejestry.Helpers.Produkty uProdukty, int IdUstawienia, string Aplikacja)
        {
            IGetDane oLog = Fabryka.PobierzDane(Aplikacja);
            oLog.Pobierz(IdUstawienia, uWebserwis, uProdukty);
            IProdukt sWeb = Fabryka.WybierzProdukty(uWebserwis.typWebserwisu);

            sWeb.Wejscie = new input
            {
                Client_id = oLog.ClientID,
                Client_secret = oLog.ClientSecret,
                AplikacjaID = oLog.AplikacjaID,
                Url = oLog.Url,
                AuthBasic = oLog.BasicAuth,
                LoginBasic = oLog.BasicLogin,
                PwdBasic = oLog.BasicPwd,
                MagazynId = oLog.MagazynId,
                Magazyn2 = oLog.Magazyn2,
                Zrodlo = oLog.Zrodlo,
                Aplikacja = Aplikacja,
                IdUstawienia = IdUstawienia,
                Login = oLog.Login,
                Pwd = oLog.Pwd,
                Sandbox = oLog.Sandbox
            };
            sWeb.Wyjscie = new output();

            return sWeb.OtherSKU();
        }
    }

}
