/*
 * Maps the PrestaShop <prestashop> XML root that lists languages: XmlSerializer reads the
 * <language> children of the <languages> wrapper into this list, one prestashopLanguage each.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Languages {
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("prestashop", Namespace="", IsNullable=false)]
    [System.Reflection.Obfuscation]
    public partial class prestashop {
        
        private List<prestashopLanguage> languagesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable=false)]
        public List<prestashopLanguage> languages {
            get {
                return this.languagesField;
            }
            set {
                this.languagesField = value;
            }
        }
    }
}
