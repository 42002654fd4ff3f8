/*
 * Address request for the contractor id in Kontrahent. Typ defaults to TypAdresu.glowny, and
 * Address has no initializer, so it starts null.
 */
using lormeVan.Set.Kontrahent;

namespace calbetro.SharedCode.webAPI.Customer
{
	public class AddressDataDto
	{
		public int Kontrahent { get; set; }

		public Adres Address { get; set; }

		public bool AlwaysAddNewDeliveryAddress { get; set; }

		public string SessionId { get; set; } = string.Empty;

		public TypAdresu Typ { get; set; } = TypAdresu.glowny;

		public bool AddressWithOutAPI { get; set; }
	}
}
