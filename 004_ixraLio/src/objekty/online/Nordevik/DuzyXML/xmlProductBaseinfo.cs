/*
 * Holds the base identification and description of a full-feed product: short and full codes, ean,
 * name, intro and detailed content. XmlSerializer reads them from child elements of the same
 * names, and each stays a string that is null when missing.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Nordevik.DuzyXML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class xmlProductBaseinfo
    {
        private string code_shortField;

        private string code_fullField;

        /// <summary>
        /// Stored as a string, so leading zeros in the barcode are kept, which would not be the
        /// case with a numeric type.
        /// </summary>
        private string eanField;

        private string nameField;

        private string introField;

        /// <summary>
        /// Long description text. It is taken as the element's string value, so markup written as
        /// escaped text comes back unescaped but is not otherwise processed.
        /// </summary>
        private string detailed_contentField;

        public string detailed_content
        {
            get
            {
                return this.detailed_contentField;
            }
            set
            {
                this.detailed_contentField = value;
            }
        }

        public string ean
        {
            get
            {
                return this.eanField;
            }
            set
            {
                this.eanField = value;
            }
        }

        public string code_short
        {
            get
            {
                return this.code_shortField;
            }
            set
            {
                this.code_shortField = value;
            }
        }

        public string code_full
        {
            get
            {
                return this.code_fullField;
            }
            set
            {
                this.code_fullField = value;
            }
        }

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

        public string intro
        {
            get
            {
                return this.introField;
            }
            set
            {
                this.introField = value;
            }
        }
    }
}
