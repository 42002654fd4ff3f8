/*
 * Entry of the MalyXML feed. XmlSerializer matches it to the child elements id_nomen, number and
 * name, plus any number of prices elements directly inside it.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Adler.MalyXML {
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class rootNomen {
        
        /// <summary>
        /// Same ulong type as id_nomen in DuzyXML.rootCommodityNomen, so values from both feeds
        /// compare as numbers.
        /// </summary>
        private ulong id_nomenField;
        
        private string numberField;
        
        private string nameField;
        
        private rootNomenPrices[] pricesField;

        public ulong id_nomen {
            get {
                return this.id_nomenField;
            }
            set {
                this.id_nomenField = value;
            }
        }
        
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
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
        
        /// <summary>
        /// No wrapper: each prices element becomes one rootNomenPrices entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("prices")]
        public rootNomenPrices[] prices {
            get {
                return this.pricesField;
            }
            set {
                this.pricesField = value;
            }
        }
    }
}
