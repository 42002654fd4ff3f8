/*
 * Turns each shop invoice in xInvoice that the viewer marks for import into an ERP document, each
 * inside its own transaction on the connection dom. Settings are read once from uProdukty, and
 * lookup lists (events, deliveries, status and printer maps, sources, payments) are loaded once
 * through an OneLoad instance. For each invoice the code resolves the payment, finds or creates
 * the customer, builds an Invoice with its lines and calls AddInvoice. It may then print a fiscal
 * receipt, commits, sends to KSeF, records the document in the local context, prints PDFs and
 * pushes the invoice or a status back to the shop. Each invoice handled adds one Raport to
 * xReport, which is sent or logged after the loop unless a cancellation returns early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using lormeVan.Set;
using ixraLio.Eksport.Helpers;
using System.Data.Entity;
using ixraLio.Eksport.Interface.Documents;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.ERP.Dokumenty;
using wapro2sklep.Helpers;
using lormeVan.Set.Zamowienia;
using erp_api.wapro;
using lormeVan.Set.Faktury;
using System.Data.SqlClient;
using Z.EntityFramework.Extensions;
using Set = lormeVan.Set;
using ConversionHelper = ixraLio.Helpers.ConversionHelper;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class sklep_invoice : Telerik.WinControls.UI.RadForm
    {
        #region ffunction

        #region fmethod
        /// <summary>
        /// Runs on a BackgroundWorker thread. The worker passed in is only checked for
        /// CancellationPending. Progress goes out through bWexport.ReportProgress with a counter
        /// that starts at 1. A cancellation returns from export at once, so the report step,
        /// ews.Dispose and the reset of przerwij after the loop are not reached on that path.
        /// </summary>
        public void export(System.ComponentModel.BackgroundWorker worker)
        {
            #region OneWait/SendInvoice
            #region zmienne

            // Numeric price list ids are parsed from settings that carry a letter prefix. If a
            // setting does not parse, TryParse leaves the value at 0.
            int poziom_ceny = 0;
            int cennikKontrahenta = 0;
            int cennikLeo = 0;

            // Every "W" is removed before parsing, so "W3" gives 3. A value such as "W" alone or
            // "X3" fails TryParse, and poziom_ceny stays 0.
            Int32.TryParse(this.uProdukty.PoziomCenowy.Replace("W", string.Empty), out poziom_ceny);

            // The same prefix stripping is used here with "L" for the LEO price list and "K" for
            // the customer price list. For example, "L2" gives 2 and "K" gives 0.
            Int32.TryParse(this.uProdukty.CennikLEO.Replace("L", string.Empty), out cennikLeo);
            Int32.TryParse(this.uProdukty.CennikKontrahenta.Replace("K", string.Empty), out cennikKontrahenta);

            // ews supplies the lookup lists read below. It stays in use for the whole run and is
            // disposed at the very end of export, after the report step.
            s_zam.OneLoad ews = new s_zam.OneLoad(IdUstawienia,ConnStrEmo,evLog);
            // events holds, for each event id, the shop status that should be sent. It is searched
            // by the EventID that AddInvoice or PrintInvoice returns, so the shop can get a
            // status-only message even when a document fails.
            List<wapro2sklep.model.status_msg> events = ews.GetEvents();
            // Delivery definitions are matched by price against service lines that have an empty
            // symbol or the symbol "usługa". A match gives such a line its delivery_SKU.
            List<wapro2sklep.model.Delivery> xDelivery = ews.GetDeliveries();

            // When true and invoices are not made inside ERP orders, the invoice PDF, and the WZ
            // PDF when there is one, is uploaded to the shop through makeOrderMsg after a
            // successful print.
            bool CzyWyslacDuplikatFV = this.uProdukty.IsSendShopInvoice;

            // eCountry becomes t1 for each invoice. t1 is sent as IsRetailInvoice and is also the
            // first condition for printing a fiscal receipt.
            bool eCountry = uProdukty.InvoiceOrRecieptIfTaxNumberCompanyEmpty;          /// True - paragon jezeli nie ma nip panstwa eu
            // When poPL is true, any invoice whose country code is not "pl" gets t1 forced to
            // false, whatever eCountry says.
            bool poPL = uProdukty.InvoiceOrRecieptOnlyPoland;                           /// True - jest tylko Polska

            // These are the defaults for the fiscal device and brand. The loop resets them for
            // each invoice, and they can be replaced by the state mapping for the invoice's
            // EndState when a receipt is due.
            int UrzadzenieFiskalne = uProdukty.InvoiceUrzadzenieFiskalne;
            int Brand = uProdukty.InvoiceFiskalBrand;
            // 1-based progress counter, incremented once per invoice after that invoice is
            // handled.
            int i_p = 1;

            // Created empty and passed by reference as CurrentPaymens to every Invoice built in
            // the loop. Nothing in export adds to it.
            List<lormeVan.Set.Faktury.ERPPayment> lista_platnosci = new List<ERPPayment>();

            // Print templates for this shop. They are filtered by Typ after commit to pick the
            // template ids for the invoice and the WZ.
            List<WzorzecWydruku> printers = GetWzorceWydrukow(IdUstawienia);

            // chkGus turns on the NIP lookup through CheckNIP. chkTax turns on clearing Polish
            // NIPs that fail IsValidNIP.
            bool chkGus = uProdukty.GUSCheckNIP;
            bool chkTax = uProdukty.ValidateTAXNumber;

            // These printer names are only the starting values. They are reset at the top of each
            // iteration and may be replaced by the printer mapping for the invoice's end state.
            string InvoicePrinter = uProdukty.InvoicePrinter;
            string InvoiceWZPrinter = uProdukty.InvoiceWZPrinter;

            // ErrorLogCmd turns on verbose warning entries throughout export. It does not change
            // any decision.
            if (uProdukty.ErrorLogCmd)
            {
                evLog.WriteEntry($"InvoicePrinter:{InvoicePrinter}", EventType.Warning);
                evLog.WriteEntry($"InvoiceWZPrinter:{InvoiceWZPrinter}", EventType.Warning);
            }
            // The shop status sent with the uploaded invoice. The state mapping after AddInvoice
            // can replace it with EndState or with the mapped st_AfterInvoice status.
            int invoiceChangeStatus = uProdukty.InvoiceChangeStatus;
            // Selects which document map is loaded: 2 when invoices come from ERP orders,
            // otherwise 1.
            int InvDoc = uProdukty.InvoiceInERPOrder ? 2 : 1;

            // Printer and fiscal-device overrides keyed by st_SklepId. They are compared with each
            // invoice's EndState.
            List<wapro2sklep.model.statusy> xMapaPrinters = GetPrinter(IdUstawienia);

            // Maps a shop invoice id to a document type. A docm_TypeDoc above 0 replaces the
            // default DocType for that invoice.
            List<wapro2sklep.model.documents_map> xMapDoc = GetDocsMap(IdUstawienia, InvDoc);
            List<wapro2sklep.model.statusy> xMapaStatusow = ews.GetMapaStatus();

            bool Debug = uProdukty.DebugPrintInvoice;

            // If no user is configured, the fixed id 3000001 is used. Only MakeKSeF and
            // PrintInvoice receive IdUser; Faktura.UserId takes the raw setting.
            int IdUser = uProdukty.UzytkownikId;
            if (IdUser == 0)
                IdUser = 3000001;

            // xSource decides the KrajowawWalucie override per order. xPayment can supply a
            // company symbol that forces the customer.
            List<wapro2sklep.model.Source> xSource = ews.GetSources();
            List<wapro2sklep.model.Payment> xPayment = ews.GetPaymentDict();

            #endregion
            // The connection comes from the factory for IdProgramu and is disposed when the using
            // block ends. Each invoice later begins and ends its own transaction on it.
            using (lormeVan.Set.Connection.iConnection dom = lormeVan.Set.Fabryka.GetConn(IdProgramu))
            {
                // The connection needs this configuration before Open. It carries the shop
                // settings id IdUstawienia.
                dom.Dane = new lormeVan.Set.Connection.Wejcie()
                {
                    AppConfig = new DbConfigParameters(),
                    DefaultConfig = new DbConfigParametersDefault(),
                    IdUstawienia = IdUstawienia
                };

                lormeVan.Set.Zamowienia.DaneInput di = new lormeVan.Set.Zamowienia.DaneInput()
                {
                    PrefixProdukt = uProdukty.PrefixProdukt,
                    ZestawJezeliNieMa = uProdukty.ZestawJezeliNieMa,
                    SymbolAutoSubiekt = uProdukty.SymbolAutoSubiekt,
                    SymbolKosztowDostawy = uProdukty.SymbolKosztowDostawy,
                    CompanyShopId = uProdukty.CompanyShopId,
                    PaczkomatAdres = uProdukty.PaczkomatAdres,
                    ExpAtrybuty = uProdukty.ExpAtrybut,
                    ExpAtrybutyPola = uProdukty.ExpAtrybutPola,
                    SeparatorAtrybutu = uProdukty.ExpAtrybut ? uProdukty.SeparatorAtrybutu : string.Empty,
                    PoCzymSzykacProduktu = uProdukty.SklepSymbolProduktu,
                    SaveMM = uProdukty.MM,
                    ZamSklepInternetowy = uProdukty.ZamSklepInternetowy,
                    MagazynGlowny = uProdukty.SubMagazyn,
                    Miejsce = uProdukty.SubMiejsce,
                    Pracownik = uProdukty.Pracownik,
                    CzyNIPemail = uProdukty.KontrahentNIPmail,
                    PracownikName = uProdukty.PracownikName,
                    NowyDetal = uProdukty.NowyDetal,
                    PustyNipDetal = uProdukty.PustyNipDetal,
                    EdytujKontr = uProdukty.EdycjaKontr,
                    NiedodawajProZam = uProdukty.NiedodawajProZam,
                    BlokujZamProdukt = uProdukty.BlokujZamProdukt,
                    PoziomCeny = poziom_ceny,
                    KategoriaZam = uProdukty.ZamKategoria,
                    SymbolToId = uProdukty.SymbolToId,
                    AktualizujTelefon = uProdukty.AktualizujTelefon,
                    TylkoAdresGlowny = uProdukty.TylkoAdresGlowny,
                    FormaPlatnosci = uProdukty.SubPlatnosc,
                    GrupaKontrahenta = uProdukty.GrupaKontrahenta,
                    CzyPrefiks = uProdukty.SubPrefix,
                    SubPrefiksNazwa = uProdukty.SubPrefixNazwa,
                    WykluczeniaSkladnikow = uProdukty.WykluczeniaSkladnikow,
                    MiejsceMM = uProdukty.SubMiejsce,
                    CzyBrutto = uProdukty.SubZamBrutto,
                    KurszSubiekta = uProdukty.KursSubiekt,
                    PlatnoscKontrahenta = uProdukty.KontrahentPlatnosc,
                    ReservationType = uProdukty.ReservationType,
                    CzyAtrybutMagazyn = uProdukty.ExpAtrybutMagazyn,
                    PolePlatnosci = uProdukty.PolePlatnosc,
                    RozbijKomplet = uProdukty.RozbijSkladniki,
                    SzukajPoEAN = uProdukty.szukajPoKodzieEAN,
                    CzyJednostkaSubiekta = uProdukty.JMzSubiekt,
                    RabatUst = uProdukty.SubRabatKlienta,
                    StatusZam = uProdukty.StatusPrzyjecia,
                    CzyRabatLEO = uProdukty.RabatyLEO,
                    CennikLEO = cennikLeo,
                    PodmienMagazyn = uProdukty.PodmienMagazyn,
                    VATzSubiektGT = uProdukty.VATzSubiekt,
                    ZamUpdate = uProdukty.ZamUpdate,
                    PoziomKontrahenta = uProdukty.KontrahentPoziom,
                    ZamZaliczka = uProdukty.ZamZaliczka,
                    CzyNIPUE = false,
                    IdProgramu = IdProgramu,
                    IdUstawienia = IdUstawienia,
                    EmoBaza = Form1.GetEmoDatabase(),
                    PolePlatnosc = false,
                    ZamBezPlatnosci = uProdukty.ZamBezPlatnosci,
                    UslugaJednorazowaJezeliNieMa = uProdukty.UslugaJednorazowaJezeliNieMa,
                    JednorazowaSymboldoOpisu = uProdukty.JednorazowaSymboldoOpisu,
                    Dieta = uProdukty.Dieta,
                    KontrahentJednorazowy = uProdukty.KontrahentJednorazowy,
                    KontrahentFirmaImieNazwisko = uProdukty.KontrahentFirmaImieNazwisko,
                    ebayNick = uProdukty.ebayNick,
                    ebayPochodzenie = uProdukty.ebayPochodzenie,
                    CennikKontrahenta = cennikKontrahenta,
                    DostawcaOdbiorca = uProdukty.DostawcaOdbiorca,
                    ExceededSymbol = uProdukty.ExceededSymbol,
                    Oddzial = uProdukty.SubOddzial,
                    TranslacjaJednostkiMiar = uProdukty.TranslacjaJednostekMiar,
                    GroupOrders = uProdukty.PodmienMagazyn,
                    MontazKompletow = uProdukty.MontazKompletow,
                    MontazKompletowPodKonfig = uProdukty.MontazKompletowPodKonfig,
                    RozbijZamNaPodstawieZaawansRotacji = uProdukty.RozbijZamNaPodstawieZaawansRotacji
                };
                // If Open fails, no invoice is attempted. The else branch adds a Raport for each
                // invoice, carrying dom.ErrMsg for those selected for import.
                if (dom.Open(null))
                {
                    #region dostawy
                    List<long> listaDostawa = new List<long>();
                    // When true, each invoice with a linked order is confirmed in the CRM queue,
                    // or moved to the error queue, after its transaction ends.
                    bool crmInstalled = Form1.CheckFileBWS(IdUstawienia);
                    #endregion
                    // When set, the existing customer is searched by name instead of by e-mail.
                    bool whichCompanyName = uProdukty.KontrahentNIPName;

                    // The default document type for every invoice. The document map can replace it
                    // for a single invoice.
                    int DocType = uProdukty.InvoiceType;
                    // Context is opened from ConnStrEmo rather than through dom. Its log,
                    // Documents and eksport_faktur writes therefore stand apart from the ERP
                    // transaction, so a log entry written before a rollback stays.
                    using (model.emow2s Context = new model.emow2s(this.ConnStrEmo))
                    {
                        bool InvoiceInERPOrder = uProdukty.InvoiceInERPOrder;
                        bool email = uProdukty.InvoiceSendMail;

                        #region pętla generowania
                        // Invoices are handled one by one. A failure in one invoice is caught,
                        // rolled back and reported, and the loop goes on to the next.
                        foreach (ixraLio.Eksport.Interface.Documents.Invoice z_dok in xInvoice)
                        {
                            #region zmienne
                            int typeDoc = DocType;
                            // docType is the translated form of typeDoc and is stored as
                            // doc_TypeId in the local Documents table.
                            int docType = 2;
                            // sprzedaz marks that the ERP side was rolled back or threw. It is
                            // what makes the CRM queue consider the error queue.
                            bool sprzedaz = false;
                            // printed_po receives dOut.EventID. CheckEvent later uses it to decide
                            // whether a rolled-back invoice still counts as confirmed.
                            int printed_po = 0;
                            // errMsg is a field shared with helpers such as SendEmail. It is
                            // cleared here so messages from the previous invoice do not leak into
                            // this one's report.
                            errMsg = string.Empty;

                            // Printers, the fiscal device and the brand are reset every iteration,
                            // so a state-based override applies to one invoice only.
                            InvoicePrinter = uProdukty.InvoicePrinter;
                            InvoiceWZPrinter = uProdukty.InvoiceWZPrinter;
                            UrzadzenieFiskalne = uProdukty.InvoiceUrzadzenieFiskalne;
                            Brand = uProdukty.InvoiceFiskalBrand;
                            #endregion
                            // An invoice with no viewer entry, or with Import false, is not
                            // processed and is reported as unsupported with Error false.
                            Viewer v1 = xViewer.Where(a => a.Id == z_dok.invoice_id).FirstOrDefault();
                            if (v1 != null && v1.Import)
                            {
                                // Cancellation is checked only here, before a transaction begins,
                                // so an invoice already started always finishes.
                                if (worker.CancellationPending)
                                    return;

                                #region transakcja
                                try
                                {
                                    // Customer creation, AddInvoice and GetFiscalLines all run in
                                    // this transaction. The catch below rolls it back on any
                                    // exception.
                                    dom.BeginTransaction();
                                    #region faktura
                                    // If the invoice has no payment text, the order's
                                    // PlatnoscTekst is used. The fallback is also written back to
                                    // z_dok.payment, so Faktura.Payment, the receipt and the shop
                                    // messages all see it.
                                    string zPayment = z_dok.payment;
                                    if (string.IsNullOrEmpty(zPayment))
                                    {
                                       if (z_dok.OrderEmo != null && !string.IsNullOrEmpty(z_dok.OrderEmo.PlatnoscTekst))
                                        {
                                            zPayment = z_dok.OrderEmo.PlatnoscTekst;
                                            z_dok.payment= zPayment;
                                        }
                                    }

                                    // With InvoicePayFromOrder set, the order's payment text wins
                                    // even over a payment the invoice already has. For example, an
                                    // invoice payment "Karta" and order text "Przelew" end up as
                                    // "Przelew". Whitespace-only order text is ignored here.
                                    if (uProdukty.InvoicePayFromOrder)
                                    {
                                        if (z_dok.OrderEmo != null && !string.IsNullOrWhiteSpace(z_dok.OrderEmo.PlatnoscTekst))
                                        {
                                            zPayment = z_dok.OrderEmo.PlatnoscTekst;
                                            z_dok.payment = zPayment;
                                        }
                                    }
                                   
                                    // The ERP payment form id is resolved from the payment text,
                                    // the currency and the order's delivery text. It is used as
                                    // Faktura.PaymentId and as the payment form of a newly created
                                    // customer.
                                    int i_p2 = GetPaymentId(dom.GetSQLConn(), (SqlTransaction)dom.Dane.Trans, IdUstawienia, zPayment, z_dok.currency, z_dok.OrderEmo.Dok_DostawaTekst, 2);
                                    #endregion
                                    #region pobieranie kontrahenta

                                    // The customer service shares dom's connection and
                                    // transaction, so a customer created here is rolled back
                                    // together with a failed invoice.
                                    Set.Kontrahent.iKontrahent iKlient = lormeVan.Set.Fabryka.GetKlient(IdProgramu);

                                    iKlient.Conn = dom.Dane.Conn;
                                    iKlient.Trans = dom.Dane.Trans;

                                    // Set when creating the customer, adding its address or
                                    // updating the address of an excluded-mail customer fails. In
                                    // that case no invoice is built and the report carries
                                    // iKlient.ErrMsg.
                                    bool NoAddess = false;

                                    lormeVan.Set.Kontrahent.SearchType fSearch = Set.Kontrahent.SearchType.Mail;

                                    if (whichCompanyName)
                                    {
                                        fSearch = Set.Kontrahent.SearchType.Name;
                                    }

                                    #region sprawdzam NIP
                                    Set.Zamowienia.GUSAddress xGus = null;

                                    bool krajowy = false;

                                    // Only Polish invoices are validated. The NIP is stripped of
                                    // "-" and "_" for the check, but the stored NIP keeps its
                                    // form. For example, "123-456-78-90" is tested as
                                    // "1234567890", and if invalid it is replaced by an empty
                                    // string, which then leaves the invoice without a TAXID.
                                    if (z_dok.invoice_country_code.ToLower() == "pl")
                                    {
                                        krajowy = true;
                                        if (chkTax)
                                        {
                                            if (!string.IsNullOrEmpty(z_dok.invoice_nip))
                                            {
                                                if (!lormeVan.Set.Zamowienia.ImportDokumentu.IsValidNIP(z_dok.invoice_nip.Replace("-", string.Empty).Replace("_", string.Empty).Trim()))
                                                {
                                                    z_dok.invoice_nip = string.Empty;
                                                }
                                            }
                                        }
                                    }

                                    // t1 starts from eCountry. For example, eCountry true, country
                                    // "de" and poPL true give t1 false, while the same invoice
                                    // with country "pl" keeps true.
                                    bool t1 = eCountry;

                                    if (!krajowy && poPL)
                                    {
                                        t1 = false;
                                    }

                                    // The lookup runs only for a non-empty NIP on a Polish
                                    // invoice. A NIP cleared by the validation above is therefore
                                    // never looked up.
                                    if (chkGus && !string.IsNullOrEmpty(z_dok.invoice_nip.Replace("-", string.Empty).Trim()))
                                    {
                                        if (z_dok.invoice_country_code.ToLower() == Set.Enum.Country.code_PL)
                                        {
                                            // CheckNIP is called with the licence key and password
                                            // of this installation. result may be null, which the
                                            // null-conditional checks below allow for.
                                            API.Response.Address result = ixraLio.objekty.licencje.CheckNIP(new API.Request.CheckNIP
                                            {
                                                Software = 13,
                                                NIP = z_dok.invoice_nip,
                                                Key = _License_User,
                                                License = _License_Pwd
                                            });
                                            // The registry data is accepted only when it has a
                                            // name and a NIP equal to the invoice NIP after dashes
                                            // are removed. In that case the invoice's full name is
                                            // replaced by the registry name before the customer
                                            // search.
                                            if (!string.IsNullOrEmpty(result?.Nazwa))
                                            {
                                                if (!string.IsNullOrEmpty(result?.Nip))
                                                {
                                                    if (result?.Nip.Replace("-", string.Empty).Trim() == z_dok.invoice_nip.Replace("-", string.Empty).Trim())
                                                    {
                                                        xGus = new Set.Zamowienia.GUSAddress()
                                                        {
                                                            Gmina = result.Gmina,
                                                            Adres = result.Adres,
                                                            KodPocztowy = result.KodPocztowy,
                                                            Miejscowosc = result.Miejscowosc,
                                                            Nazwa = result.Nazwa,
                                                            Nip = result.Nip,
                                                            NrLokalu = result.NrLokalu,
                                                            NrNieruchomosci = result.NrNieruchomosci,
                                                            Powiat = result.Powiat,
                                                            Regon = result.Regon,
                                                            Typ = result.Typ,
                                                            Ulica = result.Ulica,
                                                            Wojewodztwo = result.Wojewodztwo
                                                        };
                                                        z_dok.invoice_fullname = xGus.Nazwa;
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    #endregion

                                    #region wymuszenie kontrahenta

                                    // id stays 0 unless a forced symbol resolves. Any value of 0
                                    // or less falls through to the normal search.
                                    int id = 0;

                                    // Forcing applies when CzyWymusicSymbolKontrahenta is set and
                                    // either the invoice has no NIP or CzyWymusicSymbolBezNip is
                                    // off. For example, with a NIP present and
                                    // CzyWymusicSymbolBezNip on, no symbol is forced.
                                    if ((uProdukty.CzyWymusicSymbolKontrahenta && string.IsNullOrEmpty(z_dok.invoice_nip)) || (uProdukty.CzyWymusicSymbolKontrahenta && !string.IsNullOrEmpty(z_dok.invoice_nip) && !uProdukty.CzyWymusicSymbolBezNip))
                                    {
                                        string wymuszony = string.Empty;

                                        // A payment_CompanyName attached to the order's payment
                                        // record takes precedence over the configured forced
                                        // symbol.
                                        wapro2sklep.model.Payment pom = xPayment.Where(a => a.order_id == z_dok.order_id).FirstOrDefault();

                                        if (pom != null && !string.IsNullOrEmpty(pom.payment_CompanyName))
                                        {
                                            wymuszony = pom.payment_CompanyName;
                                        }
                                        else
                                        {
                                            wymuszony = uProdukty.SymbolWymuszonegoKontrahenta;
                                        }

                                        if (!string.IsNullOrEmpty(wymuszony))
                                        {
                                            // The returned id is used as is. A result of 0 or less
                                            // lets the normal search below run.
                                            id = sys.ZnajdzKontrahentaSymbol(wymuszony, IdFirma, (SqlConnection)dom.Dane.Conn, (SqlTransaction)dom.Dane.Trans);
                                        }
                                    }

                                    if (id <= 0)
                                    {
                                        // The search uses NIP, e-mail or name according to
                                        // fSearch. Only the Id of the returned customer is kept.
                                        id = iKlient.GetKontrahent(new Set.Kontrahent.CustomerInput()
                                        {
                                            Nip = z_dok.invoice_nip,
                                            Mail = z_dok.OrderEmo.F_Mail,
                                            Szukaj = fSearch,
                                            Nazwa = z_dok.invoice_fullname,
                                            WithOutPhone = uProdukty.WithOutPhone,
                                            FirmaId = IdFirma,
                                        }).Id;
                                    }

                                    // No existing customer was found, so one is created from the
                                    // order data in the current transaction.
                                    if (id < 1)
                                    {
                                        string nazwa = z_dok.OrderEmo.F_Nazwa;
                                        lormeVan.Set.Kontrahent.Dane k1 = new Set.Kontrahent.Dane();
                                        {
                                            k1.LoginAllegro = string.Empty;
                                            k1.Waluta = z_dok.currency;
                                            k1.NIP = z_dok.invoice_nip;
                                            k1.Mail = z_dok.OrderEmo.F_Mail;
                                            k1.PESEL = string.Empty;
                                            k1.Platnosci = null;
                                            k1.REGON = string.Empty;
                                            k1.Telefon = z_dok.OrderEmo.F_Telefon;
                                            k1.Imie = z_dok.OrderEmo.Uzytkownik.Imie;
                                            k1.Nazwisko = z_dok.OrderEmo.Uzytkownik.Nazwisko;
                                            // The customer is flagged as having a delivery address
                                            // only when the order carries exactly three addresses.
                                            k1.CzyAdresDostawy = z_dok.OrderEmo.Adresy.Count == 3;
                                            k1.Ustawienia = new lormeVan.Set.Kontrahent.Opcja()
                                            {
                                                CustomerField = false,
                                                FirstName = false,
                                                Pracownik = 0,
                                                nowyDetal = false,
                                                PracownikName = string.Format("{0} {1}", z_dok.OrderEmo.Uzytkownik.Imie, z_dok.OrderEmo.Uzytkownik.Nazwisko),
                                                pustyNipDetal = true,
                                                czyNIPEU = z_dok.OrderEmo.Dok_NIPUE == "1" ? true : false,
                                                Grupa = uProdukty.KlasyfikacjaKontrahenta,
                                                FormaPlatnosci = i_p2,
                                                PoziomCeny = uProdukty.PoziomCenKontrahenta
                                            };
                                            k1.SymbolAutoSubiekt = false;
                                            k1.CzyFirma = z_dok.OrderEmo.F_NIP != string.Empty ? true : false;
                                            k1.Symbol = nazwa;
                                            // The company name prefers the registry name, then
                                            // invoice_company, then invoice_fullname.
                                            k1.Firma = xGus != null ? xGus.Nazwa : (!string.IsNullOrEmpty(z_dok.invoice_company) ? z_dok.invoice_company : z_dok.invoice_fullname);
                                            k1.FirmaId = IdFirma;
                                            k1.DostawcaOdbiorca = false;
                                            k1.CennikKontrahenta = uProdukty.PoziomCenKontrahenta;
                                        }

                                        // On success k1.Id holds the new customer id, which
                                        // becomes the invoice's customer.
                                        if (iKlient.Dodaj(k1, null, null))
                                        {
                                            id = k1.Id;

                                            // Adresy[1] is taken as the address source, so an
                                            // order with fewer than two addresses throws here. The
                                            // cast assumes that entry is an bralaVik.web.adres.
                                            bralaVik.web.adres xD = (bralaVik.web.adres)z_dok.OrderEmo.Adresy[1];
                                            Set.Kontrahent.Adres adre = null;

                                            // With registry data the number is packed into Ulica
                                            // as "street number" or "street number/flat". For
                                            // example, Polna, 5 and 2 give "Polna 5/2". NrDomu and
                                            // NrLokalu are left empty, and the country is fixed to
                                            // "Polska".
                                            if (xGus != null)
                                            {
                                                string s1 = string.Format("{0} {1}", xGus.Ulica, xGus.NrNieruchomosci);
                                                if (!string.IsNullOrEmpty(xGus.NrLokalu))
                                                    s1 = string.Format("{0} {1}/{2}", xGus.Ulica, xGus.NrNieruchomosci, xGus.NrLokalu);

                                                adre = new Set.Kontrahent.Adres
                                                {
                                                    KodPocztowy = xGus.KodPocztowy,
                                                    Kraj = "Polska",
                                                    Miasto = xGus.Miejscowosc,
                                                    Nazwa = xGus.Nazwa,
                                                    PelnaNazwa = xGus.Nazwa,
                                                    NIP = xGus.Nip,
                                                    NrDomu = string.Empty,
                                                    NrLokalu = string.Empty,
                                                    Symbol = nazwa,
                                                    Telefon = xD.Telefon,
                                                    Ulica = s1
                                                };
                                            }
                                            else
                                            {
                                                adre = new Set.Kontrahent.Adres
                                                {
                                                    KodPocztowy = xD.Kod,
                                                    Kraj = xD.Kraj,
                                                    Miasto = xD.Miasto,
                                                    Nazwa = xD.Nazwa,
                                                    PelnaNazwa = xD.Nazwa,
                                                    NIP = xD.NIP,
                                                    NrDomu = xD.Numer,
                                                    NrLokalu = xD.Lokal,
                                                    Symbol = nazwa,
                                                    Telefon = xD.Telefon,
                                                    Ulica = xD.Ulica
                                                };
                                            }

                                            // A failed address insert stops this invoice, although
                                            // the customer row stays in the open transaction.
                                            if (!iKlient.DodajAdres(k1.Id, adre, Set.Kontrahent.TypAdresu.Glowny))
                                            {
                                                NoAddess = true;
                                                errMsg = $"{errMsg}{iKlient.ErrMsg}";
                                            }
                                        }
                                        else
                                        {
                                            NoAddess = true;
                                            errMsg = $"{errMsg}{iKlient.ErrMsg}";
                                        }
                                    }
                                    else
                                    {
                                        // For an existing customer the main address is changed
                                        // only in two cases. Without InvoiceReplaceCustomer, it is
                                        // overwritten from Adresy[1], and only when the order
                                        // e-mail is excluded and invoices are not made in ERP
                                        // orders. With InvoiceReplaceCustomer, it is overwritten
                                        // from the invoice data.
                                        if (!uProdukty.InvoiceReplaceCustomer)
                                        {
                                            if (Set.Kontrahent.MailHelper.IsExcluded(z_dok.OrderEmo.F_Mail) && !InvoiceInERPOrder)
                                            {
                                                #region aktualizacja adres dostawy         
                                                bralaVik.web.adres xD = (bralaVik.web.adres)z_dok.OrderEmo.Adresy[1];
                                                string nazwa = z_dok.OrderEmo.F_Nazwa;

                                                Set.Kontrahent.Adres adre = new Set.Kontrahent.Adres
                                                {
                                                    KodPocztowy = xD.Kod,
                                                    Kraj = xD.Kraj,
                                                    Miasto = xD.Miasto,
                                                    Nazwa = xD.Nazwa,
                                                    PelnaNazwa = xD.Nazwa,
                                                    NIP = xD.NIP,
                                                    NrDomu = xD.Numer,
                                                    NrLokalu = xD.Lokal,
                                                    Symbol = nazwa,
                                                    Telefon = xD.Telefon,
                                                    Ulica = xD.Ulica
                                                };

                                                if (!iKlient.ZmienAdres(id, adre, lormeVan.Set.Kontrahent.TypAdresu.Glowny))
                                                {
                                                    NoAddess = true;
                                                    errMsg = $"{errMsg}{iKlient.ErrMsg}";
                                                }

                                                #endregion
                                            }
                                        }
                                        else
                                        {
                                            iKlient.ReplaceCompanyName = uProdukty.ReplaceCompanyName;
                                            // The return value of this update is ignored, so a
                                            // failed replacement does not set NoAddess and the
                                            // invoice is still created.
                                            iKlient.ZmienAdres(id, new Set.Kontrahent.Adres()
                                            {
                                                PelnaNazwa = !string.IsNullOrEmpty(z_dok.invoice_company) ? z_dok.invoice_company : z_dok.invoice_fullname,
                                                NIP = z_dok.invoice_nip,
                                                KodPocztowy = z_dok.invoice_postcode,
                                                Kraj = z_dok.invoice_country_code,
                                                Miasto = z_dok.invoice_city,
                                                Nazwa = !string.IsNullOrEmpty(z_dok.invoice_company) ? z_dok.invoice_company : z_dok.invoice_fullname,
                                                Ulica = z_dok.invoice_address
                                            }, Set.Kontrahent.TypAdresu.Glowny);
                                        }
                                    }

                                    #endregion
                                    #endregion

                                    // The invoice is built only when the customer step succeeded.
                                    // Otherwise the else branch reports errMsg, with no ERP data.
                                    if (!NoAddess)
                                    {
                                        #region Uwagi

                                        // GetUwagi supplies PolaWlasne and the note text. The text
                                        // is used both as the invoice Message and as Uwaga.
                                        sklep_invoice.Uwagi xUwagi = GetUwagi(z_dok.OrderEmo, dom.GetSQLConn(), (SqlTransaction)dom.Dane.Trans, IdUstawienia, true, false, uProdukty.KontrahentFirmaImieNazwisko);
                                        #endregion

                                        #region Faktura VAT

                                        Set.Faktury.Message dOut = new Set.Faktury.Message();

                                        // The invoice service shares dom's connection and
                                        // transaction. AddInvoice, GetFiscalLines and PrintReceipt
                                        // therefore see the uncommitted customer and invoice.
                                        Set.Faktury.IFaktura fak = lormeVan.Set.Fabryka.GetInvoice(IdProgramu);

                                        fak.Conn = dom.Dane.Conn;
                                        fak.Trans = dom.Dane.Trans;
                                        fak.Dane = new lormeVan.Set.Connection.Wejcie()
                                        {
                                            AppConfig = new DbConfigParameters(),
                                            DefaultConfig = new DbConfigParametersDefault(),
                                            IdUstawienia = IdUstawienia,
                                            evLog = evLog,
                                            ErrorLogCmd = uProdukty.ErrorLogCmd
                                        };
                                        // cp provides the encrypted connection settings for
                                        // ConnectionInfo and the PDFPath and AppPath used for
                                        // printing.
                                        DbConfigParameters cp = new DbConfigParameters();

                                        // For an invoice without NIP the KSeF invoice kind is
                                        // forced to 0 unless retail invoices are sent to KSeF. A
                                        // kind of 0 also lets the PDF go to the shop without a
                                        // KSeF number.
                                        int rodzajFakKsef = uProdukty.RodzajFakturyKsef;
                                        if (rodzajFakKsef > 0)
                                        {
                                            if (string.IsNullOrEmpty(z_dok.invoice_nip) && !uProdukty.SendDetalToKsef)
                                            {
                                                rodzajFakKsef = 0;
                                            }
                                        }
                                        int rodzajParagonu = 1;

                                        // A mapped type replaces the default only when it is above
                                        // 0. typeDoc then drives the receipt condition, the
                                        // template choice and the Documents lookup.
                                        var doc = xMapDoc.Where(a => a.invoice_id == z_dok.invoice_id).FirstOrDefault();

                                        if (doc != null)
                                        {
                                            if (doc.docm_TypeDoc.HasValue)
                                            {
                                                if (doc.docm_TypeDoc.HasValue)
                                                {
                                                    if (doc.docm_TypeDoc.Value > 0)
                                                    {
                                                        typeDoc = doc.docm_TypeDoc.Value;
                                                    }
                                                }
                                            }
                                        }
                                        // The translated value goes into doc_TypeId and decides
                                        // whether KrajowawWalucie is forced off.
                                        docType = wapro2sklep.model.TranslateType.GetTypeDoc(typeDoc);

                                        // The setting is overridden per order only when a source
                                        // with id Set.Source.Subiekt exists. The source is picked
                                        // by ZrodloDokumentuId, or by PlatformaZrodlaId when that
                                        // id is an empty string. With no matching source the
                                        // setting stays.
                                        bool KrajowawWalucie = uProdukty.InvoiceKrajowawWalucie;

                                        if (xSource.Count(a => a.source_Id == Set.Source.Subiekt) > 0)
                                        {
                                            wapro2sklep.model.Source xSDOm = null;

                                            if (z_dok.OrderEmo.ZrodloDokumentuId != string.Empty)
                                            {
                                                xSDOm = xSource.Where(a => a.source_ShopId == z_dok.OrderEmo.ZrodloDokumentuId).FirstOrDefault();
                                            }
                                            else
                                            {
                                                xSDOm = xSource.Where(a => a.source_ShopId == z_dok.OrderEmo.PlatformaZrodlaId).FirstOrDefault();
                                            }

                                            if (xSDOm != null)
                                            {
                                                KrajowawWalucie = xSDOm.source_Krajowa;
                                            }
                                        }
                                        // For these two translated types the flag is always false,
                                        // whatever the setting or the source says.
                                        if (docType == 1000000 || docType == 1000001)
                                        {
                                            KrajowawWalucie = false;
                                        }

                                        // InvoiceDate starts null and is set only when original
                                        // dates are wanted. Lines starts empty and is filled from
                                        // linie2 below. IsRetailInvoice carries t1.
                                        lormeVan.Set.Faktury.Invoice Faktura = new lormeVan.Set.Faktury.Invoice
                                        {
                                            PowodKorekty = !string.IsNullOrWhiteSpace(z_dok.correcting_reason) ? z_dok.correcting_reason : string.Empty,
                                            SendDetalToKsef = uProdukty.SendDetalToKsef,
                                            RodzajFakturyKsef = rodzajFakKsef,
                                            MaxSendAttemptstoKsef = uProdukty.MaxSendAttemptstoKsef,
                                            SendToKsef = uProdukty.SendToKsef,
                                            IdFAZal = z_dok.IdFAZal ?? 0,
                                            evLog = evLog,
                                            ErrorLogCmd = uProdukty.ErrorLogCmd,
                                            AddFieldToWZ = uProdukty.AddFieldToWZ,
                                            InvoiceCheckOrderLinesCount = uProdukty.InvoiceCheckOrderLinesCount,
                                            AddSU2WZ = uProdukty.InvoiceSU2WZ,
                                            Country = z_dok.invoice_country_code.ToUpper(),
                                            KrajowawWalucie = KrajowawWalucie,
                                            IsAdditionalType = typeDoc,
                                            ReceiptType = rodzajParagonu,
                                            InvoiceDate = null,
                                            SearchEAN = uProdukty.szukajPoKodzieEAN,
                                            SearchHandlowy = uProdukty.SearchHandlowy,
                                            NumerSklepowyZamowienia = z_dok.OrderEmo.Numer,
                                            NumerSklepowyFaktury = z_dok.number,
                                            NumeracjaReczna = uProdukty.IsRecznaNumeracjaInvoice,
                                            PolaWlasne = xUwagi.PolaWlasne,
                                            IsIndependent = uProdukty.IsIndependentInvoice,
                                            Miejscowosc = uProdukty.SubMiejsce,
                                            FirmaId = IdFirma,
                                            BlockDocumentsiIfProductNotExist = uProdukty.NiedodawajProZam,
                                            CurrentPaymens = lista_platnosci,
                                            PriceId = uProdukty.InvoicePriceId,
                                            ErpId = z_dok.ErpId,
                                            Message = xUwagi.Tresc,
                                            Payment = z_dok.payment,
                                            PaymentId = i_p2,
                                            DefaultPayment = uProdukty.InvoiceDefaultPayment,
                                            Category = uProdukty.InvoiceCategory,
                                            CenyNetto = uProdukty.InvoiceNetto,
                                            Currency = z_dok.currency,
                                            Magazyn = uProdukty.InvoiceWarehouse,
                                            Oddzial = uProdukty.InvoiceDepartament,
                                            SkutekMagazynowy = uProdukty.InvoicePostponeEffect,
                                            Numer = z_dok.number,
                                            Customer = new lormeVan.Set.Faktury.Customer()
                                            {
                                                ErpID = id,
                                                Email = z_dok.OrderEmo.F_Mail,
                                                Address = z_dok.invoice_address,
                                                City = z_dok.invoice_city,
                                                CompanyName = z_dok.invoice_company,
                                                Country = z_dok.invoice_country,
                                                FullName = z_dok.invoice_fullname,
                                                Id = z_dok.invoice_id,
                                                PostalCode = z_dok.invoice_postcode,
                                                TAXID = z_dok.invoice_nip,
                                                Phone = z_dok.OrderEmo.F_Telefon
                                            },
                                            Lines = new List<lormeVan.Set.Faktury.Lines>(),
                                            Uwaga = xUwagi.Tresc,
                                            IsRetailInvoice = t1,
                                            TAXID = z_dok.invoice_nip,
                                            UserId = uProdukty.UzytkownikId,
                                            PracownikId = this.uProdukty.Pracownik
                                        };

                                        // For typeDoc 7 the ERP id is looked up from the shop
                                        // invoice id through ERPInvoice, replacing z_dok.ErpId.
                                        if (typeDoc == 7)
                                        {
                                            Faktura.ErpId = ERPInvoice(z_dok.invoice_id);
                                        }

                                        if (this.uProdukty.InvoiceOrginalData)
                                        {
                                            // date_sell is a Unix timestamp and is converted
                                            // before being used as the invoice date.
                                            Faktura.InvoiceDate = DateTimeHelper.UnixTimestampToDateTime(z_dok.date_sell);
                                        }
                                        
                                        #region lineitems
                                        // Each shop item becomes one Linia with prices, quantity,
                                        // EAN, SKU and VAT. All ERP-specific fields start at zero
                                        // or empty. o1 refers to the same list as linie.
                                        List<Linia> linie = new List<Linia>();

                                        foreach (ixraLio.Eksport.Interface.Documents.Item xLine in z_dok.items)
                                        {
                                            List<bralaVik.ERP.Dokumenty.Linia> o1 = linie;
                                            bralaVik.ERP.Dokumenty.Linia ol = new bralaVik.ERP.Dokumenty.Linia
                                            {
                                                AktualnyStanMagazynowy = new List<AktualnyStanMagazyn>(),
                                                Aukcja = 0,
                                                CenaBrutto = xLine.price_brutto,
                                                CenaNetto = xLine.price_netto,
                                                CenaZakupu = 0,
                                                Company = IdFirma,
                                                CzyKomplet = false,
                                                CzyUsluga = false,
                                                CzyUslugaJednorazowa = false,
                                                EAN = xLine.ean,
                                                CzyWirtualny = false,
                                                erpId = 0,
                                                ERPZestaw = new List<Linia>(),
                                                Ilosc = xLine.quantity,
                                                JM = 0
                                            };
                                            // A missing unit defaults to "szt.". The same default
                                            // is applied again when the invoice line is made.
                                            ol.JMs = !string.IsNullOrEmpty(xLine.unit) ? xLine.unit : "szt.";
                                            ol.Nazwa = xLine.name;
                                            ol.Opis = string.Empty;
                                            ol.Order = 0;
                                            ol.Pomin = false;
                                            ol.Producent = string.Empty;
                                            ol.Produkt = 0;
                                            ol.Id = 0;
                                            ol.ShortDescription = string.Empty;
                                            ol.Rabat = 0;
                                            ol.SKUKomplet = string.Empty;
                                            ol.Symbol = xLine.sku;
                                            ol.Vat = 0;
                                            ol.VatS = xLine.tax_rate.ToString();
                                            // A null tax_rate gives 0. Otherwise the rate is
                                            // divided by 100, and VatS keeps the raw rate as text.
                                            ol.VatW = !xLine.tax_rate.HasValue ? 0 : xLine.tax_rate.Value / 100;
                                            ol.WspolczynnikRotacji = new List<bralaVik.ERP.Dokumenty.WspolczynnikRotacji>();
                                            ol.Warehouse = 0;
                                            // Line value is net price times quantity. For example,
                                            // 10.00 × 3 gives 30.00.
                                            ol.Wartosc = xLine.price_netto * xLine.quantity;
                                            ol.Zestaw = new List<bralaVik.web.Zestaw>();
                                            o1.Add(ol);
                                        }

                                        List<Linia> linie2 = linie;

                                        // Sets are split into components only when RozbijSkladniki
                                        // is set and invoices are not made in ERP orders. The
                                        // split uses date_add as the document date and runs inside
                                        // the transaction. Otherwise linie2 is linie unchanged.
                                        if ((this.uProdukty.RozbijSkladniki && !InvoiceInERPOrder))
                                        {
                                            DateTime dataDok = DateTimeHelper.UnixTimestampToDateTime(z_dok.date_add);
                                            linie2 = Set.Zamowienia.Zestawy.RozbijKomplety(linie, new Set.Zamowienia.Zestawy.Dane()
                                            {
                                                QtyGreaterThanZero = uProdukty.QtyGreaterThanZero,
                                                wykluczeniaRozbijania = this.uProdukty.WykluczeniaSkladnikow,
                                                szukajPoEAN = uProdukty.szukajPoKodzieEAN,
                                                searchItem = new Set.Zamowienia.Zestawy.SearchItem()
                                                {
                                                    CzyAtrybuty = uProdukty.ExpAtrybut,
                                                    Magazyn = uProdukty.InvoiceWarehouse,
                                                    poCzymSzykacProduktu = uProdukty.SklepSymbolProduktu,
                                                    separatorAtrybutu = uProdukty.SeparatorAtrybutu
                                                }
                                            }, dom.Dane.Conn, dom.Dane.Trans, z_dok.currency, dataDok);
                                        }

                                        foreach (bralaVik.ERP.Dokumenty.Linia l in linie2)
                                        {
                                            bool chkTaxNotFound = false;

                                            /// usluga z wymienia 

                                            if (string.IsNullOrEmpty(l.Symbol) || l.Symbol.ToLower() == "usługa")
                                            {

                                                Set.Produkty.iProdukty prod = lormeVan.Set.Fabryka.GetProdukt(IdProgramu);

                                                prod.Conn = dom.Dane.Conn;
                                                prod.Trans = dom.Dane.Trans;

                                                string tax = prod.GetTax(l.VatS, l.VatW * 100, z_dok.invoice_country);


                                                prod = null;

                                                // The match compares the average of net and gross
                                                // with delivery_Price for exact equality. For
                                                // example, net 10.00 and gross 12.30 average 11.15,
                                                // so only a delivery priced at exactly 11.15
                                                // matches.
                                                var xD = xDelivery.Where(a => a.delivery_Price == ((l.CenaNetto + l.CenaBrutto) / 2)).FirstOrDefault();

                                                // A match replaces the symbol with delivery_SKU and
                                                // marks the line as a service. Without one,
                                                // CzyUsluga decides on the original symbol.
                                                if (xD != null && !string.IsNullOrEmpty(xD.delivery_SKU))
                                                {
                                                    chkTaxNotFound = true;
                                                    l.Symbol = xD.delivery_SKU;
                                                }
                                                else
                                                    if (CzyUsluga(l.Symbol))
                                                {
                                                    chkTaxNotFound = true;
                                                }
                                            }

                                            Faktura.Lines.Add(new lormeVan.Set.Faktury.Lines()
                                            {
                                                EAN = l.EAN,
                                                Gross = l.CenaBrutto,
                                                Net = l.CenaNetto,
                                                IsService = chkTaxNotFound,
                                                Name = l.Nazwa,
                                                Qty = l.Ilosc,
                                                VAT = l.VatW,
                                                Unit = !string.IsNullOrEmpty(l.JMs) ? l.JMs : "szt.",
                                                SKU = l.Symbol
                                            });
                                        }

                                        #endregion

                                        // Credentials are decrypted from cp for each invoice and
                                        // handed to the invoice service. Only database name,
                                        // server and the Windows authentication flag are passed
                                        // unencrypted.
                                        fak.ConnectionInfo = new ConnectionInfo()
                                        {
                                            AppPassword = bralaVik.Cryptography.CryptoDES.Decrypt(cp.AppPassword, "<DES_KEY_APP_PASSWORD>"),
                                            AppUserName = bralaVik.Cryptography.CryptoDES.Decrypt(cp.AppUserName, "<DES_KEY_APP_USER_NAME>"),
                                            DatabaseName = cp.DatabaseName,
                                            IsWindowsAuthentication = cp.IsWindowsAuthentication,
                                            Password = bralaVik.Cryptography.CryptoDES.Decrypt(cp.Password, "<DES_KEY_PASSWORD>"),
                                            Server = cp.Server,
                                            UserName = bralaVik.Cryptography.CryptoDES.Decrypt(cp.UserName, "<DES_KEY_USER_NAME>"),
                                            Przekazano = true
                                        };


                                        // AddInvoice writes the document inside the transaction.
                                        // Its Result, Id, Msg, WZ data and EventID steer all later
                                        // steps.
                                        dOut = fak.AddInvoice(Faktura);

                                        // genWZ means a WZ template was found. genInvoice holds
                                        // the result of the last shop message. printInvoice marks
                                        // the invoice as a success in the report.
                                        bool genWZ = false;
                                        bool genInvoice = false;
                                        bool printInvoice = false;
                                        bool PrintCompl = false;

                                        // Results starts as success so the commit path runs when
                                        // no receipt is printed. Only a failed PrintReceipt turns
                                        // it false.
                                        Set.Faktury.Message Results = new Set.Faktury.Message
                                        {
                                            Result = true,
                                            Msg = "BAK"
                                        };

                                        if (dOut.Result)
                                        {
                                            // This entry is inserted through Context and not dom's
                                            // transaction, so it stays even if a failed receipt
                                            // later rolls the invoice back.
                                            wapro2sklep.model.wyslane logAdd = new model.wyslane
                                            {
                                                log_Data = DateTime.Now,
                                                log_Dokument = dOut.OrderERP,
                                                log_Sklep = IdUstawienia,
                                                log_Typ = 26,
                                                log_ShopStatus = null,
                                                log_Msg = $"Dodano dokument {dOut.Msg}"
                                            };
                                            Context.SingleInsert(logAdd);

                                            #region ksef/paragon

                                            #region ksef
                                            // The mapping row for the order's end state can
                                            // override the fiscal device, the brand, both printers
                                            // and the status set on the shop after the invoice.
                                            // The device, brand and printers are reset at the top
                                            // of each iteration.
                                            wapro2sklep.model.statusy checkCurrentOrderState = xMapaPrinters.Where(a => a.st_SklepId == z_dok.EndState).FirstOrDefault();

                                            // Overrides apply only for values above 0 or non-empty
                                            // names. A mapping row with empty fields keeps the
                                            // defaults set at the top of the loop.
                                            if (checkCurrentOrderState != null)
                                            {
                                                if (checkCurrentOrderState.st_FADevice.HasValue)
                                                {
                                                    if (checkCurrentOrderState.st_FADevice.HasValue)
                                                    {
                                                        if (checkCurrentOrderState.st_FADevice.Value > 0)
                                                        {
                                                            UrzadzenieFiskalne = checkCurrentOrderState.st_FADevice.Value;

                                                            if (uProdukty.ErrorLogCmd)
                                                            {
                                                                evLog.WriteEntry($"UrzadzenieFiskalne:{UrzadzenieFiskalne}", EventType.Warning);
                                                            }
                                                        }
                                                    }
                                                }
                                                if (checkCurrentOrderState.st_FABrand.HasValue)
                                                {
                                                    if (checkCurrentOrderState.st_FABrand.HasValue)
                                                    {
                                                        if (checkCurrentOrderState.st_FABrand.Value > 0)
                                                        {
                                                            Brand = checkCurrentOrderState.st_FABrand.Value;

                                                            if (uProdukty.ErrorLogCmd)
                                                            {
                                                                evLog.WriteEntry($"Brand:{Brand}", EventType.Warning);
                                                            }
                                                        }
                                                    }
                                                }
                                                if (!string.IsNullOrEmpty(checkCurrentOrderState.st_FAPrinter))
                                                {
                                                    InvoicePrinter = checkCurrentOrderState.st_FAPrinter;

                                                    if (uProdukty.ErrorLogCmd)
                                                    {
                                                        evLog.WriteEntry($"InvoicePrinter:{InvoicePrinter} dla {checkCurrentOrderState.st_Nazwa}", EventType.Warning);
                                                    }
                                                }
                                                if (!string.IsNullOrEmpty(checkCurrentOrderState.st_WZPrinter))
                                                {
                                                    InvoiceWZPrinter = checkCurrentOrderState.st_WZPrinter;

                                                    if (uProdukty.ErrorLogCmd)
                                                    {
                                                        evLog.WriteEntry($"InvoiceWZPrinter:{InvoiceWZPrinter} dla {checkCurrentOrderState.st_Nazwa}", EventType.Warning);
                                                    }
                                                }

                                                // A positive EndState becomes the new shop status
                                                // directly, and the map lookup only feeds the log
                                                // line. Without one, the row's st_AfterInvoice
                                                // status is used only if it exists in xMapaStatusow
                                                // with an id above 0.
                                                if (z_dok.EndState > 0)
                                                {
                                                    invoiceChangeStatus = z_dok.EndState.Value;
                                                    wapro2sklep.model.statusy fm = xMapaStatusow.Where(a => a.st_SklepId == invoiceChangeStatus).FirstOrDefault();

                                                    if (uProdukty.ErrorLogCmd && fm != null)
                                                    {
                                                        evLog.WriteEntry($"Zmieniono status {fm.st_Nazwa} dla {checkCurrentOrderState.st_Nazwa}", EventType.Warning);
                                                    }
                                                }
                                                else if (checkCurrentOrderState.st_AfterInvoice.HasValue)
                                                {
                                                    if (checkCurrentOrderState.st_AfterInvoice.HasValue)
                                                    {
                                                        if (checkCurrentOrderState.st_AfterInvoice.Value > 0)
                                                        {
                                                            wapro2sklep.model.statusy q = xMapaStatusow.Where(a => a.st_SklepId == checkCurrentOrderState.st_AfterInvoice.Value).FirstOrDefault();

                                                            if (q != null)
                                                            {
                                                                if (q.st_SklepId.HasValue)
                                                                {
                                                                    if (q.st_SklepId.Value > 0)
                                                                    {
                                                                        invoiceChangeStatus = q.st_SklepId.Value;

                                                                        if (uProdukty.ErrorLogCmd)
                                                                        {
                                                                            evLog.WriteEntry($"Zmieniono status {q.st_Nazwa} dla {checkCurrentOrderState.st_Nazwa}", EventType.Warning);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            #endregion
                                            #region paragon
                                            // A receipt is printed only when all five hold: t1, no
                                            // TAXID, typeDoc 2, currency "EUR" and country "pl".
                                            // For example, the same invoice in "PLN" skips the
                                            // receipt and only logs its values.
                                            if (t1 && string.IsNullOrEmpty(Faktura.TAXID) && typeDoc == 2 && z_dok.currency == "EUR" && z_dok.invoice_country_code.Trim().ToLower() == "pl")
                                            {
                                                if (uProdukty.ErrorLogCmd)
                                                {
                                                    evLog.WriteEntry("Paragon", EventType.Warning);
                                                }

                                                // No receipt is printed for a document AddInvoice
                                                // reports as already existing, or when no fiscal
                                                // device is set. Results then stays true.
                                                if (!dOut.IsExist)
                                                {
                                                    if (UrzadzenieFiskalne > 0)
                                                    {
                                                        if (uProdukty.ErrorLogCmd)
                                                        {
                                                            evLog.WriteEntry("GenerujParagon", EventType.Warning);
                                                        }
                                                        // The fiscal lines are read back from the new,
                                                        // uncommitted document through the same transaction.
                                                        // The fiscal payment id is looked up on a separate
                                                        // connection string.
                                                        List<lormeVan.Set.Faktury.FiscalLines> lineP = sklep_receipt.GetFiscalLines(dOut.Id, (SqlConnection)dom.Dane.Conn, (SqlTransaction)dom.Dane.Trans);
                                                        string paymentId = sklep_receipt.GetFiscalPayment(z_dok.payment, IdUstawienia, Form1.GetConnStr("connStr", 0));

                                                        // The receipt result replaces Results. If printing
                                                        // fails, the invoice is rolled back and reported as
                                                        // unpaid with Results.Msg.
                                                        Results = fak.PrintReceipt(new ReceiptPrintInput()
                                                        {
                                                            IsDetailInvoice = true,
                                                            Lines = lineP,
                                                            DokId = dOut.Id,
                                                            Printer = UrzadzenieFiskalne,
                                                            Time = this.uProdukty.TimeReceipt,
                                                            PrintName = string.Empty,
                                                            ReceiptType = rodzajParagonu,
                                                            WybranyWzorzec = new List<WzorzecWydruku>(),
                                                            PaymentFiscalId = paymentId,
                                                            PaymentFiscalName = z_dok.payment,
                                                            NIP = string.Empty,
                                                            BrandDevice = Brand,
                                                            NumberReceipt = dOut.Msg
                                                        });

                                                        if (Results.Result)
                                                        {
                                                            wapro2sklep.model.wyslane w = new model.wyslane
                                                            {
                                                                log_Data = DateTime.Now,
                                                                log_Dokument = dOut.OrderERP,
                                                                log_Sklep = IdUstawienia,
                                                                log_Typ = 28,
                                                                log_ShopStatus = null,
                                                                log_Msg = $"Generuj Paragon {UrzadzenieFiskalne.ToString()}"
                                                            };
                                                            Context.SingleInsert(w);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (uProdukty.ErrorLogCmd)
                                                {
                                                    evLog.WriteEntry($"docType:{typeDoc},taxnumber:{(Faktura.TAXID == null ? "bez nip" : Faktura.TAXID)},currency:{z_dok.currency},country:{z_dok.invoice_country_code}", EventType.Warning);
                                                }
                                            }

                                            #endregion
                                            #endregion
                                            if (Results.Result)
                                            {
                                                #region Połączenie
                                                // The commit happens only here. KSeF sending, the
                                                // Documents record, printing and shop updates all
                                                // follow it, so a failure in them no longer undoes
                                                // the ERP document.
                                                dom.Commit();

                                                #region wysylka do KSeF
                                                // A KSeF number returned here is stored on dOut.
                                                // Without it, when the KSeF invoice kind is above 0,
                                                // the invoice PDF is not uploaded to the shop.
                                                Set.Faktury.Message mKsef = fak.MakeKSeF(new KSeFInput()
                                                {
                                                    SendDetalToKsef = uProdukty.SendDetalToKsef,
                                                    RodzajFakturyKsef = rodzajFakKsef,
                                                    MaxSendAttemptstoKsef = uProdukty.MaxSendAttemptstoKsef,
                                                    SendToKsef = uProdukty.SendToKsef,
                                                    DokumentId = dOut.Id,
                                                    UserId = IdUser,
                                                    FirmaId = IdFirma,
                                                    TAXID = Faktura.TAXID != null ? Faktura.TAXID : string.Empty,
                                                    ErrorLogCmd = uProdukty.ErrorLogCmd
                                                });
                                                if (!string.IsNullOrEmpty(mKsef.NumberKsef))
                                                {
                                                    dOut.NumberKsef = mKsef.NumberKsef;
                                                }
                                                #endregion
                                                #region zapisz SQL


                                                DbSet<model.Document> dbSet = Context.Documents;

                                                // Any earlier row for the same type, shop invoice id
                                                // and shop is updated instead of inserted, so
                                                // re-exporting an invoice keeps one record.
                                                model.Document o = dbSet.Where(a => a.doc_TypeId == typeDoc && a.dok_NumberId == z_dok.invoice_id && a.doc_SklepId == IdUstawienia).FirstOrDefault();

                                                if (o == null)
                                                {
                                                    Context.BulkInsert(new wapro2sklep.model.Document[] {
                                                        new model.Document
                                                        {
                                                            doc_Number = z_dok.number,
                                                            doc_SklepId = IdUstawienia,
                                                            doc_TypeId = docType,
                                                            dok_Date = DateTime.Now,
                                                            dok_NumberId = z_dok.invoice_id,
                                                            dok_SubiektId = dOut.Id,
                                                            dok_ERPNumber = dOut.Msg,
                                                            dok_ShopOrderID = z_dok.order_id,
                                                            doc_HostName = Form1.HostName(),
                                                            doc_Version = Form1.GetAppVersion()
                                                        }
                                                    });
                                                }
                                                else
                                                {
                                                    o.doc_Number = z_dok.number;
                                                    o.dok_ShopOrderID = z_dok.order_id;
                                                    o.dok_SubiektId = dOut.Id;
                                                    o.dok_ERPNumber = dOut.Msg;
                                                    o.dok_Date = DateTime.Now;
                                                    Context.SingleUpdate(o);
                                                }

                                                #endregion

                                                // Outside EUR, typeDoc 2 without KrajowawWalucie and
                                                // the type 1000001 both use type-1 templates. For
                                                // example, a PLN invoice with typeDoc 2 and
                                                // KrajowawWalucie false picks templates with Typ 1,
                                                // while an EUR invoice keeps Typ 2.
                                                int typDok = typeDoc;

                                                if (z_dok.currency != "EUR")
                                                {
                                                    if (typDok == 2 && !Faktura.KrajowawWalucie)
                                                    {
                                                        typDok = 1;
                                                    }
                                                    else if (typDok == 1000001)
                                                    {
                                                        typDok = 1;
                                                    }
                                                }

                                                List<WzorzecWydruku> wydrukWZ = printers.Where(a => a.Typ == typDok).ToList();
                                                // The condition on dOut.WZId is inside the filter,
                                                // so the list is empty when no WZ was created,
                                                // whatever templates exist.
                                                List<WzorzecWydruku> wydrukInv = printers.Where(a => a.Typ == typeDoc && dOut.WZId > 0).ToList();

                                                // wzorzecWZ, taken from wydrukWZ with WzorFaktur as
                                                // its default, is passed as IdRaportu. wzorzecInv,
                                                // which is 0 without a WZ, is passed as IdRaportuWZ.
                                                int wzorzecInv = 0;
                                                int wzorzecWZ = uProdukty.WzorFaktur;

                                                if (wydrukInv != null && wydrukInv.Count > 0)
                                                {
                                                    WzorzecWydruku wd1 = wydrukInv.FirstOrDefault();
                                                    wzorzecInv = wd1?.Wzorzec ?? default(int);

                                                    genWZ = true;

                                                    if (uProdukty.ErrorLogCmd)
                                                    {
                                                        evLog.WriteEntry($"wzorzecInv:{wzorzecInv}", EventType.Warning);
                                                    }
                                                }
                                                else if (uProdukty.ErrorLogCmd)
                                                {
                                                    evLog.WriteEntry("Nie mam wzorca na wydruk, spr?buje domy?lny", EventType.Warning);
                                                }

                                                if (wydrukWZ != null && wydrukWZ.Count > 0)
                                                {
                                                    WzorzecWydruku wd1 = wydrukWZ.FirstOrDefault();
                                                    wzorzecWZ = wd1?.Wzorzec ?? default(int);

                                                    if (uProdukty.ErrorLogCmd)
                                                    {
                                                        evLog.WriteEntry($"wzorzecWZ:{wzorzecWZ}", EventType.Warning);
                                                    }
                                                }
                                                else if (uProdukty.ErrorLogCmd)
                                                {
                                                    evLog.WriteEntry("Nie mam wzorca na wydruk", EventType.Warning);
                                                }

                                                #endregion
                                                #region druk dokumentu
                                                // PrintInvoice returns the invoice PDF in
                                                // ContentFile and the WZ PDF in ContentWZ. These are
                                                // used for the printers, the shop upload and the
                                                // e-mail.
                                                var resultPDF = fak.PrintInvoice(new IvoicePrintInput
                                                {
                                                    Currency = z_dok.currency,
                                                    IsFUE = dOut.IsFUE,
                                                    IsCorrectionDocument = dOut.IsCorrectionDocument,
                                                    IdUstawienia = IdUstawienia,
                                                    InvoiceNumber = dOut.Msg,
                                                    PDFPath = cp.PDFPath,
                                                    AppPath = cp.AppPath,
                                                    IdFirmy = IdFirma,
                                                    IdMagazynu = uProdukty.InvoiceWarehouse,
                                                    IdRaportu = wzorzecWZ,
                                                    IdRaportuWZ = wzorzecInv,
                                                    WZId = dOut.WZId,
                                                    NumerWZ = dOut.NumerWZ,
                                                    SUId = dOut.SUId,
                                                    IdUzytkownika = IdUser,
                                                    IdDokumentu = dOut.Id,
                                                    PrintName = InvoicePrinter,
                                                    WybranyWzorzec = wydrukWZ,
                                                    DebugPrint = Debug,
                                                    WindowsUserName = Environment.UserName
                                                });

                                                if (uProdukty.ErrorLogCmd)
                                                {
                                                    evLog.WriteEntry($"Debug:{resultPDF.OutDebugMsg}{Environment.NewLine}", EventType.Warning);
                                                }

                                                // Printing to a physical printer needs a printer
                                                // name other than "Brak" and a non-null PDF. The
                                                // name may come from the state mapping for this
                                                // invoice.
                                                if (!string.IsNullOrEmpty(InvoicePrinter) && InvoicePrinter != "Brak" && resultPDF.ContentFile != null)
                                                {
                                                    if (uProdukty.ErrorLogCmd)
                                                    {
                                                        evLog.WriteEntry($"drukuje na:{InvoicePrinter}", EventType.Warning);
                                                    }

                                                    PrintPDF.PrintFile(resultPDF.ContentFile, InvoicePrinter, evLog);
                                                    if (uProdukty.ErrorLogCmd)
                                                    {
                                                        evLog.WriteEntry($"wydrukowano na:{InvoicePrinter}", EventType.Warning);
                                                    }

                                                    wapro2sklep.model.wyslane w = new model.wyslane
                                                    {
                                                        log_Data = DateTime.Now,
                                                        log_Dokument = dOut.OrderERP,
                                                        log_Sklep = IdUstawienia,
                                                        log_Typ = 40,
                                                        log_ShopStatus = null,
                                                        log_Msg = $"Wydrukowano Faktura na {InvoicePrinter}"
                                                    };
                                                    Context.SingleInsert(w);
                                                }
                                                else if (uProdukty.ErrorLogCmd)
                                                {
                                                    evLog.WriteEntry($"drukarka faktury:{InvoicePrinter},resultPDF.ContentFile:{(resultPDF.ContentFile == null ? "pusty" : "nie pusty")}", EventType.Warning);
                                                }
                                                // The WZ is printed on its own printer under the
                                                // same rules, independently of whether the invoice
                                                // itself was printed.
                                                if (!string.IsNullOrEmpty(InvoiceWZPrinter) && InvoiceWZPrinter != "Brak" && resultPDF.ContentWZ != null)
                                                {
                                                    if (uProdukty.ErrorLogCmd)
                                                    {
                                                        evLog.WriteEntry($"druk WZ na:{InvoiceWZPrinter}", EventType.Warning);
                                                    }

                                                    PrintPDF.PrintFile(resultPDF.ContentWZ, InvoiceWZPrinter, evLog);

                                                    if (uProdukty.ErrorLogCmd)
                                                    {
                                                        evLog.WriteEntry($"wydrukowano WZ na:{InvoiceWZPrinter}", EventType.Warning);
                                                    }

                                                    wapro2sklep.model.wyslane w = new model.wyslane
                                                    {
                                                        log_Data = DateTime.Now,
                                                        log_Dokument = dOut.OrderERP,
                                                        log_Sklep = IdUstawienia,
                                                        log_Typ = 41,
                                                        log_ShopStatus = null,
                                                        log_Msg = $"Wydrukowano Faktura WZ na {InvoiceWZPrinter}"
                                                    };
                                                    Context.SingleInsert(w);
                                                }
                                                else if (uProdukty.ErrorLogCmd)
                                                {
                                                    evLog.WriteEntry($"InvoiceWZPrinter:{InvoiceWZPrinter},resultPDF.ContentWZ:{(resultPDF.ContentWZ == null ? "pusty" : "nie pusty")}", EventType.Warning);
                                                }

                                                // A failed PDF step does not roll back. The else
                                                // branch still marks the invoice as exported and may
                                                // send an event status.
                                                if (resultPDF.Result)
                                                {
                                                    bool IsSendKsef = true;

                                                    // The PDF is withheld from the shop when a KSeF
                                                    // invoice kind is set but no KSeF number came back.
                                                    if (rodzajFakKsef > 0 && string.IsNullOrEmpty(dOut.NumberKsef))
                                                    {
                                                        IsSendKsef = false;
                                                    }
                                                    #region do eksportu

                                                    // The upload needs a non-null ContentFile even when
                                                    // IsSendKsef then sends null in its place. In that
                                                    // case the shop receives the number, dates, sum and
                                                    // status without the invoice file.
                                                    if (CzyWyslacDuplikatFV && !InvoiceInERPOrder)
                                                    {
                                                        if (resultPDF.ContentFile != null)
                                                        {
                                                            ixraLio.Eksport.Interface.Documents.InputInvoice inp = new ixraLio.Eksport.Interface.Documents.InputInvoice();
                                                            inp.IsWZ = genWZ;
                                                            inp.DocumentWZ_Number = dOut.NumerWZ;
                                                            inp.ContentFileWZ = resultPDF.ContentWZ;
                                                            inp.IsCorrectionDocument = dOut.IsCorrectionDocument;
                                                            inp.ContentFile = IsSendKsef ? resultPDF.ContentFile : null;
                                                            inp.invoice_id = z_dok.invoice_id;
                                                            inp.invoice_number = dOut.Msg;
                                                            inp.currency = z_dok.currency;
                                                            inp.invoice_date = dOut.DocumentDate ?? DateTime.Now;
                                                            inp.payment_date = dOut.PaymentDate ?? DateTime.Now;
                                                            inp.payment_method = z_dok.payment;
                                                            inp.sum = z_dok.total_price_brutto;
                                                            inp.OrderStatus = invoiceChangeStatus;
                                                            inp.order_id = z_dok.order_id;
                                                            inp.document_name = "send_invoice";
                                                            inp.order_number = z_dok.number;

                                                            // The outcome decides the shop log entries, the
                                                            // SendShop column in the report and whether
                                                            // ZmienEksport is called.
                                                            genInvoice = makeOrderMsg(inp);

                                                            if (genInvoice)
                                                            {
                                                                string log_msg = string.Empty;

                                                                // The status log shows the mapped name when one
                                                                // exists. For example, status 5 without a map entry
                                                                // logs "zmieniono na 5".
                                                                if (invoiceChangeStatus > 0)
                                                                {
                                                                    wapro2sklep.model.statusy z1 = xMapaStatusow.Where(a => a.st_SklepId == invoiceChangeStatus).FirstOrDefault();

                                                                    string m1 = $"zmieniono na {invoiceChangeStatus}";

                                                                    if (z1 != null)
                                                                    {
                                                                        m1 = $"zmieniono na {z1.st_Nazwa} ({invoiceChangeStatus})";
                                                                    }
                                                                    wapro2sklep.model.wyslane w = new model.wyslane
                                                                    {
                                                                        log_Data = DateTime.Now,
                                                                        log_Dokument = dOut.OrderERP,
                                                                        log_Sklep = IdUstawienia,
                                                                        log_Typ = 31,
                                                                        log_ShopStatus = null,
                                                                        log_Msg = m1
                                                                    };
                                                                    Context.SingleInsert(w);
                                                                }


                                                                // The message lists the invoice file if it was
                                                                // present, then the WZ file if genWZ and ContentWZ
                                                                // are set. With only the WZ the text starts with
                                                                // "Wyslano ".
                                                                log_msg = string.Empty;
                                                                if (resultPDF.ContentFile != null)
                                                                {
                                                                    log_msg += $"Wyslano plik {dOut.Msg} do ebay,";
                                                                }

                                                                if (genWZ && resultPDF.ContentWZ != null)
                                                                {
                                                                    if (!string.IsNullOrEmpty(log_msg))
                                                                    {
                                                                        log_msg = log_msg + Environment.NewLine;
                                                                    }
                                                                    else
                                                                    {
                                                                        log_msg = "Wyslano ";
                                                                    }

                                                                    log_msg += $" plik {dOut.Msg} i plik WZ {dOut.NumerWZ}.";
                                                                }
                                                                if (!string.IsNullOrEmpty(log_msg))
                                                                {
                                                                    wapro2sklep.model.wyslane w = new model.wyslane
                                                                    {
                                                                        log_Data = DateTime.Now,
                                                                        log_Dokument = dOut.OrderERP,
                                                                        log_Sklep = IdUstawienia,
                                                                        log_Typ = 48,
                                                                        log_ShopStatus = null,
                                                                        log_Msg = log_msg
                                                                    };
                                                                    Context.SingleInsert(w);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                wapro2sklep.model.wyslane w = new model.wyslane
                                                                {
                                                                    log_Data = DateTime.Now,
                                                                    log_Dokument = dOut.OrderERP,
                                                                    log_Sklep = IdUstawienia,
                                                                    log_Typ = 49,
                                                                    log_ShopStatus = null,
                                                                    log_Msg = "Nie wyslano zawartości na shopa"
                                                                };
                                                                Context.SingleInsert(w);
                                                            }
                                                        }
                                                    }
                                                    #endregion
                                                    // E-mail is sent independently of the shop upload,
                                                    // but only after a successful PDF step. A failure
                                                    // adds its text to errMsg through ref.
                                                    if (email)
                                                    {
                                                        if (SendEmail(resultPDF.ContentFile, dOut.Msg, z_dok.total_price_brutto, z_dok.currency, z_dok.OrderEmo.F_Mail, ref errMsg))
                                                        {
                                                            wapro2sklep.model.wyslane w = new model.wyslane
                                                            {
                                                                log_Data = DateTime.Now,
                                                                log_Dokument = dOut.OrderERP,
                                                                log_Sklep = IdUstawienia,
                                                                log_Typ = 42,
                                                                log_ShopStatus = null,
                                                                log_Msg = $"Wysylam faktura na email {z_dok.OrderEmo.F_Mail}"
                                                            };
                                                            Context.SingleInsert(w);
                                                        }
                                                    }

                                                    // The invoice is marked as exported locally, merged
                                                    // by its ERP id. ZmienEksport runs only when the
                                                    // shop message succeeded.
                                                    DbContextExtensions.SingleMerge(Context, new model.eksport_faktur()
                                                    {
                                                        eksz_Data = DateTime.Now,
                                                        eksz_Eksport = true,
                                                        eksz_Id = dOut.Id,
                                                        eksz_Sklep = IdUstawienia
                                                    });

                                                    if (genInvoice)
                                                    {
                                                        model.Method2Model.ZmienEksport(dOut.Id, false, IdUstawienia, ConnStrEmo);
                                                    }

                                                    // On full success errMsg holds the ERP document
                                                    // number, which becomes the report message unless
                                                    // "Sukces" applies.
                                                    errMsg = dOut.Msg;
                                                    printInvoice = true;
                                                }
                                                else
                                                {
                                                    // On a PDF failure the invoice stays committed. If
                                                    // the returned event has a shop status above 0, a
                                                    // status-only "send_event" message is sent;
                                                    // otherwise a log records that the event has no shop
                                                    // status.
                                                    evLog.WriteEntry(resultPDF.Msg, EventType.Warning);

                                                    if (resultPDF.EventID > 0)
                                                    {
                                                        wapro2sklep.model.status_msg checkEvent = events.Where(a => a.msgs_Id == resultPDF.EventID).FirstOrDefault();

                                                        Event f1 = ImportDokumentu.Events.Where(a => a.EventId == resultPDF.EventID).FirstOrDefault();

                                                        if (checkEvent != null && checkEvent.msgs_Status > 0)
                                                        {
                                                            InputInvoice inp = new InputInvoice();

                                                            inp.OnlyStatus = true;
                                                            inp.ContentFile = null;
                                                            inp.invoice_id = z_dok.invoice_id;
                                                            inp.invoice_number = dOut.Msg;
                                                            inp.currency = z_dok.currency;
                                                            inp.invoice_date = dOut.DocumentDate ?? DateTime.Now;
                                                            inp.payment_date = dOut.PaymentDate ?? DateTime.Now;
                                                            inp.payment_method = z_dok.payment;
                                                            inp.sum = z_dok.total_price_brutto;
                                                            inp.OrderStatus = checkEvent.msgs_Status.Value;
                                                            inp.order_id = z_dok.order_id;
                                                            inp.document_name = "send_event";

                                                            genInvoice = makeOrderMsg(inp);

                                                            if (genInvoice)
                                                            {
                                                                wapro2sklep.model.statusy q = xMapaStatusow.Where(a => a.st_SklepId == checkEvent.msgs_Status).FirstOrDefault();

                                                                string m1 = $"Wyslano status {checkEvent.msgs_Status} dla zdarzenia {f1.Name}";
                                                                if (q != null)
                                                                {
                                                                    m1 = $"Zmieniono status na {q.st_Nazwa} dla zdarzenia {f1.Name}";
                                                                }

                                                                wapro2sklep.model.wyslane w = new model.wyslane
                                                                {
                                                                    log_Data = DateTime.Now,
                                                                    log_Dokument = dOut.OrderERP,
                                                                    log_Sklep = IdUstawienia,
                                                                    log_Typ = 43,
                                                                    log_ShopStatus = null,
                                                                    log_Msg = m1
                                                                };
                                                                Context.SingleInsert(w);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            string m1 = $"Zdarzenie {f1.Name} nie ma statusu sklepu";

                                                            wapro2sklep.model.wyslane w = new model.wyslane
                                                            {
                                                                log_Data = DateTime.Now,
                                                                log_Dokument = dOut.OrderERP,
                                                                log_Sklep = IdUstawienia,
                                                                log_Typ = 44,
                                                                log_ShopStatus = null,
                                                                log_Msg = m1
                                                            };
                                                            Context.SingleInsert(w);
                                                        }
                                                    }


                                                    // Even on a PDF failure the document is marked as
                                                    // exported when it has an ERP id. genInvoice is then
                                                    // cleared, so the report shows the shop as not
                                                    // updated.
                                                    if (dOut.Id > 0)
                                                    {
                                                        DbContextExtensions.SingleMerge(Context, new model.eksport_faktur()
                                                        {
                                                            eksz_Data = DateTime.Now,
                                                            eksz_Eksport = true,
                                                            eksz_Id = dOut.Id,
                                                            eksz_Sklep = IdUstawienia
                                                        });

                                                        if (genInvoice)
                                                        {
                                                            model.Method2Model.ZmienEksport(dOut.Id, false, IdUstawienia, ConnStrEmo);
                                                        }
                                                    }


                                                    if (evLog != null)
                                                    {
                                                        evLog.WriteEntry($"{errMsg}{Environment.NewLine}{resultPDF.Msg}", EventType.Error);
                                                    }
                                                    genInvoice = false;
                                                    errMsg = $"{errMsg}{Environment.NewLine}{resultPDF.Msg}";
                                                    // printInvoice is set so the report shows the
                                                    // invoice number, and errMsg keeps the PDF error
                                                    // next to it.
                                                    printInvoice = true;
                                                }


                                                if (uProdukty.ErrorLogCmd)
                                                {
                                                    evLog.WriteEntry(resultPDF.OutDebugMsg, EventType.Warning);
                                                }
                                                #endregion
                                            }
                                            else
                                            {
                                                // A failed receipt rolls back the invoice, the
                                                // customer and the split lines. sprzedaz lets the
                                                // CRM step check the event before choosing a queue.
                                                printInvoice = false;
                                                errMsg = $"Dokument:{z_dok.number} nie został zapłacony,{Results.Msg}";
                                                sprzedaz = true;
                                                dom.Rollback();
                                                evLog.WriteEntry(errMsg, EventType.Warning);
                                            }
                                        }
                                        else
                                        {
                                            // AddInvoice failed. The transaction is rolled back
                                            // and the ERP message becomes part of the report.
                                            printInvoice = false;
                                            errMsg = $"Dokument:{z_dok.number} nie został dodany,{dOut.Msg}";
                                            sprzedaz = true;
                                            dom.Rollback();
                                            evLog.WriteEntry(errMsg, EventType.Warning);
                                        }

                                        // An event from AddInvoice with a shop status above 0
                                        // sends a status-only message, even after a rollback. Its
                                        // result replaces genInvoice.
                                        printed_po = dOut.EventID;
                                        if (dOut.EventID > 0)
                                        {
                                            wapro2sklep.model.status_msg p = events.Where(a => a.msgs_Id == dOut.EventID).FirstOrDefault();

                                            if (p != null)
                                            {
                                                if (p.msgs_Status > 0)
                                                {
                                                    InputInvoice inp = new InputInvoice();

                                                    inp.OnlyStatus = true;
                                                    inp.ContentFile = null;
                                                    inp.invoice_id = z_dok.invoice_id;
                                                    inp.invoice_number = dOut.Msg;
                                                    inp.currency = z_dok.currency;
                                                    inp.invoice_date = dOut.DocumentDate ?? DateTime.Now;
                                                    inp.payment_date = dOut.PaymentDate ?? DateTime.Now;
                                                    inp.payment_method = z_dok.payment;
                                                    inp.sum = z_dok.total_price_brutto;
                                                    inp.OrderStatus = p.msgs_Status.Value;
                                                    inp.order_id = z_dok.order_id;
                                                    inp.document_name = "send_invoice";
                                                    genInvoice = makeOrderMsg(inp);
                                                }
                                            }
                                        }

                                        // The message is "Sukces" only when the document was
                                        // committed, printed and sent to the shop. Otherwise it
                                        // carries errMsg, and both the shop and the ERP data are
                                        // serialized for review.
                                        xReport.Add(new Raport()
                                        {
                                            Zaplacono = z_dok.OrderEmo?.Dok_Zaplacono,
                                            SendShop = genInvoice,
                                            Error = !printInvoice,
                                            Faktura = printInvoice ? dOut.Msg : string.Empty,
                                            Id = dOut.Id,
                                            Sklep = z_dok.number,
                                            Klient = !string.IsNullOrEmpty(z_dok.invoice_company) ? z_dok.invoice_company : z_dok.invoice_fullname,
                                            Komunikat = !sprzedaz && printInvoice && genInvoice ? "Sukces" : errMsg,
                                            Shop = ConversionHelper.JsonSerializator.SerializeObject(z_dok),
                                            ERP = ConversionHelper.JsonSerializator.SerializeObject(Faktura)
                                        });

                                        #endregion
                                    }
                                    else
                                    {
                                        // Reached when creating the customer or its address
                                        // failed. No ERP id or ERP data exists for the report.
                                        xReport.Add(new Raport()
                                        {
                                            Zaplacono = z_dok.OrderEmo?.Dok_Zaplacono,
                                            SendShop = false,
                                            Error = true,
                                            Faktura = string.Empty,
                                            Id = 0,
                                            Sklep = z_dok.number,
                                            Klient = z_dok.invoice_fullname,
                                            Komunikat = errMsg,
                                            Shop = ConversionHelper.JsonSerializator.SerializeObject(z_dok),
                                            ERP = null
                                        });
                                    }

                                }
                                catch (System.Exception ex)
                                {
                                    // Any exception rolls back the invoice and reports the
                                    // exception message with its stack trace. The loop then goes
                                    // on to the CRM step and the next invoice.
                                    sprzedaz = true;
                                    dom.Rollback();

                                    xReport.Add(new Raport()
                                    {
                                        Zaplacono = z_dok.OrderEmo?.Dok_Zaplacono,
                                        SendShop = false,
                                        Id = 0,
                                        Faktura = string.Empty,
                                        Sklep = z_dok.number,
                                        ERP = string.Empty,
                                        Klient = z_dok.invoice_fullname,
                                        Error = true,
                                        Komunikat = $"{ex.Message}{Environment.NewLine}{ex.StackTrace}",
                                        Shop = ConversionHelper.JsonSerializator.SerializeObject(z_dok)
                                    });

                                    if (evLog != null)
                                    {
                                        evLog.WriteEntry($"Zamowienie:{z_dok.number} wyjątek{ex.Message}", EventType.Error);
                                    }
                                }
                                #endregion

                                // The CRM queue entry is identified by getOrderID from the order's
                                // GUID, id and number and the web service type.
                                if (crmInstalled && z_dok.OrderEmo != null)
                                {
                                    string WhatNumber = s_zam.getOrderID(new s_zam.WhatNumber()
                                    {
                                        GUID = z_dok.OrderEmo.GUID,
                                        OrderId = z_dok.OrderEmo.Id,
                                        OrderNumber = z_dok.OrderEmo.Numer,
                                        Webserwis = uWebserwis.typWebserwisu
                                    });

                                    // With the CRM queue present, every processed invoice with a
                                    // linked order is either confirmed or moved to
                                    // "Upload_err_erp_post_docs_invoice". sprzedaz is true after a
                                    // rollback or an exception, and false only on the commit path.
                                    if (sprzedaz)
                                    {
                                        // After a rollback or an exception the entry is still
                                        // confirmed when CheckEvent accepts the stored event id.
                                        // Otherwise it goes to the error queue.
                                        if (CheckEvent(printed_po))
                                        {
                                            Form1.ConfirmQueue(WhatNumber, 3, IdUstawienia);
                                        }
                                        else
                                        {
                                            Form1.SetQueue("Upload_err_erp_post_docs_invoice", WhatNumber, IdUstawienia, string.Empty);
                                        }
                                    }
                                    else
                                    {
                                        Form1.ConfirmQueue(WhatNumber, 3, IdUstawienia);
                                    }
                                }
                            }
                            else
                            {
                                // Invoices not selected for import are listed with Error false, so
                                // an error-only report leaves them out.
                                xReport.Add(new Raport()
                                {
                                    Zaplacono = z_dok.OrderEmo?.Dok_Zaplacono,
                                    SendShop = false,
                                    ERP = string.Empty,
                                    Klient = z_dok.invoice_fullname,
                                    Error = false,
                                    Faktura = string.Empty,
                                    Sklep = z_dok.number,
                                    Id = 0,
                                    Komunikat = $"Obecnie nie obsługujemy dokumentu typu {z_dok.number}",
                                    Shop = ConversionHelper.JsonSerializator.SerializeObject(z_dok)
                                });
                            }
                            // Progress is reported for every invoice, processed or skipped.
                            bWexport.ReportProgress(i_p);
                            i_p++;
                        }
                        #endregion
                    }/// using
                }
                else
                {
                    // The open error is logged once, and then every invoice is reported: selected
                    // ones as errors with this message, others as unsupported.
                    errMsg = dom.ErrMsg;
                    try
                    { 
                        Loguj(errMsg);

                        foreach (ixraLio.Eksport.Interface.Documents.Invoice z_dok in xInvoice)
                        {
                            if (xViewer.Where(a => a.Id == z_dok.invoice_id).FirstOrDefault().Import)
                            {
                                xReport.Add(new Raport()
                                {
                                    Zaplacono = z_dok.OrderEmo?.Dok_Zaplacono,
                                    SendShop = false,
                                    ERP = string.Empty,
                                    Klient = z_dok.invoice_fullname,
                                    Error = true,
                                    Faktura = string.Empty,
                                    Sklep = z_dok.number,
                                    Id = 0,
                                    Komunikat = errMsg,
                                    Shop = null
                                });
                            }
                            else
                            {
                                xReport.Add(new Raport()
                                {
                                    Zaplacono = z_dok.OrderEmo?.Dok_Zaplacono,
                                    SendShop = false,
                                    ERP = string.Empty,
                                    Klient = z_dok.invoice_fullname,
                                    Error = false,
                                    Faktura = string.Empty,
                                    Sklep = z_dok.number,
                                    Id = 0,
                                    Komunikat = $"Obecnie nie obsługujemy dokumentu typu {z_dok.number}",
                                    Shop = null
                                });
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Exceptions while building these reports are only logged, so export still
                        // goes on to the report step.
                        if (evLog != null)
                        {
                            evLog.WriteEntry($"Wyjątek Export {ex.Message}", EventType.Information);
                        }
                    }
                }




                #endregion
            }/// using
            #region Raport

            try
            {
                // The report is sent only when enabled and not empty. With SendOrdersErrorReport
                // only entries with Error are sent, and nothing is sent when there are none.
                if (uProdukty.SendIvoiceReport)
                {
                    if (xReport != null && xReport.Count > 0)
                    {
                        if (uProdukty.SendOrdersErrorReport)
                        {
                            List<Raport> xRap1 = xReport.Where(a => a.Error).ToList();

                            if (xRap1.Count > 0)
                            {
                                SendRaport(xRap1);
                            }
                        }
                        else
                            SendRaport(xReport);
                    }
                }
                // The full report is always logged as JSON, whether or not it was sent.
                Loguj(ConversionHelper.JsonSerializator.SerializeObject(xReport));
            }
            catch (System.Exception ex)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry($"Wyjątek Report {ex.Message}", EventType.Information);
                }
            }
            #endregion
            // ews was kept open for the whole run and is disposed only here.
            ews.Dispose();

            // przerwij is reset only after a run that was not cancelled, since a cancellation
            // returns before reaching this line.
            przerwij = false;
        }

        #endregion

        #endregion
    }
}
