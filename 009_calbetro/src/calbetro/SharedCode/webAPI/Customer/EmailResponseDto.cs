/*
 * Outcome of an email call, with Msg starting empty.
 */
namespace calbetro.SharedCode.webAPI.Customer
{
	public class EmailResponseDto
	{
		public bool Result { get; set; }

		public int Id { get; set; }

		public string Msg { get; set; } = string.Empty;
	}
}
