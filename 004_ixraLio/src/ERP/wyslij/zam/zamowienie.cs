/*
 * Describes one order for XML exchange: zamowienie becomes an element whose header values are
 * attributes and whose lines sit in a nested Linie list of linie items. Delivery address fields
 * are flattened into Adres-prefixed attributes rather than an address object. Wyslano, Odebrano,
 * Komunikat and Zrealizowano sit on the same element as the order data, and no property converts
 * or checks its value.
 */
using System;
using ixraLio.ERP.wyslij.zam;

namespace ixraLio.ERP.wyslij.zam
{
    /// <summary>
    /// Serializable affects only runtime serializers; XmlSerializer ignores it, uses the public
    /// read-write properties and, with no XmlRoot given, names the root zamowienie after the class.
    /// </summary>
    [Serializable]
    public class zamowienie
    {
        /// <summary>
        /// The line list starts empty and the getter returns this same instance, so lines can be
        /// added through it directly.
        /// </summary>
        private System.Collections.ArrayList linia = new System.Collections.ArrayList();
        /// <summary>
        /// Int and bool fields such as Identyfikator, Pochodzenie, Typ, Odbiorca_Id, Wyslano,
        /// Odebrano and Zrealizowano are always written, as 0 or false when unset, while string
        /// fields left null are omitted.
        /// </summary>
        private int identyfikator;
        private int pochodzenie;
        private string numer;
        /// <summary>
        /// Data is kept as a string, so the date format is whatever the caller assigned.
        /// </summary>
        private string data;
        private string klient8;
        private string klientSymbol;
        private string dbName;
        private string email;
        /// <summary>
        /// Netto, Brutto and VAT are text, so no sum over the lines is computed here, and they can
        /// disagree with the lines' values unless the caller keeps them in step.
        /// </summary>
        private string netto;
        private string brutto;
        private string vat;
        private int typ;
        private string waluta;
        /// <summary>
        /// Kurs is text too, so a value like 4,25 passes through unchanged rather than being parsed
        /// with any culture.
        /// </summary>
        private string kurs;
        private string platnoscTekst;
        private string platnoscDni;
        private string platnoscData;
        private string adres_ulica;
        private string adres_kod;
        private string adres_miasto;
        private string adres_nazwa;
        private string adres_nip;
        private int odbiorca_Id;
        private string typTekst;
        private string mag_id;
        //procedura przyjmowania
        private bool wyslano;
        private bool odebrano;
        private string msg;
        private int zrealizowano;


        [System.Xml.Serialization.XmlAttribute("Identyfikator")]
        public int Identyfikator
        {
            get { return identyfikator; }
            set { identyfikator = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Pochodzenie")]
        public int Pochodzenie
        {
            get { return pochodzenie; }
            set { pochodzenie = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Numer")]
        public string Numer
        {
            get { return numer; }
            set { numer = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Data")]
        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Klient8")]
        public string Klient8
        {
            get { return klient8; }
            set { klient8 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("KlientSymbol")]
        public string KlientSymbol
        {
            get { return klientSymbol; }
            set { klientSymbol = value; }
        }

        [System.Xml.Serialization.XmlAttribute("DBName")]
        public string DBName
        {
            get { return dbName; }
            set { dbName = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Email")]
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Netto")]
        public string Netto
        {
            get { return netto; }
            set { netto = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Brutto")]
        public string Brutto
        {
            get { return brutto; }
            set { brutto = value; }
        }

        [System.Xml.Serialization.XmlAttribute("VAT")]
        public string Vat
        {
            get { return vat; }
            set { vat = value; }
        }

        /// <summary>
        /// Typ is a number while TypTekst carries text; the two are set independently, and nothing
        /// here keeps them matched.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Typ")]
        public int Typ
        {
            get { return typ; }
            set { typ = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Waluta")]
        public string Waluta
        {
            get { return waluta; }
            set { waluta = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Kurs")]
        public string Kurs
        {
            get { return kurs; }
            set { kurs = value; }
        }

        
        [System.Xml.Serialization.XmlAttribute("PlatnoscTekst")]
        public string PlatnoscTekst
        {
            get { return platnoscTekst; }
            set { platnoscTekst = value; }
        }
        
        [System.Xml.Serialization.XmlAttribute("PlatnoscDni")]
        public string PlatnoscDni
        {
            get { return platnoscDni; }
            set { platnoscDni = value; }
        }
        
        [System.Xml.Serialization.XmlAttribute("PlatnoscData")]
        public string PlatnoscData
        {
            get { return platnoscData; }
            set { platnoscData = value; }
        }

        /// <summary>
        /// The address properties use underscores in C#, as in Adres_ulica, but none in XML, as in
        /// AdresUlica.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("AdresUlica")]
        public string Adres_ulica
        {
            get { return adres_ulica; }
            set { adres_ulica = value; }
        }

        [System.Xml.Serialization.XmlAttribute("AdresKod")]
        public string Adres_kod
        {
            get { return adres_kod; }
            set { adres_kod = value; }
        }

        [System.Xml.Serialization.XmlAttribute("AdresMiasto")]
        public string Adres_miasto
        {
            get { return adres_miasto; }
            set { adres_miasto = value; }
        }

        [System.Xml.Serialization.XmlAttribute("AdresNazwa")]
        public string Adres_nazwa
        {
            get { return adres_nazwa; }
            set { adres_nazwa = value; }
        }

        [System.Xml.Serialization.XmlAttribute("AdresNIP")]
        public string Adres_nip
        {
            get { return adres_nip; }
            set { adres_nip = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Odbiorca_Id")]
        public int Odbiorca_Id
        {
            get { return odbiorca_Id; }
            set { odbiorca_Id = value; }
        }

        [System.Xml.Serialization.XmlAttribute("TypTekst")]
        public string TypTekst
        {
            get { return typTekst; }
            set { typTekst = value; }
        }

        /// <summary>
        /// The property Mag_id is written as Magazyn_Id, a name that differs from the C# one, and
        /// it holds text although Odbiorca_Id is an int.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Magazyn_Id")]
        public string Mag_id
        {
            get { return mag_id; }
            set { mag_id = value; }
        }

        /// <summary>
        /// Only linie objects are declared for Linia elements, so any other item in the list makes
        /// XmlSerializer throw.
        /// </summary>
        [System.Xml.Serialization.XmlArray("Linie")]
        [System.Xml.Serialization.XmlArrayItem("Linia", typeof(ixraLio.ERP.wyslij.zam.linie))]
        public System.Collections.ArrayList Linia
        {
            get
            {
                return this.linia;
            }
            // Assigning appends the given value as one more line instead of replacing the list, so
            // assigning a whole ArrayList nests it as a single item.
            set
            {
                this.linia.Add(value);
            }
        }


        //procedura przyjmowania

        [System.Xml.Serialization.XmlAttribute("Wyslano")]
        public bool Wyslano
        {
            get { return wyslano; }
            set { wyslano = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Odebrano")]
        public bool Odebrano
        {
            get { return odebrano; }
            set { odebrano = value; }
        }

        /// <summary>
        /// Msg goes out under the Polish attribute name Komunikat.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Komunikat")]
        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        /// <summary>
        /// Zrealizowano is an int, unlike the bool Wyslano and Odebrano, so its values are not
        /// limited to 0 and 1.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Zrealizowano")]
        public int Zrealizowano
        {
            get { return zrealizowano; }
            set { zrealizowano = value; }
        }

    }
}
