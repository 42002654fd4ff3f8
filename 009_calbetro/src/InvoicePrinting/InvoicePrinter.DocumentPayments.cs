/*
 * Copies payment terms onto a sale document held as IDokumentSprzedazy, either from a single
 * payment form (ApplyPaymentMethod) or from the payment entries of a DokumentZK
 * (CreateDocumentPayments). For any currency other than "PLN", the added payments also get their
 * document and payment amounts adjusted.
 */
using lormeVan.Set.Connection;
using lormeVan.Set.Connection.Dokument;
using lormeVan.Set.Faktury;
using lormeVan.Set.Helpers.Odpowiedzi;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Moria.Waluty;
using System;
using System.Collections.Generic;
using System.Linq;
using ObiektyBiznesowe = InsERT.Mox.ObiektyBiznesowe;


namespace InvoicePrinting

{
    internal partial class InvoicePrinter : IFaktura
    {

        /// <summary>
        /// Sets the foreign currency before adding the payment, then adds one deferred or one
        /// immediate payment for the full KwotaDoZaplaty, depending on the payment form's type.
        /// </summary>
        void ApplyPaymentMethod(DokumentZK a, IDokumentSprzedazy b, Invoice d, FormaPlatnosci f)
        {

            if (d.Currency != "PLN")
                ((ObiektyBiznesowe.IObiektBiznesowy<DokumentDS>)b).Dane.Waluta = FindCurrency(d.Currency);

            if (f.TypPlatnosci.Odroczony)
            {
                var newPlatnosci = ((InsERT.Moria.Dokumenty.Logistyka.IPlatnosciNaDokumencie)b.Platnosci).DodajPlatnoscOdroczona(f, ((ObiektyBiznesowe.IObiektBiznesowy<DokumentDS>)b).Dane.KwotaDoZaplaty);
                if (d.Currency != "PLN")
                {
                    // Only the first of the returned deferred payments has its amounts
                    // recalculated.
                    var newPlatnosc = newPlatnosci.FirstOrDefault();

                    newPlatnosc.KwotaDokumentu = ((ObiektyBiznesowe.IObiektBiznesowy<DokumentDS>)b).Dane.KwotaDoZaplaty;
                    // The payment amount is the normalized rate times the amount due, rounded to
                    // the currency's precision with midpoint away from zero; for example, 4.2 ×
                    // 10.125 = 42.525 becomes 42.53 at precision 2.
                    newPlatnosc.KwotaPlatnosci = decimal.Round(newPlatnosc.KursWalutyDokumentu.ZnormalizujKurs() * ((ObiektyBiznesowe.IObiektBiznesowy<DokumentDS>)b).Dane.KwotaDoZaplaty, (int)newPlatnosc.Waluta().Precyzja, MidpointRounding.AwayFromZero);
                }
            }
            else
            {
                var newPlatnosc = ((InsERT.Moria.Dokumenty.Logistyka.IPlatnosciNaDokumencie)b.Platnosci).DodajPlatnoscNatychmiastowa(f, ((ObiektyBiznesowe.IObiektBiznesowy<DokumentDS>)b).Dane.KwotaDoZaplaty);
                if (d.Currency != "PLN")
                {

                    newPlatnosc.KwotaDokumentu = ((ObiektyBiznesowe.IObiektBiznesowy<DokumentDS>)b).Dane.KwotaDoZaplaty;
                    newPlatnosc.KwotaPlatnosci = decimal.Round(newPlatnosc.KursWalutyDokumentu.ZnormalizujKurs() * ((ObiektyBiznesowe.IObiektBiznesowy<DokumentDS>)b).Dane.KwotaDoZaplaty, (int)newPlatnosc.Waluta().Precyzja, MidpointRounding.AwayFromZero);
                }
            }

        }

        void CreateDocumentPayments(DokumentZK a, IDokumentSprzedazy b, Invoice d)
        {
            // A null flag is treated as false, so payments are added unless the flag is explicitly
            // true.
            if (a.PosiadaAspektFinansowy.GetValueOrDefault())
                return;

            // Fetched once so that every foreign-currency payment below uses the same system
            // currency.
            var parametryWalut = ((Uchwyt)Conn).PodajObiektTypu<IParametryWalut>();

            // Prepayments, cash and deferred amounts are added in three separate passes. An entry
            // with several positive amounts is added once per matching pass, each time with its
            // KwotaPlatnosci.
            foreach (var item in a.PlatnosciDokumentow.Where(x => x.KwotaPrzedplaty > 0).ToList())
            {
                var platnosc = ((IPlatnosciNaDokumencie)b.Platnosci).DodajPrzedplate(item.PozycjaHarmonogramuRozrachunku, item.KwotaPlatnosci);
                if (d.Currency != "PLN")
                {
                    SetNewPlatnosc(item, platnosc, parametryWalut.WalutaSystemowa);
                }
            }

            foreach (var item in a.PlatnosciDokumentow.Where(x => x.KwotaGotowki > 0).ToList())
            {
                var platnosc = ((IPlatnosciNaDokumencie)b.Platnosci).DodajPlatnoscNatychmiastowa(item.FormaPlatnosci, item.KwotaPlatnosci);
                if (d.Currency != "PLN")
                {
                    SetNewPlatnosc(item, platnosc, parametryWalut.WalutaSystemowa);
                }
            }

            // Deferred payments get no currency adjustment, and TerminDni must be set or .Value
            // throws.
            foreach (var item in a.PlatnosciDokumentow.Where(x => x.KwotaDoZaplaty > 0).ToList())
            {
                ((IPlatnosciNaDokumencie)b.Platnosci).DodajPlatnoscOdroczona(item.KwotaPlatnosci, item.TerminDni.Value);
            }
        }
            
    }
}
