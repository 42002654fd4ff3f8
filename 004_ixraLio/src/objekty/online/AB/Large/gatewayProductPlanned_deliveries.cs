/*
 * Wraps repeated planned_delivery elements that appear directly inside the parent into one array.
 * With none present, the array is null.
 */
namespace ixraLio.objekty.online.AB.Large;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class gatewayProductPlanned_deliveries
{

    private gatewayProductPlanned_deliveriesPlanned_delivery[] planned_deliveryField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("planned_delivery")]
    public gatewayProductPlanned_deliveriesPlanned_delivery[] planned_delivery
    {
        get => planned_deliveryField;
        set => planned_deliveryField = value;
    }
}
