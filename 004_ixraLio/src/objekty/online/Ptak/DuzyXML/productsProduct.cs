/*
 * Holds one product record from a large XML products feed in the shape XmlSerializer reads and
 * writes. AnonymousType on XmlType marks the type as defined inline within its parent element
 * rather than as a named schema type. Each public property maps by its own name to a child
 * element. Every value is kept as a string, so numbers, codes and links are neither checked nor
 * converted. An element missing from the XML leaves its property null.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Ptak.DuzyXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        private string nameField;

        private string referenceField;

        /// <summary>
        /// Kept as text, so a code with a leading zero such as 0123456789012 keeps all 13 digits.
        /// </summary>
        private string ean13Field;

        private string product_linkField;

        /// <summary>
        /// Price stays a string, so its decimal separator and any formatting pass through unparsed.
        /// </summary>
        private string priceField;

        private string category_default_nameField;

        /// <summary>
        /// The property for this field is named Attribute_Color with a capital A. The serializer
        /// takes the element name from the property, so the XML element must be spelled the same
        /// way, case included. The same holds for Attribute_Size.
        /// </summary>
        private string attribute_ColorField;

        private string attribute_SizeField;

        private string combinations_nameField;

        private string combinations_referenceField;

        /// <summary>
        /// Quantity is text as well, so an empty or non-numeric value is accepted as it stands.
        /// </summary>
        private string quantityField;

        /// <summary>
        /// Images is a single string value, not a list of separate elements.
        /// </summary>
        private string imagesField;

        private string description_shortField;

        /// <summary>
        /// Both description fields hold the element text after XML unescaping, so any markup
        /// carried inside that text is kept as given.
        /// </summary>
        private string descriptionField;

        /// <remarks/>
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

        /// <remarks/>
        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }

        /// <remarks/>
        public string ean13
        {
            get
            {
                return this.ean13Field;
            }
            set
            {
                this.ean13Field = value;
            }
        }

        /// <remarks/>
        public string product_link
        {
            get
            {
                return this.product_linkField;
            }
            set
            {
                this.product_linkField = value;
            }
        }

        /// <remarks/>
        public string price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        /// <remarks/>
        public string category_default_name
        {
            get
            {
                return this.category_default_nameField;
            }
            set
            {
                this.category_default_nameField = value;
            }
        }

        /// <remarks/>
        public string Attribute_Color
        {
            get
            {
                return this.attribute_ColorField;
            }
            set
            {
                this.attribute_ColorField = value;
            }
        }

        /// <remarks/>
        public string Attribute_Size
        {
            get
            {
                return this.attribute_SizeField;
            }
            set
            {
                this.attribute_SizeField = value;
            }
        }

        /// <remarks/>
        public string combinations_name
        {
            get
            {
                return this.combinations_nameField;
            }
            set
            {
                this.combinations_nameField = value;
            }
        }

        /// <remarks/>
        public string combinations_reference
        {
            get
            {
                return this.combinations_referenceField;
            }
            set
            {
                this.combinations_referenceField = value;
            }
        }

        /// <remarks/>
        public string quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        /// <remarks/>
        public string images
        {
            get
            {
                return this.imagesField;
            }
            set
            {
                this.imagesField = value;
            }
        }

        /// <remarks/>
        public string description_short
        {
            get
            {
                return this.description_shortField;
            }
            set
            {
                this.description_shortField = value;
            }
        }

        /// <remarks/>
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }
}
