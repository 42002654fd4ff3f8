using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using ixraLio.objekty.Shoplo;
using ixraLio.objekty.ShopEngines.Shoplo.Responses;
using ixraLio.objekty.ShopEngines.Shoplo.Sendables;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ixraLio.objekty.ShopEngines.Shoplo
{
    /// <summary>
    /// Client of the Shoplo shop API: signed (OAuth 1.0a) GET, PUT, POST and DELETE requests on a
    /// resource, with JSON bodies and answers. A sent object whose class carries
    /// <see cref="SendableObjectName"/> goes under that root name. With <c>single</c> set, the
    /// answer's object under its root name (as {"product": {...}}) is read; otherwise the whole
    /// answer. A failed request gives the type's default and leaves its reason in ErrorMsg. The
    /// signing data is read at each request from the provider handed in.
    /// </summary>
    public class ShoploConnector
    {
        private readonly Func<OAuthShoplo> authorization;

        public string ErrorMsg { get; private set; } = string.Empty;

        public ShoploConnector(Func<OAuthShoplo> authorization)
        {
            this.authorization = authorization;
        }

        /// <summary>
        /// Checks that the shop's address and the keys to sign with are set.
        /// </summary>
        public bool Connect()
        {
            OAuthShoplo oauth = authorization();
            if (oauth == null || string.IsNullOrWhiteSpace(oauth.ApiUrl) || string.IsNullOrWhiteSpace(oauth.ConsumerKey) || string.IsNullOrWhiteSpace(oauth.Token))
            {
                ErrorMsg = "Brak danych połączenia z Shoplo (adres, klucz aplikacji, token).";
                return false;
            }
            ErrorMsg = string.Empty;
            return true;
        }

        public T ShoploGetRequest<T>(string resource, bool single)
        {
            return Send<T>("GET", resource, null, single);
        }

        public T ShoploPutRequest<T>(string resource, object body, bool single = false)
        {
            return Send<T>("PUT", resource, body, single);
        }

        public T ShoploPostRequest<T>(string resource, object body, bool single = false)
        {
            return Send<T>("POST", resource, body, single);
        }

        public bool ShoploDeleteRequest(string resource)
        {
            return Send<JToken>("DELETE", resource, null, false) != null;
        }

        /// <summary>
        /// Writes the message and the connector's last error to the program's event log.
        /// </summary>
        public static void ReportError(ShoploConnector connector, string message, SqlConnection conn)
        {
            using (var log = new EventLog { Source = "Action2osCommerce" })
            {
                log.WriteEntry(message + " " + connector?.ErrorMsg, EventLogEntryType.Error);
            }
        }

        private T Send<T>(string method, string resource, object body, bool single)
        {
            try
            {
                OAuthShoplo oauth = authorization();
                string path = resource;
                var parameters = new List<OAuthShoplo.Parameter>();
                int q = resource.IndexOf('?');
                if (q >= 0)
                {
                    path = resource.Substring(0, q);
                    foreach (string pair in resource.Substring(q + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int eq = pair.IndexOf('=');
                        parameters.Add(new OAuthShoplo.Parameter
                        {
                            key = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq)),
                            value = eq < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '))
                        });
                    }
                }
                string url = oauth.GetAuthorizationUrl(path, parameters.ToArray(), method);

                var web = new webserwis { ContentType = "application/json" };
                string answer;
                switch (method)
                {
                    case "PUT":
                        answer = web.PUT(url, Serialize(body));
                        break;
                    case "POST":
                        answer = web.POST(url, Serialize(body));
                        break;
                    case "DELETE":
                        answer = web.DELETE(url);
                        break;
                    default:
                        answer = web.GET(url);
                        break;
                }

                if (!string.IsNullOrEmpty(web.Error))
                {
                    ErrorMsg = web.Error;
                    return default(T);
                }

                JToken token = string.IsNullOrWhiteSpace(answer) ? new JObject() : JToken.Parse(answer);
                if (token is JObject obj && obj["error_msg"] != null)
                {
                    ErrorMsg = obj.ToObject<ErrorInfo>().ToString();
                    return default(T);
                }
                if (single && token is JObject root)
                {
                    token = root.Properties().Select(p => p.Value).FirstOrDefault(v => v is JObject) ?? token;
                }

                ErrorMsg = string.Empty;
                return token.ToObject<T>();
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return default(T);
            }
        }

        private static string Serialize(object body)
        {
            if (body == null)
            {
                return string.Empty;
            }
            var name = body.GetType().GetCustomAttribute<SendableObjectName>();
            object sent = name == null ? body : new Dictionary<string, object> { { name.Name, body } };
            return JsonConvert.SerializeObject(sent, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }
    }
}
