/*
 * Copies a payment's document amount onto a target payment and works out its payment-currency
 * amount from exchange rates. It also looks up a document category by id through the connection's
 * business-object data. The lookup signals failure by returning null and setting ErrMsg.
 */
using System;
using System.Linq;
using lormeVan.Set.Faktury;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
namespace InvoiceCustomerSync
{
	internal partial class InvoiceImporter : lormeVan.Set.Faktury.IFaktura
	{
		private void CopyPaymentAmounts(PlatnoscDokumentu source, PlatnoscDokumentu target, Waluta baseCurrency)
		{
			target.KwotaDokumentu = source.KwotaDokumentu;
			// The payment currency defaults to baseCurrency; the payment form's currency wins,
			// then the settlement's currency.
			Waluta paymentCurrency = baseCurrency;
			if (target.FormaPlatnosci != null && target.FormaPlatnosci.Waluta != null)
			{
				paymentCurrency = target.FormaPlatnosci.Waluta;
			}
			else if (target.PozycjaHarmonogramuRozrachunku != null &&
				target.PozycjaHarmonogramuRozrachunku.Rozrachunek != null &&
				target.PozycjaHarmonogramuRozrachunku.Rozrachunek.Waluta != null)
			{
				paymentCurrency = target.PozycjaHarmonogramuRozrachunku.Rozrachunek.Waluta;
			}
			
			Waluta documentCurrency = target.Dokument.Waluta;

			// With equal currencies the source amount is copied unchanged; every other branch
			// converts KwotaDokumentu with normalized rates and rounds away from zero to the
			// target currency's precision.
			if (paymentCurrency.Id == documentCurrency.Id)
			{
				target.KwotaPlatnosci = source.KwotaPlatnosci;
			}
			else if (documentCurrency.Id == baseCurrency.Id)
			{
				// A document in base currency is divided by the payment's own rate, e.g. 100 at
				// rate 4 gives 25.
				target.KwotaPlatnosci = Decimal.Round(target.KwotaDokumentu / target.KursWalutyDokumentu.ZnormalizujKurs(), (Int32)paymentCurrency.Precyzja, MidpointRounding.AwayFromZero);
			}
			else if (paymentCurrency.Id == baseCurrency.Id)
			{
				target.KwotaPlatnosci = Decimal.Round(target.KwotaDokumentu * target.Dokument.KursWalutyDokumentu.ZnormalizujKurs(), (Int32)paymentCurrency.Precyzja, MidpointRounding.AwayFromZero);
			}
			else
			{
				// With neither currency the base, the amount is first multiplied by the document's
				// rate and rounded at the document currency's precision, then divided by the
				// payment's rate.
				Decimal documentAmount = Decimal.Round(target.KwotaDokumentu * target.Dokument.KursWalutyDokumentu.ZnormalizujKurs(), (Int32)documentCurrency.Precyzja, MidpointRounding.AwayFromZero);
				target.KwotaPlatnosci = Decimal.Round(documentAmount / target.KursWalutyDokumentu.ZnormalizujKurs(), (Int32)paymentCurrency.Precyzja, MidpointRounding.AwayFromZero);
			}
		}
		
		private KategoriaDokumentu GetDocumentCategory(Int32 id)
		{
			KategoriaDokumentu result = null;
			KategoriaDokumentu found = null;
			try
			{
				// Scans all categories and keeps the first whose Id matches; with no match the
				// result stays null.
				found =
					((IDane<KategoriaDokumentu>)((IObiektyBiznesowe<KategoriaDokumentu, IKategorieDokumentowDane>)((Uchwyt)Conn).
			    PodajObiektTypu<IKategorieDokumentow>()).Dane).Wszystkie().Where(
						kategoria =>
						kategoria.Id == id)
					.FirstOrDefault();
				
				if (found != null)
				{
					result = found;
				}
			}
			catch (Exception ex)
			{

				// A failure also returns null, so only ErrMsg tells it apart from a missing
				// category.
				result = null;
				this.ErrMsg = ex.Message;
			}
			finally
			{
				found = null;
			}
			
			return result;
		}
	}
}
