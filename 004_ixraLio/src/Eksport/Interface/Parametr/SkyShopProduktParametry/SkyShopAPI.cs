/*
 * Reads one product record from an XML document into objects through XmlSerializer. The root
 * element SkyShopAPI fills this root class, and its nested elements fill the helper classes:
 * option items and their values, sub-product counts, one image, image ratio bounds, stock lists
 * and category data. Each class is only private fields behind plain get/set properties with no
 * logic, so the CLR type chosen for each field is the only check made on the input. Numeric and
 * bool fields are parsed from element text, and a value that does not fit aborts the whole
 * deserialization; string fields keep raw text, and object fields keep untyped content. The
 * classes are linked only through these properties, so nothing has to be called in any order
 * beyond building a serializer for SkyShopAPI and deserializing.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Parametr.SkyShopProduktParametry
{
    /// <summary>
    /// XmlSerializer takes the root element name from the class name, so the document must start
    /// with an unqualified SkyShopAPI element, since Namespace is empty. AnonymousType keeps the
    /// class name out of any generated schema type, and IsNullable=false means no xsi:nil is
    /// written on the root. Serializable matters only to runtime serializers; XmlSerializer does
    /// not need it, and DesignerCategory("code") only makes Visual Studio open the file as code.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SkyShopAPI {
        
        /// <summary>
        /// As a byte, this field accepts 0 to 255 only: text such as "200" parses, but "300" fails
        /// to convert and Deserialize throws InvalidOperationException wrapping that error, so the
        /// whole record is lost rather than this one field. If the element is missing, the field
        /// stays 0, and that cannot be told apart from an explicit 0.
        /// </summary>
        private byte response_codeField;
        
        private byte prod_catsField;
        
        /// <summary>
        /// As a ushort, this field caps at 65535, so a product element holding 70000 fails the
        /// whole read. The same limit applies to prod_symbol and to prod_id inside
        /// SkyShopAPIItemValues.
        /// </summary>
        private ushort prod_idField;
        
        /// <summary>
        /// An object-typed member has no fixed XML type: when the element carries no xsi:type
        /// attribute, XmlSerializer returns an array of XmlNode rather than a string. Code reading
        /// this member has to check the runtime type before using it, unlike prod_desclong next to
        /// it, which arrives as plain text.
        /// </summary>
        private object prod_descField;
        
        /// <summary>
        /// A string member keeps the element text exactly as sent, including any markup that was
        /// escaped inside it. A missing element leaves null, and null string members are left out
        /// when the object is serialized again.
        /// </summary>
        private string prod_desclongField;
        
        /// <summary>
        /// This flag and prod_search_hidden are bytes, not bools, so "1" or "0" parse but "true"
        /// fails the byte conversion. The reverse holds for bool members further down, which accept
        /// true, false, 1 and 0.
        /// </summary>
        private byte prod_hiddenField;
        
        private byte prod_search_hiddenField;
        
        /// <summary>
        /// Because this field is a byte, it holds whole numbers from 0 to 255: "1.5" or "-1" fail,
        /// even though prod_amount_precision sits beside it. No code here links the two values.
        /// </summary>
        private byte prod_amountField;
        
        /// <summary>
        /// This member is kept as raw text, so whatever the feed sends passes through without any
        /// conversion or check against prod_amount.
        /// </summary>
        private string prod_amount_noneField;
        
        private byte prod_amount_precisionField;
        
        /// <summary>
        /// prod_min_order_amount, prod_boxamount and the later real_min_order_amount are separate
        /// bytes; nothing in this class keeps them consistent or compares them.
        /// </summary>
        private byte prod_min_order_amountField;
        
        private byte prod_boxamountField;
        
        /// <summary>
        /// Decimal fields follow the XML decimal lexical form, with a period as separator and no
        /// grouping: "19.99" parses to exactly 19.99 with no binary rounding, while "19,99" or an
        /// empty element fails the read. A missing element leaves 0.
        /// </summary>
        private decimal prod_buy_priceField;
        
        /// <summary>
        /// prod_ship_days, prod_name_auctions and prod_gtu are object members, so an empty or
        /// absent element never fails here, whatever it holds.
        /// </summary>
        private object prod_ship_daysField;
        
        private object prod_name_auctionsField;
        
        /// <summary>
        /// This member is held as text, so values are compared as strings and not mapped to any
        /// enumeration.
        /// </summary>
        private string prod_typeField;
        
        /// <summary>
        /// Two symbol members coexist: prod_symbol is parsed as a ushort and must be a plain number
        /// up to 65535, while prod_symbol_int below is free text. A symbol containing letters
        /// therefore only fits the string one.
        /// </summary>
        private ushort prod_symbolField;
        
        private object prod_gtuField;
        
        private string prod_symbol_intField;
        
        /// <summary>
        /// Only whole weights from 0 to 255 fit, so "0.25" or "1000" make deserialization throw.
        /// </summary>
        private byte prod_weightField;
        
        /// <summary>
        /// This field is a ulong, so a 13-digit value such as 5901234123457 fits well under the
        /// 20-digit ulong maximum. Leading zeros are lost in parsing: "0012345" comes back as 12345
        /// and is written back without the zeros, and any non-digit character fails the read.
        /// </summary>
        private ulong prod_eanField;
        
        private object prod_isbnField;
        
        /// <summary>
        /// prod_added stays as raw text; no date parsing happens, so any format is accepted and no
        /// time zone is applied.
        /// </summary>
        private string prod_addedField;
        
        /// <summary>
        /// prod_barcode, prod_pkwiu, prod_seotitle and prod_seodesc are object members and follow
        /// the untyped-content rule described on prod_desc.
        /// </summary>
        private object prod_barcodeField;
        
        private object prod_pkwiuField;
        
        private object prod_seotitleField;
        
        private object prod_seodescField;
        
        /// <summary>
        /// The five prod_info slots are parallel object members with identical handling; each is
        /// filled independently, and a missing element leaves that slot null.
        /// </summary>
        private object prod_info1Field;
        
        private object prod_info2Field;
        
        private object prod_info3Field;
        
        private object prod_info4Field;
        
        private object prod_info5Field;
        
        /// <summary>
        /// prod_sales is an object member as well; no numeric parsing is applied to it.
        /// </summary>
        private object prod_salesField;
        
        /// <summary>
        /// The producer reference is a byte, so ids above 255 fail the read; the same holds for
        /// prd_id further down.
        /// </summary>
        private byte prod_producerField;
        
        /// <summary>
        /// This ratio is a decimal like the ratio inside SkyShopAPIProd_images and the bounds in
        /// SkyShopAPIProd_images_ratio; none of these values is checked against the others.
        /// </summary>
        private decimal prod_img_ratioField;
        
        /// <summary>
        /// The prd_ members sit flat on the root element rather than in a nested class; prd_name
        /// and prd_logo are strings, prd_link and prd_link_text are object members.
        /// </summary>
        private string prd_nameField;
        
        private string prd_logoField;
        
        private object prd_linkField;
        
        private object prd_link_textField;
        
        /// <summary>
        /// The tax id and prod_tax_value are bytes: "23" parses, but "23.5" or "23.00" fail,
        /// because a byte cannot be read from a decimal form.
        /// </summary>
        private byte prod_tax_idField;
        
        /// <summary>
        /// This is free text, independent of the option items held in prod_options.
        /// </summary>
        private string prod_variant_headerField;
        
        private object prd_alt_textField;
        
        /// <summary>
        /// This is a byte flag rather than a bool, so the parsing rule described on prod_hidden
        /// applies; prod_unit_price_factor below is a decimal and must use a period separator.
        /// </summary>
        private byte prod_has_unit_priceField;
        
        private decimal prod_unit_price_factorField;
        
        private object prod_unit_price_base_unitField;
        
        /// <summary>
        /// prod_name and prod_name_raw are independent strings; setting one never changes the
        /// other.
        /// </summary>
        private string prod_nameField;
        
        private object prod_dimensionsField;
        
        private string prod_name_rawField;
        
        /// <summary>
        /// prod_keywords, prod_canonical and prod_dimensions are object members; an element with
        /// child content arrives as nodes, not text.
        /// </summary>
        private object prod_keywordsField;
        
        private object prod_canonicalField;
        
        /// <summary>
        /// This is another byte flag; the same 0 to 255 range and the same failure on "true" apply.
        /// </summary>
        private byte prod_noindexField;
        
        private object prod_allegro_earnField;
        
        private byte prd_idField;
        
        /// <summary>
        /// The availability status is a byte id, so only values up to 255 fit.
        /// </summary>
        private byte prod_availability_status_idField;
        
        private object prod_allegro_templateField;
        
        /// <summary>
        /// The unit is kept as raw text and is not checked against prod_unit_price_base_unit.
        /// </summary>
        private string prod_unitField;
        
        private byte prod_boxrestrictField;
        
        /// <summary>
        /// Of the three prices, prod_price and prod_prev_price are decimals and fail on an empty
        /// element, while prod_oldprice is an object and accepts empty or missing content without
        /// error. A missing decimal element reads as 0, which looks the same as a real zero price.
        /// </summary>
        private decimal prod_priceField;
        
        private object prod_oldpriceField;
        
        private decimal prod_prev_priceField;
        
        /// <summary>
        /// The currency is kept as a plain string; no code here checks it against the currency
        /// field of option values.
        /// </summary>
        private string prod_currencyField;
        
        /// <summary>
        /// The main image path is a string here, while img_src inside SkyShopAPIItemValues is an
        /// object member, so the two are read differently.
        /// </summary>
        private string prod_img_srcField;
        
        private object prod_img_allegroField;
        
        /// <summary>
        /// prod_override_by_stock and prod_ship_time are object members, and
        /// SkyShopAPIProd_stock.overrideByStock is a separate object; no code here ties them
        /// together.
        /// </summary>
        private object prod_override_by_stockField;
        
        private object prod_ship_timeField;
        
        private byte prod_tax_valueField;
        
        /// <summary>
        /// The bool members accept "true", "false", "1" and "0"; text such as "yes" throws during
        /// deserialization. A missing element leaves false.
        /// </summary>
        private bool prod_not_idField;
        
        private bool prod_promo_onField;
        
        /// <summary>
        /// The promotion window is typed unevenly: the start and end_before values are raw strings,
        /// while prod_promo_end is a byte, so a date-like text in prod_promo_end fails the read,
        /// but the same text in the other two passes.
        /// </summary>
        private string prod_promo_startField;
        
        private string prod_promo_end_beforeField;
        
        private byte prod_promo_endField;
        
        /// <summary>
        /// The promotion price is a decimal read with the same rules as prod_price, and no code
        /// here checks it against prod_promo_on.
        /// </summary>
        private decimal prod_promo_priceField;
        
        /// <summary>
        /// This string is a different member from the object prod_ship_time; both are read
        /// independently, and nothing here picks one over the other.
        /// </summary>
        private string prod_shipping_timeField;
        
        private object prod_statusField;
        
        private bool prod_hasPromotionStatusField;
        
        /// <summary>
        /// real_min_order_amount is kept apart from prod_min_order_amount; both are bytes, and no
        /// code here derives one from the other.
        /// </summary>
        private byte real_min_order_amountField;
        
        /// <summary>
        /// This field holds the option items filled through the wrapped-array layout declared on
        /// the prod_options property.
        /// </summary>
        private SkyShopAPIItem[] prod_optionsField;
        
        /// <summary>
        /// These three counts repeat the shape of SkyShopAPIOptSubProductsStats but are separate
        /// elements; nothing here keeps them equal to that object or to the length of prod_options.
        /// </summary>
        private byte opt_info_countField;
        
        private byte opt_choose_countField;
        
        private byte opt_text_countField;
        
        private bool optHasChangePriceField;
        
        /// <summary>
        /// This field stays null when the optSubProductsStats element is absent; a present element
        /// creates the object even if it is empty, leaving all its counts at 0.
        /// </summary>
        private SkyShopAPIOptSubProductsStats optSubProductsStatsField;
        
        private bool prod_can_buyField;
        
        /// <summary>
        /// prod_images is a single object, not an array, so the type holds one image entry; the min
        /// and max in prod_images_ratio are a separate object.
        /// </summary>
        private SkyShopAPIProd_images prod_imagesField;
        
        private SkyShopAPIProd_images_ratio prod_images_ratioField;
        
        /// <summary>
        /// Both discount members are unsigned bytes, so a negative value such as "-10" fails the
        /// read, and so does any fraction.
        /// </summary>
        private byte prod_discount_perField;
        
        private byte prod_discountField;
        
        /// <summary>
        /// This field stays null when prod_stock is absent, so callers must check it before reading
        /// its arrays.
        /// </summary>
        private SkyShopAPIProd_stock prod_stockField;
        
        private object prod_groups_relField;
        
        /// <summary>
        /// cats_data holds one category object, not a list; its path array carries the chain of
        /// ids.
        /// </summary>
        private SkyShopAPICats_data cats_dataField;
        
        /// <summary>
        /// Every property below follows this pattern: the setter stores the value and the getter
        /// returns it, with no checks, copying or events. XmlSerializer fills the fields through
        /// these setters, and on output it writes value-type members even when they are 0, while
        /// null string and object members are left out.
        /// </summary>
        public byte response_code {
            get {
                return this.response_codeField;
            }
            set {
                this.response_codeField = value;
            }
        }
        
        public byte prod_cats {
            get {
                return this.prod_catsField;
            }
            set {
                this.prod_catsField = value;
            }
        }
        
        public ushort prod_id {
            get {
                return this.prod_idField;
            }
            set {
                this.prod_idField = value;
            }
        }
        
        public object prod_desc {
            get {
                return this.prod_descField;
            }
            set {
                this.prod_descField = value;
            }
        }
        
        public string prod_desclong {
            get {
                return this.prod_desclongField;
            }
            set {
                this.prod_desclongField = value;
            }
        }
        
        public byte prod_hidden {
            get {
                return this.prod_hiddenField;
            }
            set {
                this.prod_hiddenField = value;
            }
        }
        
        public byte prod_search_hidden {
            get {
                return this.prod_search_hiddenField;
            }
            set {
                this.prod_search_hiddenField = value;
            }
        }
        
        public byte prod_amount {
            get {
                return this.prod_amountField;
            }
            set {
                this.prod_amountField = value;
            }
        }
        
        public string prod_amount_none {
            get {
                return this.prod_amount_noneField;
            }
            set {
                this.prod_amount_noneField = value;
            }
        }
        
        public byte prod_amount_precision {
            get {
                return this.prod_amount_precisionField;
            }
            set {
                this.prod_amount_precisionField = value;
            }
        }
        
        public byte prod_min_order_amount {
            get {
                return this.prod_min_order_amountField;
            }
            set {
                this.prod_min_order_amountField = value;
            }
        }
        
        public byte prod_boxamount {
            get {
                return this.prod_boxamountField;
            }
            set {
                this.prod_boxamountField = value;
            }
        }
        
        public decimal prod_buy_price {
            get {
                return this.prod_buy_priceField;
            }
            set {
                this.prod_buy_priceField = value;
            }
        }
        
        public object prod_ship_days {
            get {
                return this.prod_ship_daysField;
            }
            set {
                this.prod_ship_daysField = value;
            }
        }
        
        public object prod_name_auctions {
            get {
                return this.prod_name_auctionsField;
            }
            set {
                this.prod_name_auctionsField = value;
            }
        }
        
        public string prod_type {
            get {
                return this.prod_typeField;
            }
            set {
                this.prod_typeField = value;
            }
        }
        
        public ushort prod_symbol {
            get {
                return this.prod_symbolField;
            }
            set {
                this.prod_symbolField = value;
            }
        }
        
        public object prod_gtu {
            get {
                return this.prod_gtuField;
            }
            set {
                this.prod_gtuField = value;
            }
        }
        
        public string prod_symbol_int {
            get {
                return this.prod_symbol_intField;
            }
            set {
                this.prod_symbol_intField = value;
            }
        }
        
        public byte prod_weight {
            get {
                return this.prod_weightField;
            }
            set {
                this.prod_weightField = value;
            }
        }
        
        public ulong prod_ean {
            get {
                return this.prod_eanField;
            }
            set {
                this.prod_eanField = value;
            }
        }
        
        public object prod_isbn {
            get {
                return this.prod_isbnField;
            }
            set {
                this.prod_isbnField = value;
            }
        }
        
        public string prod_added {
            get {
                return this.prod_addedField;
            }
            set {
                this.prod_addedField = value;
            }
        }
        
        public object prod_barcode {
            get {
                return this.prod_barcodeField;
            }
            set {
                this.prod_barcodeField = value;
            }
        }
        
        public object prod_pkwiu {
            get {
                return this.prod_pkwiuField;
            }
            set {
                this.prod_pkwiuField = value;
            }
        }
        
        public object prod_seotitle {
            get {
                return this.prod_seotitleField;
            }
            set {
                this.prod_seotitleField = value;
            }
        }
        
        public object prod_seodesc {
            get {
                return this.prod_seodescField;
            }
            set {
                this.prod_seodescField = value;
            }
        }
        
        public object prod_info1 {
            get {
                return this.prod_info1Field;
            }
            set {
                this.prod_info1Field = value;
            }
        }
        
        public object prod_info2 {
            get {
                return this.prod_info2Field;
            }
            set {
                this.prod_info2Field = value;
            }
        }
        
        public object prod_info3 {
            get {
                return this.prod_info3Field;
            }
            set {
                this.prod_info3Field = value;
            }
        }
        
        public object prod_info4 {
            get {
                return this.prod_info4Field;
            }
            set {
                this.prod_info4Field = value;
            }
        }
        
        public object prod_info5 {
            get {
                return this.prod_info5Field;
            }
            set {
                this.prod_info5Field = value;
            }
        }
        
        public object prod_sales {
            get {
                return this.prod_salesField;
            }
            set {
                this.prod_salesField = value;
            }
        }
        
        public byte prod_producer {
            get {
                return this.prod_producerField;
            }
            set {
                this.prod_producerField = value;
            }
        }
        
        public decimal prod_img_ratio {
            get {
                return this.prod_img_ratioField;
            }
            set {
                this.prod_img_ratioField = value;
            }
        }
        
        public string prd_name {
            get {
                return this.prd_nameField;
            }
            set {
                this.prd_nameField = value;
            }
        }
        
        public string prd_logo {
            get {
                return this.prd_logoField;
            }
            set {
                this.prd_logoField = value;
            }
        }
        
        public object prd_link {
            get {
                return this.prd_linkField;
            }
            set {
                this.prd_linkField = value;
            }
        }
        
        public object prd_link_text {
            get {
                return this.prd_link_textField;
            }
            set {
                this.prd_link_textField = value;
            }
        }
        
        public byte prod_tax_id {
            get {
                return this.prod_tax_idField;
            }
            set {
                this.prod_tax_idField = value;
            }
        }
        
        public string prod_variant_header {
            get {
                return this.prod_variant_headerField;
            }
            set {
                this.prod_variant_headerField = value;
            }
        }
        
        public object prd_alt_text {
            get {
                return this.prd_alt_textField;
            }
            set {
                this.prd_alt_textField = value;
            }
        }
        
        public byte prod_has_unit_price {
            get {
                return this.prod_has_unit_priceField;
            }
            set {
                this.prod_has_unit_priceField = value;
            }
        }
        
        public decimal prod_unit_price_factor {
            get {
                return this.prod_unit_price_factorField;
            }
            set {
                this.prod_unit_price_factorField = value;
            }
        }
        
        public object prod_unit_price_base_unit {
            get {
                return this.prod_unit_price_base_unitField;
            }
            set {
                this.prod_unit_price_base_unitField = value;
            }
        }
        
        public string prod_name {
            get {
                return this.prod_nameField;
            }
            set {
                this.prod_nameField = value;
            }
        }
        
        public object prod_dimensions {
            get {
                return this.prod_dimensionsField;
            }
            set {
                this.prod_dimensionsField = value;
            }
        }
        
        public string prod_name_raw {
            get {
                return this.prod_name_rawField;
            }
            set {
                this.prod_name_rawField = value;
            }
        }
        
        public object prod_keywords {
            get {
                return this.prod_keywordsField;
            }
            set {
                this.prod_keywordsField = value;
            }
        }
        
        public object prod_canonical {
            get {
                return this.prod_canonicalField;
            }
            set {
                this.prod_canonicalField = value;
            }
        }
        
        public byte prod_noindex {
            get {
                return this.prod_noindexField;
            }
            set {
                this.prod_noindexField = value;
            }
        }
        
        public object prod_allegro_earn {
            get {
                return this.prod_allegro_earnField;
            }
            set {
                this.prod_allegro_earnField = value;
            }
        }
        
        public byte prd_id {
            get {
                return this.prd_idField;
            }
            set {
                this.prd_idField = value;
            }
        }
        
        public byte prod_availability_status_id {
            get {
                return this.prod_availability_status_idField;
            }
            set {
                this.prod_availability_status_idField = value;
            }
        }
        
        public object prod_allegro_template {
            get {
                return this.prod_allegro_templateField;
            }
            set {
                this.prod_allegro_templateField = value;
            }
        }
        
        public string prod_unit {
            get {
                return this.prod_unitField;
            }
            set {
                this.prod_unitField = value;
            }
        }
        
        public byte prod_boxrestrict {
            get {
                return this.prod_boxrestrictField;
            }
            set {
                this.prod_boxrestrictField = value;
            }
        }
        
        public decimal prod_price {
            get {
                return this.prod_priceField;
            }
            set {
                this.prod_priceField = value;
            }
        }
        
        public object prod_oldprice {
            get {
                return this.prod_oldpriceField;
            }
            set {
                this.prod_oldpriceField = value;
            }
        }
        
        public decimal prod_prev_price {
            get {
                return this.prod_prev_priceField;
            }
            set {
                this.prod_prev_priceField = value;
            }
        }
        
        public string prod_currency {
            get {
                return this.prod_currencyField;
            }
            set {
                this.prod_currencyField = value;
            }
        }
        
        public string prod_img_src {
            get {
                return this.prod_img_srcField;
            }
            set {
                this.prod_img_srcField = value;
            }
        }
        
        public object prod_img_allegro {
            get {
                return this.prod_img_allegroField;
            }
            set {
                this.prod_img_allegroField = value;
            }
        }
        
        public object prod_override_by_stock {
            get {
                return this.prod_override_by_stockField;
            }
            set {
                this.prod_override_by_stockField = value;
            }
        }
        
        public object prod_ship_time {
            get {
                return this.prod_ship_timeField;
            }
            set {
                this.prod_ship_timeField = value;
            }
        }
        
        public byte prod_tax_value {
            get {
                return this.prod_tax_valueField;
            }
            set {
                this.prod_tax_valueField = value;
            }
        }
        
        public bool prod_not_id {
            get {
                return this.prod_not_idField;
            }
            set {
                this.prod_not_idField = value;
            }
        }
        
        public bool prod_promo_on {
            get {
                return this.prod_promo_onField;
            }
            set {
                this.prod_promo_onField = value;
            }
        }
        
        public string prod_promo_start {
            get {
                return this.prod_promo_startField;
            }
            set {
                this.prod_promo_startField = value;
            }
        }
        
        public string prod_promo_end_before {
            get {
                return this.prod_promo_end_beforeField;
            }
            set {
                this.prod_promo_end_beforeField = value;
            }
        }
        
        public byte prod_promo_end {
            get {
                return this.prod_promo_endField;
            }
            set {
                this.prod_promo_endField = value;
            }
        }
        
        public decimal prod_promo_price {
            get {
                return this.prod_promo_priceField;
            }
            set {
                this.prod_promo_priceField = value;
            }
        }
        
        public string prod_shipping_time {
            get {
                return this.prod_shipping_timeField;
            }
            set {
                this.prod_shipping_timeField = value;
            }
        }
        
        public object prod_status {
            get {
                return this.prod_statusField;
            }
            set {
                this.prod_statusField = value;
            }
        }
        
        public bool prod_hasPromotionStatus {
            get {
                return this.prod_hasPromotionStatusField;
            }
            set {
                this.prod_hasPromotionStatusField = value;
            }
        }
        
        public byte real_min_order_amount {
            get {
                return this.real_min_order_amountField;
            }
            set {
                this.real_min_order_amountField = value;
            }
        }
        
        /// <summary>
        /// XmlArrayItem gives the wrapped layout: a prod_options element whose item children each
        /// become one SkyShopAPIItem in document order, so two item children give a two-element
        /// array. When the wrapper is absent the property stays null; an empty wrapper gives a
        /// zero-length array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public SkyShopAPIItem[] prod_options {
            get {
                return this.prod_optionsField;
            }
            // The array reference is stored as given, so later changes to that array by the caller
            // show through this property.
            set {
                this.prod_optionsField = value;
            }
        }
        
        public byte opt_info_count {
            get {
                return this.opt_info_countField;
            }
            set {
                this.opt_info_countField = value;
            }
        }
        
        public byte opt_choose_count {
            get {
                return this.opt_choose_countField;
            }
            set {
                this.opt_choose_countField = value;
            }
        }
        
        public byte opt_text_count {
            get {
                return this.opt_text_countField;
            }
            set {
                this.opt_text_countField = value;
            }
        }
        
        public bool optHasChangePrice {
            get {
                return this.optHasChangePriceField;
            }
            set {
                this.optHasChangePriceField = value;
            }
        }
        
        public SkyShopAPIOptSubProductsStats optSubProductsStats {
            get {
                return this.optSubProductsStatsField;
            }
            set {
                this.optSubProductsStatsField = value;
            }
        }
        
        public bool prod_can_buy {
            get {
                return this.prod_can_buyField;
            }
            set {
                this.prod_can_buyField = value;
            }
        }
        
        public SkyShopAPIProd_images prod_images {
            get {
                return this.prod_imagesField;
            }
            set {
                this.prod_imagesField = value;
            }
        }
        
        public SkyShopAPIProd_images_ratio prod_images_ratio {
            get {
                return this.prod_images_ratioField;
            }
            set {
                this.prod_images_ratioField = value;
            }
        }
        
        public byte prod_discount_per {
            get {
                return this.prod_discount_perField;
            }
            set {
                this.prod_discount_perField = value;
            }
        }
        
        public byte prod_discount {
            get {
                return this.prod_discountField;
            }
            set {
                this.prod_discountField = value;
            }
        }
        
        public SkyShopAPIProd_stock prod_stock {
            get {
                return this.prod_stockField;
            }
            set {
                this.prod_stockField = value;
            }
        }
        
        public object prod_groups_rel {
            get {
                return this.prod_groups_relField;
            }
            set {
                this.prod_groups_relField = value;
            }
        }
        
        public SkyShopAPICats_data cats_data {
            get {
                return this.cats_dataField;
            }
            set {
                this.cats_dataField = value;
            }
        }
    }
    
    /// <summary>
    /// This class is never a document root; it appears only as an item inside prod_options, and its
    /// element name comes from that attribute rather than from the class name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SkyShopAPIItem {
        
        /// <summary>
        /// The item id is a ushort, limited to 65535.
        /// </summary>
        private ushort idField;
        
        /// <summary>
        /// search, search_join, mainsearch, showinlist, present and manual are strings, unlike the
        /// byte flags on the root, so any text is accepted and nothing is converted; code comparing
        /// them must compare text.
        /// </summary>
        private string searchField;
        
        private string search_joinField;
        
        private string mainsearchField;
        
        private string showinlistField;
        
        private string presentField;
        
        private string manualField;
        
        /// <summary>
        /// img_width, length and order are bytes: an img_width of 300 exceeds 255 and fails the
        /// whole product read, not just this item.
        /// </summary>
        private byte img_widthField;
        
        private byte lengthField;
        
        private byte orderField;
        
        /// <summary>
        /// name, name_orig and name_pl are three independent strings; none is filled from another
        /// when missing.
        /// </summary>
        private string nameField;
        
        private string name_origField;
        
        /// <summary>
        /// required stays text, so its values are kept exactly as sent rather than parsed as bools.
        /// </summary>
        private string requiredField;
        
        private byte sizeField;
        
        private string typeField;
        
        /// <summary>
        /// num and count are bytes with no link to the length of values or to the counts on the
        /// root.
        /// </summary>
        private byte numField;
        
        private byte countField;
        
        /// <summary>
        /// images is a real bool here, so only true, false, 1 or 0 parse.
        /// </summary>
        private bool imagesField;
        
        /// <summary>
        /// values is a single SkyShopAPIItemValues, not a collection, so each item holds one values
        /// object.
        /// </summary>
        private SkyShopAPIItemValues valuesField;
        
        private string name_plField;
        
        public ushort id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string search {
            get {
                return this.searchField;
            }
            set {
                this.searchField = value;
            }
        }
        
        public string search_join {
            get {
                return this.search_joinField;
            }
            set {
                this.search_joinField = value;
            }
        }
        
        public string mainsearch {
            get {
                return this.mainsearchField;
            }
            set {
                this.mainsearchField = value;
            }
        }
        
        public string showinlist {
            get {
                return this.showinlistField;
            }
            set {
                this.showinlistField = value;
            }
        }
        
        public string present {
            get {
                return this.presentField;
            }
            set {
                this.presentField = value;
            }
        }
        
        public string manual {
            get {
                return this.manualField;
            }
            set {
                this.manualField = value;
            }
        }
        
        public byte img_width {
            get {
                return this.img_widthField;
            }
            set {
                this.img_widthField = value;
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
        
        public byte order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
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
        
        public string name_orig {
            get {
                return this.name_origField;
            }
            set {
                this.name_origField = value;
            }
        }
        
        public string required {
            get {
                return this.requiredField;
            }
            set {
                this.requiredField = value;
            }
        }
        
        public byte size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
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
        
        public byte num {
            get {
                return this.numField;
            }
            set {
                this.numField = value;
            }
        }
        
        public byte count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public bool images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
        
        public SkyShopAPIItemValues values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
        
        public string name_pl {
            get {
                return this.name_plField;
            }
            set {
                this.name_plField = value;
            }
        }
    }
    
    /// <summary>
    /// This class holds the content of one values element inside an option item.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SkyShopAPIItemValues {
        
        /// <summary>
        /// The ids here (id, op_id, prod_id, ov_id) are ushorts, limited to 65535. No code here
        /// checks that op_id matches the owning item id or that prod_id matches the root prod_id.
        /// </summary>
        private ushort idField;
        
        private ushort op_idField;
        
        private byte orderField;
        
        /// <summary>
        /// remote_id is text, so ids with letters or leading zeros survive unchanged, unlike the
        /// numeric ids.
        /// </summary>
        private string remote_idField;
        
        private string nameField;
        
        /// <summary>
        /// img_src is an object member here, while the root prod_img_src is a string; an empty
        /// element arrives here without error.
        /// </summary>
        private object img_srcField;
        
        private string colorField;
        
        private object shipField;
        
        private object ship_sh_groupField;
        
        private string name_origField;
        
        private string manualField;
        
        private ushort prod_idField;
        
        private ushort ov_idField;
        
        /// <summary>
        /// change_weight and change_price are unsigned bytes, so a negative change such as "-5" or
        /// a fractional one such as "2.50" makes deserialization throw; set_price and
        /// change_price_no_dis follow the same rule.
        /// </summary>
        private byte change_weightField;
        
        private byte change_priceField;
        
        /// <summary>
        /// This currency is free text, and nothing here compares it with prod_currency on the root.
        /// </summary>
        private string currencyField;
        
        private object rel_img_idField;
        
        private byte set_priceField;
        
        /// <summary>
        /// first is a bool and uses XML boolean parsing.
        /// </summary>
        private bool firstField;
        
        /// <summary>
        /// image, selected, rel_img_id, ship and ship_sh_group are object members; each holds
        /// untyped content and is null when its element is absent.
        /// </summary>
        private object imageField;
        
        private object selectedField;
        
        private byte change_price_no_disField;
        
        /// <summary>
        /// change_price_f and change_price_f_no_dis are object members, so unlike the byte
        /// change_price they accept decimals or empty content without failing, but arrive untyped.
        /// </summary>
        private object change_price_fField;
        
        private object change_price_f_no_disField;
        
        private string name_plField;
        
        public ushort id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public ushort op_id {
            get {
                return this.op_idField;
            }
            set {
                this.op_idField = value;
            }
        }
        
        public byte order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        public string remote_id {
            get {
                return this.remote_idField;
            }
            set {
                this.remote_idField = value;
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
        
        public object img_src {
            get {
                return this.img_srcField;
            }
            set {
                this.img_srcField = value;
            }
        }
        
        public string color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        public object ship {
            get {
                return this.shipField;
            }
            set {
                this.shipField = value;
            }
        }
        
        public object ship_sh_group {
            get {
                return this.ship_sh_groupField;
            }
            set {
                this.ship_sh_groupField = value;
            }
        }
        
        public string name_orig {
            get {
                return this.name_origField;
            }
            set {
                this.name_origField = value;
            }
        }
        
        public string manual {
            get {
                return this.manualField;
            }
            set {
                this.manualField = value;
            }
        }
        
        public ushort prod_id {
            get {
                return this.prod_idField;
            }
            set {
                this.prod_idField = value;
            }
        }
        
        public ushort ov_id {
            get {
                return this.ov_idField;
            }
            set {
                this.ov_idField = value;
            }
        }
        
        public byte change_weight {
            get {
                return this.change_weightField;
            }
            set {
                this.change_weightField = value;
            }
        }
        
        public byte change_price {
            get {
                return this.change_priceField;
            }
            set {
                this.change_priceField = value;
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
        
        public object rel_img_id {
            get {
                return this.rel_img_idField;
            }
            set {
                this.rel_img_idField = value;
            }
        }
        
        public byte set_price {
            get {
                return this.set_priceField;
            }
            set {
                this.set_priceField = value;
            }
        }
        
        public bool first {
            get {
                return this.firstField;
            }
            set {
                this.firstField = value;
            }
        }
        
        public object image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        public object selected {
            get {
                return this.selectedField;
            }
            set {
                this.selectedField = value;
            }
        }
        
        public byte change_price_no_dis {
            get {
                return this.change_price_no_disField;
            }
            set {
                this.change_price_no_disField = value;
            }
        }
        
        public object change_price_f {
            get {
                return this.change_price_fField;
            }
            set {
                this.change_price_fField = value;
            }
        }
        
        public object change_price_f_no_dis {
            get {
                return this.change_price_f_no_disField;
            }
            set {
                this.change_price_f_no_disField = value;
            }
        }
        
        public string name_pl {
            get {
                return this.name_plField;
            }
            set {
                this.name_plField = value;
            }
        }
    }
    
    /// <summary>
    /// This class holds three counts read from the optSubProductsStats element. Element names match
    /// the property names exactly and are case-sensitive, so a child named choosecount is ignored
    /// as unknown and chooseCount stays 0.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SkyShopAPIOptSubProductsStats {
        
        private byte chooseCountField;
        
        private byte infoCountField;
        
        private byte textCountField;
        
        /// <summary>
        /// Each count is a byte; a value over 255 fails the read.
        /// </summary>
        public byte chooseCount {
            get {
                return this.chooseCountField;
            }
            set {
                this.chooseCountField = value;
            }
        }
        
        public byte infoCount {
            get {
                return this.infoCountField;
            }
            set {
                this.infoCountField = value;
            }
        }
        
        public byte textCount {
            get {
                return this.textCountField;
            }
            set {
                this.textCountField = value;
            }
        }
    }
    
    /// <summary>
    /// This class describes the single prod_images entry. Unknown child elements are ignored by
    /// default, so if several image entries were sent as children, only the members named here
    /// would be filled.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SkyShopAPIProd_images {
        
        /// <summary>
        /// src, label, hidden and from_wh are kept as text; hidden is a string here, not the byte
        /// used for prod_hidden on the root.
        /// </summary>
        private string srcField;
        
        private string labelField;
        
        /// <summary>
        /// ratio is a decimal with a period separator; "1.5" parses and "1,5" fails.
        /// </summary>
        private decimal ratioField;
        
        /// <summary>
        /// num is a byte, so image positions above 255 fail the read.
        /// </summary>
        private byte numField;
        
        private string hiddenField;
        
        private string from_whField;
        
        /// <summary>
        /// The image id is a uint, so it holds up to 4294967295: a value like 5000000 fits here
        /// even though the same number would overflow the ushort prod_id.
        /// </summary>
        private uint idField;
        
        public string src {
            get {
                return this.srcField;
            }
            set {
                this.srcField = value;
            }
        }
        
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        public decimal ratio {
            get {
                return this.ratioField;
            }
            set {
                this.ratioField = value;
            }
        }
        
        public byte num {
            get {
                return this.numField;
            }
            set {
                this.numField = value;
            }
        }
        
        public string hidden {
            get {
                return this.hiddenField;
            }
            set {
                this.hiddenField = value;
            }
        }
        
        public string from_wh {
            get {
                return this.from_whField;
            }
            set {
                this.from_whField = value;
            }
        }
        
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <summary>
    /// This class holds the two bounds of prod_images_ratio as decimals; nothing here enforces min
    /// not exceeding max.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SkyShopAPIProd_images_ratio {
        
        private decimal maxField;
        
        private decimal minField;
        
        public decimal max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
            }
        }
        
        public decimal min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
            }
        }
    }
    
    /// <summary>
    /// The stock section pairs an untyped overrideByStock with two unwrapped arrays; their lengths
    /// are not tied to each other.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SkyShopAPIProd_stock {
        
        private object overrideByStockField;
        
        private string[] stocks_namesField;
        
        private object[] stocksField;
        
        /// <summary>
        /// overrideByStock is untyped and separate from the root prod_override_by_stock.
        /// </summary>
        public object overrideByStock {
            get {
                return this.overrideByStockField;
            }
            set {
                this.overrideByStockField = value;
            }
        }
        
        /// <summary>
        /// XmlElement on an array means no wrapper element: each stocks_names element directly
        /// under prod_stock becomes one entry, in document order. For example, two such elements
        /// give a two-entry array, and none leaves the property null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("stocks_names")]
        public string[] stocks_names {
            get {
                return this.stocks_namesField;
            }
            set {
                this.stocks_namesField = value;
            }
        }
        
        /// <summary>
        /// stocks uses the same repeated-element layout, but each entry is untyped, so entries with
        /// child content arrive as node arrays, not numbers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("stocks")]
        public object[] stocks {
            get {
                return this.stocksField;
            }
            set {
                this.stocksField = value;
            }
        }
    }
    
    /// <summary>
    /// This class holds the category data of the record; one instance is read from cats_data.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SkyShopAPICats_data {
        
        /// <summary>
        /// cat_url and cat_name are raw strings; cat_desc, cat_img and cat_icon are object members
        /// and may be empty without error.
        /// </summary>
        private string cat_urlField;
        
        private string cat_nameField;
        
        private object cat_descField;
        
        private object cat_imgField;
        
        private object cat_iconField;
        
        /// <summary>
        /// cat_order is a byte, so orders above 255 fail the read.
        /// </summary>
        private byte cat_orderField;
        
        /// <summary>
        /// cat_prod_showall and cat_hidden stay text and are not parsed as flags.
        /// </summary>
        private string cat_prod_showallField;
        
        /// <summary>
        /// cat_products_count is a byte, so a category reporting 256 or more products overflows and
        /// makes deserialization throw.
        /// </summary>
        private byte cat_products_countField;
        
        private string cat_hiddenField;
        
        /// <summary>
        /// cat_parent_id is a byte, while the ids in path are ushorts, so a parent id above 255
        /// fails even when the same id would fit in path.
        /// </summary>
        private byte cat_parent_idField;
        
        /// <summary>
        /// The ids in path are kept as ushort values, each limited to 65535.
        /// </summary>
        private ushort[] pathField;
        
        /// <summary>
        /// pathnames is one string kept as sent; it is not split to line up with the path array.
        /// </summary>
        private string pathnamesField;
        
        public string cat_url {
            get {
                return this.cat_urlField;
            }
            set {
                this.cat_urlField = value;
            }
        }
        
        public string cat_name {
            get {
                return this.cat_nameField;
            }
            set {
                this.cat_nameField = value;
            }
        }
        
        public object cat_desc {
            get {
                return this.cat_descField;
            }
            set {
                this.cat_descField = value;
            }
        }
        
        public object cat_img {
            get {
                return this.cat_imgField;
            }
            set {
                this.cat_imgField = value;
            }
        }
        
        public object cat_icon {
            get {
                return this.cat_iconField;
            }
            set {
                this.cat_iconField = value;
            }
        }
        
        public byte cat_order {
            get {
                return this.cat_orderField;
            }
            set {
                this.cat_orderField = value;
            }
        }
        
        public string cat_prod_showall {
            get {
                return this.cat_prod_showallField;
            }
            set {
                this.cat_prod_showallField = value;
            }
        }
        
        public byte cat_products_count {
            get {
                return this.cat_products_countField;
            }
            set {
                this.cat_products_countField = value;
            }
        }
        
        public string cat_hidden {
            get {
                return this.cat_hiddenField;
            }
            set {
                this.cat_hiddenField = value;
            }
        }
        
        public byte cat_parent_id {
            get {
                return this.cat_parent_idField;
            }
            set {
                this.cat_parent_idField = value;
            }
        }
        
        /// <summary>
        /// Unwrapped layout: each path element directly under cats_data adds one ushort in document
        /// order, so path elements holding 3 then 17 give the array {3, 17}. A non-numeric path
        /// entry fails the whole read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("path")]
        public ushort[] path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        public string pathnames {
            get {
                return this.pathnamesField;
            }
            set {
                this.pathnamesField = value;
            }
        }
    }
}
