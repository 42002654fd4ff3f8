/*
 * Describes one product picture for XML serialization. Plik, Domyslne and Data become the plik,
 * domyslne and data attributes, all empty by default and stored as given without conversion.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.Action
{
	public class zdjecie
	{
		private string plik = string.Empty;
		private string domyslne = string.Empty;
		private string data = string.Empty;

		public zdjecie(){}

		[XmlAttribute("plik")]
		public string Plik
		{
			get{return this.plik;}
			set{this.plik = value;}
		}

		[XmlAttribute("domyslne")]
		public string Domyslne
		{
			get{return this.domyslne;}
			set{this.domyslne = value;}
		}

		[XmlAttribute("data")]
		public string Data
		{
			get{return this.data;}
			set{this.data = value;}
		}
	}
}
