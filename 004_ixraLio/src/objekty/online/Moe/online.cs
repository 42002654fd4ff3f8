/*
 * Builds one local XML file from an API in two stages: first the list of product ids, then each
 * product's details by separate request. The constructor reads the base link and API key from
 * stored settings. GetProductsId calls the base link with the key and returns the id attribute
 * nodes, and GetProductDetails calls link/id with the same key. GetFile copies the product element
 * of each detail answer under a single Produkty root. A failure for one product is appended to
 * ErrMsg and that product is skipped, while a failed id list makes GetFile return false. GetCheck
 * only tests that the id list can be read.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Dynamic;
using System.Xml;
using System.Xml.Linq;
using System.Web.Script.Serialization;

namespace ixraLio.objekty.online.Moe
{
    public class online
    {
        public String ErrMsg
        {
            get => errMsg;
            set => errMsg = value;
        }

        private string errMsg = string.Empty;
        private string link = string.Empty;
        private string kluczApi = string.Empty;

        public online(string _registry_Logowanie
            , string app
            , string Conn
            , string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MoeLink", true, Conn);
            kluczApi = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MoeKluczApi", true, Conn);
        }

        public Boolean GetFile(string _fileOut)
        {
            Boolean result = true;
            webserwis _webserwis = null;
            try
            {
                _webserwis = new webserwis();
                _webserwis.Kodowanie = Encoding.GetEncoding("UTF-8");
                _webserwis.TimeOut = 600000;
                _webserwis.Redirect = true;
                _webserwis.ContentType = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";

                XmlNodeList productsIdList = GetProductsId();

                if (productsIdList != null)
                {
                    // The writer is opened only after the id list has been read, so a failed list
                    // request leaves an existing output file untouched.
                    using (XmlWriter xmlWriter = XmlWriter.Create(_fileOut))
                    {
                        xmlWriter.WriteStartDocument();
                        xmlWriter.WriteStartElement("Produkty");

                        foreach (XmlNode item in productsIdList)
                        {
                            // item is an id attribute node, so item.Value is the id text placed in
                            // the detail URL.
                            string productDetails = GetProductDetails(item.Value);

                            // An empty string means the detail request failed and already logged
                            // its error, so the product is skipped without a second message.
                            if (!String.IsNullOrWhiteSpace(productDetails))
                            {
                                try
                                {
                                    // Only the product element directly under the answer's root is
                                    // copied. If that element is missing, Element returns null,
                                    // the exception is caught below, and only that product is left
                                    // out.
                                    using (var reader = XDocument.Parse(productDetails).Root.Element("product").CreateReader())
                                    {
                                        xmlWriter.WriteNode(reader, false);
                                    }
                                }

                                catch (Exception ex)
                                {
                                    // Each failure adds one line of the form id, colon, message,
                                    // so one run can report many products while GetFile still
                                    // returns true.
                                    errMsg += String.Format("Błąd podczas zapisu informacji o produkcie {1}:{2}{0}", Environment.NewLine, item.Value, ex.Message);
                                }
                            }
                        }

                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndDocument();
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                // An error outside the per-product handling deletes the output file so no partial
                // document remains. Here errMsg is replaced, not appended to.
                File.Delete(_fileOut);
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
            }
            return result;
        }

        public bool GetCheck()
        {
            return GetProductsId() != null;
        }

        private XmlNodeList GetProductsId()
        {
            XmlNodeList productsIdList = null;

            webserwis _webserwis = null;
            try
            {
                _webserwis = new webserwis();
                _webserwis.Kodowanie = Encoding.GetEncoding("UTF-8");
                _webserwis.TimeOut = 600000;
                _webserwis.Redirect = true;

                // The key is sent as a query parameter: base link L and key K give L?key=K.
                String productsIdXMLstring = _webserwis.GET(String.Format(@"{0}?key={1}", link, kluczApi));

                XmlDocument productsIdXMLdoc = new XmlDocument();
                productsIdXMLdoc.LoadXml(productsIdXMLstring);

                // The API can report a failure inside a normal XML body as data/error, so the
                // parsed document is checked for that element before ids are read.
                XmlNode productError = productsIdXMLdoc.SelectSingleNode("data/error");

                if (_webserwis.Error != String.Empty)
                {
                    errMsg = _webserwis.Error;
                    productsIdList = null;
                }
                else if (productError != null)
                {
                    // The message places the code, description and message children on separate
                    // lines after the prefix.
                    errMsg = String.Format("Błąd: {0}{3}{1}{3}{2}", productError["code"].InnerText, productError["description"].InnerText, productError["message"].InnerText, Environment.NewLine);
                    productsIdList = null;
                }
                else
                {
                    // Products without an id attribute contribute nothing. An empty list is not
                    // null, so GetFile then writes a Produkty element with no children.
                    productsIdList = productsIdXMLdoc.SelectNodes("data/products/product/@id");
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                productsIdList = null;
            }
            finally
            {
                _webserwis = null;
            }

            return productsIdList;
        }

        private string GetProductDetails(string id)
        {
            string result = String.Empty;

            try
            {
                // The detail URL is the base link, a slash, the id and the same key query, so id
                // 42 becomes L/42?key=K.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(String.Format(@"{0}/{1}?key={2}", link, id, kluczApi));

                request.UserAgent = webserwisy.UserAgent;
                request.ContentType = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                request.PreAuthenticate = true;
                request.AllowAutoRedirect = true;
                // Each detail request is limited to 20 seconds, while the id list request gets
                // 600000 ms, that is ten minutes.
                request.Timeout = 20000;

                request.Headers.Add("Accept-Encoding", "gzip, deflate");
                // Gzip and deflate bodies are decompressed automatically, so the reader below sees
                // plain text.
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                request.Headers.Add("Accept-Language", "pl,en-US;q=0.7,en;q=0.3");

                // The body is read as UTF-8 and trimmed, because leading whitespace before an XML
                // declaration would make XDocument.Parse throw.
                result = new StreamReader(request.GetResponse().GetResponseStream(), Encoding.UTF8).ReadToEnd().Trim().ToString();
            }
            catch (Exception ex)
            {
                errMsg += String.Format("Błąd podczas pobierania informacji o produkcie {1}:{2}{0}", Environment.NewLine, id, ex.Message);
            }
            finally
            {
            }

            return result;
        }
    }
}
