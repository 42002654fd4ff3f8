/*
 * Holds one shop URL entry as XmlSerializer reads it from a <shop_url> element, with each child
 * bound by property name. The id, flags and address parts stay as raw text, id_shop is its own
 * nested type, and virtual_uri is left untyped.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ShopUrls {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class prestashopShop_url {
        
        /// <summary>
        /// The id is a string here, so unlike the int language id it never fails to parse, and
        /// numeric comparison is left to callers.
        /// </summary>
        private string idField;
        
        private prestashopShop_urlId_shop id_shopField;
        
        /// <summary>
        /// active and main are kept as text; any test of their values happens in calling code.
        /// </summary>
        private string activeField;
        
        private string mainField;
        
        /// <summary>
        /// domain, domain_ssl and physical_uri are separate strings; nothing here joins them into a
        /// full address.
        /// </summary>
        private string domainField;
        
        private string domain_sslField;
        
        private string physical_uriField;
        
        /// <summary>
        /// Typed object, so the element binds without a fixed type; check the runtime type before
        /// treating it as text.
        /// </summary>
        private object virtual_uriField;
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public prestashopShop_urlId_shop id_shop {
            get {
                return this.id_shopField;
            }
            set {
                this.id_shopField = value;
            }
        }
        
        /// <remarks/>
        public string active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
        public string main {
            get {
                return this.mainField;
            }
            set {
                this.mainField = value;
            }
        }
        
        /// <remarks/>
        public string domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
        
        /// <remarks/>
        public string domain_ssl {
            get {
                return this.domain_sslField;
            }
            set {
                this.domain_sslField = value;
            }
        }
        
        /// <remarks/>
        public string physical_uri {
            get {
                return this.physical_uriField;
            }
            set {
                this.physical_uriField = value;
            }
        }
        
        /// <remarks/>
        public object virtual_uri {
            get {
                return this.virtual_uriField;
            }
            set {
                this.virtual_uriField = value;
            }
        }
    }
}
