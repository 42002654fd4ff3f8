/*
 * Holds one named specification entry of a product: a name element and a values wrapper whose
 * value items fill the list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Anda.Products
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProductProperty {
        
        private string nameField;
        
        private List<string> valuesField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// Example: a values wrapper with value items red and blue yields two strings in that
        /// order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("value", IsNullable=false)]
        public List<string> values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
    }
}
