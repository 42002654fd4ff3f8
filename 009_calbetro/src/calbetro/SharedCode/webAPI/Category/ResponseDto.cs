/*
 * Outcome of a category call, with Msg and Name starting empty rather than null.
 */
namespace calbetro.SharedCode.webAPI.Category
{
	public class ResponseDto
	{
		public bool Result { get; set; }

		public int Id { get; set; }

		public string Msg { get; set; } = string.Empty;

		public string Name { get; set; } = string.Empty;
	}
}
