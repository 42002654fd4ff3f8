/*
 * Holds one stock record of the inventory feed, read by XmlSerializer from child elements named
 * like its properties; only amount and moreThanAmount are numeric.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Anda.Stock
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class inventoriesRecord {
        
        private string itemNumberField;
        
        private string typeField;
        
        /// <summary>
        /// amount parses in XML schema format with a dot separator; a missing element gives 0.
        /// </summary>
        private decimal amountField;
        
        /// <summary>
        /// moreThanAmount is a byte, so its text must be a whole number from 0 to 255.
        /// </summary>
        private byte moreThanAmountField;
        
        /// <summary>
        /// arrivalDate stays text, so no date parsing happens and an empty element is kept as
        /// given.
        /// </summary>
        private string arrivalDateField;
        
        public string itemNumber {
            get {
                return this.itemNumberField;
            }
            set {
                this.itemNumberField = value;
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
        
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public byte moreThanAmount {
            get {
                return this.moreThanAmountField;
            }
            set {
                this.moreThanAmountField = value;
            }
        }
        
        public string arrivalDate {
            get {
                return this.arrivalDateField;
            }
            set {
                this.arrivalDateField = value;
            }
        }
    }
}
