/*
 * Maps a product catalogue export for `XmlSerializer`. `productinformation` carries the supplier,
 * a generation date and time, a language and a wrapped products list. Each
 * `productinformationProduct` holds master data, item and carton measurements, descriptions, a
 * wrapped list of product-level digital assets and a wrapped list of `productVariant` entries, and
 * each variant has its own wrapped asset list. Nearly every value, numbers and units included, is
 * kept as a string, so any text is accepted there and numeric conversion happens elsewhere. Apart
 * from the arrays, only the `DateTime` members are typed, and malformed content in those aborts
 * the whole read.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MOB.DuzyXML
{
    /// <summary>
    /// Root element `productinformation` with no namespace; this is the type to give an
    /// `XmlSerializer` to read the whole file.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class productinformation {
        private string supplierField;

        private System.DateTime dateField;

        private System.DateTime timeField;

        /// <summary>
        /// `language` is a plain string taken as sent, with no check against a list of codes.
        /// </summary>
        private string languageField;

        private productinformationProduct[] productsField;

        public string supplier {
            get {
                return this.supplierField;
            }
            set {
                this.supplierField = value;
            }
        }

        /// <summary>
        /// Read as xs:date, so only the day part comes from the file.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }

        /// <summary>
        /// Read as xs:time, so only `TimeOfDay` comes from the file. The full generation moment is
        /// `date.Date` plus `time.TimeOfDay`.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }

        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }

        /// <summary>
        /// Products arrive inside a single products wrapper element, each child named product.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("product", IsNullable=false)]
        public productinformationProduct[] products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
    }

    /// <summary>
    /// One catalogue product (the master record). Each property maps to a child element of the same
    /// name, and variant-level data such as `sku` lives in `variants` rather than here.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productinformationProduct {
        /// <summary>
        /// `master_code` and `master_id` are both strings, so identifiers with leading zeros or
        /// letters survive unchanged.
        /// </summary>
        private string master_codeField;

        private string master_idField;

        /// <summary>
        /// `type_of_products` and `commodity_code` are kept as text, with no enumeration or format
        /// check.
        /// </summary>
        private string type_of_productsField;

        private string commodity_codeField;

        /// <summary>
        /// The print position count is kept as text; turning it into a number is left to the code
        /// that reads this object.
        /// </summary>
        private string number_of_print_positionsField;

        private string country_of_originField;

        private string brandField;

        private string product_nameField;

        private string category_codeField;

        private string product_classField;

        /// <summary>
        /// `dimensions` is a separate free-text value alongside the individual `length`, `width`
        /// and `height` fields, and nothing here keeps the two in agreement.
        /// </summary>
        private string dimensionsField;

        /// <summary>
        /// Each measurement is a value string plus a separate unit string, e.g. `length` "12.5"
        /// with `length_unit` "cm". The pair must be read together, because no unit conversion is
        /// done here.
        /// </summary>
        private string lengthField;

        private string length_unitField;

        private string widthField;

        private string width_unitField;

        private string heightField;

        private string height_unitField;

        /// <summary>
        /// Volume follows the same value-plus-unit pattern as the linear measurements.
        /// </summary>
        private string volumeField;

        private string volume_unitField;

        /// <summary>
        /// Gross and net weights each pair a value string with its own unit string, so the two
        /// weights may use different units.
        /// </summary>
        private string gross_weightField;

        private string gross_weight_unitField;

        private string net_weightField;

        private string net_weight_unitField;

        private string inner_carton_quantityField;

        /// <summary>
        /// Backing flag for the `XmlSerializer` Specified pattern tied to `inner_carton_quantity`.
        /// The serializer sets it to true when that element is read.
        /// </summary>
        private bool inner_carton_quantityFieldSpecified;

        /// <summary>
        /// `outer_carton_quantity` has no Specified flag, so it is written whenever it is non-null.
        /// </summary>
        private string outer_carton_quantityField;

        /// <summary>
        /// Carton measurements repeat the value-plus-unit pattern of the item measurements for the
        /// shipping carton.
        /// </summary>
        private string carton_lengthField;

        private string carton_length_unitField;

        private string carton_widthField;

        private string carton_width_unitField;

        private string carton_heightField;

        private string carton_height_unitField;

        private string carton_volumeField;

        private string carton_volume_unitField;

        private string carton_gross_weightField;

        private string carton_gross_weight_unitField;

        /// <summary>
        /// `timestamp` has no `DataType`, so it is read as a full xs:dateTime in one element,
        /// unlike the split date and time on the root.
        /// </summary>
        private System.DateTime timestampField;

        private productinformationProductDigital_asset[] digital_assetField;

        /// <summary>
        /// Short and long descriptions are stored as received, markup included, with no trimming or
        /// length limit.
        /// </summary>
        private string short_descriptionField;

        private string long_descriptionField;

        private string materialField;

        private string printableField;

        private productVariant[] variantsField;

        private string themesField;

        public string master_code {
            get {
                return this.master_codeField;
            }
            set {
                this.master_codeField = value;
            }
        }

        public string master_id {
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

        public string number_of_print_positions {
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

        public string length {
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

        public string width {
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

        public string height {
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

        public string volume {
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

        public string gross_weight {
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

        public string net_weight {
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

        public string inner_carton_quantity {
            get {
                return this.inner_carton_quantityField;
            }
            set {
                this.inner_carton_quantityField = value;
            }
        }

        /// <summary>
        /// `XmlIgnore` keeps the flag itself out of the XML, while the serializer still ties it to
        /// `inner_carton_quantity` through the Specified suffix. With the flag false, the quantity
        /// is not written even when a value is set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inner_carton_quantitySpecified {
            get {
                return this.inner_carton_quantityFieldSpecified;
            }
            set {
                this.inner_carton_quantityFieldSpecified = value;
            }
        }

        public string outer_carton_quantity {
            get {
                return this.outer_carton_quantityField;
            }
            set {
                this.outer_carton_quantityField = value;
            }
        }

        public string carton_length {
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

        public string carton_width {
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

        public string carton_height {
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

        public string carton_volume {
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

        public string carton_gross_weight {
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
        /// Product-level assets sit inside one `digital_asset` wrapper element whose children are
        /// also named `digital_asset`. Variant-level assets use a wrapper named `digital_assets`
        /// instead.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("digital_asset", IsNullable=false)]
        public productinformationProductDigital_asset[] digital_asset {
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

        /// <summary>
        /// `printable` is text, not `bool`, so whatever value the feed sends is kept as is.
        /// </summary>
        public string printable {
            get {
                return this.printableField;
            }
            set {
                this.printableField = value;
            }
        }

        /// <summary>
        /// Variants come inside a variants wrapper, each child named variant.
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
        /// `themes` is a single string, not a list; any separators inside it are kept as they come.
        /// </summary>
        public string themes {
            get {
                return this.themesField;
            }
            set {
                this.themesField = value;
            }
        }
    }

    /// <summary>
    /// One product-level asset: a url with type and subtype strings and, unlike
    /// `productVariantDigital_asset`, no high-resolution link.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productinformationProductDigital_asset {
        private string urlField;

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
    /// One variant of a product. Its `variant_id` is a string here, while the price-list mapping
    /// reads `variant_id` as int, so matching the two needs a conversion.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productVariant {
        private string variant_idField;

        private string skuField;

        /// <summary>
        /// No Specified flag exists for `release_date`, so when the element is missing the field
        /// keeps its default `DateTime` value.
        /// </summary>
        private System.DateTime release_dateField;

        private string product_proposition_categoryField;

        /// <summary>
        /// Three category levels are separate strings; a variant that sends fewer than three leaves
        /// the missing ones null.
        /// </summary>
        private string category_level1Field;

        private string category_level2Field;

        private string category_level3Field;

        private string color_descriptionField;

        private string color_groupField;

        /// <summary>
        /// `plc_status` holds a code and `plc_status_description` its text, both plain strings with
        /// no enumeration check.
        /// </summary>
        private string plc_statusField;

        private string plc_status_descriptionField;

        /// <summary>
        /// `gtin` is kept as a string, so leading zeros are preserved.
        /// </summary>
        private string gtinField;

        /// <summary>
        /// `color_code`, `color_group` and `pms_color` are independent strings, and nothing here
        /// links a code to its description.
        /// </summary>
        private string color_codeField;

        private string pms_colorField;

        /// <summary>
        /// `liquid_volume` is text with no unit member of its own, unlike the product measurements.
        /// </summary>
        private string liquid_volumeField;

        private productVariantDigital_asset[] digital_assetsField;

        public string variant_id {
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
        /// Read as xs:date, so only the day part is taken.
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

        public string product_proposition_category {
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

        public string plc_status {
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

        public string gtin {
            get {
                return this.gtinField;
            }
            set {
                this.gtinField = value;
            }
        }

        public string color_code {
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

        public string liquid_volume {
            get {
                return this.liquid_volumeField;
            }
            set {
                this.liquid_volumeField = value;
            }
        }

        /// <summary>
        /// Variant assets use a `digital_assets` wrapper whose children are `digital_asset`
        /// elements.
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
    /// One variant-level asset; besides `url` it carries `url_highress`, a second link read from
    /// its own element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productVariantDigital_asset {
        private string urlField;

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
