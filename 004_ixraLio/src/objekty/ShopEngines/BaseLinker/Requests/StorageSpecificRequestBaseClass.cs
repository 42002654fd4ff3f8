using ixraLio.objekty.ShopEngines.BaseLinker.Responses;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests
{
    /// <summary>
    /// Request of the storage API: storage_id starts as the BaseLinker storage that
    /// BaseLinkerHelper loaded when the connector was made.
    /// </summary>
    public abstract class StorageSpecificRequestBaseClass<TResponse> : BaseLinkerRequestBaseClass<TResponse>
        where TResponse : BaseLinkerResponseBaseClass
    {
        public string storage_id { get; set; }

        protected StorageSpecificRequestBaseClass(string methodName) : base(methodName)
        {
            storage_id = BaseLinkerHelper.BaseLinkerStorageId;
        }
    }

    /// <summary>
    /// Request of the inventory (catalogue and warehouse) API; each request names its inventory
    /// or warehouse itself.
    /// </summary>
    public abstract class WarehouseStorageSpecificRequestBaseClass<TResponse> : BaseLinkerRequestBaseClass<TResponse>
        where TResponse : BaseLinkerResponseBaseClass
    {
        protected WarehouseStorageSpecificRequestBaseClass(string methodName) : base(methodName)
        {
        }
    }
}
