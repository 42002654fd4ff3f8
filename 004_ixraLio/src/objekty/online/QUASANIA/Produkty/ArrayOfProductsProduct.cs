/*
 * Describes the XML layout that PrzetworzProdukty reads: a root element with no namespace holding
 * repeated productsProduct elements, which XmlSerializer collects into Items.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ArrayOfProductsProduct {
        
        private ArrayOfProductsProductProductsProduct[] itemsField;

        /// <summary>
        /// With this attribute each productsProduct child maps straight into the array; without it
        /// the serializer would expect a wrapping Items element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("productsProduct")]
        public ArrayOfProductsProductProductsProduct[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
