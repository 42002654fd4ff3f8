/*
 * Customer lookup result with ids for the customer and its addresses. IsError starts false and the
 * strings start empty.
 */
namespace calbetro.SharedCode.webAPI.Customer
{
	public class FoundDto
	{
		public int Id { get; set; }

		public bool IsError { get; set; }

		public int AddressId { get; set; }

		public int DeliveryAddressId { get; set; }

		public string Symbol { get; set; } = string.Empty;

		public string NIP { get; set; } = string.Empty;

		public string Msg { get; set; } = string.Empty;
	}
}
