/*
 * Holds one group record as read by XmlSerializer. id and parentid stay plain strings, so no
 * numeric check happens on read. Each property maps to a child element of the same name, and a
 * missing element leaves that property null.
 */
namespace ixraLio.objekty.online.AB.Categories;

using System.ComponentModel;
using System.Xml.Serialization;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class gatewayGroup: object
{

    private string idField;

    private string parentidField;

    private string nameField;

    private gatewayGroupLocale[] localesField;

    /// <remarks/>
    public string id
    {
        get => idField;
        set => idField = value;
    }

    /// <remarks/>
    public string parentid
    {
        get => parentidField;
        set => parentidField = value;
    }

    /// <remarks/>
    public string name
    {
        get => nameField;
        set => nameField = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("locale", IsNullable = false)]
    public gatewayGroupLocale[] locales
    {
        // The array comes from a wrapper element named locales, after the property, that holds
        // <locale> children. IsNullable = false makes null entries be skipped on write instead of
        // written as nil elements.
        get => localesField;
        set => localesField = value;
    }
}
