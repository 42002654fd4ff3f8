/*
 * Maps product features onto two XML shapes that share prestashopProduct_feature. prestashop reads
 * a product_features wrapper of product_feature children. prestashopSendProductFeatures writes
 * product_feature elements directly under a prestashop root. Each feature has a nullable id, a
 * position kept as text and its names per language.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductFeatures
{
    [Obfuscation]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false, ElementName="prestashop")]
    public class prestashopSendProductFeatures {

        [System.Xml.Serialization.XmlElementAttribute("product_feature")]
        public List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopProduct_feature> product_feature {
            get {
                return this.product_featureField;
            }
            set {
                this.product_featureField = value;
            }
        }
        

        /// <summary>
        /// Empty by default so the sending root can be filled with Add; an empty list still
        /// serializes as a bare prestashop element.
        /// </summary>
        private List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopProduct_feature> product_featureField = 
            new List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopProduct_feature>() ;
    }


    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class prestashop {
        
        private List<prestashopProduct_feature> product_featuresField;

        [System.Xml.Serialization.XmlArrayItemAttribute("product_feature", IsNullable=false)]
        public List<prestashopProduct_feature> product_features {
            get {
                return product_featuresField;
            }
            set {
                product_featuresField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class prestashopProduct_feature {
        
        /// <summary>
        /// Nullable, so a feature can exist without an id.
        /// </summary>
        private int? idField;
        
        /// <summary>
        /// position is text, so ordering by it as a number needs a conversion outside this class.
        /// </summary>
        private string positionField;

        private List<prestashopProduct_featureLanguage> nameField;
        
        public int? id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }

        /// <summary>
        /// name becomes a wrapper element, and each language child inside it becomes one list
        /// entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable=false)]
        public List<prestashopProduct_featureLanguage> name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

}
