/*
 * Client for a SOAP service reached through iFormatSoapAPIClient. Each public operation first
 * opens a session with the login and password read in the constructor, then downloads product XML,
 * checks the login or places an order. GetOpisyXML and GetDuzyXML fetch each product URL the
 * service lists through webserwis.GET and splice the fragments into one file under a single root.
 * Zamowienie sends the lines collected in the public linia list, waits, and then repeats the
 * order. Results come back as bool, with the failure text kept in ErrMsg.
 */
using calbetro.WSDL.iFormatAPI;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Xml.Serialization;
using ixraLio.objekty.online.azymut.Ebooki.DuzyXML;
namespace ixraLio.objekty.online.azymut.Ebooki
{
    /// <summary>
    /// State shared across calls: the credentials are fixed at construction, errMsg is written on
    /// failures, and linia is filled by the caller for Zamowienie.
    /// </summary>
    public class online
    {
        private readonly string ConnStr;
        private string login = String.Empty;
        private string pwd = String.Empty;
        /// <summary>
        /// Never cleared at the start of a call, so after a success it may still hold the text of
        /// an earlier failure; read it only after a call has returned false.
        /// </summary>
        private string errMsg = String.Empty;
        public string ErrMsg { get { return errMsg; } }
        /// <summary>
        /// Order lines read by Zamowienie in list order. The caller fills the list beforehand, and
        /// nothing here empties it between orders.
        /// </summary>
        public List<linieZam> linia = new List<linieZam>();
        public online( string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            ConnStr = Conn;
            // Login and password come from rejestry.GetRejestry under the keys LAzymutEbooki and
            // PAzymutEbooki, both looked up with the same idUstawienia, _registry_Logowanie and
            // connection string.
            login = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "LAzymutEbooki", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PAzymutEbooki", true, Conn);
        }
       /// <param name="_fileOut">plik docelowy</param>
        public bool GetOpisyXML(string _fileOut)
        {
            bool ret = true;
            // ServicePointManager's callback is process-wide, so SSLValidation applies to HTTPS
            // connections made anywhere in the process, not only to this client.
            ServicePointManager.ServerCertificateValidationCallback += SSLValidation;
            var api = new iFormatSoapAPIClient();
            var getSession = new getSession();
            getSession.username = login;
            getSession.password = pwd;
            // This method has no try/catch, so a transport or SOAP fault during login, listing or
            // download propagates to the caller instead of setting ErrMsg.
            var wynik = api.getSession(getSession);
            if (wynik.getSessionResult.result != null)
            {
                // A session counts as valid only when its ID is neither empty nor "NONE" in any
                // letter case; a null result and such an ID both report a login error.
                if (wynik.getSessionResult.result.sessionID != String.Empty && wynik.getSessionResult.result.sessionID.ToUpper() != "NONE")
                {
                    var products = new getProducts();
                    products.sessionID = wynik.getSessionResult.result.sessionID.ToString();
                    var wynikproducts = api.getProducts(products);
                    // The comparison runs after ToUpper, so "Result ok" also counts as success;
                    // any other msg ends with a download error.
                    if (wynikproducts.getProductsResult.msg.ToString().ToUpper() == "RESULT OK")
                    {
                        webserwis api2 = new webserwis();
                        // StreamWriter with no encoding argument writes UTF-8 without a BOM,
                        // matching the declaration written next, and overwrites an existing file.
                        using (StreamWriter outf = new StreamWriter(_fileOut))
                        {
                            outf.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?><products>");
                            // This file is built from productsN entries, while GetDuzyXML reads
                            // productsA.
                            foreach (var b in wynikproducts.getProductsResult.result.productsN)
                            {
                                string url = b.url.ToString();
                                string xmlIn = api2.GET(url);
                                // Each downloaded document is cut down to its inner records: the
                                // two listed declaration spellings and every <products> or
                                // </products> tag are removed, then whitespace is trimmed. For
                                // example, '<?xml version="1.0"
                                // encoding="UTF-8"?><products><a/></products>' contributes '<a/>'.
                                // Only these exact spellings are removed.
                                outf.Write(xmlIn.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "")
                                    .Replace("<?xml version=\"1.0\" encoding=\"utf-8\" ?>", "")
                                    .Replace("<products>", "")
                                    .Replace("</products>", "")
                                    .Trim());
                            }
                            // Writing the single closing root after all fragments makes the file
                            // one document whose records come from every listed URL.
                            outf.Write("</products>");
                        }
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                        errMsg = "Błąd pobrania danych z serwera";
                    }
                }
                else
                {
                    ret = false;
                    errMsg = "Błąd logowania";
                }
            }
            else
            {
                ret = false;
                errMsg = "Błąd logowania";
            }
            return ret;
        }
        /// <param name="_fileOut">plik docelowy</param>
        public bool GetDuzyXML(string _fileOut)
        {
            bool ret = true;
            ServicePointManager.ServerCertificateValidationCallback += SSLValidation;
            var api = new iFormatSoapAPIClient();
            var getSession = new getSession();
            getSession.username = login;
            getSession.password = pwd;
            var wynik = api.getSession(getSession);
            if (wynik.getSessionResult.result != null)
            {
                if (wynik.getSessionResult.result.sessionID != String.Empty && wynik.getSessionResult.result.sessionID.ToUpper() != "NONE")
                {
                    var products = new getProducts();
                    products.sessionID = wynik.getSessionResult.result.sessionID.ToString();
                    var wynikproducts = api.getProducts(products);
                    if (wynikproducts.getProductsResult.msg.ToString().ToUpper() == "RESULT OK")
                    {
                        webserwis api2 = new webserwis();
                        using (StreamWriter outf = new StreamWriter(_fileOut))
                        {
                            outf.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?><kartoteki>");
                            foreach (var b in wynikproducts.getProductsResult.result.productsA)
                            {
                                string url = b.url.ToString();
                                string xmlIn = api2.GET(url);
                                // Stripping the kartoteki tags puts records from every downloaded
                                // file under one root. For example, two files with 3 and 5
                                // kartoteka records give one root with 8.
                                outf.Write(xmlIn.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "")
                                    .Replace("<?xml version=\"1.0\" encoding=\"utf-8\" ?>", "")
                                    .Replace("<kartoteki>", "")
                                    .Replace("</kartoteki>", "")
                                    .Trim());
                            }
                            outf.Write("</kartoteki>");
                        }
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                        errMsg = "Błąd pobrania danych z serwera";
                    }
                }
                else
                {
                    ret = false;
                    errMsg = "Błąd logowania";
                }
            }
            else
            {
                ret = false;
                errMsg = "Błąd logowania";
            }
            return ret;
        }
        /// <summary>
        /// Sprawdzenie logowania i połączenia z serwerem
        /// </summary>
        public bool GetCheck()
        {
            bool ret = true;
            ServicePointManager.ServerCertificateValidationCallback += SSLValidation;
            var api = new iFormatSoapAPIClient();
            // Unlike the download methods, exceptions here are caught and their message stored in
            // ErrMsg, so the method returns false instead of throwing.
            try
            {
                var getSession = new getSession();
                getSession.username = login;
                getSession.password = pwd;
                var wynik = api.getSession(getSession);
                if (wynik.getSessionResult.result != null)
                {
                    if (wynik.getSessionResult.result.sessionID != String.Empty && wynik.getSessionResult.result.sessionID.ToUpper() != "NONE")
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                        errMsg = "Błąd logowania";
                    }
                }
                else
                {
                    ret = false;
                    errMsg = "Błąd logowania";
                }
            }
            catch (Exception ex)
            {
                ret = false;
                errMsg = ex.Message;
            }
            return ret;
        }
        /// <summary>
        /// Logowanie do systemu i utworzenie zamówienia
        /// </summary>
        /// <param name="_liczbaPro">Liczba produktów</param>
        /// <param name="_nrZamowienia">numer Zamowienia</param>
        /// <param name="_email">email do wysyłki pliku</param>
        public bool Zamowienie(int _liczbaPro,  string _nrZamowienia, string _email, int IdUstawienia)
        {
            bool ret = true;
            ServicePointManager.ServerCertificateValidationCallback += SSLValidation;
            var api = new iFormatSoapAPIClient();
            try
            {
                using (System.Data.SqlClient.SqlConnection cms = new System.Data.SqlClient.SqlConnection(ConnStr))
                {
                    // The connection is opened before any service request, so a database
                    // connection failure ends the call through the catch, returning false before
                    // any login attempt.
                    cms.Open();
                    {
                        var getSession = new getSession();
                        getSession.username = login;
                        getSession.password = pwd;
                        var wynik = api.getSession(getSession);
                        if (wynik.getSessionResult.result != null)
                        {
                            if (wynik.getSessionResult.result.sessionID != String.Empty && wynik.getSessionResult.result.sessionID.ToUpper() != "NONE")
                            {
                                var order = new createOrder();
                                order.sessionID = wynik.getSessionResult.result.sessionID.ToString();
                                order.orderID = _nrZamowienia;
                                // The array has _liczbaPro slots regardless of how many lines
                                // linia holds. With fewer lines the tail stays null; with more,
                                // e.g. _liczbaPro 2 and three lines, the write at index 2 throws
                                // and the catch reports its message.
                                order.items = new iFSCreateOrderReq[_liczbaPro];
                                int i = 0;
                                foreach (var lin in linia)
                                {
                                    iFSCreateOrderReq pozycja = new iFSCreateOrderReq();
                                    // symbol is sent as productID, and issueID and typeID are
                                    // copied unchanged.
                                    pozycja.productID = lin.symbol;
                                    pozycja.issueID = lin.issueID;
                                    pozycja.typeID=lin.typeID;
                                    order.items[i] = pozycja;
                                    i++;
                                }
                                var wynikZamowienie = api.createOrder(order);
                                // Status 1 or -1001 both continue to repeatOrder; any other status
                                // fails with the service's msg.
                                if (wynikZamowienie.createOrderResult.status == -1001 || wynikZamowienie.createOrderResult.status == 1)
                                {
                                    var orderz = new repeatOrder();
                                    orderz.sessionID = wynik.getSessionResult.result.sessionID.ToString();
                                    orderz.orderID = order.orderID;
                                    var wynikStatus = new repeatOrderResponse();
                                    // Blocks the calling thread for 60000 ms before repeatOrder,
                                    // so a call that reaches this point takes at least a minute.
                                    System.Threading.Thread.Sleep(60000);
                                    wynikStatus = api.repeatOrder(orderz);
                                    // Only repeatOrder status 1 counts as success, in which case
                                    // ret keeps its initial true.
                                    if (wynikStatus.repeatOrderResult.status != 1)
                                    {
                                        ret = false;
                                        errMsg = wynikStatus.repeatOrderResult.msg.ToString();
                                    }
                                }
                                else
                                {
                                    ret = false;
                                    errMsg = wynikZamowienie.createOrderResult.msg.ToString();
                                }
                            }
                            else
                            {
                                ret = false;
                                // Login failures here report the service's own msg, unlike the
                                // fixed text used by the download methods.
                                errMsg = wynik.getSessionResult.msg.ToString();
                            }
                        }
                        else
                        {
                            ret = false;
                            errMsg = wynik.getSessionResult.msg.ToString();
                        }
                        cms.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                errMsg = exp.Message;
                ret = false;
            }
            finally
            {
                api = null;
            }
            return ret;
        }
        private static bool SSLValidation(object sender, X509Certificate cert,
                                                    X509Chain chain, SslPolicyErrors error)
        {
            // Returns true only when SslPolicyErrors reports no error at all, meaning no name
            // mismatch, no missing certificate and no chain error.
            return error == SslPolicyErrors.None;
        }
        /// <summary>
        /// One order line whose three values are sent as strings exactly as set, in linia order.
        /// </summary>
        public class linieZam
        {
            public string symbol { get; set; }
            public string issueID { get; set; }
            public string typeID { get; set; }
        }
    }
}
