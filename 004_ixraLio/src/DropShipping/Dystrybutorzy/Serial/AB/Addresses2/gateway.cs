/*
 * Maps two anonymous XML elements for XmlSerializer: a timestamp block and a contact address
 * block. Both classes are plain data holders whose public properties read and write private
 * fields. XmlSerializer fills them by matching element names to property names, and anything
 * absent from the XML stays null or zero. The timestamp here keeps params_json as a string, unlike
 * the object-typed one in the Addresses namespace. Because two classes are named gatewayTimestamp,
 * callers must use the namespace-qualified one that matches the XML they parse.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Serial.AB.Addresses2 {
    using System.Xml.Serialization;

    /// <summary>
    /// AnonymousType marks this as an anonymous schema type, so it appears only nested under the
    /// element that declares it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class gatewayTimestamp {
        
        private string dtField;
        
        private uint utField;
        
        /// <summary>
        /// A string here, so the element's text is kept as text and no JSON parsing happens during
        /// deserialization.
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
        /// Unsigned, so a negative number in the XML makes deserialization fail instead of wrapping
        /// around.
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
    
    /// <summary>
    /// Every field is a string, including zip, phone and code, so leading zeros and formatting
    /// characters pass through deserialization unchanged.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class gatewayAddress {
        
        private string nameField;
        
        private string codeField;
        
        private string countryField;
        
        private string stateField;
        
        private string cityField;
        
        private string zipField;
        
        private string line1Field;
        
        private string line2Field;
        
        private string line3Field;
        
        private string emailField;
        
        private string phoneField;
        
        /// <summary>
        /// No XmlAttribute marks ticket_id, so like every other property here it is read from a
        /// child element of the same name.
        /// </summary>
        private string ticket_idField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        public string line1 {
            get {
                return this.line1Field;
            }
            set {
                this.line1Field = value;
            }
        }
        
        public string line2 {
            get {
                return this.line2Field;
            }
            set {
                this.line2Field = value;
            }
        }
        
        public string line3 {
            get {
                return this.line3Field;
            }
            set {
                this.line3Field = value;
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        public string ticket_id {
            get {
                return this.ticket_idField;
            }
            set {
                this.ticket_idField = value;
            }
        }
    }
}
