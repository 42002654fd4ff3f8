/*
 * Carries one item description entirely in attributes: categoryId and categoryName classify the
 * text, and text holds the description itself, so no child elements are read for it.
 */
namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML
{
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class exportItemDescription
    {
        private int categoryIdField;

        private string categoryNameField;

        private string textField;

        /// <summary>
        /// This is an int, unlike the byte used by the DuzyXML33 description class, so ids above
        /// 255 load here. A non-numeric value still makes Deserialize throw.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public int categoryId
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

        [System.Xml.Serialization.XmlAttribute()]
        public string categoryName
        {
            get
            {
                return this.categoryNameField;
            }
            set
            {
                this.categoryNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute()]
        public string text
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
