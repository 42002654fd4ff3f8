/*
 * Maps the XML reply whose SkyShopAPI root carries a byte response_code and a stats block of six
 * int counters. Its products member is a wrapper element whose inserted children are unsigned
 * numbers, not records with prod_id and status. XmlSerializer reads each value from child elements
 * named after the properties.
 */
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Produkt.SkyShopNS.ProductResponseDefinition
{
    /// <summary>
    /// XML reply to a product update. Same shape as ProductNewResponseDefinition.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class SkyShopAPI
    {

        /// <summary>
        /// byte, so response_code text outside 0 to 255 fails to parse.
        /// </summary>
        private byte response_codeField;

        /// <summary>
        /// Stays null when the reply has no stats element.
        /// </summary>
        private SkyShopAPIStats statsField;

        public byte response_code
        {
            get
            {
                return this.response_codeField;
            }
            set
            {
                this.response_codeField = value;
            }
        }

        public SkyShopAPIStats stats
        {
            get
            {
                return this.statsField;
            }
            set
            {
                this.statsField = value;
            }
        }
    }

    /// <summary>
    /// Separate from the stats class in ProductNewResponseDefinition despite the same name; the C#
    /// namespace keeps them apart.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SkyShopAPIStats
    {

        /// <summary>
        /// Each counter is an int and must be whole-number text within that range.
        /// </summary>
        private int totalField;

        private int updatedField;

        private int omittedField;

        private int insertedField;

        private int imagesField;

        private int errorsField;

        /// <summary>
        /// Holds the numbers read from inserted children; uint means each must be non-negative
        /// whole-number text.
        /// </summary>
        private uint[] productsField;

        public int total
        {
            get
            {
                return this.totalField;
            }
            set
            {
                this.totalField = value;
            }
        }

        public int updated
        {
            get
            {
                return this.updatedField;
            }
            set
            {
                this.updatedField = value;
            }
        }

        public int omitted
        {
            get
            {
                return this.omittedField;
            }
            set
            {
                this.omittedField = value;
            }
        }

        public int inserted
        {
            get
            {
                return this.insertedField;
            }
            set
            {
                this.insertedField = value;
            }
        }

        public int images
        {
            get
            {
                return this.imagesField;
            }
            set
            {
                this.imagesField = value;
            }
        }

        public int errors
        {
            get
            {
                return this.errorsField;
            }
            set
            {
                this.errorsField = value;
            }
        }

        /// <summary>
        /// Reads a products wrapper whose inserted children each give one number; for example,
        /// inserted elements holding 5 and 9 give the array 5, 9.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("inserted", IsNullable = false)]
        public uint[] products
        {
            get
            {
                return this.productsField;
            }
            set
            {
                this.productsField = value;
            }
        }
    }


}
