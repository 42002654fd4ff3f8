/*
 * Runs one export pass that writes a batch of shop orders into the ERP database and reports the
 * outcome of each order. A store object first loads the status, source, payment, delivery and
 * distributor maps. One DaneInput built from the settings is then shared by every order and partly
 * rewritten for each. Each paid order runs in its own ERP transaction: country defaults, delivery
 * lines, GUS and VIES checks, then a forward, package, status or payment update, or a full
 * document insert with shop messages. Afterwards collected drop-shipping entries become PZ
 * documents, queue rows are removed, and the report is mailed and logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using bralaVik;
using bralaVik.Helpers;
using bralaVik.web;

using ixraLio.objekty;

using System.Diagnostics;
using lormeVan.Set.Faktury;
using lormeVan.Set.Zamowienia;
using lormeVan.Set;

using calbetro.Connection.Connection.Configuration;

using wapro2sklep.model;
using bralaVik.Cryptography;
using System.Data.Entity;
using System.Transactions;
using API.Response;
using bralaVik.Rejestry.Helpers;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using bralaVik.zam.Eksport;
using System.Security.Policy;

using API.Request;
using bralaVik.ERP.Dokumenty;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.Eksport.Interface.Status;
using Telerik.WinControls.UI.Localization;
using lormeVan.Fabryczne;
using Microsoft.Win32.TaskScheduler;
using Delivery = wapro2sklep.model.Delivery;
using Source = wapro2sklep.model.Source;
using Webserwis = bralaVik.Rejestry.Helpers.Webserwis;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_zam : RadForm
    {
        /// <summary>
        /// Returns an ExportResultParam whose showReport normally holds one row for each order the
        /// loop reaches. That includes unpaid orders, orders whose database switch failed, VIES
        /// errors and orders that threw. errMsg is cleared after every order, so once the loop has
        /// ended it is empty. It carries text only when the first ERP connection cannot be opened;
        /// then it holds connect.ErrMsg and no order is processed. A cancellation through
        /// param.worker stops the loop, but the dequeue, report and log steps after it still run.
        /// </summary>
        public static ExportResultParam export(ExportParam param)
        {
            #region Log
            // errResult collects successful rows as well as failed ones, so the name refers to the
            // container only. Its errMsg field is reused as the current order's error text: ERP
            // and forwarding failures write it, the report row reads it, and the end of each
            // iteration clears it.
            ExportResultParam errResult = new ExportResultParam()
            {
                errMsg = string.Empty,
                showReport = new List<bralaVik.web.ReportViewModel>()
            };

            // db_zam reads the setting-specific maps from the store once per run. Every list
            // loaded from it below is shared by all orders in the loop. It is disposed only after
            // the ERP connection block has closed, because those lists are read until then.
            OneLoad db_zam = new OneLoad(param.IdUstawienia, param.ConnStrEmo, param.evLog);

            // When ErrorLogCmd is on, step markers are written to the event log at Critical level
            // throughout the run, so a run can be followed order by order. With it off these
            // markers are skipped, but errors, warnings and a few status notes are still written.
            if (param.uProdukty.ErrorLogCmd)
            {
                param.evLog.WriteEntry(string.Format("{0}Start", Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
            }

            // AddDebug records named checkpoints measured against param.TimeStart. The Load_Start
            // and Load_Stop pair brackets the settings and map loading, and the later Dok and
            // Dok_Stop entries bracket each order.
            AddDebug(new InputDebug()
            {
                Description =  "Load_Start",
                 Start = param.TimeStart
            });

            // input is a single object built from the product settings and passed to every
            // ImportDokumentu call in the loop. GrupaKontrahenta, PoCzymSzykacProduktuZapasowy and
            // GUS are overwritten for each order on every path before dok.Make reads them, so no
            // value from a previous order carries over. SymbolWymuszonegoKontrahenta is
            // overwritten the same way whenever the forced-symbol setting is on. Any new per-order
            // field added here needs the same treatment.
            DaneInput input = new DaneInput()
            {
                WithOutPhone = param.uProdukty.WithOutPhone,
                SkipProduction = param.uProdukty.SkipProduction,
                ReplaceCompanyName = param.uProdukty.ReplaceCompanyName,
                RozbijKosztyTransportu = param.uProdukty.RozbijKosztyTransportu,
                VatMaps = GetVatMap(param.IdUstawienia),
                CzyWymusicSymbolBezNip = param.uProdukty.CzyWymusicSymbolBezNip,
                ChangeEmail = param.uProdukty.AllowChangeEmail,
                MakeTheProductionOrder = param.uProdukty.MakeTheProductionOrder,
                StatusRemove = param.uProdukty.StatusRemove.Where(x => x > 0).ToList(),
                StatusRW = new List<int>(),
                CzyNIPName = param.uProdukty.KontrahentNIPName,
                StatusAktualizacjiProgram = param.uProdukty.StatusAktualizacjiProgram,
                CzyKodKreskowy = param.uProdukty.CzyKodKreskowyZamowienia,
                OrderUpdatePurchasePrice = param.uProdukty.OrderUpdatePurchasePrice,
                ValidateTAXNumber = param.uProdukty.ValidateTAXNumber,
                PaczkomatAdres = param.uProdukty.PaczkomatAdres,
                ExpAtrybuty = param.uProdukty.ExpAtrybut,
                ExpAtrybutyPola = param.uProdukty.ExpAtrybutPola,
                SeparatorAtrybutu = param.uProdukty.ExpAtrybut == true ? param.uProdukty.SeparatorAtrybutu : string.Empty,
                PoCzymSzykacProduktu = param.uProdukty.SklepSymbolProduktu,
                SaveMM = param.uProdukty.MM,
                ZamSklepInternetowy = param.uProdukty.ZamSklepInternetowy,
                MagazynGlowny = param.uProdukty.SubMagazyn,
                Miejsce = param.uProdukty.SubMiejsce,
                Pracownik = param.uProdukty.Pracownik,
                CzyNIPemail = param.uProdukty.KontrahentNIPmail,
                PracownikName = param.uProdukty.PracownikName,
                NowyDetal = param.uProdukty.NowyDetal,
                PustyNipDetal = param.uProdukty.PustyNipDetal,
                EdytujKontr = param.uProdukty.EdycjaKontr,
                NiedodawajProZam = param.uProdukty.NiedodawajProZam,
                BlokujZamProdukt = param.uProdukty.BlokujZamProdukt,
                PoziomCeny = param.uProdukty.PoziomCenowy.Replace("P-", string.Empty).ParseString(),
                KategoriaZam = param.uProdukty.ZamKategoria,
                SymbolToId = param.uProdukty.SymbolToId,
                AktualizujTelefon = param.uProdukty.AktualizujTelefon,
                TylkoAdresGlowny = param.uProdukty.TylkoAdresGlowny,
                FormaPlatnosci = param.uProdukty.SubPlatnosc,
                GrupaKontrahenta = param.uProdukty.KlasyfikacjaKontrahenta,
                CzyPrefiks = param.uProdukty.SubPrefix,
                SubPrefiksNazwa = param.uProdukty.SubPrefixNazwa,
                WykluczeniaSkladnikow = param.uProdukty.WykluczeniaSkladnikow,
                MiejsceMM = param.uProdukty.SubMiejsce,
                CzyBrutto = param.uProdukty.SubZamBrutto,
                KurszSubiekta = param.uProdukty.KursSubiekt,
                PlatnoscKontrahenta = param.uProdukty.KontrahentPlatnosc,
                KompletacjaZawsze = param.uProdukty.KompletacjaZawsze,
                ReservationType = param.uProdukty.ReservationType,
                CzyAtrybutMagazyn = param.uProdukty.ExpAtrybutMagazyn,
                PolePlatnosci = param.uProdukty.PolePlatnosc,
                RozbijKomplet = param.uProdukty.RozbijSkladniki,
                SzukajPoEAN = param.uProdukty.szukajPoKodzieEAN,
                CzyJednostkaSubiekta = param.uProdukty.JMzSubiekt,
                RabatUst = param.uProdukty.SubRabatKlienta,
                StatusZam = param.uProdukty.StatusPrzyjecia,
                CzyRabatLEO = param.uProdukty.RabatyLEO,
                CennikLEO = param.uProdukty.CennikLEO.Replace("C-", string.Empty).ParseString(),
                PodmienMagazyn = param.uProdukty.PodmienMagazyn,
                VATzSubiektGT = param.uProdukty.VATzSubiekt,
                WithOutVATzSubiektGT = param.uProdukty.WithOutVATzSubiektGT,
                ZamUpdate = param.ZamUpdate,
                PoziomKontrahenta = param.uProdukty.KontrahentPoziom,
                CennikKontrahenta = param.uProdukty.PoziomCenKontrahenta,
                ZamZaliczka = param.uProdukty.ZamZaliczka,
                CzyNIPUE = false,
                IdProgramu = param.idProgramu,
                IdUstawienia = param.IdUstawienia,
                EmoBaza = Form1.GetEmoDatabase(),
                PolePlatnosc = false,
                ZamBezPlatnosci = param.uProdukty.ZamBezPlatnosci,
                UslugaJednorazowaJezeliNieMa = param.uProdukty.UslugaJednorazowaJezeliNieMa,
                DaneW2S = new DaneW2S()
                {
                    FirmaId = param.FirmaId,
                    UzytkownikId = param.uProdukty.UzytkownikId,
                    PrzeliczajNaDomyslnaJednostke = param.uProdukty.PrzeliczajDomyslnaJM,
                    PrzeliczajNaGlownaJednostke = param.uProdukty.PrzeliczajNaGlownaJM,
                    W2SConnection = Form1.GetConnemoDB(0)
                },
                CzyNazwaDoSkrotu = true,
                NumeracjaNaMagazyn = param.uProdukty.NumeracjaNaMagazyn,
                GroupOrders = param.uProdukty.GroupOrders,
                DomyslnaJednostka = param.uProdukty.DomyslnaJednostka,
                CzyNieZmieniacAdresuDlaWymuszonegoKontr = param.uProdukty.CzyNieZmieniacAdresuDlaWymuszonegoKontr,
                CzyWymusicSymbolKontrahenta = param.uProdukty.CzyWymusicSymbolKontrahenta,
                SymbolWymuszonegoKontrahenta = param.uProdukty.SymbolWymuszonegoKontrahenta,
                BezSymbolu = param.uProdukty.BezSymbolu,
                QtyGreaterThanZero = param.uProdukty.QtyGreaterThanZero,
                OrdersOnlyUpdatePackage = param.uProdukty.OrdersOnlyUpdatePackage,
                FirstName = param.uProdukty.CustomerFirstName,
                CustomerField = param.uProdukty.CustomerField,
                ExceededSymbol = param.uProdukty.ExceededSymbol,
                NoCheckOryginal = param.uProdukty.NoCheckOryginal,
                CzyRabatZawyzajacyCene = param.uProdukty.CzyRabatZawyzajacyCene,
                WithoutStockOnWarehouse = param.uProdukty.NieWysylajZamowieniaJesliBrakTowaruNaMagazynie,
                WysylajPowiadomieniaKSEFEmail = param.uProdukty.WysylajPowiadomieniaKSEFEmail
            };

            #endregion
            // These lists are only read during the loop. statusy_do_wysylki drives the event
            // messages sent after each order. block_wzorce is the status map used for PDF flags
            // and status replacement. source_deliveries supplies a warehouse and classification
            // per order source. payments, allPayments and deliveries feed payment and delivery
            // matching. shopStateMaps drives value replacement for forwarded orders.
            List<status_msg> statusy_do_wysylki = db_zam.GetEvents();
            List<wapro2sklep.model.statusy> block_wzorce = db_zam.GetMapaStatus();
            List<Source> warehouseMaps = db_zam.GetSourceWarehouseMap();
            List<Source> source_deliveries = db_zam.GetSources();
            List<Payment> payments = db_zam.GetPaymentDict();
            List<Delivery> deliveries = db_zam.GetDeliveries(param.IdUstawienia);
            List<Delivery> xOutDeliveries = db_zam.GetDeliveries(param.uProdukty.Sklep_Source);
            List<ShopStateMap> shopStateMaps = db_zam.GetShopStateMaps();
            List<Payment> allPayments = db_zam.GetPayments(null);
            List<Payment> xOutPayments = db_zam.GetPayments(param.uProdukty.Sklep_Source);
            List<DistributorSearch> distributors = db_zam.GetDistributors();

            // wzorce starts empty and is filled only when at least one status map row asks for an
            // order PDF. The print step after a successful insert filters it down to order
            // templates, so when no row asks for a PDF it has nothing to choose from.
            List<lormeVan.Set.Faktury.WzorzecWydruku> wzorce = new List<WzorzecWydruku>();
            
            // sendOrderPDF holds the status map rows that have st_SendOrderPDF set. Their
            // st_SklepId values are the shop statuses that trigger an order PDF.
            List<wapro2sklep.model.statusy> sendOrderPDF = block_wzorce.Where(new Func<wapro2sklep.model.statusy, bool>(a => a.st_SendOrderPDF)).ToList();
            if (sendOrderPDF.Count > 0)
            {
                wzorce = db_zam.GetWzorce();
                // Each order whose incoming shop Status equals the st_SklepId of such a row is
                // flagged IsSendOrderFile. After its document is committed, it is printed and its
                // order message is sent again with the PDF attached. For example, if
                // st_SendOrderPDF is set on a row with st_SklepId 4, only orders arriving with
                // Status 4 are flagged.
                foreach (var order in param.lOrders)
                {
                    if (sendOrderPDF.Select(x => x.st_SklepId).Contains(order.Status))
                    {
                        order.IsSendOrderFile = true;
                    }
                }
            }

            // Płatności w programach Wapro
            List<lormeVan.Set.Faktury.ERPPayment> sourcePayments = new List<ERPPayment>();
            // Both payment lists stay empty unless B2B is active and the program id is 3. They are
            // handed to the B2B PZ step after the loop as the source and destination payment
            // dictionaries.
            List<lormeVan.Set.Faktury.ERPPayment> destinationPayments = new List<ERPPayment>();
            // param.EnableB2B ends up true only when the run flag and the B2BEnable setting are
            // both true. The else branch clears it on the param object itself, and the
            // drop-shipping step after the loop reads that value to choose between B2B and plain
            // drop shipping.
            if (param.EnableB2B && param.uProdukty.B2BEnable)
            {
                param.EnableB2B = true;
                // In B2B mode the distributor list loaded from the store is replaced by a single
                // entry whose Name and TaxID are both the B2BReseller setting. That one-entry list
                // is also placed in input.Distributors, together with the PZ warehouse, price and
                // one-to-one settings, for dok.Make.
                distributors = new List<DistributorSearch>() { 
                    new DistributorSearch() {
                        Name = param.uProdukty.B2BReseller, 
                        TaxID = param.uProdukty.B2BReseller 
                    }
                };
                input.EnableB2B = true;
                input.B2BTaxID = param.uProdukty.B2BReseller;
                input.Distributors = distributors;
                input.PZOne2One = param.uProdukty.B2Bone2one;
                input.PZPurchasePrice = param.uProdukty.B2BPurchasePrice;
                input.PZWarehouse = param.uProdukty.MagazynB2B;
                
                // Zamówienia na sklep B2B
                if (3 == param.idProgramu)
                {
                    // Destination payments are read from the B2B database named in the settings,
                    // and source payments from the ERP database the program is configured for.
                    // Both are read for param.FirmaId.
                    destinationPayments = db_zam.GetWaproPayments(param.uProdukty.B2Bdb, param.FirmaId);
                    sourcePayments = db_zam.GetWaproPayments(Form1.GetERPDatabase(), param.FirmaId);
                }
            }
            else
            {
                input.EnableB2B = false;
                param.EnableB2B = false;
            }

            if (param.uProdukty.ErrorLogCmd)
            {
                param.evLog.WriteEntry(string.Format("{0}Koniec", Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
            }

            AddDebug(new InputDebug()
            {
                Description = "Load_Stop",
                Start = param.TimeStart
            });

            #region Dane

            // CzyNIP is given the SaveMM setting. It is read only by the delivery-line match
            // below, where it decides whether a delivery symbol with a variant suffix is accepted
            // for any order.
            bool CzyNIP = input.SaveMM;
            string connString = null;
            // i counts the orders that reach the end of the loop body, paid or unpaid. Its running
            // value is passed to param.worker.ReportProgress after each of them.
            int i = 0;
            bool GUScheckNIP = param.uProdukty.GUSCheckNIP;
            // The configured forced customer symbol is saved here because
            // input.SymbolWymuszonegoKontrahenta is overwritten per order from the payment map. It
            // must be restored for orders whose payment has no company name.
            string SymbolWymuszonegoKontrahenta = param.uProdukty.SymbolWymuszonegoKontrahenta;
            // _BWSFileExist switches on the queue bookkeeping at the end of each paid order: a
            // requeue on failure and a confirmation otherwise. The VIES error path requeues
            // without checking this flag.
            bool _BWSFileExist = Form1.CheckFileBWS(param.IdUstawienia);
            bool _BWSAllOrdersIsInvoice = param.uProdukty.AllOrdersIsInvoice;
            bool _BWSTaxVIES = param.uProdukty.TaxVIES;

            #endregion

            // dropShippingOrders gathers the PZ entries returned by each successful dok.Make. They
            // are turned into documents once, after the loop, when every order transaction has
            // already been committed or rolled back.
            List<DropShippingOrder> dropShippingOrders = new List<DropShippingOrder>();
            // perm_Err collects one entry per failed paid order and is written to the store in a
            // single call after the loop.
            List<permanent_error> perm_Err = new List<permanent_error>();
            // The configured customer classification is the fallback GrupaKontrahenta for orders
            // whose source is missing or has no positive source_Klasyfikacja.
            int czyKlasyfikacjaKontrahenta = param.uProdukty.KlasyfikacjaKontrahenta;

            #region Eksport
            // connect comes from a factory keyed by param.idProgramu and is disposed when this
            // block ends. Every ERP read, write, transaction, commit and rollback in the loop goes
            // through it. The drop-shipping step after the loop also reuses its connection and
            // transaction objects.
            using (lormeVan.Set.Connection.iConnection connect = lormeVan.Set.Fabryka.GetConn(param.idProgramu))
            {
                connect.Dane = new lormeVan.Set.Connection.Wejcie()
                {
                    AppConfig = new DbConfigParameters(),
                    DefaultConfig = new DbConfigParametersDefault(),
                    IdUstawienia = param.IdUstawienia
                };
                // Open(null) opens the default database taken from the settings. If it fails
                // nothing is exported: errMsg takes connect.ErrMsg and the method goes straight on
                // to the dequeue and report steps.
                if (connect.Open(null))
                {
                    AddDebug(new InputDebug()
                    {
                        Description = "Open_CON_Wapro",
                        Start = param.TimeStart
                    });
                    if (param.uProdukty.ErrorLogCmd)
                    {
                        param.evLog.WriteEntry(string.Format("{0}Stop", Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                    }

                    // connString keeps the default connection string so that the loop can return
                    // to it after an order that carried its own database.
                    connString = connect.ConnStr;
                    // lastconnString holds the database string the connection currently uses,
                    // across orders.
                    string lastconnString = connString;

                    // Orders are processed in the order of their Id as text, so Id 10 comes before
                    // Id 9, and Id 100 before Id 20.
                    foreach (dok zDok in param.lOrders.OrderBy(n => n.Id.ToString()))
                    {
                        AddDebug(new InputDebug()
                        {
                            Description = string.Format("Dok {0}", zDok.Id),
                            Start = param.TimeStart
                        });
                        if (param.uProdukty.ErrorLogCmd)
                        {
                            param.evLog.WriteEntry(string.Format("Start {0} {1}", zDok.Id, Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                        }

                        // These per-order flags feed the report row and the queue decision. status
                        // starts true and any failing shop-side step clears it. CzyAnulowany marks
                        // an order that failed or was refused, and CzyErrMsg exempts such a
                        // failure from requeueing. IstniejeWSklepie records that a forwarded order
                        // already exists in the store. erp records that the order was not already
                        // flagged completed when the run started.
                        bool JestZaplacone = false;
                        bool status = true;
                        bool CzyAnulowany = false;
                        bool CzyErrMsg = false;
                        string symbolToCompare = string.Empty;
                        bool IstniejeWSklepie = false;
                        bool erp = false;

                        #region Zmienne złożone i warunki

                        // param.showOrder is the run's view of the orders, and the first entry
                        // with the same Id is used. An order is exported only if that entry exists
                        // and has Import set, so a missing entry is treated like an unpaid order.
                        // Inside the export branch orderInProcessing is therefore never null.
                        var orderInProcessing = param.showOrder.Where(w => w.Id == zDok.Id).FirstOrDefault();
                        if (orderInProcessing != null)
                        {
                            JestZaplacone = orderInProcessing.Import;
                        }

                        #endregion

                        if (JestZaplacone)
                        {
                            // Cancellation is checked only before a paid order is started. An
                            // order already in progress always finishes, and the steps after the
                            // loop still run.
                            if (param.worker.CancellationPending) { break; }
                            try
                            {
                                #region Poprawa bazy
                                // The connection is reopened only when its target changes. Take
                                // orders A (no ConnString), B and C (both on X) and D (none): A
                                // keeps the default, B reopens on X, C reuses it and D reopens the
                                // default. A failed reopen reports the order and sets
                                // lastconnString to null, so the next order reopens whatever it
                                // needs. It also skips the rest of this order's steps.
                                if (!string.IsNullOrEmpty(zDok.ConnString)
                                    && lastconnString != zDok.ConnString)
                                {
                                    // Zmienia bazę
                                    lastconnString = zDok.ConnString;
                                    if (!connect.Open(zDok.ConnString))
                                    {
                                        ReportViewModel errorReportDB = new ReportViewModel();
                                        errorReportDB.Id = zDok.Id;
                                        errorReportDB.Klient = zDok.F_Nazwa;
                                        errorReportDB.Zamowienie = zDok.Numer;
                                        errorReportDB.Dostawa = string.Empty;
                                        errorReportDB.Ilosc = zDok.Linie.Count;
                                        errorReportDB.Kwota = zDok.Suma;
                                        errorReportDB.Transakcja = false;
                                        errorReportDB.Subiekt = false;
                                        errorReportDB.WebAPI = false;
                                        errorReportDB.Aktualizacja = false;
                                        errorReportDB.Komunikat = "Błąd łączenia z bazą";
                                        // Each report row carries the whole order serialized to
                                        // JSON in Shop. That field is emptied on every row again
                                        // before the report is logged.
                                        errorReportDB.Shop = ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(zDok);
                                        errResult.showReport.Add(errorReportDB);
                                        lastconnString = null;
                                        continue;
                                    }
                                }
                                else if (string.IsNullOrEmpty(zDok.ConnString))
                                {
                                    // Nie zmienia bazy, ale może otworzyć bazę
                                    if (lastconnString != connString)
                                    {
                                        lastconnString = connString;
                                        connect.Open(null);
                                    }
                                }
                                #endregion

                                #region Aktualizacja w bazie erpL

                                // UpdateOrderShopStatus runs a status-only pass. No ERP
                                // transaction is started and no document is written; the order's
                                // status is pushed to each foreign-shop order in the store that
                                // points back to this order.
                                if (param.UpdateOrderShopStatus)
                                {
                                    #region Update the order shop status

                                    // numerSklepuZam stays "0" when no foreign order matches, and
                                    // it becomes the report row's order number. status starts
                                    // false here, so only a successful send marks the web column
                                    // as done.
                                    string numerSklepuZam = "0";
                                    bool Aktualizacja = false;
                                    status = false;

                                    // Foreign-shop handling needs the ForeignKey_Enable flag and
                                    // at least one configured shop id. A foreign order matches
                                    // when its lz_Sklep is one of those ids and its
                                    // lz_Number2sklep equals this order's Id as text.
                                    if (param.uProdukty.ForeignKey_Enable && param.uProdukty.ForeignKey_ID.Count() > 0)
                                    {
                                        using (emow2s db = new emow2s(Form1.GetConnStr(10)))
                                        {
                                            List<wapro2sklep.model.zamowienia> checkOrders = db.zamowienia.Where(w => w.lz_Sklep.HasValue && param.uProdukty.ForeignKey_ID.Contains(w.lz_Sklep.Value) && w.lz_Number2sklep == zDok.Id.ToString()).ToList();
                                            if (checkOrders != null)
                                            {
                                                // When several foreign orders match, each gets its
                                                // own status request. The flags left by the last one
                                                // decide the report row, and its shop number is
                                                // shown.
                                                foreach (var checkOrder in checkOrders)
                                                {
                                                    numerSklepuZam = checkOrder.lz_NumerSklepu;
                                                    // The status to send comes from the foreign shop's
                                                    // state map: the row whose ssm_StateOut equals this
                                                    // order's current status supplies ssm_StateIn. For
                                                    // example, a map row 7→12 sends status 12 for an
                                                    // order in status 7. With no such row nothing is
                                                    // sent and a warning is logged.
                                                    var replaceMapStatus = db.ShopStateMaps.Where(w => w.ssm_Setting == checkOrder.lz_Sklep && w.ssm_StateOut == zDok.Status).FirstOrDefault();
                                                    if (replaceMapStatus != null)
                                                    {
                                                        // wystawienie żądania
                                                        var connStrEmo = Form1.GetConnStr(5);
                                                        // The request is built from the foreign shop's own
                                                        // web-service and product settings, loaded for
                                                        // lz_Sklep. URL encoding and the other request
                                                        // options therefore follow that shop's configuration
                                                        // rather than the current one.
                                                        Webserwis ustawieniaWebserwisu = new Webserwis(connStrEmo, Form1.typWebserwisu, checkOrder.lz_Sklep.Value);
                                                        Produkty ustawieniaProdukty = new Produkty(connStrEmo, Form1.uProduktyRejestr, checkOrder.lz_Sklep.Value);
                                                        ixraLio.Eksport.statusy service = new ixraLio.Eksport.statusy(Form1.uWWW, checkOrder.lz_Sklep.Value, ustawieniaWebserwisu, ustawieniaProdukty, param.ConnStr, null);

                                                        service.Input = new ixraLio.Eksport.Interface.Status.Status()
                                                        {
                                                            TagID = 0,
                                                            OrderId = checkOrder.lz_IdSklepu.GetValueOrDefault(),
                                                            OrderNumer = checkOrder.lz_NumerSklepu,
                                                            Komunikat = string.Empty,
                                                            BezStatusu = false,
                                                            Aktualizacja = string.Empty,
                                                            czyZrealizowano = false,
                                                            DokumentSubiekt = (int)zDok.Id,
                                                            DokumnetSubiektNumer = zDok.KluczObcy,
                                                            czyWyslanoEmail = false,
                                                            Id = replaceMapStatus.ssm_StateIn,
                                                            NumerPaczki = string.Empty,
                                                            ReplaceLines = false,
                                                            EnableURLEncode = ustawieniaProdukty.EnableUrlEncode
                                                        };

                                                        // A successful send sets status true and clears
                                                        // Aktualizacja. A failure logs service.ErrMsg and
                                                        // leaves the order counted as not updated.
                                                        if (service.Wyslij())
                                                        {
                                                            status = true;
                                                            Aktualizacja = false;
                                                            if (param.evLog != null)
                                                            {
                                                                param.evLog.WriteEntry(string.Format("Zmieniono status Zam: {0} na status: {1}", zDok.Id, replaceMapStatus.ssm_StateIn), bralaVik.Helpers.New.EventType.Critical);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            Aktualizacja = true;
                                                            status = false;
                                                            if (param.evLog != null)
                                                            {
                                                                param.evLog.WriteEntry(string.Format("Zmieniono status Zam: {0}. {1}", zDok.Id, service.ErrMsg), bralaVik.Helpers.New.EventType.Error);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Aktualizacja = true;
                                                        status = false;
                                                        param.evLog.WriteEntry(string.Format("Nie można aktualizować statusu zamówienia {0}. Nie znaleziono grupy mapowania statusów. Mapa statusów ustawienie status {1}", orderInProcessing.Id.ToString(), zDok.Status), orderInProcessing.Id.ToString(), bralaVik.Helpers.New.EventType.Warning);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                Aktualizacja = true;
                                                status = false;
                                                param.evLog.WriteEntry(string.Format("Nie można aktualizować statusu zamówienia {0}. Nie znaleziono obcego sklepu", orderInProcessing.Id.ToString()), orderInProcessing.Id.ToString(), bralaVik.Helpers.New.EventType.Warning);
                                            }
                                        }

                                        
                                    }
                                    else
                                    { 
                                        // With ForeignKey_Enable on but no shop ids, or with it
                                        // off, nothing is sent and a warning is logged. Both flags
                                        // then stay marked as failed for the report.
                                        if (param.uProdukty.ForeignKey_Enable)
                                        {
                                            Aktualizacja = true;
                                            status = false;
                                            param.evLog.WriteEntry(string.Format("Nie można aktualizować statusu zamówienia {0}. Obsługa obcych sklepów jest włączona, ale nie ma ustawień", orderInProcessing.Id.ToString()), orderInProcessing.Id.ToString(), bralaVik.Helpers.New.EventType.Warning);
                                        }
                                        else
                                        {
                                            Aktualizacja = true;
                                            status = false;
                                            param.evLog.WriteEntry(string.Format("Nie można aktualizować statusu zamówienia {0}. To zam. nie jest z tego sklepu", orderInProcessing.Id.ToString()), orderInProcessing.Id.ToString(), bralaVik.Helpers.New.EventType.Warning);
                                        }
                                    }


                                    // In this pass the Subiekt column is the inverse of
                                    // Aktualizacja and WebAPI mirrors status. If foreign handling
                                    // is on but no foreign order matches, both flags stay false.
                                    // The row then shows Subiekt true, WebAPI false, order number
                                    // "0" and the second message text.
                                    ReportViewModel errorReport = new ReportViewModel();
                                    errorReport.Id = zDok.Id;
                                    errorReport.Klient = zDok.F_Nazwa;
                                    errorReport.Zamowienie = numerSklepuZam;
                                    errorReport.Dostawa = string.Empty;
                                    errorReport.Ilosc = zDok.Linie.Count;
                                    errorReport.Kwota = zDok.Suma;
                                    errorReport.Transakcja = true;
                                    errorReport.Subiekt = Aktualizacja ? false : true;
                                    errorReport.WebAPI = status;
                                    errorReport.Aktualizacja = true;
                                    errorReport.Komunikat = Aktualizacja ? "Aktualizacja eMoW2S" : "Aktualizacja elektronicznego sklepu";
                                    errorReport.Shop = ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(zDok);
                                    errResult.showReport.Add(errorReport);

                                    #endregion
                                }
                                else
                                {
                                    #region Sklep wapro

                                    // Each outcome below either commits or rolls back this
                                    // transaction. The catch block rolls back as well. The only
                                    // exception is the error branch: when it finds the connection
                                    // closed, it reopens it instead of rolling back.
                                    connect.BeginTransaction();

                                    #region Dodawanie dokumentu

                                    // outputValues is filled by the ImportDokumentu calls with the
                                    // document id and number, lines, PZ entries, event id, debug
                                    // entries and the Kompletacja flag. Every later step for this
                                    // order reads it, including the report row.
                                    DaneOut outputValues = new DaneOut();
                                    ImportDokumentu dok = new ImportDokumentu();

                                    // dbConfig is read from the application settings. Its second
                                    // database name wins over the main one when set, and the
                                    // stored user name and password are decrypted with CryptoDES
                                    // before being handed to dok.
                                    DbConfigParameters dbConfig = new DbConfigParameters();

                                    dok.ConnectionInfo = new lormeVan.Set.Zamowienia.ConnectionInfo()
                                    {
                                        AppPassword = string.Empty,
                                        AppUserName = string.Empty,
                                        DatabaseName = !string.IsNullOrEmpty(dbConfig.SecondDatabaseName) ? dbConfig.SecondDatabaseName : dbConfig.DatabaseName,
                                        IsWindowsAuthentication = dbConfig.IsWindowsAuthentication,
                                        Password = CryptoDES.Decrypt(dbConfig.Password),
                                        Server = dbConfig.Server,
                                        UserName = CryptoDES.Decrypt(dbConfig.UserName),
                                        Przekazano = true
                                    };

                                    // The order's source is found by ZrodloDokumentuId when the
                                    // order has one, otherwise by the recipient shop name. A
                                    // source with a positive warehouse overrides the order's
                                    // warehouse, and a positive classification overrides the
                                    // customer group. For example, a source with source_Warehouse
                                    // 3 sets Dok_Magazyn to "3".
                                    Source zrDoc = null;
                                    if (!string.IsNullOrWhiteSpace(zDok.ZrodloDokumentuId))
                                    {
                                        zrDoc = source_deliveries.Where(w => zDok.ZrodloDokumentuId == w.source_ShopId).FirstOrDefault();
                                    }
                                    else
                                    {
                                        zrDoc = source_deliveries.Where(w => zDok.NazwaOdbiorcySklep == w.source_Name).FirstOrDefault();
                                    }

                                    if (zrDoc != null)
                                    {
                                        if (zrDoc.source_Warehouse != null && zrDoc.source_Warehouse > 0)
                                        {
                                            zDok.Dok_Magazyn = zrDoc.source_Warehouse.Value.ToString();
                                        }
                                    }

                                    if (zrDoc != null)
                                    {
                                        if (zrDoc.source_Klasyfikacja != null && zrDoc.source_Klasyfikacja > 0)
                                        {
                                            input.GrupaKontrahenta = zrDoc.source_Klasyfikacja.Value;
                                        }
                                        else
                                        {
                                            input.GrupaKontrahenta = czyKlasyfikacjaKontrahenta;
                                        }
                                    }
                                    else
                                    {
                                        input.GrupaKontrahenta = czyKlasyfikacjaKontrahenta;
                                    }

                                    // The backup product lookup symbol comes from the source. It
                                    // is empty when there is no source or the source has no backup
                                    // symbol.
                                    input.PoCzymSzykacProduktuZapasowy = zrDoc == null ? string.Empty : zrDoc.source_ZapasowySymbol ?? string.Empty;

                                    // Addresses with Id 2 and Id 1 that have no country get
                                    // "Polska" here. The VIES step further down then compares Kraj
                                    // against "Polska" or "PL" and uses it to trim the tax number.
                                    if (zDok.Adresy.Cast<adres>().Where(a => a.Id == 2).Count() > 0)
                                    {
                                        foreach (adres item in zDok.Adresy.Cast<adres>().Where(a => a.Id == 2 && string.IsNullOrEmpty(a.Kraj)))
                                        {
                                            item.Kraj = "Polska";
                                        }

                                        if (param.uProdukty.ErrorLogCmd)
                                        {
                                            param.evLog.WriteEntry(string.Format("UpdateCountry {0} {1}{2}", zDok.Id, zDok.Numer, Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                                        }
                                    }

                                    if (zDok.Adresy.Cast<adres>().Where(a => a.Id == 1).Count() > 0)
                                    {
                                        foreach (adres item in zDok.Adresy.Cast<adres>().Where(a => a.Id == 1 && string.IsNullOrEmpty(a.Kraj)))
                                        {
                                            item.Kraj = "Polska";
                                        }
                                    }

                                    // Delivery lines are matched through the delivery whose name
                                    // equals the order's delivery text. A line matches when its
                                    // Symbol is the delivery SKU, or the SKU plus "-" and the
                                    // line's variants. The variant form is accepted for any order
                                    // when CzyNIP is set, otherwise only when the order's NIP
                                    // passes TAXEU.IsValidNIP. The matched line's Symbol is then
                                    // reset to the bare SKU, so "KUR-A" becomes "KUR".
                                    Delivery ds_test = deliveries.Where(w => w.delivery_Name == zDok.Dok_DostawaTekst).FirstOrDefault();
                                    if (ds_test != null
                                        && !string.IsNullOrEmpty(ds_test.delivery_SKU))
                                    {
                                        dok_line l = zDok.Linie.Cast<dok_line>().ToList().Where(
                                            dl => dl.Symbol == ds_test.delivery_SKU 
                                            || dl.Symbol == ds_test.delivery_SKU + (CzyNIP && dl.Warianty.Length > 0 ? "-" + dl.Warianty : string.Empty) 
                                            || dl.Symbol == ds_test.delivery_SKU + (!CzyNIP && !string.IsNullOrEmpty(zDok.F_NIP) && ixraLio.objekty.TAXEU.IsValidNIP(zDok.F_NIP.Replace("PL", string.Empty)) && dl.Warianty.Length > 0 ? "-" + dl.Warianty : string.Empty)
                                        ).FirstOrDefault();
                                        if (l != null)
                                        {
                                            l.Symbol = ds_test.delivery_SKU;
                                            // delivery_TAX is read as a percentage and applied
                                            // only when it is above zero. A value of "23" gives
                                            // VatW 0.23 and VatS "23%". An unparsable or zero
                                            // value leaves the line's VAT as it came from the
                                            // shop.
                                            decimal delivery_Tax = 0;
                                            Decimal.TryParse(ds_test.delivery_TAX, out delivery_Tax);
                                            if (delivery_Tax > 0)
                                            {
                                                l.VatW = (delivery_Tax / 100);
                                                l.VatS = string.Format("{0}%", delivery_Tax);
                                            }
                                        }
                                    }

                                    // With AllOrdersIsInvoice every order becomes "FAKTURA VAT".
                                    // That also makes lz_CzyFaktura and the message's CzyFaktura
                                    // true further down.
                                    if (_BWSAllOrdersIsInvoice)
                                    {
                                        zDok.Dok_Dokument = "FAKTURA VAT";
                                    }

                                    // input.GUS is cleared first so that company data fetched for
                                    // a previous order is never applied to this one.
                                    input.GUS = null;
                                    // The GUS lookup needs the setting, a NIP that is not empty
                                    // once "PL" is removed, and an address with Id 1. The reply is
                                    // used only when it has a name and a NIP equal to the order's
                                    // NIP, both compared without "PL" and surrounding spaces. For
                                    // example "PL 1234567890 " and "1234567890" match. Any other
                                    // reply is only logged.
                                    if (GUScheckNIP
                                        && !string.IsNullOrEmpty(zDok.F_NIP)
                                        && !string.IsNullOrEmpty(zDok.F_NIP.Replace("PL", string.Empty).Trim()))
                                    {
                                        if (param.uProdukty.ErrorLogCmd)
                                        {
                                            param.evLog.WriteEntry(string.Format("Start Check NIP GUS:{0}", zDok.Numer), bralaVik.Helpers.New.EventType.Critical);
                                        }
                                        if (zDok.Adresy.Cast<adres>().Where(a => a.Id == 1).FirstOrDefault() != null)
                                        {
                                            if (param.uProdukty.ErrorLogCmd)
                                            {
                                                param.evLog.WriteEntry(string.Format("Numer {0}. Zamówienie jako firma. Pobieram z GUS dane dot. {1}", zDok.Numer, zDok.F_NIP), bralaVik.Helpers.New.EventType.Critical);
                                            }

                                            API.Response.Address gusData = ixraLio.objekty.licencje.CheckNIP(
                                                new API.Request.CheckNIP() {
                                                    Software = 13,
                                                    NIP = zDok.F_NIP,
                                                    Key = param.License_User,
                                                    License = param.License_Pwd
                                                }
                                            );

                                            if (!string.IsNullOrEmpty(gusData?.Nazwa)
                                                && !string.IsNullOrEmpty(gusData?.Nip)
                                                && gusData?.Nip.Replace("PL", string.Empty).Trim() == zDok.F_NIP.Replace("PL", string.Empty).Trim()
                                            )
                                            {
                                                if (param.uProdukty.ErrorLogCmd)
                                                {
                                                    param.evLog.WriteEntry(string.Format("Numer {0}. Zamówienie jako firma. Pobieram z GUS dane dot. NIP: {1}. Kod GUS {2}", zDok.Numer, gusData.Nip, gusData.Nazwa), bralaVik.Helpers.New.EventType.Critical);
                                                }
                                                input.GUS = new GUSAddress()
                                                {
                                                    Gmina = gusData.Gmina,
                                                    Adres = gusData.Adres,
                                                    KodPocztowy = gusData.KodPocztowy,
                                                    Miejscowosc = gusData.Miejscowosc,
                                                    Nazwa = gusData.Nazwa,
                                                    Nip = gusData.Nip,
                                                    NrLokalu = gusData.NrLokalu,
                                                    NrNieruchomosci = gusData.NrNieruchomosci,
                                                    Powiat = gusData.Powiat,
                                                    Regon = gusData.Regon,
                                                    Typ = gusData.Typ,
                                                    Ulica = gusData.Ulica,
                                                    Wojewodztwo = gusData.Wojewodztwo
                                                };
                                            }
                                            else
                                            {
                                                if (param.uProdukty.ErrorLogCmd)
                                                {
                                                    // If the lookup returned no response object at all,
                                                    // the message and response are logged empty.
                                                    param.evLog.WriteEntry(string.Format("Numer {0}. Zamówienie jako firma. Pobranie z GUS danych dot. {1} nie udało się.{2}{3}.{4}", zDok.Numer, zDok.F_NIP, gusData?.Message, Environment.NewLine, gusData?.Response), bralaVik.Helpers.New.EventType.Critical);
                                                }
                                            }
                                        }
                                    }

                                    // VIESDeliverytoPoland is reset to null for every order. The
                                    // block runs when TaxVIES is set or any VAT map exists.
                                    // fristAdres is the first address with Id 2, and isPoland is
                                    // the first Id 2 address whose country is "Polska" or "PL".
                                    // Because of the defaults set above, fristAdres.Kraj is never
                                    // empty when it is upper-cased below.
                                    zDok.VIESDeliverytoPoland = null;
                                    if (_BWSTaxVIES || input.VatMaps.Count > 0)
                                    {
                                        adres isPoland = zDok.Adresy.Cast<adres>().Where(a => a.Id == 2 && (a.Kraj == "Polska" || a.Kraj == "PL")).FirstOrDefault();
                                        adres fristAdres = zDok.Adresy.Cast<adres>().Where(a => a.Id == 2).FirstOrDefault();
                                        // Orders without a NIP, after "PL" is removed, are not
                                        // checked. They get VerifiedVIES false when there is an Id
                                        // 2 address and null when there is none.
                                        if (!string.IsNullOrEmpty(zDok.F_NIP) && !string.IsNullOrEmpty(zDok.F_NIP.Replace("PL", String.Empty).Trim()))
                                        {
                                            if (param.uProdukty.ErrorLogCmd)
                                            {
                                                param.evLog.WriteEntry(string.Format("Start VIES {0}{1}", zDok.Id, Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                                            }

                                            if (fristAdres != null)
                                            {
                                                zDok.VIESDeliverytoPoland = false;
                                                // When vies is true no VIES request is made. That
                                                // happens when the VIESOffAndTrust setting is on or
                                                // the order already carries a VIESIdentifier. The
                                                // format check still runs first, so a badly
                                                // formatted number is rejected even then.
                                                bool vies = param.uProdukty.VIESOffAndTrust;
                                                if (vies)
                                                {
                                                    param.evLog.WriteEntry(string.Format("Firma {0} jest sprawdzona. Nie wykonuję sprawdzenia", zDok.Id), bralaVik.Helpers.New.EventType.Critical);
                                                }
                                                if (!string.IsNullOrEmpty(zDok.VIESIdentifier))
                                                {
                                                    param.evLog.WriteEntry(string.Format("Firma {0} posiada identyfikator {1}. Weryfikacja nie potrzebna", zDok.Id, zDok.VIESIdentifier), bralaVik.Helpers.New.EventType.Critical);
                                                    vies = true;
                                                }

                                                // nr is the NIP without "PL", trimmed and
                                                // upper-cased, with the leading letters of the
                                                // address country removed. TrimStart drops any
                                                // leading run of those letters, not just the exact
                                                // code. For country "DE" and NIP "de123456789", nr
                                                // becomes "123456789".
                                                string nr = zDok.F_NIP.Replace("PL", String.Empty).Trim().ToUpper().TrimStart(fristAdres.Kraj.ToUpper().ToCharArray());
                                                bool isFormat = ixraLio.objekty.TAXEU.IsValidVATFormat(fristAdres.Kraj, nr);
                                                if (!isFormat)
                                                {
                                                    if (param.uProdukty.ErrorLogCmd)
                                                    {
                                                        param.evLog.WriteEntry(string.Format("Zły format: {0} {1} {2}", fristAdres.Kraj, zDok.Id, nr), bralaVik.Helpers.New.EventType.Critical);    
                                                    }
                                                }

                                                // taxEU comes from one of three places. A real
                                                // CheckVAT call is made when the format is valid and
                                                // vies is false. A synthetic success with message
                                                // "OFF" is used when vies is true, and a synthetic
                                                // failure when the format is invalid. Only the real
                                                // call can set Exception.
                                                ixraLio.objekty.TAXEU.TAXResult taxEU = isFormat
                                                    ? (!vies ? ixraLio.objekty.TAXEU.CheckVAT(fristAdres.Kraj, nr, param.uProdukty.ViesIdentifier, param.uProdukty.ViesKey) 
                                                        : new ixraLio.objekty.TAXEU.TAXResult() {
                                                            Message = "OFF",
                                                            Result = true,
                                                            Address = string.Empty,
                                                            VAT = nr,
                                                            Country = fristAdres.Kraj,
                                                            Name = string.Empty,
                                                            RequestDate = string.Empty,
                                                            ReplaceAdress = false,
                                                            Exception = false,
                                                        }
                                                    )
                                                    : new ixraLio.objekty.TAXEU.TAXResult()
                                                    {
                                                        Message = "Zły format VAT",
                                                        Result = false,
                                                        Exception = false,
                                                        VAT = nr,
                                                        Country = fristAdres.Kraj
                                                    };

                                                // When the VIES service throws, the order is
                                                // reported, queued again for the next run, and
                                                // skipped. Its open transaction is rolled back.
                                                if (taxEU.Exception == true)
                                                {
                                                    
                                                    param.evLog.WriteEntry(string.Format("Błąd sprawdzania VIES {0}{1}{2}", zDok.Id, Environment.NewLine, taxEU.Message), bralaVik.Helpers.New.EventType.Critical);
                                                    ReportViewModel errorReportVIES = new ReportViewModel();
                                                    errorReportVIES.Id = zDok.Id;
                                                    errorReportVIES.Klient = zDok.F_Nazwa;
                                                    errorReportVIES.Zamowienie = outputValues.Numer;
                                                    errorReportVIES.Dostawa = string.Empty;
                                                    errorReportVIES.Ilosc = zDok.Linie.Count;
                                                    errorReportVIES.Kwota = zDok.Suma;
                                                    errorReportVIES.Transakcja = false;
                                                    errorReportVIES.Subiekt = false;
                                                    errorReportVIES.WebAPI = false;
                                                    errorReportVIES.Aktualizacja = false;
                                                    errorReportVIES.Komunikat = taxEU.Message;
                                                    errorReportVIES.Shop = ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(zDok);
                                                    errorReportVIES.Debugs = outputValues.Debugs;
                                                    errResult.showReport.Add(errorReportVIES);
                                                    // The queue id is built from the order's GUID, Id,
                                                    // number and web-service type, the same way as in
                                                    // the queue bookkeeping at the end of the order.
                                                    string showOrderID2 = getOrderID(new WhatNumber()
                                                    {
                                                        GUID = zDok.GUID,
                                                        OrderId = zDok.Id,
                                                        OrderNumber = zDok.Numer,
                                                        Webserwis = param.uWebserwis.typWebserwisu
                                                    });
                                                    Form1.SetQueue(Form1.TypeDoc_Orders, showOrderID2, param.IdUstawienia, Form1.StateBSW);
                                                    connect.Rollback();
                                                    continue;
                                                }
                                                else if (!taxEU.Result)
                                                {
                                                    // A failed check clears the NIP and the VIES fields,
                                                    // so the order goes on as if it had no tax number. A
                                                    // negative VIES answer and a bad format both end up
                                                    // here.
                                                    zDok.VATVIES = string.Empty;
                                                    zDok.VerifiedVIES = false;
                                                    zDok.F_NIP = string.Empty;
                                                    if (param.uProdukty.ErrorLogCmd)
                                                    {
                                                        param.evLog.WriteEntry(string.Format("VIES {0}", zDok.Id), bralaVik.Helpers.New.EventType.Critical);
                                                    }
                                                }
                                                else if (isPoland != null)
                                                {
                                                    // A verified number with an Id 2 address in Poland
                                                    // also sets VIESDeliverytoPoland. Otherwise only the
                                                    // VAT number and the identifier are stored.
                                                    zDok.VATVIES = taxEU.VAT;
                                                    zDok.VerifiedVIES = true;
                                                    zDok.VIESDeliverytoPoland = true;
                                                    zDok.VIESIdentifier = taxEU.ID;
                                                }
                                                else
                                                {
                                                    zDok.VATVIES = taxEU.VAT;
                                                    zDok.VerifiedVIES = true;
                                                    zDok.VIESIdentifier = taxEU.ID;
                                                }
                                            }
                                            else
                                            {
                                                // With a NIP but no Id 2 address, the verification
                                                // state is left unknown (null).
                                                zDok.VerifiedVIES = null;
                                                zDok.VIESDeliverytoPoland = false;
                                            }
                                        }
                                        else if (fristAdres != null)
                                        {
                                            zDok.VerifiedVIES = false;
                                            zDok.VIESDeliverytoPoland = false;
                                        }
                                        else
                                        {
                                            zDok.VerifiedVIES = null;
                                            zDok.VIESDeliverytoPoland = false;
                                        }

                                        if (param.uProdukty.ErrorLogCmd)
                                        {
                                            param.evLog.WriteEntry(string.Format("Stop VIES {0}{1}", zDok.Id, Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                                        }
                                    }
                                    else
                                    {
                                        // Without TaxVIES and without VAT maps, VerifiedVIES stays
                                        // null and VIESDeliverytoPoland keeps the null set above.
                                        zDok.VerifiedVIES = null;
                                    }


                                    if (input.CzyWymusicSymbolKontrahenta)
                                    {
                                        // The forced customer symbol comes from the payment whose
                                        // id equals the order's Platnosc, if that payment has a
                                        // company name, and otherwise from the saved setting. For
                                        // example, an order paid with payment 5, which has a
                                        // company name, gets that name. An order paid with payment
                                        // 6, which has none, gets the configured symbol.
                                        Payment p = payments.Where(w => w.payment_Id == zDok.Platnosc).FirstOrDefault();
                                        if (p != null && !string.IsNullOrEmpty(p.payment_CompanyName))
                                        {
                                            input.SymbolWymuszonegoKontrahenta = p.payment_CompanyName;
                                        }
                                        else
                                        {
                                            input.SymbolWymuszonegoKontrahenta = SymbolWymuszonegoKontrahenta;
                                        }
                                    }

                                    // xMapaStatus is the status map row for the order's incoming
                                    // shop status. After a successful insert, its out statuses
                                    // decide which status the order moves to.
                                    wapro2sklep.model.statusy xMapaStatus = block_wzorce.Where(m => m.st_SklepId == zDok.Status).FirstOrDefault();
                                    if (xMapaStatus != null
                                        && xMapaStatus.st_TerminDni != null)
                                    {
                                        if (xMapaStatus.st_TerminDni > 0)
                                        {
                                            input.GrupaKontrahenta = xMapaStatus.st_TerminDni.Value;
                                        }
                                    }

                                    // An order already flagged completed in the run view is not
                                    // checked again; it gets the existing-order message and event
                                    // 1. Otherwise dok.IsCompleted checks the ERP, and a hit also
                                    // sets event 1. Either way zrealizowane blocks the package,
                                    // status, payment and insert branches. Unless Sklep_OnlyOrder
                                    // is set, the order then falls into the error branch and
                                    // counts as failed.
                                    bool zrealizowane = orderInProcessing.IsCompleted;
                                    erp = !orderInProcessing.IsCompleted;
                                    if (!zrealizowane)
                                    {
                                        zrealizowane = dok.IsCompleted(zDok, connect, input);
                                        if (zrealizowane)
                                        {
                                            outputValues.EventID = 1;
                                        }
                                    }
                                    else
                                    {
                                        dok.ErrMsg = "Zamówienie już istnieje";
                                        outputValues.EventID = 1;
                                    }

                                    AddDebug(new InputDebug()
                                    {
                                        Description = string.Format("Dok_Stop {0}", zDok.Id),
                                        Start = param.TimeStart
                                    });

                                    if (param.uProdukty.ErrorLogCmd)
                                    {
                                        param.evLog.WriteEntry(string.Format("Stop {0} {1}{2}", zDok.Id, zDok.Numer, Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                                    }
                                    #endregion
                                  
                                    // Wysłanie podłączenia BS do zamówienia
                                    if (param.uProdukty.ErrorLogCmd)
                                    {
                                        param.evLog.WriteEntry(string.Format("Przekazanie BS Start {0} {1}{2}", zDok.Id, zDok.Numer, Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                                    }
                                    // Sklep_OnlyOrder is read for every order. When it is set, the
                                    // ERP transaction is committed below without dok.Make being
                                    // called, whether or not forwarding ran.
                                    int module2sklep = param.uProdukty.Sklep_Source;
                                    bool Sklep_OnlyOrder = param.uProdukty.Sklep_OnlyOrder;

                                    // Forwarding to another shop (module peltero): the order is
                                    // exported to the Sklep_Source shop with a mapped payment,
                                    // channel, suffix, status, delivery and payment.
                                    if (module2sklep > 0 && param.EnableModule2sklep)
                                    {
                                        #region Module2sklep

                                        Sklep_OnlyOrder = param.uProdukty.Sklep_OnlyOrder;

                                        // The target shop's web-service and product settings are
                                        // loaded for module2sklep. zamow1 exports through them, so
                                        // the URL encoding, order suffix and voucher handling
                                        // follow the target shop.
                                        string connStrEmo5 = Form1.GetConnStr(5);
                                        Webserwis ustawieniaWebserwisu = new Webserwis(connStrEmo5, Form1.typWebserwisu, module2sklep);
                                        Produkty ustawieniaProdukty = new Produkty(connStrEmo5, Form1.uProduktyRejestr, module2sklep);
                                        ixraLio.Eksport.zamowienia zamow1 = new ixraLio.Eksport.zamowienia(Form1.uWWW, module2sklep, ustawieniaWebserwisu, ustawieniaProdukty, connStrEmo5, null);

                                        zDok.Module2Sklep = true;

                                        // COD
                                        if (param.uProdukty.Sklep_COD > 0)
                                        {
                                            // A positive Sklep_COD replaces the payment id, a
                                            // Sklep_ChannelId other than "-1" replaces the
                                            // channel, and a non-empty suffix becomes the order
                                            // Prefix. A setting left at its default keeps the
                                            // order's own value.
                                            zDok.Platnosc = param.uProdukty.Sklep_COD;
                                        }

                                        // ChanelId
                                        if (param.uProdukty.Sklep_ChannelId != "-1")
                                        {
                                            zDok.ChannelId = param.uProdukty.Sklep_ChannelId;
                                        }

                                        // OrderSuffix
                                        if (!string.IsNullOrEmpty(param.uProdukty.Sklep_OrderSuffix))
                                        {
                                            zDok.Prefix = param.uProdukty.Sklep_OrderSuffix;
                                        }

                                        // For the maps found, the status is replaced by
                                        // ssm_StateIn only when it matches ssm_StateOut.
                                        shopStateMaps.Where(w => w.ssm_Setting == zDok.Status).ToList().ForEach(a => {
                                            if (zDok.Status == a.ssm_StateOut)
                                            {
                                                zDok.Status = a.ssm_StateIn;
                                            }
                                        });

                                        // The delivery and payment id replacements run only when a
                                        // delivery or payment with the same name as the order's
                                        // text exists in the loaded lists. They then follow the
                                        // same ssm_StateOut to ssm_StateIn rule as the status.
                                        Delivery deliveryTDK = deliveries.Where(w => w.delivery_Name == zDok.Dok_DostawaTekst).FirstOrDefault();
                                        if (deliveryTDK != null)
                                        {
                                            shopStateMaps.Where(w => w.ssm_Setting == zDok.Dok_DostawaId).ToList().ForEach(a => {
                                                if (zDok.Dok_DostawaId == a.ssm_StateOut)
                                                {
                                                    zDok.Dok_DostawaId = a.ssm_StateIn;
                                                }
                                            });
                                        }


                                        Payment paymentTDK = allPayments.Where(w => w.payment_Name == zDok.PlatnoscTekst).FirstOrDefault();
                                        if (paymentTDK != null)
                                        {
                                            shopStateMaps.Where(w => w.ssm_Setting == zDok.Platnosc).ToList().ForEach(a => {
                                                if (zDok.Platnosc == a.ssm_StateOut)
                                                {
                                                    zDok.Platnosc = a.ssm_StateIn;
                                                }
                                            });
                                        }

                                        // The store is asked whether this order was already
                                        // forwarded from this setting. If so, the stored
                                        // lz_Number2sklep becomes KluczObcy and IstniejeWSklepie
                                        // is set.
                                        using (emow2s db = new emow2s(Form1.GetConnStr(10)))
                                        {
                                            var repZam = db.zamowienia.Where(w => w.lz_IdSklepu == zDok.Id && w.lz_Sklep == param.IdUstawienia).FirstOrDefault();
                                            if (repZam != null)
                                            {
                                                zDok.KluczObcy = repZam.lz_Number2sklep;
                                                IstniejeWSklepie = true;
                                            }
                                        }


                                        // The export runs for a new order, or for an existing one
                                        // only when Sklep_UpdateOrder allows it. After a
                                        // successful export, KluczObcy as it then stands becomes
                                        // the document number, with Id -1. It also becomes
                                        // symbolToCompare, which later gates the store insert.
                                        if (!IstniejeWSklepie || param.uProdukty.Sklep_UpdateOrder)
                                        {
                                            if (zamow1.Export(null, zDok, new ixraLio.Eksport.zamowienia.Dane()
                                            {
                                                Attribut2Description = false,
                                                OrderSuffix = ustawieniaProdukty.Sklep_OrderSuffix,
                                                EnableUrlEncode = ustawieniaProdukty.EnableUrlEncode,
                                                VoucherToAdditionalFields = ustawieniaProdukty.VoucherToAdditionalFields
                                            }))
                                            {
                                                #region Export Zamówienia

                                                outputValues.Id = -1;
                                                outputValues.Numer = zDok.KluczObcy;
                                                symbolToCompare = zDok.KluczObcy;
                                                int numeric;
                                                // numeric is 0 when KluczObcy is not a whole number,
                                                // for example "A-12". That 0 is then sent as
                                                // DokumentSubiekt.
                                                int.TryParse(zDok.KluczObcy, out numeric);

                                                if (param.uProdukty.Sklep_ChangeStatus > 0)
                                                {
                                                    // A positive Sklep_ChangeStatus also sets this
                                                    // order's status in the current shop, so mag uses
                                                    // param.IdUstawienia's settings rather than the
                                                    // target shop's. A failed send marks the order as
                                                    // failed but does not undo the export.
                                                    ixraLio.Eksport.statusy mag = new ixraLio.Eksport.statusy(Form1.uWWW, param.IdUstawienia, param.uWebserwis, param.uProdukty, param.ConnStr, null);
                                                    mag.Input = new ixraLio.Eksport.Interface.Status.Status() {
                                                        TagID = 0,
                                                        OrderId = zDok.Id,
                                                        OrderNumer = zDok.Numer,
                                                        Komunikat = string.Empty,
                                                        BezStatusu = false,
                                                        Aktualizacja = string.Empty,
                                                        czyZrealizowano = false,
                                                        DokumentSubiekt = numeric,
                                                        DokumnetSubiektNumer = zDok.KluczObcy,
                                                        czyWyslanoEmail = false,
                                                        Id = param.uProdukty.Sklep_ChangeStatus,
                                                        NumerPaczki = string.Empty,
                                                        ReplaceLines = false
                                                    };
                                                    if (!mag.Wyslij())
                                                    {
                                                        if (param.evLog != null)
                                                        {
                                                            param.evLog.WriteEntry(string.Format("Błąd aktualizacji zamówienia {0}. {1}", zDok.Numer, mag.ErrMsg), System.Diagnostics.EventLogEntryType.Error);
                                                        }
                                                        errResult.errMsg = string.Format("Błąd aktualizacji zamówienia {0}. {1}", zDok.Numer, mag.ErrMsg);
                                                        CzyAnulowany = true;
                                                        status = false;
                                                    }
                                                }
                                                #endregion
                                            }
                                            else if (IstniejeWSklepie && !param.uProdukty.Sklep_UpdateOrder)
                                            {
                                                // Nie aktualizuj zamówienia
                                                if (param.evLog != null)
                                                {
                                                    param.evLog.WriteEntry(string.Format("Nie zaktualizowano zamówienia {0}. Nie zezwolono na aktualizować zamówienia", zDok.Numer), System.Diagnostics.EventLogEntryType.Information);
                                                }
                                                CzyAnulowany = true;
                                                status = false;
                                                errResult.errMsg = string.Format("Nie zaktualizowano zamówienia {0}. Nie zezwolono na aktualizować zamówienia", zDok.Numer);
                                            }
                                            else
                                            {
                                                if (param.evLog != null)
                                                {
                                                    param.evLog.WriteEntry(string.Format("Błąd dodawania zamówienia {0}. {1}", zDok.Numer, zamow1.ErrMsg), System.Diagnostics.EventLogEntryType.Error);
                                                }
                                                errResult.errMsg = string.Format("Błąd dodawania zamówienia {0}", zDok.Numer);
                                                CzyAnulowany = true;
                                                status = false;
                                            }
                                        }
                                        else
                                        { 
                                            // Nie aktualizuj zamówienia
                                            if (param.evLog != null)
                                            {
                                                param.evLog.WriteEntry(string.Format("Nie zaktualizowano zamówienia {0}. Czyżby ktoś zadeklarował sobie opcję nie wystawiania potwierdzeń zam. dla sklepu i transakcja z założenia nie nadaje się aby z pozycji sklepu aktualizować zamówienia?", zDok.Numer), System.Diagnostics.EventLogEntryType.Information);
                                            }
                                            errResult.errMsg = string.Format("Nie zaktualizowano zamówienia {0}. Czyżby ktoś zadeklarował sobie opcję nie wystawiania potwierdzeń zam. dla sklepu i transakcja z założenia nie nadaje się aby z pozycji sklepu aktualizować zamówienia?", zDok.Numer);
                                            CzyAnulowany = true;
                                            status = false;
                                        }
                                        #endregion
                                    }


                                    // Sklep_OnlyOrder takes precedence over every other outcome.
                                    // The transaction is committed without a document insert,
                                    // whatever the forwarding result was. A forwarding failure
                                    // stays recorded in CzyAnulowany and status.
                                    if (Sklep_OnlyOrder)
                                    {
                                        connect.Commit();
                                        if (param.EnableModule2sklep)
                                        {
                                            // A store row is added only for a newly forwarded
                                            // order whose export succeeded, because
                                            // symbolToCompare is set only then. Its lz_IdSklepu
                                            // and lz_Sklep are the values the lookup above
                                            // searches, so the next run finds this order as
                                            // existing.
                                            if (!IstniejeWSklepie && !string.IsNullOrEmpty(symbolToCompare))
                                            {
                                                #region Dodaj zamówienie do bazy

                                                using (emow2s db = new emow2s(Form1.GetConnStr(10)))
                                                {
                                                    DateTime data;
                                                    // An unparsable order date leaves data at
                                                    // DateTime.MinValue.
                                                    DateTime.TryParse(zDok.Data, out data);
                                                    var zam = new wapro2sklep.model.zamowienia()
                                                    {
                                                        lz_CzyFaktura = zDok.Dok_Dokument == "FAKTURA VAT" ? true : false,
                                                        lz_Data = data,
                                                        lz_NumerERP = string.Empty,
                                                        lz_eMail = zDok.F_Mail,
                                                        lz_NumerFaktury = string.Empty,
                                                        lz_GUID = zDok.GUID,
                                                        lz_Hash = string.Empty,
                                                        lz_NumerListu = zDok.Dok_NumerPrzesylki,
                                                        lz_Paczkomat = zDok.Dok_Paczkomat,
                                                        lz_NumerSklepu = zDok.Numer,
                                                        lz_Dostawa = zDok.Dok_DostawaTekst,
                                                        lz_IdSklepu = zDok.Id,
                                                        lz_Number2sklep = symbolToCompare,
                                                        lz_Suma = zDok.Suma,
                                                        lz_Zrealizowano = false,
                                                        lz_Status = zDok.Status,
                                                        lz_Platnosc = zDok.PlatnoscTekst,
                                                        lz_Sklep = param.IdUstawienia,
                                                        lz_Spakowano = false,
                                                        lz_Telefon = zDok.F_Telefon,
                                                        lz_Usunieto = false,
                                                        lz_Zamowienie = -1,
                                                        lz_Wyslano = false,
                                                        lz_Zaplacono = zDok.Dok_Zaplacono.GetValueOrDefault()
                                                    };

                                                    db.SingleInsert(zam);
                                                }
                                                #endregion
                                            }
                                        }
                                        else
                                        { 
                                            // When forwarding is off for the run, the commit above
                                            // still happens and only a note is logged.
                                            param.evLog.WriteEntry(string.Format("Nie dodawanie zamówienia do eMOW2S {0}. Moduł pelteRo nie jest włączony", zDok.Id), bralaVik.Helpers.New.EventType.Critical);
                                        }
                                    }
                                    else if (!zrealizowane && param.UpdateOrderOnlyPackage)
                                    {
                                        #region Aktualizacja Paczki

                                        // The three update-only modes act on the ERP document
                                        // already linked in orderInProcessing.IdERP. They are
                                        // tried in the order package, status, payment, and only
                                        // the first one enabled runs. On success the store is
                                        // updated before the commit. On failure the transaction is
                                        // rolled back and dok.ErrMsg becomes the report text.
                                        if (param.uProdukty.ErrorLogCmd)
                                        {
                                            param.evLog.WriteEntry(string.Format("Aktualizacja paczki Start {0}{1}", zDok.Id, Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                                        }

                                        if (!dok.ZmienNumerPrzesylki(connect, new SetPaczka()
                                        {
                                            DokId = orderInProcessing.IdERP,
                                            Dostawca = zDok.Dok_DostawaTekst,
                                            IdProgramu = 3,
                                            NumerPaczki = zDok.Dok_NumerPrzesylki
                                        }, ref outputValues))
                                        {
                                            status = false;
                                            errResult.errMsg = dok.ErrMsg;
                                            CzyAnulowany = true;
                                            connect.Rollback();
                                            if (param.evLog != null)
                                            {
                                                param.evLog.WriteEntry(string.Format("Błąd aktualizacji paczki zamówienia {0}. {1}", zDok.Numer, dok.ErrMsg), System.Diagnostics.EventLogEntryType.Error);
                                            }
                                        }
                                        else
                                        {
                                            SetPaczka(zDok.Dok_NumerPrzesylki, zDok.Id, orderInProcessing.IdERP, param.IdUstawienia, param.ConnStrEmo);
                                            connect.Commit();
                                        }
                                        #endregion
                                    }
                                    else if (!zrealizowane && param.UpdateOrderOnlyStatus)
                                    {
                                        #region Aktualizacja Statusu

                                        if (param.uProdukty.ErrorLogCmd)
                                        {
                                            param.evLog.WriteEntry(string.Format("Aktualizacja statusu Start {0}{1}", zDok.Id, Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                                        }

                                        if (!dok.ZmienFlage(connect, new lormeVan.Set.Zamowienia.DaneInputFlag
                                        {
                                            DokId = orderInProcessing.IdERP,
                                            Dostawa = zDok.StatusERP,
                                            IdProgramu = 3,
                                            IdUstawienia = param.IdUstawienia,
                                            IdUzytkownika = input.Pracownik,
                                            Platnosc = zDok.PlatnoscTekst,
                                            Status = zDok.Status,
                                            Flaga = 0
                                        }, ref outputValues))
                                        {
                                            status = false;
                                            errResult.errMsg = dok.ErrMsg;
                                            CzyAnulowany = true;
                                            connect.Rollback();
                                            if (param.evLog != null)
                                            {
                                                param.evLog.WriteEntry(string.Format("Błąd aktualizacji statusu zamówienia {0}. {1}", zDok.Numer, dok.ErrMsg), System.Diagnostics.EventLogEntryType.Error);
                                            }
                                        }
                                        else
                                        {
                                            // SetStatus stores both the shop status and StatusERP
                                            // against the shop and ERP ids, after the ERP flag
                                            // change has succeeded.
                                            SetStatus(zDok.Status, zDok.StatusERP, zDok.Id, orderInProcessing.IdERP, param.IdUstawienia, param.ConnStrEmo);
                                            connect.Commit();
                                        }
                                        #endregion
                                    }
                                    else if (!zrealizowane && param.UpdateOrderOnlyPayment)
                                    {
                                        #region Aktualizacja płatności

                                        if (param.uProdukty.ErrorLogCmd)
                                        {
                                            param.evLog.WriteEntry(string.Format("Aktualizacja płatności Start {0}{1}", zDok.Id, Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                                        }

                                        if (!dok.ZmienPlatnosc(connect, new DaneInputPlatnosc
                                        {
                                            DokId = orderInProcessing.IdERP,
                                            IdProgramu = 3,
                                            IdUstawienia = param.IdUstawienia,
                                            IdUzytkownika = input.Pracownik,
                                            Platnosc = zDok.Dok_Zaplacono.GetValueOrDefault(),
                                            PlatnoscTransakcja = zDok.PlatnoscTransakcja,
                                            Status = zDok.Status,
                                            Flaga = 0
                                        }, ref outputValues))
                                        {
                                            status = false;
                                            errResult.errMsg = dok.ErrMsg;
                                            CzyAnulowany = true;
                                            connect.Rollback();
                                            if (param.evLog != null)
                                            {
                                                param.evLog.WriteEntry(string.Format("Błąd aktualizacji płatności zamówienia {0}. {1}", zDok.Numer, dok.ErrMsg), System.Diagnostics.EventLogEntryType.Error);
                                            }
                                        }
                                        else
                                        {
                                            // A missing Dok_Zaplacono becomes its type's default
                                            // value, and that value is both written to the ERP and
                                            // stored in the store.
                                            SetZaplacono(zDok.Dok_Zaplacono.GetValueOrDefault(), zDok.Id, orderInProcessing.IdERP, param.IdUstawienia, param.ConnStrEmo);
                                            connect.Commit();
                                        }
                                        #endregion
                                    }
                                    else if (!zrealizowane && dok.Make(zDok, connect, input, ref outputValues))
                                    {
                                        #region Dodanie zamówienia
                                        // Dropshipping
                                        if (outputValues.PZ.Count > 0)
                                        {
                                            // PZ entries from each inserted order are gathered
                                            // here for the drop-shipping step after the loop.
                                            dropShippingOrders.AddRange(outputValues.PZ);
                                        }

                                        // changeStatus starts as the configured StatusPrzyjecia
                                        // and changes only when the order's map row has an out
                                        // status. With full stock (Kompletacja) the st_SklepId of
                                        // st_StatusOut is used; st_StatusOutReceipt's overrides it
                                        // for any document type other than "paragon", in any case.
                                        // Without full stock st_StatusOutOfStock's is used. For
                                        // example, StatusZam 5 and an st_StatusOut row with
                                        // st_SklepId 7 on a "Paragon" give 7.
                                        int changeStatus = input.StatusZam;

                                        if (xMapaStatus != null
                                            && (xMapaStatus.st_StatusOut != null && xMapaStatus.st_StatusOut > 0
                                            || xMapaStatus.st_StatusOutOfStock != null && xMapaStatus.st_StatusOutOfStock > 0))
                                        {
                                            if (outputValues.Kompletacja)
                                            {
                                                wapro2sklep.model.statusy st_InStock = block_wzorce.Where(bw => bw.st_Id == xMapaStatus.st_StatusOut).FirstOrDefault();
                                                if (st_InStock != null)
                                                {
                                                    if (st_InStock.st_SklepId != null && st_InStock.st_SklepId > 0)
                                                    {
                                                        changeStatus = st_InStock.st_SklepId.Value;
                                                    }
                                                }
                                                if (zDok.Dok_Dokument.ToLower() != "paragon")
                                                {
                                                    if (xMapaStatus.st_StatusOutReceipt != null)
                                                    {
                                                        wapro2sklep.model.statusy st_InStock_paragon = block_wzorce.Where(bw => bw.st_Id == xMapaStatus.st_StatusOutReceipt).FirstOrDefault();
                                                        if (st_InStock_paragon != null)
                                                        {
                                                            if (st_InStock_paragon.st_SklepId != null && st_InStock_paragon.st_SklepId > 0)
                                                            {
                                                                changeStatus = st_InStock_paragon.st_SklepId.Value;
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                            else if (xMapaStatus.st_StatusOutOfStock != null && xMapaStatus.st_StatusOutOfStock > 0)
                                            {
                                                wapro2sklep.model.statusy st_NotInStock = block_wzorce.Where(bw => bw.st_Id == xMapaStatus.st_StatusOutOfStock).FirstOrDefault();
                                                if (st_NotInStock != null)
                                                {
                                                    if (st_NotInStock.st_SklepId != null)
                                                    {
                                                        changeStatus = st_NotInStock.st_SklepId.Value;
                                                    }
                                                }
                                            }

                                            // With both status-mapping switches on and the status
                                            // actually changed, the ERP status text mapped for
                                            // that status and stock state is written to the new
                                            // document. A log row of type 34 is also stored. An
                                            // empty mapping skips both.
                                            if (param.uProdukty.WlaczMapowanieStatusow
                                                && param.uProdukty.WlaczMapowanieStatusowNextStep
                                                && changeStatus != input.StatusZam)
                                            {
                                                string statusOrderInWapro = db_zam.GetMapaStatusERP(changeStatus, outputValues.Kompletacja);
                                                if (!string.IsNullOrEmpty(statusOrderInWapro))
                                                {
                                                    // Zmienia status ERP
                                                    dok.ZmienStatusERP(connect, new DaneInputStatsERP()
                                                    {
                                                         IdProgramu = param.idProgramu,
                                                          DokId = outputValues.Id,
                                                           Status = statusOrderInWapro,
                                                            IdUstawienia = param.IdUstawienia
                                                    });

                                                    using (emow2s db = new emow2s(Form1.GetConnStr(10)))
                                                    {
                                                        // Log
                                                        db.SingleInsert(new wapro2sklep.model.wyslane()
                                                        {
                                                            log_Data = DateTime.Now,
                                                            log_Dokument = outputValues.Id,
                                                            log_Sklep = param.IdUstawienia,
                                                            log_Typ = 34, // Akualizacja ERP
                                                            log_Status = statusOrderInWapro,
                                                            log_Msg = string.Format("Zmiana statusu w ERP na {0}", statusOrderInWapro)
                                                        });
                                                    }
                                                }
                                            }
                                        }

                                        wapro2sklep.model.statusy status_ = block_wzorce.Where(w => w.st_Id == changeStatus).FirstOrDefault();
                                        InputMessageParam param_int = null;

                                        // cat is the order message. It carries the new and current
                                        // status with their names, the new ERP id and number, the
                                        // ERP status and tag that depend on stock, and the order
                                        // hash from orderInProcessing.
                                        var cat = new ixraLio.objekty.ERP.MakeOrderMsg
                                        {
                                            id = zDok.Id,
                                            extId = outputValues.Id,
                                            SelectedState = changeStatus,
                                            SelectedStateName = status_ != null && !string.IsNullOrEmpty(status_.st_Nazwa) ? status_.st_Nazwa : string.Empty,
                                            statusERP = outputValues.Kompletacja ? zDok.StatusERP2 : zDok.StatusERP,
                                            extNr = outputValues.Numer,
                                            numer = zDok.Numer.ToString(),
                                            Dostawa = zDok.Dok_DostawaTekst,
                                            TagID = (outputValues.Kompletacja
                                                ? param.uProdukty.TagInStock
                                                : param.uProdukty.TagOutOfStock).ToString(),
                                            Platnosc = zDok.PlatnoscTekst,
                                            Paczkomat = zDok.Dok_Paczkomat,
                                            Zaplacono = zDok.Dok_Zaplacono,
                                            ReplaceLines = param.uProdukty.ReplaceLines,
                                            NumerListu = zDok.Dok_NumerPrzesylki,
                                            Mail = zDok.F_Mail,
                                            MsgZwrotBraki = outputValues.MsgZwrotBraki,
                                            GUID = zDok.GUID,
                                            CurrentStatus = zDok.Status,
                                            CurrentStateName = xMapaStatus != null && !string.IsNullOrEmpty(xMapaStatus?.st_Nazwa) ? xMapaStatus?.st_Nazwa : string.Empty,
                                            MD5Hash = orderInProcessing.OrderHash,
                                            NumerFaktury = zDok.NumerFaktury,
                                            Telefon = zDok.F_Telefon,
                                            CzyFaktura = zDok.Dok_Dokument.ToLower().Trim() == "faktura vat" ? true : false,
                                            Kompletacja = outputValues.Kompletacja,
                                            Number2sklep = symbolToCompare
                                        };
                                        // TagCustomer is set only when this insert created the
                                        // customer. TagCompany is chosen for an order with a NIP
                                        // and TagCustomer otherwise. A NIP cleared by a failed
                                        // VIES check counts as none.
                                        if (outputValues.CustomerIsAdded)
                                        {
                                            cat.TagCustomer = (!string.IsNullOrEmpty(zDok.F_NIP)
                                                ? param.uProdukty.TagCompany
                                                : param.uProdukty.TagCustomer).ToString();
                                        }
                                        // param_int bundles the settings objects and connection
                                        // strings that makeOrderMsg needs. MarketPlace, status and
                                        // total come from the order, and the lines come from the
                                        // insert result.
                                        param_int = new InputMessageParam
                                        {
                                            MarketPlace = zDok.MarketPlace,
                                            msg = cat,
                                            ConnStrEmo = param.ConnStrEmo,
                                            ConnStr = param.ConnStr,
                                            lines = outputValues.Lines,
                                            status = zDok.Status,
                                            suma = zDok.Suma,
                                            evLog = param.evLog,
                                            IdUstawienia = param.IdUstawienia,
                                            uProdukty = param.uProdukty,
                                            uSMTP = param.uSMTP,
                                            uWebserwis = param.uWebserwis,
                                            uSMS = param.uSMS,
                                            OrderPDF = null
                                        };

                                        // makeOrderMsg decides the order's fate. A true Result
                                        // commits the ERP transaction and a false one rolls it
                                        // back, so the new document is kept only if makeOrderMsg
                                        // reports success.
                                        ResultMessageParam res = makeOrderMsg(param_int);
                                        #endregion

                                        if (res.Result)
                                        {
                                            #region Zrobione

                                            status = true;
                                            connect.Commit();

                                            #region OrderPrint

                                            // After the commit, an order flagged IsSendOrderFile
                                            // is printed with the order templates, on the same
                                            // connection and with the new ERP id and number. When
                                            // the print returns content, makeOrderMsg runs a
                                            // second time with the PDF attached. param_int is
                                            // reused, so every other field of that message is the
                                            // same. A print without content skips the second
                                            // message.
                                            byte[] orderPDF = null;
                                            if (zDok.IsSendOrderFile)
                                            {
                                                // Wysyłać fakturę pro forma
                                                List<lormeVan.Set.Faktury.WzorzecWydruku> blok_wzorce = sklep_invoice.GetWzorce(wzorce.Where(walidacja => walidacja.RodzajWzorca == eFaHelper.TypDokumentu.Order).ToList(), 0);
                                                if (blok_wzorce != null)
                                                {
                                                    lormeVan.Set.Faktury.IvoicePrintInput inputPrint = new lormeVan.Set.Faktury.IvoicePrintInput()
                                                    {
                                                        InvoiceNumber = outputValues.Numer,
                                                        IdUstawienia = param.IdUstawienia,
                                                        IdDokumentu = outputValues.Id,
                                                        WybranyWzorzec = blok_wzorce,
                                                        IsDetal = 0,
                                                        IsOrder = true,
                                                        IdRaportu = -7
                                                    };
                                                    lormeVan.Set.Faktury.Message msgPrint = dok.OrderPrint(connect, param.idProgramu, inputPrint);
                                                    if (msgPrint.ContentFile != null)
                                                    {
                                                        orderPDF = msgPrint.ContentFile;
                                                        param_int.OrderPDF = orderPDF;
                                                        makeOrderMsg(param_int);
                                                    }
                                                }
                                            }
                                            #endregion

                                            // A VIES identifier, whether given with the order or
                                            // returned by the check above, is stored in the store
                                            // against the new ERP id.
                                            if (!string.IsNullOrEmpty(zDok.VIESIdentifier))
                                            {
                                                SetVies(zDok.VIESIdentifier, zDok.Id, outputValues.Id, param.IdUstawienia, param.ConnStrEmo);
                                            }

                                            #endregion
                                        }
                                        else
                                        {
                                            #region Nie zrobione
                                            // When the message fails, errMsg takes makeOrderMsg's
                                            // text and the document is rolled back. CzyAnulowany
                                            // stays false, so the row shows Subiekt true, no
                                            // permanent error is recorded, and the queue entry is
                                            // confirmed rather than requeued.
                                            errResult.errMsg = res.errMsg;
                                            status = false;
                                            connect.Rollback();
                                            #endregion
                                        }
                                    }
                                    else
                                    {
                                        #region Błąd
                                        // A blocked or failed order ends up here. If the ERP
                                        // connection has closed, it is reopened on the default
                                        // database and lastconnString is reset, so the next order
                                        // compares against it. Otherwise the open transaction is
                                        // rolled back.
                                        if ((connect.Dane.Conn as System.Data.SqlClient.SqlConnection).State == System.Data.ConnectionState.Closed)
                                        {
                                            connect.Open(null);
                                            lastconnString = connString;
                                        }
                                        else
                                        {
                                            connect.Rollback();
                                        }
                                        status = false;
                                        // dok.ErrMsg becomes the report text. For an order already
                                        // flagged completed, that is the existing-order message
                                        // set above.
                                        errResult.errMsg = dok.ErrMsg;
                                        CzyAnulowany = true;
                                        #endregion
                                    }
                                    AddDebug(new InputDebug()
                                    {
                                        Description = string.Format("Dok_Stop {0}", zDok.Id),
                                        Start = param.TimeStart
                                    });
                                    if (param.uProdukty.ErrorLogCmd)
                                    {
                                        param.evLog.WriteEntry(string.Format("DokStop {0}{1}", zDok.Id, Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                                    }

                                    // Import Eventów webhookow/statusow
                                    if (outputValues.EventID > 0)
                                    {
                                        // Event messages are sent for any outcome that left a
                                        // positive EventID, including the completed case that sets
                                        // 1. The event must exist in statusy_do_wysylki with a
                                        // positive status. The message uses the order Id as its
                                        // number when ReplaceNumer is set, and F_Telefon2 in place
                                        // of F_Telefon when that is present.
                                        status_msg checkEvent = statusy_do_wysylki.Where(w => w.msgs_Id == outputValues.EventID).FirstOrDefault();
                                        if (checkEvent != null && checkEvent.msgs_Status > 0)
                                        {
                                            wapro2sklep.model.statusy checkStatus = block_wzorce.Where(w => w.st_SklepId == checkEvent.msgs_Status).FirstOrDefault();
                                            lormeVan.Set.Zamowienia.Event zdarzenie = ImportDokumentu.Events.Where(w => w.Id == outputValues.EventID).FirstOrDefault();
                                            var cat = new ixraLio.objekty.ERP.MakeOrderMsg
                                            {
                                                id = zDok.Id,
                                                extId = outputValues.Id,
                                                SelectedState = checkEvent.msgs_Status.GetValueOrDefault(),
                                                SelectedStateName = checkStatus != null && !string.IsNullOrEmpty(checkStatus.st_Nazwa) ? checkStatus.st_Nazwa : string.Empty,
                                                statusERP = outputValues.Kompletacja ? zDok.StatusERP2 : zDok.StatusERP,
                                                extNr = outputValues.Numer,
                                                numer = zDok.ReplaceNumer ? zDok.Id.ToString() : zDok.Numer,
                                                Dostawa = zDok.Dok_DostawaTekst,
                                                Platnosc = zDok.PlatnoscTekst,
                                                Paczkomat = zDok.Dok_Paczkomat,
                                                Zaplacono = zDok.Dok_Zaplacono,
                                                Magazyn = string.Empty,
                                                ReplaceLines = false,
                                                ReplaceLinesWithRemove = false,
                                                Telefon = string.IsNullOrEmpty(zDok.F_Telefon2) ? zDok.F_Telefon : zDok.F_Telefon2,
                                                Mail = zDok.F_Mail,
                                                NumerListu = zDok.Dok_NumerPrzesylki,
                                                MsgZwrotBraki = outputValues.MsgZwrotBraki,
                                                GUID = zDok.GUID,
                                                MD5Hash = orderInProcessing.OrderHash,
                                                EventID = checkEvent.msgs_Id,
                                                EventName = zdarzenie != null ? zdarzenie.Name : string.Empty
                                            };
                                            // This second kind of message is status-only:
                                            // OnlyStatus is set, no PDF is attached, and the line
                                            // and number replacement flags are off.
                                            InputMessageParam param_int = new InputMessageParam
                                            {
                                                OnlyStatus = true,
                                                msg = cat,
                                                status = checkEvent.msgs_Status.GetValueOrDefault(),
                                                suma = zDok.Suma,
                                                evLog = param.evLog,
                                                IdUstawienia = param.IdUstawienia,
                                                uProdukty = param.uProdukty,
                                                lines = outputValues.Lines,
                                                ConnStrEmo = param.ConnStrEmo,
                                                ConnStr = param.ConnStr,
                                                uSMS = param.uSMS,
                                                uSMTP = param.uSMTP,
                                                uWebserwis = param.uWebserwis,
                                                MarketPlace = zDok.MarketPlace
                                            };
                                            makeOrderMsg(param_int);
                                        }
                                    }

                                        // An order found completed in the ERP during this run, but
                                        // not flagged completed in the run view, is marked as
                                        // completed through ZmienRealizacja.
                                        if (zrealizowane && erp)
                                        {
                                        ZmienRealizacja(zDok.Id);
                                        }

                                    // The report row encodes the outcome. Transakcja is true only
                                    // when the order was not refused and status held, Subiekt when
                                    // it was not refused, and WebAPI mirrors status. An empty
                                    // errMsg shows as "Dodano". For example, a forward whose
                                    // status change failed gives false in all three columns.
                                    ReportViewModel errorReport1 = new ReportViewModel();
                                    errorReport1.Id = zDok.Id;
                                    errorReport1.Klient = zDok.F_Nazwa;
                                    errorReport1.Zamowienie = outputValues.Numer;
                                    errorReport1.Dostawa = string.Empty;
                                    errorReport1.Ilosc = zDok.Linie.Count;
                                    errorReport1.Kwota = zDok.Suma;
                                    errorReport1.Transakcja = !CzyAnulowany && status;
                                    errorReport1.Subiekt = !CzyAnulowany;
                                    errorReport1.WebAPI = status;
                                    errorReport1.Aktualizacja = param.ZamUpdate;
                                    errorReport1.Komunikat = errResult.errMsg == string.Empty ? "Dodano" : errResult.errMsg;
                                    errorReport1.Shop = ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(zDok);
                                    errResult.showReport.Add(errorReport1);

                                    if (CzyAnulowany)
                                    {
                                        if (!string.IsNullOrEmpty(dok.ErrMsg))
                                        {
                                            // A failure whose ERP message contains either of the
                                            // two matched phrases sets CzyErrMsg. Such an order is
                                            // then confirmed in the queue instead of being
                                            // requeued.
                                            if (dok.ErrMsg.Contains("Nie znaleziono stawki") || dok.ErrMsg.Contains("Nie znaleziono już stawki o nazwie"))
                                                {
                                                    CzyErrMsg = true;
                                                }
                                        }
                                        string msgError = string.Format("{0}{1} {2} {3} ", Environment.NewLine, zDok.Id.ToString(), zDok.Numer, errResult.errMsg);
                                        if (param.evLog != null)
                                        {
                                            param.evLog.WriteEntry(msgError, System.Diagnostics.EventLogEntryType.Error);
                                        }
                                    }


                                    AddDebug(new InputDebug()
                                    {
                                        Description = string.Format("Dok_Stop {0}", zDok.Id),
                                        Start = param.TimeStart
                                    });
                                    if (param.uProdukty.ErrorLogCmd)
                                    {
                                        param.evLog.WriteEntry(string.Format("DokStop {0}{1}", zDok.Id, Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                                    }
                                    #endregion
                                }
                                #endregion
                            }
                            catch(Exception e)
                            {
                                // Any exception in the order's steps rolls back the transaction
                                // and reports the order with order number "-7". The row's message
                                // holds the exception message and stack trace. The logged line
                                // also includes any errMsg already set for this order.
                                connect.Rollback();
                                CzyAnulowany = true;
                                string msgError = string.Format("{0}{1} {2} {3} {4}", Environment.NewLine, zDok.Id.ToString(), zDok.Numer, errResult.errMsg, e.Message);
                                if (param.evLog != null)
                                {
                                    param.evLog.WriteEntry(msgError, System.Diagnostics.EventLogEntryType.Error);
                                }

                                ReportViewModel errorReport1 = new ReportViewModel();
                                errorReport1.Id = zDok.Id;
                                errorReport1.Klient = zDok.F_Nazwa;
                                errorReport1.Zamowienie = "-7";
                                errorReport1.Dostawa = string.Empty;
                                errorReport1.Ilosc = zDok.Linie.Count;
                                errorReport1.Kwota = zDok.Suma;
                                errorReport1.Transakcja = false;
                                errorReport1.Subiekt = false;
                                errorReport1.WebAPI = false;
                                errorReport1.Aktualizacja = param.ZamUpdate;
                                errorReport1.Komunikat = string.Format("{0}{1}{2}", e.Message, Environment.NewLine, e.StackTrace);
                                errorReport1.Shop = ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(zDok);
                                errResult.showReport.Add(errorReport1);
                            }

                            // Every refused or failed paid order, including one that threw, adds a
                            // permanent-error entry with pe_Repeat 1. pe_Msg is the order's error
                            // text, which is empty when only an exception occurred.
                            if (CzyAnulowany)
                            {
                                #region Błąd podczas dodawania do bazy

                                // Błędy tylko dodatkowe informacje!
                                perm_Err.Add(new permanent_error()
                                {
                                    pe_Date = DateTime.Now,
                                    pe_Document = zDok.Id.ToString(),
                                    pe_Repeat = 1,
                                    pe_Sklep = param.IdUstawienia,
                                    pe_Type = TypeError.Orders,
                                    pe_Msg = errResult.errMsg
                                });
                                #endregion
                            }

                            #region Logowanie do kolejkowania
                            // With queue bookkeeping on, the order's queue id is derived from its
                            // GUID, Id, number and web-service type. The order is requeued when it
                            // failed and CzyErrMsg is not set. In every other case it is
                            // confirmed, including after a success.
                            if (_BWSFileExist)
                            {
                                string showOrderID1 = getOrderID(new WhatNumber()
                                {
                                    GUID = zDok.GUID,
                                    OrderId = zDok.Id,
                                    OrderNumber = zDok.Numer,
                                    Webserwis = param.uWebserwis.typWebserwisu
                                });
                                if (CzyAnulowany && !CzyErrMsg)
                                {
                                    Form1.SetQueue(Form1.TypeDoc_Orders, showOrderID1, param.IdUstawienia, Form1.StateBSW);
                                }
                                else
                                {
                                    Form1.ConfirmQueue(showOrderID1, 1, param.IdUstawienia);
                                }

                                AddDebug(new InputDebug()
                                {
                                    Description = string.Format("Dok_Stop {0}", zDok.Id),
                                    Start = param.TimeStart
                                });
                                if (param.uProdukty.ErrorLogCmd)
                                {
                                    param.evLog.WriteEntry(string.Format("DokStop {0}{1}", zDok.Id, Environment.NewLine), bralaVik.Helpers.New.EventType.Critical);
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            // An order without the Import mark gets a row with order number "-1"
                            // and all flags false. It is not queued and not recorded as a
                            // permanent error, but it still counts toward the progress value.
                            ReportViewModel errorReport1 = new ReportViewModel();
                            errorReport1.Id = zDok.Id;
                            errorReport1.Klient = zDok.F_Nazwa;
                            errorReport1.Zamowienie = "-1";
                            errorReport1.Dostawa = string.Empty;
                            errorReport1.Ilosc = zDok.Linie.Count;
                            errorReport1.Kwota = zDok.Suma;
                            errorReport1.Transakcja = false;
                            errorReport1.Subiekt = false;
                            errorReport1.WebAPI = false;
                            errorReport1.Aktualizacja = false;
                            errorReport1.Komunikat = "Nie opłacone";
                            errorReport1.Shop = ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(zDok);
                            errResult.showReport.Add(errorReport1);
                        }

                        // errMsg is cleared after every finished order so that one order's error
                        // text never appears on the next order's report row.
                        param.worker.ReportProgress(i = i + 1);
                        errResult.errMsg = string.Empty;
                    }

                    #region Zapis permanent error do Emo

                    AddPernametError(perm_Err);

                    #endregion
                    #region Dropshipping

                    // Drop shipping runs once for the whole run, when drop shipping or B2B is on
                    // and at least one inserted order produced PZ entries. Any exception in it is
                    // only logged; the order results and report rows stay as they are.
                    if ((param.uProdukty.DropShippingEnable || param.EnableB2B) && dropShippingOrders.Count > 0)
                    {
                        try
                        {
                            using (emow2s db = new emow2s(param.ConnStrEmo))
                            {
                                #region Bufor
                                // The buffer keeps only the entries for which the GroupJoin finds
                                // no Documents row among this shop's rows with doc_TypeId 3 or 5.
                                // Entries that already have such a row are skipped.
                                List<DropShippingOrder> dropShippingOrdersBuffer =  dropShippingOrders.GroupJoin(db.Documents.Where(d => d.doc_SklepId == param.IdUstawienia && (d.doc_TypeId == 3 || d.doc_TypeId == 5)), key => key.IdOrder, key => key.doc_SklepId, (key, r) => new {
                                    Key = key,
                                    Result = r.FirstOrDefault()
                                }).Where(w => w.Result == null).Select(s => s.Key).ToList();
                                #endregion
                                if (dropShippingOrdersBuffer.Count > 0)
                                {
                                    // impPZ comes from the same program factory as the ERP
                                    // connection, keyed by input.IdProgramu.
                                    lormeVan.Set.PZ.IPZ impPZ = lormeVan.Set.Fabryka.GetPZ(input.IdProgramu);
                                    // The source connection details come from the open ERP
                                    // connection's settings, decrypted, with the second database
                                    // name preferred. The destination reuses the same server and
                                    // credentials but takes its database and application user from
                                    // the B2B settings.
                                    impPZ.SourceConnectionInfo = new lormeVan.Set.Zamowienia.ConnectionInfo()
                                    {
                                        AppPassword = CryptoDES.Decrypt(connect.Dane.AppConfig.AppPassword),
                                        AppUserName = CryptoDES.Decrypt(connect.Dane.AppConfig.AppUserName),
                                        DatabaseName = string.IsNullOrEmpty(connect.Dane.AppConfig.SecondDatabaseName) ? connect.Dane.AppConfig.DatabaseName : connect.Dane.AppConfig.SecondDatabaseName,
                                        IsWindowsAuthentication = connect.Dane.AppConfig.IsWindowsAuthentication,
                                        Password = CryptoDES.Decrypt(connect.Dane.AppConfig.Password),
                                        Server = connect.Dane.AppConfig.Server,
                                        UserName = CryptoDES.Decrypt(connect.Dane.AppConfig.UserName),
                                        Przekazano = true
                                    };
                                    impPZ.DestinationConnectionInfo = new lormeVan.Set.Zamowienia.ConnectionInfo()
                                    {
                                        AppPassword = param.uProdukty.B2BPwd,
                                        AppUserName = param.uProdukty.B2BUser,
                                        DatabaseName = param.uProdukty.B2Bdb,
                                        IsWindowsAuthentication = connect.Dane.AppConfig.IsWindowsAuthentication,
                                        Password = CryptoDES.Decrypt(connect.Dane.AppConfig.Password),
                                        Server = connect.Dane.AppConfig.Server,
                                        UserName = CryptoDES.Decrypt(connect.Dane.AppConfig.UserName),
                                        Przekazano = true
                                    };

                                    impPZ.Conn = connect.Dane.Conn;
                                    impPZ.Trans = connect.Dane.Trans;
                                    // In B2B mode each valid result is stored as a Documents row
                                    // and each invalid one is logged, so a partial batch is kept.
                                    // Plain drop shipping is all-or-nothing: rows are inserted
                                    // only when every result is valid, and otherwise only the
                                    // errors are logged.
                                    if (param.EnableB2B)
                                    {
                                        // B2B
                                        List<lormeVan.Set.PZ.Message> outMsg = impPZ.B2BPZ(dropShippingOrdersBuffer, new lormeVan.Set.PZ.Dane()
                                        {
                                            Debug = param.uProdukty.B2BDebug,
                                            ShopId = param.IdUstawienia,
                                            One2One = param.uProdukty.B2Bone2one,
                                            DestinationPaymentId = param.uProdukty.B2BPaymentReseller,
                                            SourcePaymentId = param.uProdukty.B2BPaymentCustomer,
                                            DestinationTaxID = param.uProdukty.B2BReseller,
                                            SourceTaxID = param.uProdukty.B2BCustomer,
                                            DestinationPayments = destinationPayments,
                                            SourcePayments = sourcePayments,
                                            SourceCompanyId = param.uProdukty.B2BFirmaId,
                                            DeploymentsPath = string.Empty,
                                            TypeDoc = param.uProdukty.B2BOutputDocument,
                                            PriceList = param.uProdukty.CennikB2B
                                        });
                                        List<wapro2sklep.model.Document> newDocs = outMsg.Where(w => w.Valid).Select(n => new wapro2sklep.model.Document()
                                        {
                                            doc_EventID = n.EventID,
                                            doc_Number = n.Number,
                                            doc_SklepId = n.OrderShopId,
                                            doc_SourceCompanyId = n.SourceCompanyId,
                                            doc_SourceDatabase = n.SourceDatabase,
                                            doc_SourceDocumentId = n.SourceDocId,
                                            doc_TemplatePrint = n.PrintTemplate,
                                            doc_TypeId = n.TypeId,
                                        }).ToList();
                                        if (newDocs.Count > 0)
                                        {
                                            db.BulkInsert(newDocs);
                                            db.BulkSaveChanges();
                                        }
                                        foreach (var item in outMsg.Where(w => w.Valid == false))
                                        {
                                            if (param.evLog != null)
                                            {
                                                param.evLog.WriteEntry("Dropshipping error: " + item.Msg, System.Diagnostics.EventLogEntryType.Error);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Dropshipping
                                        List<lormeVan.Set.PZ.Message> outMsg = impPZ.AddPZ(dropShippingOrdersBuffer, param.uProdukty.DropShippingOne2One);

                                        if (outMsg.Where(w => !w.Valid).Count() == 0)
                                        {
                                            IEnumerable<wapro2sklep.model.Document> newDocs = outMsg.Select((m) => new wapro2sklep.model.Document()
                                            {
                                                doc_EventID = m.EventID,
                                                doc_Number = m.Number,
                                                doc_SklepId = m.OrderShopId,
                                                doc_SourceCompanyId = m.SourceCompanyId,
                                                doc_SourceDatabase = m.SourceDatabase,
                                                doc_SourceDocumentId = m.SourceDocId,
                                                doc_TemplatePrint = m.PrintTemplate,
                                                doc_TypeId = m.TypeId,
                                            });
                                            db.BulkInsert(newDocs);
                                        }
                                        else
                                        {
                                            foreach (var item in outMsg.Where(w => w.Valid == false))
                                            {
                                                if (param.evLog != null)
                                                {
                                                    param.evLog.WriteEntry("Dropshipping error: " + item.Msg, System.Diagnostics.EventLogEntryType.Error);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e2)
                        {
                            param.evLog.WriteEntry("Dropshipping error: " + e2.Message, System.Diagnostics.EventLogEntryType.Error);
                        }

                        if (param.uProdukty.ErrorLogCmd)
                        {
                            param.evLog.WriteEntry("Stop --", bralaVik.Helpers.New.EventType.Critical);
                        }
                        AddDebug(new InputDebug()
                        {
                            Description = "End",
                            Start = param.TimeStart
                        });
                    } 

                    #endregion

                }
                else
                {
                    // When the ERP cannot be opened, no order is processed and connect.ErrMsg
                    // becomes the run's error text.
                    errResult.errMsg = connect.ErrMsg;
                }
            }
            #endregion


            #region Import do Emo

            // db_zam is released only after the ERP connection block has ended, because its lists
            // are read until then.
            db_zam.Dispose();

            #endregion

            #region DEQueue

            // Processing-queue rows of type 0 are deleted for every order in the batch, whatever
            // its outcome, including unpaid and skipped orders. A failure here is only logged and
            // does not change the result.
            try
            {
                using (emow2s db = new emow2s(Form1.GetConnStr(10)))
                {
                    foreach (var zDok in param.lOrders)
                    {
                        var queueCategory = db.Document_Processings.Where(w => w.proc_NumberId == zDok.Id && w.proc_SklepId == param.IdUstawienia && w.proc_TypeId == 0).ToList();
                        db.BulkDelete(queueCategory);
                    }
                }
            }
            catch (Exception e)
            {
                if (param.evLog != null)
                {
                    param.evLog.WriteEntry(e.Message, System.Diagnostics.EventLogEntryType.Error);
                }
            }
            #endregion

            #region Queue
            try
            {
                // The mailed report is either the full list or, with SendOrdersErrorReport, only
                // the rows where Transakcja, Subiekt or WebAPI is false. Nothing is sent when that
                // filtered list is empty. The rows are mailed while they still carry the
                // serialized order in Shop.
                if (param.uProdukty.SendOrdersReport && errResult.showReport != null && errResult.showReport.Count > 0)
                {
                    if (param.uProdukty.SendOrdersErrorReport)
                    {
                        List<ReportViewModel> errorList = errResult.showReport.Where(x => x.Transakcja == false || x.Subiekt == false || x.WebAPI == false).ToList();
                        if (errorList.Count > 0)
                        {
                            SendRaport(errorList, param.uSMTP, param.evLog);
                        }
                    }
                    else
                    {
                        SendRaport(errResult.showReport, param.uSMTP, param.evLog);
                    }
                }
                // Shop is emptied on every row before logging, so the logged JSON holds only the
                // outcome columns. The rows are the same objects as in errResult, so the returned
                // showReport also comes back without the serialized orders.
                foreach (ReportViewModel error in errResult.showReport)
                {
                    error.Shop = string.Empty;
                }
                Loguj(ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(errResult.showReport), param.uProdukty);
            }
            catch (Exception e)
            {
                if (param.evLog != null)
                {
                    param.evLog.WriteEntry(e.Message, System.Diagnostics.EventLogEntryType.Error);
                }
            }
            #endregion

            AddDebug(new InputDebug()
            {
                Description = "ReportViewModel_Stop",
                Start = param.TimeStart
            });
            if (param.uProdukty.ErrorLogCmd)
            {
                param.evLog.WriteEntry("ReportViewModel_Stop", bralaVik.Helpers.New.EventType.Critical);
            }

            // The result is returned after a normal, cancelled or failed run alike. errMsg reports
            // a failed ERP connection, and showReport holds the per-order outcomes.
            return errResult;
        }

    }


}
