/*
 * Builds and saves a sales receipt in the Moria/Sfera ERP from an incoming Invoice, and reports
 * the outcome as a Message instead of throwing. It first resolves the receipt configuration (named
 * or plain), the warehouse, an optional number to reserve and, for named receipts, the customer
 * via GetPodmiot. If ErpId points to a customer order, the receipt is filled from that order, or
 * the document that already realizes a completed order is returned. Otherwise the header and
 * positions are built from invoice.Lines through EnsureProduct, a status is chosen from
 * SkutekMagazynowy, and a payment form is looked up with fallbacks. The document is then saved,
 * and on failure the ERP messages are collected into the shared ErrMsg field.
 */
using System;
using System.Linq;
using lormeVan.Set.Faktury;
using lormeVan.Set.Zamowienia;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.CennikiICeny;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Kasa;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.Sfera;

namespace InvoicePrinting
{
    internal partial class InvoicePrinter : IFaktura
    {
        /// <summary>
        /// Dodanie nowego paragonu
        /// </summary>
        /// <param name="Paragon">obiekt Paragon</param>
        public Message AddReceipt(Invoice Paragon)
        {
            var invoice = Paragon;
            // Result starts false; every exit returns this object or a fresh Message, so callers
            // read Result and Msg rather than catching exceptions.
            var vret = new Message() { Result = false, Msg = string.Empty };
            // ErrMsg is a class field, not a local; it is cleared so messages from an earlier call
            // cannot appear in this call's result.
            ErrMsg = string.Empty;
            Magazyn magazyn = null;

            try
            {
                // The default sales statuses in DaneDomyslne are assigned to the document below
                // according to SkutekMagazynowy.
                var magService = ((Uchwyt)Conn).PodajObiektTypu<IStatusyDokumentow>();

                var service = ((Uchwyt)Conn).PodajObiektTypu<IDokumentySprzedazy>();
                Konfiguracja config;
                // Only ReceiptType 1 selects the named-receipt configuration (ParagonImienny); any
                // other value, including 0, uses the plain receipt configuration.
                if (invoice.ReceiptType == 1)
                {
                    config = ((Uchwyt)Conn).PodajObiektTypu<IKonfiguracje>().DaneDomyslne.ParagonImienny;
                }
                else
                {
                    config = ((Uchwyt)Conn).PodajObiektTypu<IKonfiguracje>().DaneDomyslne.Paragon;
                }
                // If no warehouse matches invoice.Magazyn, magazyn stays null and the method
                // returns "Brak magazynu" without creating a document.
                magazyn = ((Uchwyt)Conn).PodajObiektTypu<IMagazyny>().Dane.Wszystkie().FirstOrDefault(x => x.Id == invoice.Magazyn);
                var podmioty = ((Uchwyt)Conn).PodajObiektTypu<IPodmioty>();
                // schemat is the number reserved in the document's internal numbering; 0 leaves
                // numbering to the ERP.
                var schemat = 0;
                if (!string.IsNullOrEmpty(invoice.Numer))
                {
                    // Only the text before the first slash is parsed, e.g. Numer "125/PAR" gives
                    // 125; "A/7" fails TryParse, which sets schemat to 0, so no number is
                    // reserved.
                    Int32.TryParse(invoice.Numer.Split('/')[0], out schemat);
                }
                if (magazyn != null)
                {
                    // For mode 4 this flag records whether every stocked position can be covered
                    // by available stock; any shortfall clears it.
                    var skutekMagazynowy = false;
                    // The default Id 0 lets plain receipts skip the customer lookup; a named
                    // receipt goes ahead only when GetPodmiot returns a positive Id.
                    var docData = new Message() { Id = 0 };
                    if (invoice.ReceiptType == 1)
                        docData = GetPodmiot(invoice.Customer);
                    if (docData.Id > 0 || invoice.ReceiptType != 1)
                    {
                        // The document is disposed when the using block ends, whether or not it
                        // was saved, including on the early returns inside it.
                        using (var doc = service.Utworz(config))
                        {
                            ZamowienieOdKlienta order = null;
                            FormaPlatnosci payment = null;
                            // A positive ErpId means the receipt realizes an existing customer
                            // order; the settings in this block apply even if no order with that
                            // id is found.
                            if (invoice.ErpId.HasValue && invoice.ErpId > 0)
                            {
                                ((Uchwyt)Conn).PodajObiektTypu<IStatusyDokumentow>();
                                order = ((Uchwyt)Conn).PodajObiektTypu<IZamowieniaOdKlientow>().Dane.Wszystkie().FirstOrDefault(x => x.Id == invoice.ErpId);
                                if (order != null)
                                {
                                    // The status is matched by its literal name; for a completed
                                    // order the first realizing document is returned as success,
                                    // so no second receipt is made. An order with no realizing
                                    // documents falls through to filling.
                                    if (order.StatusDokumentu.Nazwa == "Zrealizowane")
                                    {
                                        foreach (var realizacja in order.DokumentyRealizujace)
                                        {
                                            vret.Result = true;
                                            vret.Id = realizacja.Id;
                                            vret.Msg = realizacja.NumerWewnetrzny.PelnaSygnatura;
                                            vret.DocumentDate = realizacja.DataWystawienia();
                                            return vret;
                                        }
                                    }
                                    // Copies the order's positions and header data into the
                                    // document; because order is then non-null, the header and
                                    // line building below is skipped.
                                    doc.WypelnijNaPodstawieZK(order.Pozycje, order);
                                }
                                // For a plain receipt with a TAXID, the tax id is stored as
                                // IdentyfikatorKontrahenta with SposobWskazaniaKontrahenta set to
                                // 2 instead of attaching a Podmiot.
                                if (invoice.ReceiptType != 1 &&
                                    !String.IsNullOrEmpty(invoice.TAXID))
                                {
                                    doc.Dane.SposobWskazaniaKontrahenta = 2;
                                    doc.Dane.IdentyfikatorKontrahenta = invoice.TAXID;
                                }
                                // Remarks are only overwritten when a message is given, so remarks
                                // copied from the order stay otherwise.
                                if (!string.IsNullOrEmpty(invoice.Message))
                                {
                                    doc.Dane.Uwagi = invoice.Message;
                                }
                                if (invoice.Category > 0)
                                {
                                    KategoriaDokumentu category = FindCategory(invoice.Category);
                                    if (category != null)
                                    {
                                        doc.Dane.KategoriaDokumentu = category;
                                    }
                                }

                                // Mode 4 issues stock only if every non-service position has a
                                // stock record in this warehouse with IloscDostepna at least its
                                // quantity; e.g. needs of 3 and 5 against 2 and 10 available clear
                                // the flag on the first position.
                                if (invoice.SkutekMagazynowy == 4)
                                {
                                    skutekMagazynowy = true;
                                    foreach (var pozycjaZamowienia in doc.Dane.Pozycje)
                                    {
                                        // Services carry no stock and never clear the flag.
                                        if (!pozycjaZamowienia.AsortymentAktualny.Rodzaj.CzyUsluga())
                                        {
                                            StanMagazynowy stan =
                                                pozycjaZamowienia.AsortymentAktualny.StanyMagazynowe
                                                .Where(s => s.Magazyn == magazyn)
                                                .FirstOrDefault();
                                            // A product with no stock record for this warehouse
                                            // counts as out of stock.
                                            if (stan != null)
                                            {
                                                if (stan.IloscDostepna < pozycjaZamowienia.Ilosc)
                                                {
                                                    skutekMagazynowy = false;
                                                }
                                            }
                                            else
                                            {
                                                skutekMagazynowy = false;
                                            }
                                        }
                                    }
                                }

                                // Values 1 to 5 map to fixed default statuses, value 4 choosing
                                // between issued and not issued by the stock check above; any
                                // other value is treated like 1.
                                switch (invoice.SkutekMagazynowy)
                                {
                                    case 1:
                                        doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                        break;
                                    case 2:
                                        doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                        break;
                                    case 3:
                                        doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_BezWydania;
                                        break;
                                    case 4:
                                        if (skutekMagazynowy)
                                            doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                        else
                                            doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_BezWydania;
                                        break;
                                    case 5:
                                        doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
                                        break;
                                    default:
                                        doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                        break;
                                }
                            }

                            // Dodaj nagłówek, jeżeli dokument nie powstaje z zamówienia
                            if (order == null)
                            {
                                // Ustaw kategorię dokumentu
                                if (invoice.Category > 0)
                                {
                                    // Category is applied only when FindCategory returns a match;
                                    // an unknown id leaves the configuration's default.
                                    KategoriaDokumentu category = FindCategory(invoice.Category);
                                    if (category != null)
                                    {
                                        doc.Dane.KategoriaDokumentu = category;
                                    }
                                }

                                // A positive PriceId selects a price level by id; when nothing
                                // matches, the document keeps its default level.
                                if (invoice.PriceId > 0)
                                {
                                    var prices = ((Uchwyt)Conn).PodajObiektTypu<IPoziomyCen>().Dane.Wszystkie();
                                    if (prices != null)
                                    {
                                        var price = prices.FirstOrDefault(x => x.Id == invoice.PriceId);
                                        if (price != null)
                                            doc.Dane.PoziomCen = price;
                                    }
                                }

                                // The warehouse is set only on this path; order-based receipts
                                // take what WypelnijNaPodstawieZK filled in.
                                doc.Dane.Magazyn = magazyn;
                                // Both the number field and the reservation are set so the saved
                                // receipt carries the number parsed from Numer.
                                if (schemat > 0)
                                {
                                    doc.Dane.NumerWewnetrzny.Numer = schemat;
                                    doc.ZarezerwujNumer(schemat);
                                }
                                // Currency comes from FindCurrency with invoice.Currency.
                                doc.Dane.Waluta = FindCurrency(invoice.Currency);
                                // Unlike the order path, remarks are assigned here even when
                                // Message is empty.
                                doc.Dane.Uwagi = invoice.Message;

                                // Ustaw miejsce wprowadzenia
                                if (invoice.Oddzial > 0)
                                {
                                    // Oddzial selects the place of sale by id, and the place of
                                    // entry is taken from that place's organizational unit.
                                    doc.Dane.MiejsceSprzedazy = ((Uchwyt)Conn).PodajObiektTypu<IMiejscaSprzedazy>().Dane.Wszystkie()
                                       .FirstOrDefault(x => x.Id == invoice.Oddzial);
                                    doc.Dane.MiejsceWprowadzenia = doc.Dane.MiejsceSprzedazy.JednostkaOrganizacyjna;
                                }
                                // A named receipt attaches the Podmiot whose Id GetPodmiot
                                // returned earlier; otherwise the TAXID, when present, identifies
                                // the buyer.
                                if (invoice.ReceiptType == 1)
                                {
                                    Podmiot podmiotDoPaga =
                                        podmioty.Dane.Wszystkie()
                                        .FirstOrDefault(p => p.Id == docData.Id);
                                    doc.Dane.Podmiot = podmiotDoPaga;
                                }
                                else if (invoice.ReceiptType != 1 &&
                                    !String.IsNullOrEmpty(invoice.TAXID))
                                {
                                    doc.Dane.SposobWskazaniaKontrahenta = 2;
                                    doc.Dane.IdentyfikatorKontrahenta = invoice.TAXID;
                                }
                                // The position calculation mode is set to Brutto_ID before any
                                // position is added.
                                doc.Dane.OperacjePrzeliczaniaPozycji = OperacjePrzeliczaniaPozycji.Brutto_ID;

                                // Dodaj pozycję dokumentu VAT
                                var asortymenty = ((Uchwyt)Conn).PodajObiektTypu<IAsortymenty>();
                                decimal wartoscBrutto = 0;
                                // Reset to true so the stock check in the line loop starts fresh,
                                // independent of the order-path check.
                                skutekMagazynowy = true;
                                foreach (var pozycja in invoice.Lines)
                                {
                                    // Each line needs an EAN or an SKU; one line without both
                                    // stops the whole receipt with a message naming that line, and
                                    // nothing is saved.
                                    if (string.IsNullOrEmpty(pozycja.EAN) && String.IsNullOrEmpty(pozycja.SKU))
                                    {
                                        vret.Result = false;
                                        vret.Id = 0;
                                        vret.Msg = string.Format("Zatrzymano! Brak identyfikatora pozycji {0}", pozycja.Name);
                                        return vret;
                                    }
                                    // EnsureProduct resolves the product for the line, given the
                                    // block-if-missing flag; a non-positive Id ends the method
                                    // with that helper's message.
                                    var asortyment = EnsureProduct(pozycja, invoice.BlockDocumentsiIfProductNotExist);
                                    if (asortyment.Id > 0)
                                    {
                                        var towar =
                                            asortymenty.Dane.Wszystkie().FirstOrDefault(a => a.Id == asortyment.Id);
                                        // The mode 4 stock test matches the warehouse by
                                        // invoice.Magazyn id and compares against each line's Qty.
                                        if (invoice.SkutekMagazynowy == 4 && !towar.Rodzaj.CzyUsluga())
                                        {
                                            StanMagazynowy stan =
                                                towar.StanyMagazynowe
                                                .Where(s => s.Magazyn.Id == invoice.Magazyn)
                                                .FirstOrDefault();
                                            if (stan != null)
                                            {
                                                if (stan.IloscDostepna < pozycja.Qty)
                                                {
                                                    skutekMagazynowy = false;
                                                }
                                            }
                                            else
                                            {
                                                skutekMagazynowy = false;
                                            }
                                        }
                                        // The quantity is added in the product's sales unit
                                        // (JednostkaSprzedazy).
                                        var pos = doc.Pozycje.Dodaj(towar, pozycja.Qty, towar.JednostkaSprzedazy);

                                        // With gross prices the same gross unit price is set
                                        // before and after discount, so no discount is applied;
                                        // e.g. Qty 2 at 12.30 adds 24.60 to wartoscBrutto.
                                        if (!invoice.CenyNetto)
                                        {
                                            pos.Cena.BruttoPrzedRabatem = pozycja.Gross;
                                            pos.Cena.BruttoPoRabacie = pozycja.Gross;
                                            wartoscBrutto += pozycja.Qty * pozycja.Gross;
                                        }
                                        else
                                        {
                                            // With net prices VAT is a percentage; e.g. Qty 3, Net
                                            // 10.00, VAT 23 gives 3 × 12.30 = 36.90, rounded to 2
                                            // decimal places.
                                            pos.Cena.NettoPrzedRabatem = pozycja.Net;
                                            pos.Cena.NettoPoRabacie = pozycja.Net;
                                            var wartoscNetto = pozycja.Net;
                                            var wartoscVat = pozycja.VAT;
                                            var wartoscRazemBrutto = pozycja.Qty * (wartoscNetto * (1 + wartoscVat / 100));
                                            wartoscBrutto += Math.Round(wartoscRazemBrutto, 2);
                                        }
                                    }
                                    else
                                    {
                                        return new Message
                                            {
                                            Result = false,
                                            Msg = asortyment.Msg,
                                            StackTrace = string.Empty
                                            };
                                    }
                                }
                                // The status is set after the loop because mode 4 needs the result
                                // of the per-line stock test; the mapping matches the order-path
                                // switch.
                                if (invoice.SkutekMagazynowy == 1)
                                    doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                else if (invoice.SkutekMagazynowy == 2)
                                    doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                else if (invoice.SkutekMagazynowy == 3)
                                    doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_BezWydania;
                                else if (invoice.SkutekMagazynowy == 4)
                                    if (skutekMagazynowy)
                                        doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                    else
                                        doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_BezWydania;
                                else if (invoice.SkutekMagazynowy == 5)
                                    doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_CzesciowaRezerwacjaDostawy;
                                else
                                    doc.Dane.StatusDokumentu = magService.DaneDomyslne.Sprzedaz_WydanoWykonano;

                                // Przelicz recalculates the document after all positions and the
                                // status are in place, before the payment form is applied.
                                doc.Przelicz();
                                //Wstaw zapłatę
                                var payments = ((Uchwyt)Conn).PodajObiektTypu<IFormyPlatnosci>();
                                // Payment form is chosen in order: PaymentId, then a name equal to
                                // invoice.Payment, then DefaultPayment; the first match wins.
                                if (invoice.PaymentId > 0)
                                {
                                    var pays = payments.Dane.Wszystkie();
                                    payment = pays.FirstOrDefault(x => x.Id == invoice.PaymentId);
                                }
                                if(payment == null)
                                {
                                    var pays = payments.Dane.Wszystkie();
                                    payment = pays.FirstOrDefault(x => x.Nazwa == invoice.Payment);
                                }
                                if (payment == null)
                                {
                                    var pays = payments.Dane.Wszystkie();
                                    payment = pays.FirstOrDefault(x => x.Id == invoice.DefaultPayment);
                                }
                            }

                            // A receipt built from an order is saved without a payment form; only
                            // a receipt built from lines goes through ApplyPaymentMethod.
                            if (payment != null || order != null)
                            {
                                if (order == null)
                                {
                                    ApplyPaymentMethod(order, doc, invoice, payment);
                                }

                                // On a successful save the new document id and its full signature
                                // are returned.
                                if (doc.Zapisz())
                                {
                                    vret.Result = true;
                                    vret.Id = doc.Dane.Id;
                                    vret.Msg = doc.Dane.NumerWewnetrzny.PelnaSygnatura;
                                }
                                else
                                {
                                    vret.Result = false;
                                    ErrMsg = string.Empty;
                                    // Each ERP message for the document adds its type and text to
                                    // ErrMsg, plus its Symbol when one is present.
                                    foreach (var errMsg in Rozszerzenia.GetMessages((Uchwyt)Conn, doc))
                                    {
                                        if (!String.IsNullOrEmpty(errMsg.Symbol))
                                        {
                                            ErrMsg += string.Format("Błąd: {0}\r\n{1} (Symbol: {2})\r\n", errMsg.GetMessageType().ToString(),
                                            errMsg.GetMessageText(), errMsg.Symbol);
                                        }
                                        else
                                        {
                                            ErrMsg += string.Format("Błąd: {0}\r\n{1}\r\n", errMsg.GetMessageType().ToString(),
                                                errMsg.GetMessageText());
                                        }
                                    }
                                    // A failed save that produced no messages is reported as
                                    // "Nieznany problem!".
                                    if (ErrMsg == string.Empty)
                                    {
                                        vret.Msg = "Nieznany problem!";
                                    }
                                    else
                                    {
                                        vret.Msg = "Lista błędów: " + ErrMsg;
                                    }
                                }
                            }
                            else
                            {
                                // Reached only when no order was used and none of the three
                                // payment lookups matched.
                                vret.Result = false;
                                vret.Msg = string.Format("Brak formy płatności: {0}", invoice.Payment);
                            }
                        }
                    }
                    else
                    {
                        // A named receipt whose customer could not be resolved returns
                        // GetPodmiot's message and stack trace.
                        vret = new Message()
                        {
                            Result = false,
                            Msg = docData.Msg,
                            StackTrace = docData.StackTrace
                        };
                    }
                }
                else
                    vret = new Message()
                    {
                        Result = false,
                        Msg = "Brak magazynu",
                        StackTrace = string.Empty
                    };
            }
            catch (Exception exc)
            {
                // Any exception from a lookup, fill or save becomes a failed Message carrying the
                // exception text and stack trace.
                vret = new Message() { Result = false, Msg = exc.Message, StackTrace = exc.StackTrace };
            }
            // Returns the Message built on whichever path the method took.
            return vret;
        }
    }
}
