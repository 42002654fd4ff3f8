/*
 * Defines XmlSerializer shapes for quantities and their units. A quantity holds a wrapper of
 * localized names and a units2 wrapper of unit entries, and each unit holds three locale lists and
 * a list of translations to other units. The only logic is in gatewayQntLocale.value, which turns
 * a blank name into a single space on every read of the property, including when the serializer
 * writes it.
 */
namespace ixraLio.objekty.online.AB.Units;

using System;
using System.ComponentModel;
using System.Xml.Serialization;

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class gatewayTimestamp : object
{

    /// <summary>
    /// Same members as the timestamp types in Classes and Params, but a distinct type, so passing
    /// one where another is expected does not compile.
    /// </summary>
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

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class gatewayQnt: object
{

    private int idField;

    private string sysnameField;

    private gatewayQntLocale[] localesField;

    private gatewayQntUnit[] units2Field;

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
    [System.Xml.Serialization.XmlArrayItemAttribute("locale", IsNullable = false)]
    public gatewayQntLocale[] locales
    {
        get => this.localesField;
        set => this.localesField = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("unit", IsNullable = false)]
    public gatewayQntUnit[] units2
    {
        // Read from a <units2> wrapper, named after the property, with <unit> children. A quantity
        // with no such wrapper keeps a null array.
        get => this.units2Field;
        set => this.units2Field = value;
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class gatewayQntLocale: object
{

    private int langField;

    private string valueField;

    /// <remarks/>
    public int lang
    {
        get => this.langField;
        set => this.langField = value;
    }

    /// <remarks/>
    public string value
    {
        // Blank values are replaced by one space: null, "" and "\t" all read back as " ", while
        // "kg" comes back unchanged. Because the getter never returns null, XmlSerializer always
        // writes a value element, at least <value> </value>, where a null string would have been
        // left out.
        get
        {
            if(string.IsNullOrWhiteSpace(this.valueField)) return " ";
            return this.valueField;
        }
        // The setter stores the raw text, so the field itself can still be null or blank. Only
        // reads through the property are replaced.
        set => this.valueField = value;
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class gatewayQntUnit: object
{

    private int idField;

    private int qntField;

    private string sysnameField;

    /// <summary>
    /// The three locale arrays are each read from their own wrapper (locales, prefix_locales,
    /// postfix_locales), all with &lt;locale&gt; children, so only the wrapper name tells them
    /// apart.
    /// </summary>
    private gatewayQntUnitLocale[] localesField;

    private gatewayQntUnitLocale1[] prefix_localesField;

    private gatewayQntUnitLocale2[] postfix_localesField;

    private gatewayQntUnitTranslation[] translationsField;

    /// <remarks/>
    public int id
    {
        get => this.idField;
        set => this.idField = value;
    }

    /// <remarks/>
    public int qnt
    {
        get => this.qntField;
        set => this.qntField = value;
    }

    /// <remarks/>
    public string sysname
    {
        get => this.sysnameField;
        set => this.sysnameField = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("locale", IsNullable = false)]
    public gatewayQntUnitLocale[] locales
    {
        get => this.localesField;
        set => this.localesField = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("locale", IsNullable = false)]
    public gatewayQntUnitLocale1[] prefix_locales
    {
        get => this.prefix_localesField;
        set => this.prefix_localesField = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("locale", IsNullable = false)]
    public gatewayQntUnitLocale2[] postfix_locales
    {
        get => this.postfix_localesField;
        set => this.postfix_localesField = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("translation", IsNullable = false)]
    public gatewayQntUnitTranslation[] translations
    {
        // Each <translation> child inside a <translations> wrapper becomes one
        // gatewayQntUnitTranslation, in file order.
        get => this.translationsField;
        set => this.translationsField = value;
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class gatewayQntUnitTranslation: object
{

    /// <summary>
    /// target_unit is a plain int. The class does not check it against any unit id in the data.
    /// </summary>
    private int target_unitField;

    /// <summary>
    /// multiply and offset are decimal, so the XML text must use a dot as the decimal separator
    /// whatever the machine's culture: "1.5" parses, while "1,5" makes deserialization throw. A
    /// missing element leaves 0.
    /// </summary>
    private decimal multiplyField;

    private decimal offsetField;

    /// <remarks/>
    public int target_unit
    {
        get => this.target_unitField;
        set => this.target_unitField = value;
    }

    /// <remarks/>
    public decimal multiply
    {
        get => this.multiplyField;
        set => this.multiplyField = value;
    }

    /// <remarks/>
    public decimal offset
    {
        get => this.offsetField;
        set => this.offsetField = value;
    }
}
