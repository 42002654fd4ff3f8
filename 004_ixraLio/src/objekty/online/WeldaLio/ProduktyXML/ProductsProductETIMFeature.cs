/*
 * One ETIMFeature item inside a product's ETIMFeatures wrapper. It keeps five child element values
 * as text, so numeric values and units are not parsed or checked, and any missing element leaves
 * its property null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.WeldaLio.ProduktyXML
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ProductsProductETIMFeature
    {
        private string eTIMFeatureField;
        private string eTIMFeatureTranslatedDescField;
        /// <summary>
        /// ETIMValue and Value are separate elements; this type neither merges them nor prefers one
        /// over the other.
        /// </summary>
        private string eTIMValueField;
        private string valueField;
        private string unitField;

        public string ETIMFeature
        {
            get
            {
                return eTIMFeatureField;
            }
            set
            {
                eTIMFeatureField = value;
            }
        }

        public string ETIMFeatureTranslatedDesc
        {
            get
            {
                return eTIMFeatureTranslatedDescField;
            }
            set
            {
                eTIMFeatureTranslatedDescField = value;
            }
        }

        public string ETIMValue
        {
            get
            {
                return eTIMValueField;
            }
            set
            {
                eTIMValueField = value;
            }
        }

        public string Value
        {
            get
            {
                return valueField;
            }
            set
            {
                valueField = value;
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
    }
}
