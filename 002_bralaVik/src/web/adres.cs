/*
 * Holds one address of an order as text properties that start as empty strings rather than null.
 * XmlSerializer writes each property as an element with a "dka_" prefix. ScriptInObject reads the
 * text properties by reflection to detect the alphabet. dok.TranslateToEnglish rewrites nine of
 * them in Latin letters and leaves Dokument, Typ, NIP, Kod, Telefon, Mail and DeliveryPoint as
 * given.
 */
using System;
using System.Xml.Serialization;

namespace bralaVik.web
{
    /// <summary>
    /// An address of an order (Typ tells which: buyer, delivery, invoice), element names prefixed
    /// "dka_".
    /// </summary>
    [Serializable]
    public class adres
    {
        /// <summary>
        /// A long, so if the element is absent the value stays 0.
        /// </summary>
        [XmlElement("dka_Id")]
        public long Id { get; set; }

        [XmlElement("dka_Dokument")]
        public string Dokument { get; set; } = string.Empty;

        [XmlElement("dka_Typ")]
        public string Typ { get; set; } = string.Empty;

        [XmlElement("dka_Nazwa")]
        public string Nazwa { get; set; } = string.Empty;

        [XmlElement("dka_Imie")]
        public string Imie { get; set; } = string.Empty;

        [XmlElement("dka_Nazwisko")]
        public string Nazwisko { get; set; } = string.Empty;

        /// <summary>
        /// A bool, so ScriptInObject's alphabet tests pass over it along with Id.
        /// </summary>
        [XmlElement("dka_Company")]
        public bool Company { get; set; }

        [XmlElement("dka_NIP")]
        public string NIP { get; set; } = string.Empty;

        [XmlElement("dka_Ulica")]
        public string Ulica { get; set; } = string.Empty;

        [XmlElement("dka_Numer")]
        public string Numer { get; set; } = string.Empty;

        [XmlElement("dka_Lokal")]
        public string Lokal { get; set; } = string.Empty;

        [XmlElement("dka_Kod")]
        public string Kod { get; set; } = string.Empty;

        [XmlElement("dka_Miasto")]
        public string Miasto { get; set; } = string.Empty;

        [XmlElement("dka_Wojewodztwo")]
        public string Wojewodztwo { get; set; } = string.Empty;

        [XmlElement("dka_Kraj")]
        public string Kraj { get; set; } = string.Empty;

        [XmlElement("dka_Telefon")]
        public string Telefon { get; set; } = string.Empty;

        [XmlElement("dka_Mail")]
        public string Mail { get; set; } = string.Empty;

        /// <summary>
        /// Parcel locker or pickup point the goods go to.
        /// </summary>
        [XmlElement("dka_DeliveryPoint")]
        public string DeliveryPoint { get; set; } = string.Empty;
    }
}
