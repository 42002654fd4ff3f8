/*
 * Holds a net price read from two attributes: waluta as text and wartosc as a decimal.
 * XmlSerializer parses wartosc in XML schema form, so wartosc="12.50" gives 12.50m, a comma
 * decimal separator makes deserialization fail, and a missing attribute leaves 0.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.PartnerTelecom.DuzyXML
{
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class produktyProduktCenaCena_netto
    {
        private string walutaField;
        private decimal wartoscField;

        [XmlAttribute()]
        public string waluta
        {
            get
            {
                return walutaField;
            }
            set
            {
                walutaField = value;
            }
        }

        [XmlAttribute()]
        public decimal wartosc
        {
            get
            {
                return wartoscField;
            }
            set
            {
                wartoscField = value;
            }
        }
    }
}
