/*
 * Describes, for XmlSerializer, the Fotomarket product feed: a mapan root with a wersja attribute
 * and an oferta list in which each PRODUCTS element wraps one PRODUCT record. A PRODUCT may have
 * PROPERTIES, which hold a single PROPERTY with a GWARANCJA value. The types hold no logic. Typed
 * members such as VAT, DISCOUNT, MARKET_PRICE and STOCK are parsed while the document is read, so
 * malformed text there makes deserialization fail, whereas string members pass through unchanged.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Fotomarket.DuzyXML
{
    /// <summary>
    /// With no element name given, the root element must be named mapan, matching the class name
    /// exactly, and sit in no namespace.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class mapan
    {

        private System.Collections.Generic.List<mapanPRODUCTS> ofertaField;

        private decimal wersjaField;

        /// <summary>
        /// The oferta element wraps PRODUCTS children, each becoming one list entry in document
        /// order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("PRODUCTS", IsNullable = false)]
        public System.Collections.Generic.List<mapanPRODUCTS> oferta
        {
            get
            {
                return this.ofertaField;
            }
            set
            {
                this.ofertaField = value;
            }
        }

        /// <summary>
        /// wersja is read from an attribute of mapan and parsed as decimal in invariant xs:decimal
        /// form, so 1.5 is accepted and 1,5 fails. An absent attribute leaves 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal wersja
        {
            get
            {
                return this.wersjaField;
            }
            set
            {
                this.wersjaField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class mapanPRODUCTS
    {

        private mapanPRODUCTSPRODUCT pRODUCTField;

        public mapanPRODUCTSPRODUCT PRODUCT
        {
            get
            {
                return this.pRODUCTField;
            }
            set
            {
                this.pRODUCTField = value;
            }
        }
    }

    /// <summary>
    /// One product record. Each property maps to a child element spelled exactly like it, capitals
    /// and underscores included.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class mapanPRODUCTSPRODUCT
    {

        private string idField;

        private string nAMEField;

        private string eANField;

        /// <summary>
        /// DISCOUNT_VALUE is kept as raw text next to the numeric DISCOUNT, so the two are not
        /// checked against each other.
        /// </summary>
        private string dISCOUNT_VALUEField;

        /// <summary>
        /// VAT is a byte, so only whole numbers from 0 to 255 load; a rate written as 23.0 or 23%
        /// stops deserialization.
        /// </summary>
        private byte vATField;

        private decimal dISCOUNTField;

        private string dESCRIPTIONField;

        private string dIMENSIONSField;

        /// <summary>
        /// Decimal elements use the invariant xs:decimal form: 199.99 loads, but 199,99 does not.
        /// </summary>
        private decimal mARKET_PRICEField;

        /// <summary>
        /// DATE is a plain string, so it is not parsed and any format is accepted.
        /// </summary>
        private string dATEField;

        private string cATEGORIESField;

        private string fIRMSField;

        /// <summary>
        /// STOCK must be an integer. A missing element leaves 0, which cannot be told apart from an
        /// explicit zero.
        /// </summary>
        private int sTOCKField;

        private string uRL_IMGField;

        private string uRL_PRODUCTField;

        /// <summary>
        /// PROPERTIES is a single nested element and is null when the product has none.
        /// </summary>
        private mapanPRODUCTSPRODUCTPROPERTIES pROPERTIESField;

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

        public string NAME
        {
            get
            {
                return this.nAMEField;
            }
            set
            {
                this.nAMEField = value;
            }
        }

        public string EAN
        {
            get
            {
                return this.eANField;
            }
            set
            {
                this.eANField = value;
            }
        }

        public string DISCOUNT_VALUE
        {
            get
            {
                return this.dISCOUNT_VALUEField;
            }
            set
            {
                this.dISCOUNT_VALUEField = value;
            }
        }

        public byte VAT
        {
            get
            {
                return this.vATField;
            }
            set
            {
                this.vATField = value;
            }
        }

        public decimal DISCOUNT
        {
            get
            {
                return this.dISCOUNTField;
            }
            set
            {
                this.dISCOUNTField = value;
            }
        }

        public string DESCRIPTION
        {
            get
            {
                return this.dESCRIPTIONField;
            }
            set
            {
                this.dESCRIPTIONField = value;
            }
        }

        public string DIMENSIONS
        {
            get
            {
                return this.dIMENSIONSField;
            }
            set
            {
                this.dIMENSIONSField = value;
            }
        }

        public decimal MARKET_PRICE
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

        public string DATE
        {
            get
            {
                return this.dATEField;
            }
            set
            {
                this.dATEField = value;
            }
        }

        public string CATEGORIES
        {
            get
            {
                return this.cATEGORIESField;
            }
            set
            {
                this.cATEGORIESField = value;
            }
        }

        public string FIRMS
        {
            get
            {
                return this.fIRMSField;
            }
            set
            {
                this.fIRMSField = value;
            }
        }

        public int STOCK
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

        public string URL_IMG
        {
            get
            {
                return this.uRL_IMGField;
            }
            set
            {
                this.uRL_IMGField = value;
            }
        }

        public string URL_PRODUCT
        {
            get
            {
                return this.uRL_PRODUCTField;
            }
            set
            {
                this.uRL_PRODUCTField = value;
            }
        }

        public mapanPRODUCTSPRODUCTPROPERTIES PROPERTIES
        {
            get
            {
                return this.pROPERTIESField;
            }
            set
            {
                this.pROPERTIESField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class mapanPRODUCTSPRODUCTPROPERTIES
    {

        private mapanPRODUCTSPRODUCTPROPERTIESPROPERTY pROPERTYField;

        public mapanPRODUCTSPRODUCTPROPERTIESPROPERTY PROPERTY
        {
            get
            {
                return this.pROPERTYField;
            }
            set
            {
                this.pROPERTYField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class mapanPRODUCTSPRODUCTPROPERTIESPROPERTY
    {

        /// <summary>
        /// Only GWARANCJA is mapped from PROPERTY; XmlSerializer ignores any other child elements
        /// there rather than storing them.
        /// </summary>
        private string gWARANCJAField;

        public string GWARANCJA
        {
            get
            {
                return this.gWARANCJAField;
            }
            set
            {
                this.gWARANCJAField = value;
            }
        }
    }


}
