/*
 * Address lookup result in which Address starts as a new Adresy, not null.
 */
using lormeVan.Set.Kontrahent;

namespace calbetro.SharedCode.webAPI.Customer
{
	public class FoundAddressResponseDto
	{
		public bool Result { get; set; }

		public string Msg { get; set; } = string.Empty;

		public Adresy Address { get; set; } = new Adresy();
	}
}
