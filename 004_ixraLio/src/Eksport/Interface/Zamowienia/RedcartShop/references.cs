/*
 * Defines data shapes that mirror external responses: a small RedcartShop holder of orders_id and
 * max_realization_time string pairs, and, in separate SkyShopNS namespaces,
 * XmlSerializer-annotated classes for payment, shipment, order and attribute responses. Each
 * SkyShop response has a SkyShopAPI root with an integer response_code and repeated child elements
 * that bind to arrays. The same class names are reused in every namespace, so the namespace a
 * caller imports decides which shape a document is read into. Binding matches elements to public
 * property names exactly and fills the private fields through the setters. Nothing here validates,
 * converts or relates values; that is left to the code that reads these objects.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.RedcartShop
{
    /// <summary>
    /// Has no serialization attributes, so any name-based binder must find a member spelled exactly
    /// dates; renaming the property leaves it at its default of null.
    /// </summary>
    public class MaxDateRealization
    {
        /// <summary>
        /// May be null when the source has no dates member, or empty when the list is present but
        /// has no entries, so callers iterating it should handle both cases.
        /// </summary>
        public Date[] dates { get; set; }
    }

    /// <summary>
    /// Each entry keeps both values as raw text, so no number or time parsing happens at binding
    /// time and malformed values pass through unchanged until a caller converts them.
    /// </summary>
    public class Date
    {
        /// <summary>
        /// A string rather than a number, so identifiers with leading zeros or non-digit characters
        /// survive unchanged, and comparing against integer ids needs an explicit conversion.
        /// </summary>
        public string orders_id { get; set; }
        /// <summary>
        /// Held as text in whatever format the source sends; the class imposes no format, time zone
        /// or range, so the caller's own parse decides what counts as valid.
        /// </summary>
        public string max_realization_time { get; set; }
    }

}
namespace ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.PaymentsDefinition
{

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class SkyShopAPI
    {

        /// <summary>
        /// Root of the payments response: XmlRoot with an empty namespace means the document
        /// element must be an unqualified SkyShopAPI element. The private fields are only storage,
        /// because XmlSerializer reads and writes through the public properties.
        /// </summary>
        private int response_codeField;

        /// <summary>
        /// Each repeated item element directly under the root becomes one entry here. The array may
        /// be null when the response carries no item elements, so callers should check for null
        /// before looping.
        /// </summary>
        private SkyShopAPIItem[] itemField;

        /// <summary>
        /// Text that is not a valid integer, including an empty element, makes deserialization of
        /// the whole document fail rather than yielding zero, while a missing element leaves the
        /// default 0.
        /// </summary>
        public int response_code
        {
            get
            {
                return this.response_codeField;
            }
            set
            {
                this.response_codeField = value;
            }
        }

        /// <summary>
        /// XmlElement with the name item makes the entries flat siblings with no wrapper element;
        /// changing this name, or switching to XmlArray, changes the XML layout that is expected
        /// and written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public SkyShopAPIItem[] item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class SkyShopAPIItem
    {

        /// <summary>
        /// Starts one payment entry: each property binds to a child element of item with the same
        /// case-sensitive name. XmlSerializer skips elements the class does not declare, so extra
        /// fields in a response do not break reading, but their data is dropped.
        /// </summary>
        private int pay_idField;

        private int pay_orderField;

        private string pay_countriesField;

        private string pay_onlineField;

        private string pay_activeField;

        private string pay_testField;

        /// <summary>
        /// This member and the other object-typed members up to pay_url have no declared content
        /// type, so XmlSerializer fills them with an array of XML nodes rather than a plain string;
        /// reading their text means inspecting those nodes.
        /// </summary>
        private object pay_identField;

        private object pay_loginField;

        private object pay_passwordField;

        private object pay_keyField;

        private object pay_key_2Field;

        private object pay_key_3Field;

        private object pay_urlField;

        private string pay_methodsField;

        /// <summary>
        /// Parsed with culture-invariant XML rules: 2.50 reads as 2.50m while 2,50 makes
        /// deserialization fail. A missing element leaves 0, which cannot be told apart from an
        /// explicit zero.
        /// </summary>
        private decimal pay_overheadField;

        private string pay_name_plField;

        private string pay_desc_plField;

        private string pay_installment_calculatorField;

        /// <summary>
        /// An integer key, so unlike the text members below it must be numeric in the XML, or the
        /// whole document fails to load.
        /// </summary>
        public int pay_id
        {
            get
            {
                return this.pay_idField;
            }
            set
            {
                this.pay_idField = value;
            }
        }

        /// <summary>
        /// Declared int, so only whole numbers bind; a value such as 1.0 fails parsing instead of
        /// being rounded or truncated.
        /// </summary>
        public int pay_order
        {
            get
            {
                return this.pay_orderField;
            }
            set
            {
                this.pay_orderField = value;
            }
        }

        /// <summary>
        /// Kept as one raw string; any list structure inside it is not split here, so callers must
        /// parse it themselves.
        /// </summary>
        public string pay_countries
        {
            get
            {
                return this.pay_countriesField;
            }
            set
            {
                this.pay_countriesField = value;
            }
        }

        /// <summary>
        /// This member, pay_active and pay_test are strings rather than bool, so any text the
        /// source sends binds without error; a bool member would accept only true, false, 1 or 0.
        /// </summary>
        public string pay_online
        {
            get
            {
                return this.pay_onlineField;
            }
            set
            {
                this.pay_onlineField = value;
            }
        }

        public string pay_active
        {
            get
            {
                return this.pay_activeField;
            }
            set
            {
                this.pay_activeField = value;
            }
        }

        public string pay_test
        {
            get
            {
                return this.pay_testField;
            }
            set
            {
                this.pay_testField = value;
            }
        }

        public object pay_ident
        {
            get
            {
                return this.pay_identField;
            }
            set
            {
                this.pay_identField = value;
            }
        }

        public object pay_login
        {
            get
            {
                return this.pay_loginField;
            }
            set
            {
                this.pay_loginField = value;
            }
        }

        public object pay_password
        {
            get
            {
                return this.pay_passwordField;
            }
            set
            {
                this.pay_passwordField = value;
            }
        }

        public object pay_key
        {
            get
            {
                return this.pay_keyField;
            }
            set
            {
                this.pay_keyField = value;
            }
        }

        public object pay_key_2
        {
            get
            {
                return this.pay_key_2Field;
            }
            set
            {
                this.pay_key_2Field = value;
            }
        }

        public object pay_key_3
        {
            get
            {
                return this.pay_key_3Field;
            }
            set
            {
                this.pay_key_3Field = value;
            }
        }

        public object pay_url
        {
            get
            {
                return this.pay_urlField;
            }
            set
            {
                this.pay_urlField = value;
            }
        }

        /// <summary>
        /// Raw text with no splitting or validation at binding time; any list or code format inside
        /// it is interpreted only by callers.
        /// </summary>
        public string pay_methods
        {
            get
            {
                return this.pay_methodsField;
            }
            set
            {
                this.pay_methodsField = value;
            }
        }

        public decimal pay_overhead
        {
            get
            {
                return this.pay_overheadField;
            }
            set
            {
                this.pay_overheadField = value;
            }
        }

        /// <summary>
        /// The _pl suffix is part of the element name, so this member and pay_desc_pl bind only to
        /// elements spelled exactly that way; elements with other suffixes are skipped as unknown.
        /// </summary>
        public string pay_name_pl
        {
            get
            {
                return this.pay_name_plField;
            }
            set
            {
                this.pay_name_plField = value;
            }
        }

        public string pay_desc_pl
        {
            get
            {
                return this.pay_desc_plField;
            }
            set
            {
                this.pay_desc_plField = value;
            }
        }

        /// <summary>
        /// Kept as a string, so any value the source sends for this element binds without
        /// conversion and without error.
        /// </summary>
        public string pay_installment_calculator
        {
            get
            {
                return this.pay_installment_calculatorField;
            }
            set
            {
                this.pay_installment_calculatorField = value;
            }
        }
    }


}
namespace ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.ShipmentsDefinition
{


    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SkyShopAPI {
        
        /// <summary>
        /// Has the same root layout as the payments response but is a separate type in its own
        /// namespace. Serializable affects only runtime formatters, not XmlSerializer, and
        /// DesignerCategory code stops the Visual Studio designer from opening the class. Code that
        /// uses several of these namespaces needs aliases or full names to tell the SkyShopAPI
        /// types apart.
        /// </summary>
        private int response_codeField;
        
        /// <summary>
        /// Collects every item element under the root as one shipment entry; it may be null when
        /// none are present.
        /// </summary>
        private SkyShopAPIItem[] itemField;
        
        /// <summary>
        /// Same contract as the other roots: the value must be a valid integer, and a missing
        /// element leaves 0.
        /// </summary>
        public int response_code {
            get {
                return this.response_codeField;
            }
            set {
                this.response_codeField = value;
            }
        }
        
        /// <summary>
        /// Entries are flat item siblings with no wrapper element, matching the layout of the other
        /// SkyShop roots.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public SkyShopAPIItem[] item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SkyShopAPIItem {
        
        /// <summary>
        /// Starts one shipment entry: each public property maps to a same-named child of item, and
        /// the private fields are storage only. Value-type members read 0 when their element is
        /// missing.
        /// </summary>
        private int sh_idField;
        
        private int sh_groupField;
        
        /// <summary>
        /// Integer only; fractional or empty text makes the whole document fail to load rather than
        /// defaulting.
        /// </summary>
        private int sh_orderField;
        
        private string sh_activeField;
        
        /// <summary>
        /// An invariant-culture decimal: 15.99 binds as 15.99m, a comma separator fails, and a
        /// missing element gives 0.
        /// </summary>
        private decimal sh_priceField;
        
        /// <summary>
        /// Kept as text, so it is not converted to a number or matched against anything at binding
        /// time.
        /// </summary>
        private string sh_tax_idField;
        
        /// <summary>
        /// This bound and sh_price_to are independent decimals; nothing here checks that the lower
        /// value is at most the upper, so a reversed range such as 100 to 50 passes through
        /// unchanged.
        /// </summary>
        private decimal sh_price_fromField;
        
        private decimal sh_price_toField;
        
        /// <summary>
        /// The weight bounds work like the price bounds: two unrelated decimals with no ordering
        /// check, and a missing element on either side reads as 0.
        /// </summary>
        private decimal sh_weight_fromField;
        
        private decimal sh_weight_toField;
        
        /// <summary>
        /// One raw string; any list inside it is not split or validated here.
        /// </summary>
        private string sh_countriesField;
        
        private string sh_pay_deliveryField;
        
        private string sh_personalField;
        
        private string sh_functionField;
        
        /// <summary>
        /// Object-typed, so on read it holds XML nodes rather than a string, like the object
        /// members of the payment entry.
        /// </summary>
        private object sh_relation_ovField;
        
        private string sh_require_addressField;
        
        private string sh_price_typeField;
        
        private string sh_name_plField;
        
        private string sh_desc_plField;
        
        private string sh_trace_linkField;
        
        public int sh_id {
            get {
                return this.sh_idField;
            }
            set {
                this.sh_idField = value;
            }
        }
        
        public int sh_group {
            get {
                return this.sh_groupField;
            }
            set {
                this.sh_groupField = value;
            }
        }
        
        public int sh_order {
            get {
                return this.sh_orderField;
            }
            set {
                this.sh_orderField = value;
            }
        }
        
        /// <summary>
        /// This and the other text markers of this entry, such as sh_pay_delivery, sh_personal and
        /// sh_require_address, are strings rather than bool, so any text binds without a parse
        /// error.
        /// </summary>
        public string sh_active {
            get {
                return this.sh_activeField;
            }
            set {
                this.sh_activeField = value;
            }
        }
        
        public decimal sh_price {
            get {
                return this.sh_priceField;
            }
            set {
                this.sh_priceField = value;
            }
        }
        
        public string sh_tax_id {
            get {
                return this.sh_tax_idField;
            }
            set {
                this.sh_tax_idField = value;
            }
        }
        
        public decimal sh_price_from {
            get {
                return this.sh_price_fromField;
            }
            set {
                this.sh_price_fromField = value;
            }
        }
        
        public decimal sh_price_to {
            get {
                return this.sh_price_toField;
            }
            set {
                this.sh_price_toField = value;
            }
        }
        
        public decimal sh_weight_from {
            get {
                return this.sh_weight_fromField;
            }
            set {
                this.sh_weight_fromField = value;
            }
        }
        
        public decimal sh_weight_to {
            get {
                return this.sh_weight_toField;
            }
            set {
                this.sh_weight_toField = value;
            }
        }
        
        public string sh_countries {
            get {
                return this.sh_countriesField;
            }
            set {
                this.sh_countriesField = value;
            }
        }
        
        public string sh_pay_delivery {
            get {
                return this.sh_pay_deliveryField;
            }
            set {
                this.sh_pay_deliveryField = value;
            }
        }
        
        public string sh_personal {
            get {
                return this.sh_personalField;
            }
            set {
                this.sh_personalField = value;
            }
        }
        
        /// <summary>
        /// Raw text; no lookup or dispatch based on this value happens in this class.
        /// </summary>
        public string sh_function {
            get {
                return this.sh_functionField;
            }
            set {
                this.sh_functionField = value;
            }
        }
        
        public object sh_relation_ov {
            get {
                return this.sh_relation_ovField;
            }
            set {
                this.sh_relation_ovField = value;
            }
        }
        
        public string sh_require_address {
            get {
                return this.sh_require_addressField;
            }
            set {
                this.sh_require_addressField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, so callers compare it as a string; no enum mapping happens at binding
        /// time.
        /// </summary>
        public string sh_price_type {
            get {
                return this.sh_price_typeField;
            }
            set {
                this.sh_price_typeField = value;
            }
        }
        
        public string sh_name_pl {
            get {
                return this.sh_name_plField;
            }
            set {
                this.sh_name_plField = value;
            }
        }
        
        public string sh_desc_pl {
            get {
                return this.sh_desc_plField;
            }
            set {
                this.sh_desc_plField = value;
            }
        }
        
        /// <summary>
        /// Stored as a plain string with no URL parsing or validation, so malformed values pass
        /// through unchanged.
        /// </summary>
        public string sh_trace_link {
            get {
                return this.sh_trace_linkField;
            }
            set {
                this.sh_trace_linkField = value;
            }
        }
    }


}
namespace ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.OrderDefinition
{

    /// <summary>
    /// A plain class with no serialization attributes. All three members are strings, so rate is
    /// not parsed here, and a caller converting it must choose a culture, since 4.30 and 4,30 parse
    /// differently under different cultures.
    /// </summary>
    public class XML_Order_Currency
    {
        public string equ { get; set; }
        public string sym { get; set; }
        public string rate { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class SkyShopAPI
    {

        /// <summary>
        /// Root of the order response, with the same layout as the other roots; each item element
        /// holds one order.
        /// </summary>
        private int response_codeField;

        /// <summary>
        /// May be null when the response contains no item elements, so check for null before
        /// iterating orders.
        /// </summary>
        private SkyShopAPIItem[] itemField;

        public int response_code
        {
            get
            {
                return this.response_codeField;
            }
            set
            {
                this.response_codeField = value;
            }
        }

        /// <summary>
        /// Orders are flat item siblings under the root, with no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public SkyShopAPIItem[] item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class SkyShopAPIItem
    {

        /// <summary>
        /// Starts one order: its scalar details are child elements, and zero or more products
        /// elements are nested directly inside it. Value-type members default to 0 when absent,
        /// while ord_prods_price, ord_ship_price, ord_ship_price_net and ord_invoice stay null, so
        /// only for those can a caller tell a missing value from zero.
        /// </summary>
        private int ord_idField;

        /// <summary>
        /// This and most identifier-like members that follow are strings, so their text is kept
        /// verbatim and numeric comparison needs an explicit parse.
        /// </summary>
        private string ord_remote_siteField;

        private string ord_assignadmin_idField;

        private string ord_user_idField;

        private string ord_emailField;

        /// <summary>
        /// Dates are kept as text here and in ord_paid_date and ord_shipment_registration_date, so
        /// no parsing or time-zone handling happens at binding time.
        /// </summary>
        private string ord_dateField;

        /// <summary>
        /// Kept as a raw string; ord_status_name is a separate element, and nothing here keeps the
        /// two consistent.
        /// </summary>
        private string ord_statusField;

        /// <summary>
        /// A decimal, so a missing element reads as 0, and any non-numeric text, including a comma
        /// decimal separator, fails the whole load.
        /// </summary>
        private decimal ord_paidField;

        /// <summary>
        /// Unsigned 64-bit, so values up to 18446744073709551615 bind, but a minus sign or any
        /// non-digit text makes deserialization fail; a missing element yields 0.
        /// </summary>
        private ulong ord_paid_transidField;

        private string ord_paid_dateField;

        private string ord_additional_dataField;

        private string ord_shipment_idField;

        private string ord_shipment_otherField;

        private string ord_shipment_methodField;

        private string ord_payment_idField;

        private string ord_payment_otherField;

        /// <summary>
        /// For this Nullable decimal and the next two, a missing element leaves null and valid
        /// numeric text sets a value; an element marked xsi:nil also yields null.
        /// </summary>
        private System.Nullable<decimal> ord_prods_priceField;

        private System.Nullable<decimal> ord_ship_priceField;

        private System.Nullable<decimal> ord_ship_price_netField;

        private string ord_prices_typeField;

        private string ord_ship_taxField;

        /// <summary>
        /// A plain string; no conversion using XML_Order_Currency or any rate happens inside this
        /// class.
        /// </summary>
        private string ord_currencyField;

        /// <summary>
        /// Missing reads as 0; the value is not checked against ord_prods_price or any other total
        /// here.
        /// </summary>
        private decimal ord_discountField;

        /// <summary>
        /// Here the overhead is a string, while pay_overhead in the payments shape is decimal, so
        /// comparing the two needs an explicit parse.
        /// </summary>
        private string ord_pay_overheadField;

        private string ord_code_usedField;

        /// <summary>
        /// Integer only, so fractional text fails parsing; compare the decimal op_points_used on
        /// product lines.
        /// </summary>
        private int ord_points_usedField;

        /// <summary>
        /// A Nullable int: a missing element gives null, not 0, and a non-integer value fails the
        /// load.
        /// </summary>
        private System.Nullable<int> ord_invoiceField;

        private string ord_by_adminField;

        /// <summary>
        /// ord_for_admin is int while ord_by_admin above is a string, so only this one must be
        /// numeric in the XML.
        /// </summary>
        private int ord_for_adminField;

        private string ord_keyField;

        private string ord_ipField;

        /// <summary>
        /// A decimal, so fractional values bind with a dot separator; a missing element gives 0.
        /// </summary>
        private decimal ord_timeonlineField;

        private string ord_noteField;

        private string ord_note_adminField;

        private string ord_companyField;

        private string ord_firstnameField;

        private string ord_lastnameField;

        private string ord_phoneField;

        private string ord_streetField;

        private string ord_cityField;

        private string ord_countryField;

        private string ord_langField;

        private string ord_codeField;

        private string ord_refererField;

        private string ord_referer_idField;

        private string ord_alle_userloginField;

        private string ord_alle_deal_idsField;

        private string ord_bill_companyField;

        private string ord_bill_vatField;

        private string ord_bill_cityField;

        private string ord_bill_countryField;

        private string ord_bill_streetField;

        private string ord_bill_codeField;

        /// <summary>
        /// Nine generic string slots, ord_f1 to ord_f9, each bound by its exact element name; this
        /// class gives them no meaning or order.
        /// </summary>
        private string ord_f1Field;

        private string ord_f2Field;

        private string ord_f3Field;

        private string ord_f4Field;

        private string ord_f5Field;

        private string ord_f6Field;

        private string ord_f7Field;

        private string ord_f8Field;

        private string ord_f9Field;

        /// <summary>
        /// This member and the following shipping-related strings are kept verbatim; the class
        /// neither requires them together nor checks them against ord_shipment_id.
        /// </summary>
        private string ord_package_codeField;

        private string ord_shipper_idField;

        private string ord_shipper_order_idField;

        private string ord_package_dataField;

        private string ord_shipment_registration_dateField;

        /// <summary>
        /// ord_points is int while ord_exchange_points below is a string, so only this one fails
        /// the load on non-numeric text.
        /// </summary>
        private int ord_pointsField;

        private string ord_exchange_pointsField;

        private string ord_status_nameField;

        /// <summary>
        /// Each products element inside an item becomes one entry; there is no wrapper, and the
        /// array may be null when the order carries no products elements.
        /// </summary>
        private SkyShopAPIItemProducts[] productsField;

        public int ord_id
        {
            get
            {
                return this.ord_idField;
            }
            set
            {
                this.ord_idField = value;
            }
        }

        public string ord_remote_site
        {
            get
            {
                return this.ord_remote_siteField;
            }
            set
            {
                this.ord_remote_siteField = value;
            }
        }

        public string ord_assignadmin_id
        {
            get
            {
                return this.ord_assignadmin_idField;
            }
            set
            {
                this.ord_assignadmin_idField = value;
            }
        }

        public string ord_user_id
        {
            get
            {
                return this.ord_user_idField;
            }
            set
            {
                this.ord_user_idField = value;
            }
        }

        public string ord_email
        {
            get
            {
                return this.ord_emailField;
            }
            set
            {
                this.ord_emailField = value;
            }
        }

        public string ord_date
        {
            get
            {
                return this.ord_dateField;
            }
            set
            {
                this.ord_dateField = value;
            }
        }

        public string ord_status
        {
            get
            {
                return this.ord_statusField;
            }
            set
            {
                this.ord_statusField = value;
            }
        }

        public decimal ord_paid
        {
            get
            {
                return this.ord_paidField;
            }
            set
            {
                this.ord_paidField = value;
            }
        }

        public ulong ord_paid_transid
        {
            get
            {
                return this.ord_paid_transidField;
            }
            set
            {
                this.ord_paid_transidField = value;
            }
        }

        public string ord_paid_date
        {
            get
            {
                return this.ord_paid_dateField;
            }
            set
            {
                this.ord_paid_dateField = value;
            }
        }

        public string ord_additional_data
        {
            get
            {
                return this.ord_additional_dataField;
            }
            set
            {
                this.ord_additional_dataField = value;
            }
        }

        public string ord_shipment_id
        {
            get
            {
                return this.ord_shipment_idField;
            }
            set
            {
                this.ord_shipment_idField = value;
            }
        }

        public string ord_shipment_other
        {
            get
            {
                return this.ord_shipment_otherField;
            }
            set
            {
                this.ord_shipment_otherField = value;
            }
        }

        public string ord_shipment_method
        {
            get
            {
                return this.ord_shipment_methodField;
            }
            set
            {
                this.ord_shipment_methodField = value;
            }
        }

        public string ord_payment_id
        {
            get
            {
                return this.ord_payment_idField;
            }
            set
            {
                this.ord_payment_idField = value;
            }
        }

        public string ord_payment_other
        {
            get
            {
                return this.ord_payment_otherField;
            }
            set
            {
                this.ord_payment_otherField = value;
            }
        }

        public System.Nullable<decimal> ord_prods_price
        {
            get
            {
                return this.ord_prods_priceField;
            }
            set
            {
                this.ord_prods_priceField = value;
            }
        }

        public System.Nullable<decimal> ord_ship_price
        {
            get
            {
                return this.ord_ship_priceField;
            }
            set
            {
                this.ord_ship_priceField = value;
            }
        }

        public System.Nullable<decimal> ord_ship_price_net
        {
            get
            {
                return this.ord_ship_price_netField;
            }
            set
            {
                this.ord_ship_price_netField = value;
            }
        }

        public string ord_prices_type
        {
            get
            {
                return this.ord_prices_typeField;
            }
            set
            {
                this.ord_prices_typeField = value;
            }
        }

        public string ord_ship_tax
        {
            get
            {
                return this.ord_ship_taxField;
            }
            set
            {
                this.ord_ship_taxField = value;
            }
        }

        public string ord_currency
        {
            get
            {
                return this.ord_currencyField;
            }
            set
            {
                this.ord_currencyField = value;
            }
        }

        public decimal ord_discount
        {
            get
            {
                return this.ord_discountField;
            }
            set
            {
                this.ord_discountField = value;
            }
        }

        public string ord_pay_overhead
        {
            get
            {
                return this.ord_pay_overheadField;
            }
            set
            {
                this.ord_pay_overheadField = value;
            }
        }

        public string ord_code_used
        {
            get
            {
                return this.ord_code_usedField;
            }
            set
            {
                this.ord_code_usedField = value;
            }
        }

        public int ord_points_used
        {
            get
            {
                return this.ord_points_usedField;
            }
            set
            {
                this.ord_points_usedField = value;
            }
        }

        public System.Nullable<int> ord_invoice
        {
            get
            {
                return this.ord_invoiceField;
            }
            set
            {
                this.ord_invoiceField = value;
            }
        }

        public string ord_by_admin
        {
            get
            {
                return this.ord_by_adminField;
            }
            set
            {
                this.ord_by_adminField = value;
            }
        }

        public int ord_for_admin
        {
            get
            {
                return this.ord_for_adminField;
            }
            set
            {
                this.ord_for_adminField = value;
            }
        }

        public string ord_key
        {
            get
            {
                return this.ord_keyField;
            }
            set
            {
                this.ord_keyField = value;
            }
        }

        public string ord_ip
        {
            get
            {
                return this.ord_ipField;
            }
            set
            {
                this.ord_ipField = value;
            }
        }

        public decimal ord_timeonline
        {
            get
            {
                return this.ord_timeonlineField;
            }
            set
            {
                this.ord_timeonlineField = value;
            }
        }

        public string ord_note
        {
            get
            {
                return this.ord_noteField;
            }
            set
            {
                this.ord_noteField = value;
            }
        }

        public string ord_note_admin
        {
            get
            {
                return this.ord_note_adminField;
            }
            set
            {
                this.ord_note_adminField = value;
            }
        }

        public string ord_company
        {
            get
            {
                return this.ord_companyField;
            }
            set
            {
                this.ord_companyField = value;
            }
        }

        public string ord_firstname
        {
            get
            {
                return this.ord_firstnameField;
            }
            set
            {
                this.ord_firstnameField = value;
            }
        }

        public string ord_lastname
        {
            get
            {
                return this.ord_lastnameField;
            }
            set
            {
                this.ord_lastnameField = value;
            }
        }

        public string ord_phone
        {
            get
            {
                return this.ord_phoneField;
            }
            set
            {
                this.ord_phoneField = value;
            }
        }

        public string ord_street
        {
            get
            {
                return this.ord_streetField;
            }
            set
            {
                this.ord_streetField = value;
            }
        }

        public string ord_city
        {
            get
            {
                return this.ord_cityField;
            }
            set
            {
                this.ord_cityField = value;
            }
        }

        public string ord_country
        {
            get
            {
                return this.ord_countryField;
            }
            set
            {
                this.ord_countryField = value;
            }
        }

        public string ord_lang
        {
            get
            {
                return this.ord_langField;
            }
            set
            {
                this.ord_langField = value;
            }
        }

        public string ord_code
        {
            get
            {
                return this.ord_codeField;
            }
            set
            {
                this.ord_codeField = value;
            }
        }

        public string ord_referer
        {
            get
            {
                return this.ord_refererField;
            }
            set
            {
                this.ord_refererField = value;
            }
        }

        public string ord_referer_id
        {
            get
            {
                return this.ord_referer_idField;
            }
            set
            {
                this.ord_referer_idField = value;
            }
        }

        public string ord_alle_userlogin
        {
            get
            {
                return this.ord_alle_userloginField;
            }
            set
            {
                this.ord_alle_userloginField = value;
            }
        }

        public string ord_alle_deal_ids
        {
            get
            {
                return this.ord_alle_deal_idsField;
            }
            set
            {
                this.ord_alle_deal_idsField = value;
            }
        }

        public string ord_bill_company
        {
            get
            {
                return this.ord_bill_companyField;
            }
            set
            {
                this.ord_bill_companyField = value;
            }
        }

        public string ord_bill_vat
        {
            get
            {
                return this.ord_bill_vatField;
            }
            set
            {
                this.ord_bill_vatField = value;
            }
        }

        public string ord_bill_city
        {
            get
            {
                return this.ord_bill_cityField;
            }
            set
            {
                this.ord_bill_cityField = value;
            }
        }

        public string ord_bill_country
        {
            get
            {
                return this.ord_bill_countryField;
            }
            set
            {
                this.ord_bill_countryField = value;
            }
        }

        public string ord_bill_street
        {
            get
            {
                return this.ord_bill_streetField;
            }
            set
            {
                this.ord_bill_streetField = value;
            }
        }

        public string ord_bill_code
        {
            get
            {
                return this.ord_bill_codeField;
            }
            set
            {
                this.ord_bill_codeField = value;
            }
        }

        public string ord_f1
        {
            get
            {
                return this.ord_f1Field;
            }
            set
            {
                this.ord_f1Field = value;
            }
        }

        public string ord_f2
        {
            get
            {
                return this.ord_f2Field;
            }
            set
            {
                this.ord_f2Field = value;
            }
        }

        public string ord_f3
        {
            get
            {
                return this.ord_f3Field;
            }
            set
            {
                this.ord_f3Field = value;
            }
        }

        public string ord_f4
        {
            get
            {
                return this.ord_f4Field;
            }
            set
            {
                this.ord_f4Field = value;
            }
        }

        public string ord_f5
        {
            get
            {
                return this.ord_f5Field;
            }
            set
            {
                this.ord_f5Field = value;
            }
        }

        public string ord_f6
        {
            get
            {
                return this.ord_f6Field;
            }
            set
            {
                this.ord_f6Field = value;
            }
        }

        public string ord_f7
        {
            get
            {
                return this.ord_f7Field;
            }
            set
            {
                this.ord_f7Field = value;
            }
        }

        public string ord_f8
        {
            get
            {
                return this.ord_f8Field;
            }
            set
            {
                this.ord_f8Field = value;
            }
        }

        public string ord_f9
        {
            get
            {
                return this.ord_f9Field;
            }
            set
            {
                this.ord_f9Field = value;
            }
        }

        public string ord_package_code
        {
            get
            {
                return this.ord_package_codeField;
            }
            set
            {
                this.ord_package_codeField = value;
            }
        }

        public string ord_shipper_id
        {
            get
            {
                return this.ord_shipper_idField;
            }
            set
            {
                this.ord_shipper_idField = value;
            }
        }

        public string ord_shipper_order_id
        {
            get
            {
                return this.ord_shipper_order_idField;
            }
            set
            {
                this.ord_shipper_order_idField = value;
            }
        }

        public string ord_package_data
        {
            get
            {
                return this.ord_package_dataField;
            }
            set
            {
                this.ord_package_dataField = value;
            }
        }

        public string ord_shipment_registration_date
        {
            get
            {
                return this.ord_shipment_registration_dateField;
            }
            set
            {
                this.ord_shipment_registration_dateField = value;
            }
        }

        public int ord_points
        {
            get
            {
                return this.ord_pointsField;
            }
            set
            {
                this.ord_pointsField = value;
            }
        }

        public string ord_exchange_points
        {
            get
            {
                return this.ord_exchange_pointsField;
            }
            set
            {
                this.ord_exchange_pointsField = value;
            }
        }

        public string ord_status_name
        {
            get
            {
                return this.ord_status_nameField;
            }
            set
            {
                this.ord_status_nameField = value;
            }
        }

        /// <summary>
        /// The element name products is repeated once per product line, so changing this argument
        /// changes which child elements are collected.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("products")]
        public SkyShopAPIItemProducts[] products
        {
            get
            {
                return this.productsField;
            }
            set
            {
                this.productsField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class SkyShopAPIItemProducts
    {

        /// <summary>
        /// Starts one product line of an order: every member binds to a same-named child of a
        /// products element, and nested options elements fill the options array. op_order_id is an
        /// int while op_prod_id and op_prod_key are strings.
        /// </summary>
        private string op_prod_keyField;

        /// <summary>
        /// Integer only, so the XML must carry digits here or the whole document fails to load.
        /// </summary>
        private int op_order_idField;

        private string op_prod_idField;

        /// <summary>
        /// A decimal rather than int, so fractional quantities such as 1.5 bind as 1.5m; a missing
        /// element reads as 0.
        /// </summary>
        private decimal op_amountField;

        private string op_prod_unitField;

        private string op_prod_producerField;

        /// <summary>
        /// A missing element reads as 0, so a zero price cannot be told apart from an absent one,
        /// unlike op_price_net.
        /// </summary>
        private decimal op_priceField;

        private string op_prod_taxField;

        /// <summary>
        /// The only nullable price on the line: absent means null, while the other price decimals
        /// default to 0 when missing.
        /// </summary>
        private System.Nullable<decimal> op_price_netField;

        private decimal op_orig_price_netField;

        private decimal op_orig_priceField;

        private decimal op_buy_priceField;

        /// <summary>
        /// This member and the three percentage-named decimals after it are stored as given, with
        /// no range check, so negative or over-100 values pass through unchanged.
        /// </summary>
        private decimal op_code_perField;

        private decimal op_promo_perField;

        private decimal op_group_perField;

        private decimal op_admin_perField;

        private decimal op_change_priceField;

        private string op_symbolField;

        private string op_salesField;

        /// <summary>
        /// An int, so only whole numbers bind; a fractional weight in the XML fails parsing rather
        /// than being truncated.
        /// </summary>
        private int op_prod_weightField;

        /// <summary>
        /// This member and op_prod_isbn are object-typed, so on read they hold XML nodes rather
        /// than strings.
        /// </summary>
        private object op_prod_pkwiuField;

        /// <summary>
        /// Kept as text, so leading zeros are preserved, which an integer type would drop.
        /// </summary>
        private string op_prod_eanField;

        private object op_prod_isbnField;

        private string op_prod_barcodeField;

        private string op_symbol_intField;

        /// <summary>
        /// Binds only to an element named op_options; it is not linked at binding time to the
        /// options array below, which collects separate options elements.
        /// </summary>
        private string op_optionsField;

        private string op_alle_idField;

        private string op_alle_deal_idField;

        private object op_prod_watermark_optionsField;

        private string op_prod_name_plField;

        /// <summary>
        /// A decimal, unlike the int ord_points_used on the order, so fractional values bind here.
        /// </summary>
        private decimal op_points_usedField;

        /// <summary>
        /// Each options element nested in a products element becomes one entry; the array may be
        /// null when the line has none.
        /// </summary>
        private SkyShopAPIItemProductsOptions[] optionsField;

        /// <summary>
        /// One raw string; if it lists several images, splitting them is left to callers.
        /// </summary>
        private string imagesField;

        public string op_prod_key
        {
            get
            {
                return this.op_prod_keyField;
            }
            set
            {
                this.op_prod_keyField = value;
            }
        }

        public int op_order_id
        {
            get
            {
                return this.op_order_idField;
            }
            set
            {
                this.op_order_idField = value;
            }
        }

        public string op_prod_id
        {
            get
            {
                return this.op_prod_idField;
            }
            set
            {
                this.op_prod_idField = value;
            }
        }

        public decimal op_amount
        {
            get
            {
                return this.op_amountField;
            }
            set
            {
                this.op_amountField = value;
            }
        }

        public string op_prod_unit
        {
            get
            {
                return this.op_prod_unitField;
            }
            set
            {
                this.op_prod_unitField = value;
            }
        }

        public string op_prod_producer
        {
            get
            {
                return this.op_prod_producerField;
            }
            set
            {
                this.op_prod_producerField = value;
            }
        }

        public decimal op_price
        {
            get
            {
                return this.op_priceField;
            }
            set
            {
                this.op_priceField = value;
            }
        }

        public string op_prod_tax
        {
            get
            {
                return this.op_prod_taxField;
            }
            set
            {
                this.op_prod_taxField = value;
            }
        }

        public System.Nullable<decimal> op_price_net
        {
            get
            {
                return this.op_price_netField;
            }
            set
            {
                this.op_price_netField = value;
            }
        }

        public decimal op_orig_price_net
        {
            get
            {
                return this.op_orig_price_netField;
            }
            set
            {
                this.op_orig_price_netField = value;
            }
        }

        public decimal op_orig_price
        {
            get
            {
                return this.op_orig_priceField;
            }
            set
            {
                this.op_orig_priceField = value;
            }
        }

        public decimal op_buy_price
        {
            get
            {
                return this.op_buy_priceField;
            }
            set
            {
                this.op_buy_priceField = value;
            }
        }

        public decimal op_code_per
        {
            get
            {
                return this.op_code_perField;
            }
            set
            {
                this.op_code_perField = value;
            }
        }

        public decimal op_promo_per
        {
            get
            {
                return this.op_promo_perField;
            }
            set
            {
                this.op_promo_perField = value;
            }
        }

        public decimal op_group_per
        {
            get
            {
                return this.op_group_perField;
            }
            set
            {
                this.op_group_perField = value;
            }
        }

        public decimal op_admin_per
        {
            get
            {
                return this.op_admin_perField;
            }
            set
            {
                this.op_admin_perField = value;
            }
        }

        public decimal op_change_price
        {
            get
            {
                return this.op_change_priceField;
            }
            set
            {
                this.op_change_priceField = value;
            }
        }

        public string op_symbol
        {
            get
            {
                return this.op_symbolField;
            }
            set
            {
                this.op_symbolField = value;
            }
        }

        public string op_sales
        {
            get
            {
                return this.op_salesField;
            }
            set
            {
                this.op_salesField = value;
            }
        }

        public int op_prod_weight
        {
            get
            {
                return this.op_prod_weightField;
            }
            set
            {
                this.op_prod_weightField = value;
            }
        }

        public object op_prod_pkwiu
        {
            get
            {
                return this.op_prod_pkwiuField;
            }
            set
            {
                this.op_prod_pkwiuField = value;
            }
        }

        public string op_prod_ean
        {
            get
            {
                return this.op_prod_eanField;
            }
            set
            {
                this.op_prod_eanField = value;
            }
        }

        public object op_prod_isbn
        {
            get
            {
                return this.op_prod_isbnField;
            }
            set
            {
                this.op_prod_isbnField = value;
            }
        }

        public string op_prod_barcode
        {
            get
            {
                return this.op_prod_barcodeField;
            }
            set
            {
                this.op_prod_barcodeField = value;
            }
        }

        public string op_symbol_int
        {
            get
            {
                return this.op_symbol_intField;
            }
            set
            {
                this.op_symbol_intField = value;
            }
        }

        public string op_options
        {
            get
            {
                return this.op_optionsField;
            }
            set
            {
                this.op_optionsField = value;
            }
        }

        public string op_alle_id
        {
            get
            {
                return this.op_alle_idField;
            }
            set
            {
                this.op_alle_idField = value;
            }
        }

        public string op_alle_deal_id
        {
            get
            {
                return this.op_alle_deal_idField;
            }
            set
            {
                this.op_alle_deal_idField = value;
            }
        }

        public object op_prod_watermark_options
        {
            get
            {
                return this.op_prod_watermark_optionsField;
            }
            set
            {
                this.op_prod_watermark_optionsField = value;
            }
        }

        public string op_prod_name_pl
        {
            get
            {
                return this.op_prod_name_plField;
            }
            set
            {
                this.op_prod_name_plField = value;
            }
        }

        public decimal op_points_used
        {
            get
            {
                return this.op_points_usedField;
            }
            set
            {
                this.op_points_usedField = value;
            }
        }

        /// <summary>
        /// Options are flat siblings named options inside each products element, with no wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("options")]
        public SkyShopAPIItemProductsOptions[] options
        {
            get
            {
                return this.optionsField;
            }
            set
            {
                this.optionsField = value;
            }
        }

        public string images
        {
            get
            {
                return this.imagesField;
            }
            set
            {
                this.imagesField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class SkyShopAPIItemProductsOptions
    {

        /// <summary>
        /// Starts one option attached to a product line: opo_id is the only integer identifier, and
        /// the other ids remain strings.
        /// </summary>
        private int opo_idField;

        /// <summary>
        /// A string here, so matching it against op_prod_key on the parent line is a plain text
        /// comparison.
        /// </summary>
        private string opo_op_prod_keyField;

        private string opo_op_idField;

        private string opo_op_name_origField;

        private string opo_op_type_origField;

        private string opo_ov_idField;

        /// <summary>
        /// Object-typed, so it holds XML nodes on read, like the other object members.
        /// </summary>
        private object opo_ov_remote_idField;

        private string opo_ov_name_origField;

        /// <summary>
        /// The price change is decimal while opo_change_weight is int, so a fractional weight
        /// change in the XML fails parsing whereas a fractional price binds.
        /// </summary>
        private decimal opo_change_priceField;

        private int opo_change_weightField;

        private string opo_ov_name_plField;

        private string opo_op_name_plField;

        public int opo_id
        {
            get
            {
                return this.opo_idField;
            }
            set
            {
                this.opo_idField = value;
            }
        }

        public string opo_op_prod_key
        {
            get
            {
                return this.opo_op_prod_keyField;
            }
            set
            {
                this.opo_op_prod_keyField = value;
            }
        }

        public string opo_op_id
        {
            get
            {
                return this.opo_op_idField;
            }
            set
            {
                this.opo_op_idField = value;
            }
        }

        public string opo_op_name_orig
        {
            get
            {
                return this.opo_op_name_origField;
            }
            set
            {
                this.opo_op_name_origField = value;
            }
        }

        public string opo_op_type_orig
        {
            get
            {
                return this.opo_op_type_origField;
            }
            set
            {
                this.opo_op_type_origField = value;
            }
        }

        public string opo_ov_id
        {
            get
            {
                return this.opo_ov_idField;
            }
            set
            {
                this.opo_ov_idField = value;
            }
        }

        public object opo_ov_remote_id
        {
            get
            {
                return this.opo_ov_remote_idField;
            }
            set
            {
                this.opo_ov_remote_idField = value;
            }
        }

        public string opo_ov_name_orig
        {
            get
            {
                return this.opo_ov_name_origField;
            }
            set
            {
                this.opo_ov_name_origField = value;
            }
        }

        public decimal opo_change_price
        {
            get
            {
                return this.opo_change_priceField;
            }
            set
            {
                this.opo_change_priceField = value;
            }
        }

        public int opo_change_weight
        {
            get
            {
                return this.opo_change_weightField;
            }
            set
            {
                this.opo_change_weightField = value;
            }
        }

        public string opo_ov_name_pl
        {
            get
            {
                return this.opo_ov_name_plField;
            }
            set
            {
                this.opo_ov_name_plField = value;
            }
        }

        public string opo_op_name_pl
        {
            get
            {
                return this.opo_op_name_plField;
            }
            set
            {
                this.opo_op_name_plField = value;
            }
        }
    }


}



namespace ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition
{
    /// <summary>
    /// Has no serialization attributes, so name-based binding needs members spelled exactly Id,
    /// NazwaId, Nazwa and Wartosc; unset ints stay 0 and unset strings stay null.
    /// </summary>
    public class Attribites
    {
        public int Id { get; set; }
        public int NazwaId { get; set; }
        public string Nazwa { get; set; }
        public string Wartosc { get; set; }

    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class SkyShopAPI
    {

        /// <summary>
        /// Unlike the other roots, this one has two repeated lists, options and vars, both flat
        /// under the root; they bind independently, so their counts need not match.
        /// </summary>
        private int response_codeField;

        private SkyShopAPIOptions[] optionsField;

        private SkyShopAPIVars[] varsField;

        /// <summary>
        /// Same rule as the other roots: the value must be a valid integer, and a missing element
        /// leaves 0.
        /// </summary>
        public int response_code
        {
            get
            {
                return this.response_codeField;
            }
            set
            {
                this.response_codeField = value;
            }
        }

        /// <summary>
        /// Every options element directly under the root becomes one entry; the array may be null
        /// when none appear.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("options")]
        public SkyShopAPIOptions[] options
        {
            get
            {
                return this.optionsField;
            }
            set
            {
                this.optionsField = value;
            }
        }

        /// <summary>
        /// Every vars element directly under the root becomes one entry, collected separately from
        /// options even when the two are interleaved.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vars")]
        public SkyShopAPIVars[] vars
        {
            get
            {
                return this.varsField;
            }
            set
            {
                this.varsField = value;
            }
        }
    }
}
