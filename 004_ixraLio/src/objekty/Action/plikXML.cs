/*
 * Defines the root katalog element of an XML catalog. Its three ArrayLists become the producenci,
 * produkty and GrupyTowarowe elements, whose items are written as producent, produkt and
 * GrupaGlowna elements.
 */
using System.Xml.Serialization;
using System;
using System.Collections;


namespace ixraLio.objekty.Action
{
	[Serializable(), XmlRoot("katalog")]
	public class plikXML
	{
		/// <summary>
		/// Items must be of the type named in each XmlArrayItem; an item of any other type makes
		/// XmlSerializer fail when writing.
		/// </summary>
		private ArrayList producenci = new ArrayList();
		private ArrayList produkty = new ArrayList();	
		private ArrayList grupyTowarowe = new ArrayList();

		public plikXML(){}

		//Producenci
		[XmlArray("producenci"), XmlArrayItem("producent",typeof(producent))]
		public ArrayList Producenci
		{
			get{return this.producenci;}
			set{this.producenci = value;}
		}

		//Produkty
		[XmlArray("produkty"),XmlArrayItem("produkt",typeof(produkt))]
		public ArrayList Produkty
		{
			get{return this.produkty;}
			set{this.produkty = value;}
		}

		//Grupy
		[XmlArray("GrupyTowarowe"),XmlArrayItem("GrupaGlowna",typeof(kategoria))]
		public ArrayList GrupyTowarowe
		{
			get{return this.grupyTowarowe;}
			set{this.grupyTowarowe = value;}
		}
	}
}
