/*
 * Maps one imageid element: its is_main attribute is parsed as int, and the element's text content
 * becomes Value. A missing attribute leaves is_main at 0.
 */
namespace ixraLio.objekty.online.AB.Large;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class gatewayProductImagesImageid
{

    private int is_mainField;

    private string valueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int is_main
    {
        get => is_mainField;
        set => is_mainField = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value
    {
        get => valueField;
        set => valueField = value;
    }
}
