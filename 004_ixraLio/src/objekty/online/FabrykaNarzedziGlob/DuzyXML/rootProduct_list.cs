/*
 * Root of the FabrykaNarzedziGlob feed as XmlSerializer reads it. Each product element directly
 * under the root becomes one entry in product. The generated and valid_to attributes are parsed as
 * DateTime.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.FabrykaNarzedziGlob.DuzyXML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class rootProduct_list
    {

        private List<rootProduct_listProduct> productField;

        /// <summary>
        /// generated and valid_to are XML attributes parsed in xs:dateTime form. Any other text
        /// makes deserialization fail, and a missing attribute leaves DateTime.MinValue.
        /// </summary>
        private System.DateTime generatedField;

        private System.DateTime valid_toField;

        /// <summary>
        /// With no wrapper element, every product child of the root lands in this list, in document
        /// order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public List<rootProduct_listProduct> product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime generated
        {
            get
            {
                return this.generatedField;
            }
            set
            {
                this.generatedField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime valid_to
        {
            get
            {
                return this.valid_toField;
            }
            set
            {
                this.valid_toField = value;
            }
        }
    }
}
