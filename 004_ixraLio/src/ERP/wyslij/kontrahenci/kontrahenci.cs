/*
 * Describes a report of customers for XML exchange: Raport is the root and holds a Kontrahenci
 * list of kontrahent objects, and each kontrahent carries its own Adresy and Pracownicy lists
 * besides its scalar attributes. Everything is data with no logic; XmlSerializer walks the object
 * graph from Raport down, and each list serializes only the item type named on its XmlArrayItem.
 * The Action, Msg and Odebrano attributes sit on the same element as the customer data.
 */
using System;

namespace ixraLio.ERP.wyslij.kontrahenci
{
    /// <summary>
    /// With no XmlRoot attribute, the root element takes the class name, Raport.
    /// </summary>
    public class Raport
    {
        /// <summary>
        /// The list starts empty and the getter always returns this same instance, so items can be
        /// added to it directly.
        /// </summary>
        private System.Collections.ArrayList kontrahent = new System.Collections.ArrayList();
        /// <summary>
        /// Any item that is not a kontrahent makes XmlSerializer throw an InvalidOperationException
        /// when serializing, because only that type is declared for Kontrahent elements.
        /// </summary>
        [System.Xml.Serialization.XmlArray("Kontrahenci")]
        [System.Xml.Serialization.XmlArrayItem("Kontrahent", typeof(ixraLio.ERP.wyslij.kontrahenci.kontrahent))]
        public System.Collections.ArrayList Kontrahent
        {
            get
            {
                return this.kontrahent;
            }
            // The setter never replaces the list: it appends the assigned value as one more item,
            // so assigning an ArrayList nests it as a single element instead of copying its
            // contents.
            set
            {
                this.kontrahent.Add(value);
            }
        }
    }

    public class kontrahent
    {
        /// <summary>
        /// Value-type fields such as Id, Kredyt, DostepnyKredyt, Odebrano, DefferPayment and
        /// PaymentDays are always written, as 0 or false when unset, while string fields left null
        /// are omitted.
        /// </summary>
        private int id;
        private string nazwa;
        private string imie;
        private string nazwisko;
        private string nip;
        private string regon;
        private string email;
        private decimal kredyt;
        private decimal dostepnyKredyt;
        private System.Collections.ArrayList adres = new System.Collections.ArrayList();
        private System.Collections.ArrayList pracownik = new System.Collections.ArrayList();
        //procedura przyjmowania
        private string action;
        private string msg;
        private bool odebrano;
        /// <summary>
        /// Rabat and Detalista default to the text "0" and PaymentName to an empty string, so these
        /// three attributes appear even when never assigned.
        /// </summary>
        private string rabat = "0";
        private string detalista = "0";
        private string poziom;
        private string telefon;
        private string faks;
        private string sklepID; //id sklepu
        private bool defferPayment;
        private int paymentDays;
        private string paymentName = string.Empty;

        [System.Xml.Serialization.XmlAttribute("Id")]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Nazwa")]
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }


        [System.Xml.Serialization.XmlAttribute("Imie")]
        public string Imie
        {
            get { return imie; }
            set { imie = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Nazwisko")]
        public string Nazwisko
        {
            get { return nazwisko; }
            set { nazwisko = value; }
        }

        /// <summary>
        /// The attribute is spelled Nip here, while kontrahenci.adres uses NIP, so a reader must
        /// use matching case for each.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Nip")]
        public string NIP
        {
            get { return nip; }
            set { nip = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Regon")]
        public string Regon
        {
            get { return regon; }
            set { regon = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Email")]
        public string Email
        {
            get { return email; }
            set { email = value; }
        }


        /// <summary>
        /// XmlSerializer writes decimals in culture-independent form, so a credit of 1500.50
        /// appears as 1500.50 whatever the machine's culture.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Kredyt")]
        public decimal Kredyt
        {
            get { return kredyt; }
            set { kredyt = value; }
        }

        [System.Xml.Serialization.XmlAttribute("DostepnyKredyt")]
        public decimal DostepnyKredyt
        {
            get { return dostepnyKredyt; }
            set { dostepnyKredyt = value; }
        }

        /// <summary>
        /// Items must be kontrahenci.adres, the only type declared for "Adres" elements;
        /// ixraLio.ERP.adres is not accepted here.
        /// </summary>
        [System.Xml.Serialization.XmlArray("Adresy")]
        [System.Xml.Serialization.XmlArrayItem("Adres", typeof(ixraLio.ERP.wyslij.kontrahenci.adres))]
        public System.Collections.ArrayList Adres
        {
            get
            {
                return this.adres;
            }
            // Like the other lists, assigning appends one item rather than replacing the Adresy
            // list.
            set
            {
                this.adres.Add(value);
            }
        }

        /// <summary>
        /// Only pracownik items are declared for this list, so any other object in it stops
        /// serialization with an exception.
        /// </summary>
        [System.Xml.Serialization.XmlArray("Pracownicy")]
        [System.Xml.Serialization.XmlArrayItem("Pracownik", typeof(ixraLio.ERP.wyslij.kontrahenci.pracownik))]
        public System.Collections.ArrayList Pracownik
        {
            get
            {
                return this.pracownik;
            }
            set
            {
                this.pracownik.Add(value);
            }
        }

        //procedura przyjmowania

        [System.Xml.Serialization.XmlAttribute("Action")]
        public string Action
        {
            get { return action; }
            set { action = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Msg")]
        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Odebrano")]
        public bool Odebrano
        {
            get { return odebrano; }
            set { odebrano = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Poziom")]
        public string Poziom
        {
            get { return poziom; }
            set { poziom = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Telefon")]
        public string Telefon
        {
            get { return telefon; }
            set { telefon = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Faks")]
        public string Faks
        {
            get { return faks; }
            set { faks = value; }
        }

        /// <summary>
        /// The attribute name is sklepId with a lower-case s, unlike the other attributes here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("sklepId")]
        public string SklepID
        {
            get { return sklepID; }
            set { sklepID = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Rabat")]
        public string Rabat
        {
            get { return rabat; }
            set { rabat = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Detalista")]
        public string Detalista
        {
            get { return detalista; }
            set { detalista = value; }
        }

        [System.Xml.Serialization.XmlAttribute("DefferPayment")]
        public bool DefferPayment
        {
            get { return defferPayment; }
            set { defferPayment = value; }
        }

        [System.Xml.Serialization.XmlAttribute("PaymentDays")]
        public int PaymentDays
        {
            get { return paymentDays; }
            set { paymentDays = value; }
        }

        [System.Xml.Serialization.XmlAttribute("PaymentName")]
        public string PaymentName
        {
            get { return paymentName; }
            set { paymentName = value; }
        }
    }
}
