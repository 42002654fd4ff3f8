/*
 * Maps the feed's root offer element for XmlSerializer: its products child element and the
 * file_format, version and generated attributes.
 */
namespace ixraLio.objekty.online.Kamai24.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class offer
    {
        public offerProducts products { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string file_format { get; set; }

        /// <summary>
        /// Read as an XML decimal, so a version attribute that is not a number makes the whole
        /// deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal version { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string generated { get; set; }
    }
}
