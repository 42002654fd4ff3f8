/*
 * Maps one product entry that carries only the code, quantity, unit and two numeric identifiers,
 * all as attributes. The class shares its name with the one in the DuzyXML namespace, so code
 * using both must qualify it with its namespace.
 */
namespace ixraLio.objekty.online.PandaZab.MalyXML {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PRODUCTSPRODUCT {
        
        private string kODField;
        
        private string pRODUCTS_QUANTITYField;
        
        private string jmField;

        /// <summary>
        /// Both identifiers are unsigned 32-bit values, so 0 to 4294967295 parse, while a negative
        /// or non-numeric attribute makes deserialization throw and a missing one reads as 0.
        /// </summary>
        private uint towar_idField;

        private uint category_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KOD {
            get {
                return this.kODField;
            }
            set {
                this.kODField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PRODUCTS_QUANTITY {
            get {
                return this.pRODUCTS_QUANTITYField;
            }
            set {
                this.pRODUCTS_QUANTITYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string JM {
            get {
                return this.jmField;
            }
            set {
                this.jmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint towar_id {
            get {
                return this.towar_idField;
            }
            set {
                this.towar_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint category_id {
            get {
                return this.category_idField;
            }
            set {
                this.category_idField = value;
            }
        }
    }
}
