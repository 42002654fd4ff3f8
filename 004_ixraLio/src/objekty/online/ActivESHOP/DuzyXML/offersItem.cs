/*
 * One product in the DuzyXML offers feed. XmlSerializer fills each property from the child element
 * of the same name. The typed fields indeks, price, stock and weight are parsed during
 * deserialization, so one malformed number stops the whole file from loading. A missing element
 * just leaves the default 0 or null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ActivESHOP.DuzyXML {

    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class offersItem {
        private int indeksField;
        private string nameField;
        private string descriptionField;
        /// <summary>
        /// Parsed with XML number rules, which take a dot as the decimal separator whatever the
        /// culture: 12.50 loads, but 12,50 fails.
        /// </summary>
        private decimal priceField;
        private string categoryField;
        /// <summary>
        /// Decimal rather than integer, so a fractional quantity such as 2.5 loads.
        /// </summary>
        private decimal stockField;
        private decimal weightField;
        /// <summary>
        /// A single string, unlike gallery, which holds a list of strings.
        /// </summary>
        private string imagesField;
        private string manufacturerField;
        /// <summary>
        /// Kept as text, so no numeric format is enforced on load.
        /// </summary>
        private string taxField;
        private string[] galleryField;

        public int indeks {
            get {
                return this.indeksField;
            }
            set {
                this.indeksField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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
        
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        public decimal stock {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }
        
        public decimal weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        public string images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
        
        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        public string tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        /// <summary>
        /// XmlArrayItem makes gallery a wrapper element whose image children each become one string
        /// in the array.
        /// </summary>
        [XmlArrayItemAttribute("image", IsNullable=false)]
        public string[] gallery {
            get {
                return this.galleryField;
            }
            set {
                this.galleryField = value;
            }
        }
    }
}
