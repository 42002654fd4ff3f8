/*
 * Holds one produkt element. Each property is read from the child element with the same name.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.LegSanit.DuzyXML
{


	[XmlType(AnonymousType = true)]
	public partial class produktyProdukt
	{

		private string markaField;

		private string nazwaField;

		private string kodField;

		private string katalogField;

		private string eANField;

		/// <summary>
		/// stan and both prices are decimals parsed in XML number format. 4.5 is accepted, while
		/// 4,5 or an empty element fails the whole deserialization.
		/// </summary>
		private decimal stanField;

		private string jmField;

		private decimal cena_katalogowaField;

		/// <summary>
		/// The discount is kept as raw text, so nothing is parsed or validated during
		/// deserialization. The same holds for vat.
		/// </summary>
		private string rabatField;

		/// <summary>
		/// A missing element leaves a decimal at 0, so a zero purchase price may mean the value was
		/// absent from the file.
		/// </summary>
		private decimal cena_zakupuField;

		private string vatField;

		public string marka
		{
			get
			{
				return markaField;
			}
			set
			{
				markaField = value;
			}
		}

		public string nazwa
		{
			get
			{
				return nazwaField;
			}
			set
			{
				nazwaField = value;
			}
		}

		public string kod
		{
			get
			{
				return kodField;
			}
			set
			{
				kodField = value;
			}
		}

		public string katalog
		{
			get
			{
				return katalogField;
			}
			set
			{
				katalogField = value;
			}
		}

		public string EAN
		{
			get
			{
				return eANField;
			}
			set
			{
				eANField = value;
			}
		}

		public decimal stan
		{
			get
			{
				return stanField;
			}
			set
			{
				stanField = value;
			}
		}

		public string jm
		{
			get
			{
				return jmField;
			}
			set
			{
				jmField = value;
			}
		}

		public decimal cena_katalogowa
		{
			get
			{
				return cena_katalogowaField;
			}
			set
			{
				cena_katalogowaField = value;
			}
		}

		public string rabat
		{
			get
			{
				return rabatField;
			}
			set
			{
				rabatField = value;
			}
		}

		public decimal cena_zakupu
		{
			get
			{
				return cena_zakupuField;
			}
			set
			{
				cena_zakupuField = value;
			}
		}

		public string vat
		{
			get
			{
				return vatField;
			}
			set
			{
				vatField = value;
			}
		}
	}

}
