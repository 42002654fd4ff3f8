/*
 * Fetches the PegPerego availability JSON over HTTPS and saves it to a file, and turns such JSON
 * back into Product objects. The online constructor reads a URL from the registry, while
 * GetProducts sends its request to a fixed host and path. GetProducts deserializes the body into a
 * list of Product and writes the re-serialized list to _fileOut.
 * PegPeregoConnector.PrzetworzJSONXML parses JSON of that same shape, so the saved file keeps only
 * Product's four fields. Failures come back as false with the reason in ErrMsg.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Newtonsoft.Json;

using ixraLio;

namespace ixraLio.objekty.online.PegPerego
{

    internal class online
    {
        private string url = string.Empty;

        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            url = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "PegPeregoURL", true, Conn);
        }
        public bool GetProducts(string _fileOut)
        {
            Boolean _return = false;
            try
            {
                // Ustaw własności HTTP
                Chilkat.Http http = new Chilkat.Http();

                // Starts empty and is written out even when the response adds nothing. For
                // example, a body of "[]" adds no items, so the file holds "[]" and the method
                // returns true.
                List<Product> products = new List<Product>();

                const string PEG_PEREGO_HOST = "pegperego-polska.com.pl";
                const string PEG_PEREGO_PATH = "static/json/availability.json";

                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    req.HttpVerb = "GET";
                    req.Charset = "UTF-8";
                    req.HttpVersion = "1.0";

                    req.AddHeader("accept ", "application/json");
                    req.Path = PEG_PEREGO_PATH;

                    // Port 443 with the ssl flag true sends a TLS request to the fixed host, with
                    // the path taken from req.
                    Chilkat.HttpResponse resp = http.SynchronousRequest(PEG_PEREGO_HOST, 443, true, req);
                    // Only an empty body counts as a login failure. It returns before any file is
                    // written, leaving _fileOut untouched.
                    if (resp.BodyStr != string.Empty)
                    {
                        // The body must be a top-level JSON array. A JSON object, such as
                        // Rootobject's shape, makes Newtonsoft throw, and the general catch
                        // records that message.
                        List<Product> lproducts = JsonConvert.DeserializeObject<List<Product>>(resp.BodyStr);
                        if (lproducts != null)
                        {
                            if (lproducts != null)
                            {
                                if (lproducts.Count > 0)
                                {
                                    products.AddRange(lproducts);
                                }
                            }
                        }
                    }
                    else
                    {
                        _return = false;
                        ErrMsg = "Błędne dane logowania";
                        return _return;
                    }
                    // Reached only when the response body was not empty.
                    try
                    {
                        // WriteAllText replaces any existing file. Response fields outside Product
                        // are dropped on re-serialization.
                        System.IO.File.WriteAllText(_fileOut, JsonConvert.SerializeObject(products));
                        _return = true;
                    }
                    catch (Exception exF)
                    {
                        ErrMsg = exF.Message;
                        _return = false;
                    }
                }
                else
                {
                    _return = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }

            }
            catch (XmlException xml)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + xml.Message;
                _return = false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                _return = false;
            }
            return _return;
        }
    }

    /// <summary>
    /// Shape of a JSON object holding a products array. The parsing here reads a bare array into
    /// List&lt;Product&gt; instead.
    /// </summary>
    public class Rootobject
    {
        public Product[] products { get; set; }
    }

    /// <summary>
    /// Newtonsoft matches these property names to JSON keys case-insensitively by default, so keys
    /// such as "isAvailable" map directly.
    /// </summary>
    public class Product
    {
        public string id { get; set; }
        public string name { get; set; }
        public string ean { get; set; }
        public bool isAvailable { get; set; }
    }

    internal class PegPeregoConnector
    {
        /// <summary>
        /// The argument is handed to DeserializeObject as JSON text, not as a path, so callers must
        /// pass the file's contents. A JSON "null" yields a null list.
        /// </summary>
        public List<Product> PrzetworzJSONXML(string file)
        {
            List<Product> _Products = JsonConvert.DeserializeObject<List<Product>>(@file);
            return _Products;
        }

    }
}
