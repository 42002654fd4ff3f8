/*
 * Maps products of the shop's XML for XmlSerializer in both directions. Replies are read through
 * prestashop, whose product elements sit inside a products wrapper. Requests are written through
 * prestashopSendProducts, whose root has the same name but holds product elements directly. Both
 * carry prestashopProduct, whose texts are lists of per-language entries. Its links to
 * manufacturer, category, tax group, features and stock pair an xlink:href attribute with an id.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Products
{
    /// <summary>
    /// Root for reading products, with the items nested in a products wrapper.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class prestashop
    {
        /// <summary>
        /// Expects &lt;products&gt;&lt;product/&gt;…&lt;/products&gt;. The initializer runs when
        /// the serializer creates the root, so a reply without a products element leaves an empty
        /// list rather than null.
        /// </summary>
        [XmlArrayItem("product", IsNullable = false)]
        public List<prestashopProduct> products { get; set; } = new List<prestashopProduct>();
    }

    /// <summary>
    /// Root for sending products: the items are written with no wrapper.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false, ElementName = "prestashop")]
    public class prestashopSendProducts
    {
        /// <summary>
        /// No wrapper here: two products are written as
        /// &lt;prestashop&gt;&lt;product/&gt;&lt;product/&gt;&lt;/prestashop&gt;.
        /// </summary>
        [XmlElement("product")]
        public List<prestashopProduct> product { get; set; } = new List<prestashopProduct>();
    }

    /// <summary>
    /// One product of the shop's XML, used both to read and to send. Texts are kept per shop
    /// language.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class prestashopProduct
    {
        /// <summary>
        /// Here id is a child element, unlike ProductShort, where it is an attribute of product.
        /// </summary>
        public int? id { get; set; }
        public prestashopProductId_manufacturer id_manufacturer { get; set; }
        public prestashopProductId_category_default id_category_default { get; set; }
        public prestashopProductId_tax_rules_group id_tax_rules_group { get; set; }
        public prestashopProductManufacturer_name manufacturer_name { get; set; }
        public prestashopProductQuantity quantity { get; set; }
        public string reference { get; set; }
        public string ean13 { get; set; }
        public string state { get; set; }
        public string position_in_category { get; set; }
        public string weight { get; set; }
        /// <summary>
        /// XmlSerializer reads and writes decimals in invariant form, so the decimal separator in
        /// the XML is always a dot, whatever the local culture.
        /// </summary>
        public decimal? price { get; set; }
        /// <summary>
        /// active, show_price and available_for_order are int? rather than bool, so they are read
        /// and written as integer text, not true/false.
        /// </summary>
        public int? active { get; set; }
        public int? show_price { get; set; }
        public int? available_for_order { get; set; }
        public string minimal_quantity { get; set; }
        public int? low_stock_alert { get; set; }
        public string visibility { get; set; }
        /// <summary>
        /// Each language list becomes a wrapper with one language child per entry: entries (1,
        /// "Chair") and (2, "Stuhl") give &lt;meta_description&gt;&lt;language
        /// id="1"&gt;Chair&lt;/language&gt;&lt;language
        /// id="2"&gt;Stuhl&lt;/language&gt;&lt;/meta_description&gt;.
        /// </summary>
        [XmlArrayItem("language")]
        public List<prestashopProductLanguage> meta_description { get; set; } = new List<prestashopProductLanguage>();
        [XmlArrayItem("language")]
        public List<prestashopProductLanguage> meta_keywords { get; set; } = new List<prestashopProductLanguage>();
        [XmlArrayItem("language")]
        public List<prestashopProductLanguage> meta_title { get; set; } = new List<prestashopProductLanguage>();
        [XmlArrayItem("language")]
        public List<prestashopProductLanguage> link_rewrite { get; set; } = new List<prestashopProductLanguage>();
        /// <summary>
        /// Same shape as above; an empty list writes just the empty wrapper element.
        /// </summary>
        [XmlArrayItem("language")]
        public List<prestashopProductLanguage> name { get; set; } = new List<prestashopProductLanguage>();
        [XmlArrayItem("language")]
        public List<prestashopProductLanguage> description { get; set; } = new List<prestashopProductLanguage>();
        [XmlArrayItem("language")]
        public List<prestashopProductLanguage> description_short { get; set; } = new List<prestashopProductLanguage>();
        /// <summary>
        /// Starts as an empty associations object. Each of its parts stays null until set, and null
        /// parts are left out of the XML.
        /// </summary>
        public prestashopProductAssociations associations { get; set; } = new prestashopProductAssociations();
        public string wholesale_price { get; set; }
        /// <summary>
        /// The ? only marks nullability for the compiler; the XML is the same as for the plain
        /// strings above.
        /// </summary>
        public string? supplier_reference { get; set; }
    }

    /// <summary>
    /// Text in one shop language: the language id as an attribute, the text as the element.
    /// </summary>
    public class prestashopProductLanguage
    {
        [XmlAttribute]
        public int id { get; set; }
        [XmlText]
        public string Value { get; set; }
        public string href { get; set; }
    }

    /// <summary>
    /// xlink:href names the linked manufacturer and the element text holds its id. The text is
    /// parsed as an int, so it must be a whole number.
    /// </summary>
    public class prestashopProductId_manufacturer
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }

    public class prestashopProductManufacturer_name
    {
        [XmlText]
        public string Value { get; set; }
    }

    public class prestashopProductQuantity
    {
        [XmlText]
        public string Value { get; set; }
    }

    public class prestashopProductId_tax_rules_group
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }

    /// <summary>
    /// Unlike the manufacturer and tax group links, the default category id is kept as a string, so
    /// its text is read without number parsing.
    /// </summary>
    public class prestashopProductId_category_default
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The product's links to categories, features, stock and tags.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class prestashopProductAssociations
    {
        /// <summary>
        /// Each part is omitted from the XML while it is null.
        /// </summary>
        public prestashopProductAssociationsCategories categories { get; set; }
        public prestashopProductAssociationsProduct_features product_features { get; set; }
        public prestashopProductAssociationsStock_availables stock_availables { get; set; }
        public prestashopProductAssociationsAccessories accessories { get; set; }
        public prestashopProductAssociationsProduct_bundle product_bundle { get; set; }
        public prestashopProductAssociationsTags tags { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public class prestashopProductAssociationsCategories
    {
        /// <summary>
        /// Entries sit directly inside categories:
        /// &lt;categories&gt;&lt;category&gt;&lt;id&gt;3&lt;/id&gt;&lt;/category&gt;…&lt;/categories&gt;.
        /// </summary>
        [XmlElement("category")]
        public List<prestashopProductAssociationsCategoriesCategory> category { get; set; } = new List<prestashopProductAssociationsCategoriesCategory>();
    }

    public class prestashopProductAssociationsCategoriesCategory
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        public int id { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public class prestashopProductAssociationsProduct_features
    {
        /// <summary>
        /// Not initialized, so it stays null, and is left out, until a list is assigned.
        /// </summary>
        [XmlElement("product_feature")]
        public List<prestashopProductAssociationsProduct_featuresProduct_feature> product_feature { get; set; }
    }

    public class prestashopProductAssociationsProduct_featuresProduct_feature
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        public int id { get; set; }
        /// <summary>
        /// Links the feature to its value: the value id is the element text, its address the
        /// xlink:href.
        /// </summary>
        public prestashopProductAssociationsProduct_featuresProduct_featureId_feature_value id_feature_value { get; set; }
    }

    public class prestashopProductAssociationsProduct_featuresProduct_featureId_feature_value
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }

    public class prestashopProductAssociationsStock_availablesStock_available
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        public int id { get; set; }
        /// <summary>
        /// Both ids are int child elements. If one is missing from the reply, it stays 0.
        /// </summary>
        public int id_product_attribute { get; set; }
    }
}
