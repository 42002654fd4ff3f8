/*
 * Classes that XmlSerializer uses to read a price and stock reply whose root element is
 * TMECenyStany. Products are grouped in ProductList elements under Produkty. Each product carries
 * its Symbol, Unit, VAT fields, an Amount and a list of Price tiers. Decimal and int values are
 * parsed in invariant form, so 12.50 reads but 12,50 makes deserialization fail.
 */
namespace ixraLio.objekty.online.TransferMultisortElektronik.MalyXML {
    using System.Xml.Serialization;


    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class TMECenyStany {
        
        private TMECenyStanyProductListProduct[][] produktyField;
        
        /// <summary>
        /// Jagged array. Produkty[i] is the i-th ProductList and Produkty[i][j] is its j-th
        /// Product, so every product is reached by looping over both levels.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductList", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Product", IsNullable=false, NestingLevel=1)]
        public TMECenyStanyProductListProduct[][] Produkty {
            get {
                return this.produktyField;
            }
            set {
                this.produktyField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TMECenyStanyProductListProduct {
        
        private string symbolField;
        
        private TMECenyStanyProductListProductPrice[] priceListField;
        
        private string unitField;
        
        private string vatRateField;
        
        private string vatTypeField;
        
        private decimal amountField;
        
        public string Symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }
        
        /// <summary>
        /// Each Price child becomes one tier in document order. A product without a PriceList
        /// element keeps null here.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Price", IsNullable=false)]
        public TMECenyStanyProductListProductPrice[] PriceList {
            get {
                return this.priceListField;
            }
            set {
                this.priceListField = value;
            }
        }
        
        public string Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        /// <summary>
        /// VatRate and VatType stay strings, so the rate has to be parsed before any tax
        /// calculation.
        /// </summary>
        public string VatRate {
            get {
                return this.vatRateField;
            }
            set {
                this.vatRateField = value;
            }
        }
        
        public string VatType {
            get {
                return this.vatTypeField;
            }
            set {
                this.vatTypeField = value;
            }
        }
        
        /// <summary>
        /// Amount on the product is decimal, while Amount on each Price is int. A value such as 2.5
        /// reads here but would fail inside a Price.
        /// </summary>
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TMECenyStanyProductListProductPrice {
        /// <summary>
        /// Whole-number Amount for this tier. Empty or fractional text makes deserialization fail.
        /// </summary>
        private int amountField;
        
        private decimal priceValueField;
        
        private decimal priceBaseField;
        
        private object specialField;
        
        public int Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <summary>
        /// PriceValue and PriceBase are decimals and accept only invariant-format numbers.
        /// </summary>
        public decimal PriceValue {
            get {
                return this.priceValueField;
            }
            set {
                this.priceValueField = value;
            }
        }
        
        public decimal PriceBase {
            get {
                return this.priceBaseField;
            }
            set {
                this.priceBaseField = value;
            }
        }
        
        /// <summary>
        /// Typed object, so its content is not converted to a number or string automatically.
        /// </summary>
        public object Special {
            get {
                return this.specialField;
            }
            set {
                this.specialField = value;
            }
        }
    }
}
