/*
 * Copies a document payment's amounts onto another payment, converting the payment amount into the
 * payment's currency, and looks up a document category by id through the connection. The payment
 * currency comes from the payment form, else from the schedule item's settlement, else the base
 * currency. Each converted amount is rounded away from zero to that currency's precision. A failed
 * category lookup stores the exception message in ErrMsg and returns null.
 */
using System;
using System.Linq;
using InsERT.Moria.ModelDanych;

namespace InvoicePrinting
{
    partial class InvoicePrinter : lormeVan.Set.Faktury.IFaktura
    {
        private void CopyPaymentAmounts(InsERT.Moria.ModelDanych.PlatnoscDokumentu source, InsERT.Moria.ModelDanych.PlatnoscDokumentu target, InsERT.Moria.ModelDanych.Waluta baseCurrency)
        {
            target.KwotaDokumentu = source.KwotaDokumentu;

            var paymentCurrency = baseCurrency;
            if (target.FormaPlatnosci != null && target.FormaPlatnosci.Waluta != null)
            {
                paymentCurrency = target.FormaPlatnosci.Waluta;
            }
            else if (target.PozycjaHarmonogramuRozrachunku != null && target.PozycjaHarmonogramuRozrachunku.Rozrachunek != null && target.PozycjaHarmonogramuRozrachunku.Rozrachunek.Waluta != null)
            {
                paymentCurrency = target.PozycjaHarmonogramuRozrachunku.Rozrachunek.Waluta;
            }

            var documentCurrency = target.Dokument.Waluta;


            // When the currencies match, the source payment amount is copied unchanged with no
            // rounding.
            if (paymentCurrency.Id == documentCurrency.Id)
            {
                target.KwotaPlatnosci = source.KwotaPlatnosci;
            }
            else if (documentCurrency.Id == baseCurrency.Id)
            {
                // The document is already in base currency, so the target's own normalized rate
                // divides it; e.g. 100 at rate 4 gives 25.
                target.KwotaPlatnosci = decimal.Round(target.KwotaDokumentu / target.KursWalutyDokumentu.ZnormalizujKurs(), (int)paymentCurrency.Precyzja, MidpointRounding.AwayFromZero);
            }
            else if (paymentCurrency.Id == baseCurrency.Id)
            {
                target.KwotaPlatnosci = decimal.Round(target.KwotaDokumentu * target.Dokument.KursWalutyDokumentu.ZnormalizujKurs(), (int)paymentCurrency.Precyzja, MidpointRounding.AwayFromZero);
            }
            else
            {
                // Neither currency is base: the document rate first gives a base amount rounded to
                // document precision, which the payment rate then divides.
                var pos = decimal.Round(target.KwotaDokumentu * target.Dokument.KursWalutyDokumentu.ZnormalizujKurs(), (int)documentCurrency.Precyzja, MidpointRounding.AwayFromZero);
                target.KwotaPlatnosci = decimal.Round(pos / target.KursWalutyDokumentu.ZnormalizujKurs(), (int)paymentCurrency.Precyzja, MidpointRounding.AwayFromZero);
            }
        }

        private InsERT.Moria.ModelDanych.KategoriaDokumentu FindCategory(int categoryId)
        {
            InsERT.Moria.ModelDanych.KategoriaDokumentu result = null;
            try
            {
                InsERT.Moria.Dokumenty.Logistyka.IKategorieDokumentow kat = ((InsERT.Moria.Sfera.Uchwyt)Conn).PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKategorieDokumentow>();
                var n1 = kat.Dane.Wszystkie();
                var n2 = n1.Where(k => k.Id == categoryId);
                // Stays null when no category has the id.
                var nn = n2.FirstOrDefault();
                if (nn != null)
                {
                    result = nn;
                }
            }
            catch (Exception e)
            {
                result = null;
                ErrMsg = e.Message;
            }
            return result;
        }
    }
}
