using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Molos2.DuzyXML
{
    /// <remarks />
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class PRODUCTSPRODUCT
    {

        /// <remarks />
        public string ID { get; set; }

        /// <remarks />
        public string EAN { get; set; }

        /// <remarks />
        public string PRODUCER { get; set; }

        /// <remarks />
        public string PRODUCER_CODE { get; set; }

        /// <remarks />
        public string PRODUCER_ID { get; set; }

        /// <remarks />
        public string RESPONSIBLE_ID { get; set; }

        /// <remarks />
        public string NAME { get; set; }

        /// <remarks />
        public PRODUCTSPRODUCTPRICE PRICE { get; set; }

        /// <remarks />
        public PRODUCTSPRODUCTMARKET_PRICE MARKET_PRICE { get; set; }

        /// <remarks />
        public string VAT { get; set; }

        /// <remarks />
        public string STOCK { get; set; }

        /// <remarks />
        public string DATE { get; set; }

        /// <remarks />
        public string DESCRIPTION { get; set; }

        /// <remarks />
        public PRODUCTSPRODUCTIMAGES IMAGES { get; set; }

        /// <remarks />
        public string DESC_SAFETY { get; set; }

        /// <remarks />
        public string URL_PRODUCT { get; set; }

        /// <remarks />
        public PRODUCTSPRODUCTFIRMS FIRMS { get; set; }

        /// <remarks />
        public PRODUCTSPRODUCTCATEGORIES CATEGORIES { get; set; }

        /// <remarks />
        [System.Xml.Serialization.XmlAttribute()]
        public string availability { get; set; }
    }
}
