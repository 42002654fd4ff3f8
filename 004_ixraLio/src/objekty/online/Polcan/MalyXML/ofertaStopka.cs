/*
 * Maps the footer element of the compact offer feed: a text end marker, three time-of-day values,
 * and wyniki kept as text rather than as a number.
 */
namespace ixraLio.objekty.online.Polcan.MalyXML
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;

    [XmlType(AnonymousType=true)]
    [DesignerCategoryAttribute("code")]
    [Serializable]
    public class ofertaStopka
    {
        private string koniecField;

        private System.DateTime sqlField;

        private System.DateTime xmlField;

        private System.DateTime czasField;

        private string wynikiField;

        public string koniec
        {
            get { return this.koniecField; }
            set { this.koniecField = value; }
        }

        /// <summary>
        /// DataType "time" makes XmlSerializer read and write an xs:time value, so only the time of
        /// day in this DateTime carries information. A missing element leaves the default DateTime.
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

        public string wyniki
        {
            get { return this.wynikiField; }
            set { this.wynikiField = value; }
        }
    }
}
