/*
 * Maps one p element of the product feed, which is one product. It holds identifiers, a language
 * block, stock, price and weight sub-objects, a manufacturer name, and category links. It also
 * holds a combinations wrapper whose c children become rootPC variants. None of these members
 * carries XmlAttribute, so each one is read from a child element named after the property.
 */
namespace ixraLio.objekty.online.GentleMan.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class rootP
    {

        /// <summary>
        /// The ID is a ushort, so it accepts only 0 to 65535. A value such as 70000 or -1 makes
        /// deserialization throw.
        /// </summary>
        private ushort idField;

        private string referenceField;

        /// <summary>
        /// The barcode is stored as a string, so leading zeros survive. For example,
        /// "0012345678905" keeps its leading "00", which a numeric type would drop.
        /// </summary>
        private string ean13Field;

        /// <summary>
        /// Typed as object, so its content is not converted to a string or a number. Readers must
        /// check the runtime type of whatever the serializer produced.
        /// </summary>
        private object upcField;

        private rootPLanguage languageField;

        /// <summary>
        /// The stock is a decimal, so fractional or negative values parse. This differs from
        /// rootPC.quantity, which is a ushort.
        /// </summary>
        private decimal stockField;

        private rootPPrice priceField;

        private rootPWeight weightField;

        private string manufacturerField;

        private rootPCat catField;

        private rootPCatsub[] catsubField;

        private rootPC[] combinationsField;

        public ushort id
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

        public object upc
        {
            get
            {
                return this.upcField;
            }
            set
            {
                this.upcField = value;
            }
        }

        public rootPLanguage language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        public decimal stock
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

        public rootPPrice price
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

        public rootPWeight weight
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

        public string manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }

        public rootPCat cat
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

        /// <summary>
        /// XmlElement without a wrapper means repeated catsub elements sit directly inside p. Every
        /// catsub element is collected into this array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("catsub")]
        public rootPCatsub[] catsub
        {
            get
            {
                return this.catsubField;
            }
            set
            {
                this.catsubField = value;
            }
        }

        /// <summary>
        /// Unlike catsub, combinations is a wrapper element, and each of its c children becomes one
        /// rootPC.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("c", IsNullable = false)]
        public rootPC[] combinations
        {
            get
            {
                return this.combinationsField;
            }
            set
            {
                this.combinationsField = value;
            }
        }
    }

}
