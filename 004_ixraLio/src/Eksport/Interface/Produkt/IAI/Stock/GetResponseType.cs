/*
 * Maps a stock query reply: getResponseType carries an errors block, an authenticate block, an
 * is_errors flag and one Result per product. Each Result names its product by ident and holds
 * Quantities. Quantities groups stock by stock_id into three size lists: sizes with a quantity and
 * reservations, sizes under orders_unfinished with an optional quantity, and sizes with location
 * ids.
 */
namespace ixraLio.Eksport.Interface.Produkt.IAI.Stock
{
    public class getResponseType
    {
        public Errors errors { get; set; }
        /// <summary>
        /// This is the Authenticate declared in this namespace, not IAI.Authenticate from the
        /// request, and its system_key is typed as object.
        /// </summary>
        public Authenticate authenticate { get; set; }
        public Result[] results { get; set; }
        /// <summary>
        /// A separate bool beside errors; nothing here ties it to faultCode.
        /// </summary>
        public bool is_errors { get; set; }
    }

    public class Errors
    {
        public int faultCode { get; set; }
        public string faultString { get; set; }
    }

    public class Authenticate
    {
        public object system_key { get; set; }
        public string system_login { get; set; }
    }

    public class Result
    {
        public Ident ident { get; set; }
        public Quantities quantities { get; set; }
    }

    public class Ident
    {
        /// <summary>
        /// A plain int here, while the request sends an identsType value.
        /// </summary>
        public int identType { get; set; }
        public string identValue { get; set; }
    }

    public class Quantities
    {
        /// <summary>
        /// deliveries and goods_received_notes are object arrays, so their entries are kept without
        /// a fixed shape.
        /// </summary>
        public object[] deliveries { get; set; }
        public object[] goods_received_notes { get; set; }
        public Stock[] stocks { get; set; }
        public Orders_Unfinished[] orders_unfinished { get; set; }
        public Stocks_Locations[] stocks_locations { get; set; }
    }

    public class Stock
    {
        public int stock_id { get; set; }
        public Size[] sizes { get; set; }
    }

    public class Size
    {
        public string size_id { get; set; }
        public string size_name { get; set; }
        public string product_sizecode { get; set; }
        public int quantity { get; set; }
        /// <summary>
        /// Can be null, so check it before reading reservation values.
        /// </summary>
        public Reservations reservations { get; set; }
    }

    public class Reservations
    {
        /// <summary>
        /// Each reservation kind is a nullable decimal, so a kind missing from the reply stays null
        /// instead of becoming 0.
        /// </summary>
        public decimal? adhoc { get; set; }
        public decimal? auction { get; set; }
        public decimal? client { get; set; }
        public decimal? order { get; set; }
        public decimal? retail { get; set; }
        public decimal? wholesale { get; set; }
    }

    public class Orders_Unfinished
    {
        public int stock_id { get; set; }
        public Size1[] sizes { get; set; }
    }

    public class Size1
    {
        public string size_id { get; set; }
        public string size_name { get; set; }
        public string product_sizecode { get; set; }
        /// <summary>
        /// Nullable, unlike Size.quantity, so a size here can carry no quantity at all.
        /// </summary>
        public int? quantity { get; set; }
    }

    public class Stocks_Locations
    {
        public int stock_id { get; set; }
        public Size2[] sizes { get; set; }
    }

    /// <summary>
    /// Location entry for a size: ids and text only, with no quantity.
    /// </summary>
    public class Size2
    {
        public string size_id { get; set; }
        public string location_id { get; set; }
        public string location_text_id { get; set; }
    }
}
