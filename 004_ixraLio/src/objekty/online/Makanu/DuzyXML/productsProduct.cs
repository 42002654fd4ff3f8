/*
 * XmlSerializer shape for one product of the Makanu feed: the child elements name, price, EAN,
 * symbol and avail map to the same-named properties, case included.
 */
namespace ixraLio.objekty.online.Makanu.DuzyXML
{

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        private string nameField;

        /// <summary>
        /// Kept as text, so no number parsing happens during deserialization and any price format
        /// is accepted; converting it is left to the code that uses it.
        /// </summary>
        private string priceField;

        private string eANField;

        private string symbolField;

        /// <summary>
        /// Read as an XML boolean: true, false, 1 or 0 are accepted, and other text such as yes
        /// fails the whole deserialization.
        /// </summary>
        private bool availField;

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

        public string EAN
        {
            get
            {
                return this.eANField;
            }
            set
            {
                this.eANField = value;
            }
        }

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

        public bool avail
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
    }
}
