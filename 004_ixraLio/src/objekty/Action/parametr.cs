/*
 * Carries one technical parameter for XML serialization, with each of its five strings written as
 * an attribute of the same lowercase name. All start empty rather than null, so a new instance
 * writes every attribute.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.Action
{
	public class parametr
	{
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create instances when
		/// reading XML.
		/// </summary>
		public parametr(){}
		private string	nazwa = string.Empty;
		private string opis = string.Empty;
		private string jm =	string.Empty;
		private string typ = string.Empty;
		private string pole = string.Empty;

		[XmlAttribute("nazwa")]
		public string Nazwa
		{
			get{return this.nazwa;}
			set{this.nazwa = value;}
		}

		[XmlAttribute("opis")]
		public string Opis	
		{
			get{return this.opis;}
			set{this.opis = value;}
		}

		[XmlAttribute("jm")]
		public string JM
		{
			get{return this.jm;}
			set{this.jm = value;}
		}

		[XmlAttribute("typ")]
		public string Typ
		{
			get{return this.typ;}
			set{this.typ = value;}
		}

		[XmlAttribute("pole")]
		public string Pole
		{
			get{return this.pole;}
			set{this.pole = value;}
		}
	}
}
