/*
 * Gives XmlSerializer the shape of one Product element inside Products, each property read from a
 * child element of the same name. Text values such as EAN and Weight are kept verbatim. The four
 * prices and Discount are decimals parsed by invariant XML rules, LastChangeDate is an
 * xs:dateTime, and photos and ETIM features come from wrapper elements holding repeated items.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.WeldaLio.ProduktyXML
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ProductsProduct
    {
        /// <summary>
        /// These fields only back the properties below and nothing is validated, so a missing text
        /// element leaves null.
        /// </summary>
        private string itemField;
        private string itemDescField;
        private string partNoField;
        private string eANField;
        /// <summary>
        /// Weight is text, not a number, so a value such as 1.250 reaches callers unchanged,
        /// trailing zero included.
        /// </summary>
        private string weightField;
        private string unitField;
        /// <summary>
        /// A missing decimal element leaves 0. Values parse with a dot as the decimal separator
        /// whatever the machine's culture, so 3,50 is rejected.
        /// </summary>
        private decimal cWholesalesPriceField;
        private decimal cRetailSalesPriceField;
        private decimal cRecyclingFeeField;
        private bool cRecyclingFeeFieldSpecified;
        private decimal cUnitPriceField;
        private decimal discountField;
        private string producerField;
        private System.DateTime lastChangeDateField;
        private string eTIMGroupField;
        private string eTIMGroupTranslatedDescField;
        private string eTIMClassField;
        private string eTIMClassTranslatedDescField;
        private ProductsProductPhoto[] csPhotosField;
        private ProductsProductETIMFeature[] eTIMFeaturesField;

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
        /// Only CRecyclingFee has a Specified companion, so only for this value can callers tell an
        /// absent element from 0.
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
        /// XmlIgnore keeps the flag out of the XML. XmlSerializer sets it to true on reading a
        /// CRecyclingFee element, and writes that element only when the flag is true.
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
        /// A missing element leaves DateTime.MinValue; present text must be in xs:dateTime form.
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
        /// Photos sit in a csPhotos wrapper as Photo children, read into ProductsProductPhoto. A
        /// missing wrapper leaves null, and null entries are skipped when writing.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Photo", IsNullable = false)]
        public ProductsProductPhoto[] csPhotos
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
        /// Features sit in an ETIMFeatures wrapper as ETIMFeature children; a missing wrapper
        /// leaves the array null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ETIMFeature", IsNullable = false)]
        public ProductsProductETIMFeature[] ETIMFeatures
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
