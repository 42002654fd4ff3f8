/*
 * Provides two shapes that both carry prestashopSpecific_price. The reading shape has a
 * specific_prices wrapper under the prestashop root. The sending shape places specific_price
 * elements directly under a prestashop root.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.SpecificPrices {
    [Obfuscation]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class prestashop {
        
        private List<prestashopSpecific_price> specific_pricesField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("specific_price", IsNullable=false)]
        public List<prestashopSpecific_price> specific_prices {
            get {
                return this.specific_pricesField;
            }
            set {
                this.specific_pricesField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false, ElementName="prestashop")]
    public class prestashopSendSpecificPrices {

        /// <summary>
        /// XmlElement drops the wrapper that specific_prices uses above, so each entry is written
        /// as its own specific_price element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("specific_price")]
        public List<prestashopSpecific_price> specific_price {
            get {
                return this.specific_priceField;
            }
            set {
                this.specific_priceField = value;
            }
        }
        

        /// <summary>
        /// Starts as an empty list, so an instance with no entries added serializes to an empty
        /// prestashop root.
        /// </summary>
        private List<prestashopSpecific_price> specific_priceField = new List<prestashopSpecific_price>();
    }

}
