/*
 * Maps one image record that belongs to a product: a numeric id, the product reference, the
 * position and a cover flag as text, and a legend with one language entry. There is no XmlRoot
 * attribute, so when serialized on its own the root element is named after the class.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ImagesProducts
{

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopImage
    {
        /// <summary>
        /// A plain int: it is always written, and an empty element fails to parse on read.
        /// </summary>
        private int idField;

        /// <summary>
        /// The product reference, position and cover flag stay as strings, so empty or unexpected
        /// text is accepted unchanged.
        /// </summary>
        private string id_productField;

        private string positionField;

        private string coverField;

        private prestashopImageLegend legendField;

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

        public string id_product
        {
            get
            {
                return this.id_productField;
            }
            set
            {
                this.id_productField = value;
            }
        }

        public string position
        {
            get
            {
                return this.positionField;
            }
            set
            {
                this.positionField = value;
            }
        }

        public string cover
        {
            get
            {
                return this.coverField;
            }
            set
            {
                this.coverField = value;
            }
        }

        public prestashopImageLegend legend
        {
            get
            {
                return this.legendField;
            }
            set
            {
                this.legendField = value;
            }
        }
    }


    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopImageLegend
    {

        /// <summary>
        /// A single item, not a list, so the legend can hold only one language entry.
        /// </summary>
        private prestashopImageLegendLanguage languageField;

        public prestashopImageLegendLanguage language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }
    }
}
