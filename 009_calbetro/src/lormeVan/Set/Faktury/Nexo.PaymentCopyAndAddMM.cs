/*
 * Builds a one-step inter-warehouse transfer document from an Invoice and reports the outcome in a
 * Message. All business objects come through Conn cast to Uchwyt. AddMM takes the source and
 * target warehouses from the invoice and matches each line to an item by SKU. It adds only
 * non-service items, priced at their registry price, then saves the document. Errors from saving
 * or any exception end up in the returned Message and the log. Two helpers sit alongside it: one
 * recomputes a copied payment's amount across currencies, and one finds a document category by id,
 * recording failures in ErrMsg.
 */
using lormeVan.Set;
using lormeVan.Set.Connection;
using lormeVan.Set.Zamowienia;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using System;
using System.Linq;

namespace lormeVan.Set.Faktury
{
    internal partial class Nexo : IFaktura
    {
        /// <summary>
        /// Copies the document-currency amount, then picks the payment currency. The payment form's
        /// currency wins, then the settlement's currency, and otherwise the system currency.
        /// </summary>
        private void PrzepiszPlatnoscZKursem(PlatnoscDokumentu platnoscZrodlowa, PlatnoscDokumentu platnoscDocelowa, Waluta walutaSystemowa)
        {
            platnoscDocelowa.KwotaDokumentu = platnoscZrodlowa.KwotaDokumentu;
            Waluta walutaDocelowa = walutaSystemowa;
            if (platnoscDocelowa.FormaPlatnosci != null && platnoscDocelowa.FormaPlatnosci.Waluta != null)
            {
                walutaDocelowa = platnoscDocelowa.FormaPlatnosci.Waluta;
            }
            else if (platnoscDocelowa.PozycjaHarmonogramuRozrachunku != null
                && platnoscDocelowa.PozycjaHarmonogramuRozrachunku.Rozrachunek != null
                && platnoscDocelowa.PozycjaHarmonogramuRozrachunku.Rozrachunek.Waluta != null)
            {
                walutaDocelowa = platnoscDocelowa.PozycjaHarmonogramuRozrachunku.Rozrachunek.Waluta;
            }

            var walutaDokumentu = platnoscDocelowa.Dokument.Waluta;
            // When payment and document share a currency, the source's payment amount is taken
            // unchanged.
            if (walutaDocelowa.Id == walutaDokumentu.Id)
            {
                platnoscDocelowa.KwotaPlatnosci = platnoscZrodlowa.KwotaPlatnosci;
            }
            else if (walutaDokumentu.Id == walutaSystemowa.Id)
            {
                // A document in system currency is divided by the payment's own normalized rate.
                // It is rounded half away from zero to the payment currency's precision, so 430.00
                // at a rate of 4.30 gives 100.00.
                platnoscDocelowa.KwotaPlatnosci = Math.Round(platnoscDocelowa.KwotaDokumentu / platnoscDocelowa.KursWalutyDokumentu.ZnormalizujKurs(), walutaDocelowa.Precyzja, MidpointRounding.AwayFromZero);
            }
            else if (walutaDocelowa.Id == walutaSystemowa.Id)
            {
                // A payment in system currency is multiplied by the document's rate, not the
                // payment's. For example, 100.00 at a rate of 4.30 gives 430.00.
                platnoscDocelowa.KwotaPlatnosci = Math.Round(platnoscDocelowa.KwotaDokumentu * platnoscDocelowa.Dokument.KursWalutyDokumentu.ZnormalizujKurs(), walutaDocelowa.Precyzja, MidpointRounding.AwayFromZero);
            }
            else
            {
                // For two foreign currencies the amount passes through the system currency and is
                // rounded twice. The first rounding uses the document currency's precision and the
                // second the payment currency's. For example, 100.00 at a document rate of 4.30
                // gives 430.00, and at a payment rate of 4.00 that gives 107.50.
                decimal przeliczonaNaWalutePLN = Math.Round(platnoscDocelowa.KwotaDokumentu * platnoscDocelowa.Dokument.KursWalutyDokumentu.ZnormalizujKurs(), walutaDokumentu.Precyzja, MidpointRounding.AwayFromZero);
                platnoscDocelowa.KwotaPlatnosci = Math.Round(przeliczonaNaWalutePLN / platnoscDocelowa.KursWalutyDokumentu.ZnormalizujKurs(), walutaDocelowa.Precyzja, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Scans every category for the first matching Id. It returns null both when none matches
        /// and when the lookup throws. ErrMsg is set only on the exception and is not cleared on
        /// success.
        /// </summary>
        private KategoriaDokumentu GetKategoria(int KategoriaId)
        {
            KategoriaDokumentu Kategoria = null;
            KategoriaDokumentu tmpKategoria = null;
            try
            {
                tmpKategoria = (from k in ((IKategorieDokumentowDane)(Conn as Uchwyt).PodajObiektTypu<IKategorieDokumentow>().Dane).Wszystkie()
                                where k.Id == KategoriaId
                                select k).FirstOrDefault();
                if (tmpKategoria != null) Kategoria = tmpKategoria;
            }
            catch (Exception ex)
            {
                Kategoria = null;
                ErrMsg = ex.Message;
            }
            finally
            {
                tmpKategoria = null;
            }
            return Kategoria;
        }

        /// <summary>
        /// Result stays false unless the transfer is saved. On success Id and Msg carry the new
        /// document's id and full signature.
        /// </summary>
        public Message AddMM(Invoice doc)
        {
            // The invoice's identity is echoed so the caller can match the reply even on failure.
            // This initializer runs before the try, so a throw while reading doc reaches the
            // caller directly.
            var msg = new Message
            {
                Result      = false,
                Msg         = string.Empty,
                ShopId      = doc.InvoiceId,
                ShopTotal   = doc.Total,
                ShopCurrency = doc.Currency,
                ShopOrderID = doc.OrderID ?? 0,
                ShopNumer   = doc.Numer,
                IsAdditionalType = doc.IsAdditionalType,
                ShopCustomer = doc.Customer.FullName,
                InputPayment = doc.Payment,
                ContentFile  = null,
                ContentWZ    = null,
                DocumentDate = null,
                IsExist      = false,
                Kraj         = 0,
                KrajISO      = string.Empty,
                NumerWZ      = string.Empty,
                PaymentDate  = null,
                StackTrace   = string.Empty,
                SUId         = 0,
                WZId         = 0
            };

            IAsortymenty ias = null;

            try
            {
                ias = (Conn as Uchwyt).PodajObiektTypu<IAsortymenty>();
                // The source warehouse comes from doc.Magazyn and the target from
                // doc.MagazynDocelowy, both matched by Id.
                var MagazynZrodlowy   = ((IMagazynyDane)(Conn as Uchwyt).PodajObiektTypu<IMagazyny>().Dane).Pierwszy(m => m.Id == doc.Magazyn);
                var MagazynDocelowy   = ((IMagazynyDane)(Conn as Uchwyt).PodajObiektTypu<IMagazyny>().Dane).Pierwszy(m => m.Id == doc.MagazynDocelowy);
                var przesuniecia      = (Conn as Uchwyt).PodajObiektTypu<IPrzyjeciaMiedzymagazynowe>();
                var konfiguracja      = (Conn as Uchwyt).PodajObiektTypu<IKonfiguracje>().DaneDomyslne.PrzyjecieMiedzymagazynowe;
                // The using block disposes the business object on every path, including the throw
                // for an unknown SKU.
                using (var mm = przesuniecia.Utworz(konfiguracja))
                {
                    // In one-step mode the issue side (DokumentMMW) takes the source warehouse,
                    // while the document's own Magazyn is the receiving one.
                    mm.UtworzJakoPrzesuniecieJednokrokowe();
                    mm.Dane.DokumentMMW.Magazyn = MagazynZrodlowy;
                    mm.Dane.Magazyn = MagazynDocelowy;
                    mm.Dane.Uwagi = "Przesunięcie MM OnLine nr: "+doc.Numer;
                    // Stock base prices are worked out from the price of the last delivery.
                    mm.Dane.FunkcjaWyliczaniaCenyZeStanami = InsERT.Moria.CennikiICeny.FunkcjeWyliczaniaCenyBazowej.FunkcjaWyliczaniaCenyBazowejWgCenyZOstatniejDostawy_ID;
                    foreach (var lmm in doc.Lines)
                    {
                        // Lines are matched by SKU against the item symbol. A line whose SKU
                        // matches no item throws with that SKU in the message, which ends the
                        // whole document in the catch below.
                        Asortyment asortyment = (from a in ((IAsortymentyDane)ias.Dane).Wszystkie() where a.Symbol == lmm.SKU select a).FirstOrDefault();
                        if (asortyment == null)
                            throw new InvalidOperationException(string.Format("Nie znaleziono asortymentu o symbolu: {0}", lmm.SKU));
                        // Service items hold no stock, so they are skipped silently. Each
                        // remaining line, duplicate SKUs included, becomes its own position in the
                        // sales unit at the registry net price.
                        if (!asortyment.Rodzaj.CzyUsluga())
                        {
                            mm.Pozycje.Dodaj(asortyment, lmm.Qty, asortyment.JednostkaSprzedazy).Cena.NettoPrzedRabatem = asortyment.CenaEwidencyjna;
                        }
                    }
                    // When saving fails, every reported error is appended to msg.Msg. An error's
                    // symbol is added only when it is non-empty.
                    if (!mm.Zapisz())
                    {
                        msg.Result = false;
                        msg.Msg = "biblioteka MSC zwróciła błąd: ";
                        var bledy = lormeVan.Set.Zamowienia.Rozszerzenia.PodajBledy(Conn as Uchwyt, mm);
                        foreach (var blad in bledy)
                        {
                            if (!string.IsNullOrEmpty(blad.Symbol))
                            {
                                msg.Msg += string.Format(" „{0}: {1}(o symbolu {2})” ", blad.Waznosc, blad.Tresc, blad.Symbol);
                            }
                            else
                            {
                                msg.Msg += string.Format(" „{0}: {1}” ", blad.Waznosc, blad.Tresc);
                            }
                        }
                        if (msg.Msg == string.Empty) msg.Msg = "ERROR";
                    }
                    else
                    {
                        // The success path logs the transfer's full signature before filling in
                        // the result.
                        AddLogMessage(
                            string.Format("Dodano przesunięcie Międzymagazynowe: {0}",
                            mm.Dane.NumerWewnetrzny.PelnaSygnatura),
                            Dane.evLog, Dane.ErrorLogCmd);
                        msg.Result = true;
                        msg.Id = mm.Dane.Id;
                        msg.Msg = mm.Dane.NumerWewnetrzny.PelnaSygnatura;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is kept. A second-level inner exception's message is
                // appended only when two levels of nesting exist. The stack trace is prefixed and
                // logged as well.
                msg.Result = false;
                msg.Msg    = ex.Message;
                if (ex.InnerException != null && ex.InnerException.InnerException != null)
                {
                    msg.Msg += ex.InnerException.InnerException.Message;
                }
                msg.StackTrace = "file: qtemoERPExecutor, " + ex.StackTrace;
                AddLogMessage(string.Format("EXCEPTION MM: {0}", msg.StackTrace), Dane.evLog, Dane.ErrorLogCmd);
            }
            return msg;
        }
    }
}
