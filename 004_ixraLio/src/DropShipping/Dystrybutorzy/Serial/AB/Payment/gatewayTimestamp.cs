/*
 * Maps an anonymous timestamp element for XmlSerializer in the Payment namespace, with all four
 * values held in private fields behind plain properties.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Serial.AB.Payment {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class gatewayTimestamp {
        
        private string dtField;
        
        private uint utField;
        
        /// <summary>
        /// A string here, unlike the object-typed field in the Order namespace, so the element must
        /// hold plain text and no child elements.
        /// </summary>
        private string params_jsonField;
        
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
        /// uint parsing accepts only digits in range, so 0 through 4294967295 succeed and anything
        /// else stops deserialization with an exception.
        /// </summary>
        public uint ut {
            get {
                return this.utField;
            }
            set {
                this.utField = value;
            }
        }
        
        public string params_json {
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
