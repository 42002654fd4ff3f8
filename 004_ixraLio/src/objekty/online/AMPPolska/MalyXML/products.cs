/*
 * Root object of the file read by AMPPConnector.PrzetworzMalyXML, with the same shape as the
 * DuzyXML root but a different product type. XmlSerializer maps an unqualified products root
 * element onto it, its repeated product children onto the product array and four root attributes
 * onto the other properties. Each property only wraps its private field.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.AMPPolska.MalyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class products {
        
        private productsProduct[] productField;
        
        private ushort elmentsField;
        
        private ushort clientidField;
        
        private string langField;
        
        private string datetimeField;
        
        /// <summary>
        /// Items are direct product children of the root with no wrapper element, read in document
        /// order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <summary>
        /// ushort range 0 to 65535; non-numeric or out-of-range attribute text makes the whole
        /// deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort elments {
            get {
                return this.elmentsField;
            }
            set {
                this.elmentsField = value;
            }
        }
        
        /// <summary>
        /// Same ushort range rule as elments.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort clientid {
            get {
                return this.clientidField;
            }
            set {
                this.clientidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang {
            get {
                return this.langField;
            }
            set {
                this.langField = value;
            }
        }
        
        /// <summary>
        /// Stored as text, so no date parsing or format check happens here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datetime {
            get {
                return this.datetimeField;
            }
            set {
                this.datetimeField = value;
            }
        }
    }
}
