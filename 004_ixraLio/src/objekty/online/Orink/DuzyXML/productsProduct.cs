/*
 * Maps one product element of a feed for XmlSerializer, with every public property bound to a
 * child element of the same name. The deserializer creates the object and fills it through the
 * setters. Typed properties such as price, available, amount and test are parsed from element
 * text, so text outside their range or format makes Deserialize throw. An absent element leaves
 * the type's default value. img holds a nested productsProductImg object rather than text.
 */
namespace ixraLio.objekty.online.Orink.DuzyXML
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class productsProduct
    {
        /// <summary>
        /// Element names are matched case-sensitively, so the feed must use exactly "Producent"
        /// with a capital P. Unlike the other fields, this one is declared next to its property.
        /// </summary>
        private string ProducentField;

        /// <remarks/>
        public string Producent
        {
            get
            {
                return ProducentField;
            }
            set
            {
                ProducentField = value;
            }
        }

        private string nameField;

        /// <summary>
        /// Deserialized from its own element, with children defined by productsProductImg. It stays
        /// null when the img element is missing.
        /// </summary>
        private productsProductImg imgField;

        private string codeField;

        /// <summary>
        /// Parsed as a decimal under XML number rules, so the text must use a dot as separator:
        /// 12.50 loads but 12,50 fails.
        /// </summary>
        private decimal priceField;

        /// <summary>
        /// Any int value is accepted. An empty available element fails to parse rather than giving
        /// 0.
        /// </summary>
        private int availableField;

        private string descriptionField;

        private string noneField;

        private string colorField;

        private string typeField;

        /// <summary>
        /// A short holds -32768 to 32767, so an amount of 40000 in the feed makes Deserialize throw
        /// and nothing from the file is returned.
        /// </summary>
        private short amountField;

        private string capacityField;

        /// <summary>
        /// Bound to an element named exactly print_tech, underscore included.
        /// </summary>
        private string print_techField;

        private string moreField;


        private string isoField;


        private string warrantyField;


        /// <summary>
        /// A byte accepts only 0 to 255, so a test value of 256 or -1 stops the whole file from
        /// loading.
        /// </summary>
        private byte testField;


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
        public productsProductImg img
        {
            get
            {
                return this.imgField;
            }
            set
            {
                this.imgField = value;
            }
        }

        /// <remarks/>
        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public int available
        {
            get
            {
                return this.availableField;
            }
            set
            {
                this.availableField = value;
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

        /// <remarks/>
        public string none
        {
            get
            {
                return this.noneField;
            }
            set
            {
                this.noneField = value;
            }
        }

        /// <remarks/>
        public string color
        {
            get
            {
                return this.colorField;
            }
            set
            {
                this.colorField = value;
            }
        }

        /// <remarks/>
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        public short amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }

        }

        /// <remarks/>
        public string capacity
        {
            get
            {
                return this.capacityField;
            }
            set
            {
                this.capacityField = value;
            }
        }

        /// <remarks/>
        public string print_tech
        {
            get
            {
                return this.print_techField;
            }
            set
            {
                this.print_techField = value;
            }
        }

        /// <remarks/>
        public string more
        {
            get
            {
                return this.moreField;
            }
            set
            {
                this.moreField = value;
            }
        }

        /// <remarks/>
        public string iso
        {
            get
            {
                return this.isoField;
            }
            set
            {
                this.isoField = value;
            }
        }

        /// <remarks/>
        public string warranty
        {
            get
            {
                return this.warrantyField;
            }
            set
            {
                this.warrantyField = value;
            }
        }

        /// <remarks/>
        public byte test
        {
            get
            {
                return this.testField;
            }
            set
            {
                this.testField = value;
            }
        }
    }
}
