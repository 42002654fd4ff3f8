using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of getJournalList: the journal entries.
    /// </summary>
    public class GetJournalList : BaseLinkerResponseBaseClass
    {
        public List<Log> logs { get; set; }
    }

    /// <summary>
    /// A journal entry: its id, type, order, the object it concerns (for a status change, the new
    /// status) and its date (Unix timestamp).
    /// </summary>
    public class Log
    {
        public long log_id { get; set; }
        public int log_type { get; set; }
        public int order_id { get; set; }
        public int object_id { get; set; }
        public int date { get; set; }

        public enum BaseLinkerLogType
        {
            ChangeOrderStatus = 18
        }
    }
}
