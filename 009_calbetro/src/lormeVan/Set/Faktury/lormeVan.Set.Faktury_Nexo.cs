/*
 * Builds and saves a WZ document (an external stock issue) from an incoming Invoice, using the
 * class's Conn session and its helpers AddCustomer, AddProduct, GetKategoria and getWaluta. The
 * method first checks for the WZ configuration, a matching warehouse and a resolved customer. If
 * doc.ErpId points to an existing customer order, the WZ is filled from that order's positions.
 * Otherwise it is built line by line from doc.Lines. Custom fields are applied on both paths
 * before saving, and the outcome is returned as a Message carrying the new Id, full signature and
 * issue date, or the error text.
 */
using lormeVan.Set.Zamowienia;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using System;
using System.Linq;
using System.Net.Http;
using System.Security;

namespace lormeVan.Set.Faktury
{
    partial class Nexo : IFaktura
    {
        /// <summary>
        /// Returns a Message whose Result is true only when a WZ was saved or an already realised
        /// order's document was found. Every failure, including thrown exceptions, comes back as
        /// Result false with Msg filled, so callers never see an exception.
        /// </summary>
        public Message AddWZ(Invoice doc)
        {
            // Starts as a failure result, so any branch that does not explicitly succeed reports
            // Result false; Id is only set on success.
            Message result = new Message { Result = false, Msg = string.Empty };
            // ErrMsg is a member that outlives this call, so it is cleared here; otherwise an
            // earlier call's error text could be read after this one.
            ErrMsg = string.Empty;
            Magazyn mag = null;
            try
            {
                var st = Conn.PodajObiektTypu<IStatusyDokumentow>();
                var InvoiceSystem = Conn.PodajObiektTypu<IWydaniaZewnetrzne>();
                // The default WZ configuration is required to create the document; when it is
                // null, the method returns "Brak konfiguracji dokumentu" without touching the
                // warehouse or customer.
                Konfiguracja konfiguracja = Conn.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.WydanieZewnetrzne;
                var magazyns = Conn.PodajObiektTypu<InsERT.Moria.ModelOrganizacyjny.IMagazyny>();
                // The warehouse is matched by exact Id; an unknown doc.Magazyn leaves mag null,
                // and the method ends with the invalid-warehouse message.
                mag = magazyns.Dane.Wszystkie()
                        .Where(c => c.Id == doc.Magazyn)
                        .FirstOrDefault();
                var podmiot = Conn.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();
                if (konfiguracja == null)
                {
                    result = new Message { Result = false, Id = 0, Msg = "Brak konfiguracji dokumentu", StackTrace = string.Empty };
                }
                else
                {
                    // Tracks whether every non-service item has enough available stock in mag. It
                    // only influences the status when SkutekMagazynowy is 4.
                    bool wszystkieAsortymenty = false;
                    if (mag != null)
                    {
                        // The customer is resolved or created before any document is built; an Id
                        // of 0 or less means failure, and that call's Msg and StackTrace are
                        // returned unchanged.
                        var xCustomer = AddCustomer(doc.Customer);
                        if (xCustomer.Id > 0)
                        {
                            // The using block disposes the WZ editor on every exit, including the
                            // early returns inside the loops and exceptions, so an unsaved
                            // document is discarded.
                            using (var wzInv = InvoiceSystem.Utworz(konfiguracja))
                            {
                                DokumentZK docWZ = null;
                                // Only a positive ErpId is treated as a customer order reference;
                                // null or 0 goes straight to the line-by-line path below.
                                if (doc.ErpId != null && doc.ErpId > 0)
                                {
                                    var kz = Conn.PodajObiektTypu<IZamowieniaOdKlientow>();
                                    docWZ = kz.Dane.Wszystkie()
                                        .Where(c => c.Id == doc.ErpId)
                                        .FirstOrDefault();
                                    // If no order has that Id, docWZ stays null and the code falls
                                    // through to the manual path, which builds the WZ from
                                    // doc.Lines instead.
                                    if (docWZ != null)
                                    {
                                        // A fully realised order is not issued again: the first
                                        // realising document is returned as a success with its Id,
                                        // signature and date. If that collection is empty, the
                                        // loop body never runs and a new WZ is still created.
                                        if (docWZ.StatusDokumentu.Nazwa == "Zrealizowane w pełni")
                                        {
                                            foreach (var itm in docWZ.DokumentyRealizujace)
                                            {
                                                result.Result = true;
                                                result.Id = itm.Id;
                                                result.Msg = itm.NumerWewnetrzny.PelnaSygnatura;
                                                result.DocumentDate = itm.DataWystawienia();
                                                return result;
                                            }
                                        }
                                        // Copy settings for the order: positions are not merged
                                        // and prices come from the order. Delivery place, buyer,
                                        // recipient and the net/gross calculation mode are taken
                                        // from the order, and immediate payments and prepayments
                                        // are carried over automatically.
                                        var ps = new ParametryGrupowaniaDS
                                        {
                                            MetodaGrupowaniaPozycji = MetodaGrupowaniaPozycji.Brak,
                                            MetodaWyliczeniaCen = MetodaWyliczeniaCen.UzywajCenZrodlowych,
                                            MiejsceDostawy = docWZ.MiejsceDostawy,
                                            MiejsceDostawyTyp = MiejsceDostawyTyp.PodmiotiMiejscePodmiotu,
                                            NabywcaSprzedawca = docWZ.NabywcaSprzedawcaWybrany,
                                            OdbiorcaDostawca = docWZ.OdbiorcaWybrany,
                                            PrzeniesNatychmiastowe = PrzenoszeniePlatnosciNatychmiastowych.PrzenoszAutomatycznieNatychmiastowe,
                                            PrzeniesPrzedplaty = PrzenoszeniePrzedplat.PrzenoszAutomatycznie,
                                            OperacjePrzeliczaniaDokumentu = docWZ.OperacjePrzeliczaniaDokumentu
                                        };
                                        // The warehouse is set on the WZ before filling, and the
                                        // stock checks below look up availability in this same
                                        // warehouse by Id.
                                        wzInv.Dane.Magazyn = mag;
                                        wzInv.WypelnijNaPodstawieZK(docWZ.Pozycje, docWZ, ps);
                                        // On this path the remarks are only overwritten when a
                                        // message was sent, so the value set while filling from
                                        // the order survives an empty doc.Message.
                                        if (string.IsNullOrEmpty(doc.Message) == false)
                                        {
                                            wzInv.Dane.Uwagi = doc.Message;
                                        }
                                        // A category id that GetKategoria cannot resolve is
                                        // ignored, and the document keeps its default category.
                                        if (doc.Category > 0)
                                        {
                                            var kateg = GetKategoria(doc.Category);
                                            if (kateg != null)
                                            {
                                                wzInv.Dane.KategoriaDokumentu = kateg;
                                            }
                                        }
                                        // Mode 4 releases the goods only if every non-service
                                        // position is fully in stock. For example, a position of 5
                                        // with IloscDostepna 3 clears the flag, and so does a
                                        // product with no stock record in mag, so the status
                                        // becomes Rozchod_Odlozony.
                                        if (doc.SkutekMagazynowy == 4)
                                        {
                                            wszystkieAsortymenty = true;
                                            foreach (var poz in wzInv.Dane.Pozycje)
                                            {
                                                if (poz.AsortymentAktualny.Rodzaj.CzyUsluga() == false)
                                                {
                                                    var stn = poz.AsortymentAktualny.StanyMagazynowe.FirstOrDefault(x => x.Magazyn.Id == mag.Id);
                                                    if (stn != null)
                                                    {
                                                        if (stn.IloscDostepna < poz.Ilosc)
                                                        {
                                                            wszystkieAsortymenty = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        wszystkieAsortymenty = false;
                                                    }
                                                }
                                            }
                                        }
                                        // Mapping of SkutekMagazynowy to status: 1 gives
                                        // Rozchod_WydanyTowar, 2 and 3 give Rozchod_Odlozony, 4
                                        // depends on the stock flag, 5 gives
                                        // Rozchod_CzesciowaRezerwacjaDostawy, and any other value,
                                        // including 0, falls back to Rozchod_WydanyTowar.
                                        switch (doc.SkutekMagazynowy)
                                        {
                                            case 1:
                                                wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_WydanyTowar;
                                                break;
                                            case 2:
                                                wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_Odlozony;
                                                break;
                                            case 3:
                                                wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_Odlozony;
                                                break;
                                            case 4:
                                                if (wszystkieAsortymenty)
                                                {
                                                    wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_WydanyTowar;
                                                }
                                                else
                                                {
                                                    wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_Odlozony;
                                                }
                                                break;
                                            case 5:
                                                wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_CzesciowaRezerwacjaDostawy;
                                                break;
                                            default:
                                                wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_WydanyTowar;
                                                break;
                                        }
                                    }
                                }
                                // Manual path, taken when there is no order reference or the
                                // referenced order was not found; header, customer and lines all
                                // come from the incoming Invoice.
                                if (docWZ == null)
                                {
                                    if (doc.Category > 0)
                                    {
                                        var kateg = GetKategoria(doc.Category);
                                        if (kateg != null)
                                        {
                                            wzInv.Dane.KategoriaDokumentu = kateg;
                                        }
                                    }

                                    // The price level is applied only when doc.PriceId matches an
                                    // existing level; otherwise the configuration's default stays
                                    // in place.
                                    if (doc.PriceId > 0)
                                    {
                                        var levels = Conn.PodajObiektTypu<InsERT.Moria.CennikiICeny.IPoziomyCen>().Dane.Wszystkie();
                                        if (levels != null)
                                        {
                                            var level = levels.Where(c => c.Id == doc.PriceId).FirstOrDefault();
                                            if (level != null)
                                            {
                                                wzInv.Dane.PoziomCen = level;
                                            }
                                        }
                                    }
                                    wzInv.Dane.Magazyn = mag;
                                    wzInv.Dane.Waluta = getWaluta(doc.Currency);
                                    // Unlike the order path, the remarks are assigned here even
                                    // when doc.Message is null or empty.
                                    wzInv.Dane.Uwagi = doc.Message;
                                    // When a branch id is given, the matching sale place is set
                                    // and the entry place is taken from that sale place's
                                    // organisational unit.
                                    if (doc.Oddzial > 0)
                                    {
                                        wzInv.Dane.MiejsceSprzedazy = Conn.PodajObiektTypu<InsERT.Moria.ModelOrganizacyjny.IMiejscaSprzedazy>()
                                            .Dane.Wszystkie()
                                            .Where(c => c.Id == doc.Oddzial)
                                            .FirstOrDefault();
                                        wzInv.Dane.MiejsceWprowadzenia = wzInv.Dane.MiejsceSprzedazy.JednostkaOrganizacyjna;

                                    }
                                    // The customer is loaded again as an entity by the Id that
                                    // AddCustomer returned, because the document needs the entity
                                    // itself and not the Message.
                                    var customer = podmiot.Dane.Wszystkie()
                                        .Where(c => c.Id == xCustomer.Id)
                                        .FirstOrDefault();
                                    wzInv.Dane.Podmiot = customer;
                                    // Selects whether positions are calculated from net or gross
                                    // prices; this must match which price fields are filled for
                                    // each line below.
                                    if (doc.CenyNetto)
                                    {
                                        wzInv.Dane.OperacjePrzeliczaniaPozycji = OperacjePrzeliczaniaPozycji.Netto_ID;
                                    }
                                    else
                                    {
                                        wzInv.Dane.OperacjePrzeliczaniaPozycji = OperacjePrzeliczaniaPozycji.Brutto_ID;
                                    }
                                    var asortymenty = Conn.PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>();
                                    decimal toplam = 0;
                                    // Set to true again for this path, so it only becomes false if
                                    // one of doc.Lines lacks stock.
                                    wszystkieAsortymenty = true;
                                    foreach (var line in doc.Lines)
                                    {
                                        PozycjaDokumentu pozycja = null;
                                        // Each line needs an EAN or an SKU to be resolved. If one
                                        // has neither, the whole call fails with that line's name,
                                        // and the partly built WZ is discarded unsaved.
                                        if (string.IsNullOrEmpty(line.EAN) && string.IsNullOrEmpty(line.SKU))
                                        {
                                            result.Result = false;
                                            result.Id = 0;
                                            result.Msg = string.Format("Pozycja {0} nie posiada kodu EAN ani SKU", line.Name);
                                            return result;
                                        }
                                        // AddProduct finds or creates the product for the line,
                                        // honouring the invoice's flag for blocking documents when
                                        // the product does not exist. A non-positive Id leaves
                                        // pozycja null, and the method returns p.Msg.
                                        var p = AddProduct(line, doc.BlockDocumentsiIfProductNotExist);
                                        if (p.Id > 0)
                                        {
                                            var a = asortymenty.Dane.Wszystkie()
                                                .Where(c => c.Id == p.Id)
                                                .FirstOrDefault();
                                            // Same stock rule as on the order path, compared
                                            // against the requested line.Qty. For example, Qty 10
                                            // against IloscDostepna 8 clears the flag; services
                                            // are never checked.
                                            if (doc.SkutekMagazynowy == 4 && a.Rodzaj.CzyUsluga() == false)
                                            {
                                                var stn = a.StanyMagazynowe.FirstOrDefault(x => x.Magazyn.Id == mag.Id);
                                                if (stn != null)
                                                {
                                                    if (stn.IloscDostepna < line.Qty)
                                                    {
                                                        wszystkieAsortymenty = false;
                                                    }
                                                }
                                                else
                                                {
                                                    wszystkieAsortymenty = false;
                                                }
                                            }
                                            // The quantity is added in the product's sales unit,
                                            // so line.Qty is read in that unit.
                                            pozycja = wzInv.Pozycje.Dodaj(a, line.Qty, a.JednostkaSprzedazy);
                                        }
                                        if (pozycja != null)
                                        {
                                            // The same price is written before and after discount,
                                            // so the position carries no discount. Gross prices
                                            // are used in gross mode and net prices in net mode.
                                            if (doc.CenyNetto == false)
                                            {
                                                pozycja.Cena.BruttoPrzedRabatem = line.Gross;
                                                pozycja.Cena.BruttoPoRabacie = line.Gross;
                                                toplam += (line.Qty * line.Gross);
                                            }
                                            else
                                            {
                                                pozycja.Cena.NettoPrzedRabatem = line.Net;
                                                pozycja.Cena.NettoPoRabacie = line.Net;
                                                // The gross value is derived from the net price. For
                                                // example, Qty 2, Net 10 and VAT 23 gives 2 × 10 ×
                                                // 1.23 = 24.60, rounded to two decimals.
                                                toplam += Math.Round((line.Qty * (line.Net * (1 + (line.VAT / 100m)))), 2);
                                            }
                                        }
                                        else
                                        {
                                            return new Message { Result = false, Id = 0, Msg = p.Msg, StackTrace = string.Empty };
                                        }
                                    }
                                    // The status is chosen after all lines are added so that in
                                    // mode 4 the flag reflects every line; the mapping is the same
                                    // as on the order path.
                                    switch (doc.SkutekMagazynowy)
                                    {
                                        case 1:
                                            wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_WydanyTowar;
                                            break;
                                        case 2:
                                            wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_Odlozony;
                                            break;
                                        case 3:
                                            wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_Odlozony;
                                            break;
                                        case 4:
                                            if (wszystkieAsortymenty)
                                            {
                                                wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_WydanyTowar;
                                            }
                                            else
                                            {
                                                wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_Odlozony;
                                            }
                                            break;
                                        case 5:
                                            wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_CzesciowaRezerwacjaDostawy;
                                            break;
                                        default:
                                            wzInv.Dane.StatusDokumentu = st.DaneDomyslne.Rozchod_WydanyTowar;
                                            break;
                                    }
                                    // Recalculates the document totals once all prices are set;
                                    // this happens only on the manual path, where prices were
                                    // entered by hand.
                                    wzInv.Przelicz();
                                }
                                // Custom fields run on both paths. They are only applied when some
                                // were sent and the advanced custom field definitions for
                                // DokumentWZ can be read; names with no matching definition are
                                // skipped.
                                if (doc.PolaWlasne != null && doc.PolaWlasne.Count > 0 && Conn.PodajObiektTypu<InsERT.Moria.PolaWlasne2.IZaawansowanePolaWlasne>().SprobujPobracZaawansowanePolaWlasne<DokumentWZ>(out var pdd))
                                {
                                    foreach (UwagiPolaWlasne p in doc.PolaWlasne)
                                    {
                                        var pp = pdd.Where(x => x.Nazwa == p.Nazwa).FirstOrDefault();
                                        if (pp != null)
                                        {
                                            // A custom field accessor bound to the WZ data is
                                            // created for each matched field before its typed
                                            // value is written.
                                            var pw2 = Conn.UtworzPolaWlasneAdv2Accessor(wzInv.Dane, true);
                                            switch (pp.Typ)
                                            {
                                                case InsERT.Moria.PolaWlasne2.TypSkalarnyZaawansowanegoPolaWlasnego.Text:
                                                    string tekst = p.Wartosc;
                                                    // Text values longer than 255 characters are cut to
                                                    // their first 255; for example, a 300-character
                                                    // value keeps characters 0 to 254.
                                                    if (tekst != null && tekst.Length > 255)
                                                    {
                                                        tekst = p.Wartosc.Substring(0, 255);
                                                    }
                                                    pw2.UstawWartoscTypuTekst(pp.Nazwa, tekst);
                                                    break;
                                                case InsERT.Moria.PolaWlasne2.TypSkalarnyZaawansowanegoPolaWlasnego.Date:
                                                    // Date, decimal and integer values are parsed with
                                                    // the current culture, and a value that does not
                                                    // parse leaves the field unset without failing the
                                                    // document.
                                                    if (DateTime.TryParse(p.Wartosc, out var dt))
                                                    {
                                                        pw2.UstawWartoscTypuData(pp.Nazwa, dt);
                                                    }
                                                    break;
                                                case InsERT.Moria.PolaWlasne2.TypSkalarnyZaawansowanegoPolaWlasnego.Float:
                                                    decimal f = 0;
                                                    if (decimal.TryParse(p.Wartosc, out f))
                                                    {
                                                        pw2.UstawWartoscTypuLiczbaRzeczywista(pp.Nazwa, f);
                                                    }
                                                    break;
                                                case InsERT.Moria.PolaWlasne2.TypSkalarnyZaawansowanegoPolaWlasnego.Int:
                                                    var i = 0;
                                                    if (int.TryParse(p.Wartosc, out i))
                                                    {
                                                        pw2.UstawWartoscTypuLiczbaCalkowita(pp.Nazwa, i);
                                                    }
                                                    break;
                                                // Field types other than text, date, float and
                                                // integer are not written.
                                                default:
                                                    break;
                                            }

                                        }
                                    }
                                }
                                // Zapisz reports success as a bool; only then are the new
                                // document's Id, full signature and issue date copied into the
                                // result.
                                if (wzInv.Zapisz())
                                {

                                    result.Result = true;
                                    result.Id = wzInv.Dane.Id;
                                    result.Msg = wzInv.Dane.NumerWewnetrzny.PelnaSygnatura;
                                    result.DocumentDate = wzInv.Dane.DataWystawienia();
                                }
                                else
                                {
                                    // The save errors are read from the document through the
                                    // orders module's helper and kept in ErrMsg. An empty text
                                    // gives a generic message; otherwise the text is returned
                                    // starting on a new line.
                                    ErrMsg = Zamowienia.Nexo.GetDocumentError(Conn, wzInv);
                                    result.Result = false;
                                    if (ErrMsg == string.Empty)
                                    {
                                        result.Msg = "Dokument faktury nie mógł zostać wygenerowany";
                                    }
                                    else
                                    {
                                        result.Msg = string.Format("{0}{1}", Environment.NewLine, ErrMsg);
                                    }
                                }
                            }
                        }
                        else
                        {
                            result = new Message { Result = false, Msg = xCustomer.Msg, StackTrace = xCustomer.StackTrace };
                        }
                    }
                    else
                    {
                        result = new Message { Result = false, Msg = "Przesłano nieprawidłową wartość magazynu", StackTrace = string.Empty };
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the customer, product or save calls, becomes a
                // failed result carrying its message and stack trace.
                result = new Message { Result = false, Msg = ex.Message, StackTrace = ex.StackTrace };
            }
            return result;
        }
    }
}
