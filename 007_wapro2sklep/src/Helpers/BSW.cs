using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace wapro2sklep
{
    /// <summary>
    /// A document of the BWS queue of the program's web service: its id and the shop (ZwSklep) it
    /// was ordered in.
    /// </summary>
    public class BSWDoc
    {
        public string documentID { get; set; }
        public string ZwSklep { get; set; }
    }

    /// <summary>
    /// One document to confirm in the BWS queue (the queue's ApiKey, the document and its kind).
    /// </summary>
    public class BulkDocument
    {
        public string ApiKey { get; set; }
        public string DocumentId { get; set; }
        public int TypeDoc { get; set; }
    }

    /// <summary>
    /// What the BWS queue answered for one confirmed document.
    /// </summary>
    public class BulkDocumentResult
    {
        public string DocumentId { get; set; }
        public bool Error { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// The BWS queue of the program's web service (address: setting WebApiUrl of part 004): reads
    /// the documents waiting in it and confirms the ones taken.
    /// </summary>
    public static class BSW
    {
        /// <summary>
        /// Confirms each document; err holds the last refusal, empty when all were taken.
        /// </summary>
        public static List<BulkDocumentResult> ConfirmBWS(List<BulkDocument> docs, ref string err)
        {
            var results = new List<BulkDocumentResult>();
            err = string.Empty;
            foreach (var doc in docs)
            {
                string message = string.Empty;
                bool ok = ixraLio.objekty.licencje.ConfirmBWS(doc.ApiKey, doc.DocumentId, doc.TypeDoc, ref message);
                results.Add(new BulkDocumentResult { DocumentId = doc.DocumentId, Error = !ok, Message = message });
                if (!ok)
                    err = message;
            }
            return results;
        }

        /// <summary>
        /// The documents of kind typeDoc from the last days days waiting in the queue of apiKey;
        /// an empty list with the reason in err when the service does not answer.
        /// </summary>
        public static List<BSWDoc> CheckDocsBWS(string apiKey, int typeDoc, int days, ref string err)
        {
            err = string.Empty;
            try
            {
                var http = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(ixraLio.Properties.Settings.Default.WebApiUrl), "BWS/Documents"));
                http.Method = "POST";
                http.ContentType = "application/json; charset=utf-8";
                http.Accept = "application/json";
                http.Timeout = 30000;
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { key = apiKey, typeDoc, days }));
                using (var stream = http.GetRequestStream())
                    stream.Write(body, 0, body.Length);
                using (var response = (HttpWebResponse)http.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return JsonConvert.DeserializeObject<List<BSWDoc>>(reader.ReadToEnd()) ?? new List<BSWDoc>();
            }
            catch (WebException ex)
            {
                err = ex.Message;
                return new List<BSWDoc>();
            }
        }
    }
}
