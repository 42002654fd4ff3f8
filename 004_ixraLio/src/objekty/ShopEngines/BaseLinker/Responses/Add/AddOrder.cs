namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add
{
    /// <summary>
    /// Answer of addOrder: the id of the order made.
    /// </summary>
    public class AddOrder : BaseLinkerResponseBaseClass
    {
        public int order_id { get; set; }

        /// <summary>
        /// The answer's status values under the names the callers compare with.
        /// </summary>
        public static class Status
        {
            public const ResponseStatus success = ResponseStatus.SUCCESS;
        }
    }
}
