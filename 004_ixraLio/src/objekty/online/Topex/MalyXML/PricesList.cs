/*
 * XmlSerializer model of the Topex price file, which TopexConnector.PrzetworzProduktyMalyXML loads
 * and splits into batches. A PricesList root holds header attributes and a flat run of Price
 * elements. Every value of a price entry is an attribute, parsed into its declared type while the
 * file loads, so a value that does not fit makes deserialization throw. Several decimals and the
 * availability date have Specified companions, which the serializer sets when the attribute is
 * present, so a missing value can be told from a real zero. Fields without a companion simply read
 * 0 when absent.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Topex.MalyXML
{
    //meta atrybuty do serializacji

    [XmlType(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]

    public class PricesList
    {

        //prywatne pola używane do modelu

        private List<PricesListPrice> priceField;

        /// <summary>
        /// Client, GUID and Enviroment are root attributes kept as raw text.
        /// </summary>
        private string clientField;

        /// <summary>
        /// An xs:dateTime attribute. Text in another form makes deserialization throw, and an
        /// absent attribute leaves default(DateTime).
        /// </summary>
        private System.DateTime preparedField;

        private string gUIDField;

        private string enviromentField;

        //właściwości używane do serializacji

        [System.Xml.Serialization.XmlElementAttribute("Price")]
        public List<PricesListPrice> Price
        {
            // Price elements repeat directly under the root and keep file order, which
            // TopexConnector then splits into batches.
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        [XmlAttribute()]
        public string Client
        {
            get
            {
                return this.clientField;
            }
            set
            {
                this.clientField = value;
            }
        }

        [XmlAttribute()]
        public System.DateTime prepared
        {
            get
            {
                return this.preparedField;
            }
            set
            {
                this.preparedField = value;
            }
        }

        [XmlAttribute()]
        public string GUID
        {
            get
            {
                return this.gUIDField;
            }
            set
            {
                this.gUIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Enviroment
        {
            get
            {
                return this.enviromentField;
            }
            set
            {
                this.enviromentField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class PricesListPrice
    {

        /// <summary>
        /// A uint attribute, so a negative or empty ID makes deserialization throw.
        /// </summary>
        private uint idField;

        private string internalSymbolField;

        /// <summary>
        /// Parsed as a number, so leading zeros are lost: "00123" becomes 123. A blank or non-digit
        /// value makes deserialization throw.
        /// </summary>
        private ulong eANField;

        private string currencyField;

        /// <summary>
        /// Decimals are read with invariant rules and a dot separator, whatever the system culture.
        /// "12.50" gives 12.50, while "12,50" makes deserialization throw.
        /// </summary>
        private decimal baseNetPriceField;

        /// <summary>
        /// Set by the serializer when the BaseNetPrice attribute is present. While it is false,
        /// BaseNetPrice reads 0 only because the attribute was absent.
        /// </summary>
        private bool baseNetPriceFieldSpecified;

        /// <summary>
        /// There is no Specified companion, so an absent attribute and an explicit 0 both read as
        /// 0.
        /// </summary>
        private decimal discountPercentField;

        private decimal netPriceField;

        /// <summary>
        /// Same pairing for NetPrice; check it before trusting a NetPrice of 0.
        /// </summary>
        private bool netPriceFieldSpecified;

        /// <summary>
        /// A plain int, not a bool: "1" loads, "true" makes deserialization throw, and an absent
        /// attribute reads 0.
        /// </summary>
        private int isSpecialPriceField;

        private decimal regularNetPriceField;

        /// <summary>
        /// Same pairing for RegularNetPrice.
        /// </summary>
        private bool regularNetPriceFieldSpecified;

        /// <summary>
        /// Fractional values such as "2.5" load as they are. Like DiscountPercent, it has no
        /// Specified flag, so an absent attribute reads 0.
        /// </summary>
        private decimal availableQuantityField;

        /// <summary>
        /// Stored as text, unlike the decimal amounts, so any form the file uses loads without
        /// error.
        /// </summary>
        private string vATField;

        /// <summary>
        /// An xs:dateTime attribute, so text in another form makes deserialization throw.
        /// </summary>
        private System.DateTime dateOfAvailabilityField;

        /// <summary>
        /// True only when DateOfAvailability was present; otherwise that property holds
        /// default(DateTime).
        /// </summary>
        private bool dateOfAvailabilityFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ID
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InternalSymbol
        {
            get
            {
                return this.internalSymbolField;
            }
            set
            {
                this.internalSymbolField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ulong EAN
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal BaseNetPrice
        {
            get
            {
                return this.baseNetPriceField;
            }
            set
            {
                this.baseNetPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BaseNetPriceSpecified
        {
            get
            {
                return this.baseNetPriceFieldSpecified;
            }
            set
            {
                this.baseNetPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DiscountPercent
        {
            get
            {
                return this.discountPercentField;
            }
            set
            {
                this.discountPercentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal NetPrice
        {
            get
            {
                return this.netPriceField;
            }
            set
            {
                this.netPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NetPriceSpecified
        {
            get
            {
                return this.netPriceFieldSpecified;
            }
            set
            {
                this.netPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int IsSpecialPrice
        {
            get
            {
                return this.isSpecialPriceField;
            }
            set
            {
                this.isSpecialPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal RegularNetPrice
        {
            get
            {
                return this.regularNetPriceField;
            }
            set
            {
                this.regularNetPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegularNetPriceSpecified
        {
            get
            {
                return this.regularNetPriceFieldSpecified;
            }
            set
            {
                this.regularNetPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal AvailableQuantity
        {
            get
            {
                return this.availableQuantityField;
            }
            set
            {
                this.availableQuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VAT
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DateOfAvailability
        {
            get
            {
                return this.dateOfAvailabilityField;
            }
            set
            {
                this.dateOfAvailabilityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateOfAvailabilitySpecified
        {
            get
            {
                return this.dateOfAvailabilityFieldSpecified;
            }
            set
            {
                this.dateOfAvailabilityFieldSpecified = value;
            }
        }
    }
}
