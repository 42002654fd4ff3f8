/*
 * Maps a price list document for `XmlSerializer`. A `pricelist` root holds the currency, a date
 * and repeated price entries. Each entry is keyed by `sku` and `variant_id` and has its own price,
 * expiry date and optional quantity tiers. Prices are kept as strings in both the entry and its
 * tiers, so deserialization does no number parsing or culture handling, and callers must convert
 * them. Both dates use `DataType` "date", so only the day part is read.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MOB.CenyXML
{
    /// <summary>
    /// Root element `pricelist` with no namespace. `AnonymousType` marks the type as having no
    /// named schema type of its own.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class pricelist {
        private string currencyField;

        private System.DateTime dateField;

        private pricelistPrice[] priceField;

        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }

        /// <summary>
        /// `DataType` "date" maps the value to xs:date, so the `DateTime` holds only the day, at
        /// midnight.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }

        /// <summary>
        /// An `XmlElement` with a name on an array flattens it. Each price element sits directly
        /// under `pricelist`, with no wrapping element around the group.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("price")]
        public pricelistPrice[] price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
    }

    /// <summary>
    /// One priced variant, filled from each price element in document order.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class pricelistPrice {
        private string skuField;

        /// <summary>
        /// Read as xs:int, so non-numeric or out-of-range text makes deserialization of the whole
        /// document fail.
        /// </summary>
        private int variant_idField;

        /// <summary>
        /// Kept as raw text: a value like 1.25 stays the string "1.25", and the decimal separator
        /// and rounding are left to whoever converts it.
        /// </summary>
        private string priceField;

        private System.DateTime valid_untilField;

        private pricelistPriceScale[] scaleField;

        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }

        public int variant_id {
            get {
                return this.variant_idField;
            }
            set {
                this.variant_idField = value;
            }
        }

        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime valid_until {
            get {
                return this.valid_untilField;
            }
            set {
                this.valid_untilField = value;
            }
        }

        /// <summary>
        /// Flattened like `price`: scale elements repeat directly inside each price element, one
        /// per tier.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("scale")]
        public pricelistPriceScale[] scale {
            get {
                return this.scaleField;
            }
            set {
                this.scaleField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class pricelistPriceScale {
        /// <summary>
        /// Tier threshold read as xs:int; as with `variant_id`, non-integer text aborts
        /// deserialization.
        /// </summary>
        private int minimum_quantityField;

        /// <summary>
        /// Tier price as unparsed text, matching the string `price` of the parent entry.
        /// </summary>
        private string priceField;

        public int minimum_quantity {
            get {
                return this.minimum_quantityField;
            }
            set {
                this.minimum_quantityField = value;
            }
        }

        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
    }
}
