/*
 * Connects to the supplier web service with an access key read from settings and saves the
 * returned data to files. GetCheck and GetProducts both authenticate to obtain a session token,
 * validate it, and keep the token in a field. GetProducts then serializes the product tree to XML
 * at a given path. GetFile instead downloads the stock XML with a plain GET that puts the key in
 * the query string. Each of the three bool methods reports failure by returning false and setting
 * ErrMsg rather than throwing. The nested class downloads stocks with its own token as soon as it
 * is constructed.
 */
using calbetro.Connection;
using bralaVik;
using ixraLio.com.strickereurope.ws;
using ixraLio.objekty.online.Stricker.StanyXML.NEW;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Z.EntityFramework.Extensions;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Dynamic;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Web;
using System.Text.Json;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Stricker
{
    public class online
    {
        #region Metody
        /// <summary>
        /// Holds the last failure message. It is written only on failure and never cleared on
        /// success, so an earlier message can remain after a later call returns true.
        /// </summary>
        public string ErrMsg { get; set; } = string.Empty;
        /// <summary>
        /// GetFile fills the {0} placeholder with klucz. The query fixes the data kind, language
        /// and extension, independently of the lang field.
        /// </summary>
        private const string adres = "https://ws.stricker-europe.com/downloads/v1/file?AccessKey={0}&data=stocks&lang=pl&extension=xml";

        public string klucz;
        private string accesKey;
        /// <summary>
        /// Session token from the latest successful authentication in GetCheck or GetProducts. It
        /// is null before either of them runs.
        /// </summary>
        private string token;
        /// <summary>
        /// Language code passed to ProductsTree in GetProducts.
        /// </summary>
        private string lang = "PL";

        /// <summary>
        /// Reads the same StrickerKey setting twice, so accesKey (used to authenticate) and klucz
        /// (put into the download URL) start out equal. Because klucz is public, it can be changed
        /// later without affecting accesKey.
        /// </summary>
        public online(string _soft, string app, string Conn, string idUstawienia)
        {
            accesKey = rejestry.GetRejestry(idUstawienia, _soft, "StrickerKey", true, Conn);
            klucz = rejestry.GetRejestry(idUstawienia, _soft, "StrickerKey", true, Conn);
        }

        public bool GetCheck()
        {
            bool bRet = true;
            StrickerService strickerService = null;

            try
            {
                strickerService = new StrickerService();


                // Authentication has to come first, because ValidateSession needs this token. A
                // failure in any step throws into the catch below.
                token = strickerService.AuthenticateClient(accesKey).Token;


                // No return value is inspected here. Only an exception makes the check fail.
                strickerService.ValidateSession(token);



            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;

                bRet = false;
            }

            return bRet;
        }

        public bool GetProducts(string _file)
        {
            bool bRet = true;
            StrickerService strickerService = null;

            try
            {
                strickerService = new StrickerService();


                token = strickerService.AuthenticateClient(accesKey).Token;


                strickerService.ValidateSession(token);

                // Requests the product tree in the language held by lang.
                var productsList = strickerService.ProductsTree(token, lang).ProductsTree;

                XmlDocument doc = new XmlDocument();
                // The serializer is built from the runtime type of the returned value, so whatever
                // type the service proxy returns is the type that gets written.
                XmlSerializer serializer = new XmlSerializer(productsList.GetType());

                using (var memStream = new System.IO.MemoryStream())
                {
                    serializer.Serialize(memStream, productsList);
                    // Rewinds the stream, because Serialize leaves the position at the end.
                    // Without this, Load would find no root element and throw.
                    memStream.Position = 0;

                    doc.Load(memStream);

                    // Re-parsing through XDocument and saving writes the XML to _file with
                    // indentation, overwriting any existing file.
                    XDocument.Parse(doc.InnerXml).Save(_file);
                }



            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;

                bRet = false;
            }

            return bRet;
        }

        public bool GetFile(string _fileOut)
        {
            var bRet = true;

            try
            {
                var web = new ixraLio.objekty.webserwis
                {
                    Kodowanie = Encoding.UTF8
                };
                // Success is judged afterwards by web.Error being blank, not by the returned text.
                var xml = web.GET(string.Format(adres, klucz));

                if (string.IsNullOrWhiteSpace(web.Error))
                {
                    // Parsing first confirms the body is well-formed XML, since an XmlException
                    // goes to the catch below. It also writes the saved file indented.
                    XDocument.Parse(xml).Save(_fileOut);
                }
                else
                {
                    this.ErrMsg = web.Error;

                    bRet = false;
                }
            }
            catch (XmlException ex)
            {
                // Malformed XML gets its own message prefix. Any other failure keeps the raw
                // exception text.
                this.ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + ex.Message;
                bRet = false;
            }
            catch (Exception e)
            {
                this.ErrMsg = e.Message;
                bRet = false;
            }

            return bRet;
        }
        #endregion
        #region Metody prywatne/wewnętrzne
        /// <summary>
        /// Pobiera stany produktów przy użyciu przekazanego tokenu w metodzie <see cref="GetProductsStock()"/>. <br />
        /// <br />
        /// Chilkat uzyty do połączenia z domena i zwrócenia jej odpowiedzi.  <br />
        /// </summary>
        internal class NecessaryComponentsToBuildProduct
        {
            /// <summary>
            /// Filled once by the constructor. It is null when the unlock, the request or the
            /// parsing fails.
            /// </summary>
            public List<ArrayOfStockStock> ProductStocks { get; set; }

            /// <summary>
            /// Downloads the stock XML over HTTPS with Chilkat and writes it to a temp file for
            /// PrzetworzStanyXML to parse. It returns the parsed list, or null on any failure.
            /// </summary>
            List<ArrayOfStockStock> GetProductsStock() {

                var strickerConnector = new StrickerConnector();

                try
                {
                    var http = new Chilkat.Http();

                    bool success;
                    // Chilkat has to be unlocked before any request. If the unlock fails, nothing
                    // is requested.
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success != true)
                    {
                        this.ErrMsg = "Błąd komponentu Chilkat.";
                        return null;
                    }

                    // GetTempFileName immediately creates an empty, uniquely named file on disk.
                    var tempFilePath = Path.GetTempFileName();

                    var req = new Chilkat.HttpRequest();

                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    req.HttpVerb = "GET";
                    req.Charset = "UTF-8";
                    req.HttpVersion = "1.1";

                    // The token, not an access key, fills the AccessKey parameter. The path
                    // matches adres without the host, because the host, port 443 and TLS are
                    // passed separately to SynchronousRequest.
                    var pathWithAuth = string.Format("downloads/v1/file?AccessKey={0}&data=stocks&lang=pl&extension=xml", token);
                    req.Path = pathWithAuth;
                    var resp = http.SynchronousRequest("ws.stricker-europe.com", 443, true, req);
                    // Only a 200 response with a non-empty body is parsed. Any other response
                    // returns null without setting ErrMsg.
                    if (resp.BodyStr != string.Empty && resp.StatusCode == 200)
                    {
                        File.WriteAllText(tempFilePath, resp.BodyStr);

                        var productsStocks = strickerConnector.PrzetworzStanyXML(tempFilePath);

                        // The temp file is removed after parsing, because the returned list
                        // already holds the data in memory.
                        File.Delete(tempFilePath);

                        return productsStocks;

                    }
                    else
                    {
                        return null;
                    }

                }
                catch (Exception ex)
                {
                    this.ErrMsg = $"Błąd przy pobieraniu produktów. Opis błędu: {ex.Message}";
                    return null;
                }


            }
            /// <summary>
            /// Token przekazany w konstruktorze
            /// </summary>
            private string token = string.Empty;
            /// <summary>
            /// Komunikat bledu
            /// </summary>
            private string ErrMsg  = string.Empty;

            /// <summary>
            /// Konstruktor wymagający przeslania tokenu  <br />
            /// </summary>
            /// <param name="token">Token uzyskany przy pomocy  <br /> <see cref="StrickerService.AuthenticateClient(string)"/> </param>
            public NecessaryComponentsToBuildProduct(string token) {
                // The token has to be stored before the fetch, because GetProductsStock reads the
                // field. The download therefore runs inside the constructor and blocks until it
                // finishes.
                this.token = token;
                ProductStocks = GetProductsStock();
            }
        }
        #endregion
    }
}
