/*
 * Fetches XML exports from a remote HTTP exchange endpoint and saves them as files. Each call
 * POSTs the login and password read from the registry as a form body through webserwis, then
 * parses the reply as XML and checks a koperta envelope. An error value of 1 means failure, with
 * the msg text put in ErrMsg; anything else saves the raw reply. GetKat, GetFile, GetOpis and
 * GetImg differ only in the query string they send; GetCheck posts to the plain endpoint and saves
 * nothing.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Xml;
namespace ixraLio.objekty.online.rocktopia
{
    public class pobierz
    {
        /// <summary>
        /// Filled once in the constructor from the registry and sent, escaped, in every POST body.
        /// </summary>
        private string login = string.Empty;
        private string pwd = string.Empty;
        private string errMsg = string.Empty;
        /// <summary>
        /// Cleared on success and set to the service msg or the exception text on failure.
        /// </summary>
        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
        }
        public pobierz(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {
            this.login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LRocktopia", true, Conn);
            this.pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PRocktopia", true, Conn);
        }

        /// <summary>
        /// Fetches the export selected by its query string and saves it; returns false on a service
        /// error or any exception.
        /// </summary>
        public bool GetKat(string _fileOut)
        {
            Boolean result = true;
            String response = string.Empty;
            //
            try
            {
                webserwis w = new webserwis();
                w.Kodowanie = System.Text.Encoding.UTF8;
                // Uri.EscapeDataString keeps an & or = inside the login or password from splitting
                // the form fields; a password a&b is sent as a%26b.
                response = w.POST("https://www.rocktopia.pl/wymiana/?plik=2", string.Format("auth_user={0}&auth_pwd={1}", Uri.EscapeDataString(this.login), Uri.EscapeDataString(this.pwd)));
                //
                XmlDocument x = new XmlDocument();
                // A reply that is not well-formed XML throws here, so the method returns false and
                // writes no file.
                x.LoadXml(response);
                XmlNode msg = x.SelectSingleNode("/koperta/msg");
                XmlNode error = x.SelectSingleNode("/koperta/error");
                // A reply with no error node counts as success. An error of 1 with no msg node
                // throws, and ErrMsg then gets the exception text instead.
                if (error != null && error.InnerText == "1")
                {
                    result = false;
                    this.errMsg = msg.InnerText;
                }
                else
                {
                    result = true;
                    this.errMsg = string.Empty;
                    // The whole reply, envelope included, is written. Encoding.UTF8 makes
                    // WriteAllText emit a byte order mark, and any existing file is overwritten.
                    System.IO.File.WriteAllText(_fileOut, response, System.Text.Encoding.UTF8);

                }
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            finally
            {
                response = string.Empty;
            }
            //
            return result;
        }

        /// <summary>
        /// Same flow as GetKat with a different query string.
        /// </summary>
        public bool GetFile(string _fileOut)
        {
            Boolean result = true;
            String response = string.Empty;
            //
            try
            {
                webserwis w = new webserwis();
                w.Kodowanie = System.Text.Encoding.UTF8;
                response = w.POST("https://www.rocktopia.pl/wymiana/?plik=1", string.Format("auth_user={0}&auth_pwd={1}", Uri.EscapeDataString(this.login), Uri.EscapeDataString(this.pwd)));
                //
                XmlDocument x = new XmlDocument();
                x.LoadXml(response);
                XmlNode msg = x.SelectSingleNode("/koperta/msg");
                XmlNode error = x.SelectSingleNode("/koperta/error");
                if (error != null && error.InnerText == "1")
                {
                    result = false;
                    this.errMsg = msg.InnerText;
                }
                else
                {
                    result = true;
                    this.errMsg = string.Empty;
                    System.IO.File.WriteAllText(_fileOut, response, System.Text.Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            finally
            {
                response = string.Empty;
            }
            //
            return result;
        }

        /// <summary>
        /// Same flow again for the description export. The file is written before result is set, so
        /// a write failure still ends in the catch with false.
        /// </summary>
        public bool GetOpis(string _fileOut)
        {
            Boolean result = true;
            String response = string.Empty;
            //
            try
            {
                webserwis w = new webserwis();
                w.Kodowanie = System.Text.Encoding.UTF8;
                response = w.POST("https://www.rocktopia.pl/wymiana/?plik=1&action=opis", string.Format("auth_user={0}&auth_pwd={1}", Uri.EscapeDataString(this.login), Uri.EscapeDataString(this.pwd)));
                //
                XmlDocument x = new XmlDocument();
                x.LoadXml(response);
                XmlNode msg = x.SelectSingleNode("/koperta/msg");
                XmlNode error = x.SelectSingleNode("/koperta/error");
                if (error != null && error.InnerText == "1")
                {
                    result = false;
                    this.errMsg = msg.InnerText;
                }
                else
                {
                    System.IO.File.WriteAllText(_fileOut, response, System.Text.Encoding.UTF8);
                    result = true;
                    this.errMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            finally
            {
                response = string.Empty;
            }
            //
            return result;
        }

        /// <summary>
        /// Same flow as GetKat for the image export.
        /// </summary>
        public bool GetImg(string _fileOut)
        {
            Boolean result = true;
            String response = string.Empty;
            //
            try
            {
                webserwis w = new webserwis();
                w.Kodowanie = System.Text.Encoding.UTF8;
                response = w.POST("https://www.rocktopia.pl/wymiana/?plik=16", string.Format("auth_user={0}&auth_pwd={1}", Uri.EscapeDataString(this.login), Uri.EscapeDataString(this.pwd)));
                //
                XmlDocument x = new XmlDocument();
                x.LoadXml(response);
                XmlNode msg = x.SelectSingleNode("/koperta/msg");
                XmlNode error = x.SelectSingleNode("/koperta/error");
                if (error != null && error.InnerText == "1")
                {
                    result = false;
                    this.errMsg = msg.InnerText;
                }
                else
                {
                    System.IO.File.WriteAllText(_fileOut, response, System.Text.Encoding.UTF8);
                    result = true;
                    this.errMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            finally
            {
                response = string.Empty;
            }
            //
            return result;
        }

        /// <summary>
        /// Posts the credentials to the plain endpoint and only reads the envelope, writing no
        /// file.
        /// </summary>
        public bool GetCheck()
        {
            Boolean result = true;
            String response = string.Empty;
            XmlNode msg;
            try
            {
                webserwis w = new webserwis();
                // GetEncoding("UTF-8") gives the same UTF-8 encoding the other methods set with
                // Encoding.UTF8.
                w.Kodowanie = System.Text.Encoding.GetEncoding("UTF-8");
                response = w.POST("https://www.rocktopia.pl/wymiana/", string.Format("auth_user={0}&auth_pwd={1}", Uri.EscapeDataString(this.login), Uri.EscapeDataString(this.pwd)));
                //
                XmlDocument x = new XmlDocument();
                x.LoadXml(response);
                msg = x.SelectSingleNode("/koperta/msg");
                XmlNode error = x.SelectSingleNode("/koperta/error");
                // error is read without a null check, so a reply lacking it throws and is caught
                // as false. The fetch methods instead treat a reply with no error node as success.
                if (error.InnerText == "1")
                {
                    result = false;
                    this.errMsg = msg.InnerText;
                }
                else
                {
                    result = true;
                    this.errMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            finally
            {
                response = string.Empty;
                msg = null;
            }
            //
            return result;
        }
    }
}
