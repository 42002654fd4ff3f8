/*
 * Defines the shape XmlSerializer uses to read product photo lists. Each product has a Symbol and
 * a Media element whose url children become the strings of the array.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.incom.photosFromXML
{
    [SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class xmlProduct
    {

        private string symbolField;

        private string[] mediaField;

        public string Symbol
        {
            get
            {
                return this.symbolField;
            }
            set
            {
                this.symbolField = value;
            }
        }

        /// <summary>
        /// A product with no Media element deserializes with Media null, not an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("url", IsNullable = false)]
        public string[] Media
        {
            get
            {
                return this.mediaField;
            }
            set
            {
                this.mediaField = value;
            }
        }
    }
}
