/*
 * Maps one PRODUCT element of the Molos2 small XML feed for XmlSerializer, and
 * MolosConnector.PrzetworzProduktyMalyXML returns these as a list. Only ID, the two price
 * sub-elements, STOCK and the availability attribute are mapped. Any other child elements in the
 * feed are ignored during deserialization.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Molos2.MalyXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PRODUCTSPRODUCT
    {

        private string idField;

        private PRODUCTSPRODUCTPRICE pRICEField;

        private PRODUCTSPRODUCTMARKET_PRICE mARKET_PRICEField;

        /// <summary>
        /// STOCK must be a whole number from 0 to 65535. A negative, fractional or empty value
        /// makes the whole file fail to deserialize, and a missing element leaves 0.
        /// </summary>
        private ushort sTOCKField;

        /// <summary>
        /// Read from an attribute on the PRODUCT element itself, not from a child element.
        /// </summary>
        private string availabilityField;

        /// <remarks/>
        public string ID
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

        /// <remarks/>
        public PRODUCTSPRODUCTPRICE PRICE
        {
            get
            {
                return this.pRICEField;
            }
            set
            {
                this.pRICEField = value;
            }
        }

        /// <remarks/>
        public PRODUCTSPRODUCTMARKET_PRICE MARKET_PRICE
        {
            get
            {
                return this.mARKET_PRICEField;
            }
            set
            {
                this.mARKET_PRICEField = value;
            }
        }

        /// <remarks/>
        public ushort STOCK
        {
            get
            {
                return this.sTOCKField;
            }
            set
            {
                this.sTOCKField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string availability
        {
            get
            {
                return this.availabilityField;
            }
            set
            {
                this.availabilityField = value;
            }
        }
    }
}
