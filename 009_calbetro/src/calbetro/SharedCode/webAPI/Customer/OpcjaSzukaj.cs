/*
 * Address search filters, with KodPocztowy and UlicaLokal both starting empty.
 */
namespace calbetro.SharedCode.webAPI.Customer
{
	public class OpcjaSzukaj
	{
		public string KodPocztowy { get; set; } = string.Empty;

		public string UlicaLokal { get; set; } = string.Empty;
	}
}
