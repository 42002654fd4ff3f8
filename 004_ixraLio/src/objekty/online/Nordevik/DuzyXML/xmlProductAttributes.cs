/*
 * Groups the attributes block of a full-feed product: flags, size, weight, duty number and packing
 * details, each read from the child element of the same name. Every member is a string, so values
 * such as flags or weights stay raw text and are never converted, and a missing element gives
 * null.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Nordevik.DuzyXML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class xmlProductAttributes
    {

        /// <summary>
        /// Kept as text, so whatever marker the feed uses, for example 1 or true, is stored
        /// unchanged rather than turned into a bool.
        /// </summary>
        private string newField;

        private string bestsellerField;

        private string sizeField;

        /// <summary>
        /// A string, so units or decimal separators inside the text are not interpreted.
        /// </summary>
        private string weightField;

        private string duty_numberField;

        private string paid_packingField;

        private string pack_smallField;

        private string pack_largeField;

        public string paid_packing
        {
            get
            {
                return this.paid_packingField;
            }
            set
            {
                this.paid_packingField = value;
            }
        }

        public string bestseller
        {
            get
            {
                return this.bestsellerField;
            }
            set
            {
                this.bestsellerField = value;
            }
        }

        /// <summary>
        /// The @ prefix lets the C# keyword serve as an identifier. XmlSerializer uses the plain
        /// name, so this maps the child element called new.
        /// </summary>
        public string @new
        {
            get
            {
                return this.newField;
            }
            set
            {
                this.newField = value;
            }
        }

        public string size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }

        public string weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        public string duty_number
        {
            get
            {
                return this.duty_numberField;
            }
            set
            {
                this.duty_numberField = value;
            }
        }

        public string pack_small
        {
            get
            {
                return this.pack_smallField;
            }
            set
            {
                this.pack_smallField = value;
            }
        }

        public string pack_large
        {
            get
            {
                return this.pack_largeField;
            }
            set
            {
                this.pack_largeField = value;
            }
        }
    }
}
