/*
 * Holds one product of the smaller MaxComp2 export feed, where every value is an attribute on the
 * product element instead of a child element. The accessors only store into backing fields.
 * Compared with the larger feed's product, quantity stays text, sizeFee is decimal, and category
 * is a plain string beside categoryId instead of a nested object.
 * MaxComputersConnector.PrzetworzMalyXML returns these through the MalyXML export root.
 */
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MaxComp2.MalyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class exportProduct
    {

        private string pnField;

        private string eanField;

        private string nameField;

        private string categoryField;

        private string categoryIdField;

        private string producerField;

        /// <summary>
        /// quantity keeps the raw attribute text, so a value that is not a number still loads;
        /// converting it is left to callers.
        /// </summary>
        private string quantityField;

        /// <summary>
        /// A missing price attribute leaves 0, which looks the same as a real zero price; a
        /// malformed value such as 12,50 fails the read.
        /// </summary>
        private decimal priceField;

        /// <summary>
        /// Unlike the byte in the larger feed, sizeFee here accepts fractional values such as 2.5.
        /// </summary>
        private decimal sizeFeeField;

        private string warehouseField;

        /// <summary>
        /// eoCode is a plain attribute string; an absent attribute leaves this and the other string
        /// properties null.
        /// </summary>
        private string eoCodeField;

        /// <summary>
        /// idMax is kept as text, so no numeric form is enforced.
        /// </summary>
        private string idMaxField;

        /// <summary>
        /// An XmlAttributeAttribute without a name maps to an attribute spelled like the property,
        /// so this reads pn="..." on the product element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string pn
        {
            get
            {
                return this.pnField;
            }
            set
            {
                this.pnField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <summary>
        /// categoryId stays a string, so identifiers keep leading zeros and are never
        /// range-checked.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string categoryId
        {
            get
            {
                return this.categoryIdField;
            }
            set
            {
                this.categoryIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string producer
        {
            get
            {
                return this.producerField;
            }
            set
            {
                this.producerField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal price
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal sizeFee
        {
            get
            {
                return this.sizeFeeField;
            }
            set
            {
                this.sizeFeeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string warehouse
        {
            get
            {
                return this.warehouseField;
            }
            set
            {
                this.warehouseField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string eoCode
        {
            get
            {
                return this.eoCodeField;
            }
            set
            {
                this.eoCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string idMax
        {
            get
            {
                return this.idMaxField;
            }
            set
            {
                this.idMaxField = value;
            }
        }
    }
}
