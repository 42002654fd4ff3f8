/*
 * Maps an XML reply whose SkyShopAPI root carries a byte response_code and a stats block. The
 * stats hold six counters and one products element for each reported product, giving its prod_id,
 * status and from_prod_id as strings. XmlSerializer reads every value from child elements named
 * after the properties.
 */
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Produkt.SkyShopNS.ProductNewResponseDefinition
{
    /// <summary>
    /// Root element SkyShopAPI in no namespace, like the other reply models of the same name, which
    /// differ only by their C# namespace.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class SkyShopAPI
    {

        /// <summary>
        /// byte, so response_code text must be 0 to 255; the ProductDefinition reply uses short and
        /// ProductsAttributesDefinition uses int for the same element name.
        /// </summary>
        private byte response_codeField;

        /// <summary>
        /// Stays null when the reply has no stats element, so check before reading the counters.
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
    /// Insert statistics. Every counter is an int, as in ProductResponseDefinition.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class SkyShopAPIStats
    {

        /// <summary>
        /// int counters: each must be whole-number text within the int range.
        /// </summary>
        private int totalField;

        private int updatedField;

        private int omittedField;

        private int insertedField;

        private int imagesField;

        private int errorsField;

        /// <summary>
        /// Each entry is a full record with prod_id, status and from_prod_id, not a bare number.
        /// </summary>
        private SkyShopAPIStatsProducts[] productsField;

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
        /// XmlElement makes each products element one entry directly inside stats with no wrapper;
        /// two such elements give a two-entry array.
        /// </summary>
        [XmlElement("products")]
        public SkyShopAPIStatsProducts[] products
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

    /// <summary>
    /// One product's outcome. All three members are strings, so the ids are not checked as numbers.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class SkyShopAPIStatsProducts
    {

        private string prod_idField;

        /// <summary>
        /// Free text; nothing here limits which status values are accepted.
        /// </summary>
        private string statusField;

        /// <summary>
        /// Another product id, kept as a string like prod_id.
        /// </summary>
        private string from_prod_idField;

        public string prod_id
        {
            get
            {
                return this.prod_idField;
            }
            set
            {
                this.prod_idField = value;
            }
        }

        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public string from_prod_id
        {
            get
            {
                return this.from_prod_idField;
            }
            set
            {
                this.from_prod_idField = value;
            }
        }
    }


}
