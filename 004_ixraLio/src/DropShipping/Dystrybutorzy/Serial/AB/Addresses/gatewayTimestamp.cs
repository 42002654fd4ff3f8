/*
 * Maps an anonymous XML element for XmlSerializer, exposing the dt string, the unsigned ut number,
 * params_json and params_query through properties over private fields.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Serial.AB.Addresses {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class gatewayTimestamp {
        
        private string dtField;
        
        private uint utField;
        
        /// <summary>
        /// Typed as object, unlike the string-typed versions in sibling namespaces, so callers must
        /// check the runtime type XmlSerializer produced before reading it.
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
