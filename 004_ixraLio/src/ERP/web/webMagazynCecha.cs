/*
 * Describes warehouse stock as XML elements. webMagazynCecha holds one warehouse's quantities as
 * text, and cmagazyn wraps a list of them under a cmagazyn root.
 */
namespace ixraLio.ERP.web
{
	using System;
	using System.Collections;
	using System.Xml.Serialization;

	///<summary>
	///webMagazynCecha
	///</summary>
	public class webMagazynCecha
	{
		/// <summary>
		/// Magazyn
		/// </summary>
		private string magazyn;

		/// <summary>
		/// Ilosc
		/// </summary>
		private string ilosc;

		/// <summary>
		/// Stan
		/// </summary>
		private string stan;

		/// <summary>
		/// Rezerwacja
		/// </summary>
		private string rezerwacja;

		/// <summary>
		/// Nullable, so a missing shop warehouse id can be told apart from 0 when read back.
		/// </summary>
		private int? shopWarehouseId;

		private string kod;

		private bool mag_Glowny;

		/// <summary>
		/// Magazyn
		/// </summary>
		[XmlElement("magazyn")]
		public string Magazyn
		{
			get { return this.magazyn; }
			set { this.magazyn = value; }
		}

		/// <summary>
		/// Ilosc
		/// </summary>
		[XmlElement("ilosc")]
		public string Ilosc
		{
			get { return this.ilosc; }
			set { this.ilosc = value; }
		}

		/// <summary>
		/// Stan
		/// </summary>
		[XmlElement("Stan")]
		public string Stan
		{
			get { return this.stan; }
			set { this.stan = value; }
		}

		/// <summary>
		/// Rezerwacja
		/// </summary>
		[XmlElement("rezerwacja")]
		public string Rezerwacja
		{
			get { return this.rezerwacja; }
			set { this.rezerwacja = value; }
		}

		/// <summary>
		/// Element names here mix case, such as Stan and ShopWarehouseId beside ilosc and kod, and
		/// readers must match them exactly.
		/// </summary>
		[XmlElement("ShopWarehouseId")]
		public int? ShopWarehouseId
		{
			get { return this.shopWarehouseId; }
			set { this.shopWarehouseId = value; }
		}

		[XmlElement("kod")]
		public string Kod
		{
			get { return this.kod; }
			set { this.kod = value; }
		}

		[XmlElement("mag_Glowny")]
		public bool Mag_Glowny
		{
			get { return this.mag_Glowny; }
			set { this.mag_Glowny = value; }
		}
	}

	///<summary>
	///cmagazyn
	///</summary>
	[XmlRoot("cmagazyn")]
	[Serializable()]
	public class cmagazyn
	{
		private ArrayList magazyny = new ArrayList();
		/// <summary>
		/// Each item becomes a magazyn element that itself contains a magazyn child holding the
		/// warehouse name, so the name nests as magazyn inside magazyn.
		/// </summary>
		[XmlArray("magazyny"), XmlArrayItem("magazyn", typeof(ixraLio.ERP.web.webMagazynCecha))]
		public ArrayList Magazyny
		{
			get { return magazyny; }
			// Assigning appends the value as one item rather than replacing the list.
			set { magazyny.Add(value); }
		}
	}
}
