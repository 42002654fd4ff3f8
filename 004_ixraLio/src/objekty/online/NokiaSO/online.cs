/*
 * Reads two download links and order-login settings from the settings store when constructed, then
 * saves either the large or the small XML feed to a caller-given file. GetCheck fetches the large
 * feed through webserwis instead, parses the response as XML and treats a root produkty element
 * carrying error='1' as a failure. The download and check methods report success as a bool and
 * leave the reason in ErrMsg, which callers read after a false result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Web.Services;
using System.Data;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.NokiaSO
{
    public class online
    {
        private string errMsg;
        private string linkDuzyXML = string.Empty;
        private string linkMalyXML = string.Empty;
        private string strona = string.Empty;
        private string login = string.Empty;
        private string haslo = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        private Dictionary<string, string> mapaDostaw;

        /// <summary>
        /// Each value is read through rejestry.GetRejestry with the same settings id, registry key
        /// and connection, differing only by value name; the two links decide whether the download
        /// methods and GetCheck can run at all.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NokiaSODuzyXML", true, Conn);
            linkMalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NokiaSOMalyXML", true, Conn);
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NSOZamLogin", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NSOZamHaslo", true, Conn);
            strona = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NSOZamStrona", true, Conn);
        }

        /// <summary>
        /// With an empty linkDuzyXML it returns false with a prompt to set the link, without
        /// touching the network; a successful download clears errMsg so an earlier failure message
        /// does not linger.
        /// </summary>
        public bool GetNokiaSODuzyXML(string _file)
        {
            bool result = true;
            WebClient request = null;

            try
            {
                request = new WebClient();
                request.Encoding = Encoding.GetEncoding("UTF-8");
                if (!string.IsNullOrEmpty(linkDuzyXML))
                {
                    request.DownloadFile(linkDuzyXML, _file);
                    errMsg = String.Empty;
                    result = true;
                }
                else
                {
                    errMsg = "Proszę podać link do pliku w Automat->Logowanie.";
                    result = false;
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                result = false;
            }
            finally
            {
                request = null;
            }

            return result;
        }

        /// <summary>
        /// Same flow as GetNokiaSODuzyXML, driven by linkMalyXML instead.
        /// </summary>
        public bool GetNokiaSOMalyXML(string _file)
        {
            bool result = true;
            WebClient request = null;

            try
            {
                request = new WebClient();
                request.Encoding = Encoding.GetEncoding("UTF-8");
                if (!string.IsNullOrEmpty(linkMalyXML))
                {
                    request.DownloadFile(linkMalyXML, _file);
                    errMsg = String.Empty;
                    result = true;
                }
                else
                {
                    errMsg = "Proszę podać link do pliku w Automat->Logowanie.";
                    result = false;
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                result = false;
            }
            finally
            {
                request = null;
            }

            return result;
        }

        public bool GetCheck()
        {
            bool result = true;
            webserwis S = null;
            XmlDocument XMLroot = new XmlDocument();
            string odp = string.Empty;

            // Cleared up front so that a passing check leaves an empty message.
            errMsg = string.Empty;

            try
            {
                S = new webserwis();
                S.Kodowanie = Encoding.GetEncoding("UTF-8");
                S.Redirect = true;

                if (!string.IsNullOrEmpty(linkDuzyXML))
                {
                    odp = S.GET(linkDuzyXML);

                    // A non-empty S.Error counts as a failed request, and the body is then not
                    // parsed.
                    if (S.Error != string.Empty)
                    {
                        errMsg = S.Error;
                        result = false;
                    }
                    else
                    {
                        // LoadXml throws on a body that is not well-formed XML, and the catch
                        // turns that into a false result carrying the parser's message.
                        XMLroot.LoadXml(odp);

                        // The XPath matches only a root produkty element with error='1'; for
                        // example <produkty error='1'/> fails the check, while a produkty root
                        // without that attribute passes.
                        if (XMLroot.SelectNodes("/produkty[@error='1']").Count > 0)
                        {
                            errMsg = "Błąd podczas pobierania pliku XML";
                            result = false;
                        }
                    }
                }
                else
                {
                    errMsg = "Proszę podać link do pliku w Automat->Logowanie.";
                    result = false;
                }
            }
            catch (Exception _err)
            {
                errMsg = _err.Message;
                result = false;
            }
            finally
            {
                S = null;
                XMLroot = null;
                odp = string.Empty;
            }

            return result;
        }

        public bool Zamowienia(calbetro.WSDL.IAI_AddOrders.orderType zamowienie, DataTable dostawa)
        {
            bool result = true;

            mapaDostaw = new Dictionary<string, string>();
            mapaDostaw.Add("paczka pocztowa priorytetowa", "poczta - paczka priorytet");
            mapaDostaw.Add("przesyłka pobraniowa priorytetowa", "poczta - paczka priorytet");
            mapaDostaw.Add("list polecony priorytetowy", "poczta - list polecony priorytet");
            mapaDostaw.Add("przesyłka kurierska", "dhl");
            mapaDostaw.Add("przesyłka kurierska pobraniowa", "dhl");

            return result;
        }
    }
}
