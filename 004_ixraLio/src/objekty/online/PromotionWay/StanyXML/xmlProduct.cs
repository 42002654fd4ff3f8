/*
 * Maps one entry of the stock feed for XML deserialization: an integer id, two product codes, a
 * size and four stock-related values, all but id held as raw text.
 */
namespace ixraLio.objekty.online.PromotionWay.StanyXML
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProduct
    {
        /// <summary>
        /// A missing id leaves 0; empty or non-numeric id text makes the whole file fail to
        /// deserialize.
        /// </summary>
        private int idField;

        private string code_shortField;

        private string code_fullField;
        /// <summary>
        /// Nothing here makes id or the codes unique, so several entries differing only in size
        /// each become separate items.
        /// </summary>
        private string sizeField;

        /// <summary>
        /// stock_1 and stock_2 are strings; a caller adding them must parse each one and tell null
        /// from a missing element apart from empty text.
        /// </summary>
        private string stock_1Field;

        private string stock_2Field;

        /// <summary>
        /// stock_delivery and stock_next_delivery are stored as given, with no date or number
        /// format enforced.
        /// </summary>
        private string stock_deliveryField;

        private string stock_next_deliveryField;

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

        /// <summary>
        /// code_short and code_full bind to elements of exactly those names, case included.
        /// </summary>
        public string code_short
        {
            get
            {
                return this.code_shortField;
            }
            set
            {
                this.code_shortField = value;
            }
        }

        public string code_full
        {
            get
            {
                return this.code_fullField;
            }
            set
            {
                this.code_fullField = value;
            }
        }

        public string size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }

        public string stock_1
        {
            get
            {
                return this.stock_1Field;
            }
            set
            {
                this.stock_1Field = value;
            }
        }

        public string stock_2
        {
            get
            {
                return this.stock_2Field;
            }
            set
            {
                this.stock_2Field = value;
            }
        }

        public string stock_delivery
        {
            get
            {
                return this.stock_deliveryField;
            }
            set
            {
                this.stock_deliveryField = value;
            }
        }

        public string stock_next_delivery
        {
            get
            {
                return this.stock_next_deliveryField;
            }
            set
            {
                this.stock_next_deliveryField = value;
            }
        }
    }
}
