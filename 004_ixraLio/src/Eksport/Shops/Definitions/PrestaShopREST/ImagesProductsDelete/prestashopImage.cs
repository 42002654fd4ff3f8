/*
 * Maps an image element with a different layout from the product image record. The id is an
 * attribute on the element itself, and each declination is a repeated child with no wrapper, for
 * example id="5" followed by two declination children.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ImagesProductsDelete
{

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopImage
    {

        private System.Collections.Generic.List<prestashopImageDeclination> declinationField;

        /// <summary>
        /// Written as an attribute, so it appears as id="…" on the image element and never as a
        /// child.
        /// </summary>
        private int idField;
        [System.Xml.Serialization.XmlElementAttribute("declination")]
        public System.Collections.Generic.List<prestashopImageDeclination> declination
        {
            get
            {
                return this.declinationField;
            }
            set
            {
                this.declinationField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }

}
