/*
 * Outcome of an employer call, with Msg and Symbol starting empty.
 */
namespace calbetro.SharedCode.webAPI.Customer
{
	public class EmployerResponseDto
	{
		public bool Result { get; set; }

		public int Id { get; set; }

		public string Msg { get; set; } = string.Empty;

		public string Symbol { get; set; } = string.Empty;
	}
}
