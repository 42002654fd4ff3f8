/*
 * Root of the DuzyXML document as XmlSerializer maps it. Five repeated element kinds, commodity,
 * category, sex, color and size, sit directly under root with no wrapper elements. Each kind is
 * gathered into its own list in document order.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Adler.DuzyXML {
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class root {
        
        private List<rootCommodity> commodityField;
        
        private List<rootCategory> categoryField;
        
        private List<rootSex> sexField;
        
        private List<rootColor> colorField;
        
        private List<rootSize> sizeField;

        /// <summary>
        /// Each commodity child of root becomes one rootCommodity entry, in document order.
        /// </summary>
        [XmlElementAttribute("commodity")]
        public List<rootCommodity> commodity {
            get {
                return this.commodityField;
            }
            set {
                this.commodityField = value;
            }
        }
        
        [XmlElementAttribute("category")]
        public List<rootCategory> category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <summary>
        /// The root-level sex list uses rootSex, a different type from the per-commodity sex
        /// entries in rootCommodity.
        /// </summary>
        [XmlElementAttribute("sex")]
        public List<rootSex> sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        [XmlElementAttribute("color")]
        public List<rootColor> color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        [XmlElementAttribute("size")]
        public List<rootSize> size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
    }
}
