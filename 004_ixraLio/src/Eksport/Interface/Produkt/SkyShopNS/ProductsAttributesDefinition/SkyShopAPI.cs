/*
 * Maps an XML reply with root SkyShopAPI holding an int response_code, three long counters
 * countTotal, curCount and curStart, and repeated list elements. Each list entry becomes a
 * SkyShopAPIList tying a prod_id to an op_id and an ov_id, with change_price, change_weight and
 * set_price values. XmlSerializer reads every value from child elements named after the
 * properties.
 */
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Produkt.SkyShopNS.ProductsAttributesDefinition
{
    [XmlType(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class SkyShopAPI
    {

        /// <summary>
        /// int here, while other reply models read response_code as byte or short.
        /// </summary>
        private int response_codeField;

        /// <summary>
        /// long, like curCount and curStart, so values beyond the int range still parse.
        /// </summary>
        private long countTotalField;

        private long curCountField;

        private long curStartField;

        /// <summary>
        /// Stays null when no list elements are present, so check before iterating.
        /// </summary>
        private SkyShopAPIList[] listField;

        public int response_code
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

        public long countTotal
        {
            get
            {
                return this.countTotalField;
            }
            set
            {
                this.countTotalField = value;
            }
        }

        public long curCount
        {
            get
            {
                return this.curCountField;
            }
            set
            {
                this.curCountField = value;
            }
        }

        public long curStart
        {
            get
            {
                return this.curStartField;
            }
            set
            {
                this.curStartField = value;
            }
        }

        /// <summary>
        /// Each list element is a direct child of the root with no wrapper; three list elements
        /// give an array of three.
        /// </summary>
        [XmlElement("list")]
        public SkyShopAPIList[] list
        {
            get
            {
                return this.listField;
            }
            set
            {
                this.listField = value;
            }
        }
    }

    /// <summary>
    /// One row; all three ids are int and must be whole-number text.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class SkyShopAPIList
    {

        private int prod_idField;

        private int op_idField;

        private int ov_idField;

        /// <summary>
        /// decimal, like set_price, so prices keep their exact digits.
        /// </summary>
        private decimal change_priceField;

        /// <summary>
        /// int: weight text with a fractional part, such as 0.5, fails to parse.
        /// </summary>
        private int change_weightField;

        /// <summary>
        /// set_price and change_price are separate values; nothing here combines them.
        /// </summary>
        private decimal set_priceField;

        public int prod_id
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

        public int op_id
        {
            get
            {
                return this.op_idField;
            }
            set
            {
                this.op_idField = value;
            }
        }

        public int ov_id
        {
            get
            {
                return this.ov_idField;
            }
            set
            {
                this.ov_idField = value;
            }
        }

        public decimal change_price
        {
            get
            {
                return this.change_priceField;
            }
            set
            {
                this.change_priceField = value;
            }
        }

        public int change_weight
        {
            get
            {
                return this.change_weightField;
            }
            set
            {
                this.change_weightField = value;
            }
        }

        public decimal set_price
        {
            get
            {
                return this.set_priceField;
            }
            set
            {
                this.set_priceField = value;
            }
        }
    }


}
