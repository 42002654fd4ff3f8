/*
 * Holds one model entry nested in a product of the large feed: name and label come from child
 * elements, id and attributeId from attributes of the element itself.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.AMPPolska.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProductModel {
        
        private string nameField;
        
        private string labelField;
        
        /// <summary>
        /// Unsigned 64-bit, so a negative id in the attribute makes deserialization fail.
        /// </summary>
        private ulong idField;
        
        private ushort attributeIdField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <summary>
        /// The attribute text must fit a ulong, 0 up to 18446744073709551615; a value with a sign
        /// or a decimal point is rejected.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ulong id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// The ushort type limits attributeId to 0 to 65535.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort attributeId {
            get {
                return this.attributeIdField;
            }
            set {
                this.attributeIdField = value;
            }
        }
    }
}
