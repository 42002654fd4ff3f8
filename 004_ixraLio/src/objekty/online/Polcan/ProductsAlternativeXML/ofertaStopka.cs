/*
 * Maps the footer of the alternative product feed: a text end marker, three xs:time values, and
 * wyniki parsed as a ushort. A count above 65535 or a non-numeric value stops deserialization of
 * the document.
 */
namespace ixraLio.objekty.online.Polcan.ProductsAlternativeXML
{
    using System.Xml.Serialization;
    using System;

    [XmlType(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable]
    public class ofertaStopka
    {
        private string koniecField;

        private System.DateTime sqlField;

        private System.DateTime xmlField;

        private System.DateTime czasField;

        private ushort wynikiField;

        public string koniec
        {
            get { return this.koniecField; }
            set { this.koniecField = value; }
        }

        /// <summary>
        /// Only the time of day is exchanged for these three DateTime values; the date part holds
        /// no feed data.
        /// </summary>
        [XmlElement(DataType="time")]
        public System.DateTime sql
        {
            get { return this.sqlField; }
            set { this.sqlField = value; }
        }

        [XmlElement(DataType="time")]
        public System.DateTime xml
        {
            get { return this.xmlField; }
            set { this.xmlField = value; }
        }

        [XmlElement(DataType="time")]
        public System.DateTime czas
        {
            get { return this.czasField; }
            set { this.czasField = value; }
        }

        public ushort wyniki
        {
            get { return this.wynikiField; }
            set { this.wynikiField = value; }
        }
    }
}
