/*
 * Customer option settings carried in DataDto.Ustawienia. The constructor restates the false and
 * zero defaults and does not touch DefaultCurency, so it keeps "PLN".
 */
namespace calbetro.SharedCode.webAPI.Customer
{
	public class Opcja
	{
		public bool NieZaznaczajJakoDetalJesliNIPPusty { get; set; }

		public bool pustyNipDetal { get; set; }

		public int Pracownik { get; set; }

		public string PracownikName { get; set; } = string.Empty;

		public bool nowyDetal { get; set; }

		public bool czyNIPEU { get; set; }

		public string DefaultReport { get; set; } = string.Empty;

		public string DefaultCurency { get; set; } = "PLN";

		public int PoziomCeny { get; set; }

		public int GiftCard { get; set; }

		public int FormaPlatnosci { get; set; }

		public int Grupa { get; set; }

		public decimal dbWersja { get; set; }

		public bool FirstName { get; set; }

		public bool CustomerField { get; set; }

		public bool OnlyCompany { get; set; }

		public Opcja()
		{
			PracownikName = string.Empty;
			CustomerField = false;
			FirstName = false;
			czyNIPEU = false;
			nowyDetal = false;
			pustyNipDetal = false;
			NieZaznaczajJakoDetalJesliNIPPusty = false;
			// This chained assignment sets Pracownik to 0, and that value flows out to PoziomCeny,
			// Grupa and FormaPlatnosci.
			FormaPlatnosci = (Grupa = (PoziomCeny = (Pracownik = 0)));
		}
	}
}
