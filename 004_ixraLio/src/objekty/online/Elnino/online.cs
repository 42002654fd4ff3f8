/*
 * Fetches feeds over HTTP with webserwis and saves them as local files, reporting failure through
 * a bool return and the ErrMsg text. The constructor reads two feed URLs from stored settings;
 * GetDuzyXML, GetCennikXML and GetCheck then use them, while GetFileCSV uses a fixed address. Each
 * download follows redirects and stops when webserwis reports an Error; otherwise the body goes
 * through zleZnaki.XmlString and is written as UTF-8. ErrMsg is shared state that each call
 * overwrites, clearing it on success.
 */
using ixraLio.Model;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Elnino
{
    public class online
    {
        /// <summary>
        /// Backing field for ErrMsg; holds the last failure message, or an empty string after a
        /// successful call.
        /// </summary>
        private string errMsg;
        public string ErrMsg { get{return errMsg;} set{errMsg=value;} }

        /// <summary>
        /// Feed address loaded in the constructor; GetCheck treats an empty string as not
        /// configured.
        /// </summary>
        private string duzyXML = string.Empty;
        private string cennikXML = string.Empty;

        /// <summary>
        /// Both URLs come from rejestry.GetRejestry under the keys DuzyElnino and CennikElnino for
        /// the given idUstawienia and connection, so they must be stored there before any download.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            duzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DuzyElnino", true, Conn);
            cennikXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "CennikElnino", true, Conn);
        }

        /// <summary>
        /// Decodes the response from the fixed address as Windows-1250, then writes it to _file as
        /// UTF-8; returns true only when webserwis reported no error and no exception occurred.
        /// </summary>
        public bool GetFileCSV(string _file)
        {
            var ok = true;

            webserwis oWeb = null;

            try
            {
                oWeb = new webserwis();
                oWeb.Kodowanie = Encoding.GetEncoding("Windows-1250");
                string Url = "http://www.perfumy-hurtownia.pl/cennik-hurtownia-perfum.html?export=1";
                oWeb.Redirect = true;
                string news = oWeb.GET(Url);
                if (oWeb.Error != string.Empty)
                {
                    errMsg = oWeb.Error;
                    ok = false;
                }
                else
                {
                    File.WriteAllText(_file, zleZnaki.XmlString(news), Encoding.GetEncoding("UTF-8"));

                    errMsg = string.Empty;
                    ok = true;
                }
            }
            catch (Exception exc)
            {
                errMsg = exc.Message;
                ok = false;
            }
            finally
            {
                oWeb = null;
            }
            return ok;
        }

        /// <summary>
        /// Validates the configuration and the feed without saving anything. It prefers cennikXML,
        /// falls back to duzyXML, and fails with a message if both are empty. The body is loaded
        /// into an XmlDocument only to prove it parses, so malformed XML throws XmlException, which
        /// is caught and returns false with its message.
        /// </summary>
        public bool GetCheck()
        {
            bool ok = true;
            webserwis oWeb = null;
            XmlDocument xdoc = new XmlDocument();

            errMsg = string.Empty;

            try
            {
                string Url = string.Empty;
                if (cennikXML != string.Empty)
                {
                    Url = cennikXML;
                }
                else if (duzyXML != string.Empty)
                {
                    Url = duzyXML;
                }
                else
                {
                    ok = false;
                    errMsg = "Proszę podać linki do plików XML od dystrybutora Elnino w Automat->Logowanie.";
                }

                if (ok)
                {
                    oWeb = new webserwis();
                    oWeb.Kodowanie = Encoding.GetEncoding("UTF-8");
                    oWeb.Redirect = true;
                    string news = oWeb.GET(Url);
                    if (oWeb.Error != string.Empty)
                    {
                        errMsg = oWeb.Error;
                        ok = false;
                    }
                    else
                    {
                        xdoc.LoadXml(news);
                    }
                }
            }
            catch (Exception exc)
            {
                errMsg = exc.Message;
                ok = false;
            }
            finally
            {
                oWeb = null;
                xdoc = null;
            }

            return ok;
        }

        /// <summary>
        /// Same download-and-save steps as GetFileCSV, but from duzyXML with the response decoded
        /// as UTF-8.
        /// </summary>
        public bool GetDuzyXML(string _file)
        {
            bool ok = true;
            webserwis oWeb = null;
            try
            {
                oWeb = new webserwis();
                oWeb.Kodowanie = Encoding.GetEncoding("UTF-8");
                string Url = duzyXML;
                oWeb.Redirect = true;
                string news = oWeb.GET(Url);
                if (oWeb.Error != string.Empty)
                {
                    errMsg = oWeb.Error;
                    ok = false;
                }
                else
                {
                    File.WriteAllText(_file, zleZnaki.XmlString(news), Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                    ok = true;
                }
            }
            catch (Exception exc)
            {
                errMsg = exc.Message;
                ok = false;
            }
            finally
            {
                oWeb = null;
            }
            return ok;
        }

        /// <summary>
        /// Identical to GetDuzyXML except that the address is cennikXML.
        /// </summary>
        public bool GetCennikXML(string _file)
        {
            bool ok = true;
            webserwis oWeb = null;
            try
            {
                oWeb = new webserwis();
                oWeb.Kodowanie = Encoding.GetEncoding("UTF-8");
                string Url = cennikXML;
                oWeb.Redirect = true;
                string news = oWeb.GET(Url);
                if (oWeb.Error != string.Empty)
                {
                    errMsg = oWeb.Error;
                    ok = false;
                }
                else
                {
                    File.WriteAllText(_file, zleZnaki.XmlString(news), Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                    ok = true;
                }
            }
            catch (Exception exc)
            {
                errMsg = exc.Message;
                ok = false;
            }
            finally
            {
                oWeb = null;
            }
            return ok;
        }

    }
}
