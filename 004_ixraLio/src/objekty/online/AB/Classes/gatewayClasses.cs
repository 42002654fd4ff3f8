/*
 * Defines two XmlSerializer shapes: a timestamp record and a class record whose id and order are
 * parsed as int. Each property maps to a child element with the same name, and a missing element
 * leaves a number at 0 and a string at null.
 */
namespace ixraLio.objekty.online.AB.Classes;

using System;
using System.ComponentModel;
using System.Xml.Serialization;

[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class gatewayTimestamp: object
{

    /// <summary>
    /// dt is kept as text, so no date parsing or format check happens when the file is read.
    /// </summary>
    private string dtField;

    /// <summary>
    /// ut is unsigned, so an element holding a negative number such as -1 makes deserialization
    /// throw rather than wrap.
    /// </summary>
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
public class gatewayClass: object
{

    /// <summary>
    /// Non-integer text in id or order, such as 1.5, fails the whole read, not just this record.
    /// </summary>
    private int idField;

    private string sysnameField;

    private int orderField;

    /// <remarks/>
    public int id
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
    public int order
    {
        get => this.orderField;
        set => this.orderField = value;
    }
}
