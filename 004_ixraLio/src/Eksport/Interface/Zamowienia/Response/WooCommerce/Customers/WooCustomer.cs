namespace ixraLio.Eksport.Interface.Zamowienia.Response.WooCommerce.Customers
{
    /// <summary>
    /// One customer of the WooCommerce REST answer (GET customers/{id}); the order import reads its
    /// meta data for a tax number.
    /// </summary>
    public class Customer
    {
        public int id { get; set; }
        public string email { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public Meta_Data[] meta_data { get; set; }
    }

    public class Meta_Data
    {
        public int id { get; set; }
        public string key { get; set; }
        public object value { get; set; }
    }
}
