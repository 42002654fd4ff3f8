/*
 * Describes one row of the Bikeman stock feed for XmlSerializer. Every value is read from an XML
 * attribute of the row element, never from child elements, and is kept as text.
 */
using System.Xml.Serialization;
namespace ixraLio.objekty.online.Bikeman.MalyXML
{
    /// <summary>
    /// AnonymousType marks this as an element type declared inline under STANY_RAZEM rather than a
    /// named schema type. Serializable and DesignerCategory do not change how XmlSerializer reads
    /// it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class STANY_RAZEMRow
    {

        private string grupa_TowarowaField;

        private string kod_towaruField;

        private string eanField;

        private string cena_detal_bruttoField;

        private string stanField;

        /// <summary>
        /// Attribute names must match property names exactly and case-sensitively. The row
        /// therefore carries Grupa_Towarowa with capitals while the other attributes are lower
        /// case, and a missing attribute leaves its property null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Grupa_Towarowa
        {
            get
            {
                return this.grupa_TowarowaField;
            }
            set
            {
                this.grupa_TowarowaField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kod_towaru
        {
            get
            {
                return this.kod_towaruField;
            }
            set
            {
                this.kod_towaruField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ean
        {
            get
            {
                return this.eanField;
            }
            set
            {
                this.eanField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string cena_detal_brutto
        {
            get
            {
                return this.cena_detal_bruttoField;
            }
            set
            {
                this.cena_detal_bruttoField = value;
            }
        }

        /// <summary>
        /// Stock and price arrive as raw text, so the caller handles parsing and any decimal
        /// separator.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string stan
        {
            get
            {
                return this.stanField;
            }
            set
            {
                this.stanField = value;
            }
        }
    }
}
