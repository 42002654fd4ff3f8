/*
 * Response shapes for Sellasist statuses, order fields and related calls. Status is nested, so
 * code refers to it as Statuses.Status; Statuses itself has no members.
 */
namespace ixraLio.Eksport.Interface.Sellasist.Status.Response
{
    public class OrderField
    {
        public int id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string file_type { get; set; }
    }
    public class Statuses
    {
        public class Status
        {
            public int id { get; set; }
            public string name { get; set; }
        }
    }

    public class Order
    {
        public int id { get; set; }
    }

    public class UpdateStatus
    {
        /// <summary>
        /// Non-nullable, so a null status in the JSON throws during deserialization.
        /// </summary>
        public int status { get; set; }
    }
    public class GetNewField
    {
        public int? id { get; set; }
    }

    /// <summary>
    /// Both members may be absent: id is nullable and message defaults to null.
    /// </summary>
    public class GetNewPDF
    {
        public int? id { get; set; }
        public string message { get; set; }
    }
}
