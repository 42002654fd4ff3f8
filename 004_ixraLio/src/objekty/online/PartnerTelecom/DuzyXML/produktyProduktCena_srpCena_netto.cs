/*
 * Has the same shape and parsing as produktyProduktCenaCena_netto. waluta stays text and wartosc
 * is read as an XML schema decimal, so "99.90" yields 99.90m, a comma separator makes
 * deserialization fail, and an absent attribute leaves 0.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.PartnerTelecom.DuzyXML
{
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class produktyProduktCena_srpCena_netto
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
