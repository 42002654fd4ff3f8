namespace ixraLio.objekty.online.GranitParts.Response.GetProducts
{
    /// <summary>
    /// A value of the availability answer: the element's text as sent.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class availabilty_responseItemAvailable_on_stock
    {
        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }
    }
}
