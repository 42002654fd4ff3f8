/*
 * Collects repeated paramvalue2 elements, written without a wrapper element, into one array. The
 * array stays null when none appear.
 */
namespace ixraLio.objekty.online.AB.Large;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class gatewayProductParamsvalues2
{

    private gatewayProductParamsvalues2Paramvalue2[] paramvalue2Field;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("paramvalue2")]
    public gatewayProductParamsvalues2Paramvalue2[] paramvalue2
    {
        get => paramvalue2Field;
        set => paramvalue2Field = value;
    }
}
