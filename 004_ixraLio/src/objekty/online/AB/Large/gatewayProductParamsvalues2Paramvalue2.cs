/*
 * Maps one parameter-value element whose numeric children are range-checked by their C# types. prm
 * and enum must fit ushort (0 to 65535) and order must be non-negative, or deserialization throws.
 */
namespace ixraLio.objekty.online.AB.Large;

using System.Xml.Serialization;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class gatewayProductParamsvalues2Paramvalue2
{

    private ushort prmField;

    private string unitField;

    private uint orderField;

    private ushort enumField;

    /// <summary>
    /// XmlSerializer sets this flag to true when an enum element was read, and on write it emits
    /// enum only when the flag is true. An enum of 0 with the flag false therefore means the
    /// element was absent, not that it held 0.
    /// </summary>
    private bool enumFieldSpecified;

    private string valueField;

    private int desc_nbrField;

    /// <remarks/>
    public ushort prm
    {
        get => prmField;
        set => prmField = value;
    }

    /// <remarks/>
    public string unit
    {
        get => unitField;
        set => unitField = value;
    }

    /// <remarks/>
    public uint order
    {
        get => orderField;
        set => orderField = value;
    }

    /// <remarks/>
    public ushort @enum
    {
        get => enumField;
        set => enumField = value;
    }

    /// <remarks/>
    [XmlIgnoreAttribute()]
    public bool enumSpecified
    {
        get => enumFieldSpecified;
        set => enumFieldSpecified = value;
    }

    /// <remarks/>
    public string value
    {
        get => valueField;
        set => valueField = value;
    }

    /// <remarks/>
    public int desc_nbr
    {
        get => desc_nbrField;
        set => desc_nbrField = value;
    }
}
