/*
 * Calls a dropshipping HTTP API by POSTing one form field, data, that holds URL-encoded
 * parameters: user, portal, language, key, API version and request name. GetBrands saves the XML
 * reply to a file and then calls GetBrandItems with brand 0, which in turn calls GetItem with
 * product 0; the replies of these two are not kept. Each method rewrites the shared _request field
 * before building its arguments. Neither constructor sets every field, so the rest keep their
 * initial values.
 */
using System;
using System.Text;
using System.Net;
using System.Web;
using System.IO;
using System.Xml.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace ixraLio.objekty.online.MarkiHurt
{
    internal class online
    {
        private string _url = "https://dev.dropshippingb2b.com/api/";
        private string _apiKey = "YOUR_API_KEY";
        private string _userId = "YOUR_USER_ID";
        private string _portalId = "16";
        private string _languageId = "16";
        private string _apiVersion = "1.0.0";
        private string _request = String.Empty;

        public online(string _registry_Logowanie,
            string app,
            string Conn,
            string idUstawienia)
        {
            // This constructor takes only the API version from the settings; user, key, portal and
            // language keep the field values above.
            this._apiVersion = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MarkiHurtApiVersion", false, Conn);
        }

        public online(string apiKey, string userId, object portalId, string languageId)
        {
            this._apiKey = apiKey;
            this._userId = userId;
            // portalId is any object turned into text; passing null throws here.
            this._portalId = portalId.ToString();
            this._languageId = languageId;
        }

        public bool GetBrands(string fileOut)
        {
            bool ok = false;
            this._request = "get_brands";

            // Set before the try, this changes the allowed protocols for the whole process to TLS
            // 1.1 and 1.2, and an exception here is not caught.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11
                                               | SecurityProtocolType.Tls12;

            try
            {
                // This callback is also process-wide. It accepts a certificate that passes the
                // standard checks or whose hash matches the stored value, which affects every
                // later HTTPS call in the application.
                ServicePointManager.ServerCertificateValidationCallback = delegate(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
                {
                    string certHash = certificate.GetCertHashString();
                    return errors == SslPolicyErrors.None || (certHash != null && certHash.ToLower() == "dec2b525ddeemma8ccfaa8df174455d6e38248c5"); //thumbprint of SSL cert"
                };

                using (WebClient client = new WebClient())
                {

                    string args = "uid=" + this._userId + "&pid=" + this._portalId + "&lid=" + this._languageId + "&key=" + this._apiKey + "&api_version=" + this._apiVersion + "&request=" + this._request;
                    // The whole argument string is encoded as one value, so uid=5&pid=16 becomes
                    // uid%3d5%26pid%3d16 and the server gets everything inside the single field
                    // data.
                    var arg = HttpUtility.UrlEncode(args);
                    client.Encoding = Encoding.UTF8;
                    client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    // UploadString sends the body with POST and returns the reply decoded as
                    // UTF-8.
                    string HtmlResult = client.UploadString(this._url, "data=" + arg);
                    // A reply that is not XML throws here, so the file is not written and the
                    // method returns false.
                    XDocument xmlDoc = XDocument.Parse(HtmlResult);
                    xmlDoc.Save(fileOut);
                    // The chained call's result is ignored; GetBrands reports success once its own
                    // file is saved.
                    this.GetBrandItems("0");
                    ok = true;
                }
            }
            catch
            {
                // Every exception ends here without a message, so a caller only learns that the
                // call failed.
                ok = false;
            }
            return ok;
        }
        public bool GetBrandItems(string brandId)
        {
            bool ok = false;
            this._request = "get_brand_items";
            try
            {
                using (WebClient client = new WebClient())
                {
                    string args = "uid=" + this._userId + "&pid=" + this._portalId + "&lid=" + this._languageId + "&key=" + this._apiKey + "&api_version=" + this._apiVersion + "&request=" +
                        this._request + "&" + "id_brand=" + brandId;
                    var arg = HttpUtility.UrlEncode(args);
                    client.Encoding = Encoding.UTF8;
                    client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    // The reply is not stored or checked; only whether the request threw decides
                    // the result.
                    string HtmlResult = client.UploadString(this._url, "data=" + arg);
                    this.GetItem("0");
                    ok = true;
                }
            }
            catch
            {
                ok = false;
            }
            return ok;
        }

        public bool GetItem(string itemId)
        {
            bool ok = false;
            this._request = "get_item";
            try
            {
                using (WebClient client = new WebClient())
                {
                    string args = "uid=" + this._userId + "&pid=" + this._portalId + "&lid=" + this._languageId + "&key=" + this._apiKey + "&api_version=" + this._apiVersion + "&request=" +
                        this._request + "&" + "id_product=" + itemId;
                    var arg = HttpUtility.UrlEncode(args);
                    client.Encoding = Encoding.UTF8;
                    client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    string HtmlResult = client.UploadString(this._url, "data=" + arg);
                    ok = true;
                }
            }
            catch (Exception)
            {
                ok = false;
            }
            return ok;
        }

        public bool GetCheck()
        {
            bool ok = false;
            try
            {
                string tmpFile = Path.GetTempFileName();
                // This catch covers the temporary-file calls and anything GetBrands lets escape
                // from outside its own try.
                ok = this.GetBrands(tmpFile);
                File.Delete(tmpFile);
            }
            catch
            {
            }
            return ok;
        }
    }
}
