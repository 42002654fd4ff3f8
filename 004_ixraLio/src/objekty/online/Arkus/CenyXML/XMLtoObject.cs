/*
 * Maps the price XML onto classes for XmlSerializer: a Ceny root holds a header element and a
 * wrapped list of Pozycja items, and CenyPozycjaPozycjaDane carries each item's values as plain
 * strings. ArkusConnector.PrzetworzMalyXML reads files of this shape into a list of positions.
 */
using System;

namespace ixraLio.objekty.online.Arkus.CenyXML
{
    /// <summary>
    /// The root element must be named Ceny with no XML namespace, otherwise deserialization fails.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Ceny
    {
        private CenyCenyRometPlNaglowek cenyRometPlNaglowekField;

        private CenyPozycja[] cenyPozycjaField;

		/// <summary>
		/// The hyphenated XML name cannot be a C# identifier, so the attribute maps it to this
		/// property; a document without this element leaves it null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("CenyRometPl-Naglowek")]
        public CenyCenyRometPlNaglowek CenyRometPlNaglowek
        {
            get
            {
                return this.cenyRometPlNaglowekField;
            }
            set
            {
                this.cenyRometPlNaglowekField = value;
            }
        }

		/// <summary>
		/// Items come from Pozycja elements inside a Ceny-Pozycja wrapper; if the wrapper is absent
		/// the array stays null, which is the case PrzetworzMalyXML turns into an empty list.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute("Ceny-Pozycja")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Pozycja", IsNullable = false)]
        public CenyPozycja[] CenyPozycja
        {
            get
            {
                return this.cenyPozycjaField;
            }
            set
            {
                this.cenyPozycjaField = value;
            }
        }
    }

    /// <summary>
    /// Every value, including both prices and the stock figure, is kept as a string, so callers
    /// must parse them; an empty or comma-decimal value never fails deserialization here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CenyPozycjaPozycjaDane
    {
        private string katalogField;

        private string eANField;

        private string nazwaField;

        private string grupaTowarField;

        private string grupaTowarNazwaField;

        private string rocznikField;

        private string oPISField;

        private string cenaBruttoField;

        private string cenaPromocyjnaBruttoField;

        private bool cenaPromocyjnaBruttoFieldSpecified;

        private string stanDyspozycyjnyField;

		/// <summary>
		/// With no attribute, each property here binds to a child element of the same,
		/// case-sensitive name, such as Katalog or EAN.
		/// </summary>
		public string Katalog
        {
            get
            {
                return this.katalogField;
            }
            set
            {
                this.katalogField = value;
            }
        }

		public string EAN
        {
            get
            {
                return this.eANField;
            }
            set
            {
                this.eANField = value;
            }
        }

		public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                this.nazwaField = value;
            }
        }

		public string GrupaTowar
        {
            get
            {
                return this.grupaTowarField;
            }
            set
            {
                this.grupaTowarField = value;
            }
        }

		public string GrupaTowarNazwa
        {
            get
            {
                return this.grupaTowarNazwaField;
            }
            set
            {
                this.grupaTowarNazwaField = value;
            }
        }

		public string Rocznik
        {
            get
            {
                return this.rocznikField;
            }
            set
            {
                this.rocznikField = value;
            }
        }

		/// <summary>
		/// The element is matched as upper-case OPIS; an element spelled Opis is ignored and leaves
		/// this null.
		/// </summary>
		public string OPIS
        {
            get
            {
                return this.oPISField;
            }
            set
            {
                this.oPISField = value;
            }
        }

		public string CenaBrutto
        {
            get
            {
                return this.cenaBruttoField;
            }
            set
            {
                this.cenaBruttoField = value;
            }
        }

		public string CenaPromocyjnaBrutto
        {
            get
            {
                return this.cenaPromocyjnaBruttoField;
            }
            set
            {
                this.cenaPromocyjnaBruttoField = value;
            }
        }

		/// <summary>
		/// Under XmlSerializer's Specified convention, CenaPromocyjnaBrutto is written only while
		/// this is true and reading sets it true when that element is present; XmlIgnore keeps the
		/// flag itself out of the XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CenaPromocyjnaBruttoSpecified
        {
            get
            {
                return this.cenaPromocyjnaBruttoFieldSpecified;
            }
            set
            {
                this.cenaPromocyjnaBruttoFieldSpecified = value;
            }
        }

		public string StanDyspozycyjny
        {
            get
            {
                return this.stanDyspozycyjnyField;
            }
            set
            {
                this.stanDyspozycyjnyField = value;
            }
        }
    }
}
