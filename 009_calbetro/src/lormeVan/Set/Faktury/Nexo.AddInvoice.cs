/*
 * Turns an incoming shop invoice record into a saved sales document through the InsERT Moria Sfera
 * services, and reports the outcome as a Message that echoes the shop's identifiers. AddInvoice
 * first chooses a document configuration from IsAdditionalType or the retail flag. It hands the
 * WZ, RW, RemoveWZ, Correcting and MM types straight to AddWZ, AddRW, RemoveWZ, AddCorrecting and
 * AddMM. For the remaining types it needs a matching warehouse and a customer from AddCustomer. It
 * then fills the document either from a linked order or advance document found through ErpId, or
 * line by line from doc.Lines via AddProduct. Payment form, custom fields and status are applied
 * before saving, and failures land in res and in the shared ErrMsg field, which also decides
 * EventID.
 */
using InsERT.Moria.CennikiICeny;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.PolaWlasne2;
using InsERT.Moria.Sfera;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Linq.Expressions;
using lormeVan.Set.Zamowienia;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Kasa;

namespace lormeVan.Set.Faktury
{
    internal partial class Nexo : IFaktura
    {
        /// <summary>
        /// Returns a Message whose Result is true and whose Id is the saved document's Id on
        /// success; on failure Result is false and Msg carries the reason. Exceptions raised after
        /// res is built are caught and reported the same way instead of being rethrown, so callers
        /// must inspect Result rather than rely on try/catch.
        /// </summary>
        public Message AddInvoice(Invoice doc)
        {
            Message msg;

            // res starts as a failure and copies the shop-side identifiers (invoice id, order id
            // defaulting to 0 when null, number, total, currency, customer name, payment name).
            // This lets the caller match the reply to its input even when no document is created.
            Message res = new Message()
            {
                Id = 0,
                Result = false,
                Msg = string.Empty,
                ShopId = doc.InvoiceId,
                ShopOrderID = doc.OrderID ?? 0,
                ShopNumer = doc.Numer,
                ShopTotal = doc.Total,
                ShopCurrency = doc.Currency,
                IsAdditionalType = doc.IsAdditionalType,
                ShopCustomer = doc.Customer.FullName,
                InputPayment = doc.Payment,
                ContentFile = null,
                ContentWZ = null,
                DocumentDate = null,
                IsExist = false,
                Kraj = 0,
                KrajISO = string.Empty,
                NumerWZ = string.Empty,
                PaymentDate = null,
                StackTrace = string.Empty,
                SUId = 0,
                WZId = 0,
                OrderERP = 0
            };
            // ErrMsg is a field read by the '#' check at the very end of the method; clearing it
            // here keeps an error text from an earlier call from changing this call's EventID.
            ErrMsg = string.Empty;
            Magazyn mag = null;

            // The services and entities are declared outside the try and assigned inside it; dok
            // is the sales-document service whose Utworz call creates the editor used below.
            IDokumentySprzedazy dok = null;
            IPodmioty pod = null;
            Podmiot p = null;
            IStatusyDokumentow status = null;

            try
            {
                // The status service is fetched up front because both the advance-closing branch
                // and the later status switches take their default statuses from it.
                status = Conn.PodajObiektTypu<IStatusyDokumentow>();
                dok = Conn.PodajObiektTypu<IDokumentySprzedazy>();

                // kdok is the configuration passed to dok.Utworz. Every branch of the region below
                // either assigns it or returns, which is what satisfies C# definite assignment
                // before that call.
                Konfiguracja kdok;

                #region Typ dokumentu
                // A positive IsAdditionalType picks the document kind explicitly; zero or a
                // negative value falls back to the IsRetailInvoice flag in the else-if branches
                // below.
                if (doc.IsAdditionalType > 0)
                {
                    switch (doc.IsAdditionalType)
                    {
                        case (int)AdditionalTypeEnum.InvoiceReceiptName:
                            AddLogMessage("Utwórz paragon imienny", Dane.evLog, Dane.ErrorLogCmd);
                            kdok = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.ParagonImienny;
                            break;
                        case (int)AdditionalTypeEnum.InvoiceReceiptNoName:
                            AddLogMessage("Utwórz paragon bez NIP", Dane.evLog, Dane.ErrorLogCmd);
                            kdok = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.Paragon;
                            break;
                        // For the plain invoice type the retail flag still decides: true gives
                        // FakturaDetaliczna and false gives FakturaVAT. This is the same choice
                        // the flag-only path makes when IsAdditionalType is not positive.
                        case (int)AdditionalTypeEnum.Invoice:
                            if(doc.IsRetailInvoice)
                            {
                                AddLogMessage("Utwórz fakturę detaliczną", Dane.evLog, Dane.ErrorLogCmd);
                                kdok = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.FakturaDetaliczna;
                                break;
                            }
                            else
                            {
                                AddLogMessage("Utwórz fakturę VAT", Dane.evLog, Dane.ErrorLogCmd);
                                kdok = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.FakturaVAT;
                                break;
                            }
                            
                        case (int)AdditionalTypeEnum.InOrder:
                            AddLogMessage("Utwórz fakturę zaliczkową", Dane.evLog, Dane.ErrorLogCmd);
                            kdok = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.FakturaVATZaliczkowa;
                            break;
                        // These five types are delegated entirely and their Message is returned as
                        // is. None of the warehouse, customer, payment, custom-field or EventID
                        // handling further down applies to them.
                        case (int)AdditionalTypeEnum.WZ:
                            AddLogMessage("Utwórz WZ", Dane.evLog, Dane.ErrorLogCmd);
                            msg = AddWZ(doc);
                            return msg;
                        case (int)AdditionalTypeEnum.RW:
                            AddLogMessage("Utwórz RW", Dane.evLog, Dane.ErrorLogCmd);
                            msg = AddRW(doc);
                            return msg;
                        // FZ uses the same advance-invoice configuration as InOrder. What sets it
                        // apart is the ZaliczkowyKoncowy call and the closing against an earlier
                        // advance document further down.
                        case (int)AdditionalTypeEnum.FZ:
                            AddLogMessage("Utwórz FZ", Dane.evLog, Dane.ErrorLogCmd);
                            kdok = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.FakturaVATZaliczkowa;
                            break;
                        // ChangeWZtoInvoice only selects the FakturaDetaliczna configuration here;
                        // nothing else in this method tests for it, so it then follows the
                        // ordinary invoice path.
                        case (int)AdditionalTypeEnum.ChangeWZtoInvoice:
                            AddLogMessage("Zmień dokument PZ na WZ i wystaw fakturę", Dane.evLog, Dane.ErrorLogCmd);
                            kdok = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.FakturaDetaliczna;
                            break;
                        case (int)AdditionalTypeEnum.RemoveWZ:
                            AddLogMessage("Usuń WZ i wystaw ponownie", Dane.evLog, Dane.ErrorLogCmd);
                            msg = RemoveWZ(doc);
                            return msg;
                        case (int)AdditionalTypeEnum.Correcting:
                            AddLogMessage("Dokument korygujący", Dane.evLog, Dane.ErrorLogCmd);
                            msg = AddCorrecting(doc);
                            return msg;
                        case (int)AdditionalTypeEnum.InvoiceMargin:
                            AddLogMessage("Faktura VAT-Marża", Dane.evLog, Dane.ErrorLogCmd);
                            kdok = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.FakturaVATMarza;
                            break;
                        case (int)AdditionalTypeEnum.MM:
                            AddLogMessage("Magazyn\\Magazyn", Dane.evLog, Dane.ErrorLogCmd);
                            msg = AddMM(doc);
                            return msg;
                        // Any other positive code produces a standard VAT invoice instead of
                        // failing.
                        default:
                            AddLogMessage("Utwórz fakturę VAT", Dane.evLog, Dane.ErrorLogCmd);
                            kdok = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.FakturaVAT;
                            break;
                    }
                }
                else if (doc.IsRetailInvoice)
                {
                    AddLogMessage("Z checkbox Faktura detaliczna", Dane.evLog, Dane.ErrorLogCmd);
                    kdok = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.FakturaDetaliczna;
                }
                else
                {
                    AddLogMessage("Bez  checkbox Faktura detaliczna", Dane.evLog, Dane.ErrorLogCmd);
                    kdok = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.FakturaVAT;
                }
                #endregion

                // The warehouse is matched by Id against doc.Magazyn. When none matches, no
                // document is created and the final else branch reports "Nie znaleziono magazynu".
                mag = Conn.PodajObiektTypu<IMagazyny>().Dane.Wszystkie().Where(m => m.Id == doc.Magazyn).FirstOrDefault();
                pod = Conn.PodajObiektTypu<IPodmioty>();
                if (mag != null)
                {
                    // q records whether stock covers every position when SkutekMagazynowy is 4;
                    // gettype records that kdok was replaced by the UserTypeName lookup below.
                    bool q = false;
                    bool gettype = false;

                    AddLogMessage("Podaj klienta", Dane.evLog, Dane.ErrorLogCmd);
                    // AddCustomer reports the buyer as a Message. Only a positive Id lets the
                    // document be created; otherwise its Msg and StackTrace are copied into res.
                    var xCustomer = AddCustomer(doc.Customer);

                    #region Konfiguracja dokumentu po nazwie typu

                    // A manual number also allows the configuration to be overridden by name.
                    // UserTypeName and each configuration's Nazwa are lower-cased and trimmed
                    // before comparing, so " Faktura X " matches "faktura x", and the first match
                    // wins.
                    if (!string.IsNullOrEmpty(doc.ManualNumber))
                    {
                        Konfiguracja userType = Conn.PodajObiektTypu<IKonfiguracje>().Dane.Wszystkie().Where(m => m.Nazwa.ToLower().Trim() == doc.UserTypeName.ToLower().Trim()).FirstOrDefault();
                        if (userType != null)
                        {
                            gettype = true;
                            kdok = userType;
                        }
                    }

                    #endregion

                    if (xCustomer.Id > 0)
                    {
                        // The editor from Utworz is disposed when the using block ends, whether it
                        // was saved or not, and every early return inside the block goes through
                        // that disposal.
                        using (var txt = dok.Utworz(kdok))
                        {
                            AddLogMessage("Utworz fakture", Dane.evLog, Dane.ErrorLogCmd);

                            #region Ustaw numer wewnetrzny na manual - nadanie NumerRW
                            // The manual number is applied only when it parses as an Int32. For
                            // example, "125" sets Numer to 125, while "FV/125" leaves the number
                            // untouched.
                            if (!string.IsNullOrEmpty(doc.ManualNumber))
                            {
                                int numer5 = 0;
                                if (Int32.TryParse(doc.ManualNumber, out numer5))
                                {
                                    // The sale, entry and issue dates are overridden from
                                    // InvoiceDate only when the configuration came from
                                    // UserTypeName and a date was supplied. With the default
                                    // configuration the editor keeps its own dates.
                                    if (gettype)
                                    {
                                        if(doc.InvoiceDate != null)
                                        {
                                            txt.Dane.DataSprzedazy = doc.InvoiceDate.Value;                                            
                                            txt.Dane.DataWprowadzenia = doc.InvoiceDate.Value;                                            
                                            txt.Dane.DataWydaniaWystawienia = doc.InvoiceDate.Value;                                            
                                        }
                                    }
                                
                                    txt.Dane.NumerWewnetrzny.Numer = numer5; // Koniecznie do ustawienia NumerRW

                                }
                            }
                            #endregion

                            #region Należnośc i wzajemne rozliczanie
                            // zamowienie holds the DokumentZK order and xorder an existing
                            // DokumentDS used as a source. Whether zamowienie ends up non-null
                            // decides between the order-based region and the line-by-line region
                            // below.
                            DokumentZK zamowienie = null;
                            DokumentDS xorder = null;

                            // InOrder marks the document with Zaliczkowy and FZ with
                            // ZaliczkowyKoncowy before any positions are added. The later InOrder
                            // advance amounts and the FZ closing against xorder both operate on
                            // the document in that state.
                            if (doc.IsAdditionalType == (int)AdditionalTypeEnum.InOrder)
                            {
                                AddLogMessage("Z checkbox Faktura zaliczkowa", Dane.evLog, Dane.ErrorLogCmd);

                                txt.Dane.Zaliczkowy();
                            }
                            else if (doc.IsAdditionalType == (int)AdditionalTypeEnum.FZ)
                            {
                                AddLogMessage("Z checkbox Faktura zaliczkowa koncowa", Dane.evLog, Dane.ErrorLogCmd);

                                txt.Dane.ZaliczkowyKoncowy();

                            }

                            

                            // Only a positive ErpId triggers the lookups. A null or 0 leaves
                            // zamowienie and xorder null, so the document is built line by line.
                            int? nid = doc.ErpId;
                            IDokumentySprzedazy dokDS = null;

                            if (nid != null && nid > 0)
                            {
                                IStatusyDokumentow status0 = Conn.PodajObiektTypu<IStatusyDokumentow>();
                                IZamowieniaOdKlientow zamObj = Conn.PodajObiektTypu<IZamowieniaOdKlientow>();
                                dokDS = Conn.PodajObiektTypu<IDokumentySprzedazy>();
                                // For retail invoices the two ids play different roles: OrderID
                                // selects the order and ErpId a sales document, so either, both or
                                // neither may be found.
                                if (doc.IsRetailInvoice)
                                {
                                    zamowienie = zamObj.Dane.Wszystkie().Where(m => m.Id == doc.OrderID).FirstOrDefault();
                                    xorder = dokDS.Dane.Wszystkie().Where(m => m.Id == doc.ErpId).FirstOrDefault();
                                }
                                else
                                {
                                    if (doc.IsAdditionalType == (int)AdditionalTypeEnum.FZ)
                                    {
                                        // For FZ the advance document to close is searched in
                                        // three steps. It tries IdFAZal first. Next it reads ErpId
                                        // as an order id and takes the first document realizing
                                        // that order. When no order has that Id, it reads ErpId
                                        // itself as a sales document Id.
                                        if (doc.IdFAZal > 0)
                                        {
                                            xorder = dokDS.Dane.Wszystkie().Where(m => m.Id == doc.IdFAZal).FirstOrDefault();
                                        }
                                        if (xorder == null)
                                        {
                                            int realizujacy;
                                            zamowienie = zamObj.Dane.Wszystkie().Where(m => m.Id == doc.ErpId).FirstOrDefault();
                                            realizujacy = 0;
                                            if (zamowienie != null)
                                            {

                                                // Only the first realizing document is used. If the
                                                // order has none, realizujacy stays 0 and the lookup
                                                // below searches for Id 0.
                                                foreach (var item in zamowienie.DokumentyRealizujace)
                                                {
                                                    realizujacy = item.Id;
                                                    break;
                                                }
                                                xorder = dokDS.Dane.Wszystkie().Where(m => m.Id == realizujacy).FirstOrDefault();
                                            }
                                            else
                                            {
                                               
                                                xorder = dokDS.Dane.Wszystkie().Where(m => m.Id == doc.ErpId).FirstOrDefault();
                                            }
                                                                                
                                        }
                                        
                                        // Without a document to close, FZ cannot continue, so the
                                        // method returns a failure before anything is saved.
                                        if (xorder == null)
                                        {
                                            AddLogMessage("Nie znaleziono szablon Faktury Zaliczkowy", Dane.evLog, Dane.ErrorLogCmd);
                                            res.Result = false;
                                            res.Id = 0;
                                            res.Msg = "Nie znaleziono ZK. Nie udało się utworzyć dokumentu";
                                            return res;
                                        }
                                        
                                        // The new final document is closed against xorder. The
                                        // following switch handles only codes 2 and 5, so other
                                        // SkutekMagazynowy values keep the status the document
                                        // already has.
                                        txt.ObslugaDokumentuZaliczkowego.ZamknijNaPodstawieZaliczkowej(xorder);

                                        switch (doc.SkutekMagazynowy)
                                        {
                                            case 2:
                                                AddLogMessage($"Wstrzymanie realizacji", Dane.evLog, Dane.ErrorLogCmd);
                                                txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                                break;
                                            case 5:
                                                AddLogMessage($"Rezerwacja", Dane.evLog, Dane.ErrorLogCmd);
                                                txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
                                                break;
                                            default:
                                                break;
                                        }
                                        // Every payment entry is removed before saving. ToList
                                        // takes a snapshot first, so removing from
                                        // PlatnosciDokumentow does not disturb the enumeration.
                                        foreach (var pl in txt.Dane.PlatnosciDokumentow.ToList())
                                        {
                                            txt.Dane.PlatnosciDokumentow.Remove(pl);
                                        }

                                        // On success the FZ path returns here, which skips the
                                        // order filling, payment form, custom-field and
                                        // cash-operation steps further down.
                                        if (!txt.Zapisz())
                                        {
                                            ErrMsg = lormeVan.Set.Zamowienia.Nexo.GetDocumentError(Conn, txt);

                                            res.Result = false;

                                            if (ErrMsg == string.Empty)
                                                res.Msg = "Nie udało się zapisać Faktury.";
                                            else
                                                res.Msg = $"Nie udało się zapisać Faktury.{Environment.NewLine}{ErrMsg}";
                                            
                                        }
                                        else
                                        {
                                            res.Result = true;
                                            res.Id = txt.Dane.Id;
                                            res.Msg = txt.Dane.NumerWewnetrzny.PelnaSygnatura;
                                            res.DocumentDate = txt.Dane.DataWystawienia();
                                            return res;
                                        }
                                    }
                                    else
                                    {
                                        // For a non-retail, non-FZ document ErpId is read as an
                                        // order id. A found order is recorded in OrderERP and
                                        // becomes zamowienie for the filling step.
                                        var rorders = zamObj.Dane.Wszystkie().Where(m => m.Id == doc.ErpId).FirstOrDefault();
                                        zamowienie = rorders;
                                        if(rorders !=null)
                                        {
                                            res.OrderERP = rorders.Id;
                                            AddLogMessage($"Znaleziona zamówienie po Id: { doc.ErpId}", Dane.evLog, Dane.ErrorLogCmd);
                                            // An order whose status is named "Zrealizowane" is
                                            // treated as already done: its first realizing
                                            // document is returned as a success and nothing new is
                                            // created. If it has no realizing documents, the loop
                                            // body never runs and processing continues.
                                            if (rorders.StatusDokumentu.Nazwa == "Zrealizowane")
                                            {
                                                foreach (var item in rorders.DokumentyRealizujace)
                                                {
                                                    AddLogMessage($"Znaleziono realizacje: { item.NumerWewnetrzny.PelnaSygnatura}", Dane.evLog, Dane.ErrorLogCmd);
                                                    res.Result = true;
                                                    res.Id = item.Id;
                                                    res.Msg = item.NumerWewnetrzny.PelnaSygnatura;
                                                    res.DocumentDate = item.DataWystawienia();
                                                    return res;
                                                }
                                            }                                        
                                            // Otherwise any realizing document with Symbol "FV"
                                            // blocks a second invoice for the same order, and the
                                            // method returns a failure naming both documents.
                                            // Realizing documents with other symbols do not block.
                                            if (rorders.DokumentyRealizujace.Count() > 0)
                                            {
                                                foreach (var item in rorders.DokumentyRealizujace)
                                                {
                                                    if (item.Symbol == "FV")
                                                    {                                                    
                                                        res.Result = false;
                                                        res.Id = 0;
                                                        res.Msg = $"Zamówienie {rorders.NumerWewnetrzny.PelnaSygnatura} posiada już powiązaną fakturę {item.NumerWewnetrzny.PelnaSygnatura} z dnia {item.DataWystawienia()}. Nie udało się utworzyć dokumentu {txt.Dane.Symbol}, ponieważ posiada taki sam tytuł {txt.Dane.Tytul} co {item.Symbol} {item.Tytul} " +
                                                            $"";
                                                        res.StackTrace = string.Empty;                                                    
                                                        AddLogMessage(res.Msg, Dane.evLog, Dane.ErrorLogCmd);
                                                        return res;
                                                    }
                                                }                                    
                                               
                                            }
                                        }
                                    }
                                }
                            }
                            // With an order found, the document is built from it instead of from
                            // doc.Lines. The parameters ask for ungrouped positions and prices
                            // from the module, copy the order's buyer, recipient and recalculation
                            // mode, and carry over immediate payments and prepayments.
                            if(zamowienie != null)
                            {
                                AddLogMessage($"Znaleziona zamówienie po Id: { doc.ErpId}", Dane.evLog, Dane.ErrorLogCmd);
                                var parametry = new ParametryGrupowaniaDS();
                                parametry.MetodaGrupowaniaPozycji = MetodaGrupowaniaPozycji.NieGrupuj;
                                parametry.MetodaWyliczeniaCen = MetodaWyliczeniaCen.CenyZModulu;
                                // Only the organizational-unit and external delivery-place types
                                // are copied into the parameters, each with its matching
                                // MiejsceDostawyTyp.
                                if (zamowienie.MiejsceDostawyTyp == (short)MiejsceDostawyTyp.ObiektOrganizacyjny)
                                {
                                    parametry.MiejsceDostawy = zamowienie.MiejsceDostawy;
                                    parametry.MiejsceDostawyTyp = MiejsceDostawyTyp.ObiektOrganizacyjny;
                                }
                                else if (zamowienie.MiejsceDostawyTyp == (short)MiejsceDostawyTyp.Zewnetrzne)
                                {
                                    parametry.MiejsceDostawy = zamowienie.MiejsceDostawyZewnetrzne;
                                    parametry.MiejsceDostawyTyp = MiejsceDostawyTyp.Zewnetrzne;
                                }
                                else
                                {
                                    res.Result = false;
                                    res.Id = 0;
                                    res.Msg = "MiejsceDostawyTyp - " +zamowienie.MiejsceDostawyTyp;
                                    res.StackTrace = string.Empty;
                                }


                                parametry.NabywcaSprzedawca = zamowienie.NabywcaSprzedawcaWybrany;
                                parametry.OdbiorcaDostawca = zamowienie.OdbiorcaWybrany;
                                parametry.PrzeniesNatychmiastowe = PrzenoszeniePlatnosciNatychmiastowych.Przenies;
                                parametry.PrzeniesPrzedplaty = PrzenoszeniePrzedplat.Przenies;                                
                                parametry.OperacjePrzeliczaniaDokumentu = zamowienie.OperacjePrzeliczaniaDokumentu;

                                txt.Dane.Magazyn = mag;
                                // Positions come from the order unless a source sales document was
                                // found for a non-FZ type. That happens on the retail path, where
                                // ErpId names that document, and WypelnijNaPodstawieDS then copies
                                // from xorder instead.
                                if (xorder == null || (xorder != null && doc.IsAdditionalType == (int)AdditionalTypeEnum.FZ))
                                {
                                    txt.WypelnijNaPodstawieZK(zamowienie.Pozycje, zamowienie, parametry);
                                    AddLogMessage($"Wypełniono dokument na podstawie Z.K. nr {zamowienie.NumerWewnetrzny.PelnaSygnatura}", Dane.evLog, Dane.ErrorLogCmd);
                                }
                                else
                                {
                                    txt.WypelnijNaPodstawieDS(xorder.Pozycje, xorder, parametry);
                                    AddLogMessage($"Wypełniono dokument na podstawie FA nr {xorder.NumerWewnetrzny.PelnaSygnatura}", Dane.evLog, Dane.ErrorLogCmd);
                                }

                                if (zamowienie.SposobDostawy != null)
                                {
                                    txt.Dane.SposobDostawy = zamowienie.SposobDostawy;
                                }
                                // doc.Message replaces Uwagi only when it is non-empty; an empty
                                // message leaves the value produced by the filling step.
                                if (!string.IsNullOrEmpty(doc.Message))
                                {
                                    txt.Dane.Uwagi = doc.Message;
                                    AddLogMessage("Z kogo: dokument na podstawie zamówienia - uwag z faktury", Dane.evLog, Dane.ErrorLogCmd);
                                }
                                // The order's category is kept only when InvoiceOrderCategory is
                                // set and the order has one. Otherwise a positive doc.Category is
                                // resolved through GetKategoria, and 0 or an unknown category
                                // leaves the current category.
                                if (zamowienie.KategoriaDokumentu != null && doc.InvoiceOrderCategory)
                                {
                                    txt.Dane.KategoriaDokumentu = zamowienie.KategoriaDokumentu;
                                }
                                else
                                {
                                    if (doc.Category > 0)
                                    {
                                        var CategoryDoc = GetKategoria(doc.Category);
                                        if (CategoryDoc != null)
                                        {
                                            txt.Dane.KategoriaDokumentu = CategoryDoc;
                                        }
                                    }
                                }
                                AddLogMessage($"Kategoria: {txt.Dane.KategoriaDokumentu.Nazwa}", Dane.evLog, Dane.ErrorLogCmd);


                                // For SkutekMagazynowy 4, q ends true only if each non-service
                                // position has a stock row for mag with IloscDostepna at least its
                                // Ilosc. For example, 5 ordered with 3 available sets q false, and
                                // so does a missing stock row.
                                if (doc.SkutekMagazynowy == 4)
                                {
                                    q = true;

                                    foreach (var poz in txt.Dane.Pozycje)
                                    {
                                        if (!poz.AsortymentAktualny.Rodzaj.CzyUsluga())
                                        {
                                            var st = poz.AsortymentAktualny.StanyMagazynowe.Where(m => m.Magazyn == mag).FirstOrDefault();
                                            if (st != null)
                                            {
                                                if (st.IloscDostepna < poz.Ilosc)
                                                {
                                                    q = false;
                                                }
                                            }
                                            else
                                            {
                                                q = false;
                                            }
                                        }
                                        
                                    }
                                }

                                // For an advance invoice, each position without MaterialPozycji
                                // gets an advance equal to its gross after discount, and the
                                // document advance is their sum. For example, positions of 100.00
                                // and 23.00 give Zaliczka 123.00; positions with a MaterialPozycji
                                // count in neither.
                                if (doc.IsAdditionalType == (int)AdditionalTypeEnum.InOrder) // dokument zaliczkowy
                                {
                                    decimal brutto = 0;
                                    foreach (var item in txt.Dane.Pozycje)
                                    {
                                        if (item.MaterialPozycji == null)
                                        {
                                            item.AspektZaliczkiPozycji.Zaliczka.Brutto = item.Wartosc.BruttoPoRabacie;

                                            brutto = brutto + item.Wartosc.BruttoPoRabacie;
                                        }

                                    }
                                    txt.Dane.AspektZaliczki.Zaliczka = brutto;
                                    
                                    // PaymentFromOrder receives the order, the editor and the shop
                                    // record only after the advance amounts are in place.
                                    PaymentFromOrder(zamowienie, txt, doc);
                                    AddLogMessage("Z płatnosci zamówienia", Dane.evLog, Dane.ErrorLogCmd);
                                }

                                #region Status dokumentu na podstawie enum
                                // Advance invoices keep their current status, and FZ gets
                                // Rozchod_WydanyTowar whatever SkutekMagazynowy says. Other types
                                // map the code: 1 and unknown values give WydanoWykonano, 2
                                // OdlozoneWykonanie, 3 BezWydania, 4 WydanoWykonano or BezWydania
                                // by q, and 5 CzesciowaRezerwacjaDostawy.
                                if (doc.IsAdditionalType != (int)AdditionalTypeEnum.InOrder)
                                {
                                    if (doc.IsAdditionalType == (int)AdditionalTypeEnum.FZ)
                                    {
                                        txt.Dane.StatusDokumentu = status.DaneDomyslne.Rozchod_WydanyTowar;
                                        AddLogMessage("Wydany towar", Dane.evLog, Dane.ErrorLogCmd);
                                    }
                                    
                                    else
                                    switch (doc.SkutekMagazynowy)
                                    {
                                        case 1:
                                            txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            AddLogMessage($"Wydano", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                        case 2:
                                            txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                            AddLogMessage($"Odloz", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                        case 3:
                                            txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_BezWydania;
                                            AddLogMessage($"Bez wydania", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                        case 4:
                                            if(q)
                                            {
                                                txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                                AddLogMessage($"Wydano", Dane.evLog, Dane.ErrorLogCmd);
                                            }
                                            else
                                            {
                                                txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_BezWydania;
                                                AddLogMessage($"Bez wydania", Dane.evLog, Dane.ErrorLogCmd);
                                            }
                                            
                                            break;
                                        case 5:
                                            txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
                                            AddLogMessage($"Rezerwacja", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                        default:
                                            txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            AddLogMessage($"Wydano", Dane.evLog, Dane.ErrorLogCmd);
                                            break;
                                    }
                                }
                                
                                #endregion
                            }
                            #endregion

                            // Without an order the document is assembled from the shop data alone.
                            // The steps run in order: category, price level, warehouse, currency,
                            // notes, branch, customer, price basis, then one position per line.
                            if(zamowienie==null)
                            {
                                #region Wzor dokumentu na podstawie category                            
                                if (doc.Category > 0)
                                {
                                    var CategoryDoc = GetKategoria(doc.Category);
                                    if (CategoryDoc != null)
                                    {
                                        txt.Dane.KategoriaDokumentu = CategoryDoc;
                                        AddLogMessage($"Pobieram kategorie dokumentu: {CategoryDoc.Nazwa}", Dane.evLog, Dane.ErrorLogCmd);
                                    }
                                }
                                #endregion
                                #region Pobierz odpowiedni poziom wiekrofaktur              
                                // A positive PriceId picks the price level with that Id; when none
                                // matches, the document keeps its existing level.
                                if (doc.PriceId > 0)
                                {
                                    var prices = Conn.PodajObiektTypu<IPoziomyCen>().Dane.Wszystkie();
                                    if (prices != null)
                                    {
                                        PoziomCen price = prices.Where(m => m.Id == doc.PriceId).FirstOrDefault();
                                        if (price != null)
                                        {
                                            txt.Dane.PoziomCen = price;
                                            AddLogMessage($"Pobieram poziom cen faktury o nazwie: {price.Nazwa}", Dane.evLog, Dane.ErrorLogCmd);
                                        }
                                    }
                                }
                                #endregion
                                #region ustaw magazyn, waluta, uwagi
                                txt.Dane.Magazyn = mag;
                                // getWaluta resolves doc.Currency for the document. Uwagi is
                                // assigned here even when doc.Message is empty, unlike the order
                                // path, which keeps the filled notes in that case.
                                txt.Dane.Waluta = getWaluta(doc.Currency);
                                txt.Dane.Uwagi = doc.Message;

                                AddLogMessage("Z doc: dokument bez referencji do zamówienia - uwag z faktury", Dane.evLog, Dane.ErrorLogCmd);
                                #endregion

                                #region znajdz obiekt organizacyjny mam jako departament z faktury lub domyślny
                                // A positive Oddzial selects the sale place by Id, and the entry
                                // place becomes that sale place's organizational unit; 0 keeps the
                                // editor's defaults.
                                if (doc.Oddzial > 0)
                                {
                                    txt.Dane.MiejsceSprzedazy = Conn.PodajObiektTypu<IMiejscaSprzedazy>().Dane.Wszystkie().Where(m => m.Id == doc.Oddzial).FirstOrDefault();
                                    txt.Dane.MiejsceWprowadzenia = txt.Dane.MiejsceSprzedazy.JednostkaOrganizacyjna;
                                    AddLogMessage($"Pobieram dowiazanie do obiektu organizacyjnego faktury: {doc.Oddzial}", Dane.evLog, Dane.ErrorLogCmd);
                                }
                                #endregion
                                #region dodaj kontrahenta i ustaw czy cena netto czy brutto 

                                // The customer is re-read by the Id AddCustomer reported, through
                                // the IPodmioty service obtained just before the warehouse check.
                                p = pod.Dane.Wszystkie().Where(m => m.Id == xCustomer.Id).FirstOrDefault();
                                txt.Dane.Podmiot = p;

                                // CenyNetto decides whether positions are recalculated from net or
                                // from gross. It must agree with which of Net or Gross is written
                                // into each position below.
                                if (doc.CenyNetto)
                                {
                                    txt.Dane.OperacjePrzeliczaniaPozycji = (System.Guid?)OperacjePrzeliczaniaPozycji.Netto_ID;
                                }
                                else
                                {
                                    txt.Dane.OperacjePrzeliczaniaPozycji = (System.Guid?)OperacjePrzeliczaniaPozycji.Brutto_ID;
                                }

                                #endregion

                                #region dodaj pozycje i ustaw status na podstawie enum
                                IAsortymenty asort;
                                asort = Conn.PodajObiektTypu<IAsortymenty>();
                                decimal brutto = 0;
                                q = true;

                                // Lines are processed in order, and the first failing line aborts
                                // the whole document. The return happens before Zapisz, so
                                // positions already added are discarded when the editor is
                                // disposed.
                                foreach (var item in doc.Lines)
                                {                                                                      
                                    PozycjaDokumentu poz = null;

                                    // A line with neither EAN nor SKU fails at once, reporting the
                                    // line's Name.
                                    if (string.IsNullOrEmpty(item.EAN) && string.IsNullOrEmpty(item.SKU))
                                    {
                                        res.Result = false;
                                        res.Id = 0;
                                        res.Msg = $"Nie znaleziono asortymentu {item.Name}.";
                                        return res;
                                    }                                    

                                    // AddProduct receives the line and
                                    // BlockDocumentsiIfProductNotExist. A positive Id in its
                                    // Message is the product's Id; otherwise its Msg becomes the
                                    // failure text below.
                                    Message ag = AddProduct(item, doc.BlockDocumentsiIfProductNotExist);

                                    if (ag.Id > 0)
                                    {
                                        Asortyment ux = asort.Dane.Wszystkie().Where(m => m.Id == ag.Id).FirstOrDefault();
                                        StawkaVat vat;
                                        // This is the same availability check as on the order
                                        // path, here against item.Qty. q was set true before the
                                        // loop, and any non-service product lacking enough
                                        // available stock in mag turns it false for the whole
                                        // document.
                                        if (doc.SkutekMagazynowy == 4)
                                        {
                                            if (!ux.Rodzaj.CzyUsluga())
                                            {
                                                var st = ux.StanyMagazynowe.Where(m => m.Magazyn == mag).FirstOrDefault();
                                                if (st != null)
                                                {
                                                    if (st.IloscDostepna < item.Qty)
                                                    {
                                                        q = false;
                                                    }
                                                }
                                                else
                                                {
                                                    q = false;
                                                }
                                            }
                                            
                                        }
                                        
                                        // The position is added in the product's sales unit with
                                        // the line quantity.
                                        poz = txt.Pozycje.Dodaj(ux, item.Qty, ux.JednostkaSprzedazy);
                                        // A VAT value above 1 is read as a percentage and divided
                                        // by 100, so 23 becomes 0.23, while 0.23 passes unchanged.
                                        // getVAT then maps the rate to the StawkaVat set on the
                                        // position.
                                        vat = lormeVan.Set.Zamowienia.Nexo.getVAT(item.VAT > 1 ? item.VAT / 100 : item.VAT, Conn, false);
                                        poz.StawkaVat = vat;
                                    }

                                    if (poz != null)
                                    {                                        
                                        // Prices before and after discount are both set to the
                                        // shop price, so the position carries no discount. Gross
                                        // mode writes Gross and net mode writes Net, matching the
                                        // recalculation mode chosen above.
                                        if(!doc.CenyNetto)
                                        {
                                            poz.Cena.BruttoPrzedRabatem = item.Gross;
                                            poz.Cena.BruttoPoRabacie = item.Gross;
                                            brutto = brutto + (item.Qty * item.Gross);
                                        }
                                        else
                                        {
                                            poz.Cena.NettoPrzedRabatem = item.Net;
                                            poz.Cena.NettoPoRabacie = item.Net;
                                            brutto = brutto + Math.Round(item.Qty * (item.Net*(1+(item.VAT/100))), 2);
                                        }
                                    }
                                    else
                                    {
                                        res.Result = false;
                                        res.Id = 0;
                                        res.Msg = ag.Msg;
                                        res.StackTrace = string.Empty;
                                        return res;
                                    }
                                }

                                // This status mapping matches the order path: 1, unknown codes and
                                // 4 with full stock give WydanoWykonano; 2 gives
                                // OdlozoneWykonanie; 3 and 4 without stock give BezWydania; 5
                                // gives CzesciowaRezerwacjaDostawy.
                                switch (doc.SkutekMagazynowy)
                                {
                                    case 1:
                                        txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                        AddLogMessage($"Wydano", Dane.evLog, Dane.ErrorLogCmd);
                                        break;
                                    case 2:
                                        txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                        AddLogMessage($"Odloz", Dane.evLog, Dane.ErrorLogCmd);
                                        break;
                                    case 3:
                                        txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_BezWydania;
                                        AddLogMessage("Bez wydania", Dane.evLog, Dane.ErrorLogCmd);
                                        break;
                                    case 4:
                                        if (q)
                                        {
                                            txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                            AddLogMessage("Wydano", Dane.evLog, Dane.ErrorLogCmd);
                                        }
                                        else
                                        {
                                            txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_BezWydania;
                                            AddLogMessage("Bez wydania", Dane.evLog, Dane.ErrorLogCmd);
                                        }

                                        break;
                                    case 5:
                                        txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
                                        AddLogMessage("Rezerwacja", Dane.evLog, Dane.ErrorLogCmd);
                                        break;
                                    default:
                                        txt.Dane.StatusDokumentu = status.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                        AddLogMessage($"Wydano", Dane.evLog, Dane.ErrorLogCmd);
                                        break;
                                }

                                // Przelicz recomputes the document after all prices, VAT rates and
                                // the status are set, and before the payment form is applied.
                                txt.Przelicz();

                                #endregion


                            }
                           

                            #region ustaw platnosc i zapisz
                            // The payment form is found by falling back through three lookups:
                            // PaymentId if positive, then a Nazwa exactly equal to doc.Payment,
                            // then DefaultPayment. Each lookup runs only when the previous ones
                            // found nothing.
                            IFormyPlatnosci kasa = Conn.PodajObiektTypu<IFormyPlatnosci>();
                            FormaPlatnosci formaPlatnosci = null;
                            
                            if (doc.PaymentId > 0)
                            {
                                formaPlatnosci = kasa.Dane.Wszystkie().Where(m => m.Id == doc.PaymentId).FirstOrDefault();
                                if (formaPlatnosci != null && !string.IsNullOrWhiteSpace(formaPlatnosci.Nazwa))
                                {
                                    AddLogMessage($"Znaleziono formę płatności po Id: { formaPlatnosci.Nazwa}", Dane.evLog, Dane.ErrorLogCmd);
                                }
                            }
                            
                            if (formaPlatnosci == null)
                            {
                                formaPlatnosci = kasa.Dane.Wszystkie().Where(m => m.Nazwa == doc.Payment).FirstOrDefault();
                                if (formaPlatnosci != null && !string.IsNullOrWhiteSpace(formaPlatnosci.Nazwa))
                                {
                                    AddLogMessage($"Znaleziono formę płatności po Nazwie: { formaPlatnosci.Nazwa}", Dane.evLog, Dane.ErrorLogCmd);
                                }
                            }
                            if (formaPlatnosci == null)
                            {
                                formaPlatnosci = kasa.Dane.Wszystkie().Where(m => m.Id == doc.DefaultPayment).FirstOrDefault();
                                if (formaPlatnosci != null && !string.IsNullOrWhiteSpace(formaPlatnosci.Nazwa))
                                {
                                    AddLogMessage($"Znaleziono domyślną formę płatności po Id: { formaPlatnosci.Nazwa}", Dane.evLog, Dane.ErrorLogCmd);
                                }
                            }
                            // The document continues if a payment form was found or an order was
                            // used. The order path carries payments over through the transfer
                            // parameters, so PaymentFromShop is called only when there is no
                            // order.
                            if(formaPlatnosci != null || zamowienie != null)
                            {
                               
                                if(zamowienie == null)
                                {
                                    PaymentFromShop(zamowienie, txt, doc, formaPlatnosci);
                                    if (formaPlatnosci != null && !string.IsNullOrWhiteSpace(formaPlatnosci.Nazwa))
                                    {
                                        AddLogMessage($"Ustawiam formę płatności na: { formaPlatnosci.Nazwa}", Dane.evLog, Dane.ErrorLogCmd);
                                    }
                                }
                                

                                #region Uzupełnij pola wlasne


                                // customFields receives the custom-field definitions for
                                // DokumentDS only when SprobujPobracZaawansowanePolaWlasne
                                // succeeds.
                                IEnumerable<IZaawansowanePoleWlasne> customFields;


                                // Custom fields are written only when the shop sent some and their
                                // definitions load. Fields are matched by exact Nazwa, and shop
                                // entries with no matching definition are skipped.
                                if (doc.PolaWlasne != null && doc.PolaWlasne.Count > 0 && Conn.PodajObiektTypu<IZaawansowanePolaWlasne>().SprobujPobracZaawansowanePolaWlasne<DokumentDS>(out customFields))
                                {

                                    foreach (var item in doc.PolaWlasne)
                                    {
                                        IZaawansowanePoleWlasne customarg = customFields.Where(m => m.Nazwa == item.Nazwa).FirstOrDefault();

                                        if (customarg != null)
                                        {
                                            // An accessor on txt.Dane is created for each matched
                                            // field before its value is set according to the
                                            // field's type.
                                            var accesCF = Conn.UtworzPolaWlasneAdv2Accessor(txt.Dane, true);

                                            switch (customarg.Typ)
                                            {
                                                case TypSkalarnyZaawansowanegoPolaWlasnego.Tekst:
                                                    {

                                                        // Text is cut to its first 255 characters, so a
                                                        // 300-character value keeps characters 0 to 254; a
                                                        // null value is passed on as is.
                                                        string tekst = item.Wartosc;
                                                        if (tekst != null && tekst.Length > 255)
                                                        {
                                                            tekst = item.Wartosc.Substring(0, 255);
                                                        }
                                                        accesCF.UstawWartoscTypuTekst(customarg.Nazwa, tekst);

                                                    }
                                                    break;
                                                // A choice field takes the entry as an integer, and
                                                // text that is not an integer leaves the field
                                                // unset. Dates and decimals are parsed with the
                                                // current culture and are likewise skipped when
                                                // parsing fails; other field types are ignored.
                                                case TypSkalarnyZaawansowanegoPolaWlasnego.Wybor:
                                                    {
                                                        int numer = 0;
                                                        if (Int32.TryParse(item.Wartosc, out numer))
                                                        {
                                                            accesCF.UstawWartoscTypuLiczbaCalkowita(customarg.Nazwa, numer);
                                                        }
                                                    }
                                                    break;
                                                case TypSkalarnyZaawansowanegoPolaWlasnego.Data:
                                                    {

                                                        var data = new DateTime();
                                                        if (DateTime.TryParse(item.Wartosc, out data))
                                                        {
                                                            accesCF.UstawWartoscTypuData(customarg.Nazwa, data);
                                                        }
                                                    }
                                                    break;
                                                case TypSkalarnyZaawansowanegoPolaWlasnego.Liczba:
                                                    {
                                                        var liczba = new decimal();
                                                        if (decimal.TryParse(item.Wartosc, out liczba))
                                                        {
                                                            accesCF.UstawWartoscTypuLiczbaRzeczywista(customarg.Nazwa, liczba);
                                                        }
                                                    }
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    // This log line only confirms that fields were sent, not how
                                    // many matched a definition.
                                    if (doc.PolaWlasne.Count > 0)
                                    {
                                        AddLogMessage($"Mamy pola własne", Dane.evLog, Dane.ErrorLogCmd);
                                    }

                                }
                                #endregion

                                // A failed save fetches the editor's errors through
                                // GetDocumentError into ErrMsg, which the final '#' check reads.
                                // The returned Msg appends those errors on a new line when there
                                // are any.
                                if (!txt.Zapisz())
                                {
                                    ErrMsg = lormeVan.Set.Zamowienia.Nexo.GetDocumentError(Conn, txt);

                                    res.Result = false;

                                    if (ErrMsg == string.Empty)
                                        res.Msg = "Nie udało się zapisać Faktury.";
                                    else
                                        res.Msg = $"Nie udało się zapisać Faktury.{Environment.NewLine}{ErrMsg}";
                                }
                                else
                                {

                                    // After a successful save with a transaction reference, each
                                    // payment whose form has a PodmiotCesyjny gets its linked cash
                                    // operation stamped. Numer becomes the reference and Opis
                                    // wraps it, so "T123" gives "[T123 ]".
                                    if (!string.IsNullOrEmpty(doc.TransakcjaPlatnosc))
                                    {

                                        foreach (var item in txt.Dane.PlatnosciDokumentow)
                                        {
                                            if (item.FormaPlatnosci != null && item.FormaPlatnosci.PodmiotCesyjny != null)
                                            {
                                                var kasobj = Conn.PodajObiektTypu<IOperacjeKasowe>();

                                                var poz = kasobj.Dane.Wszystkie(m => m.PlatnoscDokumentu.Id == item.Id).FirstOrDefault();
                                                if(poz != null)
                                                {
                                                    // Znajdz opens an editor for the found cash
                                                    // operation; the using block disposes it after the
                                                    // stamped values are saved.
                                                    using (var ok = kasobj.Znajdz(poz))
                                                    {
                                                        if(ok != null)
                                                        {
                                                            ok.Dane.Numer = doc.TransakcjaPlatnosc;
                                                            ok.Dane.Opis = $"[{ doc.TransakcjaPlatnosc } ]";
                                                            ok.Zapisz();
                                                        }
                                                    }                                                    
                                                }                                                
                                            }
                                           
                                        }
                                    }
                                    

                                    // A final advance invoice that reaches this point with a
                                    // source document is cast to IDokumentZaliczkowy, closed
                                    // against xorder and saved a second time.
                                    if(xorder != null && doc.IsAdditionalType == (int)AdditionalTypeEnum.FZ)
                                    {
                                        IDokumentZaliczkowy wykonaj = (IDokumentZaliczkowy)txt;
                                        wykonaj.ZamknijNaPodstawieZaliczkowej(xorder);
                                        txt.Zapisz();
                                        AddLogMessage("Z marża stalo sie faktura wykonaj", Dane.evLog, Dane.ErrorLogCmd);
                                    }
                                    // The result reports the saved Id, the full signature as Msg
                                    // and the issue date. If any payment exists, the first one's
                                    // date becomes PaymentDate.
                                    res.Result = true;
                                    res.Id = txt.Dane.Id;
                                    res.Msg = txt.Dane.NumerWewnetrzny.PelnaSygnatura;
                                    res.DocumentDate = txt.Dane.DataWystawienia();
                                    var plat = txt.Dane.PlatnosciDokumentow.FirstOrDefault();
                                    if(plat != null)
                                    {
                                        res.PaymentDate = plat.Data;
                                    }        
                                }
                                #endregion
                            }
                            else
                            {
                                // With neither a payment form nor an order, nothing is saved and
                                // the requested payment name is reported.
                                res.Result = false;
                                res.Msg = $"Nie znaleziono metody płatności {doc.Payment}";
                            }
                        }

                    }
                    else
                    {
                        res.Result = false;
                        res.Msg = xCustomer.Msg;
                        res.StackTrace = xCustomer.StackTrace;
                        AddLogMessage("Blad podczas dodawania klienta", Dane.evLog, Dane.ErrorLogCmd);
                    }
                }
                else
                {
                    res.Result = false;
                    res.Msg = "Nie znaleziono magazynu";
                    res.StackTrace = string.Empty;
                    AddLogMessage("Nie znaleziono magazynu", Dane.evLog, Dane.ErrorLogCmd);
                }

            }
            catch (Exception ex)
            {
                // The exception message is extended with the message two levels down when one
                // exists, appended directly without a separator. The stack trace is stored after a
                // line break and logged.
                res.Result = false;
                res.Msg = ex.Message;
                if(ex.InnerException != null && ex.InnerException.InnerException != null)
                    res.Msg += ex.InnerException.InnerException.Message;
                res.StackTrace = $"{Environment.NewLine}{ex.StackTrace}";
                AddLogMessage($"Wyjatek: { res.StackTrace }", Dane.evLog, Dane.ErrorLogCmd);
            }
            // EventID 34 is set whenever ErrMsg contains '#'. ErrMsg is filled only by
            // GetDocumentError after a failed save, and the delegated types return before reaching
            // this check.
            if (ErrMsg.Contains("#"))
                res.EventID = 34;
            return res;
        }
    }
}
