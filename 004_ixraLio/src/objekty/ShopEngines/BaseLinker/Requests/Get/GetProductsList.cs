namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request for getProductsList of one storage; a filter left null is not sent.
    /// </summary>
    public class GetProductsList : StorageSpecificRequestBaseClass<Responses.Get.GetProductsList>
    {
        public string filter_sku { get; set; }

        public string filter_ean { get; set; }

        public GetProductsList() : base("getProductsList")
        {
        }
    }
}
