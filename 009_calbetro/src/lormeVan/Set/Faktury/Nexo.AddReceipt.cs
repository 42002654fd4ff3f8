/*
 * Turns one incoming shop invoice into a sales receipt through the InsERT Moria business-object
 * API and returns a Message with success, the new document's id and signature, or error text.
 * Additional types 5 and 6 are handed to AddWZ and AddRW before any receipt is built. Otherwise it
 * resolves configuration, warehouse and customer, then fills the receipt from a linked customer
 * order (ErpId) or builds it line by line through AddProduct. It then sets a status from the
 * requested stock effect, resolves a payment form and saves. It shares class state with its
 * helpers: the Conn session, the ErrMsg field and AddLogMessage.
 */
using lormeVan;
using lormeVan.Set.Faktury;
using InsERT.Moria.ModelDanych;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.CennikiICeny;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Kasa;

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace lormeVan.Set.Faktury
{
    partial class Nexo : IFaktura
    {
        /// <summary>
        /// Every path except the early returns inside the method ends at the final return, where a
        /// save error recorded in ErrMsg can add an EventID. The hand-offs to AddWZ/AddRW and the
        /// returns from inside the receipt block skip that check. Failures are reported through
        /// Result = false and Msg; exceptions thrown inside the try are caught and turned into a
        /// failed Message instead of propagating.
        /// </summary>
        public Message AddReceipt(Invoice doc)
        {
            // The result starts out as a failure that echoes the shop-side identifiers, so every
            // failure path returns them without setting them again. OrderID falls back to 0 when
            // null. This initializer runs before the try and dereferences doc.Customer, so an
            // exception here reaches the caller instead of the catch block.
            Message result = new Message { Result = false, Msg = string.Empty, ShopId = doc.InvoiceId, ShopTotal = doc.Total, ShopCurrency = doc.Currency, ShopOrderID = doc.OrderID ?? 0, ShopNumer = doc.Numer, IsAdditionalType = doc.IsAdditionalType, ShopCustomer = doc.Customer.FullName, InputPayment = doc.Payment, ContentFile = null, ContentWZ = null, DocumentDate = null, IsExist = false, Kraj = 0, KrajISO = string.Empty, NumerWZ = string.Empty, PaymentDate = null, StackTrace = string.Empty, SUId = 0, WZId = 0 };
            ErrMsg = string.Empty;
            InsERT.Moria.Dokumenty.Logistyka.IStatusyDokumentow statusyDokumentow;
            InsERT.Moria.Dokumenty.Logistyka.IDokumentySprzedazy dokumentySprzedazy;
            IPodmioty klientyDane;
            Podmiot klient;
            Magazyn mag = null;
            string strSpecyfikacja;
            Konfiguracja xConfig;
            klientyDane = null;
            klient = null;

            try
            {
                // Both services are fetched up front. statusyDokumentow supplies the default
                // status objects used by the two status switches further down.
                statusyDokumentow = Conn.PodajObiektTypu<IStatusyDokumentow>();
                dokumentySprzedazy = Conn.PodajObiektTypu<IDokumentySprzedazy>();
                // IsAdditionalType 0 or below skips the hand-off entirely. Positive values other
                // than 5 and 6 also fall through to normal receipt creation.
                if (doc.IsAdditionalType > 0)
                {
                    if (doc.IsAdditionalType == 6 || doc.IsAdditionalType == 5)
                    {
                        // Type 5 goes to AddWZ and type 6 to AddRW, and their Message is returned
                        // unchanged. None of the receipt setup below runs for these types, and the
                        // EventID check at the end is not reached either.
                        switch (doc.IsAdditionalType)
                        {
                            case 5:
                                AddLogMessage("Pobierz konfigurację i logistykę", Dane.evLog, Dane.ErrorLogCmd);
                                return AddWZ(doc);
                            case 6:
                                AddLogMessage("Pobierz konfigurację i logistykę PROTOKÓŁ ZWROTU", Dane.evLog, Dane.ErrorLogCmd);
                                return AddRW(doc);
                            default:
                                AddLogMessage("Pobierz konfigurację i logistykę ŹLE zdefioniwany TYP", Dane.evLog, Dane.ErrorLogCmd);
                                return AddRW(doc);
                        }
                    }
                }

                // The personal-receipt type uses the ParagonImienny default configuration and
                // every other type uses Paragon. The chosen configuration is only consumed later
                // by dokumentySprzedazy.Utworz.
                if (doc.ReceiptType == (int)ReceiptType.Personal)
                {
                    AddLogMessage("Pobierz konfigurację i logistykę", Dane.evLog, Dane.ErrorLogCmd);
                    xConfig = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.ParagonImienny;
                }
                else
                {
                    AddLogMessage("Pobierz konfigurację i logistykę PARAGON TYP", Dane.evLog, Dane.ErrorLogCmd);
                    xConfig = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.Paragon;
                }
                // Finds the warehouse whose Id equals doc.Magazyn. FirstOrDefault leaves mag null
                // when nothing matches, which sends the method to the "nie znaleziono magazynu"
                // branch further down instead of throwing.
                mag = Conn
                    .PodajObiektTypu<IMagazyny>()
                    .Dane.Wszystkie()
                    .Where((Magazyn _x) => _x.Id == doc.Magazyn)
                    .FirstOrDefault();

                // Kept in a local because the personal-receipt branch later looks up the freshly
                // added customer through it.
                klientyDane = Conn.PodajObiektTypu<IPodmioty>();

                // numerWZ stays 0 unless the shop number starts with a numeric segment before the
                // first slash. For example, "145/A" gives 145, while "A/145" or an empty number
                // gives 0, and 0 means no number is reserved later.
                int numerWZ = 0;
                if (!string.IsNullOrEmpty(doc.Numer))
                {
                    int.TryParse(doc.Numer.Split('/')[0], out numerWZ);
                }

                DokumentDS document = null;

                if (document != null)
                {
                    AddLogMessage(string.Format("Istnieje dokument numer wewnętrzny \"{0}\"", document.NumerWewnetrzny.PelnaSygnatura), Dane.evLog, Dane.ErrorLogCmd);
                    result.Result = false;
                    result.Id = 0;
                    result.Msg = "Istnieje dokument";
                    result.StackTrace = string.Empty;
                }
                else
                {
                    // The remaining steps need a warehouse. Without one, nothing is created and
                    // only the error branch at the bottom runs.
                    if (mag != null)
                    {
                        // Id 0 is the "no customer" marker. Non-personal receipts never call
                        // AddCustomer, so they keep this value and are let through by the next
                        // condition on their type alone.
                        Message xCustomer = new Message { Id = 0 };
                        if (doc.ReceiptType == (int)ReceiptType.Personal)
                        {
                            AddLogMessage("Obsługa paragonu imiennego", Dane.evLog, Dane.ErrorLogCmd);
                            // AddCustomer returns a Message whose Id is the customer id in the
                            // ERP. An Id of 0 or less makes the method return that Message's text
                            // and stack trace as the failure.
                            xCustomer = AddCustomer(doc.Customer);
                        }

                        if (xCustomer.Id > 0 || doc.ReceiptType != (int)ReceiptType.Personal)
                        {
                            // The using block disposes the receipt object on every exit, including
                            // the early returns for an already realised order, a line without
                            // EAN/SKU and a product that could not be added. On those paths
                            // nothing is saved.
                            using (IDokumentSprzedazy receipt = dokumentySprzedazy.Utworz(xConfig))
                            {
                                AddLogMessage("Dokument utworzono", Dane.evLog, Dane.ErrorLogCmd);
                                DokumentZK zkDocument = null;
                                FormaPlatnosci fPlatnosc = null;

                                #region Cechowanie dokumentu zamówienia jako zrealizowane
                                // The order-based path is taken for any positive ErpId. The steps
                                // after the inner "zkDocument != null" block still run when the
                                // order is not found, and the manual-build block further down then
                                // runs as well because zkDocument stays null.
                                if (doc.ErpId != null && doc.ErpId > 0)
                                {
                                    Conn.PodajObiektTypu<IStatusyDokumentow>();
                                    // Looks up the customer order by its ERP id. OrderERP on the
                                    // result is filled only when the order exists.
                                    zkDocument = Conn.PodajObiektTypu<IZamowieniaOdKlientow>().Dane.Wszystkie().Where(_x => _x.Id == doc.ErpId).FirstOrDefault();
                                    if (zkDocument != null)
                                    {
                                        result.OrderERP = zkDocument.Id;
                                        AddLogMessage(string.Format("Odnaleziono zamówienie orginalne {0}", doc.ErpId), Dane.evLog, Dane.ErrorLogCmd);

                                        // Status zamówienia - jeżeli zrealizowane to piszemy o tym
                                        if (zkDocument.StatusDokumentu.Nazwa == "zrealizowane")
                                        {
                                            // For an order whose status name is "zrealizowane",
                                            // the first realising document is reported as the
                                            // outcome with Result = true and its id, signature and
                                            // issue date. The new receipt is never saved in that
                                            // case. If the order lists no realising documents, the
                                            // loop body never runs and processing continues.
                                            foreach (Dokument realizujacy in zkDocument.DokumentyRealizujace)
                                            {
                                                AddLogMessage(string.Format("Numer dokumentu magazynowego \"{0}\"", realizujacy.NumerWewnetrzny.PelnaSygnatura), Dane.evLog, Dane.ErrorLogCmd);
                                                result.Result = true;
                                                result.Id = realizujacy.Id;
                                                result.Msg = realizujacy.NumerWewnetrzny.PelnaSygnatura;
                                                result.DocumentDate = realizujacy.DataWystawienia();
                                                return result;
                                            }
                                        }

                                        // Metody dostawy
                                        if (zkDocument.SposobDostawy != null)
                                        {
                                            // The delivery method is copied from the order only
                                            // when the order has one; otherwise the receipt keeps
                                            // the value from its configuration.
                                            receipt.Dane.SposobDostawy = zkDocument.SposobDostawy;
                                        }

                                        // Grouping parameters for filling the receipt from the
                                        // order. Positions are always added as new ones, prices
                                        // are computed from gross to net, and delivery place,
                                        // buyer, recipient, recalculation operations and trade
                                        // transaction are taken from the order. Immediate payments
                                        // and prepayments follow the document type, and
                                        // categories, own fields, notes and attachments are
                                        // carried over according to the activity parameter
                                        // settings.
                                        var parameters = new InsERT.Moria.Dokumenty.Logistyka.ParametryGrupowaniaDS
                                        {
                                            MetodaGrupowaniaPozycji = InsERT.Moria.Dokumenty.Logistyka.MetodaGrupowaniaPozycji.DodawajNowe,
                                            MetodaWyliczeniaCen = InsERT.Moria.Dokumenty.Logistyka.MetodaWyliczeniaCen.BruttoToNetto,
                                            MiejsceDostawy = zkDocument.MiejsceDostawy,
                                            MiejsceDostawyTyp = InsERT.Moria.Dokumenty.Logistyka.MiejsceDostawyTyp.Dokumentu,
                                            NabywcaSprzedawca = zkDocument.NabywcaSprzedawcaWybrany,
                                            OdbiorcaDostawca = zkDocument.OdbiorcaWybrany,
                                            PrzeniesNatychmiastowe = InsERT.Moria.Dokumenty.Logistyka.PrzenoszeniePlatnosciNatychmiastowych.DoTypuDokumentu,
                                            PrzeniesPrzedplaty = InsERT.Moria.Dokumenty.Logistyka.PrzenoszeniePrzedplat.DoTypuDokumentu,
                                            OperacjePrzeliczaniaDokumentu = zkDocument.OperacjePrzeliczaniaDokumentu,
                                            TransakcjaHandlowa = zkDocument.TransakcjaHandlowa,
                                            MetodaPrzenoszeniaKategorii = MetodaPrzenoszeniaKategorii.WedlugUstawieniaParametruCzynnosci,
                                            MetodaPrzenoszeniaPolWlasnychDokumentu = MetodaPrzenoszeniaWartosciPolaDokumentu.WedlugUstawieniaParametruCzynnosci,
                                            MetodaPrzenoszeniaPolWlasnychPozycjiDokumentu = MetodaPrzenoszeniaWartosciPolaPozycjiDokumentu.WedlugUstawieniaParametruCzynnosci,
                                            MetodaPrzenoszeniaUwag = MetodaPrzenoszeniaUwag.WedlugUstawieniaParametruCzynnosci,
                                            MetodaPrzenoszeniaZalacznikow = MetodaPrzenoszeniaZalacznikow.WedlugUstawieniaParametruCzynnosci,
                                        };

                                        // The warehouse is assigned before WypelnijNaPodstawieZK
                                        // copies the order's positions into the receipt.
                                        receipt.Dane.Magazyn = mag;
                                        receipt.WypelnijNaPodstawieZK(zkDocument.Pozycje, zkDocument, parameters);
                                        AddLogMessage(string.Format("Przeliczam pozycje dokumentu {0}", zkDocument.NumerWewnetrzny.PelnaSygnatura), Dane.evLog, Dane.ErrorLogCmd);
                                        // The currency is set from the shop currency code after
                                        // filling, so it is the last value written to this field
                                        // on the order path.
                                        receipt.Dane.Waluta = getWaluta(doc.Currency);
                                    }

                                    // With a tax id on a non-personal receipt, the customer is
                                    // indicated by the tax id string, using the indication mode
                                    // value 2, instead of by a linked customer record.
                                    if (doc.ReceiptType != (int)ReceiptType.Personal &&
                                        !string.IsNullOrEmpty(doc.TAXID))
                                    {
                                        receipt.Dane.SposobWskazaniaKontrahenta = 2;
                                        receipt.Dane.IdentyfikatorKontrahenta = doc.TAXID;
                                    }

                                    #region Oddział / miejce sprzedaży
                                    // The sales place is looked up by doc.Oddzial and its
                                    // organisational unit becomes the entry place. Oddzial 0 or
                                    // below leaves both as the configuration set them.
                                    if (doc.Oddzial > 0)
                                    {
                                        AddLogMessage(string.Format("Ustalam oddział / miejsce sprzedaży na '{0}'", doc.Oddzial), Dane.evLog, Dane.ErrorLogCmd);
                                        receipt.Dane.MiejsceSprzedazy = Conn.PodajObiektTypu<IMiejscaSprzedazy>().Dane.Wszystkie().Where(_x => _x.Id == doc.Oddzial).FirstOrDefault();
                                        receipt.Dane.MiejsceWprowadzenia = receipt.Dane.MiejsceSprzedazy.JednostkaOrganizacyjna;
                                    }
                                    #endregion

                                    #region Uwagi
                                    // On this path notes are written only when the shop sent a
                                    // non-empty message, so notes carried over from the order
                                    // survive otherwise.
                                    if (!string.IsNullOrEmpty(doc.Message))
                                    {
                                        AddLogMessage("Ustalam uwagi", Dane.evLog, Dane.ErrorLogCmd);
                                        receipt.Dane.Uwagi = doc.Message;
                                    }
                                    #endregion

                                    #region Kategoria dokumentu
                                    // GetKategoria resolves the shop category id. If it returns
                                    // null, the document's category is left unchanged.
                                    if (doc.Category > 0)
                                    {
                                        KategoriaDokumentu docCategory = GetKategoria(doc.Category);
                                        if (docCategory != null)
                                        {
                                            receipt.Dane.KategoriaDokumentu = docCategory;
                                            AddLogMessage(string.Format("Ustalam kategorię dokumentu \"{0}\"", docCategory.Nazwa), Dane.evLog, Dane.ErrorLogCmd);
                                        }
                                    }
                                    #endregion

                                    #region Skutek magazynowy
                                    // Under the standard invoice/receipt effect, the flag stays
                                    // true only if every non-service position on the receipt has a
                                    // stock record in the chosen warehouse with enough available
                                    // quantity. For example, 5 available against a position
                                    // quantity of 7 clears it. When no order was found, the
                                    // receipt has no positions and the flag stays true.
                                    bool _OryginalDocNext = false;
                                    if (doc.SkutekMagazynowy == _Doc.StatusDokumentu.Sprzedaz_StandardFakPar)
                                    {
                                        _OryginalDocNext = true;
                                        foreach (PozycjaDokumentu _pozycja in receipt.Dane.Pozycje)
                                        {
                                            // Services carry no stock, so they are skipped. A
                                            // goods position with no stock record for mag counts
                                            // as unavailable, the same as a short stock.
                                            if (!RodzajeAsortymentowExtensions.CzyUsluga(_pozycja.AsortymentAktualny.Rodzaj))
                                            {
                                                ICollection<StanMagazynowy> _stanyMagazynowe = _pozycja.AsortymentAktualny.StanyMagazynowe;
                                                StanMagazynowy _stanMagazynowy = _stanyMagazynowe.Where(_x => _x.Magazyn == mag).FirstOrDefault();
                                                if (_stanMagazynowy != null)
                                                {
                                                    if (_stanMagazynowy.IloscDostepna < _pozycja.Ilosc)
                                                    {
                                                        _OryginalDocNext = false;
                                                    }
                                                }
                                                else
                                                {
                                                    _OryginalDocNext = false;
                                                }
                                            }
                                        }
                                    }

                                    // Maps the requested stock effect onto the ERP's default
                                    // status objects. The standard effect becomes
                                    // "wydano/wykonano" when stock suffices and "bez wydania"
                                    // otherwise, and any unlisted value falls back to
                                    // "wydano/wykonano".
                                    switch (doc.SkutekMagazynowy)
                                    {
                                        case _Doc.StatusDokumentu.Sprzedaz_WydanoWykonano:
                                            receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            AddLogMessage("Ustalam status dokumentu jako 'wydano/wykonano'", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                        case _Doc.StatusDokumentu.Sprzedaz_OdlozoneWykonanie:
                                            receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                            AddLogMessage("Ustalam status dokumentu jako 'odłożone wykonanie'", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                        case _Doc.StatusDokumentu.Sprzedaz_BezWydania:
                                            receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_BezWydania;
                                            AddLogMessage("Ustalam status dokumentu jako 'bez wydania'", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                        case _Doc.StatusDokumentu.Sprzedaz_StandardFakPar:
                                            if (_OryginalDocNext)
                                            {
                                                receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                                AddLogMessage("Ustalam status dokumentu jako 'wydano/wykonano'", Dane.evLog, Dane.ErrorLogCmd);
                                            }
                                            else
                                            {
                                                receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_BezWydania;
                                                AddLogMessage("Ustalam status dokumentu jako 'bez wydania'", Dane.evLog, Dane.ErrorLogCmd);
                                            }
                                            break;
                                        case _Doc.StatusDokumentu.Sprzedaz_CzesciowaRezerwacjaDostawy:
                                            receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
                                            AddLogMessage("Ustalam status dokumentu jako 'cz. rezerw./dost.'", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                        default:
                                            receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            AddLogMessage("Ustalam status dokumentu jako 'wydano/wykonano'", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                    }
                                    #endregion
                                }
                                #endregion


                                // Manual build: runs when there is no ErpId, or when ErpId was
                                // given but the order was not found. In that second case category,
                                // sales place and tax-id indication are applied a second time.
                                if (zkDocument == null)
                                {
                                    #region Kategoria dokumentu

                                    if (doc.Category > 0)
                                    {
                                        KategoriaDokumentu docCategory = GetKategoria(doc.Category);
                                        if (docCategory != null)
                                        {
                                            receipt.Dane.KategoriaDokumentu = docCategory;
                                            AddLogMessage(string.Format("Ustalam kategorię dokumentu \"{0}\"", docCategory.Nazwa), Dane.evLog, Dane.ErrorLogCmd);
                                        }
                                    }

                                    #endregion

                                    #region Numer poziom cen nie istnieja jeżeli brak numeru to lecimy z domyślnym

                                    // A positive PriceId selects a price level by id. An unknown
                                    // id or PriceId 0 keeps the price level the configuration gave
                                    // the new receipt.
                                    if (doc.PriceId > 0)
                                    {
                                        var allPrices = Conn.PodajObiektTypu<IPoziomyCen>().Dane.Wszystkie();
                                        if (allPrices != null)
                                        {
                                            PoziomCen idPrice = allPrices.Where<PoziomCen>(_x => _x.Id == doc.PriceId).FirstOrDefault();
                                            if (idPrice != null)
                                            {
                                                receipt.Dane.PoziomCen = idPrice;
                                                AddLogMessage(string.Format("Poziom cen \"{0}\"", idPrice.Nazwa), Dane.evLog, Dane.ErrorLogCmd);
                                            }
                                        }
                                    }
                                    #endregion

                                    // On this path the warehouse must be set here, because no
                                    // order copy supplies it.
                                    receipt.Dane.Magazyn = mag;

                                    #region Zarezerwuj odpowiedni numer rachunku

                                    // Writes the parsed shop number into the internal number and
                                    // reserves it with ZarezerwujNumer, so the saved document
                                    // carries the shop's numeric prefix. For example, a shop
                                    // number "145/A" reserves 145.
                                    if (numerWZ > 0)
                                    {
                                        receipt.Dane.NumerWewnetrzny.Numer = numerWZ;
                                        receipt.ZarezerwujNumer(numerWZ);
                                        AddLogMessage(string.Format("Rezerwuję numer \"{0}\"", numerWZ), Dane.evLog, Dane.ErrorLogCmd);
                                    }

                                    #endregion

                                    // Unlike the order path, notes are assigned unconditionally
                                    // here, so an empty or null shop message overwrites any
                                    // default notes.
                                    receipt.Dane.Waluta = getWaluta(doc.Currency);
                                    receipt.Dane.Uwagi = doc.Message;

                                    if (doc.Oddzial > 0)
                                    {
                                        receipt.Dane.MiejsceSprzedazy = Conn.PodajObiektTypu<IMiejscaSprzedazy>().Dane.Wszystkie().Where(_x => _x.Id == doc.Oddzial).FirstOrDefault();
                                        receipt.Dane.MiejsceWprowadzenia = receipt.Dane.MiejsceSprzedazy.JednostkaOrganizacyjna;
                                        AddLogMessage(string.Format("Ustalam oddział / miejsce sprzedaży na '{0}'", doc.Oddzial), Dane.evLog, Dane.ErrorLogCmd);
                                    }

                                    #region Obsługa paragonu imiennego
                                    // For a personal receipt, the customer returned by AddCustomer
                                    // is loaded by its id and linked as the document's party.
                                    // Otherwise a tax id, when present, identifies the customer
                                    // through indication mode 2.
                                    if (doc.ReceiptType == (int)ReceiptType.Personal)
                                    {
                                        klient = klientyDane.Dane.Wszystkie().Where<Podmiot>(_x => _x.Id == xCustomer.Id).FirstOrDefault();
                                        receipt.Dane.Podmiot = klient;
                                    }
                                    else if (doc.ReceiptType != (int)ReceiptType.Personal && !string.IsNullOrEmpty(doc.TAXID))
                                    {
                                        receipt.Dane.SposobWskazaniaKontrahenta = 2;
                                        receipt.Dane.IdentyfikatorKontrahenta = doc.TAXID;
                                    }
                                    #endregion

                                    // The position recalculation mode is set before any lines are
                                    // added, so the shop prices written below go through the same
                                    // recalculation.
                                    receipt.Dane.OperacjePrzeliczaniaPozycji = OperacjePrzeliczaniaPozycji.Brutto_ID;

                                    #region Dodaj pozycje
                                    // Value accumulates the shop-side gross total of the lines as
                                    // they are added.
                                    IAsortymenty xProds = Conn.PodajObiektTypu<IAsortymenty>();
                                    decimal Value = 0;

                                    // Dla statusu standardowego sprawdz dostepność asortymentów
                                    bool _OryginalDocNext = true;
                                    // Lines are processed in shop order. The availability flag
                                    // initialised just above starts true and is cleared by the
                                    // first stocked line that is short or missing from mag.
                                    foreach (Lines product in doc.Lines)
                                    {
                                        #region Obsługa błędów podstawowych dotyczących brakujących id towarów akob

                                        // A line needs at least one of EAN or SKU to be matched.
                                        // The first line lacking both aborts the whole receipt
                                        // with that line's name in the message, and lines already
                                        // added are discarded with the unsaved receipt.
                                        if ((string.IsNullOrEmpty(product.EAN) && string.IsNullOrEmpty(product.SKU)))
                                        {
                                            result.Result = false;
                                            result.Id = 0;
                                            result.Msg = string.Format("Towar {0} nie ma numeru EAN i SKU", product.Name);
                                            AddLogMessage(string.Format("Towar \"{0}\" nie ma numeru EAN i SKU", product.Name), Dane.evLog, Dane.ErrorLogCmd);
                                            return result;
                                        }

                                        #endregion


                                        // AddProduct resolves or creates the product for the line
                                        // and returns its ERP id in Id. The
                                        // BlockDocumentsiIfProductNotExist flag is passed through,
                                        // and an Id of 0 or less means the line could not be
                                        // matched.
                                        Message xProduct = AddProduct(product, doc.BlockDocumentsiIfProductNotExist);
                                        if (xProduct.Id > 0)
                                        {
                                            // Reloads the full product object by the returned id,
                                            // because the position needs its kind, stock records
                                            // and sales unit.
                                            Asortyment prod = xProds.Dane.Wszystkie().Where(_x => _x.Id == xProduct.Id).FirstOrDefault();
                                            PozycjaDokumentu item;

                                            // Dla statusu standardowego sprawdz dostepność asortymentów
                                            if (doc.SkutekMagazynowy == _Doc.StatusDokumentu.Sprzedaz_StandardFakPar && !RodzajeAsortymentowExtensions.CzyUsluga(prod.Rodzaj))
                                            {
                                                // Same availability rule as on the order path, but
                                                // the shop quantity product.Qty is compared against
                                                // available stock. For example, Qty 3 against 2
                                                // available switches the later status to "bez
                                                // wydania".
                                                ICollection<StanMagazynowy> _stanyMagazynowe = prod.StanyMagazynowe;
                                                StanMagazynowy _stanMagazynowy = _stanyMagazynowe.Where(_x => _x.Magazyn == mag).FirstOrDefault();
                                                if (_stanMagazynowy != null)
                                                {
                                                    if (_stanMagazynowy.IloscDostepna < product.Qty)
                                                    {
                                                        _OryginalDocNext = false;
                                                    }
                                                }
                                                else
                                                {
                                                    _OryginalDocNext = false;
                                                }
                                            }

                                            // The position uses the product's sales unit with the
                                            // shop quantity. Prices are then overwritten with the
                                            // shop's values.
                                            item = receipt.Pozycje.Dodaj(prod, product.Qty, prod.JednostkaSprzedazy);
                                            // The document's CenyNetto flag chooses between
                                            // writing gross or net prices. Before-discount and
                                            // after-discount prices are set equal, so no discount
                                            // arises from the shop price. For example, Qty 3 at
                                            // gross 4.99 adds 14.97 to Value.
                                            if (!doc.CenyNetto)
                                            {
                                                item.Cena.BruttoPrzedRabatem = product.Gross;
                                                item.Cena.BruttoPoRabacie = product.Gross;
                                                Value = Value + (product.Qty * product.Gross);
                                            }
                                            else
                                            {
                                                item.Cena.NettoPrzedRabatem = product.Net;
                                                item.Cena.NettoPoRabacie = product.Net;
                                                // In net mode the line gross is rebuilt as Qty × Net
                                                // × (1 + VAT / 100) and rounded to two decimals per
                                                // line before adding. Gross mode adds Qty × Gross
                                                // without rounding.
                                                Value = Value + Math.Round(product.Qty * (product.Net * (1 + product.VAT / 100)), 2);
                                                /* Wartosci netto */
                                            }
                                        }
                                        else
                                        {
                                            // This reuses the result built at the start, so the
                                            // shop fields filled there (ShopId, totals, customer,
                                            // OrderERP) are returned on this path too.
                                            result.Result = false;
                                            // The product helper's message is passed on. The
                                            // receipt is discarded without saving when the using
                                            // block exits.
                                            result.Msg = xProduct.Msg;
                                            result.StackTrace = string.Empty;
                                            return result;
                                        }
                                    }
                                    #endregion

                                    #region Skutek magazynowy dla nie zamówień
                                    // Same stock-effect mapping as on the order path, now using
                                    // the flag computed from the shop lines.
                                    switch (doc.SkutekMagazynowy)
                                    {
                                        case _Doc.StatusDokumentu.Sprzedaz_WydanoWykonano:
                                            receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            AddLogMessage("Ustalam status dokumentu jako 'wydano/wykonano'", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                        case _Doc.StatusDokumentu.Sprzedaz_OdlozoneWykonanie:
                                            receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                            AddLogMessage("Ustalam status dokumentu jako 'odłożone wykonanie'", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                        case _Doc.StatusDokumentu.Sprzedaz_BezWydania:
                                            receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_BezWydania;
                                            AddLogMessage("Ustalam status dokumentu jako 'bez wydania'", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                        case _Doc.StatusDokumentu.Sprzedaz_StandardFakPar:
                                            if (_OryginalDocNext)
                                            {
                                                receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                                AddLogMessage("Ustalam status dokumentu jako 'wydano/wykonano'", Dane.evLog, Dane.ErrorLogCmd);
                                            }
                                            else
                                            {
                                                receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_BezWydania;
                                                AddLogMessage("Ustalam status dokumentu jako 'bez wydania'", Dane.evLog, Dane.ErrorLogCmd);
                                            }
                                            break;
                                        case _Doc.StatusDokumentu.Sprzedaz_CzesciowaRezerwacjaDostawy:
                                            receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
                                            AddLogMessage("Ustalam status dokumentu jako 'cz. rezerw./dost.'", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                        default:
                                            receipt.Dane.StatusDokumentu = statusyDokumentow.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            AddLogMessage("Ustalam status dokumentu jako 'wydano/wykonano'", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                    }
                                    #endregion

                                    #region Przelicz pozycje - wymagany dla formy płatności
                                    // Przelicz recalculates positions and totals before the
                                    // payment form is handled, as the region title states.
                                    receipt.Przelicz();
                                    #endregion


                                    #region Forma płatności jeżeli zostawiono nie określoną. parametry rezolwowane w kolejności ustawieniach metody FindMatchFormPaymentId

                                    // Payment form lookup, first match wins: by doc.PaymentId when
                                    // positive, then by name equal to doc.Payment, then by
                                    // doc.DefaultPayment as an id. For example, with PaymentId 0
                                    // and a name that matches nothing, the form whose Id equals
                                    // DefaultPayment is used.
                                    var formyPlatnosciDane = Conn.PodajObiektTypu<IFormyPlatnosci>();
                                    if (doc.PaymentId > 0)
                                    {
                                        fPlatnosc = formyPlatnosciDane.Dane.Wszystkie().Where<FormaPlatnosci>(_x => _x.Id == doc.PaymentId).FirstOrDefault();
                                        if (fPlatnosc != null && !string.IsNullOrWhiteSpace(fPlatnosc.Nazwa))
                                        {
                                            AddLogMessage(string.Format("Znaleziono metodę płatności w eRP przez id  \"{0}\"", fPlatnosc.Nazwa), Dane.evLog, Dane.ErrorLogCmd);
                                        }
                                    }

                                    if (fPlatnosc == null)
                                    {
                                        fPlatnosc = formyPlatnosciDane.Dane.Wszystkie().Where<FormaPlatnosci>(_x => _x.Nazwa == doc.Payment).FirstOrDefault();
                                        if (fPlatnosc != null && !string.IsNullOrWhiteSpace(fPlatnosc.Nazwa))
                                        {
                                            AddLogMessage(string.Format("Znaleziono metodę płatności w eRP przez ORG  \"{0}\"", fPlatnosc.Nazwa), Dane.evLog, Dane.ErrorLogCmd);
                                        }
                                    }

                                    if (fPlatnosc == null)
                                    {
                                        // This is the last fallback. If DefaultPayment matches
                                        // nothing either, fPlatnosc stays null and the save below
                                        // is skipped with a "Brak metody płatności" message.
                                        fPlatnosc = formyPlatnosciDane.Dane.Wszystkie().Where<FormaPlatnosci>(_x => _x.Id == doc.DefaultPayment).FirstOrDefault();
                                        if (fPlatnosc != null && !string.IsNullOrWhiteSpace(fPlatnosc.Nazwa))
                                        {
                                            AddLogMessage(string.Format("Znaleziono metodę płatności w eRP przez ORG  \"{0}\"", fPlatnosc.Nazwa), Dane.evLog, Dane.ErrorLogCmd);
                                        }
                                    }
                                    #endregion
                                }

                                #region Formy płatności przypisana zawsze

                                // Saving needs either a resolved payment form or an order to carry
                                // payments over. On the order path fPlatnosc is never looked up,
                                // so the linked order alone enables the save.
                                if (fPlatnosc != null || zkDocument != null)
                                {
                                    if (zkDocument == null)
                                    {
                                        // PaymentFromShop applies the shop payment to the receipt
                                        // only on the manual path. The order path relies on the
                                        // payment transfer set in the grouping parameters.
                                        PaymentFromShop(zkDocument, receipt, doc, fPlatnosc);
                                        if (fPlatnosc != null && !string.IsNullOrWhiteSpace(fPlatnosc.Nazwa))
                                        {
                                            AddLogMessage(string.Format("Metoda płatności zaakceptowana \"{0}\"", fPlatnosc.Nazwa), Dane.evLog, Dane.ErrorLogCmd);
                                        }
                                    }

                                    // Zapisz returns false on validation failure. The error text
                                    // comes from the order module's GetDocumentError, and the
                                    // stored ErrMsg is what the EventID check after the try reads.
                                    if (receipt.Zapisz() == false)
                                    {
                                        result.Result = false;
                                        ErrMsg = lormeVan.Set.Zamowienia.Nexo.GetDocumentError(Conn, receipt);
                                        if (ErrMsg == string.Empty)
                                        {
                                            result.Msg = "Bliżej nieokreślony błąd";
                                        }
                                        else
                                        {
                                            // "{0}{0}{1}" puts two line breaks in front of the ERP
                                            // error text.
                                            result.Msg = string.Format("{0}{0}{1}", Environment.NewLine, ErrMsg);
                                        }
                                    }
                                    else
                                    {
                                        // On success the result carries the saved document's id
                                        // and its full signature, which the ERP assigns during the
                                        // save.
                                        AddLogMessage(string.Format("Dokument {0} dodany", receipt.Dane.NumerWewnetrzny.PelnaSygnatura), Dane.evLog, Dane.ErrorLogCmd);
                                        result.Result = true;
                                        result.Id = receipt.Dane.Id;
                                        result.Msg = receipt.Dane.NumerWewnetrzny.PelnaSygnatura;
                                    }
                                }
                                else
                                {
                                    result.Result = false;
                                    result.Msg = string.Format("Brak metody płatności \"{0}\"", doc.Payment);
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            // The customer helper's message and stack trace are passed on
                            // unchanged, and no receipt object was created on this path.
                            result.Result = false;
                            result.Msg = xCustomer.Msg;
                            result.StackTrace = xCustomer.StackTrace;
                            AddLogMessage("Nie znaleziono klienta", Dane.evLog, Dane.ErrorLogCmd);
                        }
                    }
                    else
                    {
                        // Reached when doc.Magazyn matched no warehouse, before any customer or
                        // product was touched.
                        result.Result = false;
                        result.Msg = "nie znaleziono magazynu przypisanego do tej stacji handlowej";
                        result.StackTrace = string.Empty;
                        AddLogMessage("nie znaleziono magazynu przypisanego do tej stacji handlowej", Dane.evLog, Dane.ErrorLogCmd);
                    }
                }
            }
            catch (Exception x)
            {
                // Any exception inside the try, including one from a helper, becomes a failed
                // result instead of propagating.
                result.Result = false;

                // The exception message is followed, with no separator, by the message two levels
                // down in the inner-exception chain. The first-level inner message is not
                // included.
                result.Msg = x.Message;
                if (x.InnerException != null && x.InnerException.InnerException != null)
                {
                    result.Msg += x.InnerException.InnerException.Message;
                }

                // The stack trace is prefixed with the method name so the caller can tell which
                // operation failed.
                result.StackTrace = string.Concat("Błąd w metodzie 'AddReceipt()' - " , x.StackTrace);
                AddLogMessage(string.Format("Błąd: {0}", x.Message), Dane.evLog, Dane.ErrorLogCmd);
            }

            // ErrMsg is only filled when Zapisz fails, and the start of the method clears it on every
            // call. EventID 34 is therefore set only when this call's save error contains that
            // text. Exceptions caught below leave ErrMsg empty.
            if (ErrMsg.Contains("Dokument jest juz wpisany"))
            {
                result.EventID = 34;
            }
            // Single exit for paths that did not return early, after the EventID check above.
            return result;
        }
    }
}
