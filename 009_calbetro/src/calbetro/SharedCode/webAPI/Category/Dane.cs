/*
 * Category payload carried in DataDto.dane. The constructor sets IdProgramu to 1 and the other
 * numbers to zero, and the string properties start empty through their initializers.
 */
namespace calbetro.SharedCode.webAPI.Category
{
	public class Dane
	{
		public int Id { get; set; }

		public string Nazwa { get; set; } = string.Empty;

		public int IdUstawienia { get; set; }

		public int IdProgramu { get; set; }

		public string ConnString { get; set; } = string.Empty;

		public int Towar { get; set; }

		public bool NowyAlgorytm { get; set; }

		public long KategoriaSklepowa { get; set; }

		public Dane()
		{
			Id = 0;
			NowyAlgorytm = false;
			Nazwa = string.Empty;
			IdUstawienia = 0;
			IdProgramu = 1;
			Towar = 0;
			KategoriaSklepowa = 0L;
		}
	}
}
