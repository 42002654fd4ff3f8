/*
 * Body that sets a stock quantity for one warehouse; a null warehouse_id drops out, but a null
 * quantity is still written as null.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductWarehouse
{
    public class AddProductWarehouse
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? warehouse_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public decimal? quantity { get; set; }
      

    }
}
