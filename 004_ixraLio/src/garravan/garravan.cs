/*
 * Maps a product catalogue XML document onto plain objects for
 * System.Xml.Serialization.XmlSerializer: one product root element, its product-level media list,
 * its variants, and each variant's own media list. Every class holds only private backing fields
 * behind public get/set properties with no logic, so all reading and writing behaviour comes from
 * the serializer and the attributes here. On Deserialize the serializer builds the tree from the
 * top down. It fills a product, then creates the productDigital_asset and productVariant arrays,
 * and each productVariant fills its own productVariantDigital_asset array. Numeric and date
 * members are parsed from element text, so one value that does not fit its C# type makes the whole
 * Deserialize call fail.
 */
using System.Xml.Serialization;
namespace garravan {
    /// <summary>
    /// Root of the mapping: with an empty Namespace, the top element must be an unqualified product
    /// element. Each public property becomes a child element of exactly the same, case-sensitive
    /// name, written in declaration order. Elements missing from the input leave strings, arrays
    /// and object null, numbers at zero and dates at DateTime.MinValue.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class product {
        
        private string master_codeField;
        
        /// <summary>
        /// A uint only takes whole numbers from 0 to 4294967295, so a minus sign or a fraction in
        /// the element text makes deserialization throw.
        /// </summary>
        private uint master_idField;
        
        private string type_of_productsField;
        
        private string commodity_codeField;
        
        /// <summary>
        /// A byte only holds 0 to 255; text such as 300 throws during Deserialize rather than being
        /// clamped.
        /// </summary>
        private byte number_of_print_positionsField;
        
        /// <summary>
        /// Country, brand, name, category and class are stored verbatim as strings, with no lookup
        /// or format check here.
        /// </summary>
        private string country_of_originField;
        
        private string brandField;
        
        private string product_nameField;
        
        private string category_codeField;
        
        private string product_classField;
        
        /// <summary>
        /// Free-text dimensions are kept alongside the separate numeric length, width and height,
        /// and nothing here checks that the two agree.
        /// </summary>
        private string dimensionsField;
        
        /// <summary>
        /// Whole numbers only: an element holding 12.5 cannot be parsed into byte, unlike the
        /// carton measurements below, which use decimal and accept fractions.
        /// </summary>
        private byte lengthField;
        
        private string length_unitField;
        
        private byte widthField;
        
        private string width_unitField;
        
        private byte heightField;
        
        private string height_unitField;
        
        /// <summary>
        /// Decimals are read in the invariant XML number format, so 0.25 parses but 0,25 fails.
        /// </summary>
        private decimal volumeField;
        
        /// <summary>
        /// Each measurement is paired with its own unit string and no conversion happens here, so a
        /// consumer comparing two values must read both units.
        /// </summary>
        private string volume_unitField;
        
        private decimal gross_weightField;
        
        private string gross_weight_unitField;
        
        private decimal net_weightField;
        
        private string net_weight_unitField;
        
        /// <summary>
        /// Carton quantity is a byte like the item dimensions, so a carton count above 255 cannot
        /// be represented and fails on read.
        /// </summary>
        private byte outer_carton_quantityField;
        
        /// <summary>
        /// Carton measurements use decimal, so fractional values such as 40.5 survive a read and
        /// write round trip unchanged.
        /// </summary>
        private decimal carton_lengthField;
        
        private string carton_length_unitField;
        
        private decimal carton_widthField;
        
        private string carton_width_unitField;
        
        private decimal carton_heightField;
        
        private string carton_height_unitField;
        
        private decimal carton_volumeField;
        
        private string carton_volume_unitField;
        
        private decimal carton_gross_weightField;
        
        private string carton_gross_weight_unitField;
        
        /// <summary>
        /// With no DataType set, this is read and written as a full xs:dateTime including the time
        /// of day.
        /// </summary>
        private System.DateTime timestampField;
        
        /// <summary>
        /// Product-level media entries; see the digital_asset property for how the list is wrapped
        /// in XML.
        /// </summary>
        private productDigital_asset[] digital_assetField;
        
        private string short_descriptionField;
        
        private string long_descriptionField;
        
        private string materialField;
        
        /// <summary>
        /// Kept as a string rather than bool, so whatever text the feed carries is kept exactly as
        /// given.
        /// </summary>
        private string printableField;
        
        /// <summary>
        /// Variants of this product; the wrapper element is variants and each item element is
        /// variant.
        /// </summary>
        private productVariant[] variantsField;
        
        /// <summary>
        /// Typed as object, so the serializer has no class to map the content onto.
        /// </summary>
        private object themesField;
        
        public string master_code {
            get {
                return this.master_codeField;
            }
            set {
                this.master_codeField = value;
            }
        }
        
        public uint master_id {
            get {
                return this.master_idField;
            }
            set {
                this.master_idField = value;
            }
        }
        
        public string type_of_products {
            get {
                return this.type_of_productsField;
            }
            set {
                this.type_of_productsField = value;
            }
        }
        
        public string commodity_code {
            get {
                return this.commodity_codeField;
            }
            set {
                this.commodity_codeField = value;
            }
        }
        
        public byte number_of_print_positions {
            get {
                return this.number_of_print_positionsField;
            }
            set {
                this.number_of_print_positionsField = value;
            }
        }
        
        public string country_of_origin {
            get {
                return this.country_of_originField;
            }
            set {
                this.country_of_originField = value;
            }
        }
        
        public string brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }
        
        public string product_name {
            get {
                return this.product_nameField;
            }
            set {
                this.product_nameField = value;
            }
        }
        
        public string category_code {
            get {
                return this.category_codeField;
            }
            set {
                this.category_codeField = value;
            }
        }
        
        public string product_class {
            get {
                return this.product_classField;
            }
            set {
                this.product_classField = value;
            }
        }
        
        public string dimensions {
            get {
                return this.dimensionsField;
            }
            set {
                this.dimensionsField = value;
            }
        }
        
        public byte length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        public string length_unit {
            get {
                return this.length_unitField;
            }
            set {
                this.length_unitField = value;
            }
        }
        
        public byte width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public string width_unit {
            get {
                return this.width_unitField;
            }
            set {
                this.width_unitField = value;
            }
        }
        
        public byte height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        public string height_unit {
            get {
                return this.height_unitField;
            }
            set {
                this.height_unitField = value;
            }
        }
        
        public decimal volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        public string volume_unit {
            get {
                return this.volume_unitField;
            }
            set {
                this.volume_unitField = value;
            }
        }
        
        public decimal gross_weight {
            get {
                return this.gross_weightField;
            }
            set {
                this.gross_weightField = value;
            }
        }
        
        public string gross_weight_unit {
            get {
                return this.gross_weight_unitField;
            }
            set {
                this.gross_weight_unitField = value;
            }
        }
        
        public decimal net_weight {
            get {
                return this.net_weightField;
            }
            set {
                this.net_weightField = value;
            }
        }
        
        public string net_weight_unit {
            get {
                return this.net_weight_unitField;
            }
            set {
                this.net_weight_unitField = value;
            }
        }
        
        public byte outer_carton_quantity {
            get {
                return this.outer_carton_quantityField;
            }
            set {
                this.outer_carton_quantityField = value;
            }
        }
        
        public decimal carton_length {
            get {
                return this.carton_lengthField;
            }
            set {
                this.carton_lengthField = value;
            }
        }
        
        public string carton_length_unit {
            get {
                return this.carton_length_unitField;
            }
            set {
                this.carton_length_unitField = value;
            }
        }
        
        public decimal carton_width {
            get {
                return this.carton_widthField;
            }
            set {
                this.carton_widthField = value;
            }
        }
        
        public string carton_width_unit {
            get {
                return this.carton_width_unitField;
            }
            set {
                this.carton_width_unitField = value;
            }
        }
        
        public decimal carton_height {
            get {
                return this.carton_heightField;
            }
            set {
                this.carton_heightField = value;
            }
        }
        
        public string carton_height_unit {
            get {
                return this.carton_height_unitField;
            }
            set {
                this.carton_height_unitField = value;
            }
        }
        
        public decimal carton_volume {
            get {
                return this.carton_volumeField;
            }
            set {
                this.carton_volumeField = value;
            }
        }
        
        public string carton_volume_unit {
            get {
                return this.carton_volume_unitField;
            }
            set {
                this.carton_volume_unitField = value;
            }
        }
        
        public decimal carton_gross_weight {
            get {
                return this.carton_gross_weightField;
            }
            set {
                this.carton_gross_weightField = value;
            }
        }
        
        public string carton_gross_weight_unit {
            get {
                return this.carton_gross_weight_unitField;
            }
            set {
                this.carton_gross_weight_unitField = value;
            }
        }
        
        public System.DateTime timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <summary>
        /// XmlArrayItem makes this a wrapper element named digital_asset that holds repeated
        /// digital_asset children. When the wrapper is absent the array stays null, so callers must
        /// check before iterating, while an empty wrapper gives an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("digital_asset", IsNullable=false)]
        public productDigital_asset[] digital_asset {
            get {
                return this.digital_assetField;
            }
            set {
                this.digital_assetField = value;
            }
        }
        
        public string short_description {
            get {
                return this.short_descriptionField;
            }
            set {
                this.short_descriptionField = value;
            }
        }
        
        public string long_description {
            get {
                return this.long_descriptionField;
            }
            set {
                this.long_descriptionField = value;
            }
        }
        
        public string material {
            get {
                return this.materialField;
            }
            set {
                this.materialField = value;
            }
        }
        
        public string printable {
            get {
                return this.printableField;
            }
            set {
                this.printableField = value;
            }
        }
        
        /// <summary>
        /// Same wrapper pattern as digital_asset: a missing variants element leaves this null
        /// rather than empty.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("variant", IsNullable=false)]
        public productVariant[] variants {
            get {
                return this.variantsField;
            }
            set {
                this.variantsField = value;
            }
        }
        
        /// <summary>
        /// When read, any child content arrives as raw XmlNode objects rather than a typed value,
        /// so code using it has to inspect the nodes itself.
        /// </summary>
        public object themes {
            get {
                return this.themesField;
            }
            set {
                this.themesField = value;
            }
        }
    }

    /// <summary>
    /// One item of the product-level media list. It carries only url, type and subtype, unlike the
    /// variant-level asset class, which also has a second link.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productDigital_asset {
        
        private string urlField;
        
        private string typeField;
        
        private string subtypeField;
        
        /// <summary>
        /// The link is stored as given; no check is made that it is a well-formed address.
        /// </summary>
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <summary>
        /// Type and subtype are free strings whose meaning is left to the consumer; nothing here
        /// restricts their values.
        /// </summary>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string subtype {
            get {
                return this.subtypeField;
            }
            set {
                this.subtypeField = value;
            }
        }
    }

    /// <summary>
    /// One item of the variants list. It maps each child element of a variant element by property
    /// name, in the same way as product.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productVariant {
        
        /// <summary>
        /// A uint identifier, so a negative or non-integer value in the feed fails the whole read.
        /// </summary>
        private uint variant_idField;
        
        private string skuField;
        
        /// <summary>
        /// Only a calendar date is exchanged for this field; see the attribute on release_date.
        /// </summary>
        private System.DateTime release_dateField;
        
        /// <summary>
        /// A ushort holds 0 to 65535; a larger code fails deserialization.
        /// </summary>
        private ushort product_proposition_categoryField;
        
        /// <summary>
        /// Three category levels are independent strings, and nothing enforces that level 2 or 3 is
        /// set only when the level above is.
        /// </summary>
        private string category_level1Field;
        
        private string category_level2Field;
        
        private string category_level3Field;
        
        private string color_descriptionField;
        
        private string color_groupField;
        
        /// <summary>
        /// A numeric status code in a byte, with its text held separately in
        /// plc_status_description; nothing ties the two together.
        /// </summary>
        private byte plc_statusField;
        
        private string plc_status_descriptionField;
        
        /// <summary>
        /// A GTIN held as ulong loses leading zeros: text 00012345678905 reads as 12345678905 and
        /// is written back without the zeros.
        /// </summary>
        private ulong gtinField;
        
        /// <summary>
        /// Stored as a byte, so a code such as 05 becomes 5 on round trip and any code above 255 or
        /// with letters fails to parse.
        /// </summary>
        private byte color_codeField;
        
        /// <summary>
        /// Kept as a string, so colour references with letters or suffixes are preserved as given.
        /// </summary>
        private string pms_colorField;
        
        /// <summary>
        /// Variant-level media; this uses a different class from the product-level list even though
        /// both use digital_asset as the item element name.
        /// </summary>
        private productVariantDigital_asset[] digital_assetsField;
        
        public uint variant_id {
            get {
                return this.variant_idField;
            }
            set {
                this.variant_idField = value;
            }
        }
        
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
        /// <summary>
        /// DataType date writes only the year, month and day, so any time of day set on the value
        /// is not written out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime release_date {
            get {
                return this.release_dateField;
            }
            set {
                this.release_dateField = value;
            }
        }
        
        public ushort product_proposition_category {
            get {
                return this.product_proposition_categoryField;
            }
            set {
                this.product_proposition_categoryField = value;
            }
        }
        
        public string category_level1 {
            get {
                return this.category_level1Field;
            }
            set {
                this.category_level1Field = value;
            }
        }
        
        public string category_level2 {
            get {
                return this.category_level2Field;
            }
            set {
                this.category_level2Field = value;
            }
        }
        
        public string category_level3 {
            get {
                return this.category_level3Field;
            }
            set {
                this.category_level3Field = value;
            }
        }
        
        public string color_description {
            get {
                return this.color_descriptionField;
            }
            set {
                this.color_descriptionField = value;
            }
        }
        
        public string color_group {
            get {
                return this.color_groupField;
            }
            set {
                this.color_groupField = value;
            }
        }
        
        public byte plc_status {
            get {
                return this.plc_statusField;
            }
            set {
                this.plc_statusField = value;
            }
        }
        
        public string plc_status_description {
            get {
                return this.plc_status_descriptionField;
            }
            set {
                this.plc_status_descriptionField = value;
            }
        }
        
        /// <summary>
        /// Leading zeros are dropped here too: written as a plain number, so consumers needing a
        /// fixed width must pad it again.
        /// </summary>
        public ulong gtin {
            get {
                return this.gtinField;
            }
            set {
                this.gtinField = value;
            }
        }
        
        public byte color_code {
            get {
                return this.color_codeField;
            }
            set {
                this.color_codeField = value;
            }
        }
        
        public string pms_color {
            get {
                return this.pms_colorField;
            }
            set {
                this.pms_colorField = value;
            }
        }
        
        /// <summary>
        /// The wrapper here is named digital_assets, plural, unlike the product-level digital_asset
        /// wrapper, while each item is still a digital_asset element. A missing wrapper leaves this
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("digital_asset", IsNullable=false)]
        public productVariantDigital_asset[] digital_assets {
            get {
                return this.digital_assetsField;
            }
            set {
                this.digital_assetsField = value;
            }
        }
    }

    /// <summary>
    /// One media entry inside a variant's digital_assets list, holding the same fields as the
    /// product-level asset plus a second link.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productVariantDigital_asset {
        
        private string urlField;
        
        /// <summary>
        /// The element name must match this spelling exactly, because the serializer matches
        /// element names case-sensitively, and an element spelled differently is ignored and leaves
        /// this null.
        /// </summary>
        private string url_highressField;
        
        private string typeField;
        
        private string subtypeField;
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public string url_highress {
            get {
                return this.url_highressField;
            }
            set {
                this.url_highressField = value;
            }
        }
        
        /// <summary>
        /// Type and subtype are again unvalidated strings, matching the product-level asset class.
        /// </summary>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string subtype {
            get {
                return this.subtypeField;
            }
            set {
                this.subtypeField = value;
            }
        }
    }
}
