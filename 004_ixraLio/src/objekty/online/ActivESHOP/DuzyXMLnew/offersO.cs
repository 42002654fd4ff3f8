/*
 * One offer record in the DuzyXMLnew feed. Most scalar values (id, url, price, avail, set, weight,
 * stock, vat) come from attributes on the element and are all kept as strings. Loading therefore
 * never fails on their format, and any numeric meaning has to be parsed wherever they are used.
 * Child elements supply the category, name, description, the nested imgs block and the attrs list.
 */
namespace ixraLio.objekty.online.ActivESHOP.DuzyXMLnew
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public partial class offersO
    {

        private string catField;

        private string nameField;

        /// <summary>
        /// Holds the image block: one main entry plus any number of i entries, as mapped by
        /// offersOImgs.
        /// </summary>
        private offersOImgs imgsField;

        private string descField;

        private offersOA[] attrsField;

        private string idField;

        private string urlField;

        /// <summary>
        /// A string, so 12.50 and 12,50 both pass through unchanged, and the code that reads them
        /// decides how to convert.
        /// </summary>
        private string priceField;

        private string availField;

        private string setField;

        private string weightField;

        private string stockField;

        private string vatField;

        public string cat
        {
            get
            {
                return this.catField;
            }
            set
            {
                this.catField = value;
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

        public offersOImgs imgs
        {
            get
            {
                return this.imgsField;
            }
            set
            {
                this.imgsField = value;
            }
        }

        public string desc
        {
            get
            {
                return this.descField;
            }
            set
            {
                this.descField = value;
            }
        }

        /// <summary>
        /// Filled from an attrs wrapper element, with one offersOA entry for each a child.
        /// </summary>
        [XmlArrayItemAttribute("a", IsNullable = false)]
        public offersOA[] attrs
        {
            get
            {
                return this.attrsField;
            }
            set
            {
                this.attrsField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string id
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

        [XmlAttributeAttribute()]
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }




        [XmlAttributeAttribute()]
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

        [XmlAttributeAttribute()]
        public string avail
        {
            get
            {
                return this.availField;
            }
            set
            {
                this.availField = value;
            }
        }

        /// <summary>
        /// C# allows set as a property name because it is only a keyword inside accessors; here it
        /// maps to the XML attribute named set.
        /// </summary>
        [XmlAttributeAttribute()]
        public string set
        {
            get
            {
                return this.setField;
            }
            set
            {
                this.setField = value;
            }
        }

        [XmlAttributeAttribute()]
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

        [XmlAttributeAttribute()]
        public string stock
        {
            get
            {
                return this.stockField;
            }
            set
            {
                this.stockField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string vat
        {
            get
            {
                return this.vatField;
            }
            set
            {
                this.vatField = value;
            }
        }
    }


}
