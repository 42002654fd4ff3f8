/*
 * Plain data classes that together describe one configuration reply, with no behaviour of their
 * own. Within this file every other class is reached from Config, directly as a property or array
 * element, or nested further under Panel_Settings, Shop or Unit. Each class holds only
 * auto-properties whose lowercase, underscore-separated names are the keys a name-matching
 * deserializer would look for, so renaming a property detaches it from its field.
 */
namespace ixraLio.Eksport.Interface.Login.Response.IdoSell
{
    /// <summary>
    /// Root of the tree. Strings, nested objects and arrays are null until set, while client_id and
    /// dedicated_server read as 0 and false, so readers must null-check before indexing arrays such
    /// as shops or stocks.
    /// </summary>
    public class Config
    {
        public int client_id { get; set; }
        public bool dedicated_server { get; set; }
        public Shop_Owner_Data shop_owner_data { get; set; }
        public string panel_lang_id_default { get; set; }
        public string panel_basecurrency_id { get; set; }
        public string inv_prod_name_templace { get; set; }
        public Panel_Settings panel_settings { get; set; }
        public Language[] languages { get; set; }
        public Stock[] stocks { get; set; }
        public Shop[] shops { get; set; }
        public Unit[] units { get; set; }
        public Vat_Rates[] vat_rates { get; set; }
        public Warranty[] warranties { get; set; }
        public Auction_Systems[] auction_systems { get; set; }
        public Availability_Profiles[] availability_profiles { get; set; }
        public Rebate_Profiles[] rebate_profiles { get; set; }
        public Deliverer[] deliverers { get; set; }
        public Product_Deliverers[] product_deliverers { get; set; }
        public Pictures_Settings pictures_settings { get; set; }
        public Panel_Literals panel_literals { get; set; }
        /// <summary>
        /// printers and fiscal_printers are object arrays, so their elements carry no typed fields
        /// here and any use has to inspect or cast each element at runtime.
        /// </summary>
        public object[] printers { get; set; }
        public string typeOfPrinterProtocolAdress { get; set; }
        public object[] fiscal_printers { get; set; }
    }

    /// <summary>
    /// Company identity of the owner: nine text fields plus the VATRegistered flag, which reads as
    /// false when never set.
    /// </summary>
    public class Shop_Owner_Data
    {
        public string company_name { get; set; }
        public string company_short_name { get; set; }
        public string nip { get; set; }
        public string regon { get; set; }
        public string krs { get; set; }
        public string address { get; set; }
        public string zipcode { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public bool VATRegistered { get; set; }
    }

    /// <summary>
    /// Several switches here, such as stocks_change_disabled, stock_state_config and
    /// main_stock_system, are held as strings rather than bools, so callers compare text values;
    /// only search_by_code holds real booleans.
    /// </summary>
    public class Panel_Settings
    {
        public string default_lang_id { get; set; }
        public string basecurrency_id { get; set; }
        public string stocks_change_disabled { get; set; }
        public string stock_state_config { get; set; }
        public string main_stock_system { get; set; }
        public Search_By_Code search_by_code { get; set; }
        public Taxsettings taxSettings { get; set; }
    }

    public class Search_By_Code
    {
        public bool code_iai { get; set; }
        public bool code_extern { get; set; }
        public bool code_producer { get; set; }
    }

    /// <summary>
    /// All four settings, currencyRate included, are kept as text; any numeric or date reading is
    /// left to the code that uses them.
    /// </summary>
    public class Taxsettings
    {
        public string saleDatePrepaid { get; set; }
        public string saleDateCashOnDelivery { get; set; }
        public string saleDateTradeCredit { get; set; }
        public string currencyRate { get; set; }
    }

    /// <summary>
    /// Picture and icon sizes and qualities as integers, one width and height pair per size tier;
    /// an unset field reads as 0, so a zero cannot be told apart from a missing value.
    /// </summary>
    public class Pictures_Settings
    {
        public string icon_resize { get; set; }
        public int icon_quality { get; set; }
        public int icon_large_width { get; set; }
        public int icon_large_height { get; set; }
        public int icon_small_width { get; set; }
        public int icon_small_height { get; set; }
        public int auction_icon_width { get; set; }
        public int auction_icon_height { get; set; }
        public int group_icon_width { get; set; }
        public int group_icon_height { get; set; }
        public int picture_quality { get; set; }
        public int picture_large_width { get; set; }
        public int picture_large_height { get; set; }
        public int picture_medium_width { get; set; }
        public int picture_medium_height { get; set; }
        public int picture_small_width { get; set; }
        public int picture_small_height { get; set; }
    }

    public class Panel_Literals
    {
        public string promotion { get; set; }
        public string discount { get; set; }
        public string distinguished { get; set; }
        public string warranty { get; set; }
    }

    public class Language
    {
        public string lang_id { get; set; }
        public string lang_name { get; set; }
    }

    public class Stock
    {
        public int stock_id { get; set; }
        public string stock_name { get; set; }
    }

    /// <summary>
    /// One entry of Config.shops. It nests its own document data, return defaults, voucher and gift
    /// card switches and price comparer list, and carries currency_id and shop_lang_id_default per
    /// shop alongside the panel-wide defaults in Config.
    /// </summary>
    public class Shop
    {
        public int shop_id { get; set; }
        public string shop_name { get; set; }
        public string shop_lang_id_default { get; set; }
        public Branch_Document_Data branch_document_data { get; set; }
        public string currency_id { get; set; }
        /// <summary>
        /// Status identifiers held as strings; a null array and an empty array are different states
        /// for a reader.
        /// </summary>
        public string[] active_client_order_edit_status { get; set; }
        public bool shop_loyalty_active { get; set; }
        public string default_icon_url { get; set; }
        public Active_Price_Comparers[] active_price_comparers { get; set; }
        public Client_Edit_Require_Fields client_edit_require_fields { get; set; }
        public string product_free_invoices { get; set; }
        public Vouchers vouchers { get; set; }
        public Giftcards giftCards { get; set; }
        public Defaultconfigreturns defaultConfigReturns { get; set; }
        public bool salesDocumentsAreCreatedByClient { get; set; }
    }


    /// <summary>
    /// Per-shop copy of the company identity fields, matching Shop_Owner_Data field for field
    /// except that it has no VATRegistered flag.
    /// </summary>
    public class Branch_Document_Data
    {
        public string company_name { get; set; }
        public string company_short_name { get; set; }
        public string nip { get; set; }
        public string regon { get; set; }
        public string krs { get; set; }
        public string address { get; set; }
        public string zipcode { get; set; }
        public string city { get; set; }
        public string country { get; set; }
    }


    public class Client_Edit_Require_Fields
    {
        public bool lastname { get; set; }
        public bool email { get; set; }
        public bool phone { get; set; }
        public bool vat_number { get; set; }
    }

    public class Vouchers
    {
        public bool active { get; set; }
    }

    public class Giftcards
    {
        public bool active { get; set; }
    }

    /// <summary>
    /// Return-cost defaults, all held as text, so any amount in defaultIncludeShippingCostValue is
    /// not parsed here.
    /// </summary>
    public class Defaultconfigreturns
    {
        public string defaultIncludeShippingCost { get; set; }
        public string methodReturnShippingCost { get; set; }
        public string defaultIncludeShippingCostValue { get; set; }
        public string defaultAdditionalPaymentCost { get; set; }
    }

    public class Active_Price_Comparers
    {
        public int id { get; set; }
        public int default_price_percent_diff { get; set; }
    }

    /// <summary>
    /// unit_precision is an integer while unit_visible is a string; lang_data holds one naming set
    /// per language, each with singular, plural and fraction forms.
    /// </summary>
    public class Unit
    {
        public int unit_id { get; set; }
        public string unit_name { get; set; }
        public int unit_precision { get; set; }
        public string unit_visible { get; set; }
        public Lang_Data[] lang_data { get; set; }
    }

    public class Lang_Data
    {
        public string lang_id { get; set; }
        public string singular_name { get; set; }
        public string plural_name { get; set; }
        public string fraction_name { get; set; }
    }

    /// <summary>
    /// value is an int, so a rate is held only as a whole number and cannot carry a fraction.
    /// </summary>
    public class Vat_Rates
    {
        public int id { get; set; }
        public int value { get; set; }
    }

    public class Warranty
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Carries both an auction_id and a site_id number; currency_id is text, the same type as
    /// Shop.currency_id.
    /// </summary>
    public class Auction_Systems
    {
        public int auction_id { get; set; }
        public int site_id { get; set; }
        public string currency_id { get; set; }
        public string description { get; set; }
    }

    /// <summary>
    /// Availability_Profiles, Rebate_Profiles, Deliverer, Product_Deliverers and Warranty share the
    /// same id and name shape but are separate types, so an array of one cannot be assigned to a
    /// property typed as another.
    /// </summary>
    public class Availability_Profiles
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Rebate_Profiles
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Deliverer
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Product_Deliverers
    {
        public int id { get; set; }
        public string name { get; set; }
    }

}
