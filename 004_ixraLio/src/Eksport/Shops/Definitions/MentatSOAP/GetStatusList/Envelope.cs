using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.MentatSOAP.GetStatusList
{
    /// <summary>
    /// SOAP answer of Mentat's "getStatusList": the shop's order statuses as key/value items.
    /// </summary>
    [XmlRoot("Envelope", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class Envelope
    {
        [XmlElement("Body", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
        public EnvelopeBody Body { get; set; }
    }

    public class EnvelopeBody
    {
        [XmlElement("getStatusListResponse", Namespace = "http://stodola.mentat.com.pl/mentat_ws.php")]
        public getStatusListResponse getStatusListResponse { get; set; }
    }

    public class getStatusListResponse
    {
        [XmlArray("return", Namespace = "")]
        [XmlArrayItem("item", Namespace = "")]
        public List<returnItem> @return { get; set; }
    }

    public class returnItem
    {
        [XmlElement(Namespace = "")]
        public int key { get; set; }

        [XmlElement(Namespace = "")]
        public string value { get; set; }
    }
}
