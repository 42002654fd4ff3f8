/*
 * Describes one top-level group for XML serialization. Id and Nazwa become attributes, and
 * PodGrupy becomes a PodGrupy element holding one PodGrupa element per podkategoria item.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace ixraLio.objekty.Action
{
	public class kategoria
	{
		private string id = string.Empty;
		private string nazwa = string.Empty;
		/// <summary>
		/// Starts as an empty list, so a new instance serializes an empty PodGrupy element.
		/// </summary>
		private ArrayList podGrupy = new ArrayList();

		public kategoria(){}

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
			set{this.nazwa = value;}
		}

		[XmlArray("PodGrupy"), XmlArrayItem("PodGrupa", typeof(podkategoria))]
		public ArrayList PodGrupy
		{
			get{return this.podGrupy;}
			// The setter replaces the existing list with the assigned value.
			set{this.podGrupy = value;}
		}
	}
}
