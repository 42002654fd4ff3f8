/*
 * Two reply shapes for creating a customer: AddCustomer wraps a status code, metadata and the
 * stored record in AddCustomerResponse, while AddCustomerResponseError holds a message, a detail
 * and a numeric code. Nothing links the two types, so a caller has to decide which one a reply is
 * read into. The customer record keeps almost every member as text, including flags and ids.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddCustomer
{
    public class AddCustomer
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public AddCustomerResponse data { get; set; }
    }

    public class __Metadata
    {
        public string[] methods { get; set; }
        public string[] fields_edit { get; set; }
    }

    public class AddCustomerResponse
    {
        /// <summary>
        /// Text here, while the record in the Customers list types client_id as int, so comparing
        /// the two needs a conversion.
        /// </summary>
        public string client_id { get; set; }
        public string login { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string vat_ue { get; set; }
        public string ship_address { get; set; }
        public string ship_postcode { get; set; }
        public string ship_city { get; set; }
        public string country { get; set; }
        public string ship_company { get; set; }
        public string invoice_as_ship { get; set; }
        public string invoice_company { get; set; }
        public string invoice_nip { get; set; }
        public string invoice_first_name { get; set; }
        public string invoice_last_name { get; set; }
        public string invoice_postcode { get; set; }
        public string invoice_city { get; set; }
        public string invoice_address { get; set; }
        public string status { get; set; }
        public string newsletter { get; set; }
        public string created_at { get; set; }
        public string create_ip { get; set; }
        public string price_level { get; set; }
        public string discount { get; set; }
        public string sell_document { get; set; }
        public string marketing_agree { get; set; }
        /// <summary>
        /// notes, notes_date and birth_date are typed object, so any JSON value, null included, can
        /// be held without a type mismatch.
        /// </summary>
        public object notes { get; set; }
        public object notes_date { get; set; }
        public string sex { get; set; }
        public string label { get; set; }
        public object birth_date { get; set; }
        public string identification { get; set; }
    }

    /// <summary>
    /// Same three members as the Error types in the attribute namespaces, but code is a plain int
    /// here, so a reply without a code reads as 0.
    /// </summary>
    public class AddCustomerResponseError
    {
        public string message { get; set; }
        public string message_detail { get; set; }
        public int code { get; set; }
    }
}
