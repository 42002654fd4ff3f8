/*
 * Describes one product for XML serialization. Most values are written as attributes, Zdjecia and
 * Technika as nested lists of zdjecie and parametr elements, and PN as a child element. All string
 * fields start empty and VAT starts as "22". Several setters rewrite their input, and because
 * XmlSerializer assigns through the setters, those conversions also apply to values read from XML.
 */
using System.Xml.Serialization;
using System;
using System.Collections;

namespace ixraLio.objekty.Action
{
	public class produkt
	{
		private string id = string.Empty;
		private string nazwa = string.Empty;
		private string producent = string.Empty;
		private string grupa = string.Empty;
		private string gwarancja = string.Empty;
		private string cena_netto = string.Empty;
		private string dostepny = string.Empty;
		private string data = string.Empty;
		private string	na_zamowienie = string.Empty;
		private string oferta_specjalna = string.Empty;
		private string mala_paleta = string.Empty;
		private string large = string.Empty;
		private string raportowany = string.Empty;
		private string ean = string.Empty;
		private ArrayList zdjecia = new ArrayList();
		private ArrayList technika = new ArrayList();
		private string pn = string.Empty;
		/// <summary>
		/// A new instance reports VAT "22" until a value is assigned or read from XML.
		/// </summary>
		private string vat = "22";

		public produkt(){}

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
		[XmlAttribute("producent")]
		public string Producent
		{
			get{return this.producent;}
			set{this.producent = value;}
		}
		[XmlAttribute("grupa")]
		public string Grupa
		{
			get{return this.grupa;}
			// The value is stored trimmed, so " AB " becomes "AB"; a null value throws
			// NullReferenceException.
			set{this.grupa = value.Trim();}
		}
		[XmlAttribute("gwarancja")]
		public string Gwarancja
		{
			get{return this.gwarancja;}
			// Turns a code into text: the first character picks the kind and, for five-character
			// codes, characters 2 to 4 add the period, so "F 24M" gives "Gwarancja fabryczna 24
			// miesiące". Null or empty input keeps the previous value. An unknown first letter
			// also leaves the previous text, though a matched period is still appended to it. A
			// shorter code gets only the kind text, because the exception from Substring(2,3) is
			// swallowed, and a longer code gets the kind text only.
			set
			{
				try
				{
					if ((value != null) && (value!= string.Empty))
					{
						bool wieczysta = false;
						if (value.Substring(0,1)== "F")
						{
							this.gwarancja = "Gwarancja fabryczna";
						}
						else if (value.Substring(0,1)== "G")
						{
							this.gwarancja = "Gwarancja";
						}
						else if (value.Substring(0,1)== "R")
						{
							this.gwarancja = "Rękojmia";
						}
						else if (value.Substring(0,1)== "W")
						{
							this.gwarancja = "Gwarancja";
							wieczysta = true;
						}
						else if (value.Substring(0,1)== "B")
						{
							this.gwarancja = "Brak";
						}

						string liczba = value.Substring(2,3);
						if (value.Length == 5)
						{
							switch (value.Substring(2,3))
							{
								case "03M":
									this.gwarancja = string.Format("{0} 3 miesiące",this.gwarancja);
									break;
								case "06M":
									this.gwarancja = string.Format("{0} 6 miesięcy",this.gwarancja);
									break;
								case "09M":
									this.gwarancja = string.Format("{0} 9 miesięcy",this.gwarancja);
									break;
								case "12M":
									this.gwarancja = string.Format("{0} 12 miesiecy",this.gwarancja);
									break;
								case "24M":
									this.gwarancja = string.Format("{0} 24 miesiące",this.gwarancja);
									break;
								case "36M":
									this.gwarancja = string.Format("{0} 36 miesięcy",this.gwarancja);
									break;
								case "48M":
									this.gwarancja = string.Format("{0} 48 miesięcy",this.gwarancja);
									break;
								case "60M":
									this.gwarancja = string.Format("{0} 60 miesięcy",this.gwarancja);
									break;
								case "99M":
									this.gwarancja = string.Format("{0} 99 miesięcy",this.gwarancja);
									break;
								case "000M":
									if (wieczysta)
										this.gwarancja = string.Format("{0} wieczysta",this.gwarancja);

									break;
							}
						}
					}
				}
				catch(Exception err)
				{
					string err1 = err.Message;
				}
			}
		}
		[XmlAttribute("cena_netto")]
		public string Cena_netto
		{
			get{return this.cena_netto;}
			// Stores the value with dots turned into commas, so "12.50" becomes "12,50"; a null
			// value throws.
			set{this.cena_netto = value.Replace(".",",");}
		}
		[XmlAttribute("dostepny")]
		public string Dostepny
		{
			get{return this.dostepny;}	
			// Removes the "ponad " prefix and keeps the rest when it parses as an int, so "ponad
			// 10" becomes "10". Any other text, such as a date, is stored as "0", and a null value
			// throws.
			set
			{
				int ilosc=0;
				if (int.TryParse(value.Replace("ponad ",""),out ilosc))
					this.dostepny = value.Replace("ponad ","");
				else
					this.dostepny = "0";
			}
		}
		[XmlAttribute("data")]
		public string Data
		{
			get{return data;}
			set{this.data = value;}
		}
		[XmlAttribute("na_zamowienie")]
		public string Na_zamowienie
		{
			get{return this.na_zamowienie;}
			set{this.na_zamowienie = value;}
		}
		[XmlAttribute("oferta_specjalna")]
		public string Oferta_specjalna
		{
			get{return this.oferta_specjalna;}
			set{this.oferta_specjalna = value;}
		}
		[XmlAttribute("mala_paleta")]
		public string Mala_paleta
		{
			get{return this.mala_paleta;}
			set{this.mala_paleta = value;}
		}
		[XmlAttribute("large")]
		public string Large
		{
			get{return this.large;}
			set{this.large = value;}
		}
		[XmlAttribute("raportowany")]
		public string Raportowany
		{
			get{return this.raportowany;}
			set{this.raportowany = value;}
		}
		[XmlAttribute("EAN")]
		public string EAN
		{
			get{return this.ean;}
			set{this.ean = value;}
		}
		
		/// <summary>
		/// Zdjecia and Technika are written as zdjecia and technika elements holding zdjecie and
		/// parametr items; an item of another type makes XmlSerializer fail.
		/// </summary>
		[XmlArray("zdjecia"),XmlArrayItem("zdjecie",typeof(zdjecie))]
		public ArrayList Zdjecia
		{
			get{return this.zdjecia;}
			set{this.zdjecia = value;}
		}

		[XmlArray("technika"),XmlArrayItem("parametr",typeof(parametr))]
		public ArrayList Technika
		{
			get{return this.technika;}
			set{this.technika = value;}
		}

		/// <summary>
		/// With no Xml attribute, this public property serializes as a PN child element rather than
		/// as an attribute.
		/// </summary>
		public string PN
		{
			get{return this.pn;}
			set{this.pn = value;}
		}

		[XmlAttribute("vat")]
		public string VAT
		{
			get{return vat;}
			set{this.vat = value;}
		}
	}
}
