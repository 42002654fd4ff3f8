/*
 * Maps a PrestaShop XML error reply for XmlSerializer: the <prestashop> root holds an <errors>
 * element whose <error> children become the entries of the errors list.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Errors {
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("prestashop", Namespace="", IsNullable=false)]
    [System.Reflection.Obfuscation]
    public partial class prestashop {
        
        private List<prestashopError> errorsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("error", IsNullable=false)]
        public List<prestashopError> errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }
}
