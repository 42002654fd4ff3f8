/*
 * Outcome of a phone request, with Msg starting empty.
 */
namespace calbetro.SharedCode.webAPI.Customer
{
	public class PhoneResponseDto
	{
		public bool Result { get; set; }

		public int Id { get; set; }

		public string Msg { get; set; } = string.Empty;
	}
}
