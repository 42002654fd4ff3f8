namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of addOrderProduct: the id of the order line added.
    /// </summary>
    public class StatusAddOrderProduct : BaseLinkerResponseBaseClass
    {
        public int order_product_id { get; set; }
    }
}
