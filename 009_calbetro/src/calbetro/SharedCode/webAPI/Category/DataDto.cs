/*
 * Category request in which dane starts as a new Dane, so its defaults apply.
 */
namespace calbetro.SharedCode.webAPI.Category
{
	public class DataDto
	{
		public string SessionId { get; set; } = string.Empty;

		public Dane dane { get; set; } = new Dane();

		public int Cecha { get; set; }
	}
}
