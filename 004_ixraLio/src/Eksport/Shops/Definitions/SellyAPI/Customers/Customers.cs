/*
 * Paged customer list reply: a status code, paging metadata with counts, links and sort options,
 * and the customer records under data. Customer carries account state, contact, shipping and
 * invoice data, and several of its member types differ from the record in the AddCustomer reply.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.Customers
{
    public class Customers
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public Customer[] data { get; set; }
    }

    public class __Metadata
    {
        public int page { get; set; }
        public int per_page { get; set; }
        public int page_count { get; set; }
        public int total_count { get; set; }
        public object[] links { get; set; }
        public string[] sort_by { get; set; }
        public string[] sort { get; set; }
        public string[] methods { get; set; }
    }

    public class Customer
    {
        /// <summary>
        /// int here, while the AddCustomer reply carries client_id as text, so the two cannot be
        /// compared without a conversion.
        /// </summary>
        public int client_id { get; set; }
        public string login { get; set; }
        public string status { get; set; }
        public string created_at { get; set; }
        /// <summary>
        /// block and activate_account appear in this record but not in the AddCustomer reply;
        /// UpdateCustomer can also set both.
        /// </summary>
        public int block { get; set; }
        public int activate_account { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        /// <summary>
        /// vat_ue and invoice_as_ship are int here but text in the AddCustomer reply.
        /// </summary>
        public int vat_ue { get; set; }
        public string ship_address { get; set; }
        public string ship_postcode { get; set; }
        public string ship_city { get; set; }
        public string country { get; set; }
        public string ship_company { get; set; }
        public int invoice_as_ship { get; set; }
        public string invoice_company { get; set; }
        public string invoice_nip { get; set; }
        public string invoice_first_name { get; set; }
        public string invoice_last_name { get; set; }
        public string invoice_postcode { get; set; }
        public string invoice_city { get; set; }
        public string invoice_address { get; set; }
        public string newsletter { get; set; }
        public string create_ip { get; set; }
        public string price_level { get; set; }
        public string discount { get; set; }
        public string sell_document { get; set; }
        public string marketing_agree { get; set; }
        /// <summary>
        /// notes, notes_date and birth_date are string here, whereas the AddCustomer reply types
        /// them as object.
        /// </summary>
        public string notes { get; set; }
        public string notes_date { get; set; }
        public string sex { get; set; }
        public string label { get; set; }
        public string birth_date { get; set; }
        public string identification { get; set; }
    }
}
