/*
 * Describes one product element of the DuzyXML feed read by Iks24Connector.PrzetworzProduktyDuzy,
 * with one property per same-named child element. Most values stay strings, the two decimal
 * members are parsed during reading, and foto collects a nested list of item values.
 */
namespace ixraLio.objekty.online.Iks24.DuzyXML
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmlProduct {
        
        private string nameField;
        
        private string symbolField;
        
        private string eanField;
        
        private string producerField;

        /// <summary>
        /// Decimal, so the reader parses it with invariant rules: '3.0' gives 3m, while a comma
        /// separator or an empty element stops the whole document from loading, and a missing
        /// element leaves 0.
        /// </summary>
        private decimal stockField;
        
        /// <summary>
        /// Parsed the same way as stock; '23' becomes 23m exactly as written, and nothing here
        /// rescales it.
        /// </summary>
        private decimal vatField;
        
        /// <summary>
        /// price_net_b2b and price_base_gross_b2c stay text, so whatever separator the feed uses
        /// reaches the caller, which must convert the values itself.
        /// </summary>
        private string price_net_b2bField;
        
        private string price_base_gross_b2cField;
        
        private string descField;
        
        /// <summary>
        /// Read from a wrapper element:
        /// '&lt;foto&gt;&lt;item&gt;a&lt;/item&gt;&lt;item&gt;b&lt;/item&gt;&lt;/foto&gt;' gives a
        /// two-element array; with no foto element the array stays null, so callers must check it
        /// before looping.
        /// </summary>
        private string[] fotoField;
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }
        
        /// <remarks/>
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        /// <remarks/>
        public string producer {
            get {
                return this.producerField;
            }
            set {
                this.producerField = value;
            }
        }
        
        /// <remarks/>
        public decimal stock {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }
        
        /// <remarks/>
        public decimal vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        /// <remarks/>
        public string price_net_b2b {
            get {
                return this.price_net_b2bField;
            }
            set {
                this.price_net_b2bField = value;
            }
        }
        
        /// <remarks/>
        public string price_base_gross_b2c {
            get {
                return this.price_base_gross_b2cField;
            }
            set {
                this.price_base_gross_b2cField = value;
            }
        }
        
        /// <remarks/>
        public string desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public string[] foto {
            get {
                return this.fotoField;
            }
            set {
                this.fotoField = value;
            }
        }
    }
}
