/*
 * Customer request carrying identifiers such as NIP, REGON and PESEL, VIES check data, contact
 * details, delivery and billing addresses, and behaviour flags. Field initializers run before the
 * constructor body, so where both set a property, a new instance holds the constructor's value.
 */
using lormeVan.Set.Kontrahent;

namespace calbetro.SharedCode.webAPI.Customer
{
	public class DataDto
	{
		/// <summary>
		/// Has no initializer and is not set by the constructor, so Ustawienia starts null.
		/// </summary>
		public Opcja Ustawienia { get; set; }

		public string SessionId { get; set; } = string.Empty;

		public int Id { get; set; }

		public string ConnStr { get; set; } = string.Empty;

		public bool AktualizujTelefonZawszeJakoPodstawowy { get; set; }

		public bool AddressWithOutAPI { get; set; }

		public bool SearchAll { get; set; }

		public bool WyszukajPoSymbolu { get; set; }

		public bool VeriefiedVIES { get; set; }

		public string NIPVIES { get; set; } = string.Empty;

		public string ISOVIES { get; set; } = string.Empty;

		public string Symbol { get; set; } = string.Empty;

		public string NIP { get; set; } = string.Empty;

		public string REGON { get; set; } = string.Empty;

		public string PESEL { get; set; } = string.Empty;

		public string Firma { get; set; } = string.Empty;

		public string Imie { get; set; } = string.Empty;

		public string Nazwisko { get; set; } = string.Empty;

		public string Mail { get; set; } = string.Empty;

		public string Telefon { get; set; } = string.Empty;

		public string TelefonDostawa { get; set; } = string.Empty;

		/// <summary>
		/// Delivery and Billing start as new Adres instances rather than null.
		/// </summary>
		public Adres Delivery { get; set; } = new Adres();

		public Adres Billing { get; set; } = new Adres();

		public bool CzyFirma { get; set; }

		public bool CzyAdresDostawy { get; set; }

		public string Kraj { get; set; } = string.Empty;

		/// <summary>
		/// The constructor later sets Waluta to empty, so a new instance starts with an empty
		/// Waluta, not "PLN".
		/// </summary>
		public string Waluta { get; set; } = "PLN";

		public string LoginAllegro { get; set; } = string.Empty;

		public int FirmaId { get; set; }

		public bool DostawcaOdbiorca { get; set; }

		public int CennikKontrahenta { get; set; }

		/// <summary>
		/// Defaults to -1, the only numeric property here with a nonzero default, and the
		/// constructor leaves it unchanged.
		/// </summary>
		public int AddCustomerKSEF { get; set; } = -1;

		public bool SymbolAutoSubiekt { get; set; }

		public bool AlwaysAddPerson { get; set; }

		public bool ChangeEmail { get; set; }

		public bool ChangeEmailAsDefualtToContact { get; set; }

		public bool UzyjMiejsceUzyciaKontaktu { get; set; }

		public bool UstawAdresEmailJakoDomyslnyDlaWysylkiDokumentow { get; set; }

		public DataDto()
		{
			CennikKontrahenta = 0;
			DostawcaOdbiorca = false;
			Mail = string.Empty;
			Nazwisko = string.Empty;
			Imie = string.Empty;
			Firma = string.Empty;
			PESEL = string.Empty;
			REGON = string.Empty;
			NIP = string.Empty;
			Waluta = string.Empty;
			LoginAllegro = string.Empty;
			CzyAdresDostawy = false;
			CzyFirma = false;
			SymbolAutoSubiekt = false;
			ChangeEmailAsDefualtToContact = false;
			ChangeEmail = false;
		}
	}
}
