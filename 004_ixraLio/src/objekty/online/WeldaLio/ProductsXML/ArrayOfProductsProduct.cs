/*
 * Serves as the XmlSerializer root for a product list in XML. With an empty namespace, the root
 * element takes the class name, and each ProductsProduct child element becomes one array entry.
 */
using System.ComponentModel;

namespace ixraLio.objekty.online.WeldaLio.ProductsXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ArrayOfProductsProduct
    {

        private ArrayOfProductsProductProductsProduct[] productsProductField;

        /// <summary>
        /// With no XmlArray wrapper, the items are repeated sibling elements directly under the
        /// root.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ProductsProduct")]
        public ArrayOfProductsProductProductsProduct[] ProductsProduct
        {
            get
            {
                return this.productsProductField;
            }
            set
            {
                this.productsProductField = value;
            }
        }
    }
}
