/*
 * Maps a products element for XmlSerializer: each item becomes a repeated product element directly
 * under it, and the element itself carries nodeType and api as XML attributes.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Categories
{

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopCategoryAssociationsProducts
    {

        private System.Collections.Generic.List<prestashopCategoryAssociationsProductsProduct> productField;

        private string nodeTypeField;

        private string apiField;

        /// <summary>
        /// XmlElement on a list writes one product element per item with no extra wrapper element,
        /// so a null or empty list writes no product elements at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public System.Collections.Generic.List<prestashopCategoryAssociationsProductsProduct> product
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

        /// <summary>
        /// Serialized as an XML attribute rather than a child element; a null value leaves the
        /// attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nodeType
        {
            get
            {
                return this.nodeTypeField;
            }
            set
            {
                this.nodeTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string api
        {
            get
            {
                return this.apiField;
            }
            set
            {
                this.apiField = value;
            }
        }
    }

}
