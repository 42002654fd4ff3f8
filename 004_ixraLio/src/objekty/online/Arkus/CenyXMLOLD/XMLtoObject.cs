/*
 * Maps a price XML whose root is CenyRometPl onto XmlSerializer classes: the root carries a header
 * element and a wrapped array of Pozycja items, and CenyRometPlPozycjaPozycjaDane holds each
 * item's values as strings. It mirrors the CenyXML shape but with a different root and wrapper
 * name, plus Specified flags for EAN and Rocznik, so a file must match this namespace's names
 * exactly to deserialize here.
 */
using System;

namespace ixraLio.objekty.online.Arkus.CenyXMLOLD
{
    /// <summary>
    /// Deserialization succeeds only for a root element named exactly CenyRometPl in no namespace;
    /// a Ceny root is rejected by this type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CenyRometPl
    {

        private CenyRometPlCenyRometPlNaglowek cenyRometPlNaglowekField;

        private CenyRometPlPozycja[] cenyRometPlPozycjaField;

		/// <summary>
		/// Maps the hyphenated element name to this property; if the element is absent it stays
		/// null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("CenyRometPl-Naglowek")]
        public CenyRometPlCenyRometPlNaglowek CenyRometPlNaglowek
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
		/// Positions are read from Pozycja children of a CenyRometPl-Pozycja wrapper; without the
		/// wrapper the array remains null.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute("CenyRometPl-Pozycja")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Pozycja", IsNullable = false)]
        public CenyRometPlPozycja[] CenyRometPlPozycja
        {
            get
            {
                return this.cenyRometPlPozycjaField;
            }
            set
            {
                this.cenyRometPlPozycjaField = value;
            }
        }
    }

    /// <summary>
    /// Holds one position; every value, prices and stock included, is text that callers must
    /// convert themselves.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CenyRometPlPozycjaPozycjaDane
    {

        private string katalogField;

        private string eANField;

        private bool eANFieldSpecified;

        private string nazwaField;

        private string grupaTowarField;

        private string grupaTowarNazwaField;

        private string rocznikField;

        private bool rocznikFieldSpecified;

        private string cenaBruttoField;

        private string cenaPromocyjnaBruttoField;

        private bool cenaPromocyjnaBruttoFieldSpecified;

        private string stanDyspozycyjnyField;

        private string opisField;
        /// <summary>
        /// Declared first, so when an object is serialized OPIS is written before Katalog, unlike
        /// the CenyXML class where it follows Rocznik; the element name is the upper-case property
        /// name.
        /// </summary>
        public string OPIS
        {
            get
            {
                return this.opisField;
            }
            set
            {
                this.opisField = value;
            }
        }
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

		/// <summary>
		/// Under XmlSerializer's Specified convention EAN is written only while this is true, and
		/// reading sets it true when an EAN element is present; XmlIgnore keeps the flag out of the
		/// XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EANSpecified
        {
            get
            {
                return this.eANFieldSpecified;
            }
            set
            {
                this.eANFieldSpecified = value;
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
		/// Same presence flag for Rocznik: an object built in code with only Rocznik assigned would
		/// serialize without that element unless this is also set to true.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RocznikSpecified
        {
            get
            {
                return this.rocznikFieldSpecified;
            }
            set
            {
                this.rocznikFieldSpecified = value;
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
		/// Presence flag for CenaPromocyjnaBrutto, following the same rule as the EAN and Rocznik
		/// flags.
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
