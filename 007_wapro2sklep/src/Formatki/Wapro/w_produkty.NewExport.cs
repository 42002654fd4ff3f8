/*
 * Runs one product export on a background worker. It opens the SQL connection from ConnStr and
 * reads its settings from uProdukty and related controls. It loads attribute groups, delivery
 * statuses and the shop cache through emow2s contexts, and builds an Options object for a produkt
 * exporter. Marked products become view models in parallel, are filtered and sorted, then are sent
 * one main product at a time with its variants attached, calling Aktualizacja in batches. At the
 * end it logs skipped products, runs a final Aktualizacja, optionally hides products not updated
 * in this run, writes the returned cache back and may mail a report.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using bralaVik.Helpers;
using lormeVan.Get;
using lormeVan.Get.Query;
using lormeVan.Get.Produkty;
using ixraLio;
using ixraLio.Data.S2S;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.ERP.web;
using ixraLio.objekty.AB;
using ixraLio.objekty.ERP.wyslij;
using Newtonsoft.Json;
using Telerik.WinControls.UI;
using wapro2sklep.Helpers;
using wapro2sklep.model;
using erp = wapro2sklep.Formatki.Wapro;
using produkt = ixraLio.Eksport.produkt;
using parametry = ixraLio.Eksport.parametry;
using s2s = wapro2sklep.Formatki.Sklep;
using DictionaryShop =
    ixraLio.Eksport.Interface.Produkt.DictionaryShop;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_produkty : RadForm
    {
        public void ExportNowy(BackgroundWorker worker)
        {
            // errMsg is cleared first so that a message left from an earlier run is not reported
            // for this one. The AddOnlyNewProduct path below may overwrite it with the result of
            // loading features.
            errMsg = string.Empty;
            try
            {
                // The connection stays open for the whole send loop because
                // EksportProduktPrzetworz receives it for every product and variant. The using
                // block disposes it even when a cancellation request returns early from inside the
                // loop.
                using (var connWapro = new SqlConnection(ConnStr))
                {
                    connWapro.Open();
                    if (connWapro.State == ConnectionState.Open)
                    {
                        var wKlient = new ExportScope();
                        wKlient.form = this;
                        // IleSlepy is the batch size used in the modulo test of the send loop. A
                        // value of 0 is replaced with 200, so the modulo can never divide by zero.
                        var IleSlepy = uProdukty.IleSzybka;
                        if (IleSlepy == 0) IleSlepy = 200;
                        var wPro = Fabryka.GetProdukt(IdProgramu);
                        var znacznikID = wPro.getZnacznik(uProdukty.WyborZnacznika.ToString());
                        var textWy = uObrazki.TekstWyklucz;

                        var mapkaKatAsort = uProdukty.MapKatAsort;
                        var iZamienionaCenaFi = 100;
                        var suffix = uObrazki.TekstSuffix;
                        var caDos = uProdukty.cbProdDostCzas;
                        var caNie = uProdukty.cbProdNieCzas;
                        var caDosI = uProdukty.mTxtProdDostIle;
                        var caNieI = uProdukty.mTxtProdNieIle;
                        wKlient.addQty1000 = uProdukty.AddQty1000;

                        // The run start time goes into two fields. PaczkaAktualizowanych is a hash
                        // of the current tick count, so each run gets its own batch key, which is
                        // passed on as Options.PaczkaSK and to the mail report.
                        dataEksportu = DateTime.Now;
                        _exportStartTime = DateTime.Now;
                        PaczkaAktualizowanych = plik.HashString(DateTime.Now.Ticks.ToString());

                        // UstawDate is taken one minute before the start. It is the cutoff later
                        // handed to Ukrywanie, so items touched at the very start of this run are
                        // not treated as outdated.
                        var UstawDate = DateTime.Now;
                            UstawDate = UstawDate.Add(new TimeSpan(0, -1, 0));
                        var porownaj = true;
                        var lAtrybuty_ = new List<grupaAtrybutow>();
                        if (exportAtrybutu)
                        {
                            // Both SQL texts are configuration templates keyed by IdProgramu. The
                            // first gets IdUstawienia as {0} and jakieMagazyny as {1}; the second
                            // gets only jakieMagazyny as {0}.
                            var query = string.Format(ConfigurationManager.GetWartosc(IdProgramu,
                                    "mOdmSQLAtrybuty"), IdUstawienia.ToString(), this.jakieMagazyny);

                            var query2 = string.Format(ConfigurationManager.GetWartosc(IdProgramu,
                                "mOdmSQLAtrybuty2"), this.jakieMagazyny);
                            
                            using (var emoS2sEntity3 = new emow2s(ConnEmo.ConnectionString))
                            {
                                // Each feature row of this shop setting (c_Sklep equal to
                                // IdUstawienia) becomes a grupaAtrybutow with its id, name and
                                // group. The list is later given to the produkt constructor as
                                // GrupaAtrybutow.
                                foreach (var cecha in emoS2sEntity3.cechy.Where(x=>x.c_Sklep == IdUstawienia))
                                {
                                    var atry = new grupaAtrybutow()
                                    {
                                        Id = cecha.c_Id,
                                        Atrybut = cecha.c_Nazwa,
                                        Grupa = cecha.c_Grupa
                                    };
                                    lAtrybuty_.Add(atry);
                                }
                            }
                        }

                        wKlient.availabilityField = uProdukty.AvailabilityField;
                        // lCzasRealizacji starts as an empty list, so it is never null when
                        // availabilityField is off. Only when that field is on is it filled with
                        // the product statuses of this shop setting.
                        wKlient.lCzasRealizacji = new List<statusy_produktu>();
                        if (wKlient.availabilityField)
                        {
                            using (var emoS2sEntity3 = new emow2s(ConnEmo.ConnectionString))
                            {
                                wKlient.lCzasRealizacji = emoS2sEntity3.statusy_produktu.Where(x=>x.stp_Sklep == IdUstawienia).ToList();
                            }
                        }

                        using (var emoS2sEntity3 = new emow2s(ConnEmo.ConnectionString))
                        {
                            foreach (var cecha in emoS2sEntity3.cechy.Where(x => x.c_Sklep == IdUstawienia))
                            {
                                var atry = new grupaAtrybutow()
                                {
                                    Id = cecha.c_Id,
                                    Atrybut = cecha.c_Nazwa,
                                    Grupa = cecha.c_Grupa
                                };
                                lAtrybuty_.Add(atry);
                            }
                        }

                        var symbolToId = uProdukty.SymbolToId;
                        var symbolFk = uProdukty.SklepSymbolFK;
                        var bezPromocji = uProdukty.SklepBezPromocji;
                        var tylkoStan = uProdukty.SklepTylkoStan;
                        var updateSameSKU = uProdukty.SklepUpdateSameSKU;

                        // Options gathers every switch the produkt exporter reads. CzyAktualizowac
                        // holds two sets of flags: the full-update fields (Nazwa, Opis, Cena and
                        // so on) and the quick-update fields ending in Szybka.
                        // czyAktualizowacProduktySklep is the negation of
                        // Aktualizacja_produkty_sklep, and gradacjaUsun is always false here.
                        var _OptionsKT = new Options
                        {
                            SendShortDescriptioBaseLinker = uProdukty.SendShortDescriptionBaseLinker,
                            CacheVariantProduct = uProdukty.CacheVariantProduct,
                            CacheProduct = uProdukty.CacheProduct,
                            CzyPorownanieCache = uProdukty.CzyPorownanieCache,
                            AddNameToAddDescription1 = uProdukty.AddNameToAddDescription1,
                            GroupCheck = this.GroupCheck,
                            EnableUrlEncode = uProdukty.EnableUrlEncode,
                            czyAktualizowacProduktySklep = !uProdukty.Aktualizacja_produkty_sklep,
                            CzyCenaBrutto = aktEksportBrutto,
                            gradacjaUsun = false,
                            imgUsun = usunImg,
                            PaczkaSK = this.PaczkaAktualizowanych,
                            PromocjaBezGlownej = PromocjaBezGlownej,
                            SendAtrybuty = exportAtrybutu,
                            SymbolToId = symbolToId,
                            TylkoStan = tylkoStan,
                            ukryjNiezaktualizowane = ukryjNiezaktualizowane,
                            SymbolFK = symbolFk,
                            updateSameSKUProducts = updateSameSKU,
                            bezPromocji = bezPromocji,
                            CzyDebugMode = uProdukty.DebugMode,
                            KodCNJakoGabaryt = uProdukty.SendCNAsDimension,
                            CzyWymusicSzukanieProduktowPoEAN = uProdukty.SzukajPoKodzieKreskowymProdukty,
                            CzyAktualizowac = new CzyAktualizowac
                            {
                                Cena = uProdukty.CzyCena,
                                CenaSRP = uProdukty.CzyCenaSRP,
                                CzasDostepnosci = uProdukty.CzyCzasDostepnosci,
                                Dostepnosc = uProdukty.CzyDostepnosc,
                                EAN = uProdukty.CzyEAN,
                                JM = uProdukty.CzyJM,
                                Kategoria = uProdukty.CzyKategoria,
                                UsunKategorie = uProdukty.UsunKategorie,

                                KrotkiOpis = uProdukty.CzyKrotkiOpis,
                                Nazwa = uProdukty.CzyNazwa,
                                Opis = uProdukty.CzyOpis,
                                Producent = uProdukty.CzyProducent,
                                SEO = uProdukty.CzySEO,
                                Stan = uProdukty.CzyStan,
                                VAT = uProdukty.CzyVAT,
                                Wage = uProdukty.CzyWaga,
                                Widocznosc = uProdukty.CzyWidocznosc,
                                Wymiary = uProdukty.CzyWymiary,
                                Priorytet = uProdukty.CzyPriorytety,
                                AdditionalOptions = uProdukty.CzyDodatkoweOpcjeProduktu,

                                VATSzybka = uProdukty.CzyVATSzybka,
                                CenaSzybka = uProdukty.CzyCenaSzybka,
                                SRPSzybka = uProdukty.CzySRPSzybka,
                                StanSzybka = uProdukty.CzyStanSzybka,
                                WidokSzybka = uProdukty.CzyWidokSzybka,
                                StatusSzybka = uProdukty.CzyStatusSzybka,
                                CzasSzybka = uProdukty.CzyCzasSzybka,
                                Polecany = uProdukty.CzyPolecany
                            },
                            CzySEO = uProdukty.CzySEOERP,
                            EksportujPKWIU = uProdukty.EksportujPKWIU
                        };

                        // DSI is the stored shop cache for this setting, passed to the exporter as
                        // CacheFromERP. Every entry starts with IsUpdated false. Typ is cast
                        // straight from the stored number to TypDictionary.
                        var DSI = new List<DictionaryShop>();
                        using (var emoS2sEntity1 = new emow2s(ConnEmo.ConnectionString))
                        {
                            DSI = emoS2sEntity1.CacheShops.Where(x => x.Settings == this.IdUstawienia).Select(x =>
                                new DictionaryShop()
                                {
                                    Id = x.ShopId,
                                    Name = x.Name,
                                    AdditionalInformation = x.AdditionalInformation,
                                    ParentId = x.ParentId,
                                    ParentSKU = x.ParentSKU,
                                    SKU = x.SKU,
                                    Typ = (TypDictionary)x.Typ,
                                    IsUpdated = false,
                                    Updated = x.Updated,
                                    Json = x.Json
                                }).ToList();
                        }

                        // A non-blank CoAktualizowac overrides the checkbox choices. Every quick
                        // and full update flag is first set to false, then switched back on only
                        // by an ordinal, case-sensitive substring match. When CoAktualizowac is
                        // blank, the values from uProdukty stay as they are.
                        if (!string.IsNullOrWhiteSpace(CoAktualizowac))
                        {
                            _OptionsKT.CzyAktualizowac.VATSzybka = false;
                            _OptionsKT.CzyAktualizowac.CenaSzybka = false;
                            _OptionsKT.CzyAktualizowac.SRPSzybka = false;
                            _OptionsKT.CzyAktualizowac.StanSzybka = false;
                            _OptionsKT.CzyAktualizowac.WidokSzybka = false;
                            _OptionsKT.CzyAktualizowac.StatusSzybka = false;
                            _OptionsKT.CzyAktualizowac.CzasSzybka = false;
                            _OptionsKT.CzyAktualizowac.Polecany = false;

                            // The matches overlap. "VAT" enables both VATSzybka and the full VAT
                            // flag. A token containing "Cen_" also contains "Cen", and "Czas" also
                            // contains "Cza", so both matching flags come on. "Sta" and "sta" are
                            // separate tests because Contains is case-sensitive.
                            if (CoAktualizowac.Contains("VAT"))
                                _OptionsKT.CzyAktualizowac.VATSzybka = true;
                            if (CoAktualizowac.Contains("Cen"))
                                _OptionsKT.CzyAktualizowac.CenaSzybka = true;
                            if (CoAktualizowac.Contains("con RP"))
                                _OptionsKT.CzyAktualizowac.SRPSzybka = true;
                            if (CoAktualizowac.Contains("Sta"))
                                _OptionsKT.CzyAktualizowac.StanSzybka = true;
                            if (CoAktualizowac.Contains("Wido"))
                                _OptionsKT.CzyAktualizowac.WidokSzybka = true;
                            if (CoAktualizowac.Contains("sta"))
                                _OptionsKT.CzyAktualizowac.StatusSzybka = true;
                            if (CoAktualizowac.Contains("Cza"))
                                _OptionsKT.CzyAktualizowac.CzasSzybka = true;
                            if (CoAktualizowac.Contains("Poleca"))
                                _OptionsKT.CzyAktualizowac.Polecany = true;

                            _OptionsKT.CzyAktualizowac.Nazwa = false;
                            _OptionsKT.CzyAktualizowac.Opis = false;
                            _OptionsKT.CzyAktualizowac.KrotkiOpis = false;
                            _OptionsKT.CzyAktualizowac.SEO = false;
                            _OptionsKT.CzyAktualizowac.Producent = false;
                            _OptionsKT.CzyAktualizowac.Kategoria = false;
                            _OptionsKT.CzyAktualizowac.UsunKategorie = false;
                            _OptionsKT.CzyAktualizowac.VAT = false;
                            _OptionsKT.CzyAktualizowac.JM = false;
                            _OptionsKT.CzyAktualizowac.Cena = false;
                            _OptionsKT.CzyAktualizowac.CenaSRP = false;
                            _OptionsKT.CzyAktualizowac.Stan = false;
                            _OptionsKT.CzyAktualizowac.Wage = false;
                            _OptionsKT.CzyAktualizowac.EAN = false;
                            _OptionsKT.CzyAktualizowac.Widocznosc = false;
                            _OptionsKT.CzyAktualizowac.Dostepnosc = false;
                            _OptionsKT.CzyAktualizowac.CzasDostepnosci = false;
                            _OptionsKT.CzyAktualizowac.Priorytet = false;
                            _OptionsKT.CzyAktualizowac.Wymiary = false;
                            _OptionsKT.CzyAktualizowac.AdditionalOptions = false;

                            if (CoAktualizowac.Contains("Nazwa"))
                                _OptionsKT.CzyAktualizowac.Nazwa = true;
                            if (CoAktualizowac.Contains("Opis_"))
                                _OptionsKT.CzyAktualizowac.Opis = true;
                            if (CoAktualizowac.Contains("Skrócony opis"))
                                _OptionsKT.CzyAktualizowac.KrotkiOpis = true;
                            if (CoAktualizowac.Contains("SEO"))
                                _OptionsKT.CzyAktualizowac.SEO = true;
                            if (CoAktualizowac.Contains("Produ"))
                                _OptionsKT.CzyAktualizowac.Producent = true;
                            if (CoAktualizowac.Contains("Kate"))
                                _OptionsKT.CzyAktualizowac.Kategoria = true;
                            if (CoAktualizowac.Contains("Usuń kate"))
                                _OptionsKT.CzyAktualizowac.UsunKategorie = true;
                            if (CoAktualizowac.Contains("VAT"))
                                _OptionsKT.CzyAktualizowac.VAT = true;
                            if (CoAktualizowac.Contains("JM"))
                                _OptionsKT.CzyAktualizowac.JM = true;
                            if (CoAktualizowac.Contains("Cen_"))
                                _OptionsKT.CzyAktualizowac.Cena = true;
                            if (CoAktualizowac.Contains("RP_"))
                                _OptionsKT.CzyAktualizowac.CenaSRP = true;
                            if (CoAktualizowac.Contains("okości"))
                                _OptionsKT.CzyAktualizowac.Stan = true;
                            if (CoAktualizowac.Contains("y_ј"))
                                _OptionsKT.CzyAktualizowac.Wage = true;
                            if (CoAktualizowac.Contains("EAN"))
                                _OptionsKT.CzyAktualizowac.EAN = true;
                            if (CoAktualizowac.Contains("Widoc"))
                                _OptionsKT.CzyAktualizowac.Widocznosc = true;
                            if (CoAktualizowac.Contains("Dostę"))
                                _OptionsKT.CzyAktualizowac.Dostepnosc = true;
                            if (CoAktualizowac.Contains("Czas"))
                                _OptionsKT.CzyAktualizowac.CzasDostepnosci = true;
                            if (CoAktualizowac.Contains("Prioryt"))
                                _OptionsKT.CzyAktualizowac.Priorytet = true;
                            if (CoAktualizowac.Contains("Wymiary"))
                                _OptionsKT.CzyAktualizowac.Wymiary = true;
                            if (CoAktualizowac.Contains("Dodatk"))
                                _OptionsKT.CzyAktualizowac.AdditionalOptions = true;
                        }

                        // The produkt instance is the exporter that every product and variant is
                        // handed to through Dodaj. It receives the cache, the attribute groups,
                        // the options and the event log. The worker is attached so it can see the
                        // background job.
                        var test2 = new produkt(
                            aplikacja: "emoEntity",
                            idUstawienia: IdUstawienia,
                            CacheFromERP: DSI,
                            GrupaAtrybutow: lAtrybuty_,
                            opcje: _OptionsKT,
                            uWebserwis: uWebserwis,
                            uProdukty: uProdukty,
                            connStrEmo: ConnEmo.ConnectionString,
                            evlog: evLog);

                        test2.Worker = worker;
                        test2.CzasPostoju = uProdukty.CzasPostoju;
                        test2.uObrazki = uObrazki;
                        test2.uFTP = uFTP;
                        test2.IloscDoAktualizacji = lProdukty.Where(x => przerwij).Count();
                        var ileWyslanych = 1;
                        
                        // These ExportScope settings are copied from uProdukty before any
                        // AddProduct call, because the parallel build below reads them. xProdukty
                        // is a fresh BlockingCollection for this run.
                        wKlient.maxQty = uProdukty.MaxQty;
                        wKlient.replaceMaxQty = uProdukty.ReplaceMaxQty;
                        wKlient.productReserve = uProdukty.ProductReserve;
                        wKlient.withoutVerificationEAN = uProdukty.ProductsWithOutVerificationEAN;
                        wKlient.nl2br = uProdukty.NL2BR;
                        wKlient.xProdukty = new BlockingCollection<ProductModelView>();
                        wKlient.alwaysItem = uProdukty.AlwaysItem;
                        // GetDane(false) returns shop dictionary entries. When it returns any,
                        // UpdateCache stores them before products are built. An empty result
                        // leaves the stored cache unchanged.
                        var lDictionaryShop = test2.GetDane(false);
                        
                        if (lDictionaryShop.Count > 0)
                            UpdateCache(lDictionaryShop);

                        // Only rows with znacznik true are exported. With OnlyCheckGroup, they are
                        // narrowed further to rows whose Produkt.GroupName equals GroupCheck. If
                        // OnlyCheckGroup is off but GroupCheck is set, the list is emptied, so
                        // nothing is built or sent, yet the final Aktualizacja, hiding and cache
                        // steps still run.
                        var lProd = lProdukty.Where(x => x.znacznik == true).ToList();

                        if(OnlyCheckGroup)
                            lProd = lProdukty.Where(x => x.znacznik == true && x.Produkt.GroupName == GroupCheck).ToList();
                        else if(!string.IsNullOrEmpty(GroupCheck))
                            lProd = new List<ProductViewModel>();

                        // The view models are built in parallel into wKlient.xProdukty, a
                        // BlockingCollection, which keeps concurrent adds consistent. Exceptions
                        // from a single product are logged, so that product is absent
                        // from xProdukty and later steps never see it.
                        Parallel.ForEach(lProd, dr =>
                        {
                            try
                            {
                                wKlient.AddProduct(dr);
                            }
                            catch (Exception ex)
                            {
                                if (evLog != null)
                                    evLog.WriteEntry(string.Format("Problem z przygotowaniem produktu, ex.Message: {0}", ex.Message), EventLogEntryType.Error);
                            }
                        });

                        // withoutPrice lets products with no gross price pass IsExportable.
                        // Example: for a webservice type where IsChoiceUpdated is true,
                        // metodaAktualizacji 2 and CzyCenaSzybka false give true. Once set, the
                        // later checks never set it back to false, and ZeroPrice forces it on in
                        // every case.
                        wKlient.withoutPrice = false;
                        if (s2s.s_ustawienia.IsChoiceUpdated(uWebserwis.typWebserwisu))
                        {
                            if (metodaAktualizacji == 2 && !uProdukty.CzyCenaSzybka)
                                wKlient.withoutPrice = true;
                            else if (metodaAktualizacji != 2 && !uProdukty.CzyCena)
                                wKlient.withoutPrice = true;
                        }

                        if (!s2s.s_ustawienia.IsChoiceUpdated(uWebserwis.typWebserwisu) && metodaAktualizacji == 2 && uProdukty.SklepTylkoStan)
                            wKlient.withoutPrice = true;   

                        if (uProdukty.ZeroPrice) 
                            wKlient.withoutPrice = true;

                        var groupPrices = uProdukty.GroupPrices;

                        // Only main products go into the send loop; variant rows stay in
                        // wKlient.xProdukty and are attached to their parent by SymbolRodzica below.
                        // Of those, only the ones IsExportable lets through (marked for export, with
                        // a gross price above 0 unless withoutPrice) are sent.
                        // Sorting by Symbol keeps the send order stable across runs despite the
                        // parallel build.
                        List<ProductModelView> xProdukty = wKlient.xProdukty
                                                    .Where(x=>string.IsNullOrEmpty(x.SymbolRodzica))
                                                    .Where(wKlient.IsExportable)
                                                    .OrderBy(x => x.Symbol)
                                                    .ToList();

                        #region uAddOnlyNewProduct
                        // With AddOnlyNewProduct, features are loaded once before the send loop.
                        // Their Preloads, Products and Features replace the form's fields, and
                        // Products is read inside the loop to send parameters. errMsg takes
                        // whatever message the load returned.
                        if (uProdukty.AddOnlyNewProduct)
                        {
                            this.errMsg = string.Empty;
                            var atrybuty = w_cechy.ZaladujCechy(new w_cechy.LoadInput()
                            {
                                evLog = this.evLog,
                                IdProgramu = this.IdProgramu,
                                FirmaId = this.FirmaId,
                                IdUstawienia = this.IdUstawienia,
                                uProdukty = this.uProdukty
                            });

                            this.errMsg = atrybuty.errMsg;
                            this.Preloads = atrybuty.Preloads;
                            this.Products = atrybuty.Products;
                            this.Features = atrybuty.Features;
                        }
                        #endregion


                        // The loop is sequential, so Dodaj and Aktualizacja are never called
                        // concurrently. A cancellation request is checked before each product and
                        // returns at once. That skips the final Aktualizacja, hiding, cache update
                        // and report.
                        foreach (var dr in xProdukty.OrderBy(x => x.Symbol))
                        {
                            if (worker.CancellationPending)
                                return;
                            try
                            {
                                // EksportProduktPrzetworz turns the view model into a ProduktInput
                                // and also reports, through the out parameter, which update type
                                // this product needs. That type decides when a batch is sent.
                                var produktInput = EksportProduktPrzetworz(dr, connWapro, znacznikID, caDos, caNie, caDosI, caNieI, mapkaKatAsort, suffix, textWy, iZamienionaCenaFi, groupPrices, out produkt.TypAktualizacji typAktualizacji);
                                var listaAtrybutow = new BlockingCollection<ProduktInput>();
                                // Variants are matched to the parent by SymbolRodzica equal to the
                                // parent's Symbol; a variant whose parent was not built is never
                                // sent.
                                foreach (var aProd in wKlient.xProdukty.Where(x => !string.IsNullOrEmpty(x.SymbolRodzica) && x.SymbolRodzica == dr.Symbol))
                                {
                                    // A variant is skipped and logged only when both Atrybut and
                                    // Wartosc equal string.Empty. Any other combination, including
                                    // null values, goes on to be processed.
                                    if (aProd.Atrybut == string.Empty && aProd.Wartosc == string.Empty)
                                    {
                                        if (evLog != null)
                                            evLog.WriteEntry(string.Format("Produkt {0} nie dodany. Pusty zestaw Atrybut i Wartość", aProd.Symbol), EventLogEntryType.Error);
                                    }
                                    else
                                    {
                                        var prRow = EksportProduktPrzetworz(aProd, connWapro, znacznikID, caDos, caNie, caDosI, caNieI, mapkaKatAsort, suffix, textWy, iZamienionaCenaFi, groupPrices, out produkt.TypAktualizacji typAktualizacjiAtrybutu);
                                        // Each variant keeps a link to its parent input through
                                        // RodzicAtrybutu. The parent in turn gets the variants
                                        // sorted by Wlasciwosci.p_PNcecha in
                                        // PowiazaneAtrybutyProduktowe.
                                        prRow.RodzicAtrybutu = produktInput;
                                        listaAtrybutow.Add(prRow);
                                    }
                                }

                                produktInput.PowiazaneAtrybutyProduktowe = listaAtrybutow.OrderBy(x => x.Wlasciwosci.p_PNcecha).ToList();

                                // The parent is handed to Dodaj before its variants. All variants
                                // are added with the parent's typAktualizacji, not with the type
                                // computed for each variant.
                                test2.Dodaj(produktInput, typAktualizacji);

                                foreach (var prRow in listaAtrybutow)
                                    test2.Dodaj(prRow, typAktualizacji);

                                // Aktualizacja runs right after any product whose update type is
                                // Dokladna, and otherwise every IleSlepy products. Example with
                                // IleSlepy 200: the counter starts at 1, so the 200th product in
                                // the loop triggers it, then the 400th. The counter also grows
                                // after products that threw an exception.
                                if(typAktualizacji == produkt.TypAktualizacji.Dokladna || ileWyslanych % IleSlepy == 0)
                                {
                                    test2.Aktualizacja();

                                    // CzasPostoju is passed to Thread.Sleep, so it is a pause in
                                    // milliseconds after each batch. A value of 0 or less skips
                                    // the pause.
                                    if (uProdukty.CzasPostoju > 0)
                                        Thread.Sleep(uProdukty.CzasPostoju);

                                    #region AddOnlyNewProduct
                                    // Parameters are sent only for a main product (not an
                                    // Atrybut-type input) whose update type is Dokladna. That is
                                    // exactly the case where Aktualizacja has just run for it. The
                                    // rows come from the preloaded Products with a matching Symbol
                                    // and carry dr.Id as ProduktId.
                                    if (uProdukty.AddOnlyNewProduct && ProduktInput.TypProduktu.Atrybut != produktInput.Typ && typAktualizacji == produkt.TypAktualizacji.Dokladna)
                                    {
                                        var param = new parametry(
                                            Aplikacja: "emoEntity3",
                                            IdUstawienia: IdUstawienia,
                                            uWebserwis: uWebserwis,
                                            uProdukty: uProdukty,
                                            connStrCalbetro: ConnEmo.ConnectionString
                                        );

                                        var NowaMetoda = uProdukty.NowaMetodaEksportuParametrow ? true : false;
                                        var dic = Products.Where(x => x.Symbol == dr.Symbol).Select(x => new ParametrHelper()
                                        {
                                            ProduktId = dr.Id,
                                            Symbol = x.Symbol,
                                            Parametr = x.Name,
                                            Wartosc = x.Value,
                                            IsText = x.TypeParametr
                                        }).ToList();

                                        param.Wyslij(dic, NowaMetoda);
                                    }
                                    #endregion
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors from one product, including its variants and parameter
                                // sending, are logged with the product symbol and do not stop the
                                // loop.
                                if (evLog != null)
                                    evLog.WriteEntry(string.Format("Problem z wysłaniem (load) produktu: {0}, ex.Message: {1}", dr.Symbol, ex.Message), EventLogEntryType.Error);
                            }

                            ileWyslanych++;
                        }

                        #region Null
                        // These reports cover main products left out of the send. Rows with an
                        // empty Nazwa are logged, and rows that IsMissingPrice flags are logged as
                        // having a zero gross price.
                        IEnumerable<ProductModelView> nullProd = wKlient.xProdukty.Where(x => string.IsNullOrEmpty(x.SymbolRodzica) && string.IsNullOrEmpty(x.Nazwa));

                        foreach (var dr in nullProd)
                        {
                            if (evLog != null)
                                evLog.WriteEntry(string.Format("Produkt {0} nie dodany. 'Nazwa' = null", dr.Symbol), EventLogEntryType.Error);
                        }

                        foreach (var dr in wKlient.xProdukty.Where(x => string.IsNullOrEmpty(x.SymbolRodzica)).Where(wKlient.IsMissingPrice))
                        {
                            if (evLog != null)
                                evLog.WriteEntry(string.Format("Produkt {0} nie dodany. Cena brutto = 0", dr.Symbol), EventLogEntryType.Error);
                        }
                        #endregion

                        // This last Aktualizacja handles whatever was added after the last batch
                        // boundary. Example: with 450 products and batches of 200, the final 50
                        // are sent here.
                        test2.Aktualizacja();

                        // Ukrywanie gets the cutoff taken one minute before the start. It runs
                        // only when ukryjNiezaktualizowane is set, which is also passed to the
                        // exporter through Options.
                        if (ukryjNiezaktualizowane)
                            test2.Ukrywanie(UstawDate);

                        // UpdatenCache returns the cache entries after the send. As with GetDane,
                        // they are saved only when the list is non-empty.
                        lDictionaryShop = test2.UpdatenCache();
                        if (lDictionaryShop.Count > 0)
                            UpdateCache(lDictionaryShop);

                        connWapro.Close();

                        // The mail report goes out only when it is switched on and a recipient is
                        // set. It gets this run's batch key and the whole xProdukty collection,
                        // variants included.
                        if (uProdukty.SendMailRaport && !string.IsNullOrWhiteSpace(uSMTP.To))
                            WyslijRaport(PaczkaAktualizowanych, true, wKlient.xProdukty);
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch turns any failure, from opening the connection onward, into an
                // event log entry. The caller gets no exception, and nothing is logged when evLog
                // is null.
                if (this.evLog != null)
                    this.evLog.WriteEntry(
                        $"Aktualizacja produktów. Wystąpił następujący wyjątek: {ex.Message}",
                        EventLogEntryType.Error);
            }
        }
    }
}
