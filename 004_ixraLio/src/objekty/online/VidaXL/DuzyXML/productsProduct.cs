/*
 * Holds one product entry of a VidaXL XML file. XmlSerializer fills it by matching each child
 * element to the public property of the same name. Every property is a string backed by one
 * private field, so prices, stock, weight and the image links arrive exactly as written and are
 * validated nowhere in this class. Nothing here ties any property to another, so each value stands
 * on its own after loading.
 */
namespace ixraLio.objekty.online.VidaXL.DuzyXML
{
    using System.Xml.Serialization;

    /// <summary>
    /// Serializable lets the runtime serializers handle the class, and DesignerCategory("code")
    /// keeps design tools from opening it in a designer. AnonymousType=true gives the type no XML
    /// type name, so its element name comes from whatever member holds it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProduct {
        
        /// <summary>
        /// XmlSerializer ignores these private fields and works only through the public properties,
        /// each of which simply stores into and returns one of them.
        /// </summary>
        private string linkField;
        
        private string sKUField;
        
        private string titleField;
        
        private string categoryField;
        
        private string image_1Field;
        
        private string image_2Field;
        
        private string image_3Field;
        
        private string image_4Field;
        
        private string image_5Field;
        
        private string image_6Field;
        
        private string image_7Field;
        
        private string image_8Field;
        
        private string image_9Field;
        
        private string image_10Field;
        
        private string image_11Field;
        
        private string propertiesField;
        
        private string descriptionField;
        
        private string colorField;
        
        private string weightField;
        
        private string image_12Field;
        
        private string product_titleField;
        
        private string stockField;
        
        private string b2B_priceField;
        
        private string eANField;
        
        private string number_of_packagesField;
        
        private string parcel_or_palletField;
        
        private string hTML_descriptionField;
        
        private string genderField;
        
        private string diameterField;
        
        private string sizeField;
        
        private string brandField;
        
        private string shipping_timeField;
        
        private string category_idField;
        
        private string category_id_pathField;
        
        private string dispatch_timeField;
        
        private string product_volumeField;
        
        private string webshop_priceField;
        
        /// <summary>
        /// Matching is case-sensitive, so this property reads a Link element, not link. An absent
        /// element leaves it null and an empty one gives an empty string.
        /// </summary>
        public string Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
        
        public string SKU {
            get {
                return this.sKUField;
            }
            set {
                this.sKUField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <summary>
        /// Images come as numbered properties, Image_1 to Image_11 here plus Image_12 further down,
        /// not as an array, so a caller collecting them must read each one. An image element with
        /// no matching property is ignored on load.
        /// </summary>
        public string Image_1 {
            get {
                return this.image_1Field;
            }
            set {
                this.image_1Field = value;
            }
        }
        
        public string Image_2 {
            get {
                return this.image_2Field;
            }
            set {
                this.image_2Field = value;
            }
        }
        
        public string Image_3 {
            get {
                return this.image_3Field;
            }
            set {
                this.image_3Field = value;
            }
        }
        
        public string Image_4 {
            get {
                return this.image_4Field;
            }
            set {
                this.image_4Field = value;
            }
        }
        
        public string Image_5 {
            get {
                return this.image_5Field;
            }
            set {
                this.image_5Field = value;
            }
        }
        
        public string Image_6 {
            get {
                return this.image_6Field;
            }
            set {
                this.image_6Field = value;
            }
        }
        
        public string Image_7 {
            get {
                return this.image_7Field;
            }
            set {
                this.image_7Field = value;
            }
        }
        
        public string Image_8 {
            get {
                return this.image_8Field;
            }
            set {
                this.image_8Field = value;
            }
        }
        
        public string Image_9 {
            get {
                return this.image_9Field;
            }
            set {
                this.image_9Field = value;
            }
        }
        
        public string Image_10 {
            get {
                return this.image_10Field;
            }
            set {
                this.image_10Field = value;
            }
        }
        
        public string Image_11 {
            get {
                return this.image_11Field;
            }
            set {
                this.image_11Field = value;
            }
        }
        
        /// <summary>
        /// Properties holds the element's text as one string. No splitting into separate values
        /// happens in this class.
        /// </summary>
        public string Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <summary>
        /// Weight, Diameter, Size and Product_volume are stored as text with any unit or separator
        /// unchanged.
        /// </summary>
        public string Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <summary>
        /// Image_12 is declared after Weight rather than with the other images. XmlSerializer
        /// writes elements in declaration order, so this position fixes where Image_12 appears when
        /// an object is serialized.
        /// </summary>
        public string Image_12 {
            get {
                return this.image_12Field;
            }
            set {
                this.image_12Field = value;
            }
        }
        
        public string Product_title {
            get {
                return this.product_titleField;
            }
            set {
                this.product_titleField = value;
            }
        }
        
        /// <summary>
        /// Stock is text, so a caller must convert it before comparing quantities. For example,
        /// "10" sorts before "5" when compared ordinally as strings.
        /// </summary>
        public string Stock {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }
        
        /// <summary>
        /// B2B_price and Webshop_price are separate elements kept as raw text. Neither is derived
        /// from the other, and their decimal separator is whatever the file uses.
        /// </summary>
        public string B2B_price {
            get {
                return this.b2B_priceField;
            }
            set {
                this.b2B_priceField = value;
            }
        }
        
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }
        
        /// <summary>
        /// Number_of_packages and Parcel_or_pallet are raw text too, and no count or allowed value
        /// is checked.
        /// </summary>
        public string Number_of_packages {
            get {
                return this.number_of_packagesField;
            }
            set {
                this.number_of_packagesField = value;
            }
        }
        
        public string Parcel_or_pallet {
            get {
                return this.parcel_or_palletField;
            }
            set {
                this.parcel_or_palletField = value;
            }
        }
        
        /// <summary>
        /// Markup in this element loads as plain text only when it is escaped or wrapped in CDATA
        /// in the XML. Either form yields the same string.
        /// </summary>
        public string HTML_description {
            get {
                return this.hTML_descriptionField;
            }
            set {
                this.hTML_descriptionField = value;
            }
        }
        
        public string Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        public string Diameter {
            get {
                return this.diameterField;
            }
            set {
                this.diameterField = value;
            }
        }
        
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        public string Brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }
        
        public string Shipping_time {
            get {
                return this.shipping_timeField;
            }
            set {
                this.shipping_timeField = value;
            }
        }
        
        /// <summary>
        /// Category_id and Category_id_path are stored independently of Category, and nothing here
        /// checks that they agree.
        /// </summary>
        public string Category_id {
            get {
                return this.category_idField;
            }
            set {
                this.category_idField = value;
            }
        }
        
        public string Category_id_path {
            get {
                return this.category_id_pathField;
            }
            set {
                this.category_id_pathField = value;
            }
        }
        
        public string Dispatch_time {
            get {
                return this.dispatch_timeField;
            }
            set {
                this.dispatch_timeField = value;
            }
        }
        
        public string Product_volume {
            get {
                return this.product_volumeField;
            }
            set {
                this.product_volumeField = value;
            }
        }
        
        /// <summary>
        /// Like every other property here, Webshop_price has no default and is null until the
        /// deserializer sets it.
        /// </summary>
        public string Webshop_price {
            get {
                return this.webshop_priceField;
            }
            set {
                this.webshop_priceField = value;
            }
        }
    }
}
