/*
 * Models one order in full as classes nested under OrderID. Order is the root, linking status,
 * shipment, payment, addresses, a pickup point, cart lines, a payments array and additional
 * fields. The classes only carry data: members typed Object keep whatever value they were given
 * and need a type check before use, and nullable numbers use null for a missing value. Order.id
 * and Order.total are non-nullable, so when unset they read as 0.
 */
using System;


namespace ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist
{
    public class OrderID
    {
        /// <summary>
        /// Separate from Orders.Order: here id is int and total is decimal, while there id is
        /// string and total is float, so a value cannot move between the two without conversion.
        /// </summary>
        public class Order
        {
            public int id { get; set; }

            public string date { get; set; }

            public Status status { get; set; }

            /// <summary>
            /// Each AdditionalField pairs a nullable field_id with name and value strings; looking
            /// up one field means scanning the array, which may itself be null.
            /// </summary>
            public AdditionalField[] additional_fields { get; set; }

            public Shipment shipment { get; set; }

            public Payment payment { get; set; }

            public string important { get; set; }

            public string deadline { get; set; }

            /// <summary>
            /// Typed Object, not External_Data, so external_id and the other fields can only be
            /// read after converting the held value.
            /// </summary>
            public Object external_data { get; set; }

            public string source { get; set; }

            public string shop { get; set; }

            public string tracking_number { get; set; }

            public string document_number { get; set; }

            public string invoice { get; set; }

            public string email { get; set; }

            public decimal total { get; set; }

            public string comment { get; set; }

            /// <summary>
            /// bill_address and shipment_address have identical members but separate types, and so
            /// do Country and Country1, so address code written for one does not accept the other.
            /// </summary>
            public Bill_Address bill_address { get; set; }

            public Shipment_Address shipment_address { get; set; }

            public Pickup_Point pickup_point { get; set; }

            public Cart[] carts { get; set; }

            public Payment1[] payments { get; set; }
        }

        public class AdditionalField
        {

            public Nullable<int> field_id { get; set; }

            public string field_name { get; set; }

            public string field_value { get; set; }
        }

        public class Status
        {

            public Nullable<int> id { get; set; }

            public string name { get; set; }
        }

        public class Shipment
        {

            public Nullable<int> id { get; set; }

            public string name { get; set; }

            public Nullable<decimal> total { get; set; }

            public string pickup_point { get; set; }

            public string pickup_code { get; set; }
        }

        /// <summary>
        /// A single payment summary; payments further down is a separate array of Payment1 entries
        /// with their own amounts and statuses.
        /// </summary>
        public class Payment
        {

            /// <summary>
            /// id and paid_date are Object, so their runtime type depends on the value given, while
            /// paid is decimal? and cod is int?.
            /// </summary>
            public Object id { get; set; }

            public string name { get; set; }

            public Nullable<decimal> paid { get; set; }

            public Object paid_date { get; set; }

            public Nullable<int> cod { get; set; }

            public string status { get; set; }

            public string currency { get; set; }

            public string tax { get; set; }
        }

        public class External_Data
        {

            public string external_id { get; set; }

            public string external_login { get; set; }

            public string external_user_id { get; set; }

            public string external_account { get; set; }

            public string external_shipment_name { get; set; }

            public string external_payment_name { get; set; }

            public string external_type { get; set; }
        }

        public class Bill_Address
        {

            public string name { get; set; }

            public string surname { get; set; }

            public string street { get; set; }

            public string home_number { get; set; }

            public string flat_number { get; set; }

            public string description { get; set; }

            public string postcode { get; set; }

            public string city { get; set; }

            public string state { get; set; }

            public string phone { get; set; }

            public string company_name { get; set; }

            public string company_nip { get; set; }

            public Country country { get; set; }
        }

        public class Country
        {

            public string id { get; set; }

            public string name { get; set; }

            public string code { get; set; }
        }

        public class Shipment_Address
        {

            public string name { get; set; }

            public string surname { get; set; }

            public string street { get; set; }

            public string home_number { get; set; }

            public string flat_number { get; set; }

            public string description { get; set; }

            public string postcode { get; set; }

            public string city { get; set; }

            public string state { get; set; }

            public string phone { get; set; }

            public string company_name { get; set; }

            public string company_nip { get; set; }

            public Country1 country { get; set; }
        }

        public class Country1
        {

            public string id { get; set; }

            public string name { get; set; }

            public string code { get; set; }
        }

        public class Pickup_Point
        {

            public string code { get; set; }

            public string type { get; set; }

            public string address { get; set; }
        }

        /// <summary>
        /// One cart line. quantity, price, weight and tax_rate are decimal?, so a line total must
        /// be computed by the caller after handling null: for example, quantity 2 times price 12.50
        /// gives 25.00.
        /// </summary>
        public class Cart
        {

            public Nullable<int> id { get; set; }

            public Nullable<int> product_id { get; set; }

            public Nullable<int> variant_id { get; set; }

            /// <summary>
            /// selected_options and image are Object, so this class does not fix their shape.
            /// </summary>
            public Object selected_options { get; set; }

            public string name { get; set; }

            public Object image { get; set; }

            public Nullable<decimal> quantity { get; set; }

            public Nullable<decimal> price { get; set; }

            public Nullable<decimal> weight { get; set; }

            public string ean { get; set; }

            public string symbol { get; set; }

            public string catalog_number { get; set; }

            public Nullable<decimal> tax_rate { get; set; }

            public string additional_information { get; set; }

            public string external_offer_id { get; set; }
        }

        /// <summary>
        /// payment_id, date and payment_data are strings and amount is decimal?, so dates must be
        /// parsed before entries can be put in time order.
        /// </summary>
        public class Payment1
        {

            public string payment_id { get; set; }

            public string date { get; set; }

            public string payment_data { get; set; }

            public Nullable<decimal> amount { get; set; }

            public string currency { get; set; }

            public string status { get; set; }

            public string name { get; set; }
        }
    }
}
