/*
 * Phone request for an address and a contractor. Unlike in EmailDataDto, CzyPodstawowy here
 * defaults to false, and RodzajTelefonu defaults to 0.
 */
namespace calbetro.SharedCode.webAPI.Customer
{
	public class PhoneDataDto
	{
		public bool AktualizujTelefonZawszeJakoPodstawowy { get; set; }

		public int IdAdresu { get; set; }

		public int IdKontrahenta { get; set; }

		public string SessionId { get; set; } = string.Empty;

		public string Numer { get; set; } = string.Empty;

		public string Nazwa { get; set; } = string.Empty;

		public int RodzajTelefonu { get; set; }

		public bool CzyPodstawowy { get; set; }
	}
}
