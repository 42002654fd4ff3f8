/*
 * Downloads XML feeds from the ABC service using a key read from the registry store when the
 * object is built, and saves them as files. The constructor reads the key once, and every request
 * URL ends with it. GetDuzyXML and GetMalyXML each send one GET through webserwis with redirects
 * followed, rewrite an "UTF8" encoding declaration to "UTF-8", parse the reply with XmlDocument
 * and save it to the caller's path. GetCheck sends the same request as GetMalyXML but only parses
 * the reply. Each method clears errMsg first and signals failure with a false result, leaving the
 * reason in ErrMsg.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Web.Services.Description;
using System.Web.Services.Discovery;
using System.Xml;
using Telerik.WinControls.UI;

namespace ixraLio.objekty.online.ABC
{
    /// <inheritdoc/>
    public class online
    {
        /// <summary>
        /// Holds the failure message of the latest call; each download method clears it at its
        /// start, so it never describes an older call.
        /// </summary>
        private string errMsg;
        /// <inheritdoc/>
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            set
            {
                errMsg = value;
            }
        }
        /// <summary>
        /// Starts empty and is replaced in the constructor by the registry value ABCKlucz; it
        /// becomes the final path segment of every request.
        /// </summary>
        string klucz = string.Empty;
        /// <inheritdoc/>
        public online(string _registry_Logowanie, string app, string Conn, String idUstawienia)
        {

            klucz = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABCKlucz",true, Conn);
        }

        /// <summary>
        /// Downloads the books feed to _file. Returns true only when webserwis reports no error and
        /// the body parses as XML and saves; otherwise returns false with the reason in ErrMsg.
        /// </summary>
        public bool GetDuzyXML(string _file)
        {

            bool _GetDuzyXML = true;
            webserwis webserwis = null;
            XmlDocument xmldoc = new XmlDocument();
            String msg;
            errMsg = String.Empty;
            try
            {
                webserwis = new webserwis();
                webserwis.Kodowanie = Encoding.GetEncoding("UTF-8");
                // The key fills the single placeholder, so key k1 gives a URL ending in /key/k1.
                String url = String.Format("http://beta.abc.biz.pl/admin/downloader/books/key/{0}", klucz); ;
                webserwis.Redirect = true;
                msg = webserwis.GET(url);

                // A non-empty Error means the transfer failed, and msg is then not parsed or
                // saved.
                if (String.IsNullOrEmpty(webserwis.Error))
                {
                    // Only the exact text encoding="UTF8" is rewritten and other declarations pass
                    // unchanged; a body that is not well-formed XML throws here and ends in the
                    // catch with its message.
                    xmldoc.LoadXml(msg.Replace("encoding=\"UTF8\"", "encoding=\"UTF-8\""));
                    xmldoc.Save(_file);
                    errMsg = String.Empty;
                    _GetDuzyXML = true;
                }
                else
                {
                    errMsg = webserwis.Error;
                    _GetDuzyXML = false;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                _GetDuzyXML = false;
            }
            finally
            {
                webserwis = null;
                xmldoc = null;
            }

            return _GetDuzyXML;
        }
        /// <summary>
        /// Follows the same steps as GetDuzyXML but uses the amounts feed; the result variable
        /// keeps the other method's name.
        /// </summary>
        public bool GetMalyXML(string _file)
        {
            bool _GetDuzyXML = true;
            webserwis webserwis = null;
            XmlDocument xmldoc = new XmlDocument();
            String msg;
            errMsg = String.Empty;
            try
            {
                webserwis = new webserwis();

                webserwis.Kodowanie = Encoding.GetEncoding("UTF-8");
                String url = String.Format("http://beta.abc.biz.pl/admin/downloader/amountsxml/key/{0}", klucz); ;
                webserwis.Redirect = true;
                msg = webserwis.GET(url);


                if (string.IsNullOrEmpty(webserwis.Error))
                {
                    xmldoc.LoadXml(msg.Replace("encoding=\"UTF8\"", "encoding=\"UTF-8\""));
                    xmldoc.Save(_file);
                    errMsg = String.Empty;
                    _GetDuzyXML = true;
                }
                else
                {
                    errMsg = webserwis.Error;
                    _GetDuzyXML = false;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                _GetDuzyXML = false;
            }
            finally
            {
                webserwis = null;
                xmldoc = null;
            }

            return _GetDuzyXML;
        }

        /// <summary>
        /// Sprawdzanie
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            // Succeeds when the amounts feed downloads without a transfer error and its body
            // parses as XML; nothing is written to disk.
            bool _GetCheck = true;

            webserwis webserwis = null;
            XmlDocument xmldoc = new XmlDocument();
            String msg;
            errMsg = String.Empty;
            try
            {
                webserwis = new webserwis();

                webserwis.Kodowanie = Encoding.GetEncoding("UTF-8");
                String url = String.Format("http://beta.abc.biz.pl/admin/downloader/amountsxml/key/{0}", klucz); ;
                webserwis.Redirect = true;
                msg = webserwis.GET(url);

                // Unlike the download methods, this compares with String.Empty and not
                // IsNullOrEmpty.
                if (webserwis.Error != String.Empty)
                {
                    errMsg = webserwis.Error;
                    _GetCheck = false;
                }
                else
                    xmldoc.LoadXml(msg.Replace("encoding=\"UTF8\"", "encoding=\"UTF-8\""));
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                _GetCheck = false;
            }
            finally
            {
                webserwis = null;
                xmldoc = null;
            }

            return _GetCheck;
        }
    }
}
