/*
 * Maps the <prestashop> XML root that lists shop URLs: XmlSerializer reads each <shop_url> child
 * of the <shop_urls> wrapper into this list as one prestashopShop_url.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ShopUrls {
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("prestashop", Namespace="", IsNullable=false)]
    [System.Reflection.Obfuscation]
    public partial class prestashop {
        
        private List<prestashopShop_url> shop_urlsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("shop_url", IsNullable=false)]
        public List<prestashopShop_url> shop_urls {
            get {
                return this.shop_urlsField;
            }
            set {
                this.shop_urlsField = value;
            }
        }
    }
}
