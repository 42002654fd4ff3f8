using System;
using ixraLio.ERP.wyslij.kontrahenci;

namespace ixraLio.ERP.wyslij.kontrahenci
{
    /// <summary>
    /// Customer address. It has the same class name as ixraLio.ERP.adres but sits in a different
    /// namespace, so references need the full namespace to say which one is meant.
    /// </summary>
    public class adres
    {
        /// <summary>
        /// Address fields are attributes here, while ixraLio.ERP.adres writes them as "dka_"
        /// elements, so the two cannot be swapped for each other in XML.
        /// </summary>
        private int id;
        private string nazwa;
        private string ulica;
        private string numer;
        private string lokal;
        private string kod;
        private string miasto;
        /// <summary>
        /// Unlike the fields of ixraLio.ERP.adres, these strings have no default. While null
        /// they are left out of the XML.
        /// </summary>
        private string iso;
        private string nip;
        private string typ;
        //procedura przyjmowania
        private string action;
        private string msg;
        private bool odebrano;
        private string sklepID; //id sklepu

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

        [System.Xml.Serialization.XmlAttribute("Ulica")]
        public string Ulica
        {
            get { return ulica; }
            set { ulica = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Numer")]
        public string Numer
        {
            get { return numer; }
            set { numer = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Lokal")]
        public string Lokal
        {
            get { return lokal; }
            set { lokal = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Kod")]
        public string Kod
        {
            get { return kod; }
            set { kod = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Miasto")]
        public string Miasto
        {
            get { return miasto; }
            set { miasto = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ISO")]
        public string ISO
        {
            get { return iso; }
            set { iso = value; }
        }

        [System.Xml.Serialization.XmlAttribute("NIP")]
        public string NIP
        {
            get { return nip; }
            set { nip = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Typ")]
        public string Typ
        {
            get { return typ; }
            set { typ = value; }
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

        /// <summary>
        /// The attribute is spelt "sklepId", not "SklepID" like the property, and XML attribute
        /// names are case-sensitive.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("sklepId")]
        public string SklepID
        {
            get { return sklepID; }
            set { sklepID = value; }
        }

    }
}
