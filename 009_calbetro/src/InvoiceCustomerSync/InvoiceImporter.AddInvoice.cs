/*
 * Builds and saves a sales invoice through the InsERT Moria/Sfera objects from an incoming
 * Invoice, and returns a Message that carries either the saved document's id, number and dates or
 * an error text. It first resolves the warehouse and the customer, then takes one of two paths.
 * When ErpId points at an existing customer order, the document is filled from that order;
 * otherwise it is built line by line from invoice.Lines, each line resolved through ImportLine.
 * Both paths map SkutekMagazynowy to a document status, and after that a payment form is chosen,
 * the document is saved and validation errors are gathered into the shared ErrMsg field.
 */
namespace InvoiceCustomerSync
{
    using lormeVan.Set.Faktury;
    using lormeVan.Set.Zamowienia;
    using InsERT.Mox.ObiektyBiznesowe;
    using InsERT.Moria.Asortymenty;
    using InsERT.Moria.CennikiICeny;
    using InsERT.Moria.Dokumenty.Logistyka;
    using InsERT.Moria.Kasa;
    using InsERT.Moria.Klienci;
    using InsERT.Moria.ModelDanych;
    using InsERT.Moria.ModelOrganizacyjny;
    using InsERT.Moria.Sfera;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal partial class InvoiceImporter : IFaktura
    {
        /// <summary>
        /// The outcome comes back in a Message rather than as an exception. Result is true only
        /// after a successful Zapisz, and every early return sets Result to false with an
        /// explanatory Msg.
        /// </summary>
        public Message AddInvoice(Invoice invoice)
        {
            // This is the default result, and it is the one returned on a failed save. It is
            // replaced by a new Message on exception or on the early exits.
            Message message = new Message {
                Result = false,
                Msg = string.Empty
            };
            // ErrMsg is instance state that is read after a failed save, so it is cleared here to
            // keep text from an earlier call out of this one's result.
            this.ErrMsg = string.Empty;
            Magazyn warehouse = null;
            IStatusyDokumentow daneDomyslne = null;
            IDokumentySprzedazy service = null;
            IPodmioty service2 = null;
            try
            {
                Konfiguracja fakturaVAT;
                // The status service supplies the DaneDomyslne statuses that the SkutekMagazynowy
                // switches assign further down.
                daneDomyslne = this.Conn.PodajObiektTypu<IStatusyDokumentow>();
                service = this.Conn.PodajObiektTypu<IDokumentySprzedazy>();
                // IsRetailInvoice picks which default document configuration Utworz uses, the
                // retail invoice or the VAT invoice.
                if (invoice.IsRetailInvoice)
                {
                    fakturaVAT = this.Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.FakturaDetaliczna;
                }
                else
                {
                    fakturaVAT = this.Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.FakturaVAT;
                }
                // The warehouse is matched by id against invoice.Magazyn. It is set directly on
                // the document in the line-by-line path, and the same id is used in both stock
                // checks.
                warehouse = this.Conn.PodajObiektTypu<IMagazyny>().Dane.Wszystkie(new string[0]).FirstOrDefault<Magazyn>(magazyn => (magazyn.Id == invoice.Magazyn));
                service2 = this.Conn.PodajObiektTypu<IPodmioty>();
                // This error is prepared before the check but returned only when no warehouse
                // matches.
                Message message4 = new Message {
                    Result = false,
                    Msg = Resources.gDAhMW6ERex7K0uTYk5,
                    StackTrace = string.Empty
                };
                if (warehouse == null)
                {
                    return message4;
                }
                bool flag = false;
                // FindCustomer reports its match through Message.Id. Any Id of zero or below is
                // treated as not found, and its Msg and StackTrace are passed back unchanged.
                Message message6 = this.FindCustomer(invoice.Customer);
                if (message6.Id <= 0)
                {
                    return new Message { 
                        Result = false,
                        Msg = message6.Msg,
                        StackTrace = message6.StackTrace
                    };
                }
                // The using block disposes the sales document on every exit, including the early
                // returns inside the line loop and the payment check.
                using (IDokumentSprzedazy sprzedaz = service.Utworz(fakturaVAT))
                {
                    FormaPlatnosci payment = null;
                    DokumentZK documentOrder = null;
                    int? erpId = invoice.ErpId;
                    // Only a positive ErpId triggers the order lookup. A null or non-positive
                    // value goes straight to the line-by-line path.
                    if (erpId.HasValue && (erpId.GetValueOrDefault() > 0))
                    {
                        // If no customer order has this id, documentOrder stays null and the code
                        // below builds the invoice from invoice.Lines instead.
                        documentOrder = this.Conn.PodajObiektTypu<IZamowieniaOdKlientow>().Dane.Wszystkie().FirstOrDefault<DokumentZK>(x => (x.Id == invoice.ErpId));
                        if (documentOrder != null)
                        {
                            // These parameters copy the delivery place, buyer, recipient and
                            // recalculation operations from the order, so the invoice takes them
                            // from the order rather than from the invoice data.
                            ParametryGrupowaniaDS ParametryGrupowania = new ParametryGrupowaniaDS {
                                MetodaGrupowaniaPozycji = MetodaGrupowaniaPozycji.Grupowanie_BezGrupowania,
                                MetodaWyliczeniaCen = MetodaWyliczeniaCen.MWC_BezzmianyCen,
                                MiejsceDostawy = documentOrder.MiejsceDostawy,
                                MiejsceDostawyTyp = MiejsceDostawyTyp.Obiekty_Podmioty,
                                NabywcaSprzedawca = documentOrder.NabywcaSprzedawcaWybrany,
                                OdbiorcaDostawca = documentOrder.OdbiorcaWybrany,
                                PrzeniesNatychmiastowe = PrzenoszeniePlatnosciNatychmiastowych.Zawsze,
                                PrzeniesPrzedplaty = PrzenoszeniePrzedplat.Zawsze,
                                OperacjePrzeliczaniaDokumentu = documentOrder.OperacjePrzeliczaniaDokumentu
                            };
                            // The positions come from the order's own Pozycje. Because of that,
                            // invoice.Lines, PriceId, Currency and Oddzial are not used on this
                            // path.
                            sprzedaz.WypelnijNaPodstawieZK(documentOrder.Pozycje, documentOrder, ParametryGrupowania);
                            // In the order path the remark is written only when it is non-empty,
                            // so any remark set by WypelnijNaPodstawieZK stays otherwise.
                            if (!string.IsNullOrEmpty(invoice.Message))
                            {
                                sprzedaz.Dane.Uwagi = invoice.Message;
                            }
                            if (invoice.Category > 0)
                            {
                                KategoriaDokumentu category = this.FindDocumentCategory(invoice.Category);
                                if (category != null)
                                {
                                    sprzedaz.Dane.KategoriaDokumentu = category;
                                }
                            }
                            // For value 4, flag ends true only if every non-service position has a
                            // stock record in the invoice's warehouse with at least the position
                            // quantity available. For example, with quantities 5 and 3 against
                            // available stock of 10 and 2, the second position clears flag.
                            if (invoice.SkutekMagazynowy == 4)
                            {
                                flag = true;
                                foreach (PozycjaDokumentu documentPosition in sprzedaz.Dane.Pozycje)
                                {
                                    // Services carry no stock, so they are skipped and cannot
                                    // clear the flag.
                                    if (!documentPosition.AsortymentAktualny.Rodzaj.CzyUsluga())
                                    {
                                        StanMagazynowy magazynowy = documentPosition.AsortymentAktualny.StanyMagazynowe.Where<StanMagazynowy>(mm => (mm.Magazyn.Id == invoice.Magazyn)).FirstOrDefault<StanMagazynowy>();
                                        if (magazynowy != null)
                                        {
                                            if (magazynowy.IloscDostepna < documentPosition.Ilosc)
                                            {
                                                flag = false;
                                            }
                                        }
                                        else
                                        {
                                            // A goods position with no stock record in this
                                            // warehouse counts as not available.
                                            flag = false;
                                        }
                                    }
                                }
                            }
                            // Values 1, 2, 3 and 5 map to fixed statuses, and 4 chooses between
                            // issued and not issued from the stock check. Any other value,
                            // including 0, falls back to issued/executed.
                            switch (invoice.SkutekMagazynowy)
                            {
                                case 1:
                                    sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                    break;

                                case 2:
                                    sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                    break;

                                case 3:
                                    sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_BezWydania;
                                    break;

                                case 4:
                                    if (!flag)
                                    {
                                        sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_BezWydania;
                                    }
                                    else
                                    {
                                        sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                    }
                                    break;

                                case 5:
                                    sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
                                    break;

                                default:
                                    sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                    break;
                            }
                        }
                    }
                    // This path also runs when ErpId was set but matched no order.
                    if (documentOrder == null)
                    {
                        if (invoice.Category > 0)
                        {
                            KategoriaDokumentu category = this.FindDocumentCategory(invoice.Category);
                            if (category != null)
                            {
                                sprzedaz.Dane.KategoriaDokumentu = category;
                            }
                        }
                        // A PriceId with no matching price level is ignored, which leaves the
                        // document's default price level in place.
                        if (invoice.PriceId > 0)
                        {
                            IQueryable<PoziomCen> poziomyCen = this.Conn.PodajObiektTypu<IPoziomyCen>().Dane.Wszystkie(new string[0]);
                            if (poziomyCen != null)
                            {
                                PoziomCen priceLevel = poziomyCen.FirstOrDefault<PoziomCen>(p => (p.Id == invoice.PriceId));
                                if (priceLevel != null)
                                {
                                    sprzedaz.Dane.PoziomCen = priceLevel;
                                }
                            }
                        }
                        sprzedaz.Dane.Magazyn = warehouse;
                        sprzedaz.Dane.Waluta = this.ResolveCurrency(invoice.Currency);
                        // Unlike the order path, the remark here is written even when
                        // invoice.Message is empty or null.
                        sprzedaz.Dane.Uwagi = invoice.Message;
                        if (invoice.Oddzial > 0)
                        {
                            // The sales place is matched by Oddzial, and the entry place is then
                            // taken from that sales place's organisational unit.
                            sprzedaz.Dane.MiejsceSprzedazy = this.Conn.PodajObiektTypu<IMiejscaSprzedazy>().Dane.Wszystkie(new string[0]).FirstOrDefault<MiejsceSprzedazy>(x => (x.Id == invoice.Oddzial));
                            sprzedaz.Dane.MiejsceWprowadzenia = sprzedaz.Dane.MiejsceSprzedazy.JednostkaOrganizacyjna;
                        }
                        // The customer entity is loaded by the id that FindCustomer returned
                        // earlier.
                        Podmiot podmiot = service2.Dane.Wszystkie(new string[0]).FirstOrDefault<Podmiot>(x => (x.Id == message6.Id));
                        sprzedaz.Dane.Podmiot = podmiot;
                        // CenyNetto decides both the document's calculation mode and whether net
                        // or gross prices are written on each line below.
                        if (invoice.CenyNetto)
                        {
                            sprzedaz.Dane.OperacjePrzeliczaniaPozycji = new Guid?(OperacjePrzeliczaniaPozycji.Netto_ID);
                        }
                        else
                        {
                            sprzedaz.Dane.OperacjePrzeliczaniaPozycji = new Guid?(OperacjePrzeliczaniaPozycji.Brutto_ID);
                        }
                        IAsortymenty asortymenty2 = this.Conn.PodajObiektTypu<IAsortymenty>();
                        // flag is reset here so that the stock check below starts true and is
                        // re-evaluated per line in this path, using lines.Qty for the quantity.
                        flag = true;
                        foreach (Lines lines in invoice.Lines)
                        {
                            PozycjaDokumentu pozycja = null;
                            // A line needs at least an EAN or a SKU. Without one, the method
                            // returns at once and the document is never saved.
                            if (string.IsNullOrEmpty(lines.EAN) && string.IsNullOrEmpty(lines.SKU))
                            {
                                message.Result = false;
                                message.Id = 0;
                                message.Msg = string.Format(Resources.qaswhWw4Z8dMUOiOqya, lines.Name);
                                return message;
                            }
                            // ImportLine resolves the line to an assortment, with its Id above
                            // zero being the assortment id. BlockDocumentsiIfProductNotExist is
                            // passed through to govern what happens when no product is found.
                            Message message8 = this.ImportLine(lines, invoice.BlockDocumentsiIfProductNotExist);
                            if (message8.Id > 0)
                            {
                                Asortyment asortyment = asortymenty2.Dane.Wszystkie(new string[0]).FirstOrDefault<Asortyment>(x => (x.Id == message8.Id));
                                // This is the same stock rule as in the order path. A goods line
                                // without a stock record, or with less available than lines.Qty,
                                // forces the not-issued status.
                                if ((invoice.SkutekMagazynowy == 4) && !asortyment.Rodzaj.CzyUsluga())
                                {
                                    StanMagazynowy magazynowy2 = asortyment.StanyMagazynowe.Where<StanMagazynowy>(mm => (mm.Magazyn.Id == invoice.Magazyn)).FirstOrDefault<StanMagazynowy>();
                                    if (magazynowy2 != null)
                                    {
                                        if (magazynowy2.IloscDostepna < lines.Qty)
                                        {
                                            flag = false;
                                        }
                                    }
                                    else
                                    {
                                        flag = false;
                                    }
                                }
                                // The position is added with the line quantity in the assortment's
                                // sales unit. Its price is then overwritten below.
                                pozycja = sprzedaz.Pozycje.Dodaj(asortyment, lines.Qty, asortyment.JednostkaSprzedazy);
                            }
                            if (pozycja != null)
                            {
                                if (invoice.CenyNetto)
                                {
                                    // Setting the same value before and after discount leaves the
                                    // position with no discount at the supplied price.
                                    pozycja.Cena.NettoPrzedRabatem = lines.Net;
                                    pozycja.Cena.NettoPoRabacie = lines.Net;
                                    continue;
                                }
                                pozycja.Cena.BruttoPrzedRabatem = lines.Gross;
                                pozycja.Cena.BruttoPoRabacie = lines.Gross;
                                continue;
                            }
                            // Reaching this point means ImportLine gave no positive id. Its
                            // message is returned and the whole invoice is abandoned.
                            return new Message { 
                                Result = false,
                                Id = 0,
                                Msg = message8.Msg,
                                StackTrace = string.Empty
                            };
                        }
                        // The mapping repeats the order-path switch, but case 4 here uses the flag
                        // computed from invoice.Lines.
                        switch (invoice.SkutekMagazynowy)
                        {
                            case 1:
                                sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                break;

                            case 2:
                                sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                break;

                            case 3:
                                sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_BezWydania;
                                break;

                            case 4:
                                if (!flag)
                                {
                                    sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_BezWydania;
                                }
                                else
                                {
                                    sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                }
                                break;

                            case 5:
                                sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
                                break;

                            default:
                                sprzedaz.Dane.StatusDokumentu = daneDomyslne.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                break;
                        }
                        // Przelicz runs after all positions, prices and the status are in place,
                        // so the totals reflect them before the payment step.
                        sprzedaz.Przelicz();
                    }
                    IFormyPlatnosci service5 = this.Conn.PodajObiektTypu<IFormyPlatnosci>();
                    // The payment form is looked up in three steps: by PaymentId when positive,
                    // then by name from invoice.Payment, then by DefaultPayment. The first match
                    // wins.
                    if (invoice.PaymentId > 0)
                    {
                        payment = service5.Dane.Wszystkie(new string[0]).FirstOrDefault<FormaPlatnosci>(x => (x.Id == invoice.PaymentId));
                    }
                    if (payment == null)
                    {
                        payment = service5.Dane.Wszystkie(new string[0]).FirstOrDefault<FormaPlatnosci>(x => (x.Nazwa == invoice.Payment));
                    }
                    if (payment == null)
                    {
                        payment = service5.Dane.Wszystkie(new string[0]).FirstOrDefault<FormaPlatnosci>(x => (x.Id == invoice.DefaultPayment));
                    }
                    // A missing payment form is fatal only in the line-by-line path. An
                    // order-based invoice carries on without one.
                    if ((payment == null) && (documentOrder == null))
                    {
                        return new Message { 
                            Result = false,
                            Msg = string.Format(Resources.ddKvuVRQS0iXHkPswVF, invoice.Payment)
                        };
                    }
                    if (documentOrder == null)
                    {
                        // AddInvoicePayments is called only in the line-by-line path, where
                        // documentOrder is always null.
                        this.AddInvoicePayments(documentOrder, sprzedaz, invoice, payment);
                    }
                    // When Zapisz fails, the validation errors are turned into the result text
                    // instead of being thrown.
                    if (!sprzedaz.Zapisz())
                    {
                        string str;
                        this.ErrMsg = string.Empty;
                        message.Result = false;
                        // Each validation error is appended to ErrMsg using one of two formats,
                        // depending on whether the error carries a Symbol. The formats differ only
                        // in whether that symbol is included.
                        Rozszerzenia.ValidationError[] resultArray = Rozszerzenia.GetValidationErrors(this.Conn, sprzedaz);
                        int index = 0;
                        while (index < resultArray.Length)
                        {
                            Rozszerzenia.ValidationError result = resultArray[index];
                            if (!string.IsNullOrEmpty(result.Symbol))
                            {
                                this.ErrMsg = this.ErrMsg + (string.Format(Resources.oPqIpe9t761MDZLmR4m, result.RuleType().ToString(), result.Message(), result.Symbol) + "");
                            }
                            else
                            {
                                this.ErrMsg = this.ErrMsg + (string.Format(Resources.PFKcSDmoT8KCUGA1Pop, result.RuleType().ToString(), result.Message()) + "");
                            }
                            index++;
                        }
                        // If the failure produced no validation errors, a fixed message is used;
                        // otherwise the collected errors are appended to a prefix text.
                        if (this.ErrMsg == string.Empty)
                        {
                            str = Resources.BHpMEPIjrn26fHF7wvC;
                        }
                        else
                        {
                            str = Resources.o9CmqT5XKidwhbnOkCR + this.ErrMsg;
                        }
                        message.Msg = str;
                    }
                    else
                    {
                        message.Result = true;
                        // On success the result carries the new document id, with its full number
                        // signature in Msg.
                        message.Id = sprzedaz.Dane.Id;
                        message.Msg = sprzedaz.Dane.NumerWewnetrzny.PelnaSygnatura;
                        message.DocumentDate = new DateTime?(sprzedaz.Dane.DataWystawienia());
                        // PaymentDate is filled only when the saved document has a payment, and it
                        // is taken from the first one.
                        PlatnoscDokumentu documentPayment = sprzedaz.Dane.PlatnosciDokumentow.FirstOrDefault<PlatnoscDokumentu>();
                        if (documentPayment != null)
                        {
                            message.PaymentDate = documentPayment.Data;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception from lookups, filling or saving ends here. The message text is
                // kept, and the stack trace is returned behind a prefix.
                message = new Message {
                    Result = false,
                    Msg = exception.Message,
                    StackTrace = Resources.WGEqEcqaSr5vE9kgETD + exception.StackTrace
                };
            }
            // The result is either the default message updated by the save step or the one built
            // in the catch.
            return message;
        }
    }

}
