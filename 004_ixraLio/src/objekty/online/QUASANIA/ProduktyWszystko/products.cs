/*
 * Defines the products root element, in no namespace, whose repeated product children
 * XmlSerializer reads into and writes from an array of productsProduct.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko
{
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products
    {

        private productsProduct[] productField;

        /// <summary>
        /// Each product element maps to one array entry, in document order.
        /// </summary>
        [XmlElementAttribute("product")]
        public productsProduct[] product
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
    }
}
