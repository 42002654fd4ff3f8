/*
 * Bulk product operation result: an overall status plus one Line per row, each with its product
 * and variant ids and a message.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.Sellasist
{
    public partial class ProductsBulk
    {
        public string status { get; set; }
        public Line[] lines { get; set; }
    }

    public partial class Line
    {
        public int? line { get; set; }
        public int? product_id { get; set; }
        public string status { get; set; }
        public int? variant_id { get; set; }
        public string message { get; set; }
    }
}
