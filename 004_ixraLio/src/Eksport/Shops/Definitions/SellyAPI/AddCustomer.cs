/*
 * Plain data shapes for the customer-creation exchange: AddCustomer carries the request fields,
 * AddCustomerResponses wraps the returned record under a data key, and AddCustomerResponseError
 * holds an error reply. The classes have no logic and no attributes, so JSON keys map straight
 * onto the snake_case property names. The response record repeats every request field and adds the
 * server-assigned ones. Which class a reply is read into is up to the calling code.
 */
using System.Web.Services;
using Newtonsoft.Json;
using System.ServiceModel.Activation;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI
{
    namespace AddCustomers
    {

        // KOMUNIKATY DODANIA KLIENTA
        public class AddCustomer
        { 
            /// <summary>
            /// Flag-like fields such as block, activate_account, vat_ue, invoice_as_ship,
            /// newsletter and marketing_agree are int rather than bool, so each is sent as a number
            /// and stays 0 if the caller never sets it.
            /// </summary>
            public int block { get; set; }
            public int activate_account { get; set; }
            public string email { get; set; }
            public string phone { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public int vat_ue { get; set; }
            public string ship_address { get; set; }
            public string ship_postcode { get; set; }
            public string ship_city { get; set; }
            public string country { get; set; }
            public string ship_company { get; set; }
            public int invoice_as_ship { get; set; }
            /// <summary>
            /// The invoice_ fields sit beside the ship_ fields, and nothing here copies one set
            /// into the other, whatever invoice_as_ship holds.
            /// </summary>
            public string invoice_company { get; set; }
            public string invoice_nip { get; set; }
            public string invoice_first_name { get; set; }
            public string invoice_last_name { get; set; }
            public string invoice_postcode { get; set; }
            public string invoice_city { get; set; }
            public string invoice_address { get; set; }
            public int newsletter { get; set; }
            public string create_ip { get; set; }
            public int price_level { get; set; }
            public int discount { get; set; }
            public string sell_document { get; set; }
            public int marketing_agree { get; set; }
            public string notes { get; set; }
            /// <summary>
            /// Dates such as notes_date and birth_date are plain strings, so no format is checked
            /// or converted here.
            /// </summary>
            public string notes_date { get; set; }
            public string sex { get; set; }
            public string label { get; set; }
            public string birth_date { get; set; }
            public string identification { get; set; }
        }

        /// <summary>
        /// Envelope for a successful reply: the created customer is read from the data property,
        /// which stays null if the JSON has no such key.
        /// </summary>
        public class AddCustomerResponses
        {
            public AddCustomerResponse data { get; set; }
        }

        /// <summary>
        /// Repeats the request fields and adds client_id, login, status and created_at, with
        /// created_at also kept as an unparsed string.
        /// </summary>
        public class AddCustomerResponse
        {
            public int client_id { get; set; }
            public string login { get; set; }
            public string status { get; set; }
            public string created_at { get; set; }
            public int block { get; set; }
            public int activate_account { get; set; }
            public string email { get; set; }
            public string phone { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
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
            public int newsletter { get; set; }
            public string create_ip { get; set; }
            public int price_level { get; set; }
            public int discount { get; set; }
            public string sell_document { get; set; }
            public int marketing_agree { get; set; }
            public string notes { get; set; }
            public string notes_date { get; set; }
            public string sex { get; set; }
            public string label { get; set; }
            public string birth_date { get; set; }
            public string identification { get; set; }
        }

        /// <summary>
        /// Shape of an error reply, where code is an int and so reads as 0 when the JSON omits it.
        /// </summary>
        public class AddCustomerResponseError
        {
             public string message { get; set; }
             public string message_detail { get; set; }
             public int code { get; set; }
        }
    }
}
