/*
 * Holds one product element of an H2 feed as plain get/set properties for XmlSerializer.
 * HelkraConnector.PrzetworzKategorieXML and NecessaryComponentsToBuildProduct.GetProducts both
 * deserialize an H2.xml root and turn its product array into a List of this type, so each instance
 * is one product entry. No member carries an XmlAttribute or XmlElement override, so every public
 * property maps to a child element with exactly the same name, case included. Elements absent from
 * the feed leave strings null and the two decimals at zero, and unknown elements are ignored.
 * Serializable allows runtime serialization, and DesignerCategory("code") makes Visual Studio open
 * the class in the code editor.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Helkra.H2 {
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public partial class xmlProduct {

        /// <summary>
        /// Each private field backs the public property with the same stem; XmlSerializer reads and
        /// writes only the public properties, never these fields directly.
        /// </summary>
        private string nazwaField;

        private string kod_helkraField;

        private string zdjecie_glowneField;

        private string nazwa_dostawcyField;

        private string kod_eanField;

        private string product_brandField;

        private string opisField;

        private string zdjeciaField;

        private string categoryField;

        private string parentField;

        private string product_unitField;

        /// <summary>
        /// VAT and product_price are decimals, so their element text must be XML decimal text:
        /// digits, an optional leading sign and a dot as separator, with no grouping. Text such as
        /// 23,5 or an empty element makes Deserialize throw instead of giving zero.
        /// </summary>
        private decimal vATField;

        private decimal product_priceField;

        private string product_availabilityField;

        private string suma_stanField;

        private string product_statusField;

        private string connectedField;

        private string producentField;

        private string katalogField;

        /// <summary>
        /// Property names double as element names. Renaming one, such as nazwa or kod_helkra,
        /// changes which element is read unless an XmlElement attribute keeps the old name.
        /// </summary>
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

        public string zdjecie_glowne {
            get {
                return this.zdjecie_glowneField;
            }
            set {
                this.zdjecie_glowneField = value;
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

        public string product_brand {
            get {
                return this.product_brandField;
            }
            set {
                this.product_brandField = value;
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

        /// <summary>
        /// The element read here is VAT in upper case, although the backing field is vATField.
        /// Matching is by property name and is case sensitive, so a vat element would not fill it.
        /// </summary>
        public decimal VAT {
            get {
                return this.vATField;
            }
            set {
                this.vATField = value;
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

        public string product_status {
            get {
                return this.product_statusField;
            }
            set {
                this.product_statusField = value;
            }
        }

        public string connected {
            get {
                return this.connectedField;
            }
            set {
                this.connectedField = value;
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

        public string katalog {
            get {
                return this.katalogField;
            }
            set {
                this.katalogField = value;
            }
        }
    }
}
