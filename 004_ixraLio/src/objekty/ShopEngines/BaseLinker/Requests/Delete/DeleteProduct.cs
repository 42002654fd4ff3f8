/*
 * Asks the "deleteProduct" call to remove one product, by id, from the request's storage_id.
 */
namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Delete
{
    public class DeleteProduct : StorageSpecificRequestBaseClass<Responses.Delete.DeleteProduct>
    {
        public int product_id { get; set; }

        public DeleteProduct() : base("deleteProduct")
        {
        }
    }
}
