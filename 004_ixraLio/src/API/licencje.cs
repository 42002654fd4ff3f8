using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using bralaVik.Rejestry.Helpers;
using Newtonsoft.Json;

namespace ixraLio.objekty
{
    /// <summary>
    /// Client of the program's own web service: licence, version, install and web service files,
    /// shop engines, NIP lookup, picture hosting, error reports and the BWS queue. Each call posts
    /// the request of API.Request as JSON to the service address (setting WebApiUrl) plus the
    /// call's name, and reads the reply of API.Response. A call that gets no reply fails: the
    /// licence and version calls throw, the others give their error reply or an empty result.
    /// </summary>
    public class licencje
    {
        public string User { get; set; } = string.Empty;
        public string Pwd { get; set; } = string.Empty;
        public string Wersja { get; set; } = string.Empty;

        /// <summary>SQL commands that came with the web service files (GetWebserwis, GetWebserwis2).</summary>
        public string[] SQL { get; set; } = new string[0];

        /// <summary>Shop engines that the licence covers (GetSklepy).</summary>
        public List<sklepy> TypSklepow { get; set; } = new List<sklepy>();

        /// <summary>Date the licence runs to (Pobierz).</summary>
        public DateTime Date { get; set; }

        /// <summary>Address of the licensed web service (Pobierz).</summary>
        public string WebSerwis { get; set; } = string.Empty;

        public licencje()
        {
        }

        public licencje(Licencja licencja)
        {
            if (licencja != null)
            {
                User = licencja.User;
                Pwd = licencja.Pwd;
            }
        }

        /// <summary>Product name of a software id, for the header of the web service files.</summary>
        public static string jakiAgent(int software)
        {
            return software == 13 ? Connectors.wapro2sklep : string.Empty;
        }

        /// <summary>Newest version of the software, "major.minor.build".</summary>
        public static string GetVersion(int software, Licencja licencja)
        {
            var reply = Post<API.Response.Versions>("Version", Licenses(software, licencja));
            if (reply.Error || string.IsNullOrEmpty(reply.Version))
                throw new InvalidOperationException("Brak wersji w odpowiedzi serwisu.");
            return reply.Version;
        }

        /// <summary>Today's date by the service's clock, against which the licence date is compared.</summary>
        public static DateTime GetDate(int software, Licencja licencja)
        {
            var reply = Post<API.Response.ServerDate>("Date", Licenses(software, licencja));
            if (reply.Error || string.IsNullOrEmpty(reply.Date))
                throw new InvalidOperationException("Brak daty w odpowiedzi serwisu.");
            return DateTime.Parse(reply.Date, CultureInfo.InvariantCulture);
        }

        /// <summary>Reads the licence: the date it runs to and the web service address.</summary>
        public void Pobierz(int software)
        {
            var reply = Post<API.Response.Licenses>("Licenses", new API.Request.Licenses { Software = software, Key = User, License = Pwd });
            if (reply.Error || reply.Demo || !reply.Date.HasValue)
                throw new InvalidOperationException(string.IsNullOrEmpty(reply.Message) ? "Brak licencji." : reply.Message);
            Date = reply.Date.Value;
            WebSerwis = reply.Url ?? string.Empty;
        }

        /// <summary>Address of the install package of the version in Wersja.</summary>
        public string GetInstall(int software)
        {
            var reply = Post<API.Response.Install>("Install", new API.Request.Install { Software = software, Key = User, License = Pwd, Version = Wersja });
            if (reply.Error || string.IsNullOrEmpty(reply.Url))
                throw new InvalidOperationException("Brak pakietu instalacyjnego w odpowiedzi serwisu.");
            return reply.Url;
        }

        /// <summary>
        /// Address of the web service files for a shop engine; the SQL that goes with them lands in
        /// SQL. An empty string when the service gives none.
        /// </summary>
        public string GetWebserwis(int software, int engine)
        {
            return Webserwis(software, engine, "Files");
        }

        /// <summary>Only the SQL of the version in Wersja, into SQL.</summary>
        public void GetWebserwis2(int software, int engine)
        {
            Webserwis(software, engine, "SQL");
        }

        private string Webserwis(int software, int engine, string action)
        {
            SQL = new string[0];
            try
            {
                var reply = Post<API.Response.Webservice>("Webservice", new API.Request.Webservice { Software = software, Key = User, License = Pwd, Version = Wersja, Engine = (short)engine, Action = action });
                if (reply.Error)
                    return string.Empty;
                SQL = reply.SQLs ?? new string[0];
                return reply.Url ?? string.Empty;
            }
            catch (WebException)
            {
                return string.Empty;
            }
        }

        /// <summary>Shop engines that the licence covers, into TypSklepow.</summary>
        public void GetSklepy(int software)
        {
            var reply = Post<List<API.Response.Shops>>("Shops", new API.Request.Licenses { Software = software, Key = User, License = Pwd });
            TypSklepow = (reply ?? new List<API.Response.Shops>()).Select(s => new sklepy { Id = s.Id, Nazwa = s.Name }).ToList();
        }

        /// <summary>Company data of a NIP from the public register; IsError with the reason when there is none.</summary>
        public static API.Response.Address CheckNIP(API.Request.CheckNIP request)
        {
            try
            {
                return Post<API.Response.Address>("CheckNIP", request);
            }
            catch (WebException ex)
            {
                return new API.Response.Address { IsError = true, Message = ex.Message };
            }
        }

        /// <summary>Sends an error entry of the log to the software's maker.</summary>
        public static API.Object.ErrorObject SetError(API.Request.Error request)
        {
            try
            {
                return Post<API.Object.ErrorObject>("Error", request);
            }
            catch (WebException ex)
            {
                return new API.Object.ErrorObject { Error = true, Message = ex.Message };
            }
        }

        /// <summary>Puts a picture on the service's picture hosting; Url is its public address.</summary>
        public static API.Response.Images SetImages(string key, string license, string fileBase64, string contentType, string fileName)
        {
            try
            {
                return Post<API.Response.Images>("Images", new API.Request.Images { Key = key, License = license, FileBase64 = fileBase64, ContentType = contentType, FileName = fileName });
            }
            catch (WebException ex)
            {
                return new API.Response.Images { Error = true, Message = ex.Message };
            }
        }

        /// <summary>Removes a picture that SetImages put on the picture hosting.</summary>
        public static API.Response.Images DeleteImages(string key, string license, string fileName)
        {
            try
            {
                return Post<API.Response.Images>("DeleteImages", new API.Request.Images { Key = key, License = license, FileName = fileName });
            }
            catch (WebException ex)
            {
                return new API.Response.Images { Error = true, Message = ex.Message };
            }
        }

        /// <summary>
        /// Sends the state of a document to the BWS queue (path names the call, apiKey the queue);
        /// false with the reason in message when it is not taken.
        /// </summary>
        public static bool SetDocumentsBWS(string path, string apiKey, string documentId, string state, ref string message)
        {
            return Bws("BWS/" + path, new { key = apiKey, documentId, state }, ref message);
        }

        /// <summary>Confirms a document of the BWS queue.</summary>
        public static bool ConfirmBWS(string apiKey, string documentId, int typeDoc, ref string message)
        {
            return Bws("BWS/Confirm", new { key = apiKey, documentId, typeDoc }, ref message);
        }

        private static bool Bws(string action, object request, ref string message)
        {
            try
            {
                var reply = Post<API.Response.MsgError>(action, request);
                message = reply.Message ?? string.Empty;
                return !reply.Error;
            }
            catch (WebException ex)
            {
                message = ex.Message;
                return false;
            }
        }

        private static API.Request.Licenses Licenses(int software, Licencja licencja)
        {
            return new API.Request.Licenses { Software = software, Key = licencja?.User, License = licencja?.Pwd };
        }

        private static T Post<T>(string action, object request)
        {
            var http = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(Properties.Settings.Default.WebApiUrl), action));
            http.Method = "POST";
            http.ContentType = "application/json; charset=utf-8";
            http.Accept = "application/json";
            http.Timeout = 30000;
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(request));
            using (var stream = http.GetRequestStream())
                stream.Write(body, 0, body.Length);
            using (var response = (HttpWebResponse)http.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
        }
    }
}
