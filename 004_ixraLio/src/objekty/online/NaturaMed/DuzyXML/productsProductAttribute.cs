/*
 * Maps one attribute entry of a NaturaMed product for XmlSerializer. name and label are child
 * elements, while id and attributeId are XML attributes on the same element.
 */
namespace ixraLio.objekty.online.NaturaMed.DuzyXML;

[System.Xml.Serialization.XmlType(AnonymousType=true)]
[global::System.Serializable]
[global::System.ComponentModel.DesignerCategory("code")]
public class productsProductAttribute
{
    private string nameField;

    private string labelField;

    private ushort idField;

    private uint attributeIdField;

    public string name
    {
        get
        {
            return nameField;
        }
        set
        {
            nameField = value;
        }
    }

    public string label
    {
        get
        {
            return labelField;
        }
        set
        {
            labelField = value;
        }
    }

    /// <summary>
    /// id is a ushort, so a value outside 0 to 65535 or a non-integer makes deserialization throw,
    /// while attributeId accepts the full uint range.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute]
    public ushort id
    {
        get
        {
            return idField;
        }
        set
        {
            idField = value;
        }
    }

    [System.Xml.Serialization.XmlAttribute]
    public uint attributeId
    {
        get
        {
            return attributeIdField;
        }
        set
        {
            attributeIdField = value;
        }
    }
}
