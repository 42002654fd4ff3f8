namespace ixraLio.objekty.online.GranitParts.MalyXML
{
    /// <summary>
    /// A value of the availability answer: the element's text as sent.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class ArrayOfAvailabilty_responseItemAvailabilty_responseItemNext_delivery_date
    {
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }
}
