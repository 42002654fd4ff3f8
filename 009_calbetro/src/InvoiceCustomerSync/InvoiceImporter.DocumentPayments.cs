/*
 * Builds the payment entries of a sales document. AddInvoicePayments adds a single payment for the
 * whole amount due: a deferred plan or an immediate payment, depending on the payment form's type.
 * For non-PLN invoices it also sets the document currency and recalculates the payment amount from
 * the payment's normalized exchange rate. ConvertDocumentPayments copies prepayments, immediate
 * payments and deferred payments from a source document, but only when that document has no
 * financial aspect.
 */
using System;
using calbetro.Connection;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Klienci;
using lormeVan.Set.Faktury;

namespace InvoiceCustomerSync
{
    using System.Linq;
    using InsERT.Moria.Dokumenty.Logistyka;
    using InsERT.Moria.Sfera;
    using InsERT.Moria.Waluty;

    partial class InvoiceImporter : IFaktura
    {
        void AddInvoicePayments(DokumentZK dokument, IDokumentSprzedazy bDokument, Invoice element, FormaPlatnosci formaPlatnosci)
        {
            if(element.Currency != "PLN")
            {
                // This runs before any payment is added. For PLN invoices the document keeps
                // whatever currency it already has.
                bDokument.Dane.Waluta = ResolveCurrency(element.Currency);
            }
            
            if (formaPlatnosci.TypPlatnosci.Odroczony == true)
            {
                //plan platnosci dla przelewu
                var del = bDokument.Platnosci.DodajPlatnoscOdroczona(formaPlatnosci, bDokument.Dane.KwotaDoZaplaty);
                if (element.Currency != "PLN")
                {
                    // Only the first entry of the plan returned by the call above is adjusted.
                    var plat = del.FirstOrDefault();
                    plat.KwotaDokumentu = bDokument.Dane.KwotaDoZaplaty;
                    // The amount is the normalized rate times the amount due, rounded to the
                    // currency's precision. For example, with rate 4.25, amount 10.01 and
                    // precision 2, 42.5425 becomes 42.54, while a midpoint such as 42.545 rounds
                    // away from zero to 42.55.
                    plat.KwotaPlatnosci = Math.Round(plat.KursWalutyDokumentu.ZnormalizujKurs() * (bDokument.Dane.KwotaDoZaplaty * 1), plat.Waluta().Precyzja, MidpointRounding.AwayFromZero);
                }

            }
            else
            {
                var pltn = bDokument.Platnosci.DodajPlatnoscNatychmiastowa(formaPlatnosci, bDokument.Dane.KwotaDoZaplaty);
                if (element.Currency != "PLN")
                {
                    pltn.KwotaDokumentu = bDokument.Dane.KwotaDoZaplaty;
                    pltn.KwotaPlatnosci = Math.Round(pltn.KursWalutyDokumentu.ZnormalizujKurs() * bDokument.Dane.KwotaDoZaplaty, pltn.Waluta().Precyzja, MidpointRounding.AwayFromZero);
                }

            }
        }

        void ConvertDocumentPayments(DokumentZK inputDocument, IDokumentSprzedazy convertedDocument, Invoice element)
        {
            // A null flag is treated as having no financial aspect, so the payments are copied.
            if (!(inputDocument.PosiadaAspektFinansowy ?? false))
            {
                var parametryWalut = ((Uchwyt)Conn).PodajObiektTypu<IParametryWalut>();
                var baseCurrency = parametryWalut.WalutaSystemowa;

                // create prepayment
                foreach (var platnoscDokumentu in inputDocument.PlatnosciDokumentow.Where(p => p.PozycjaHarmonogramuRozrachunku?.TerminDni == null).ToList())
                {
                    // The filter accepts entries with no schedule item as well as entries whose
                    // item has no term. The loop below uses the same condition.
                    var paymentFundId = platnoscDokumentu.PozycjaHarmonogramuRozrachunku;
                    var prepayment = convertedDocument.Platnosci.DodajPrzedplate(paymentFundId, platnoscDokumentu.KwotaPlatnosci);
                    if (element.Currency != "PLN")
                    {
                        InitializePayment(platnoscDokumentu, prepayment, baseCurrency);
                    }
                }

                // create natūral payments
                foreach (var platnoscDokumentu in inputDocument.PlatnosciDokumentow
                    .Where(p => p.StatusPlatnosci == StatusPlatnosci.Natychmiast && p.PozycjaHarmonogramuRozrachunku?.TerminDni == null)
                    .ToList())
                {
                    var formaPodstawowa = platnoscDokumentu.FormaPlatnosci;
                    var platnoscNatychmiastowa =
                        convertedDocument.Platnosci.DodajPlatnoscNatychmiastowa(formaPodstawowa, platnoscDokumentu.KwotaPlatnosci);

                    if (element.Currency != "PLN")
                    {
                        InitializePayment(platnoscDokumentu, platnoscNatychmiastowa, baseCurrency);
                    }
                }

                // create postponed payments
                foreach (var platnoscDokumentu in inputDocument.PlatnosciDokumentow.Where(p => p.TerminDni != null).ToList())
                {
                    // Only entries with their own TerminDni are matched, so the cast never sees
                    // null. Unlike the other loops, these payments get no currency initialization.
                    convertedDocument.Platnosci.DodajPlatnoscOdroczona(platnoscDokumentu.KwotaPlatnosci, (int)platnoscDokumentu.TerminDni);
                }
            }
        }
    }
}
