/*
 * Holds one new order as plain settable properties whose lower_snake_case names match the order's
 * JSON keys, so a serializer can map it by name. Nested billing and shipping addresses, a pickup
 * point, carts and additional fields hang off the order as objects and arrays.
 */
using System;

namespace ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.NewOrder
{
    public class Order
    {
        public string id { get; set; }
        public string currency { get; set; }
        public string payment_status { get; set; }
        /// <summary>
        /// Numbers, flags and the date are nullable, so a missing value stays null instead of
        /// becoming 0, false or DateTime.MinValue.
        /// </summary>
        public Nullable<decimal> paid { get; set; }
        public Nullable<int> status { get; set; }
        public string email { get; set; }
        public Nullable<DateTime> date { get; set; }
        public Nullable<decimal> shipment_price { get; set; }
        public string deadline { get; set; }
        public Nullable<bool> important { get; set; }
        public Nullable<int> payment_id { get; set; }
        public string payment_name { get; set; }
        public Nullable<int> shipment_id { get; set; }
        public string shipment_name { get; set; }
        public Nullable<int> invoice { get; set; }
        public string document_number { get; set; }
        public string comment { get; set; }
        public Bill_Address bill_address { get; set; }
        public Shipment_Address shipment_address { get; set; }
        public Pickup_Point pickup_point { get; set; }
        /// <summary>
        /// Both arrays are null until set, so callers must not assume an empty array.
        /// </summary>
        public Cart[] carts { get; set; }
        public Additional_Fields[] additional_fields { get; set; }
    }

}
