namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Delete
{
    /// <summary>
    /// Answer of deleteProduct: its status alone.
    /// </summary>
    public class DeleteProduct : BaseLinkerResponseBaseClass
    {
    }
}
