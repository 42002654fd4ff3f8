/*
 * Holds three XmlSerializer shapes for parameter data: a timestamp record, a parameter definition
 * and its enum options. A parameter carries a wrapper of locale entries and an enums2 wrapper
 * whose enum children become gatewayParam2Enum objects, each with its own locale list. One read
 * therefore builds the whole tree from a single parameter element.
 */
namespace ixraLio.objekty.online.AB.Params;

using System;
using System.ComponentModel;
using System.Xml.Serialization;

/// <summary>
/// This timestamp type is separate from the identically shaped ones in the Classes and Units
/// namespaces, so code must name the namespace it means.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class gatewayTimestamp: object
{

    private string dtField;

    private uint utField;

    private string params_jsonField;

    private string params_queryField;

    /// <remarks/>
    public string dt
    {
        get => this.dtField;
        set => this.dtField = value;
    }

    /// <remarks/>
    public uint ut
    {
        get => this.utField;
        set => this.utField = value;
    }

    /// <remarks/>
    public string params_json
    {
        get => this.params_jsonField;
        set => this.params_jsonField = value;
    }

    /// <remarks/>
    public string params_query
    {
        get => this.params_queryField;
        set => this.params_queryField = value;
    }
}

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class gatewayParam2: object
{

    /// <summary>
    /// id is ushort, so an element value above 65535 or below 0 makes deserialization throw.
    /// </summary>
    private ushort idField;

    private string sysnameField;

    /// <summary>
    /// userland, localizable, datatype, qnt and cls are all plain int. The class checks nothing
    /// beyond int parsing, so any integer text is accepted for them.
    /// </summary>
    private int userlandField;

    private int localizableField;

    private int datatypeField;

    private int qntField;

    private int clsField;

    /// <summary>
    /// order is uint, so a value such as -1 fails to parse instead of sorting first.
    /// </summary>
    private uint orderField;

    private gatewayParam2Locale[] localesField;

    private gatewayParam2Enum[] enums2Field;

    /// <remarks/>
    public ushort id
    {
        get => this.idField;
        set => this.idField = value;
    }

    /// <remarks/>
    public string sysname
    {
        get => this.sysnameField;
        set => this.sysnameField = value;
    }

    /// <remarks/>
    public int userland
    {
        get => this.userlandField;
        set => this.userlandField = value;
    }

    /// <remarks/>
    public int localizable
    {
        get => this.localizableField;
        set => this.localizableField = value;
    }

    /// <remarks/>
    public int datatype
    {
        get => this.datatypeField;
        set => this.datatypeField = value;
    }

    /// <remarks/>
    public int qnt
    {
        get => this.qntField;
        set => this.qntField = value;
    }

    /// <remarks/>
    public int cls
    {
        get => this.clsField;
        set => this.clsField = value;
    }

    /// <remarks/>
    public uint order
    {
        get => this.orderField;
        set => this.orderField = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("locale", IsNullable = false)]
    public gatewayParam2Locale[] locales
    {
        // Read from a <locales> wrapper in which each <locale> child becomes one entry. With
        // IsNullable = false, null entries are left out when writing.
        get => this.localesField;
        set => this.localesField = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("enum", IsNullable = false)]
    public gatewayParam2Enum[] enums2
    {
        // The wrapper element is named enums2, after the property, while its children are named
        // enum. Renaming the property would change the XML that is expected.
        get => this.enums2Field;
        set => this.enums2Field = value;
    }
}

/// <summary>
/// One enum option nested under enums2. Its id is ushort, and its locales follow the same
/// wrapper-plus-locale layout as the parameter's.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class gatewayParam2Enum: object
{

    private ushort idField;

    private string sysnameField;

    private uint orderField;

    private gatewayParam2EnumLocale[] localesField;

    /// <remarks/>
    public ushort id
    {
        get => this.idField;
        set => this.idField = value;
    }

    /// <remarks/>
    public string sysname
    {
        get => this.sysnameField;
        set => this.sysnameField = value;
    }

    /// <remarks/>
    public uint order
    {
        get => this.orderField;
        set => this.orderField = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("locale", IsNullable = false)]
    public gatewayParam2EnumLocale[] locales
    {
        get => this.localesField;
        set => this.localesField = value;
    }
}
