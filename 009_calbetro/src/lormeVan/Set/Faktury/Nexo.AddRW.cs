/*
 * Creates an internal issue (RW) document in the ERP through the Sfera connection `Conn` from an
 * `Invoice` payload, and reports the outcome as a `Message`. Control first resolves the warehouse,
 * then the customer through `AddCustomer`. Positions are then built either from an existing
 * customer order named by `ErpId` or from the payload lines, with each product resolved through
 * `AddProduct`. The document status is chosen from `SkutekMagazynowy`, custom fields are copied,
 * and the document is saved. Failures at any stage come back as a `Message` with `Result` false
 * instead of an exception, and `ErrMsg` is shared state of the partial class, reset here on each
 * call.
 */
using calbetro.Connection;
using lormeVan.Set.Zamowienia;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.CennikiICeny;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.PolaWlasne2;
using InsERT.Moria.Sfera;
using InsERT.Moria.Klienci;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Transactions;

namespace lormeVan.Set.Faktury
{
    internal partial class Nexo: IFaktura
    {
        /// <summary>
        /// Dodanie dokumentu RW
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public Message AddRW(Invoice doc)
        {
            // Start pessimistic: every path that does not explicitly succeed returns this failure
            // state, or replaces it with another failure message.
            Message result = new Message() { Result = false, Msg = String.Empty, };
            ErrMsg = String.Empty;

            //pobierz magazyn                      
            Magazyn mag = null;

            // Everything below runs inside one try, so any exception from the ERP objects becomes
            // a failed `Message` in the catch at the end.
            try
            {

                var docStatus = Conn.PodajObiektTypu<IStatusyDokumentow>();
                var docConfiguration = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.RozchodWewnetrzny;
                var docData = Conn.PodajObiektTypu<IRozchodyWewnetrzne>();
                // The warehouse is looked up by `doc.Magazyn` among all warehouses; a null here
                // leads to the "no access to warehouse" failure, not an exception.
                mag = Conn.PodajObiektTypu<InsERT.Moria.ModelOrganizacyjny.IMagazyny>().Dane.Wszystkie().FirstOrDefault(x => x.Id == doc.Magazyn);


                // Subjects are fetched once here and used later to re-read the customer entity by
                // the id that `AddCustomer` returns.
                IPodmioty podmioty = Conn.PodajObiektTypu<IPodmioty>();

                bool Status = false;

                if (mag != null)
                {
                    // `AddCustomer` returns a result carrying an `Id`; only an `Id` above zero
                    // lets the document be built, otherwise its `Msg` and `StackTrace` are
                    // returned.
                    var customer = AddCustomer(doc.Customer);

                    if (customer.Id > 0)
                    {
                        // The RW is created from the default RW configuration; the `using`
                        // disposes it on every exit, including the early returns, so an unsaved
                        // document is simply dropped.
                        using (var docRW = docData.Utworz(docConfiguration))
                        {
                            //is it update?
                            Dokument dok = null;
                            // A positive `ErpId` means the RW should be derived from a customer
                            // order (`IZamowieniaOdKlientow`) with that id; null, zero or negative
                            // skips this branch.
                            if (doc.ErpId.HasValue && doc.ErpId > 0)
                            {
                                var statuses = Conn.PodajObiektTypu<IStatusyDokumentow>();
                                var zkData = Conn.PodajObiektTypu<IZamowieniaOdKlientow>().Dane.Wszystkie();
                                dok = zkData.FirstOrDefault(x => x.Id == doc.ErpId);
                                // If no order matches `ErpId`, `dok` stays null and the code falls
                                // through to building the document from `doc.Lines` as if no id
                                // was given.
                                if (dok != null)
                                {
                                    // When the order's status name equals the literal
                                    // "Zaksięgowany", the first document that realizes the order
                                    // is returned as the result and no new RW is created; if that
                                    // collection is empty, the loop does nothing and a new RW is
                                    // still built.
                                    if (dok.StatusDokumentu.Nazwa == "Zaksięgowany")
                                    {
                                        foreach (Dokument dokRes in dok.DokumentyRealizujace)
                                        {
                                            result.Result = true;
                                            result.Id = dokRes.Id;
                                            result.Msg = dokRes.NumerWewnetrzny.PelnaSygnatura;
                                            result.DocumentDate = dokRes.DataWystawienia();
                                            return result;
                                        }
                                    }

                                    // Grouping parameters for filling from the order: positions
                                    // are not merged, prices come from the source order, and
                                    // delivery place, buyer, recipient and recalculation mode are
                                    // copied from the order, with immediate payments and
                                    // prepayments carried over.
                                    ParametryGrupowaniaDS grouping = new ParametryGrupowaniaDS();
                                    grouping.MetodaGrupowaniaPozycji = MetodaGrupowaniaPozycji.NieGrupuj;
                                    grouping.MetodaWyliczeniaCen = MetodaWyliczeniaCen.WartosciZPlikuZrodlowego;
                                    grouping.MiejsceDostawy = dok.MiejsceDostawy;
                                    grouping.MiejsceDostawyTyp = MiejsceDostawyTyp.PrzenoszonePlatnosci;
                                    grouping.NabywcaSprzedawca = dok.NabywcaSprzedawcaWybrany;
                                    grouping.OdbiorcaDostawca = dok.OdbiorcaWybrany;
                                    grouping.PrzeniesNatychmiastowe = PrzenoszeniePlatnosciNatychmiastowych.Przenies;
                                    grouping.PrzeniesPrzedplaty = PrzenoszeniePrzedplat.Przenies;
                                    grouping.OperacjePrzeliczaniaDokumentu = dok.OperacjePrzeliczaniaDokumentu;
                                    docRW.Dane.Magazyn = mag;
                                    // The warehouse is assigned before filling so that positions
                                    // copied from the order are issued from the resolved
                                    // warehouse.
                                    docRW.WypelnijNaPodstawieZK(dok.Pozycje, dok, grouping);

                                    // Unlike the new-document branch, notes are overwritten here
                                    // only when the payload has a non-empty message, keeping
                                    // whatever the fill produced otherwise.
                                    if (!string.IsNullOrEmpty(doc.Message))
                                        docRW.Dane.Uwagi = doc.Message;


                                    // For mode 4 the status depends on stock: `Status` starts true
                                    // and turns false if any non-service position cannot be
                                    // covered from this warehouse.
                                    if (doc.SkutekMagazynowy == 4)
                                    {
                                        Status = true;
                                        foreach (PozycjaDokumentu poz in docRW.Dane.Pozycje)
                                        {
                                            // Services carry no stock, so they never affect the
                                            // availability check.
                                            if (!poz.AsortymentAktualny.Rodzaj.CzyUsluga())
                                            {
                                                // A position with no stock record for this warehouse
                                                // counts as unavailable, the same as too little
                                                // stock; e.g. quantity 10 against `IloscDostepna` 8
                                                // sets `Status` false.
                                                StanMagazynowy sm = poz.AsortymentAktualny.StanyMagazynowe.Where(x => x.Magazyn.Id == mag.Id).FirstOrDefault();
                                                if (sm != null)
                                                {
                                                    if (sm.IloscDostepna < poz.Ilosc)
                                                    {
                                                        Status = false;
                                                    }
                                                }
                                                else
                                                {
                                                    Status = false;
                                                }
                                            }
                                        }
                                    }

                                    // Mapping of `SkutekMagazynowy` to status: 1 issued goods, 2
                                    // and 3 deferred, 4 issued if all stock is available else
                                    // deferred, 5 partial delivery reservation, any other value
                                    // issued goods.
                                    switch (doc.SkutekMagazynowy)
                                    {
                                        case 1:
                                            docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_WydanyTowar;
                                            break;
                                        case 2:
                                            docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_Odlozony;
                                            break;
                                        case 3:
                                            docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_Odlozony;
                                            break;
                                        case 4:
                                            if (Status)
                                                docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_WydanyTowar;
                                            else
                                                docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_Odlozony;
                                            break;
                                        case 5:
                                            docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_CzesciowaRezerwacjaDostawy;
                                            break;
                                        default:
                                            docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_WydanyTowar;
                                            break;
                                    }
                                }
                            }

                            // Reached both when no `ErpId` was given and when the order was not
                            // found; the document is then built field by field from the payload.
                            if (dok == null)
                            {
                                //odnajdz kategorie dokumentu jezeli byla uzupelniona przez api
                                if (doc.Category > 0)
                                {
                                    // Category is set only when `GetKategoria` finds one; an
                                    // unknown id leaves the configuration default in place.
                                    KategoriaDokumentu kd = GetKategoria(doc.Category);
                                    if (kd != null)
                                    {
                                        docRW.Dane.KategoriaDokumentu = kd;
                                    }
                                }

                                //odnajdz poziom cen dokumentu jezeli byl uzupelniony przez api
                                if (doc.PriceId > 0)
                                {
                                    // The price level is looked up by `PriceId` and assigned only
                                    // when found, so an unknown id silently keeps the default.
                                    var srch = Conn.PodajObiektTypu<InsERT.Moria.CennikiICeny.IPoziomyCen>().Dane.Wszystkie();
                                    if (srch != null)
                                    {
                                        var PriceLevel = srch.Where(x => x.Id == doc.PriceId).FirstOrDefault();
                                        if (PriceLevel != null)
                                        {
                                            docRW.Dane.PoziomCen = PriceLevel;
                                        }
                                    }
                                }

                                //przypisz magazyn
                                docRW.Dane.Magazyn = mag;
                                // Currency comes from `getWaluta` using the payload's currency
                                // value.
                                docRW.Dane.Waluta = getWaluta(doc.Currency);
                                // Here notes are always overwritten, so a null or empty message
                                // clears them.
                                docRW.Dane.Uwagi = doc.Message;

                                //przypisz placowke
                                if (doc.Oddzial > 0)
                                {
                                    // The sales place is looked up by `Oddzial`, and its
                                    // organisational unit also becomes the place where the
                                    // document is entered.
                                    docRW.Dane.MiejsceSprzedazy = Conn.PodajObiektTypu<InsERT.Moria.ModelOrganizacyjny.IMiejscaSprzedazy>().Dane.Wszystkie().Where(x => x.Id == doc.Oddzial).FirstOrDefault();
                                    docRW.Dane.MiejsceWprowadzenia = (docRW.Dane.MiejsceSprzedazy as MiejsceSprzedazy).JednostkaOrganizacyjna;
                                }

                                // The subject entity is re-read by the customer id so the document
                                // gets the ERP object itself.
                                var pod = podmioty.Dane.Wszystkie().Where(x => x.Id == customer.Id).FirstOrDefault();
                                docRW.Dane.Podmiot = pod;

                                // `CenyNetto` decides both the recalculation mode and which price
                                // fields are written for each line below.
                                if (doc.CenyNetto)
                                {
                                    docRW.Dane.OperacjePrzeliczaniaPozycji = OperacjePrzeliczaniaPozycji.Netto_ID;
                                }
                                else
                                {
                                    docRW.Dane.OperacjePrzeliczaniaPozycji = OperacjePrzeliczaniaPozycji.Brutto_ID;
                                }

                                var assortags = Conn.PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>();
                                decimal result_total = 0;
                                // Reset to true before the line loop so the mode-4 stock check
                                // below starts fresh, independent of the order branch.
                                Status = true;
                                foreach (Lines line in doc.Lines)
                                {
                                    PozycjaDokumentu p = null;
                                    //czy byly skladowe zawarte w EAN oraz SKU => tylko jezeli wartosci zostaly wprowadzone przez uzytkonika
                                    if (String.IsNullOrEmpty(line.EAN) && String.IsNullOrEmpty(line.SKU))
                                    {
                                        result.Result = false;
                                        result.Id = 0;
                                        result.Msg = String.Format("Nie mozna dodac produktu [{0}] do dokumentu. Brak odpowiednich identyfikatorow(EAN, SKU)", line.Name);
                                        return result;
                                    }

                                    // `AddProduct` receives the payload's block flag; a result
                                    // `Id` of zero or less leaves `p` null, which ends the call
                                    // with the product's message.
                                    var product = AddProduct(line, doc.BlockDocumentsiIfProductNotExist);
                                    if(product.Id > 0)
                                    {
                                        Asortyment a = assortags.Dane.Wszystkie().Where(x => x.Id == product.Id).FirstOrDefault();
                                        // Same mode-4 availability rule as in the order branch,
                                        // but compared against the requested line quantity rather
                                        // than a filled position.
                                        if (doc.SkutekMagazynowy == 4)
                                        {
                                            if (!a.Rodzaj.CzyUsluga())
                                            {
                                                StanMagazynowy sm = a.StanyMagazynowe.Where(x => x.Magazyn.Id == mag.Id).FirstOrDefault();
                                                if (sm != null)
                                                {
                                                    if (sm.IloscDostepna < line.Qty)
                                                    {
                                                        Status = false;
                                                    }
                                                }
                                                else
                                                {
                                                    Status = false;
                                                }
                                            }
                                        }
                                        // The line is added in the product's sales unit with the
                                        // payload quantity.
                                        p = docRW.Pozycje.Dodaj(a, line.Qty, a.JednostkaSprzedazy);
                                    }

                                    if (p != null)
                                    {
                                        if (!doc.CenyNetto)
                                        {
                                            // Setting the price before and after discount to the
                                            // same value gives the position no discount.
                                            p.Cena.BruttoPrzedRabatem = line.Gross;
                                            p.Cena.BruttoPoRabacie = line.Gross;
                                            // Gross total accumulates quantity times gross, e.g. 3
                                            // × 12.30 adds 36.90.
                                            result_total += line.Qty * line.Gross;
                                        }
                                        else
                                        {
                                            p.Cena.NettoPrzedRabatem = line.Net;
                                            p.Cena.NettoPoRabacie = line.Net;
                                            // Net lines are grossed up with the line VAT and
                                            // rounded to two places, e.g. Qty 2, Net 10.00, VAT 23
                                            // gives 2 × 12.30 = 24.60.
                                            result_total += Math.Round(line.Qty * (line.Net * (1 + (line.VAT / 100))), 2);
                                        }
                                    }
                                    else
                                    {
                                        // Returning here abandons the document; the `using`
                                        // disposes it without saving.
                                        return new Message() { Result = false, Id = 0, Msg = product.Msg, StackTrace = String.Empty };
                                    }


                                }
                                // Same status mapping as in the order branch, now using the
                                // `Status` computed from the payload lines.
                                switch (doc.SkutekMagazynowy)
                                {
                                    case 1:
                                        docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_WydanyTowar;
                                        break;
                                    case 2:
                                        docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_Odlozony;
                                        break;
                                    case 3:
                                        docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_Odlozony;
                                        break;
                                    case 4:
                                        if (Status)
                                            docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_WydanyTowar;
                                        else
                                            docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_Odlozony;
                                        break;
                                    case 5:
                                        docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_CzesciowaRezerwacjaDostawy;
                                        break;
                                    default:
                                        docRW.Dane.StatusDokumentu = docStatus.DaneDomyslne.Rozchod_WydanyTowar;
                                        break;
                                }

                                // Recalculation runs after all prices and the status are set, so
                                // totals reflect the written prices; it is only called in this
                                // branch.
                                docRW.Przelicz();
                            }

                            //dodaj pola wlasne
                            if (doc.PolaWlasne != null && doc.PolaWlasne.Count > 0)
                            {
                                // Custom fields are written only when the advanced custom field
                                // definitions for `DokumentRW` can be fetched; otherwise every
                                // payload field is skipped.
                                if (Conn.PodajObiektTypu<IZaawansowanePolaWlasne>().SprobujPobracZaawansowanePolaWlasne<InsERT.Moria.ModelDanych.DokumentRW>(out IEnumerable<IZaawansowanePoleWlasne> cwfszsrzf))
                                {
                                    foreach (UwagiPolaWlasne p in doc.PolaWlasne)
                                    {
                                        // Payload fields are matched to definitions by name; a
                                        // name with no definition is ignored.
                                        var customPolaWlasne = cwfszsrzf.Where(x => x.Nazwa == p.Nazwa).FirstOrDefault();
                                        if (customPolaWlasne != null)
                                        {
                                            // An accessor bound to this document's data is created
                                            // for each matched field and used to write its value.
                                            var zaawansowanePolaWlasneAccessor = Conn.UtworzPolaWlasneAdv2Accessor(docRW.Dane, true);
                                            switch (customPolaWlasne.Typ)
                                            {
                                                case TypSkalarnyZaawansowanegoPolaWlasnego.Tekst:
                                                    string tekst = p.Wartosc;
                                                    if (tekst != null)
                                                    {
                                                        // Text values longer than 255 characters are cut to
                                                        // the first 255; a null value is passed through
                                                        // unchanged.
                                                        if (tekst.Length > 255)
                                                        {
                                                            tekst = p.Wartosc.Substring(0, 255);
                                                        }
                                                    }
                                                    zaawansowanePolaWlasneAccessor.UstawWartoscTypuTekst(customPolaWlasne.Nazwa, tekst);
                                                    break;
                                                case TypSkalarnyZaawansowanegoPolaWlasnego.Data:
                                                    DateTime dateVal;
                                                    // Date, decimal and integer values are parsed with
                                                    // the current culture, and a value that does not
                                                    // parse is skipped without an error.
                                                    if (DateTime.TryParse(p.Wartosc, out dateVal))
                                                    {
                                                        zaawansowanePolaWlasneAccessor.UstawWartoscTypuData(customPolaWlasne.Nazwa, dateVal);
                                                    }
                                                    break;
                                                case TypSkalarnyZaawansowanegoPolaWlasnego.LiczbaRzeczywista:

                                                    decimal val_dec = 0;
                                                    if (decimal.TryParse(p.Wartosc, out val_dec))
                                                    {
                                                        zaawansowanePolaWlasneAccessor.UstawWartoscTypuLiczbaRzeczywista(customPolaWlasne.Nazwa, val_dec);
                                                    }
                                                    break;
                                                case TypSkalarnyZaawansowanegoPolaWlasnego.LiczbaCalkowita:
                                                    int valInt = 0;
                                                    if (int.TryParse(p.Wartosc, out valInt))
                                                    {
                                                        zaawansowanePolaWlasneAccessor.UstawWartoscTypuLiczbaCalkowita(customPolaWlasne.Nazwa, valInt);
                                                    }
                                                    break;
                                                // Field types other than text, date, real and
                                                // integer are left unset.
                                                default:
                                                    break;
                                            }
                                        }

                                    }
                                }
                            }


                            // `Zapisz` reports failure by returning false; the error text is then
                            // read through the shared `GetDocumentError` helper and kept in
                            // `ErrMsg`.
                            if (!docRW.Zapisz())
                            {
                                ErrMsg = Zamowienia.Nexo.GetDocumentError(Conn, docRW);
                                result.Result = false;
                                // With an empty error text a generic message is used; otherwise
                                // the text follows a newline-wrapped header, e.g. "\nBlad przy
                                // zapisie dokumentu:\nX".
                                if (ErrMsg == String.Empty)
                                    result.Msg = "Nie udalo sie wystawic dokumentu";
                                else
                                    result.Msg = String.Format("{0}Blad przy zapisie dokumentu:{0}{1}", Environment.NewLine, ErrMsg);
                            }
                            else
                            {
                                // On success the result carries the new document's id, full number
                                // and issue date, the same fields as the early return for an
                                // already booked order.
                                result.Result = true;
                                result.Id = docRW.Dane.Id;
                                result.Msg = docRW.Dane.NumerWewnetrzny.PelnaSygnatura;
                                result.DocumentDate = docRW.Dane.DataWystawienia();

                            }
                        }
                    }
                    else
                    {
                        // The customer failure replaces the result entirely, carrying its message
                        // and stack trace through unchanged.
                        result = new Message()
                        {
                            Result = false,
                            Msg = customer.Msg,
                            StackTrace = customer.StackTrace
                        };
                    }
                }
                else
                {
                    // Returned when no warehouse has the id given in `doc.Magazyn`.
                    result = new Message() { Result = false, Msg = "Brak dostępu do magazynu z poziomu systemu ERP", StackTrace = string.Empty };
                }
            }
            catch (Exception er)
            {
                // The stack trace is prefixed with a dashed marker so it can be told apart from
                // messages that carry an empty trace.
                result = new Message() { Result = false, Msg = er.Message, StackTrace = "----------:" + er.StackTrace };
            }
            // Every path that did not return early ends here with either the save outcome or one
            // of the failures set above.
            return result;
        }
    }
}
