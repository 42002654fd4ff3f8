/*
 * Maps the document-insert call to JSON: a request nests its list of documents under a "params"
 * object, and the response returns a list of results, each with an id, an order serial number, a
 * name and an errors object. JsonProperty names fix the camelCase wire keys, so the C# property
 * names can change without changing the JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Documents.IdoSell
{
    public class OrdersDocumentsInsertRequest
    {
        [JsonProperty("params")]
        public OrdersDocumentsInsertParams Params { get; set; }
    }

    public class OrdersDocumentsInsertParams
    {
        [JsonProperty("documents")]
        public List<OrdersDocumentsInsertDocument> Documents { get; set; }
    }

    public class OrdersDocumentsAdditionalData
    {
        [JsonProperty("documentId")]
        public string DocumentId { get; set; }

        [JsonProperty("documentIssuedDate")]
        public string DocumentIssuedDate { get; set; }
    }

    public class OrdersDocumentsInsertResponse
    {
        [JsonProperty("documentsResults")]
        public List<OrdersDocumentsDocumentResult> DocumentsResults { get; set; }
    }

    public class OrdersDocumentsDocumentResult
    {
        /// <summary>
        /// Id and OrderSerialNumber are nullable, so a result missing either key reads as null
        /// rather than 0.
        /// </summary>
        [JsonProperty("id")]
        public int? Id { get; set; }

        [JsonProperty("errors")]
        public OrdersDocumentsError Errors { get; set; }

        [JsonProperty("orderSerialNumber")]
        public int? OrderSerialNumber { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class OrdersDocumentsError
    {
        [JsonProperty("faultCode")]
        public int? FaultCode { get; set; }

        [JsonProperty("faultString")]
        public string FaultString { get; set; }
    }
}
