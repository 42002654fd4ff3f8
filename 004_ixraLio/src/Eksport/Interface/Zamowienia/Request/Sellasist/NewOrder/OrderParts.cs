/*
 * Shapes the new-order request pieces: custom field pairs, billing and shipment addresses, cart
 * lines and a pickup point. The two address classes have identical members but point at different
 * country classes, each holding only a code. In Cart, price, weight, quantity, stock_update and
 * tax are plain values that default to 0, while id, product_id and variant_id are nullable. A line
 * can therefore name a product and variant, or leave them null and be described only by name,
 * catalog_number and ean.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.NewOrder
{
    public class Additional_Fields
    {
        /// <summary>
        /// Pairs a custom field's id with its text value.
        /// </summary>
        public int field_id { get; set; }
        public string field_value { get; set; }
    }

    public class Bill_Address
    {
        public Country country { get; set; }
        public string city { get; set; }
        public string company_name { get; set; }
        public string company_nip { get; set; }
        /// <summary>
        /// Flat and home numbers stay separate from street, as in the shipment address.
        /// </summary>
        public string flat_number { get; set; }
        public string home_number { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string postcode { get; set; }
        public string street { get; set; }
        public string surname { get; set; }
    }

    public class Cart
    {
        public decimal price { get; set; }
        public decimal weight { get; set; }
        public int quantity { get; set; }
        /// <summary>
        /// An int flag, not nullable, so it is 0 unless set.
        /// </summary>
        public int stock_update { get; set; }
        public int tax { get; set; }
        public int? id { get; set; }
        public int? product_id { get; set; }
        /// <summary>
        /// Nullable, so a line with no variant leaves null instead of 0.
        /// </summary>
        public int? variant_id { get; set; }
        public string additional_information { get; set; }
        public string catalog_number { get; set; }
        public string ean { get; set; }
        public string name { get; set; }
    }

    public class Pickup_Point
    {
        public string address { get; set; }
        public string code { get; set; }
        public string type { get; set; }
    }

    public class Shipment_Address
    {
        public Country1 country { get; set; }
        public string city { get; set; }
        public string company_name { get; set; }
        public string company_nip { get; set; }
        public string flat_number { get; set; }
        public string home_number { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string postcode { get; set; }
        public string street { get; set; }
        public string surname { get; set; }
    }

    public class Country
    {
        public string code { get; set; }
    }

    /// <summary>
    /// Same shape as Country, kept separate for Shipment_Address.
    /// </summary>
    public class Country1
    {
        public string code { get; set; }
    }
}
