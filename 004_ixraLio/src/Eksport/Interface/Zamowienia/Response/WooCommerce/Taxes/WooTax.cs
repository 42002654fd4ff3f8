using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Zamowienia.Response.WooCommerce.Taxes
{
    /// <summary>
    /// One tax rate of the shop (GET taxes), as the order import reads it: a line's tax_class is
    /// matched against its class, and rate is the percentage.
    /// </summary>
    public class Tax
    {
        public int id { get; set; }
        public string country { get; set; }
        public decimal rate { get; set; }
        public string name { get; set; }
        [JsonProperty("class")]
        public string _class { get; set; }
    }
}
