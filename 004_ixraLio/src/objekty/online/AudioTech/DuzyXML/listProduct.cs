/*
 * Holds one product entry for System.Xml.Serialization. XmlSerializer fills each public read/write
 * property from a child element with the same name, and the nested list types carry the category,
 * image, attribute and unit parts. Each property only stores into its private backing field, so
 * the only checking or conversion is what the serializer does while reading the XML.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.AudioTech.DuzyXML
{
/// <summary>
/// The type is marked anonymous, so the serializer uses it as the content of an enclosing element
/// instead of matching it by its own type name.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class listProduct {
    
    /// <summary>
    /// The int and decimal fields stay 0 when their element is missing, so a missing id or price
    /// looks the same as a real zero. Their text must follow invariant XML number rules, so 12.50
    /// parses but 12,50 makes deserialization fail.
    /// </summary>
    private int idField;
    
    private int eidField;
    
    /// <summary>
    /// String fields stay null when their element is missing. They become an empty string when the
    /// element is present but empty.
    /// </summary>
    private string nameField;
    
    private string additionalNameField;
    
    private string descriptionField;
    
    private string longDescriptionField;
    
    /// <summary>
    /// The four price values are read exactly as given; none of them is worked out from another one
    /// or from vatRate here.
    /// </summary>
    private decimal priceField;
    
    private decimal basePriceField;
    
    private decimal priceNetField;
    
    private decimal basePriceNetField;
    
    /// <summary>
    /// vatCode is parsed as a decimal, the same as vatRate, so any text that is not a number fails
    /// deserialization.
    /// </summary>
    private decimal vatCodeField;
    
    private decimal vatRateField;
    
    private listProductCategory categoryField;
    
    /// <summary>
    /// Because this is typed as object, the serializer maps its content to no specific class, and
    /// code that reads it must check the runtime type it gets back.
    /// </summary>
    private object allCategoriesField;
    
    private string promotionInfoField;
    
    private string imageUrlField;
    
    private listProductImageUrl[] allImagesField;
    
    private string urlField;
    
    private string availabilityDescField;
    
    private decimal availabilityCountField;
    
    private listProductAttribute[] attributesField;
    
    private listProductUnits unitsField;
    
    private string producerField;
    
    /// <summary>
    /// This is kept as raw text, so true, 1 or yes are all accepted unchanged, and it is up to the
    /// caller to interpret them.
    /// </summary>
    private string availabilityBooleanField;
    
    private string availableForOrderField;
    
    /// <summary>
    /// Like weightPackage, this is a string, so an empty or non-numeric value does not stop
    /// deserialization the way it would for the decimal fields.
    /// </summary>
    private string estimateDeliveryHoursField;
    
    private string currencyField;
    
    private string indexCatalogueField;
    
    private string weightPackageField;
    
    public int id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public int eid {
        get {
            return this.eidField;
        }
        set {
            this.eidField = value;
        }
    }
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public string additionalName {
        get {
            return this.additionalNameField;
        }
        set {
            this.additionalNameField = value;
        }
    }
    
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    public string longDescription {
        get {
            return this.longDescriptionField;
        }
        set {
            this.longDescriptionField = value;
        }
    }
    
    public decimal price {
        get {
            return this.priceField;
        }
        set {
            this.priceField = value;
        }
    }
    
    public decimal basePrice {
        get {
            return this.basePriceField;
        }
        set {
            this.basePriceField = value;
        }
    }
    
    public decimal priceNet {
        get {
            return this.priceNetField;
        }
        set {
            this.priceNetField = value;
        }
    }
    
    public decimal basePriceNet {
        get {
            return this.basePriceNetField;
        }
        set {
            this.basePriceNetField = value;
        }
    }
    
    public decimal vatCode {
        get {
            return this.vatCodeField;
        }
        set {
            this.vatCodeField = value;
        }
    }
    
    public decimal vatRate {
        get {
            return this.vatRateField;
        }
        set {
            this.vatRateField = value;
        }
    }
    
    public listProductCategory category {
        get {
            return this.categoryField;
        }
        set {
            this.categoryField = value;
        }
    }
    
    public object allCategories {
        get {
            return this.allCategoriesField;
        }
        set {
            this.allCategoriesField = value;
        }
    }
    
    public string promotionInfo {
        get {
            return this.promotionInfoField;
        }
        set {
            this.promotionInfoField = value;
        }
    }
    
    /// <summary>
    /// A single image address. It is separate from the imageUrl items inside allImages, which use
    /// the same element name one level deeper.
    /// </summary>
    public string imageUrl {
        get {
            return this.imageUrlField;
        }
        set {
            this.imageUrlField = value;
        }
    }
    
    /// <summary>
    /// Expects an allImages wrapper whose imageUrl children each become one listProductImageUrl.
    /// With IsNullable=false, null items are left out when writing. If the wrapper is missing, the
    /// array stays null.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("imageUrl", IsNullable=false)]
    public listProductImageUrl[] allImages {
        get {
            return this.allImagesField;
        }
        set {
            this.allImagesField = value;
        }
    }
    
    public string url {
        get {
            return this.urlField;
        }
        set {
            this.urlField = value;
        }
    }
    
    public string availabilityDesc {
        get {
            return this.availabilityDescField;
        }
        set {
            this.availabilityDescField = value;
        }
    }
    
    public decimal availabilityCount {
        get {
            return this.availabilityCountField;
        }
        set {
            this.availabilityCountField = value;
        }
    }
    
    /// <summary>
    /// Uses the same wrapper pattern: each attribute child of attributes becomes one
    /// listProductAttribute, and a missing wrapper leaves the array null.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
    public listProductAttribute[] attributes {
        get {
            return this.attributesField;
        }
        set {
            this.attributesField = value;
        }
    }
    
    public listProductUnits units {
        get {
            return this.unitsField;
        }
        set {
            this.unitsField = value;
        }
    }
    
    public string producer {
        get {
            return this.producerField;
        }
        set {
            this.producerField = value;
        }
    }
    
    public string availabilityBoolean {
        get {
            return this.availabilityBooleanField;
        }
        set {
            this.availabilityBooleanField = value;
        }
    }
    
    public string availableForOrder {
        get {
            return this.availableForOrderField;
        }
        set {
            this.availableForOrderField = value;
        }
    }
    
    public string estimateDeliveryHours {
        get {
            return this.estimateDeliveryHoursField;
        }
        set {
            this.estimateDeliveryHoursField = value;
        }
    }
    
    public string currency {
        get {
            return this.currencyField;
        }
        set {
            this.currencyField = value;
        }
    }
    
    public string indexCatalogue {
        get {
            return this.indexCatalogueField;
        }
        set {
            this.indexCatalogueField = value;
        }
    }
    
    public string weightPackage {
        get {
            return this.weightPackageField;
        }
        set {
            this.weightPackageField = value;
        }
    }
    
}
}
