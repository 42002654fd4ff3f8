/*
 * Downloads data from the Maxim API over HTTPS with the Chilkat Http component. The constructor
 * reads an API key from stored settings. GetProducts and GetParams send that key, GetStocks takes
 * one as an argument, and GetCheck passes the stored key to GetStocks. Each request method unlocks
 * Chilkat, POSTs to a fixed host and path with an X-API-Key header, and counts any non-empty body
 * as success, writing product and stock bodies to the given file. Failures are caught, recorded in
 * ErrMsg and reported as false rather than thrown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web.Services.Description;
using Chilkat;
using static ixraLio.webserwisy;

namespace ixraLio.objekty.online.Maxim
{
    class online
    {
        /// <summary>
        /// Holds the message from the most recent failure; a later success does not clear it, so
        /// read it only after a false result.
        /// </summary>
        public string ErrMsg
        {
            get;
            private set;
        }
        /// <summary>
        /// Set once by the constructor and used by GetProducts, GetParams and GetCheck.
        /// </summary>
        public string apiKey = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Reads the MaximKluczAPI setting for the given idUstawienia, _registry_Logowanie and
            // Conn.
            apiKey = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MaximKluczAPI", true, Conn);
        }
        
        public bool GetProducts(string _fileOut)
        {
            bool actResult = false;
            try
            {
                Http http = new Http();
                // Requests are sent only after the unlock succeeds; otherwise ErrMsg reports a
                // component error and nothing is sent.
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    HttpRequest request = new HttpRequest();

                    http.UserAgent = UserAgent;
                    // Cookies live in memory in this Http object, which is created anew on each
                    // call, so none carry over between calls.
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    // Takes proxy settings from the system configuration.
                    http.UseIEProxy = true;

                    request.ContentType = "application/x-www-form-urlencoded";
                    request.HttpVerb = "POST";
                    request.Charset = "UTF-8";
                    request.HttpVersion = "1.0";
                    request.AddHeader("X-API-Key", apiKey);
                    request.Path = "Api/GetProducts";


                    // Blocks until the reply arrives on port 443 with TLS; if no response object
                    // comes back, reading BodyStr throws and the general catch records the
                    // message.
                    HttpResponse resp = http.SynchronousRequest("api.maxim.com.pl", 443, true, request);

                    // Any non-empty body counts as success regardless of HTTP status; only an
                    // empty body is reported as bad login data.
                    if (resp.BodyStr != string.Empty)
                    {
                        // WriteAllText replaces any existing file content with the body encoded as
                        // UTF-8.
                        System.IO.File.WriteAllText(_fileOut, resp.BodyStr);
                        actResult = true;
                    }
                    else
                    {
                        actResult = false;
                        ErrMsg = "Błędne dane logowania";
                    }
                }
                else
                {
                    actResult = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }

            }
            catch (System.Xml.XmlException xml)
            {
                // XML errors get a prefixed message, while every other exception keeps its own
                // text.
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + xml.Message;
                actResult = false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                actResult = false;
            }

            return actResult;
        }

        /// <summary>
        /// Follows the same steps as GetProducts, but with the key passed in, an extra lang header
        /// set to pl and the stock path.
        /// </summary>
        public bool GetStocks(string _fileOut, string _apiKey)
        { 
            bool actResult = false;
            try
            {
                Http http = new Http();
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    HttpRequest request = new HttpRequest();
                    http.UserAgent = UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.UseIEProxy = true;
                    request.HttpVerb = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.Charset = "UTF-8";
                    request.HttpVersion = "1.0";
                    request.AddHeader("X-API-Key", _apiKey);
                    request.AddHeader("lang", "pl");
                    request.Path = "Api/GetStock";
                    HttpResponse resp = http.SynchronousRequest("api.maxim.com.pl", 443, true, request);



                    if (resp.BodyStr != string.Empty)
                    {
                        System.IO.File.WriteAllText(_fileOut, resp.BodyStr);
                        actResult = true;
                    }
                    else
                    {
                        actResult = false;
                        ErrMsg = "Błędne dane logowania";
                    }
                }
                else
                {
                    actResult = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }

            }
            catch (System.Xml.XmlException xml)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + xml.Message;
                actResult = false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                actResult = false;
            }

            return actResult;
        }

        /// <summary>
        /// Sends the stored key and the lang header to the params path; the result only says
        /// whether the body was non-empty, and the body is not stored.
        /// </summary>
        public bool GetParams(string _fileOut)
        {
            bool actResult = false;
            try
            {
                Http http = new Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    HttpRequest request = new HttpRequest();

                    http.UserAgent = UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    request.HttpVerb = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.Charset = "UTF-8";
                    request.HttpVersion = "1.0";
                    request.AddHeader("X-API-Key", apiKey);
                    request.AddHeader("lang", "pl");
                    request.Path = "Api/GetParams";
                    HttpResponse resp = http.SynchronousRequest("api.maxim.com.pl", 443, true, request);

                    if (resp.BodyStr != string.Empty)
                    {
                        actResult = true;
                    }
                    else
                    {
                        actResult = false;
                        ErrMsg = "Błędne dane logowania";
                    }

                    try
                    {

                        actResult = resp.BodyStr != string.Empty;
                    }
                    catch (Exception ex)
                    {
                        ErrMsg = ex.Message;
                        actResult = false;
                    }
                }
                else
                {
                    actResult = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }

            }
            catch (System.Xml.XmlException xml)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + xml.Message;
                actResult = false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                actResult = false;
            }

            return actResult;
        }

        /// <summary>
        /// Tests the stored key by fetching stock data into a temporary file and deleting it;
        /// ErrMsg explains a false result.
        /// </summary>
        public bool GetCheck()
        {
            string stocksPath = System.IO.Path.GetTempFileName();
            bool _tryStock = GetStocks(stocksPath, this.apiKey);
            // GetStocks catches its own exceptions, so this Delete is reached and the temporary
            // file created by GetTempFileName does not linger.
            System.IO.File.Delete(stocksPath);
            return _tryStock;
        }
    }
}
