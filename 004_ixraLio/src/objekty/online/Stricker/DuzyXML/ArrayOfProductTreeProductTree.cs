/*
 * Holds one product record from the product-tree XML so that XmlSerializer can map it to objects
 * and back. Every property is a plain get/set over a private backing field, with no checks or
 * conversions. Most values, including box measurements, weights and prices, stay as the raw
 * element text in strings, and only the flag-like members are bool. Three XmlIgnore'd ...Specified
 * flags decide whether their paired element is written. Three lists hold the nested price,
 * optional and component records, and XmlArrayItem sets the element names of their entries.
 */
namespace ixraLio.objekty.online.Stricker.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class ArrayOfProductTreeProductTree
    {

        /// <summary>
        /// Backing fields hold exactly what the serializer or a caller assigned, because nothing
        /// here trims, validates or converts. After deserialization, a null string means the
        /// element was absent, or was xsi:nil for nullable members. An element that is present but
        /// empty gives an empty string rather than null.
        /// </summary>
        private string prodReferenceField;

        private string nameField;

        private string descriptionField;

        /// <summary>
        /// Bool backing fields default to false. A record whose XML lacks HasColors, IsTextil,
        /// HasSizes or HasCapacitys therefore reads as false and cannot be told apart from an
        /// explicit false.
        /// </summary>
        private bool hasColorsField;

        private bool isTextilField;

        private bool hasSizesField;

        private bool hasCapacitysField;

        /// <summary>
        /// Kept as text separately from the HasSizes flag. The class does not keep the two
        /// consistent, so a record can carry HasSizes false and still hold size text here.
        /// </summary>
        private string combinedSizesField;

        private string genderField;

        /// <summary>
        /// Box measurements, weight, volume and quantities are stored as the element text. For
        /// example, an element BoxLengthMM containing 400 becomes the string "400". Computing
        /// anything from length, width and height requires parsing each value first. BoxVolume is
        /// kept as received and is not derived from the three dimensions.
        /// </summary>
        private string boxLengthMMField;

        private string boxWidthMMField;

        private string boxHeightMMField;

        private string boxSizeMField;

        private string boxWeightKGField;

        private string boxVolumeField;

        private string boxQuantityField;

        private string boxInnerQuantityField;

        /// <summary>
        /// Works together with multiplierFieldSpecified. That flag, not a null check, decides
        /// whether Multiplier appears in the output.
        /// </summary>
        private string multiplierField;

        /// <summary>
        /// Defaults to false. A Multiplier set in code is therefore not written until
        /// MultiplierSpecified is also set to true.
        /// </summary>
        private bool multiplierFieldSpecified;

        private string taricField;

        private string typeField;

        private string mainImageField;

        private string boxImageField;

        private string brandField;

        /// <summary>
        /// Defaults to false like the other bool fields, so a missing PvcFree element reads as
        /// false.
        /// </summary>
        private bool pvcFreeField;

        private string propertiesField;

        private string productCareField;

        private string weightGrField;

        private string certificatesField;

        private string compositionField;

        private string packingField;

        private string refillTypeField;

        private string repackingField;

        private string batteryTypeField;

        private string materialsField;

        private string otherDetailsField;

        private string keyWordsField;

        private string relatedReferencesField;

        private string video360Field;

        private string videoLinkField;

        /// <summary>
        /// Sizes, Capacitys and Colors each hold their whole element text as one string. Any list
        /// structure inside that text is left to the consumer to split.
        /// </summary>
        private string sizesField;

        private string capacitysField;

        private string colorsField;

        /// <summary>
        /// The component and customization members are plain strings, separate from the structured
        /// Components list further down. This class does not link or reconcile the two.
        /// </summary>
        private string productComponentsField;

        private string productDefaultComponentField;

        private string productComponentLocationsField;

        private string productComponentDefaultLocationsField;

        private string productComposedLocationsField;

        private string customizationTypesField;

        private string customizationDefaultTypeField;

        private string customizationTablesField;

        private string customizationDefaultTableField;

        private string customizationTableOptionsField;

        /// <summary>
        /// The IsSeasonal flag and the seasonal occasion and date members are independent. Nothing
        /// here requires the dates to be present when the flag is true.
        /// </summary>
        private bool isSeasonalField;

        private string seasonalOccasionField;

        /// <summary>
        /// Seasonal dates are strings, not DateTime, so no date format is enforced or validated
        /// when reading.
        /// </summary>
        private string seasonalStartDateField;

        private string seasonalEndDateField;

        /// <summary>
        /// False by default. With priceByCapacityFieldSpecified also false, a new instance writes
        /// no PriceByCapacity element at all.
        /// </summary>
        private bool priceByCapacityField;

        private bool priceByCapacityFieldSpecified;

        /// <summary>
        /// Kept as text. Whether it is written depends on yourPriceFieldSpecified, not on whether
        /// it is null.
        /// </summary>
        private string yourPriceField;

        private bool yourPriceFieldSpecified;

        /// <summary>
        /// Null until a caller or the serializer assigns a list. Code reading the nested
        /// collections should allow for null.
        /// </summary>
        private System.Collections.Generic.List<ScalePricesScalePrice> scalePricesField;

        private System.Collections.Generic.List<ProductOptionalsProductOptional> productOptionalsField;

        private System.Collections.Generic.List<ComponentsComponent> componentsField;

        /// <summary>
        /// Each element of this record is placed in the service namespace by its own XmlElement
        /// attribute, because the anonymous type declares no namespace. An element with this name
        /// in any other namespace is not matched, so the property keeps its default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string ProdReference
        {
            get
            {
                return this.prodReferenceField;
            }
            set
            {
                this.prodReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <summary>
        /// Read as xs:boolean, so the element text must be true, false, 1 or 0. Any other text
        /// makes deserialization fail with an exception instead of giving false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public bool HasColors
        {
            get
            {
                return this.hasColorsField;
            }
            set
            {
                this.hasColorsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public bool IsTextil
        {
            get
            {
                return this.isTextilField;
            }
            set
            {
                this.isTextilField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public bool HasSizes
        {
            get
            {
                return this.hasSizesField;
            }
            set
            {
                this.hasSizesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public bool HasCapacitys
        {
            get
            {
                return this.hasCapacitysField;
            }
            set
            {
                this.hasCapacitysField = value;
            }
        }

        /// <summary>
        /// With IsNullable set, a null value is written as an empty element marked xsi:nil rather
        /// than left out. An xsi:nil element reads back as null, not as an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string CombinedSizes
        {
            get
            {
                return this.combinedSizesField;
            }
            set
            {
                this.combinedSizesField = value;
            }
        }

        /// <summary>
        /// Nullable like CombinedSizes, so null and xsi:nil map onto each other in both directions.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string Gender
        {
            get
            {
                return this.genderField;
            }
            set
            {
                this.genderField = value;
            }
        }

        /// <summary>
        /// Not nullable: a null value is simply omitted on write, and no xsi:nil element is
        /// produced. The same holds for the other box members that follow.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string BoxLengthMM
        {
            get
            {
                return this.boxLengthMMField;
            }
            set
            {
                this.boxLengthMMField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string BoxWidthMM
        {
            get
            {
                return this.boxWidthMMField;
            }
            set
            {
                this.boxWidthMMField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string BoxHeightMM
        {
            get
            {
                return this.boxHeightMMField;
            }
            set
            {
                this.boxHeightMMField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string BoxSizeM
        {
            get
            {
                return this.boxSizeMField;
            }
            set
            {
                this.boxSizeMField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string BoxWeightKG
        {
            get
            {
                return this.boxWeightKGField;
            }
            set
            {
                this.boxWeightKGField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string BoxVolume
        {
            get
            {
                return this.boxVolumeField;
            }
            set
            {
                this.boxVolumeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string BoxQuantity
        {
            get
            {
                return this.boxQuantityField;
            }
            set
            {
                this.boxQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string BoxInnerQuantity
        {
            get
            {
                return this.boxInnerQuantityField;
            }
            set
            {
                this.boxInnerQuantityField = value;
            }
        }

        /// <summary>
        /// Written only while MultiplierSpecified is true, even if the string is non-null. On read,
        /// the serializer sets MultiplierSpecified to true when this element is present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string Multiplier
        {
            get
            {
                return this.multiplierField;
            }
            set
            {
                this.multiplierField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. The serializer finds it by the member
        /// name plus Specified, so renaming either member breaks the pairing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultiplierSpecified
        {
            get
            {
                return this.multiplierFieldSpecified;
            }
            set
            {
                this.multiplierFieldSpecified = value;
            }
        }

        /// <summary>
        /// Not nullable and stored as the raw element text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string Taric
        {
            get
            {
                return this.taricField;
            }
            set
            {
                this.taricField = value;
            }
        }

        /// <summary>
        /// The property name Type is mapped to an element named Type in the service namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <summary>
        /// Nullable, so a missing image and an explicit xsi:nil both leave this null. An empty
        /// element gives an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string MainImage
        {
            get
            {
                return this.mainImageField;
            }
            set
            {
                this.mainImageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string BoxImage
        {
            get
            {
                return this.boxImageField;
            }
            set
            {
                this.boxImageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string Brand
        {
            get
            {
                return this.brandField;
            }
            set
            {
                this.brandField = value;
            }
        }

        /// <summary>
        /// Plain bool with no Specified companion. A false value is always written, because it
        /// cannot be left out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public bool PvcFree
        {
            get
            {
                return this.pvcFreeField;
            }
            set
            {
                this.pvcFreeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string Properties
        {
            get
            {
                return this.propertiesField;
            }
            set
            {
                this.propertiesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string ProductCare
        {
            get
            {
                return this.productCareField;
            }
            set
            {
                this.productCareField = value;
            }
        }

        /// <summary>
        /// Nullable and kept as text, unlike BoxWeightKG above, which is not nullable. A null here
        /// writes xsi:nil, while a null box weight writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string WeightGr
        {
            get
            {
                return this.weightGrField;
            }
            set
            {
                this.weightGrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string Certificates
        {
            get
            {
                return this.certificatesField;
            }
            set
            {
                this.certificatesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string Composition
        {
            get
            {
                return this.compositionField;
            }
            set
            {
                this.compositionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string Packing
        {
            get
            {
                return this.packingField;
            }
            set
            {
                this.packingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string RefillType
        {
            get
            {
                return this.refillTypeField;
            }
            set
            {
                this.refillTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string Repacking
        {
            get
            {
                return this.repackingField;
            }
            set
            {
                this.repackingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string BatteryType
        {
            get
            {
                return this.batteryTypeField;
            }
            set
            {
                this.batteryTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string Materials
        {
            get
            {
                return this.materialsField;
            }
            set
            {
                this.materialsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string OtherDetails
        {
            get
            {
                return this.otherDetailsField;
            }
            set
            {
                this.otherDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string KeyWords
        {
            get
            {
                return this.keyWordsField;
            }
            set
            {
                this.keyWordsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string RelatedReferences
        {
            get
            {
                return this.relatedReferencesField;
            }
            set
            {
                this.relatedReferencesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string Video360
        {
            get
            {
                return this.video360Field;
            }
            set
            {
                this.video360Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string VideoLink
        {
            get
            {
                return this.videoLinkField;
            }
            set
            {
                this.videoLinkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string Sizes
        {
            get
            {
                return this.sizesField;
            }
            set
            {
                this.sizesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string Capacitys
        {
            get
            {
                return this.capacitysField;
            }
            set
            {
                this.capacitysField = value;
            }
        }

        /// <summary>
        /// Unlike Sizes and Capacitys just above, Colors is not nullable. A null value is therefore
        /// omitted on write rather than written as xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string Colors
        {
            get
            {
                return this.colorsField;
            }
            set
            {
                this.colorsField = value;
            }
        }

        /// <summary>
        /// This member and the customization members below are nullable strings. Null round-trips
        /// through xsi:nil for each of them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string ProductComponents
        {
            get
            {
                return this.productComponentsField;
            }
            set
            {
                this.productComponentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string ProductDefaultComponent
        {
            get
            {
                return this.productDefaultComponentField;
            }
            set
            {
                this.productDefaultComponentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string ProductComponentLocations
        {
            get
            {
                return this.productComponentLocationsField;
            }
            set
            {
                this.productComponentLocationsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string ProductComponentDefaultLocations
        {
            get
            {
                return this.productComponentDefaultLocationsField;
            }
            set
            {
                this.productComponentDefaultLocationsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string ProductComposedLocations
        {
            get
            {
                return this.productComposedLocationsField;
            }
            set
            {
                this.productComposedLocationsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string CustomizationTypes
        {
            get
            {
                return this.customizationTypesField;
            }
            set
            {
                this.customizationTypesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string CustomizationDefaultType
        {
            get
            {
                return this.customizationDefaultTypeField;
            }
            set
            {
                this.customizationDefaultTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string CustomizationTables
        {
            get
            {
                return this.customizationTablesField;
            }
            set
            {
                this.customizationTablesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string CustomizationDefaultTable
        {
            get
            {
                return this.customizationDefaultTableField;
            }
            set
            {
                this.customizationDefaultTableField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string CustomizationTableOptions
        {
            get
            {
                return this.customizationTableOptionsField;
            }
            set
            {
                this.customizationTableOptionsField = value;
            }
        }

        /// <summary>
        /// Plain bool that is always written, just like PvcFree.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public bool IsSeasonal
        {
            get
            {
                return this.isSeasonalField;
            }
            set
            {
                this.isSeasonalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string SeasonalOccasion
        {
            get
            {
                return this.seasonalOccasionField;
            }
            set
            {
                this.seasonalOccasionField = value;
            }
        }

        /// <summary>
        /// Nullable text with no date parsing. For example, whatever text the element holds is
        /// stored unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string SeasonalStartDate
        {
            get
            {
                return this.seasonalStartDateField;
            }
            set
            {
                this.seasonalStartDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        public string SeasonalEndDate
        {
            get
            {
                return this.seasonalEndDateField;
            }
            set
            {
                this.seasonalEndDateField = value;
            }
        }

        /// <summary>
        /// Written only while PriceByCapacitySpecified is true, which lets a false value be left
        /// out entirely. On read, the flag becomes true when the element appears, so an explicit
        /// false can be told apart from a missing one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public bool PriceByCapacity
        {
            get
            {
                return this.priceByCapacityField;
            }
            set
            {
                this.priceByCapacityField = value;
            }
        }

        /// <summary>
        /// XmlIgnore'd companion of PriceByCapacity, linked to it by name just as
        /// MultiplierSpecified is linked to Multiplier.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceByCapacitySpecified
        {
            get
            {
                return this.priceByCapacityFieldSpecified;
            }
            set
            {
                this.priceByCapacityFieldSpecified = value;
            }
        }

        /// <summary>
        /// Kept as text and emitted only while YourPriceSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        public string YourPrice
        {
            get
            {
                return this.yourPriceField;
            }
            set
            {
                this.yourPriceField = value;
            }
        }

        /// <summary>
        /// Set to true by the serializer when a YourPrice element is read. Code creating records
        /// must set it itself for YourPrice to be written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YourPriceSpecified
        {
            get
            {
                return this.yourPriceFieldSpecified;
            }
            set
            {
                this.yourPriceFieldSpecified = value;
            }
        }

        /// <summary>
        /// Mapped as a ScalePrices wrapper element holding one ScalePrice child per entry. For
        /// example, two tiers produce a wrapper containing two ScalePrice elements. Because
        /// IsNullable is false on the items, a null entry writes no element, and a null list writes
        /// no wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ScalePrice", IsNullable = false)]
        public System.Collections.Generic.List<ScalePricesScalePrice> ScalePrices
        {
            get
            {
                return this.scalePricesField;
            }
            set
            {
                this.scalePricesField = value;
            }
        }

        /// <summary>
        /// Uses the same wrapper-and-item layout as ScalePrices, with ProductOptional items. Null
        /// entries and a null list are both left out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace = "http://ws.stricker-europe.com/services/v1")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductOptional", IsNullable = false)]
        public System.Collections.Generic.List<ProductOptionalsProductOptional> ProductOptionals
        {
            get
            {
                return this.productOptionalsField;
            }
            set
            {
                this.productOptionalsField = value;
            }
        }

        /// <summary>
        /// Unlike the two lists above, the wrapper is nullable. A null list writes a Components
        /// element marked xsi:nil, while an empty list writes an empty wrapper. Null items are
        /// still skipped.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace = "http://ws.stricker-europe.com/services/v1", IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Component", IsNullable = false)]
        public System.Collections.Generic.List<ComponentsComponent> Components
        {
            get
            {
                return this.componentsField;
            }
            set
            {
                this.componentsField = value;
            }
        }
    }
}
