/*
 * Downloads the supplier's XML price list using an API key read from the registry settings and
 * saves it to a file, reporting failure as a false return with the reason in ErrMsg.
 */
using ixraLio.Helpers;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Komputronik
{
    // https://developer.komputronik.pl/#api-Price_list
    public class online
    {
        private const string xmlDownloadUrl = "https://d.ktr.pl/public-api/customer/price-list/xml";
        private const string csvDownloadUrl = "https://d.ktr.pl/public-api/customer/price-list/csv";

        private string apiKey;
        public string ErrMsg { get; private set; }

        public online(string rejestryLogowanie, string applicationName, string Conn, string idUstawienia)
        {
            // Trimmed because the key is later added to the header without validation, so stray
            // whitespace would be sent as is.
            apiKey = rejestry.GetRejestry(idUstawienia, rejestryLogowanie, "KomputronikAPIKey", true, Conn).Trim();
        }
        
        public bool GetFileAsync(string fileOut)
        {
            var result = true;
            
            try
            {
                // Runs the async request on the thread pool and blocks until it finishes; an
                // exception inside the task reaches the catch wrapped in an AggregateException,
                // and its message is what ErrMsg receives.
                Task.Run((async () =>
                {
                    using (var client = new HttpClient())
                    using (var request = new HttpRequestMessage(new HttpMethod("GET"), xmlDownloadUrl))
                    {
                        request.Headers.TryAddWithoutValidation("Ktr-Api-Key", apiKey);
                        var response = await client.SendAsync(request);
                        // The body is parsed as XML before saving, so a response that is not XML
                        // throws and yields false instead of a broken file.
                        XDocument.Parse(response.Content.ReadAsStringAsync().Result).Save(fileOut);
                    }
                })).Wait();
            }
            catch (Exception error)
            {
                ErrMsg = error.Message;
                return false;
            }

            return result;
        }
    }
}
