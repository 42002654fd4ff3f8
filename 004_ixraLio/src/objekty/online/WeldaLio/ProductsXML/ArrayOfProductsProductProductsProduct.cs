/*
 * Gives XmlSerializer the shape of one product element, each property read from a child element of
 * the same name. Identifiers, weight and unit stay as text. Prices and discount are parsed as
 * decimal and LastChangeDate as DateTime, all in culture-invariant XML formats. Photos and ETIM
 * features each come from a wrapper element holding repeated items of the two nested types.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.WeldaLio.ProductsXML
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ArrayOfProductsProductProductsProduct
    {
        /// <summary>
        /// These fields only back the properties below and nothing is validated, so a missing
        /// string element leaves its field null.
        /// </summary>
        private string itemField;
        private string itemDescField;
        private string partNoField;
        private string weightField;
        /// <summary>
        /// EAN is a string, so leading zeros, as in 0012345678905, survive deserialization.
        /// </summary>
        private string eANField;
        private string unitField;
        /// <summary>
        /// Decimal fields default to 0 when their element is absent, so a missing price reads as 0.
        /// </summary>
        private decimal cWholesalesPriceField;
        private decimal cRetailSalesPriceField;
        private decimal cRecyclingFeeField;
        private bool cRecyclingFeeFieldSpecified;
        private decimal cUnitPriceField;
        private decimal discountField;
        private string producerField;
        private DateTime lastChangeDateField;
        private string eTIMGroupField;
        private string eTIMGroupTranslatedDescField;
        private string eTIMClassField;
        private string eTIMClassTranslatedDescField;
        private ArrayOfProductsProductProductsProductPhoto[] csPhotosField;
        private ArrayOfProductsProductProductsProductETIMFeature[] eTIMFeaturesField;

        public string Item
        {
            get
            {
                return itemField;
            }
            set
            {
                itemField = value;
            }
        }

        public string ItemDesc
        {
            get
            {
                return itemDescField;
            }
            set
            {
                itemDescField = value;
            }
        }

        public string PartNo
        {
            get
            {
                return partNoField;
            }
            set
            {
                partNoField = value;
            }
        }

        public string Weight
        {
            get
            {
                return weightField;
            }
            set
            {
                weightField = value;
            }
        }

        public string EAN
        {
            get
            {
                return eANField;
            }
            set
            {
                eANField = value;
            }
        }

        public string Unit
        {
            get
            {
                return unitField;
            }
            set
            {
                unitField = value;
            }
        }

        /// <summary>
        /// Prices are parsed by XmlConvert rules whatever the machine's culture, so 12.5 is
        /// accepted and 12,5 is rejected.
        /// </summary>
        public decimal CWholesalesPrice
        {
            get
            {
                return cWholesalesPriceField;
            }
            set
            {
                cWholesalesPriceField = value;
            }
        }

        public decimal CRetailSalesPrice
        {
            get
            {
                return cRetailSalesPriceField;
            }
            set
            {
                cRetailSalesPriceField = value;
            }
        }

        /// <summary>
        /// CRecyclingFee is the only value with a matching Specified flag, so it is the only one
        /// where callers can tell an absent element from a real 0.
        /// </summary>
        public decimal CRecyclingFee
        {
            get
            {
                return cRecyclingFeeField;
            }
            set
            {
                cRecyclingFeeField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. By the Specified naming convention,
        /// XmlSerializer sets it to true when it reads a CRecyclingFee element, and writes that
        /// element only when the flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CRecyclingFeeSpecified
        {
            get
            {
                return cRecyclingFeeFieldSpecified;
            }
            set
            {
                cRecyclingFeeFieldSpecified = value;
            }
        }

        public decimal CUnitPrice
        {
            get
            {
                return cUnitPriceField;
            }
            set
            {
                cUnitPriceField = value;
            }
        }

        public decimal Discount
        {
            get
            {
                return discountField;
            }
            set
            {
                discountField = value;
            }
        }

        public string Producer
        {
            get
            {
                return producerField;
            }
            set
            {
                producerField = value;
            }
        }

        /// <summary>
        /// A missing element leaves DateTime.MinValue. The text must be in xs:dateTime form, with a
        /// T between the date and the time.
        /// </summary>
        public System.DateTime LastChangeDate
        {
            get
            {
                return lastChangeDateField;
            }
            set
            {
                lastChangeDateField = value;
            }
        }

        public string ETIMGroup
        {
            get
            {
                return eTIMGroupField;
            }
            set
            {
                eTIMGroupField = value;
            }
        }

        public string ETIMGroupTranslatedDesc
        {
            get
            {
                return eTIMGroupTranslatedDescField;
            }
            set
            {
                eTIMGroupTranslatedDescField = value;
            }
        }

        public string ETIMClass
        {
            get
            {
                return eTIMClassField;
            }
            set
            {
                eTIMClassField = value;
            }
        }

        public string ETIMClassTranslatedDesc
        {
            get
            {
                return eTIMClassTranslatedDescField;
            }
            set
            {
                eTIMClassTranslatedDescField = value;
            }
        }

        /// <summary>
        /// Read from a csPhotos wrapper whose children are Photo elements. A missing wrapper leaves
        /// the array null, and IsNullable false leaves null entries out when serializing.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Photo", IsNullable = false)]
        public ArrayOfProductsProductProductsProductPhoto[] csPhotos
        {
            get
            {
                return csPhotosField;
            }
            set
            {
                csPhotosField = value;
            }
        }

        /// <summary>
        /// Read from an ETIMFeatures wrapper whose children are ETIMFeature elements; as with
        /// photos, a missing wrapper leaves the array null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ETIMFeature", IsNullable = false)]
        public ArrayOfProductsProductProductsProductETIMFeature[] ETIMFeatures
        {
            get
            {
                return eTIMFeaturesField;
            }
            set
            {
                eTIMFeaturesField = value;
            }
        }
    }
}
