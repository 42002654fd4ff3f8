namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Bulk
{
    /// <summary>
    /// Answer of POST "bulk": errors marks the batch when any call failed, items holds one
    /// answer per call with the id the call was sent under.
    /// </summary>
    public class Response
    {
        public bool errors { get; set; }
        public Item[] items { get; set; }
    }

    /// <summary>
    /// The answer to one call of a bulk request: its id, its HTTP code as text and its body.
    /// </summary>
    public class Item
    {
        public string id { get; set; }
        public string code { get; set; }
        public object body { get; set; }
    }
}
