/*
 * Model for the products element of an offer XML feed, read with XmlSerializer. It holds the
 * repeated product entries and the feed's language attribute.
 */
using System;
using System.Xml.Serialization;


namespace ixraLio.objekty.online.Expen.DuzyXML
{
    /// <summary>
    /// AnonymousType means this class matches an element whose XML schema type is declared inline,
    /// not a named schema type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class offerProducts
    {

        /// <summary>
        /// XmlElement with no XmlArray wrapper means each product element sits directly inside
        /// products, and each one becomes one array entry.
        /// </summary>
        private offerProductsProduct[] productField;

        /// <summary>
        /// Read from an attribute on the products element, not from a child element.
        /// </summary>
        private string languageField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public offerProductsProduct[] product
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

    }
}
