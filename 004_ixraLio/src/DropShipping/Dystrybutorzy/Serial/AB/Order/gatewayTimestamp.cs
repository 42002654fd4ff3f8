/*
 * Maps an anonymous timestamp element for XmlSerializer in the Order namespace. Each property
 * reads or writes its private field with no checks.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Serial.AB.Order {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class gatewayTimestamp {
        
        private string dtField;
        
        private uint utField;
        
        /// <summary>
        /// Typed as object rather than string, so when the element holds child elements
        /// XmlSerializer stores them as nodes. Callers must check the runtime type before treating
        /// the value as text.
        /// </summary>
        private object params_jsonField;
        
        private string params_queryField;
        
        public string dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
        
        /// <summary>
        /// Unsigned, so text such as -5 makes deserialization throw, while 1700 parses to 1700.
        /// </summary>
        public uint ut {
            get {
                return this.utField;
            }
            set {
                this.utField = value;
            }
        }
        
        public object params_json {
            get {
                return this.params_jsonField;
            }
            set {
                this.params_jsonField = value;
            }
        }
        
        public string params_query {
            get {
                return this.params_queryField;
            }
            set {
                this.params_queryField = value;
            }
        }
    }
}
