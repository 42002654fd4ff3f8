/*
 * Holds one product record in private fields behind plain get/set properties, which store values
 * as given with no checks or conversions.
 */
namespace ixraLio.objekty.AB
{
	public class produkt
	{
		//ABC
		private string kod;
		private string pn;
		private string nazwa;
		private string stan;
		/// <summary>
		/// The three decimal prices default to 0, while the five strings default to null until they
		/// are set.
		/// </summary>
		private decimal netto;
		private decimal brutto;
		private decimal srp;
		private string ilosc;

		public string Kod
		{
			get{return kod;}
			set{this.kod = value;}
			}

		public string PN
		{
			get{return pn;}
			set{this.pn = value;}
		}
		public string Nazwa
		{
			get{return nazwa;}
			set{this.nazwa = value;}
		}

		public string Stan
		{
			get{return stan;}
			set{this.stan = value;}
		}

		public decimal Netto
		{
			get{return this.netto;}
			set{this.netto = value;}
		}
		public decimal Brutto
		{
			get{return this.brutto;}
			set{this.brutto = value;}
		}
		public decimal SRP
		{
			get{return this.srp;}
			set{this.srp = value;}
		}
		public string Ilosc
		{
			get{return this.ilosc;}
			set{this.ilosc = value;}
		}
	}
}
