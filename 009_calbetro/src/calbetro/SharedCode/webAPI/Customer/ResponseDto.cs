/*
 * Outcome of a customer call, holding the customer id, the main and delivery address ids and
 * flags, Symbol, Msg and EventID.
 */
namespace calbetro.SharedCode.webAPI.Customer
{
	public class ResponseDto
	{
		public bool Result { get; set; }

		public int Id { get; set; }

		public int AddressId { get; set; }

		public int DeliveryAddressId { get; set; }

		public bool IsDeliveryAddress { get; set; }

		public bool IsMainAddress { get; set; }

		public string Msg { get; set; } = string.Empty;

		public string Symbol { get; set; } = string.Empty;

		public int EventID { get; set; }
	}
}
