/*
 * Builds the "addOrderProduct" request for an existing order named by order_id; the answer is read
 * as StatusAddOrderProduct. The class derives from BaseLinkerRequestBaseClass, so storage_id is
 * its own string property here rather than the default the storage requests set. All ids besides
 * order_id are text, and every amount, quantity included, is decimal.
 */
namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "addOrderProduct" call: adds a product (line) to an order.
    /// </summary>
    public class AddOrderProduct : BaseLinkerRequestBaseClass<Responses.Get.StatusAddOrderProduct>
    {
        public int order_id { get; set; }

        public string storage { get; set; }

        public string storage_id { get; set; }

        public string product_id { get; set; }

        public string variant_id { get; set; }

        public string auction_id { get; set; }

        public string name { get; set; }

        public string sku { get; set; }

        public string ean { get; set; }

        public string attributes { get; set; }

        public decimal price_brutto { get; set; }

        public decimal tax_rate { get; set; }

        public decimal quantity { get; set; }

        public decimal weight { get; set; }

        public AddOrderProduct() : base("addOrderProduct")
        {
        }
    }
}
