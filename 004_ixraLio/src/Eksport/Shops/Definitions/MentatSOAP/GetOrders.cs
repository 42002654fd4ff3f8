using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.MentatSOAP.GetOrders
{
    /// <summary>
    /// SOAP answer of getOrders; the orders are kept as the elements the answer holds.
    /// </summary>
    [XmlRoot("Envelope", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class Envelope
    {
        [XmlElement("Body")]
        public Body Body { get; set; }
    }

    public class Body
    {
        [XmlElement("getOrdersResponse", Namespace = "http://stodola.mentat.com.pl/mentat_ws.php")]
        public getOrdersResponse getOrdersResponse { get; set; }
    }

    public class getOrdersResponse
    {
        [XmlAnyElement]
        public XmlElement[] @return { get; set; }
    }
}
