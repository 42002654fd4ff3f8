/*
 * Defines types that XmlSerializer maps to and from XML: a promotion-marking element that holds a
 * name and two small counts, and an enum whose member names match element names but are left out
 * of any generated schema.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.EasyGifts.CennikXML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class xmlProductPromotion_marking
    {
        private string nameField;

        /// <summary>
        /// This is stored as a byte, so a colors or places value in the XML outside 0 to 255 makes
        /// deserialization fail.
        /// </summary>
        private byte colorsField;

        private byte placesField;

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public byte colors
        {
            get
            {
                return this.colorsField;
            }
            set
            {
                this.colorsField = value;
            }
        }

        public byte places
        {
            get
            {
                return this.placesField;
            }
            set
            {
                this.placesField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        additional_offer,

        brand,

        code_full,

        code_short,

        id,

        price,

        price_promotion,

        price_sellout,

        price_without_discount,

        promotion_marking,
    }
}
