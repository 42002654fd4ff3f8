using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ixraLio.com.strickereurope.ws
{
    [GeneratedCode("System.Xml", "4.8.4161.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://ws.stricker-europe.com/services/v1")]
    public class OptionalComplete

        {
    #region Fields

    private string skuField;

    private string webSkuField;

    private string prodReferenceField;

    private string nameField;

    private string sEONameField;

    private string descriptionField;

    private string shortDescriptionField;

    private string sEOShortDescriptionField;

    private string sEOShortDescriptionCapField;

    private bool isTextilField;

    private bool isTextilFieldSpecified;

    private bool hasColorsField;

    private bool hasColorsFieldSpecified;

    private bool hasSizesField;

    private bool hasSizesFieldSpecified;

    private bool hasCapacitysField;

    private bool hasCapacitysFieldSpecified;

    private string sizeField;

    private string capacityField;

    private string colorDesc1Field;

    private string colorHex1Field;

    private string colorDesc2Field;

    private string colorHex2Field;

    private string colorCodeField;

    private string mainImageField;

    private string boxImageField;

    private string bagImageField;

    private string pouchImageField;

    private string aditionalImageListField;

    private string allImageListField;

    private string optionalImage1Field;

    private string optionalImage2Field;

    private string combinedSizesField;

    private string genderField;

    private bool defaultCustomizationIncludedInPriceField;

    private bool defaultCustomizationIncludedInPriceFieldSpecified;

    private bool availableGrossField;

    private bool availableGrossFieldSpecified;

    private decimal boxLengthMMField;

    private bool boxLengthMMFieldSpecified;

    private decimal boxWidthMMField;

    private bool boxWidthMMFieldSpecified;

    private decimal boxHeightMMField;

    private bool boxHeightMMFieldSpecified;

    private string boxSizeMField;

    private decimal boxWeightKGField;

    private bool boxWeightKGFieldSpecified;

    private decimal? boxVolumeField;

    private bool boxVolumeFieldSpecified;

    private int boxQuantityField;

    private bool boxQuantityFieldSpecified;

    private int boxInnerQuantityField;

    private bool boxInnerQuantityFieldSpecified;

    private int? multiplierField;

    private bool multiplierFieldSpecified;

    private string taricField;

    private string typeField;

    private string typeCodeField;

    private string subTypeField;

    private string subTypeCodeField;

    private string brandField;

    private string countryOfOriginField;

    private bool? pvcFreeField;

    private bool pvcFreeFieldSpecified;

    private string propertiesField;

    private string productCareField;

    private string weightGrField;

    private string certificatesField;

    private string compositionField;

    private string packingField;

    private string repackingField;

    private string refillTypeField;

    private string batteryTypeField;

    private string materialsField;

    private string paperSizeField;

    private string paperGramageField;

    private string capacityMahField;

    private string capacityGBField;

    private string inkColorField;

    private string otherDetailsField;

    private string keyWordsField;

    private string relatedReferencesField;

    private string video360Field;

    private string videoLinkField;

    private string videoLinkVimeoField;

    private string productComponentsField;

    private string productDefaultComponentField;

    private string productComponentLocationsField;

    private string productComponentDefaultLocationField;

    private string productComponentDefaultLocationAreaMMField;

    private string productComposedLocationsField;

    private string customizationTypesField;

    private string customizationDefaultTypeField;

    private string customizationTablesField;

    private string customizationDefaultTableField;

    private string customizationTableOptionsField;

    private string defaultCustomizationField;

    private int customizationDefaultTableMaxColorsField;

    private bool customizationDefaultTableMaxColorsFieldSpecified;

    private decimal defaultCustomizationHandlingCostsField;

    private bool defaultCustomizationHandlingCostsFieldSpecified;

    private string defaultCustomizationPrintingLinesField;

    private bool? isSeasonalField;

    private bool isSeasonalFieldSpecified;

    private string seasonalOccasionField;

    private string seasonalStartDateField;

    private string seasonalEndDateField;

    private decimal? yourPriceField;

    private bool yourPriceFieldSpecified;

    private int? minQt1Field;

    private bool minQt1FieldSpecified;

    private decimal? price1Field;

    private bool price1FieldSpecified;

    private int? minQt2Field;

    private bool minQt2FieldSpecified;

    private decimal? price2Field;

    private bool price2FieldSpecified;

    private int? minQt3Field;

    private bool minQt3FieldSpecified;

    private decimal? price3Field;

    private bool price3FieldSpecified;

    private int? minQt4Field;

    private bool minQt4FieldSpecified;

    private decimal? price4Field;

    private bool price4FieldSpecified;

    private int? minQt5Field;

    private bool minQt5FieldSpecified;

    private decimal? price5Field;

    private bool price5FieldSpecified;

    private int? minQt6Field;

    private bool minQt6FieldSpecified;

    private decimal? price6Field;

    private bool price6FieldSpecified;

    private int? minQt7Field;

    private bool minQt7FieldSpecified;

    private decimal? price7Field;

    private bool price7FieldSpecified;

    private int? minQt8Field;

    private bool minQt8FieldSpecified;

    private decimal? price8Field;

    private bool price8FieldSpecified;

    private int? minQt9Field;

    private bool minQt9FieldSpecified;

    private decimal? price9Field;

    private bool price9FieldSpecified;

    private int? minQt10Field;

    private bool minQt10FieldSpecified;

    private decimal? price10Field;

    private bool price10FieldSpecified;

    private int? maxColorsField;

    private bool maxColorsFieldSpecified;

    private decimal? maxHandlingCostField;

    private bool maxHandlingCostFieldSpecified;

    private string component1Field;

    private string component1ImageField;

    private string location1Field;

    private string composedLocation1Field;

    private string location1ImageField;

    private string area1Field;

    private string area1ImageField;

    private string tableCodes1Field;

    private string tableCodesOptions1Field;

    private string maxColors1Field;

    private string customizationTypes1Field;

    private string handlingCosts1Field;

    private string component2Field;

    private string component2ImageField;

    private string location2Field;

    private string composedLocation2Field;

    private string location2ImageField;

    private string area2Field;

    private string area2ImageField;

    private string tableCodes2Field;

    private string tableCodesOptions2Field;

    private string maxColors2Field;

    private string customizationTypes2Field;

    private string handlingCosts2Field;

    private string component3Field;

    private string component3ImageField;

    private string location3Field;

    private string composedLocation3Field;

    private string location3ImageField;

    private string area3Field;

    private string area3ImageField;

    private string tableCodes3Field;

    private string maxColors3Field;

    private string tableCodesOptions3Field;

    private string customizationTypes3Field;

    private string handlingCosts3Field;

    private string component4Field;

    private string component4ImageField;

    private string location4Field;

    private string composedLocation4Field;

    private string area4Field;

    private string location4ImageField;

    private string area4ImageField;

    private string tableCodes4Field;

    private string tableCodesOptions4Field;

    private string maxColors4Field;

    private string customizationTypes4Field;

    private string handlingCosts4Field;

    private string component5Field;

    private string component5ImageField;

    private string location5Field;

    private string composedLocation5Field;

    private string location5ImageField;

    private string area5Field;

    private string area5ImageField;

    private string tableCodes5Field;

    private string tableCodesOptions5Field;

    private string maxColors5Field;

    private string customizationTypes5Field;

    private string handlingCosts5Field;

    private string component6Field;

    private string component6ImageField;

    private string location6Field;

    private string composedLocation6Field;

    private string location6ImageField;

    private string area6Field;

    private string area6ImageField;

    private string tableCodes6Field;

    private string tableCodesOptions6Field;

    private string maxColors6Field;

    private string customizationTypes6Field;

    private string handlingCosts6Field;

    private string component7Field;

    private string component7ImageField;

    private string location7Field;

    private string composedLocation7Field;

    private string location7ImageField;

    private string area7Field;

    private string area7ImageField;

    private string tableCodes7Field;

    private string tableCodesOptions7Field;

    private string maxColors7Field;

    private string customizationTypes7Field;

    private string handlingCosts7Field;

    private string component8Field;

    private string component8ImageField;

    private string location8Field;

    private string composedLocation8Field;

    private string location8ImageField;

    private string area8Field;

    private string area8ImageField;

    private string tableCodes8Field;

    private string tableCodesOptions8Field;

    private string maxColors8Field;

    private string customizationTypes8Field;

    private string handlingCosts8Field;

    private decimal? sizeLengthCMField;

    private bool sizeLengthCMFieldSpecified;

    private decimal? sizeWidthCMField;

    private bool sizeWidthCMFieldSpecified;

    private bool isStockOutField;

    private bool isStockOutFieldSpecified;

    private bool onlineExclusiveField;

    private bool onlineExclusiveFieldSpecified;

    private bool newProductField;

    private bool newProductFieldSpecified;

    private int weightField;

    private bool weightFieldSpecified;

    #endregion


    [XmlElement(IsNullable = true)]
    public string Sku
        {
        get { return skuField; }
        set { skuField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string WebSku
        {
        get { return webSkuField; }
        set { webSkuField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ProdReference
        {
        get { return prodReferenceField; }
        set { prodReferenceField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Name
        {
        get { return nameField; }
        set { nameField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string SEOName
        {
        get { return sEONameField; }
        set { sEONameField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Description
        {
        get { return descriptionField; }
        set { descriptionField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ShortDescription
        {
        get { return shortDescriptionField; }
        set { shortDescriptionField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string SEOShortDescription
        {
        get { return sEOShortDescriptionField; }
        set { sEOShortDescriptionField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string SEOShortDescriptionCap
        {
        get { return sEOShortDescriptionCapField; }
        set { sEOShortDescriptionCapField = value; }
        }

    public bool IsTextil
        {
        get { return isTextilField; }
        set { isTextilField = value; }
        }

    [XmlIgnore]
    public bool IsTextilSpecified
        {
        get { return isTextilFieldSpecified; }
        set { isTextilFieldSpecified = value; }
        }

    public bool HasColors
        {
        get { return hasColorsField; }
        set { hasColorsField = value; }
        }

    [XmlIgnore]
    public bool HasColorsSpecified
        {
        get { return hasColorsFieldSpecified; }
        set { hasColorsFieldSpecified = value; }
        }

    public bool HasSizes
        {
        get { return hasSizesField; }
        set { hasSizesField = value; }
        }

    [XmlIgnore]
    public bool HasSizesSpecified
        {
        get { return hasSizesFieldSpecified; }
        set { hasSizesFieldSpecified = value; }
        }

    public bool HasCapacitys
        {
        get { return hasCapacitysField; }
        set { hasCapacitysField = value; }
        }

    [XmlIgnore]
    public bool HasCapacitysSpecified
        {
        get { return hasCapacitysFieldSpecified; }
        set { hasCapacitysFieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Size
        {
        get { return sizeField; }
        set { sizeField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Capacity
        {
        get { return capacityField; }
        set { capacityField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ColorDesc1
        {
        get { return colorDesc1Field; }
        set { colorDesc1Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ColorHex1
        {
        get { return colorHex1Field; }
        set { colorHex1Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ColorDesc2
        {
        get { return colorDesc2Field; }
        set { colorDesc2Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ColorHex2
        {
        get { return colorHex2Field; }
        set { colorHex2Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ColorCode
        {
        get { return colorCodeField; }
        set { colorCodeField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string MainImage
        {
        get { return mainImageField; }
        set { mainImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string BoxImage
        {
        get { return boxImageField; }
        set { boxImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string BagImage
        {
        get { return bagImageField; }
        set { bagImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string PouchImage
        {
        get { return pouchImageField; }
        set { pouchImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string AditionalImageList
        {
        get { return aditionalImageListField; }
        set { aditionalImageListField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string AllImageList
        {
        get { return allImageListField; }
        set { allImageListField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string OptionalImage1
        {
        get { return optionalImage1Field; }
        set { optionalImage1Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string OptionalImage2
        {
        get { return optionalImage2Field; }
        set { optionalImage2Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CombinedSizes
        {
        get { return combinedSizesField; }
        set { combinedSizesField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Gender
        {
        get { return genderField; }
        set { genderField = value; }
        }

    public bool DefaultCustomizationIncludedInPrice
        {
        get { return defaultCustomizationIncludedInPriceField; }
        set { defaultCustomizationIncludedInPriceField = value; }
        }

    [XmlIgnore]
    public bool DefaultCustomizationIncludedInPriceSpecified
        {
        get { return defaultCustomizationIncludedInPriceFieldSpecified; }
        set { defaultCustomizationIncludedInPriceFieldSpecified = value; }
        }

    public bool AvailableGross
        {
        get { return availableGrossField; }
        set { availableGrossField = value; }
        }

    [XmlIgnore]
    public bool AvailableGrossSpecified
        {
        get { return availableGrossFieldSpecified; }
        set { availableGrossFieldSpecified = value; }
        }

    public decimal BoxLengthMM
        {
        get { return boxLengthMMField; }
        set { boxLengthMMField = value; }
        }

    [XmlIgnore]
    public bool BoxLengthMMSpecified
        {
        get { return boxLengthMMFieldSpecified; }
        set { boxLengthMMFieldSpecified = value; }
        }

    public decimal BoxWidthMM
        {
        get { return boxWidthMMField; }
        set { boxWidthMMField = value; }
        }

    [XmlIgnore]
    public bool BoxWidthMMSpecified
        {
        get { return boxWidthMMFieldSpecified; }
        set { boxWidthMMFieldSpecified = value; }
        }

    public decimal BoxHeightMM
        {
        get { return boxHeightMMField; }
        set { boxHeightMMField = value; }
        }

    [XmlIgnore]
    public bool BoxHeightMMSpecified
        {
        get { return boxHeightMMFieldSpecified; }
        set { boxHeightMMFieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public string BoxSizeM
        {
        get { return boxSizeMField; }
        set { boxSizeMField = value; }
        }

    public decimal BoxWeightKG
        {
        get { return boxWeightKGField; }
        set { boxWeightKGField = value; }
        }

    [XmlIgnore]
    public bool BoxWeightKGSpecified
        {
        get { return boxWeightKGFieldSpecified; }
        set { boxWeightKGFieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? BoxVolume
        {
        get { return boxVolumeField; }
        set { boxVolumeField = value; }
        }

    [XmlIgnore]
    public bool BoxVolumeSpecified
        {
        get { return boxVolumeFieldSpecified; }
        set { boxVolumeFieldSpecified = value; }
        }

    public int BoxQuantity
        {
        get { return boxQuantityField; }
        set { boxQuantityField = value; }
        }

    [XmlIgnore]
    public bool BoxQuantitySpecified
        {
        get { return boxQuantityFieldSpecified; }
        set { boxQuantityFieldSpecified = value; }
        }

    public int BoxInnerQuantity
        {
        get { return boxInnerQuantityField; }
        set { boxInnerQuantityField = value; }
        }

    [XmlIgnore]
    public bool BoxInnerQuantitySpecified
        {
        get { return boxInnerQuantityFieldSpecified; }
        set { boxInnerQuantityFieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public int? Multiplier
        {
        get { return multiplierField; }
        set { multiplierField = value; }
        }

    [XmlIgnore]
    public bool MultiplierSpecified
        {
        get { return multiplierFieldSpecified; }
        set { multiplierFieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Taric
        {
        get { return taricField; }
        set { taricField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Type
        {
        get { return typeField; }
        set { typeField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TypeCode
        {
        get { return typeCodeField; }
        set { typeCodeField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string SubType
        {
        get { return subTypeField; }
        set { subTypeField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string SubTypeCode
        {
        get { return subTypeCodeField; }
        set { subTypeCodeField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Brand
        {
        get { return brandField; }
        set { brandField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CountryOfOrigin
        {
        get { return countryOfOriginField; }
        set { countryOfOriginField = value; }
        }

    [XmlElement(IsNullable = true)]
    public bool? PvcFree
        {
        get { return pvcFreeField; }
        set { pvcFreeField = value; }
        }

    [XmlIgnore]
    public bool PvcFreeSpecified
        {
        get { return pvcFreeFieldSpecified; }
        set { pvcFreeFieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Properties
        {
        get { return propertiesField; }
        set { propertiesField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ProductCare
        {
        get { return productCareField; }
        set { productCareField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string WeightGr
        {
        get { return weightGrField; }
        set { weightGrField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Certificates
        {
        get { return certificatesField; }
        set { certificatesField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Composition
        {
        get { return compositionField; }
        set { compositionField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Packing
        {
        get { return packingField; }
        set { packingField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Repacking
        {
        get { return repackingField; }
        set { repackingField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string RefillType
        {
        get { return refillTypeField; }
        set { refillTypeField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string BatteryType
        {
        get { return batteryTypeField; }
        set { batteryTypeField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Materials
        {
        get { return materialsField; }
        set { materialsField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string PaperSize
        {
        get { return paperSizeField; }
        set { paperSizeField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string PaperGramage
        {
        get { return paperGramageField; }
        set { paperGramageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CapacityMah
        {
        get { return capacityMahField; }
        set { capacityMahField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CapacityGB
        {
        get { return capacityGBField; }
        set { capacityGBField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string InkColor
        {
        get { return inkColorField; }
        set { inkColorField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string OtherDetails
        {
        get { return otherDetailsField; }
        set { otherDetailsField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string KeyWords
        {
        get { return keyWordsField; }
        set { keyWordsField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string RelatedReferences
        {
        get { return relatedReferencesField; }
        set { relatedReferencesField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Video360
        {
        get { return video360Field; }
        set { video360Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string VideoLink
        {
        get { return videoLinkField; }
        set { videoLinkField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string VideoLinkVimeo
        {
        get { return videoLinkVimeoField; }
        set { videoLinkVimeoField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ProductComponents
        {
        get { return productComponentsField; }
        set { productComponentsField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ProductDefaultComponent
        {
        get { return productDefaultComponentField; }
        set { productDefaultComponentField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ProductComponentLocations
        {
        get { return productComponentLocationsField; }
        set { productComponentLocationsField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ProductComponentDefaultLocation
        {
        get { return productComponentDefaultLocationField; }
        set { productComponentDefaultLocationField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ProductComponentDefaultLocationAreaMM
        {
        get { return productComponentDefaultLocationAreaMMField; }
        set { productComponentDefaultLocationAreaMMField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ProductComposedLocations
        {
        get { return productComposedLocationsField; }
        set { productComposedLocationsField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationTypes
        {
        get { return customizationTypesField; }
        set { customizationTypesField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationDefaultType
        {
        get { return customizationDefaultTypeField; }
        set { customizationDefaultTypeField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationTables
        {
        get { return customizationTablesField; }
        set { customizationTablesField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationDefaultTable
        {
        get { return customizationDefaultTableField; }
        set { customizationDefaultTableField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationTableOptions
        {
        get { return customizationTableOptionsField; }
        set { customizationTableOptionsField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string DefaultCustomization
        {
        get { return defaultCustomizationField; }
        set { defaultCustomizationField = value; }
        }

    public int CustomizationDefaultTableMaxColors
        {
        get { return customizationDefaultTableMaxColorsField; }
        set { customizationDefaultTableMaxColorsField = value; }
        }

    [XmlIgnore]
    public bool CustomizationDefaultTableMaxColorsSpecified
        {
        get { return customizationDefaultTableMaxColorsFieldSpecified; }
        set { customizationDefaultTableMaxColorsFieldSpecified = value; }
        }

    public decimal DefaultCustomizationHandlingCosts
        {
        get { return defaultCustomizationHandlingCostsField; }
        set { defaultCustomizationHandlingCostsField = value; }
        }

    [XmlIgnore]
    public bool DefaultCustomizationHandlingCostsSpecified
        {
        get { return defaultCustomizationHandlingCostsFieldSpecified; }
        set { defaultCustomizationHandlingCostsFieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public string DefaultCustomizationPrintingLines
        {
        get { return defaultCustomizationPrintingLinesField; }
        set { defaultCustomizationPrintingLinesField = value; }
        }

    [XmlElement(IsNullable = true)]
    public bool? IsSeasonal
        {
        get { return isSeasonalField; }
        set { isSeasonalField = value; }
        }

    [XmlIgnore]
    public bool IsSeasonalSpecified
        {
        get { return isSeasonalFieldSpecified; }
        set { isSeasonalFieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public string SeasonalOccasion
        {
        get { return seasonalOccasionField; }
        set { seasonalOccasionField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string SeasonalStartDate
        {
        get { return seasonalStartDateField; }
        set { seasonalStartDateField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string SeasonalEndDate
        {
        get { return seasonalEndDateField; }
        set { seasonalEndDateField = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? YourPrice
        {
        get { return yourPriceField; }
        set { yourPriceField = value; }
        }

    [XmlIgnore]
    public bool YourPriceSpecified
        {
        get { return yourPriceFieldSpecified; }
        set { yourPriceFieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public int? MinQt1
        {
        get { return minQt1Field; }
        set { minQt1Field = value; }
        }

    [XmlIgnore]
    public bool MinQt1Specified
        {
        get { return minQt1FieldSpecified; }
        set { minQt1FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? Price1
        {
        get { return price1Field; }
        set { price1Field = value; }
        }

    [XmlIgnore]
    public bool Price1Specified
        {
        get { return price1FieldSpecified; }
        set { price1FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public int? MinQt2
        {
        get { return minQt2Field; }
        set { minQt2Field = value; }
        }

    [XmlIgnore]
    public bool MinQt2Specified
        {
        get { return minQt2FieldSpecified; }
        set { minQt2FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? Price2
        {
        get { return price2Field; }
        set { price2Field = value; }
        }

    [XmlIgnore]
    public bool Price2Specified
        {
        get { return price2FieldSpecified; }
        set { price2FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public int? MinQt3
        {
        get { return minQt3Field; }
        set { minQt3Field = value; }
        }

    [XmlIgnore]
    public bool MinQt3Specified
        {
        get { return minQt3FieldSpecified; }
        set { minQt3FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? Price3
        {
        get { return price3Field; }
        set { price3Field = value; }
        }

    [XmlIgnore]
    public bool Price3Specified
        {
        get { return price3FieldSpecified; }
        set { price3FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public int? MinQt4
        {
        get { return minQt4Field; }
        set { minQt4Field = value; }
        }

    [XmlIgnore]
    public bool MinQt4Specified
        {
        get { return minQt4FieldSpecified; }
        set { minQt4FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? Price4
        {
        get { return price4Field; }
        set { price4Field = value; }
        }

    [XmlIgnore]
    public bool Price4Specified
        {
        get { return price4FieldSpecified; }
        set { price4FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public int? MinQt5
        {
        get { return minQt5Field; }
        set { minQt5Field = value; }
        }

    [XmlIgnore]
    public bool MinQt5Specified
        {
        get { return minQt5FieldSpecified; }
        set { minQt5FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? Price5
        {
        get { return price5Field; }
        set { price5Field = value; }
        }

    [XmlIgnore]
    public bool Price5Specified
        {
        get { return price5FieldSpecified; }
        set { price5FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public int? MinQt6
        {
        get { return minQt6Field; }
        set { minQt6Field = value; }
        }

    [XmlIgnore]
    public bool MinQt6Specified
        {
        get { return minQt6FieldSpecified; }
        set { minQt6FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? Price6
        {
        get { return price6Field; }
        set { price6Field = value; }
        }

    [XmlIgnore]
    public bool Price6Specified
        {
        get { return price6FieldSpecified; }
        set { price6FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public int? MinQt7
        {
        get { return minQt7Field; }
        set { minQt7Field = value; }
        }

    [XmlIgnore]
    public bool MinQt7Specified
        {
        get { return minQt7FieldSpecified; }
        set { minQt7FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? Price7
        {
        get { return price7Field; }
        set { price7Field = value; }
        }

    [XmlIgnore]
    public bool Price7Specified
        {
        get { return price7FieldSpecified; }
        set { price7FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public int? MinQt8
        {
        get { return minQt8Field; }
        set { minQt8Field = value; }
        }

    [XmlIgnore]
    public bool MinQt8Specified
        {
        get { return minQt8FieldSpecified; }
        set { minQt8FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? Price8
        {
        get { return price8Field; }
        set { price8Field = value; }
        }

    [XmlIgnore]
    public bool Price8Specified
        {
        get { return price8FieldSpecified; }
        set { price8FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public int? MinQt9
        {
        get { return minQt9Field; }
        set { minQt9Field = value; }
        }

    [XmlIgnore]
    public bool MinQt9Specified
        {
        get { return minQt9FieldSpecified; }
        set { minQt9FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? Price9
        {
        get { return price9Field; }
        set { price9Field = value; }
        }

    [XmlIgnore]
    public bool Price9Specified
        {
        get { return price9FieldSpecified; }
        set { price9FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public int? MinQt10
        {
        get { return minQt10Field; }
        set { minQt10Field = value; }
        }

    [XmlIgnore]
    public bool MinQt10Specified
        {
        get { return minQt10FieldSpecified; }
        set { minQt10FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? Price10
        {
        get { return price10Field; }
        set { price10Field = value; }
        }

    [XmlIgnore]
    public bool Price10Specified
        {
        get { return price10FieldSpecified; }
        set { price10FieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public int? MaxColors
        {
        get { return maxColorsField; }
        set { maxColorsField = value; }
        }

    [XmlIgnore]
    public bool MaxColorsSpecified
        {
        get { return maxColorsFieldSpecified; }
        set { maxColorsFieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? MaxHandlingCost
        {
        get { return maxHandlingCostField; }
        set { maxHandlingCostField = value; }
        }

    [XmlIgnore]
    public bool MaxHandlingCostSpecified
        {
        get { return maxHandlingCostFieldSpecified; }
        set { maxHandlingCostFieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component1
        {
        get { return component1Field; }
        set { component1Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component1Image
        {
        get { return component1ImageField; }
        set { component1ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location1
        {
        get { return location1Field; }
        set { location1Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ComposedLocation1
        {
        get { return composedLocation1Field; }
        set { composedLocation1Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location1Image
        {
        get { return location1ImageField; }
        set { location1ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area1
        {
        get { return area1Field; }
        set { area1Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area1Image
        {
        get { return area1ImageField; }
        set { area1ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodes1
        {
        get { return tableCodes1Field; }
        set { tableCodes1Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodesOptions1
        {
        get { return tableCodesOptions1Field; }
        set { tableCodesOptions1Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string MaxColors1
        {
        get { return maxColors1Field; }
        set { maxColors1Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationTypes1
        {
        get { return customizationTypes1Field; }
        set { customizationTypes1Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string HandlingCosts1
        {
        get { return handlingCosts1Field; }
        set { handlingCosts1Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component2
        {
        get { return component2Field; }
        set { component2Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component2Image
        {
        get { return component2ImageField; }
        set { component2ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location2
        {
        get { return location2Field; }
        set { location2Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ComposedLocation2
        {
        get { return composedLocation2Field; }
        set { composedLocation2Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location2Image
        {
        get { return location2ImageField; }
        set { location2ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area2
        {
        get { return area2Field; }
        set { area2Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area2Image
        {
        get { return area2ImageField; }
        set { area2ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodes2
        {
        get { return tableCodes2Field; }
        set { tableCodes2Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodesOptions2
        {
        get { return tableCodesOptions2Field; }
        set { tableCodesOptions2Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string MaxColors2
        {
        get { return maxColors2Field; }
        set { maxColors2Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationTypes2
        {
        get { return customizationTypes2Field; }
        set { customizationTypes2Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string HandlingCosts2
        {
        get { return handlingCosts2Field; }
        set { handlingCosts2Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component3
        {
        get { return component3Field; }
        set { component3Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component3Image
        {
        get { return component3ImageField; }
        set { component3ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location3
        {
        get { return location3Field; }
        set { location3Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ComposedLocation3
        {
        get { return composedLocation3Field; }
        set { composedLocation3Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location3Image
        {
        get { return location3ImageField; }
        set { location3ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area3
        {
        get { return area3Field; }
        set { area3Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area3Image
        {
        get { return area3ImageField; }
        set { area3ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodes3
        {
        get { return tableCodes3Field; }
        set { tableCodes3Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string MaxColors3
        {
        get { return maxColors3Field; }
        set { maxColors3Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodesOptions3
        {
        get { return tableCodesOptions3Field; }
        set { tableCodesOptions3Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationTypes3
        {
        get { return customizationTypes3Field; }
        set { customizationTypes3Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string HandlingCosts3
        {
        get { return handlingCosts3Field; }
        set { handlingCosts3Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component4
        {
        get { return component4Field; }
        set { component4Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component4Image
        {
        get { return component4ImageField; }
        set { component4ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location4
        {
        get { return location4Field; }
        set { location4Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ComposedLocation4
        {
        get { return composedLocation4Field; }
        set { composedLocation4Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area4
        {
        get { return area4Field; }
        set { area4Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location4Image
        {
        get { return location4ImageField; }
        set { location4ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area4Image
        {
        get { return area4ImageField; }
        set { area4ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodes4
        {
        get { return tableCodes4Field; }
        set { tableCodes4Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodesOptions4
        {
        get { return tableCodesOptions4Field; }
        set { tableCodesOptions4Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string MaxColors4
        {
        get { return maxColors4Field; }
        set { maxColors4Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationTypes4
        {
        get { return customizationTypes4Field; }
        set { customizationTypes4Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string HandlingCosts4
        {
        get { return handlingCosts4Field; }
        set { handlingCosts4Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component5
        {
        get { return component5Field; }
        set { component5Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component5Image
        {
        get { return component5ImageField; }
        set { component5ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location5
        {
        get { return location5Field; }
        set { location5Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ComposedLocation5
        {
        get { return composedLocation5Field; }
        set { composedLocation5Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location5Image
        {
        get { return location5ImageField; }
        set { location5ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area5
        {
        get { return area5Field; }
        set { area5Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area5Image
        {
        get { return area5ImageField; }
        set { area5ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodes5
        {
        get { return tableCodes5Field; }
        set { tableCodes5Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodesOptions5
        {
        get { return tableCodesOptions5Field; }
        set { tableCodesOptions5Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string MaxColors5
        {
        get { return maxColors5Field; }
        set { maxColors5Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationTypes5
        {
        get { return customizationTypes5Field; }
        set { customizationTypes5Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string HandlingCosts5
        {
        get { return handlingCosts5Field; }
        set { handlingCosts5Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component6
        {
        get { return component6Field; }
        set { component6Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component6Image
        {
        get { return component6ImageField; }
        set { component6ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location6
        {
        get { return location6Field; }
        set { location6Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ComposedLocation6
        {
        get { return composedLocation6Field; }
        set { composedLocation6Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location6Image
        {
        get { return location6ImageField; }
        set { location6ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area6
        {
        get { return area6Field; }
        set { area6Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area6Image
        {
        get { return area6ImageField; }
        set { area6ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodes6
        {
        get { return tableCodes6Field; }
        set { tableCodes6Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodesOptions6
        {
        get { return tableCodesOptions6Field; }
        set { tableCodesOptions6Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string MaxColors6
        {
        get { return maxColors6Field; }
        set { maxColors6Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationTypes6
        {
        get { return customizationTypes6Field; }
        set { customizationTypes6Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string HandlingCosts6
        {
        get { return handlingCosts6Field; }
        set { handlingCosts6Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component7
        {
        get { return component7Field; }
        set { component7Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component7Image
        {
        get { return component7ImageField; }
        set { component7ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location7
        {
        get { return location7Field; }
        set { location7Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ComposedLocation7
        {
        get { return composedLocation7Field; }
        set { composedLocation7Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location7Image
        {
        get { return location7ImageField; }
        set { location7ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area7
        {
        get { return area7Field; }
        set { area7Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area7Image
        {
        get { return area7ImageField; }
        set { area7ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodes7
        {
        get { return tableCodes7Field; }
        set { tableCodes7Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodesOptions7
        {
        get { return tableCodesOptions7Field; }
        set { tableCodesOptions7Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string MaxColors7
        {
        get { return maxColors7Field; }
        set { maxColors7Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationTypes7
        {
        get { return customizationTypes7Field; }
        set { customizationTypes7Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string HandlingCosts7
        {
        get { return handlingCosts7Field; }
        set { handlingCosts7Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component8
        {
        get { return component8Field; }
        set { component8Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Component8Image
        {
        get { return component8ImageField; }
        set { component8ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location8
        {
        get { return location8Field; }
        set { location8Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string ComposedLocation8
        {
        get { return composedLocation8Field; }
        set { composedLocation8Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Location8Image
        {
        get { return location8ImageField; }
        set { location8ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area8
        {
        get { return area8Field; }
        set { area8Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string Area8Image
        {
        get { return area8ImageField; }
        set { area8ImageField = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodes8
        {
        get { return tableCodes8Field; }
        set { tableCodes8Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string TableCodesOptions8
        {
        get { return tableCodesOptions8Field; }
        set { tableCodesOptions8Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string MaxColors8
        {
        get { return maxColors8Field; }
        set { maxColors8Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string CustomizationTypes8
        {
        get { return customizationTypes8Field; }
        set { customizationTypes8Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public string HandlingCosts8
        {
        get { return handlingCosts8Field; }
        set { handlingCosts8Field = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? SizeLengthCM
        {
        get { return sizeLengthCMField; }
        set { sizeLengthCMField = value; }
        }

    [XmlIgnore]
    public bool SizeLengthCMSpecified
        {
        get { return sizeLengthCMFieldSpecified; }
        set { sizeLengthCMFieldSpecified = value; }
        }

    [XmlElement(IsNullable = true)]
    public decimal? SizeWidthCM
        {
        get { return sizeWidthCMField; }
        set { sizeWidthCMField = value; }
        }

    [XmlIgnore]
    public bool SizeWidthCMSpecified
        {
        get { return sizeWidthCMFieldSpecified; }
        set { sizeWidthCMFieldSpecified = value; }
        }

    public bool IsStockOut
        {
        get { return isStockOutField; }
        set { isStockOutField = value; }
        }

    [XmlIgnore]
    public bool IsStockOutSpecified
        {
        get { return isStockOutFieldSpecified; }
        set { isStockOutFieldSpecified = value; }
        }

    public bool OnlineExclusive
        {
        get { return onlineExclusiveField; }
        set { onlineExclusiveField = value; }
        }

    [XmlIgnore]
    public bool OnlineExclusiveSpecified
        {
        get { return onlineExclusiveFieldSpecified; }
        set { onlineExclusiveFieldSpecified = value; }
        }

    public bool NewProduct
        {
        get { return newProductField; }
        set { newProductField = value; }
        }

    [XmlIgnore]
    public bool NewProductSpecified
        {
        get { return newProductFieldSpecified; }
        set { newProductFieldSpecified = value; }
        }

    public int Weight
        {
        get { return weightField; }
        set { weightField = value; }
        }

    [XmlIgnore]
    public bool WeightSpecified
        {
        get { return weightFieldSpecified; }
        set { weightFieldSpecified = value; }
        }
        }
}
