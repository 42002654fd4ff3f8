/*
 * Maps the larger Maxim product XML: each product element becomes a productsProduct whose
 * properties match its child elements by name. Apart from id, every value, including prices and
 * dimensions, is kept as raw text, so nothing numeric is parsed or checked here. The description
 * element holds inline markup and is split into a productsProductDescription with the b child and
 * the surrounding text pieces. MaximConnector.PrzetworzProduktyDuzyXML reads these through a
 * products root and returns the list.
 */
namespace ixraLio.objekty.online.Maxim.DuzyXML
{
    using System.Xml.Serialization;

    /// <summary>
    /// AnonymousType marks this as the inline type of a product element, not a named schema type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        /// <summary>
        /// id is a ushort, so only 0 to 65535 fit; a negative or larger id element makes
        /// deserialization fail.
        /// </summary>
        private ushort idField;

        /// <summary>
        /// productid is separate from id and kept as text, so any format is accepted.
        /// </summary>
        private string productidField;

        private string categoryField;

        private string nameField;

        private string codeField;

        /// <summary>
        /// This is a nested object rather than a string because the description element mixes text
        /// with a b element.
        /// </summary>
        private productsProductDescription descriptionField;

        /// <summary>
        /// Dimensions and weight are read as text, so any unit written with the number is kept and
        /// must be split off by the caller.
        /// </summary>
        private string capacityField;

        private string heightField;

        private string diameterField;

        private string weightField;

        private string colourField;

        private string materialField;

        /// <summary>
        /// Both prices stay strings, so decimal separators and any currency text pass through
        /// unchanged; convert them before doing arithmetic.
        /// </summary>
        private string priceField;

        private string noimprintpriceField;

        /// <summary>
        /// A missing child element leaves this and the other string properties null, not empty.
        /// </summary>
        private string imageField;

        /// <summary>
        /// adornments, decorations and packages are single strings, each taken from the text of its
        /// element.
        /// </summary>
        private string adornmentsField;

        private string decorationsField;

        private string packagesField;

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

        public string productid
        {
            get
            {
                return this.productidField;
            }
            set
            {
                this.productidField = value;
            }
        }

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

        public productsProductDescription description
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

        public string height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        public string diameter
        {
            get
            {
                return this.diameterField;
            }
            set
            {
                this.diameterField = value;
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

        public string colour
        {
            get
            {
                return this.colourField;
            }
            set
            {
                this.colourField = value;
            }
        }

        public string material
        {
            get
            {
                return this.materialField;
            }
            set
            {
                this.materialField = value;
            }
        }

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

        public string noimprintprice
        {
            get
            {
                return this.noimprintpriceField;
            }
            set
            {
                this.noimprintpriceField = value;
            }
        }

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

        public string adornments
        {
            get
            {
                return this.adornmentsField;
            }
            set
            {
                this.adornmentsField = value;
            }
        }

        public string decorations
        {
            get
            {
                return this.decorationsField;
            }
            set
            {
                this.decorationsField = value;
            }
        }

        public string packages
        {
            get
            {
                return this.packagesField;
            }
            set
            {
                this.packagesField = value;
            }
        }
    }

    /// <summary>
    /// Captures the mixed content of description: the b child goes to b and every text node beside
    /// it goes to Text in document order, so the position of b among the text is not kept.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductDescription
    {

        private string bField;

        private string[] textField;

        public string b
        {
            get
            {
                return this.bField;
            }
            set
            {
                this.bField = value;
            }
        }

        /// <summary>
        /// XmlTextAttribute on an array collects each text node, so
        /// &lt;description&gt;A&lt;b&gt;B&lt;/b&gt;C&lt;/description&gt; gives Text ["A", "C"] and
        /// b "B".
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }


}
