/*
 * Describes one image of an item by two attributes: the url string and the size, read as an
 * unsigned 32-bit number.
 */
namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML
{
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class exportItemImage
    {
        private string urlField;

        /// <summary>
        /// Because this is a uint, a negative size or one above 4294967295 makes Deserialize fail.
        /// A missing size leaves 0.
        /// </summary>
        private uint sizeField;

        [System.Xml.Serialization.XmlAttribute()]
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

        [System.Xml.Serialization.XmlAttribute()]
        public uint size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }
    }
}
