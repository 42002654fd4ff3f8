namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "getJournalList" call: the journal entries of the given types, after a log
    /// id or for one order.
    /// </summary>
    public class GetJournalList : BaseLinkerRequestBaseClass<Responses.Get.GetJournalList>
    {
        public long? last_log_id { get; set; }

        public int[] logs_types { get; set; }

        public int? order_id { get; set; }

        public GetJournalList() : base("getJournalList")
        {
        }
    }
}
