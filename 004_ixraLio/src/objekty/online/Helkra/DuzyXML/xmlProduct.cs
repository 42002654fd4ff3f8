/*
 * Holds one product of an XML feed, which XmlSerializer fills element by element; every element
 * name equals its property name except VAT, which fills tax. Most values, including price and
 * stock total, stay as strings and are not converted here. tax is decimal and must parse while the
 * file is read. A connected wrapper lists related products as xmlProductProduct entries. Those
 * entries type their price as decimal, so a bad price in a related product fails the whole file.
 */
namespace ixraLio.objekty.online.Helkra.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmlProduct {
        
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
        /// Kept as text, unlike product_price in xmlProductProduct, so a price written with a comma
        /// does not stop this product from being read.
        /// </summary>
        private string product_priceField;
        
        /// <summary>
        /// Decimal filled from the VAT element; an empty value or a comma form such as 23,00 fails
        /// the whole deserialization, because XML number parsing expects a dot.
        /// </summary>
        private decimal taxField;
        
        private string product_statusField;
        
        private string product_availabilityField;
        
        /// <summary>
        /// Present here but absent from xmlProductProduct, as are katalog and connected.
        /// </summary>
        private string dostepnoscField;
        
        /// <summary>
        /// Stock total kept as text, so non-numeric values read without error.
        /// </summary>
        private string suma_stanField;
        
        private string parametersField;
        
        private string katalogField;
        
        private xmlProductProduct[] connectedField;
        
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
        
        public string product_price {
            get {
                return this.product_priceField;
            }
            set {
                this.product_priceField = value;
            }
        }
        
        /// <summary>
        /// Maps the upper-case VAT element onto tax; without this the serializer would look for a
        /// tax element and leave 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VAT")]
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
        
        public string dostepnosc {
            get {
                return this.dostepnoscField;
            }
            set {
                this.dostepnoscField = value;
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
        
        public string katalog {
            get {
                return this.katalogField;
            }
            set {
                this.katalogField = value;
            }
        }
        
        /// <summary>
        /// The product children of the connected wrapper become this array; with no wrapper the
        /// array stays null, and an empty wrapper gives an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("product", IsNullable=false)]
        public xmlProductProduct[] connected {
            get {
                return this.connectedField;
            }
            set {
                this.connectedField = value;
            }
        }
    }
}
