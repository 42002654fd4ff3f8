/*
 * One KenayAg offer. Category, name, images, description and the attrs list, made of a elements,
 * come from child elements, while id, url, avail, price and stock come from attributes.
 */
namespace ixraLio.objekty.online.KenayAg.DuzyXML
{
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersGroupO
    {
        public string cat { get; set; }

        public string name { get; set; }

        public offersGroupOImgs imgs { get; set; }

        public string desc { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
        public offersGroupOA[] attrs { get; set; }

        /// <summary>
        /// Held as a ushort, so an id below zero or above 65535 makes deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal avail { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal price { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal stock { get; set; }
    }
}
