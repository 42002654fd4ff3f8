/*
 * Outcome of an address call, with Msg and Symbol starting empty.
 */
namespace calbetro.SharedCode.webAPI.Customer
{
	public class AddressResponseDto
	{
		public bool Result { get; set; }

		public int Id { get; set; }

		public int EventID { get; set; }

		public string Msg { get; set; } = string.Empty;

		public string Symbol { get; set; } = string.Empty;
	}
}
