/*
 * Describes one subgroup for XML serialization, with Id and Nazwa written as the id and nazwa
 * attributes and both empty by default.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.Action
{
	public class podkategoria
	{
		private string id = string.Empty;
		private string nazwa = string.Empty;

		public podkategoria(){}

		[XmlAttribute("id")]
		public string Id
		{
			get{return this.id;}
			set{this.id = value;}
		}

		[XmlAttribute("nazwa")]
		public string Nazwa	
		{
			get{return this.nazwa;}
			set{this.nazwa= value;}
		}
	}
}
