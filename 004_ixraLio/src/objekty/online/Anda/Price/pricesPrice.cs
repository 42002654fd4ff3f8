/*
 * Holds one price entry of the price feed, read by XmlSerializer from child elements named like
 * the properties; only amount is typed, while itemNumber, currency and type stay as text.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Anda.Price
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class pricesPrice {
        
        private string itemNumberField;
        
        private string currencyField;
        
        /// <summary>
        /// A missing amount element leaves the default 0, which cannot be told apart from a real
        /// zero price.
        /// </summary>
        private decimal amountField;
        
        private string typeField;
        
        public string itemNumber {
            get {
                return this.itemNumberField;
            }
            set {
                this.itemNumberField = value;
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
        
        /// <summary>
        /// amount is parsed in XML schema number format: 12.50 becomes 12.50m, while 12,50 or an
        /// empty element makes deserialization fail.
        /// </summary>
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
