/*
 * Maps the anonymous elements of the Price namespace for XmlSerializer: a timestamp block and a
 * product record. gatewayProduct holds numeric ids, currency, decimal price and vat, plus two
 * nested flag types. In each flag type, a byte value comes from the element text and a description
 * comes from an XML attribute. Properties pass straight through to private fields, so the only
 * checking is the type conversion XmlSerializer does while parsing each value.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Serial.AB.Price {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class gatewayTimestamp {
        private string dtField;
        private uint utField;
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

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class gatewayProduct {

        /// <summary>
        /// A uint, so ids above int.MaxValue still fit, but a negative or non-numeric id makes
        /// deserialization throw.
        /// </summary>
        private uint idField;

        private string abpnField;

        private int ep_idField;

        /// <summary>
        /// Read as an integer, not a bool, so whatever number the XML holds is kept as it is.
        /// </summary>
        private int split_paymentField;

        /// <summary>
        /// Nested elements map to their own classes, so when the element is absent this reference
        /// stays null and callers must check it before reading Value.
        /// </summary>
        private gatewayProductReservation_not_allowed reservation_not_allowedField;

        private gatewayProductEol eolField;

        private string modifiedField;

        private string currencyField;

        /// <summary>
        /// XmlSerializer parses decimals in the invariant XML number format, so 12.50 gives 12.50
        /// but a comma decimal such as 12,50 throws.
        /// </summary>
        private decimal priceField;

        private decimal vatField;

        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public string abpn {
            get {
                return this.abpnField;
            }
            set {
                this.abpnField = value;
            }
        }

        public int ep_id {
            get {
                return this.ep_idField;
            }
            set {
                this.ep_idField = value;
            }
        }

        public int split_payment {
            get {
                return this.split_paymentField;
            }
            set {
                this.split_paymentField = value;
            }
        }

        public gatewayProductReservation_not_allowed reservation_not_allowed {
            get {
                return this.reservation_not_allowedField;
            }
            set {
                this.reservation_not_allowedField = value;
            }
        }

        public gatewayProductEol eol {
            get {
                return this.eolField;
            }
            set {
                this.eolField = value;
            }
        }

        public string modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }

        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }

        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        public decimal vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class gatewayProductReservation_not_allowed {

        private string descriptionField;

        /// <summary>
        /// A byte, so the element text must be an integer from 0 to 255: text 1 gives Value 1,
        /// while true or 256 makes deserialization fail.
        /// </summary>
        private byte valueField;

        /// <summary>
        /// Taken from an attribute rather than a child element: reservation_not_allowed with
        /// description set to x and text 0 yields description x and Value 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <summary>
        /// XmlText binds the element's inner text to this property, so the same element carries
        /// both the attribute and the number.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public byte Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Same shape as the reservation flag, but its attribute is named desc rather than description,
    /// so the two classes cannot stand in for each other.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class gatewayProductEol {

        private string descField;

        private byte valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public byte Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
