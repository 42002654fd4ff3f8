namespace ixraLio.Eksport.Shops.Definitions.MentatSOAP.GetOrders
{
    /// <summary>
    /// SOAP answer of Mentat's getOrders call; the order import sends the call and reads nothing
    /// of the answer.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("Envelope", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class Envelope
    {
    }
}
