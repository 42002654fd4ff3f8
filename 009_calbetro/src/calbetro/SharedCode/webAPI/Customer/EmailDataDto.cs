/*
 * Email request for an address and a contractor. CzyPodstawowy defaults to true, while
 * AktualizujMailZawszeJakoPodstawowy starts false.
 */
namespace calbetro.SharedCode.webAPI.Customer
{
	public class EmailDataDto
	{
		public int IdAdresu { get; set; }

		public int IdKontrahenta { get; set; }

		public string SessionId { get; set; } = string.Empty;

		public string Mail { get; set; } = string.Empty;

		public string Nazwa { get; set; } = string.Empty;

		public bool CzyPodstawowy { get; set; } = true;

		public bool AktualizujMailZawszeJakoPodstawowy { get; set; }
	}
}
