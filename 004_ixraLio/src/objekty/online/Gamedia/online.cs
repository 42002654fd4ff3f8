/*
 * Talks to the Gamedia REST API using the OAuth client-credentials flow. Each request first posts
 * the client id and secret to /oauth/token, then sends a GET with the returned access token as a
 * Bearer header. The path to fetch travels through the Reference property, so GetProducts and
 * GetDescription must set it before calling GetContent. Errors are caught and their message is
 * kept in ErrMsg.
 */
using ixraLio;
using ixraLio.objekty.online.Gamedia.Description;
using Newtonsoft.Json;
using Telerik.WinControls;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ixraLio.objekty.online.Gamedia
{
    public class online
    {
        private string errMsg;

        /// <summary>
        /// Client credentials, taken either from the settings store or directly from the second
        /// constructor.
        /// </summary>
        private string IdClient { get; set; }
        private string SecretClient { get; set; }

        /// <summary>
        /// Overwritten by every GetContent call, so no token is reused between requests.
        /// </summary>
        private string Token { get; set; }
        private string Reference { get; set; }
        public string ErrMsg { get { return this.errMsg; } set { this.errMsg = value; } }

        private string url = "https://api.gamedia.pl";

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.IdClient = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GamediaId", true, Conn);
            this.SecretClient = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GamediaSecret", true, Conn);
        }

        public online(string id, string secret)
        {
            this.IdClient = id;
            this.SecretClient = secret;
        }

        public bool GetProducts(string _fileOut)
        {
            bool ok = false;

            try
            {
                Reference = "/v2/products?language=PL";

                // DeserializeXmlNode wraps the JSON under a root element named items before the
                // document is saved to _fileOut.
                XmlDocument _out = JsonConvert.DeserializeXmlNode(GetContent(), "items");
                _out.Save(_fileOut);

                ok = true;
                // ErrMsg is cleared only after a successful save. On failure it keeps the
                // exception message.
                errMsg = String.Empty;


            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ok = false;
            }



            return ok;
        }

        /// <summary>
        /// Returns the trimmed response body. If any step throws, including the token request, it
        /// returns an empty string with ErrMsg set.
        /// </summary>
        public string GetContent()
        {
            String resultString = String.Empty;
            try
            {
                webserwis web = new webserwis();
                web.Kodowanie = Encoding.UTF8;
                string parameters = "grant_type=client_credentials&client_id=" + IdClient + "&client_secret=" + SecretClient;
                resultString = web.POST(url + "/oauth/token?", parameters);

                Access.Rootobject obj = JsonConvert.DeserializeObject<Access.Rootobject>(resultString);
                this.Token = obj.access_token;
                // Reference is appended after a slash, so the caller must set it beforehand.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + "/" + Reference);

                request.ContentType = "application/json";
                request.Method = "GET";
                request.Headers.Add("Authorization", "Bearer " + this.Token);
                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader sr = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8))
                    {
                        resultString = sr.ReadToEnd().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;


                resultString = String.Empty;
            }

            return resultString;
        }


        public bool GetCheck()
        {
            bool res = false;
            try
            {
                webserwis web = new webserwis();
                web.Kodowanie = Encoding.UTF8;
                string parameters = "grant_type=client_credentials&client_id=" + IdClient + "&client_secret=" + SecretClient;
                string _res = web.POST(url + "/oauth/token?", parameters);


                Access.Rootobject obj = JsonConvert.DeserializeObject<Access.Rootobject>(_res);
                // Success means only that the token response deserialized to a non-null object.
                // The access token inside is not inspected.
                res = (obj == null ? false : true);



            }
            catch
            {
                res = false;
            }

            return res;
        }

        public Description.Rootobject GetDescription(String IdClient, String SecretClient, string descUrl)
        {
            String resultString = String.Empty;

            Description.Rootobject desc = new Description.Rootobject();

            try
            {
                Reference = descUrl.Replace(url + "/", ""); ;
                desc = JsonConvert.DeserializeObject<Gamedia.Description.Rootobject>(GetContent());
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;

                resultString = String.Empty;
            }

            // If deserialization throws, the empty Rootobject created above is returned and ErrMsg
            // holds the message.
            return desc;
        }


    }




}
