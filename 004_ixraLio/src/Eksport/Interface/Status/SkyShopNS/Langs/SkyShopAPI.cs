/*
 * XmlSerializer classes for a SkyShop language reply: a SkyShopAPI root element with no namespace,
 * a numeric response code and a list of items. Each item is a key with pl and html texts.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Status.SkyShopNS.Langs
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SkyShopAPI {
        
        private byte response_codeField;
        
        private List<SkyShopAPIItem> itemField;
        
        /// <summary>
        /// Stored as a byte, so a code outside 0 to 255 makes deserialization fail.
        /// </summary>
        public byte response_code {
            get {
                return this.response_codeField;
            }
            set {
                this.response_codeField = value;
            }
        }
        
        /// <summary>
        /// Items are read from repeated item elements directly under the root, with no wrapping
        /// list element, and keep document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public List<SkyShopAPIItem> item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SkyShopAPIItem {
        
        private string keyField;
        
        private string plField;
        
        private string htmlField;
        
        /// <summary>
        /// key, pl and html bind to child elements of the same names, read as plain text.
        /// </summary>
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string pl {
            get {
                return this.plField;
            }
            set {
                this.plField = value;
            }
        }
        
        public string html {
            get {
                return this.htmlField;
            }
            set {
                this.htmlField = value;
            }
        }
    }
}
