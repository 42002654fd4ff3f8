/*
 * One commodity from the DuzyXML feed. Its identifiers and text fields, including id_commodity and
 * id_category, load as strings. Specification, sex and nomen repeat as direct children of the
 * commodity element, and each fills an array. Price and stock figures live on the nomen entries,
 * not on the commodity itself.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Adler.DuzyXML {
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class rootCommodity {
        
        private string id_commodityField;
        
        /// <summary>
        /// Kept as a string, so category ids compare as text rather than numbers; 07 and 7 are
        /// different values.
        /// </summary>
        private string id_categoryField;
        
        private string nameField;
        
        private string subnameField;
        
        private string labelField;
        
        private string descriptionField;
        
        private string descspecField;
        
        private rootCommoditySpecification[] specificationField;
        
        private rootCommoditySex[] sexField;
        
        private rootCommodityNomen[] nomenField;

        public string id_commodity {
            get {
                return this.id_commodityField;
            }
            set {
                this.id_commodityField = value;
            }
        }
        
        public string id_category {
            get {
                return this.id_categoryField;
            }
            set {
                this.id_categoryField = value;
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
        
        public string subname {
            get {
                return this.subnameField;
            }
            set {
                this.subnameField = value;
            }
        }
        
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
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
        
        public string descspec {
            get {
                return this.descspecField;
            }
            set {
                this.descspecField = value;
            }
        }
        
        /// <summary>
        /// With no wrapper element, every specification child of the commodity becomes one array
        /// entry, in order.
        /// </summary>
        [XmlElementAttribute("specification")]
        public rootCommoditySpecification[] specification {
            get {
                return this.specificationField;
            }
            set {
                this.specificationField = value;
            }
        }
        
        /// <summary>
        /// Uses rootCommoditySex, not the rootSex type of the root-level list, even though both
        /// read elements named sex.
        /// </summary>
        [XmlElementAttribute("sex")]
        public rootCommoditySex[] sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        /// <summary>
        /// Each nomen child yields one rootCommodityNomen, so a commodity with several nomen
        /// elements holds several entries, each with its own price and stock.
        /// </summary>
        [XmlElementAttribute("nomen")]
        public rootCommodityNomen[] nomen {
            get {
                return this.nomenField;
            }
            set {
                this.nomenField = value;
            }
        }
    }
}
