/*
 * Maps the root element of a product feed for XmlSerializer. The root is an unqualified products
 * element whose repeated product children fill an array, and four attributes on the root carry
 * header values. Deserialization fills the private fields through the public properties, and
 * nothing here validates or derives values.
 */
namespace ixraLio.objekty.online.NaturaMed.DuzyXML {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class products {
        
        /// <summary>
        /// Stays null when the document holds no product element, because the serializer builds the
        /// array only once it meets one; the connector turns that null into an empty list.
        /// </summary>
        private productsProduct[] productField;
        
        /// <summary>
        /// Parsed from the elments attribute as an unsigned 16-bit number, so a value outside 0 to
        /// 65535 or non-numeric text makes Deserialize throw; a missing attribute leaves 0.
        /// </summary>
        private ushort elmentsField;
        
        /// <summary>
        /// Parsed with invariant culture, so 12.5 is accepted but 12,5 makes deserialization fail.
        /// </summary>
        private decimal clientidField;
        
        private string langField;

        /// <summary>
        /// Kept as the raw attribute text; no date parsing happens during deserialization.
        /// </summary>
        private string datetimeField;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort elments
        {
            get
            {
                return this.elmentsField;
            }
            set
            {
                this.elmentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal clientid
        {
            get
            {
                return this.clientidField;
            }
            set
            {
                this.clientidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                this.langField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datetime
        {
            get
            {
                return this.datetimeField;
            }
            set
            {
                this.datetimeField = value;
            }
        }
    }
}
