/*
 * Builds one XML file of product sheets by looking up every EAN the shop knows. GetXML reads
 * distinct non-empty EANs from the shop's products and from all own products. It requests each EAN
 * from a registry-configured service with stored credentials and copies the root of every reply
 * whose Product Code is 1 under a single root element. GetCheck sends one request with empty
 * parameters only to see that the address answers with XML.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Icecat
{
    public class online
    {
        private NetworkCredential userCredential;
        private int sklep;
        private readonly String ConnStr;
        private readonly String AppName;
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }

        private string link = string.Empty;
        private string errMsg = string.Empty;

        public online(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {
            ConnStr = Conn;
            AppName = app;

            String login, haslo;
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IcecatLogin", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IcecatHaslo", true, Conn);
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IcecatLink", true, Conn);

            userCredential = new NetworkCredential(login, haslo);
            int.TryParse(idUstawienia, out sklep);
        }

        public bool GetXML(String _fileOut)
        {
            bool ret = true;
            webserwis client = new webserwis();
            client.Auth = userCredential;
            client.Kodowanie = Encoding.UTF8;

            try
            {
                using (var cn = new SqlConnection(ConnStr))
                {
                    cn.Open();
                    // UNION merges codes from both tables, so an EAN present in both is requested
                    // once. The outer filter drops NULL and empty codes. Only the first table is
                    // filtered by shop.
                    var Query = new SqlCommand(@"SELECT DISTINCT * FROM
	                (SELECT DISTINCT p_Ean AS EAN
	                FROM produkty p WHERE p.p_Sklep = @sklep
	                UNION
	                SELECT DISTINCT pw_EAN AS EAN
	                FROM produkty_wlasne) AS tmp WHERE EAN IS NOT NULL AND EAN != ''");
                    Query.Parameters.AddWithValue("@sklep", sklep);
                    Query.Connection = cn;
                    using (var rd = Query.ExecuteReader())
                    {
                        using (var wrt = XmlWriter.Create(_fileOut))
                        {
                            wrt.WriteStartDocument();
                            wrt.WriteStartElement("root");
                            while (rd.Read())
                            {
                                // GetString(0) expects a string column; the value is trimmed
                                // before it goes into the query string as ean_upc.
                                String ean = rd.GetString(0).Trim();
                                // For example, link X with EAN 5901234123457 gives
                                // X?ean_upc=5901234123457&lang=PL&output=productxml.
                                String webData = client.GET(String.Format("{0}?ean_upc={1}&lang=PL&output=productxml", link, ean));
                                try
                                {
                                    XDocument x = XDocument.Parse(webData);
                                    // Only replies whose Product element has Code equal to the
                                    // text 1 are copied, and any other value is skipped silently.
                                    // A reply that is not XML, or that lacks Product or Code,
                                    // throws and is logged below.
                                    if (x.Root.Element("Product").Attribute("Code").Value.Equals("1"))
                                    {
                                        // WriteNode copies the reply's root element with its
                                        // children into the output, so the file ends up as one
                                        // root holding one element per found product.
                                        wrt.WriteNode(x.Root.CreateReader(), false);
                                    }
                                }
                                catch (Exception)
                                {
                                    // A failure for one EAN is logged and the loop moves on, so
                                    // one bad reply does not stop the file.
                                    var myLog = new EventLog(ConnStr);
                                    myLog.Source = AppName;
                                    myLog.WriteEntry("Błąd podczas przetwarzania ICECAT. EAN: " + ean, EventLogEntryType.Error);
                                }
                            }
                            wrt.WriteEndElement();
                            wrt.WriteEndDocument();
                        }
                    }
                    cn.Close();
                }
            }
            catch (System.Exception)
            {
                // Any other failure, including a database error, deletes the partial output file.
                // ErrMsg is not set on this path.
                ret = false;
                File.Delete(_fileOut);
            }
            return ret;
        }

        public bool GetCheck()
        {
            bool ret = true;
            try
            {
                // Empty ean and lang values are sent; any reply that parses as XML passes the
                // check.
                string urlAddress = @"?ean_upc=&lang=&output=productxml";
                var credCache = new CredentialCache();
                credCache.Add(new Uri(link + urlAddress), "Basic", userCredential);
                var webRequest = (HttpWebRequest)WebRequest.Create(link + urlAddress);
                webRequest.Credentials = credCache;
                using (WebResponse response = webRequest.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(stream))
                        {
                            string serverOut = sr.ReadToEnd();
                            try
                            {
                                var x = XDocument.Parse(serverOut);
                            }
                            catch (Exception)
                            {
                                errMsg = "Odpowiedź serwera nie jest zgodna z formatem XML. Sprawdź poprawność adresu.";
                                ret = false;
                            }
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            return ret;
        }
    }
}
