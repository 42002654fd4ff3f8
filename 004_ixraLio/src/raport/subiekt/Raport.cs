/*
 * Defines the XML shape of a report for XmlSerializer: a Raport root holds a produkty list of
 * Produkt entries, and each Produkt carries its own obrazki list of Img entries and bledy list of
 * Error entries. Callers fill the objects through properties and AddError, and the attributes on
 * each property fix the element and attribute names in the output. Every string field starts as an
 * empty string, so those attributes and elements are written even when never set, where a null
 * would leave them out.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace ixraLio.raport.subiekt
{
    /// <summary>
    /// Written inside bledy as a blad element, with miejsce as an attribute and opis as a child
    /// element.
    /// </summary>
    [Serializable()]
    public class Error
    {
        [XmlAttribute("miejsce")]
        public string Miejsce
        {
            get { return miejsce; }
            set { miejsce = value; }
        }
        [XmlElement("opis")]
        public string Opis
        {
            get { return opis; }
            set { opis = value; }
        }

        private string miejsce = string.Empty;
        private string opis = string.Empty;
    }

    [Serializable()]
    public class Img
    { 
        /// <summary>
        /// Size, Nowy and Pominiety are written as attributes and OK as a child element; each
        /// starts at 0 or false when never assigned.
        /// </summary>
        private int size;
        bool nowy;
        bool pominiety;
        bool ok;
        
        [XmlAttribute("nazwa")]
        public string Nazwa
        {
            get { return this.nazwa; }
            set { this.nazwa = value; }
        }
        
        [XmlAttribute("size")]
        public int Size
        {
            get { return size; }
            set { this.size = value; }
        }
      
        [XmlAttribute("nowy")]
        public bool Nowy
        {
            get { return nowy; }
            set { this.nowy = value; }
        }
       
        [XmlAttribute("pominiety")]
        public bool Pominiety
        {
            get { return this.pominiety; }
            set { this.pominiety = value; }
        }
        
        [XmlElement("error")]
        public string Error
        {
            get { return error; }
            set { this.error = value; }
        }
        
        [XmlElement("ok")]
        public bool OK
        {
            get { return this.ok; }
            set { this.ok = value; }
        }
        [XmlAttribute("crc")]
        public string Crc
        {
            get { return this.crc; }
            set { this.crc = value; }
        }

        private string nazwa = string.Empty;
        private string error = string.Empty;
        private string crc = string.Empty;
    }

    [Serializable()]
    public class Raport
    {
        private ArrayList produkty = new ArrayList();

        [XmlArray("produkty")]
        [XmlArrayItem("produkt", typeof(Produkt))]
        public ArrayList Produkty
        {
            get { return this.produkty; }
            set { this.produkty.Add(value); }
        }
    }
    [Serializable()]
    public class Produkt
    {
        private string symbol = string.Empty;
        /// <summary>
        /// Stamped with the moment the Produkt object is created, unless Czas is assigned later,
        /// for example when the serializer reads a czas attribute back.
        /// </summary>
        private System.DateTime czas = System.DateTime.Now;
        private string nazwa = string.Empty;
        bool cena;
        bool nowy;
        private ArrayList obrazki = new ArrayList();
        private ArrayList bledy = new ArrayList();

        [XmlAttribute("symbol")]
        public string Symbol
        {
            get { return this.symbol; }
            set { this.symbol = value; }
        }

        [XmlAttribute("czas")]
        public DateTime Czas
        {
            get { return this.czas; }
            set { this.czas = value; }
        }
        
        [XmlAttribute("nazwa")]
        public string Nazwa
        {
            get { return this.nazwa; }
            set { this.nazwa = value; }
        }
        
        [XmlAttribute("cena")]
        public bool Cena
        {
            get { return this.cena; }
            set { this.cena = value; }
        }
        
        [XmlAttribute("nowy")]
        public bool Nowy
        {
            get { return this.nowy; }
            set { this.nowy = value; }
        }
        
        /// <summary>
        /// XmlArrayItem gives the untyped ArrayList an element name and an accepted type: the
        /// serializer writes Img items as obrazek and rejects items of any other type.
        /// </summary>
        [XmlArray("obrazki")]
        [XmlArrayItem("obrazek", typeof(Img))]
        public ArrayList Obrazki
        {
            get { return this.obrazki; }
            set { this.obrazki.Add(value); }
        }
        
        [XmlArray("bledy")]
        [XmlArrayItem("blad", typeof(Error))]
        public ArrayList Bledy
        {
            get { return this.bledy; }
            set { this.bledy.Add(value); }
        }

        /// <summary>
        /// Builds an Error from the two strings and appends it to bledy; for example
        /// AddError("cena", "brak") later serializes as &lt;blad
        /// miejsce="cena"&gt;&lt;opis&gt;brak&lt;/opis&gt;&lt;/blad&gt;.
        /// </summary>
        public void AddError(string miejsce, string opis)
        {
            Error e = new Error();
            e.Miejsce = miejsce;
            e.Opis = opis;
            bledy.Add(e);
        }
    }
}
