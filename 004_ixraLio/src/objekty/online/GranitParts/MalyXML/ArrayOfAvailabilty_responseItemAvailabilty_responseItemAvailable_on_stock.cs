namespace ixraLio.objekty.online.GranitParts.MalyXML
{
    /// <summary>
    /// A value of the availability answer: the element's text as sent.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class ArrayOfAvailabilty_responseItemAvailabilty_responseItemAvailable_on_stock
    {
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }
}
