/*
 * Maps product feature values to XML in two shapes that share prestashopProduct_feature_value.
 * prestashop reads a product_feature_values wrapper. prestashopSendProductFeaturesValues, also
 * rooted at prestashop, writes each product_feature_value element straight under the root. A value
 * carries a nullable id, a feature reference held in its own type, a custom flag as text and one
 * entry per language.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductFeatureValues
{
    [Obfuscation]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false, ElementName="prestashop")]
    public class prestashopSendProductFeaturesValues {

        [System.Xml.Serialization.XmlElementAttribute("product_feature_value")]
        public List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopProduct_feature_value> product_feature_value {
            get {
                return this.product_feature_valueField;
            }
            set {
                this.product_feature_valueField = value;
            }
        }
        

        /// <summary>
        /// Initialised empty, so the sending shape can be filled with Add without first assigning a
        /// list.
        /// </summary>
        private List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopProduct_feature_value> product_feature_valueField = 
            new List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductFeatureValues.prestashopProduct_feature_value>() ;
    }


    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class prestashop {
        
        private List<prestashopProduct_feature_value> product_feature_valuesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("product_feature_value", IsNullable=false)]
        public List<prestashopProduct_feature_value> product_feature_values {
            get {
                return this.product_feature_valuesField;
            }
            set {
                this.product_feature_valuesField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class prestashopProduct_feature_value {
        
        /// <summary>
        /// int? lets a value be built with no id; the reading and sending shapes use this same
        /// type.
        /// </summary>
        private int? idField;
        
        private prestashopProduct_feature_valueId_feature id_featureField;
        
        /// <summary>
        /// Kept as the text sent, not converted to a bool.
        /// </summary>
        private string customField;
        
        private List<prestashopProduct_feature_valueLanguage> valueField;
        
        public int? id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public prestashopProduct_feature_valueId_feature id_feature {
            get {
                return this.id_featureField;
            }
            set {
                this.id_featureField = value;
            }
        }
        
        public string custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
            }
        }
        
        /// <summary>
        /// The property maps to a value wrapper element, and each language child inside it becomes
        /// one list entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable=false)]
        public List<prestashopProduct_feature_valueLanguage> value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
