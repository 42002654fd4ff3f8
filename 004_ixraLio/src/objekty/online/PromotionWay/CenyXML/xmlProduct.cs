/*
 * Maps one product entry of a price feed for XML deserialization, with a numeric id and every
 * other value held as raw text. Each public property binds to a child element of the same name.
 */
namespace ixraLio.objekty.online.PromotionWay.CenyXML
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProduct
    {
        private string price_from_1Field;

        /// <summary>
        /// Unlike the rest this is an int: a missing id element leaves 0, while empty or
        /// non-numeric id text makes deserialization of the whole file throw
        /// InvalidOperationException.
        /// </summary>
        private int idField;

        private string code_shortField;

        private string code_fullField;

        private string brandField;

        /// <summary>
        /// price, price_from_1 and price_promotion are independent strings; nothing here chooses
        /// between them or parses them as numbers.
        /// </summary>
        private string priceField;

        /// <summary>
        /// is_discount is text, not bool, so whatever flag spelling the feed uses is kept as it is
        /// for the caller to interpret.
        /// </summary>
        private string is_discountField;

        private string price_promotionField;
        /// <summary>
        /// Nothing here makes id unique, so entries that share an id and differ in size each
        /// deserialize as separate items.
        /// </summary>
        private string sizeField;

        public string price_from_1
        {
            get
            {
                return this.price_from_1Field;
            }
            set
            {
                this.price_from_1Field = value;
            }
        }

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

        public string brand
        {
            get
            {
                return this.brandField;
            }
            set
            {
                this.brandField = value;
            }
        }

        public string price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        public string is_discount
        {
            get
            {
                return this.is_discountField;
            }
            set
            {
                this.is_discountField = value;
            }
        }

        public string price_promotion
        {
            get
            {
                return this.price_promotionField;
            }
            set
            {
                this.price_promotionField = value;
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
    }
}
