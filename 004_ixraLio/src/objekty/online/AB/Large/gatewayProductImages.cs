/*
 * Maps repeated imageid elements that sit directly inside the parent, with no wrapper element, to
 * one array. If no such element appears, the array stays null.
 */
namespace ixraLio.objekty.online.AB.Large;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class gatewayProductImages
{

    private gatewayProductImagesImageid[] imageidField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("imageid")]
    public gatewayProductImagesImageid[] imageid
    {
        get => imageidField;
        set => imageidField = value;
    }
}
