/*
 * Maps one product element of an XML feed for XmlSerializer. Each public property binds to a child
 * element of the same name, except id, which binds to an attribute of the product element. Because
 * the type is anonymous, the element name comes from the parent member that refers to it. The
 * deserializer builds the object through the setters, which only store values into the private
 * backing fields.
 */
namespace ixraLio.objekty.online.OlekMotocykle.DuzyXML
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class xmlProduct
    {

        private string symbolField;

        private string kodField;

        private string nameField;

        private string imageField;

        /// <summary>
        /// Kept as raw text, so leading zeros or spaces in the value survive because no numeric
        /// parsing happens.
        /// </summary>
        private string eanField;

        private string categoryField;

        /// <summary>
        /// Price is text rather than a number, so deserializing never fails on its format.
        /// Converting it, and quantity below, is left to whoever reads the object.
        /// </summary>
        private string priceField;

        private string quantityField;

        /// <summary>
        /// Filled from the id attribute, not from a child element. A missing attribute leaves 0,
        /// and text that is not a valid integer makes Deserialize throw.
        /// </summary>
        private int idField;

        /// <remarks/>
        public string symbol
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

        /// <remarks/>
        public string kod
        {
            get
            {
                return this.kodField;
            }
            set
            {
                this.kodField = value;
            }
        }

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
        public string image
        {
            get
            {
                return this.imageField;
            }
            set
            {
                this.imageField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id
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
    }
}
