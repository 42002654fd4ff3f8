/*
 * Defines the XmlSerializer shapes for a Namaste feed: a MercatumExporter root with version, date
 * and SiteName attributes and a products collection of MercatumExporterProduct records.
 * NamasteConnector deserializes files into the root and hands out the product array. Property
 * names double as element and attribute names, casing included. Most product values stay strings,
 * so number formats are left to callers.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Namaste;

[System.Serializable()]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
[XmlRoot(Namespace = "", IsNullable = false)]
public class MercatumExporter
{
    private MercatumExporterProduct[] productsField;

    private decimal versionField;
    
    private string dateField;
    
    private string siteNameField;

    /// <summary>
    /// Items are product elements inside a products wrapper, and when the wrapper is absent the
    /// array stays null.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("product", IsNullable = false)]
    public MercatumExporterProduct[] products
    {
        get { return productsField; }
        set { productsField = value; }
    }

    /// <summary>
    /// The version attribute is parsed as an invariant decimal, so a comma separator or non-numeric
    /// text fails the whole read.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal version
    {
        get { return versionField; }
        set { versionField = value; }
    }

    /// <summary>
    /// The date attribute is kept as raw text, and no date parsing happens here.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string date
    {
        get { return dateField; }
        set { dateField = value; }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SiteName
    {
        get { return siteNameField; }
        set { siteNameField = value; }
    }
}

[System.Serializable()]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public class MercatumExporterProduct
{
    /// <summary>
    /// id is an int element, so an empty or non-integer value makes deserialization throw, and a
    /// missing element leaves 0.
    /// </summary>
    private int idField;

    private string symbolField;

    private string nameField;

    private decimal vATField;

    private string unitNameField;

    private string shortDescriptionField;

    private string descriptionField;

    private string urlField;

    private string manufacturerField;

    private string eANField;

    private string netPriceField;

    private string grossPriceField;

    private string imageField;

    private string categoryField;

    private string weightField;
    
    private string stockField;

    public int id
    {
        get { return idField; }
        set { idField = value; }
    }

    public string symbol
    {
        get { return symbolField; }
        set { symbolField = value; }
    }

    public string name
    {
        get { return nameField; }
        set { nameField = value; }
    }

    /// <summary>
    /// VAT is the only decimal in the product. Other numeric-looking values such as prices, weight
    /// and stock are strings and are read without validation.
    /// </summary>
    public decimal VAT
    {
        get { return vATField; }
        set { vATField = value; }
    }

    public string UnitName
    {
        get { return unitNameField; }
        set { unitNameField = value; }
    }

    public string ShortDescription
    {
        get { return shortDescriptionField; }
        set { shortDescriptionField = value; }
    }

    public string Description
    {
        get { return descriptionField; }
        set { descriptionField = value; }
    }

    public string Url
    {
        get { return urlField; }
        set { urlField = value; }
    }

    public string Manufacturer
    {
        get { return manufacturerField; }
        set { manufacturerField = value; }
    }

    public string EAN
    {
        get { return eANField; }
        set { eANField = value; }
    }

    public string NetPrice
    {
        get { return netPriceField; }
        set { netPriceField = value; }
    }

    public string GrossPrice
    {
        get { return grossPriceField; }
        set { grossPriceField = value; }
    }

    public string Image
    {
        get { return imageField; }
        set { imageField = value; }
    }

    public string Category
    {
        get { return categoryField; }
        set { categoryField = value; }
    }

    public string Weight
    {
        get { return weightField; }
        set { weightField = value; }
    }

    public string Stock
    {
        get { return stockField; }
        set { stockField = value; }
    }
}
