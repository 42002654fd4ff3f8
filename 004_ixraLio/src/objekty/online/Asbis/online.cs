/*
 * Downloads price data from a remote service, using a login and password read from the settings
 * registry in the constructor. GetFile and GetShort each send a GET to a different price address
 * with the credentials in the query string, then write the response text to a file. GetCheck posts
 * the same credentials as a form to a login address and passes only if the returned XML holds at
 * least one CONTENT/PRICES/PRICE node. Each method creates its own webserwis instance, and the
 * outcome is the bool result plus ErrMsg, which is empty after a success.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace ixraLio.objekty.online.Asbis
{
    public class online
    {
        private string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }
        private string login = string.Empty;
        private string pwd = string.Empty;
        private string ID = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // A null value from the registry is tolerated later, because the ?? in each request
            // turns it into an empty parameter value.
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LAsbis", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PAsbis", true, Conn);
           

        }
        public bool GetFile(string _file)
        {
            bool ret = true;
            webserwis wyslij = null;
            try
            {
                wyslij = new webserwis();
                wyslij.Kodowanie = Encoding.GetEncoding("UTF-8");

                // Credentials go in the query string, so they are escaped before being added to
                // the URL.
                string url = $"https://services.it4profit.com/product/pl/773/PriceAvail.xml?USERNAME={Uri.EscapeDataString(login ?? string.Empty)}&PASSWORD={Uri.EscapeDataString(pwd ?? string.Empty)}";

                string d = wyslij.GET(url);
                // A non-empty Error from webserwis marks the request as failed. The file is then
                // not written, so any earlier file at _file is left untouched.
                if (wyslij.Error != string.Empty)
                {
                    errMsg = wyslij.Error;
                    ret = false;
                }
                else
                {
                     // Replaces the whole content of _file with the response text. A write failure
                     // such as a locked file lands in the catch below.
                     File.WriteAllText(_file, d, Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            finally
            {
                wyslij = null;
            }
            return ret;
        }

        public bool GetShort(string _file)
        {
            bool ret = true;
            webserwis wyslij = null;
            try
            {
                wyslij = new webserwis();
                wyslij.Kodowanie = Encoding.GetEncoding("UTF-8");

                wyslij.Redirect = true;
                // Redirect and a fresh cookie container are set before the GET. Neither is kept on
                // this object after the call.
                wyslij.Ciastko = new CookieContainer();

                string url = $"https://services.it4profit.com/product/pl/703/PriceAvail.xml?USERNAME={Uri.EscapeDataString(login ?? string.Empty)}&PASSWORD={Uri.EscapeDataString(pwd ?? string.Empty)}";
                string d = wyslij.GET(url);
                if (wyslij.Error != string.Empty)
                {
                    errMsg = wyslij.Error;
                    ret = false;
                }
                else
                {
                    File.WriteAllText(_file, d, Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            finally
            {
                wyslij = null;
            }
            return ret;
        }

        public bool GetCheck()
        {
            bool ret = true;
            errMsg = string.Empty;
            webserwis wyslij = null;
            XmlDocument xml = new XmlDocument();
            errMsg = string.Empty;
            try
            {
                wyslij = new webserwis();
                wyslij.Kodowanie = Encoding.GetEncoding("UTF-8");

                // The form body is built by hand as URL-encoded pairs. The credentials are escaped
                // here, and the REFPAGE value is already percent-encoded as written, so it is
                // appended without further escaping.
                string parametry = $"USERNAME={Uri.EscapeDataString(login ?? string.Empty)}&PASSWORD={Uri.EscapeDataString(pwd ?? string.Empty)}&REFPAGE=%2Fecatalog%2Futils%2FPriceGenerator.jsp%3FLANG%3Dpl%26COMP_CODE%3D703";

                
                wyslij.Redirect = true;
                wyslij.Ciastko = new CookieContainer();
                string d = wyslij.POST("https://www.it4profit.com/login/authorize2.jsp", parametry);
                if (wyslij.Error != string.Empty)
                {
                    errMsg = wyslij.Error;
                    ret = false;
                }
                else
                {

                  

                    // A response that is not well-formed XML throws XmlException here and becomes
                    // a false result through the catch.
                    xml.LoadXml(d);

                    // The path is evaluated from the document node, so it matches PRICE elements
                    // under PRICES under a root element named CONTENT. A different root name
                    // yields zero nodes.
                    var nodesList = xml.SelectNodes("CONTENT/PRICES/PRICE");

                    // A response with no PRICE nodes counts as a failure with its own message, so
                    // a request that returns no products still fails the check.
                    if (nodesList != null && nodesList.Count > 0)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                        errMsg = "Brak produktów w pliku.";
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            finally
            {
                wyslij = null;
                xml = null;
            }
            return ret;
        }
    }
}
