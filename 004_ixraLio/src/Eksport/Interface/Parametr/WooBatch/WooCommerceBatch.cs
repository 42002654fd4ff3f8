/*
 * Shapes that the shop's attribute and term batch responses are deserialized into; each created
 * item carries either a new id or an error whose data may point to a resource that already exists.
 */
namespace ixraLio.Eksport.Interface.Parametr.WooBatch
{
    public class AttrBatchResponse
    {
        public AttrBatchItem[] create { get; set; }
        public AttrBatchItem[] update { get; set; }
    }

    public class AttrBatchItem
    {
        public int id { get; set; }
        public string name { get; set; }
        public BatchError error { get; set; }
    }

    public class TermBatchResponse
    {
        public TermBatchItem[] create { get; set; }
    }

    public class TermBatchItem
    {
        public int id { get; set; }
        public string name { get; set; }
        public BatchError error { get; set; }
    }

    public class BatchError
    {
        public string code { get; set; }
        public string message { get; set; }
        public BatchErrorData data { get; set; }
    }

    public class BatchErrorData
    {
        /// <summary>
        /// A value above zero is read by the exporter as the id of an attribute or term that
        /// already exists, and that id is cached instead of logging an error.
        /// </summary>
        public int resource_id { get; set; }
        public int status { get; set; }
    }
}
