/*
 * Maps the root products element of a large product XML feed for XmlSerializer. It holds a date
 * attribute, sections for producers and responsible parties, and the repeated product entries. All
 * values are kept as received, with no conversion.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Artimex.DuzyXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products
    {

        /// <summary>
        /// Because of XmlElement("product") on the property, each product appears as a sibling
        /// product element directly under the root, with no wrapping list element.
        /// </summary>
        private productsProduct[] productField;

        private productsProducers producersField;

        private productsResponsibles responsiblesField;

        /// <summary>
        /// The date is held as text, so the attribute is not parsed or validated during
        /// deserialization.
        /// </summary>
        private string dateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        /// <remarks/>
        public productsProducers producers
        {
            get
            {
                return this.producersField;
            }
            set
            {
                this.producersField = value;
            }
        }

        /// <remarks/>
        public productsResponsibles responsibles
        {
            get
            {
                return this.responsiblesField;
            }
            set
            {
                this.responsiblesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }
    }
}
