/*
 * One nomen entry inside a commodity. XmlSerializer parses the typed fields on load, so their
 * ranges are enforced. id_nomen must fit a ulong, on_stock and expedition_package must be
 * non-negative and fit a uint, expedition_limit must fit a byte, and price must be a decimal with
 * a dot separator. Any value outside these rules makes the whole file fail to load.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Adler.DuzyXML {
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class rootCommodityNomen {
        
        private string numberField;
        
        /// <summary>
        /// Unsigned 64-bit, the same type as id_nomen in MalyXML.rootNomen.
        /// </summary>
        private ulong id_nomenField;
        
        private string id_colorField;
        
        private string id_sizeField;
        
        private string nameField;
        
        /// <summary>
        /// Filled from repeated action_category children, each read as one string.
        /// </summary>
        private string[] action_categoryField;
        
        private decimal priceField;
        
        /// <summary>
        /// A uint, so a stock value of -1 in the feed would not parse and would stop the load.
        /// </summary>
        private uint on_stockField;
        
        private uint expedition_packageField;
        
        /// <summary>
        /// Kept as text, so leading zeros survive: 0123 stays 0123 instead of becoming 123.
        /// </summary>
        private string eanField;
        
        /// <summary>
        /// A byte holds 0 to 255; a value such as 300 overflows and fails deserialization.
        /// </summary>
        private byte expedition_limitField;

        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public ulong id_nomen {
            get {
                return this.id_nomenField;
            }
            set {
                this.id_nomenField = value;
            }
        }
        
        public string id_color {
            get {
                return this.id_colorField;
            }
            set {
                this.id_colorField = value;
            }
        }
        
        public string id_size {
            get {
                return this.id_sizeField;
            }
            set {
                this.id_sizeField = value;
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
        
        [XmlElementAttribute("action_category")]
        public string[] action_category {
            get {
                return this.action_categoryField;
            }
            set {
                this.action_categoryField = value;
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
        
        public uint on_stock {
            get {
                return this.on_stockField;
            }
            set {
                this.on_stockField = value;
            }
        }
        
        public uint expedition_package {
            get {
                return this.expedition_packageField;
            }
            set {
                this.expedition_packageField = value;
            }
        }
        
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        public byte expedition_limit {
            get {
                return this.expedition_limitField;
            }
            set {
                this.expedition_limitField = value;
            }
        }
    }
}
