/*
 * Address search request in which Typ defaults to TypAdresu.glowny and Opcja starts null.
 */
using lormeVan.Set.Kontrahent;

namespace calbetro.SharedCode.webAPI.Customer
{
	public class SearchAddressDataDto
	{
		public string SessionId { get; set; } = string.Empty;

		public TypAdresu Typ { get; set; } = TypAdresu.glowny;

		public int Kontrahent { get; set; }

		public OpcjaSzukaj Opcja { get; set; }
	}
}
