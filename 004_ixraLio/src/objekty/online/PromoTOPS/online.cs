/*
 * Fetches supplier API feeds (categories, stock, prices and the full product list) using an API
 * key read once in the constructor, and writes each response body to a file. Each public getter
 * first rejects a blank key, then delegates to GetOfferJSON. That method builds a single GET
 * request with the key in a header, joins the version prefix and method path, and saves the body
 * only on status 200 with non-blank content. Results come back as bool with the reason in ErrMsg.
 * GetCheck reuses the stock request against a temporary file that it then deletes.
 */
using System;
using System.Net.Http;
using System.Web;
using System.IO;

namespace ixraLio.objekty.online.PromoTOPS
{
    public class online
    {
        /// <summary>
        /// Set only on failure, so after a successful call it still holds any earlier message.
        /// </summary>
        public string ErrMsg { get; private set; }
        private string apiKey;
        private const string urlPromotionTops = @"leoapi.inspirion.eu";
        /// <summary>
        /// Categories and stock use the v1 prefix below; prices and the product list use this v2
        /// prefix.
        /// </summary>
        private const string endpointV2 = @"api/v2/";
        private const string endpointV1 = @"api/v1/";

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Stored without trimming; the getters' IsNullOrWhiteSpace checks treat a blank key as
            // missing.
            apiKey = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PromotionTopsApiKey", false, Conn);
        }

        public bool GetKategorieJSON(string _file)
        {
            if (string.IsNullOrWhiteSpace(apiKey))
            {
                ErrMsg = "Klucz API nie jest uzupełniony. Uzupełnij w celu pobrania kategorii.";
                return false;
            }
            return GetOfferJSON(_file, endpointV1, "products/categories?language=pl");
        }

        public bool GetStanyJSON(string _file)
        {
            if (string.IsNullOrWhiteSpace(apiKey))
            {
                ErrMsg = "Klucz API nie jest uzupełniony. Uzupełnij w celu pobrania stanów.";
                return false;
            }
            return GetOfferJSON(_file, endpointV1, @"stock");
        }

        public bool GetCenyJSON(string _file)
        {
            if (string.IsNullOrWhiteSpace(apiKey))
            {
                ErrMsg = "Klucz API nie jest uzupełniony. Uzupełnij w celu pobrania cen.";
                return false;
            }
            return GetOfferJSON(_file, endpointV2, @"pricelist?language=pl");
        }

        /// <summary>
        /// Pobierane są stany. Jeżeli API zadziała prawidłowo zwraca true
        /// </summary>
        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(apiKey))
            {
                ErrMsg = "Klucz API nie jest uzupełniony. Uzupełnij w celu sprawdzenia poprawności oferty.";
                return false;
            }
            // GetTempFileName creates an empty file. The file is deleted whatever the result,
            // because GetOfferJSON catches its own exceptions and always returns.
            string fileOut = Path.GetTempFileName();
            bool ret = GetOfferJSON(fileOut, endpointV1, @"stock");
            File.Delete(fileOut);
            return ret;
        }

        public bool GetDuzyJSON(string _file)
        {
            if (string.IsNullOrWhiteSpace(apiKey))
            {
                ErrMsg = "Klucz API nie jest uzupełniony. Uzupełnij w celu pobrania oferty.";
                return false;
            }
            return GetOfferJSON(_file, endpointV2, @"products?language=pl");
        }

        public bool GetOfferJSON(string _file,string endpoint, string method)
        {
            bool returnValue = false;
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                // If the unlock fails, the method returns false without setting ErrMsg.
                if (ChilkatUnlock.UnlockComponent("YOUR-CHILKAT-UNLOCK-CODE") == false)
                {
                    return false;
                }
                Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                req.HttpVerb = "GET";
                http.UserAgent = webserwisy.UserAgent;
                http.CookieDir = "memory";

                http.SendCookies = true;
                http.SaveCookies = true;
                http.ConnectTimeout = 0;
                http.UseIEProxy = true;
                http.ReadTimeout = 0;
                req.Charset = "UTF-8";
                req.HttpVersion = "1.1";
                req.AddHeader("cache-control", "no-cache");
                req.AddHeader("Content-type", "application/json");
                req.AddHeader("X-Gateway-API-Key",apiKey);         
                // Example: endpointV2 plus "pricelist?language=pl" gives the path
                // api/v2/pricelist?language=pl.
                req.Path = endpoint+method;
                // Port 443 with the ssl flag set to true makes this an HTTPS request to the fixed
                // host.
                Chilkat.HttpResponse resp = http.SynchronousRequest(urlPromotionTops, 443, true, req);
                // Both conditions must hold. A 200 with a blank body, or any other status, goes to
                // the error branch, which reports the status code and Chilkat's LastErrorText.
                if (string.IsNullOrWhiteSpace(resp.BodyStr) == false && resp.StatusCode == 200)
                {
                    // Without an explicit encoding, File.WriteAllText writes UTF-8 without a byte
                    // order mark.
                    File.WriteAllText(_file, resp.BodyStr);
                    returnValue = true;
                }
                else
                {
                    ErrMsg = "Błąd podczas odpowiedzi od serwera. Metoda: "+method+" . Kod błędu: "+resp.StatusCode+" Komunikat: "+resp.LastErrorText;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Slot 1 holds the method path, such as stock, and slot 0 holds the exception
                // message.
                ErrMsg = string.Format("Błąd w metodzie GetOfferJSON przy endpoint: {1}. Opis błędu: {0}", ex.Message, method);
                return false;
            }
            return returnValue;
        }

    }
}
