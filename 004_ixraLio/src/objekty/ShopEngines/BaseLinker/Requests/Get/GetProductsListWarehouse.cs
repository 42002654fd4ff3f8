/*
 * Request for getInventoryProductsList, with its reply typed as the matching Responses.Get class.
 * inventory_id is a plain int, so it is always sent, as 0 when unset. The filters and page default
 * to null and have no JsonProperty settings. They are therefore written as null unless the
 * serializer is configured to drop nulls.
 */
using Newtonsoft.Json;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    public class GetProductsListWarehouse : WarehouseStorageSpecificRequestBaseClass<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsListWarehouse>
    {
        public int inventory_id { get; set; }
        public string filter_category_id { get; set; } = null;
        public string filter_limit { get; set; } = null;
        public string filter_sort { get; set; } = null;
        public string filter_id { get; set; } = null;
        public string filter_ean { get; set; } = null;
        public string filter_sku { get; set; } = null;
        public string filter_name { get; set; } = null;
        public decimal? filter_price_from { get; set; } = null;
        public decimal? filter_price_to { get; set; } = null;
        public int? filter_stock_from { get; set; } = null;
        public int? filter_stock_to { get; set; } = null;
        public int? page { get; set; } = null;

        public GetProductsListWarehouse() : base("getInventoryProductsList")
        {
        }
    }
}
