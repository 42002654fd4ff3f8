/*
 * Adds payments to sales documents and creates sales corrections through the Moria objects reached
 * from the Conn handle. PaymentFromShop adds one payment for the whole amount due.
 * PaymentFromOrder copies an order's payment entries onto the document. AddCorrecting looks up the
 * warehouse and the invoice being corrected, then builds a correction from the matching lines. It
 * sets the correction's status, adds a payment, saves, then fills custom fields and saves again.
 * Every outcome, including exceptions, comes back as a Message, and save errors are also gathered
 * in the shared ErrMsg field.
 */
using lormeVan.Set.Connection;
using lormeVan.Set.Zamowienia;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.PolaWlasne2;
using InsERT.Moria.Sfera;
using InsERT.Moria.Waluty;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Validation;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace lormeVan.Set.Faktury
{
    partial class Nexo : IFaktura
    {
        /// <summary>
        /// Adds a single payment covering dok.Dane.KwotaDoZaplaty, deferred or immediate depending
        /// on the payment form's type. For any currency other than PLN it also recalculates the
        /// payment's amount from the document's exchange rate.
        /// </summary>
        private void PaymentFromShop(DokumentZK mDok, IDokumentSprzedazy dok, Invoice doc, FormaPlatnosci xFormaPlatnosci)
        {
            // The check is an exact, case-sensitive string comparison, so only "PLN" keeps the
            // default currency; a value such as "pln" is set as a foreign currency. The currency
            // is set before any payment is added, so the payments are created in it.
            if (doc.Currency != "PLN")
            {
                dok.Dane.Waluta = getWaluta(doc.Currency);
            }
            if (xFormaPlatnosci.TypPlatnosci.Odroczony)
            {
                // DodajPlatnoscOdroczona returns a collection here; only its first element is
                // adjusted below.
                var plat = dok.Platnosci.DodajPlatnoscOdroczona(xFormaPlatnosci, dok.Dane.KwotaDoZaplaty);
                if (doc.Currency != "PLN")
                {

                    var platnosc = plat.FirstOrDefault();
                    platnosc.KwotaDokumentu = dok.Dane.KwotaDoZaplaty;
                    // The payment amount is the value from ZnormalizujKurs times the amount due,
                    // rounded to the currency's precision with midpoint away from zero. For
                    // example, a value of 4.32155 and 100 due gives 432.155, which becomes 432.16
                    // at precision 2.
                    platnosc.KwotaPlatnosci = decimal.Round(platnosc.KursWalutyDokumentu.ZnormalizujKurs() * dok.Dane.KwotaDoZaplaty, platnosc.Waluta().Precyzja, MidpointRounding.AwayFromZero);
                    // This return only ends the method early; nothing follows the if/else.
                    return;
                }
            }
            else
            {
                // The immediate branch gets a single payment object back, so it is adjusted
                // directly rather than through FirstOrDefault.
                var plat = dok.Platnosci.DodajPlatnoscNatychmiastowa(xFormaPlatnosci, dok.Dane.KwotaDoZaplaty);
                if (doc.Currency != "PLN")
                {
                    plat.KwotaDokumentu = dok.Dane.KwotaDoZaplaty;
                    plat.KwotaPlatnosci = decimal.Round(plat.KursWalutyDokumentu.ZnormalizujKurs() * dok.Dane.KwotaDoZaplaty, plat.Waluta().Precyzja, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// Copies the order's payment entries onto the sales document, but only when
        /// mDok.PosiadaAspektFinansowy is false or null. Entries that have TerminDni become
        /// prepayments tied to their settlement-schedule position. Entries without TerminDni become
        /// immediate payments with their own payment form.
        /// </summary>
        private void PaymentFromOrder(DokumentZK mDok, IDokumentSprzedazy dok, Invoice doc)
        {
            // The comparison with true makes a null value take the same path as false.
            if (mDok.PosiadaAspektFinansowy != true)
            {
                // The system currency is fetched once and passed to PrzepiszPlatnoscZKursem for
                // every foreign-currency payment in both loops below.
                var parametryWalut = ((Uchwyt)this.Conn).PodajObiektTypu<IParametryWalut>();

                // The expression reads as (TerminDni != null) == true. ToList fixes the selected
                // entries before payments are added.
                foreach (var platnoscDokumentu in mDok.PlatnosciDokumentow.Where(x => x.TerminDni != null == true).ToList())
                {
                    var platnoscDok = dok.Platnosci.DodajPrzedplate(platnoscDokumentu.PozycjaHarmonogramuRozrachunku, platnoscDokumentu.KwotaPlatnosci);
                    if (doc.Currency != "PLN")
                    {
                        PrzepiszPlatnoscZKursem(platnoscDokumentu, platnoscDok, parametryWalut.WalutaSystemowa);
                    }
                }
                foreach (var platnoscDokumentu in mDok.PlatnosciDokumentow.Where(x => x.TerminDni == null == true).ToList())
                {

                    var platnoscDok = dok.Platnosci.DodajPlatnoscNatychmiastowa(platnoscDokumentu.FormaPlatnosci, platnoscDokumentu.KwotaPlatnosci);
                    if (doc.Currency != "PLN")
                    {
                        PrzepiszPlatnoscZKursem(platnoscDokumentu, platnoscDok, parametryWalut.WalutaSystemowa);
                    }
                }
                // This loop selects the same entries as the first one, those with TerminDni, and
                // adds a deferred payment for each amount and day count. The cast to int only runs
                // on entries where TerminDni is not null.
                foreach (var platnoscDokumentu in mDok.PlatnosciDokumentow.Where(x => x.TerminDni != null).ToList())
                {
                    dok.Platnosci.DodajPlatnoscOdroczona(platnoscDokumentu.KwotaPlatnosci, (int)platnoscDokumentu.TerminDni);
                }
            }
        }

        /// <summary>
        /// Creates and saves a correction of an existing sales document. The correction's lines,
        /// status and custom fields come from doc. The result Message starts as a failure marked
        /// IsCorrectionDocument and is changed only on a successful save.
        /// </summary>
        public Message AddCorrecting(Invoice doc)
        {
            var msg = new Message { Result = false, Msg = String.Empty, IsCorrectionDocument = (true) };
            // ErrMsg is a class-level field, so it is cleared here to stop text from an earlier
            // call appearing in this result.
            ErrMsg = (String.Empty);
            Magazyn magazyn = null;
            IStatusyDokumentow statusyDok = null;
            try
            {
                statusyDok = ((Uchwyt)Conn).PodajObiektTypu<IStatusyDokumentow>();
                var dokumentySprzedazy = ((Uchwyt)Conn).PodajObiektTypu<IDokumentySprzedazy>();
                // The warehouse is matched by Id against doc.Magazyn. Below, it only serves to
                // decide whether processing continues.
                magazyn = (from x in ((IMagazynyDane)((Uchwyt)Conn).PodajObiektTypu<IMagazyny>().Dane).Wszystkie()
                           where x.Id == doc.Magazyn
                           select x).FirstOrDefault<Magazyn>();
                if (magazyn != null)
                    {
                        var dokumentySprzedazyDane = ((IDokumentySprzedazyDane)dokumentySprzedazy.Dane);
                        // The document to correct is the sales document whose Id equals
                        // doc.IdFAZal. If none matches, no correction is created.
                        var starydoc = (from x in dokumentySprzedazyDane.Wszystkie()
                                        where x.Id == doc.IdFAZal
                        select x).FirstOrDefault<DokumentDS>();
                        if (starydoc != null)
                        {
                            // The correction uses the corrected document's configuration. The
                            // using block disposes it on every path, including when an exception
                            // sends control to the catch.
                            using (var korekta = ((Uchwyt)Conn).KorektyDokumentowSprzedazy().Utworz(starydoc.Konfiguracja))
                            {
                                korekta.Dane.DokumentKorygowany = starydoc;
                                foreach (var poz in doc.Lines)
                                {
                                    var petla = poz;
                                    // An input line is matched to the first original position with
                                    // the same goods code. Lines with no match are skipped without
                                    // any message, and several input lines with one code all
                                    // correct the same position.
                                    var starypoz = starydoc.Pozycje.Where(x => x.Towar.Kod == petla.Sell_GoodsCode).FirstOrDefault();
                                    if (starypoz != null)
                                    {
                                        decimal bpor = starypoz.Cena.BruttoPoRabacie;
                                        // The quantity is passed unchanged from the input line to
                                        // Pozycje.Dodaj together with the matched original
                                        // position.
                                        korekta.Pozycje.Dodaj(starypoz, poz.Qty);
                                    }
                                }
                                // SkutekMagazynowy values 1, 2 and 3 choose the issued/completed,
                                // deferred-completion and no-issue statuses. Any other value,
                                // including 0, falls back to deferred completion, the same as 2.
                                switch (doc.SkutekMagazynowy)
                                {
                                    case 1:
                                        korekta.Dane.StatusDokumentu = statusyDok.DaneDomyslne.Sprzedaz_WydanoWykonano;
                                        AddLogMessage("korekta.Dane.StatusDokumentu = DaneDomyslne.Sprzedaz_WydanoWykonano", Dane.evLog, Dane.ErrorLogCmd);
                                        break;
                                    case 2:
                                        korekta.Dane.StatusDokumentu = statusyDok.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                        AddLogMessage("korekta.Dane.StatusDokumentu = DaneDomyslne.Sprzedaz_OdlozoneWykonanie", Dane.evLog, Dane.ErrorLogCmd);
                                        break;
                                    case 3:
                                        korekta.Dane.StatusDokumentu = statusyDok.DaneDomyslne.Sprzedaz_BezWydania;
                                        AddLogMessage("korekta.Dane.StatusDokumentu = DaneDomyslne.Sprzedaz_BezWydania", Dane.evLog, Dane.ErrorLogCmd);
                                        break;
                                    default:
                                        korekta.Dane.StatusDokumentu = statusyDok.DaneDomyslne.Sprzedaz_OdlozoneWykonanie;
                                        AddLogMessage("korekta.Dane.StatusDokumentu = DaneDomyslne.Sprzedaz_OdlozoneWykonanie", Dane.evLog, Dane.ErrorLogCmd);
                                        break;
                                }
                                // The payment is added after the lines and status are set, so it
                                // is based on the correction's amount at that point.
                                korekta.Platnosci.DodajDomyslnaPlatnoscNatychmiastowaNaKwoteDokumentu();
                                if (!korekta.Zapisz())
                                {
                                    ErrMsg = String.Empty;
                                    msg.Result = false;
                                    // Each error reported for the correction adds one line of the
                                    // form "severity text (symbol)", or "severity text" when the
                                    // symbol is empty.
                                    foreach (var blad in Rozszerzenia.PodajBledy((Uchwyt)Conn, korekta))
                                    {
                                        if (!String.IsNullOrEmpty(blad.Symbol))
                                        {
                                            ErrMsg += string.Format("{0} {1} ({2}){3}", blad.Waznosc.ToString(), blad.Tresc, blad.Symbol, Environment.NewLine);
                                        }
                                        else
                                        {
                                            ErrMsg += string.Format("{0} {1}{2}", blad.Waznosc.ToString(), blad.Tresc, Environment.NewLine);
                                        }
                                    }
                                    // Result stays false on this path either way. The prefix
                                    // depends only on whether any error text was collected, so a
                                    // failed save with no reported errors gets the plain "added"
                                    // text.
                                    String error = (ErrMsg != String.Empty) ? "Niepełny sukces. Korekta dodana, ale nie zaksięgowana..." : "Korekta dodana.";
                                    msg.Msg = error + ErrMsg;
                                }
                                else
                                {
                                    msg.Result = true;
                                    // On success the message carries the new correction's Id, full
                                    // number signature and issue date.
                                    msg.Id = korekta.Dane.Id;
                                    msg.Msg = korekta.Dane.NumerWewnetrzny.PelnaSygnatura;
                                    msg.DocumentDate = korekta.Dane.DataWystawienia();
                                }
                                // Custom fields are filled after the save attempt and saved by a
                                // second save when the first one succeeded. Input names with no
                                // matching defined field are ignored.
                                if (doc.PolaWlasne != null && doc.PolaWlasne.Count > 0)
                                {
                                    // If the advanced custom field definitions for DokumentDS
                                    // cannot be obtained, all input fields are ignored.
                                    if (((Uchwyt)Conn).PodajObiektTypu<IZaawansowanePolaWlasne>().SprobujPobracZaawansowanePolaWlasne<DokumentDS>(out var polaWlasneZdefiniowane))
                                    {
                                        foreach (var p in doc.PolaWlasne)
                                        {
                                            // Names are compared exactly and case-sensitively, and
                                            // the first definition with that name is used.
                                            var pole = polaWlasneZdefiniowane.Where(x => x.Nazwa == p.Nazwa).FirstOrDefault();
                                            if (pole != null)
                                            {
                                                var pw = ((Uchwyt)Conn).UtworzPolaWlasneAdv2Accessor(korekta.Dane, true);
                                                switch (pole.Typ)
                                                {
                                                    case TypSkalarnyZaawansowanegoPolaWlasnego.Tekst:
                                                        var pValue = p.Wartosc;
                                                        // Text longer than 255 characters is cut to its
                                                        // first 255; a null value is passed on as null.
                                                        if (pValue != null && p.Wartosc.Length > 255)
                                                        {
                                                            pValue = p.Wartosc.Substring(0, 255);
                                                        }
                                                        pw.UstawWartoscTypuTekst(pole.Nazwa, pValue);
                                                        break;
                                                    case TypSkalarnyZaawansowanegoPolaWlasnego.LiczbaCalkowita:
                                                        int v = 0;
                                                        // The TryParse calls for integers, dates and
                                                        // decimals use the current culture. Values that do
                                                        // not parse are skipped without any message, and
                                                        // field types not handled here are ignored.
                                                        if (int.TryParse(p.Wartosc, out v))
                                                        {
                                                            pw.UstawWartoscTypuLiczbaCalkowita(pole.Nazwa, v);
                                                        }
                                                        break;
                                                    case TypSkalarnyZaawansowanegoPolaWlasnego.Data:
                                                        DateTime date;
                                                        if (DateTime.TryParse(p.Wartosc, out date))
                                                        {
                                                            pw.UstawWartoscTypuData(pole.Nazwa, date);
                                                        }
                                                        break;
                                                    case TypSkalarnyZaawansowanegoPolaWlasnego.LiczbaRzeczywista:
                                                        decimal dv = 0;
                                                        if (decimal.TryParse(p.Wartosc, out dv))
                                                        {
                                                            pw.UstawWartoscTypuLiczbaRzeczywista(pole.Nazwa, dv);
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                        }
                                        if (msg.Result)
                                        {
                                            // The return value of this second save is not checked,
                                            // so msg keeps the success details from the first save
                                            // whatever it returns.
                                            korekta.Zapisz();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This replacement Message does not set IsCorrectionDocument, unlike
                            // the one created at the start.
                            msg = new Message
                            {
                                Result = (false),
                                Msg = ("Nie znaleziono dokumentu do korygowania: "),
                                StackTrace = ("")
                            };
                        }
                    }
                    else
                    {
                        msg = new Message
                        {
                            Result = (false),
                            Msg = ("Nie znaleziono Magazynu o Id:"),
                            StackTrace = ("")
                        };
                    }
                return msg;
            }
            catch (Exception x)
            {
                // Any exception from the lookups, saves or custom fields ends up here and is
                // returned as a failed Message with its text and stack trace. ErrMsg keeps
                // whatever had been collected before the exception.
                msg = new Message
                {
                    Result = (false),
                    Msg = (x.Message),
                    StackTrace = ("StackTrace: " + x.StackTrace),
                };
                return msg;
            }
        }
    }
}
