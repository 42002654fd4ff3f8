/*
 * Holds one entry of the price-list feed as XmlSerializer fills it: an item code, a price and a
 * no-discount value, each read from a child element with the same name. All three stay raw
 * strings, so loading does no number parsing or validation.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.EasyGifts.CennikXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProduct
    {

        private string code_fullField;

        /// <summary>
        /// The price is kept as text, so whatever decimal separator the feed uses survives loading,
        /// and callers have to parse it themselves.
        /// </summary>
        private string priceField;

        private string no_discountField;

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

        public string no_discount
        {
            get
            {
                return this.no_discountField;
            }
            set
            {
                this.no_discountField = value;
            }
        }
    }
}
