/*
 * Customer search request with candidate keys such as Mail, Nip, Symbol, Telefon and Nazwa. Szukaj
 * defaults to the SearchType value 0, and the strings start empty.
 */
using lormeVan.Set.Kontrahent;

namespace calbetro.SharedCode.webAPI.Customer
{
	public class SearchDto
	{
		public string SessionId { get; set; } = string.Empty;

		public string Mail { get; set; } = string.Empty;

		public string Nip { get; set; } = string.Empty;

		public string Symbol { get; set; } = string.Empty;

		public string Telefon { get; set; } = string.Empty;

		public string Nazwa { get; set; } = string.Empty;

		public SearchType Szukaj { get; set; }

		public bool WithOutPhone { get; set; }

		public bool SearchAll { get; set; }

		public bool AlwaysAddPerson { get; set; }

		public string PersonSymbol { get; set; } = string.Empty;

		public int FirmaId { get; set; }
	}
}
