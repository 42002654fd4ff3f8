/*
 * One ETIMFeature item inside a product's ETIMFeatures wrapper, holding five child element values
 * as plain text. All five stay strings, so numeric feature values are not parsed, and a missing
 * element leaves its property null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.WeldaLio.ProductsXML
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ArrayOfProductsProductProductsProductETIMFeature
    {
        private string eTIMFeatureField;
        private string eTIMFeatureTranslatedDescField;
        /// <summary>
        /// ETIMValue and Value are read from two different elements and are never merged or
        /// compared here.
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
