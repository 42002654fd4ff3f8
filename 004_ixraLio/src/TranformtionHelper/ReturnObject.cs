/*
 * Holds one transformation outcome: Error with Message and StackTrace on failure, or parsed
 * records in XMLObject.
 */
using System.Xml.Serialization;

namespace ixraLio.TranformtionHelper
{
    public class ReturnObject
    {
        public string Content { get; set; }
        public System.Collections.IEnumerable XMLObject { get; set; }
        public bool Error { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
    }
}
