/*
 * Maps a specification category as an id attribute and a name attribute.
 */
namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML
{
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class exportSpecificationCategory
    {
        /// <summary>
        /// This field backs the id property, while valueField backs name. Only the property names
        /// reach the XML, so renaming these fields changes nothing in the output.
        /// </summary>
        private int nameField;

        private string valueField;

        [System.Xml.Serialization.XmlAttribute()]
        public int id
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

        [System.Xml.Serialization.XmlAttribute()]
        public string name
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
