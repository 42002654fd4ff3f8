/*
 * Binds product size entries of the b2bike offer XML for XmlSerializer: offerProductsProductSize
 * reads identifiers, weight and a panel name from attributes, one price child and any number of
 * stock children, and offerProductsProductSizePrice reads gross and net amounts from attributes,
 * all as strings.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.b2bike.DuzyXML
{
    /// <summary>
    /// Has no XmlRoot, so it is only read as a child of an enclosing element, whose property
    /// decides the element name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offerProductsProductSize
    {

        private offerProductsProductSizePrice priceField;

        private offerProductsProductSizeStock[] stockField;

        private string idField;

        private string code_producerField;

        private string codeField;

        private string weightField;

        private string panel_nameField;

        private string code_externalField;

        /// <summary>
        /// Unlike the other attributes, code_external must carry the prefix bound to the extensions
        /// namespace given here; an unprefixed code_external attribute is ignored and leaves this
        /// null.
        /// </summary>
        [XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.iai-shop.com/developers/iof/extensions.phtml")]
        public string code_external
        {
            get
            {
                return this.code_externalField;
            }
            set
            {
                this.code_externalField = value;
            }
        }

		[XmlAttributeAttribute]
        public string panel_name
        {
            get
            {
                return this.panel_nameField;
            }
            set
            {
                this.panel_nameField = value;
            }
        }

		public offerProductsProductSizePrice price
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

		/// <summary>
		/// XmlElement on an array means stock elements repeat directly under the size element with
		/// no wrapper; with none present the array stays null, not empty.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("stock")]
        public offerProductsProductSizeStock[] stock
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

		/// <summary>
		/// Unqualified attributes like id, code and weight are matched by exact name in no
		/// namespace and kept as text, so weight and codes are never parsed here.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute]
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

		[System.Xml.Serialization.XmlAttributeAttribute]
        public string code_producer
        {
            get
            {
                return this.code_producerField;
            }
            set
            {
                this.code_producerField = value;
            }
        }

		[System.Xml.Serialization.XmlAttributeAttribute]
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

		[System.Xml.Serialization.XmlAttributeAttribute]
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
    }

	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offerProductsProductSizePrice
    {


        /// <summary>
        /// Prices stay text, so a decimal comma or empty attribute loads without error and the
        /// consumer must parse it.
        /// </summary>
        private string grossField;

        private string netField;

		[System.Xml.Serialization.XmlAttributeAttribute]
        public string gross
        {
            get
            {
                return this.grossField;
            }
            set
            {
                this.grossField = value;
            }
        }

		[System.Xml.Serialization.XmlAttributeAttribute]
        public string net
        {
            get
            {
                return this.netField;
            }
            set
            {
                this.netField = value;
            }
        }

    }


}
