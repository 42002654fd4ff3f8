/*
 * Defines the request that creates a BaseLinker order. The properties hold the order's header:
 * status, buyer contact, delivery address and pickup point, invoice data and the two extra fields.
 * The nested Product type holds each line. The constructor passes the method name "addOrder" to
 * BaseLinkerRequestBaseClass, typed so that the answer is read as Responses.Add.AddOrder. The
 * class derives from BaseLinkerRequestBaseClass rather than the storage base, so the order itself
 * has no storage_id; each Product names its own storage and storage_id.
 */
namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add
{
    /// <summary>
    /// Request of the "addOrder" call: a new order with its buyer, delivery and invoice data and
    /// its products. Flags and amounts go as the text the API takes.
    /// </summary>
    public class AddOrder : BaseLinkerRequestBaseClass<Responses.Add.AddOrder>
    {
        public string order_status_id { get; set; }
        public string date_add { get; set; }
        public string user_comments { get; set; }
        public string admin_comments { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string user_login { get; set; }
        public string currency { get; set; }
        public string payment_method { get; set; }
        /// <summary>
        /// The one header flag typed as bool; paid and want_invoice, which are also flag-like, are
        /// strings here.
        /// </summary>
        public bool payment_method_cod { get; set; }
        public string paid { get; set; }
        public string delivery_method { get; set; }
        public string delivery_price { get; set; }
        public string delivery_fullname { get; set; }
        public string delivery_company { get; set; }
        public string delivery_address { get; set; }
        public string delivery_city { get; set; }
        public string delivery_postcode { get; set; }
        public string delivery_country_code { get; set; }
        public string delivery_point_id { get; set; }
        public string delivery_point_name { get; set; }
        public string delivery_point_address { get; set; }
        public string delivery_point_postcode { get; set; }
        public string delivery_point_city { get; set; }
        public string invoice_fullname { get; set; }
        public string invoice_company { get; set; }
        public string invoice_nip { get; set; }
        public string invoice_address { get; set; }
        public string invoice_city { get; set; }
        public string invoice_postcode { get; set; }
        public string invoice_country_code { get; set; }
        public string want_invoice { get; set; }
        public string extra_field_1 { get; set; }
        public string extra_field_2 { get; set; }
        /// <summary>
        /// An array the caller fills; being a reference type it stays null until set.
        /// </summary>
        public Product[] products { get; set; }

        public AddOrder() : base("addOrder")
        {
        }

        /// <summary>
        /// A product (line) of the order.
        /// </summary>
        public class Product
        {
            /// <summary>
            /// Each line names its source storage here, since the order request has no storage_id
            /// of its own.
            /// </summary>
            public string storage { get; set; }
            public int storage_id { get; set; }
            public string location { get; set; }
            public string product_id { get; set; }
            public int variant_id { get; set; }
            public string name { get; set; }
            public string sku { get; set; }
            public string ean { get; set; }
            public string attributes { get; set; }
            /// <summary>
            /// price_brutto is a float, while tax_rate and weight beside it are decimal, so the
            /// price carries about seven significant digits.
            /// </summary>
            public float price_brutto { get; set; }
            public decimal tax_rate { get; set; }
            /// <summary>
            /// quantity is an int here, unlike the decimal quantity of AddOrderProduct.
            /// </summary>
            public int quantity { get; set; }
            public decimal weight { get; set; }
        }
    }
}
