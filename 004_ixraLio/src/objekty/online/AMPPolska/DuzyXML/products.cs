/*
 * Root object of the file read by AMPPConnector.PrzetworzDuzyXML. XmlSerializer maps an
 * unqualified products root element onto it, its repeated product children onto the product array,
 * and four root attributes onto the remaining properties. Each property only wraps its private
 * field, so the object is a plain data holder with no checks or derived values.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.AMPPolska.DuzyXML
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
        /// XmlElement with a name makes the items direct product children of the root with no
        /// wrapper element around them, and keeps their document order.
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
        /// A ushort attribute accepts only whole numbers from 0 to 65535; text outside that range
        /// or not numeric makes the whole deserialization fail, not just this property.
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
        /// Kept as plain text, so its date format is neither checked nor converted here; any
        /// parsing is up to the reader of this property.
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
