/*
 * Maps one planned delivery whose two dates use the XML date type. Only the calendar day is
 * written and the time of day is dropped, and a missing element leaves DateTime.MinValue.
 */
namespace ixraLio.objekty.online.AB.Large;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class gatewayProductPlanned_deliveriesPlanned_delivery
{

    private System.DateTime delivery_dateField;

    private System.DateTime last_refreshedField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
    public System.DateTime delivery_date
    {
        get => delivery_dateField;
        set => delivery_dateField = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
    public System.DateTime last_refreshed
    {
        get => last_refreshedField;
        set => last_refreshedField = value;
    }
}
