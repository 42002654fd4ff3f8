/*
 * Holds one related product nested in the connected list of xmlProduct, read by XmlSerializer. It
 * uses the same element names as the parent, except that tax is read from a tax element, not VAT.
 * It has no dostepnosc, katalog or connected of its own, so nesting stops after one level. Unlike
 * the parent, it types product_price as decimal.
 */
namespace ixraLio.objekty.online.Helkra.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmlProductProduct {
        
        private string nazwaField;
        
        private string kod_helkraField;
        
        private string nazwa_dostawcyField;
        
        private string kod_eanField;
        
        private string producentField;
        
        private string opisField;
        
        private string zdjecie_glowneField;
        
        private string zdjeciaField;
        
        private string categoryField;
        
        private string parentField;
        
        private string product_unitField;
        
        /// <summary>
        /// Decimal, so each related product's price must be a number with a dot separator such as
        /// 12.50; 12,50 fails the whole file, parent products included.
        /// </summary>
        private decimal product_priceField;

        /// <summary>
        /// No element mapping here, so the serializer expects tax rather than VAT; a VAT element
        /// inside a related product is skipped as unknown, and tax stays 0.
        /// </summary>
        private decimal taxField;
        
        private string product_statusField;
        
        private string product_availabilityField;
        
        /// <summary>
        /// Kept as text, as in the parent, so any stock value reads without a parse error.
        /// </summary>
        private string suma_stanField;
        
        /// <summary>
        /// Kept as text, as in the parent; any structure inside the value is not parsed here.
        /// </summary>
        private string parametersField;
        
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        public string kod_helkra {
            get {
                return this.kod_helkraField;
            }
            set {
                this.kod_helkraField = value;
            }
        }
        
        public string nazwa_dostawcy {
            get {
                return this.nazwa_dostawcyField;
            }
            set {
                this.nazwa_dostawcyField = value;
            }
        }
        
        public string kod_ean {
            get {
                return this.kod_eanField;
            }
            set {
                this.kod_eanField = value;
            }
        }
        
        public string producent {
            get {
                return this.producentField;
            }
            set {
                this.producentField = value;
            }
        }
        
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        public string zdjecie_glowne {
            get {
                return this.zdjecie_glowneField;
            }
            set {
                this.zdjecie_glowneField = value;
            }
        }
        
        public string zdjecia {
            get {
                return this.zdjeciaField;
            }
            set {
                this.zdjeciaField = value;
            }
        }
        
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        public string parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
        
        public string product_unit {
            get {
                return this.product_unitField;
            }
            set {
                this.product_unitField = value;
            }
        }
        
        public decimal product_price {
            get {
                return this.product_priceField;
            }
            set {
                this.product_priceField = value;
            }
        }
        
        public decimal tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        public string product_status {
            get {
                return this.product_statusField;
            }
            set {
                this.product_statusField = value;
            }
        }
        
        public string product_availability {
            get {
                return this.product_availabilityField;
            }
            set {
                this.product_availabilityField = value;
            }
        }
        
        public string suma_stan {
            get {
                return this.suma_stanField;
            }
            set {
                this.suma_stanField = value;
            }
        }
        
        public string parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
    }

}
